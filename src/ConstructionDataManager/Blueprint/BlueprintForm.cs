/*
 * Shows a scalable plan view of surveyed points in a window. The constructor clones the points,
 * moves them so the smallest east and north values become zero, and measures their extent in
 * metres or feet. calculate_fullview turns that extent into a pixel scale (viewFactor) and an
 * origin offset (shift_X, shift_Y) that fit the panel. The zoom buttons, mouse wheel and
 * left-button drag then change only these three values and repaint. The paint handler draws a
 * north arrow (except in LineOffset mode), a scale bar and each point with optional ID and
 * descriptor labels. Mouse moves show the coordinate under the cursor in the status bar, and
 * printing copies the panel image onto the page.
 */
namespace ConstructionDataManager.Blueprint
{
    #region	Using Directives

    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    using ConstructionDataManager.Helper;
    using ConstructionDataManager.Settings;

    #endregion

    public class BlueprintForm : Form
    {
        #region	Construction and Destruction

        /// <summary>
        /// Every item of points must be PointData, since the typed foreach casts each one. The
        /// steps run in a fixed order: clone, shift to zero, extent, unit scaling, widening, then
        /// fit. Each later step reads the fields set by the earlier ones.
        /// </summary>
        public BlueprintForm(ArrayList points, General general_settings)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            
            //
            // Copy point data into internal Arraylist
            //
            foreach (PointData point in points)
            {
                // The shift below calls SetValue on the objects held in pointList, that is on what
                // Clone returned.
                this.pointList.Add(point.Clone());
            }
            
            //
            // Calculate (0,0)-point by smallest values in arraylist
            //
            int valid_points = 0;
            // The minima are seeded from the first point that has both coordinates, so a start
            // value of 0 never wins over all-positive data. Points missing either coordinate are
            // skipped here and in every later loop.
            double xmin_float = 0;
            double ymin_float = 0;
            foreach (PointData point in this.pointList)
            {
                if (!point.East.IsNull && !point.North.IsNull)
                {
                    valid_points++;
                    if (valid_points == 1)
                    {
                        xmin_float = point.East.ToMetre();
                        ymin_float = point.North.ToMetre();
                    }
                    else
                    {
                        xmin_float = Math.Min(xmin_float, point.East.ToMetre());
                        ymin_float = Math.Min(ymin_float, point.North.ToMetre());
                    }
                }
            }
            
            //
            // Move coordinates to internal coordinates origin
            //
            double coord_val = 0;
            // Subtracts the minima from each metre value and writes the result back. For example,
            // east values 105, 100 and 120 become 5, 0 and 20.
            foreach (PointData point in this.pointList)
            {
                if (!point.East.IsNull && !point.North.IsNull)
                {
                    coord_val = point.East.ToMetre();
                    coord_val -= xmin_float;
                    point.East.SetValue(generalSettings.DisplayUnit, coord_val);
                    
                    coord_val = point.North.ToMetre();
                    coord_val -= ymin_float;
                    point.North.SetValue(generalSettings.DisplayUnit, coord_val);
                }
            }
            
            //
            // Init Application Settings
            //
            this.generalSettings = general_settings;
            // Any unit other than metre or millimetre labels the scale bar in feet.
            if (this.generalSettings.DisplayUnit != DisplayUnit.Metre && this.generalSettings.DisplayUnit != DisplayUnit.Millimetre)
            {
                this.scaleUnit = " feet";
            }
            
            //
            // Calulate max extend and valid points for further processing
            //
            this.validPoints = 0;
            // Recounts the valid points into the field that paint, calculate_fullview and the
            // early return below all read, and takes the float extent of the shifted metre values.
            foreach (PointData point in this.pointList)
            {
                if (!point.East.IsNull && !point.North.IsNull)
                {
                    this.validPoints++;
                    if (this.validPoints == 1)
                    {
                        this.xMax = this.xMin = (float) point.East.ToMetre();
                        this.yMax = this.yMin = (float) point.North.ToMetre();
                    }
                    else
                    {
                        this.xMax = Math.Max(this.xMax, (float) point.East.ToMetre());
                        this.xMin = Math.Min(this.xMin, (float) point.East.ToMetre());
                        this.yMax = Math.Max(this.yMax, (float) point.North.ToMetre());
                        this.yMin = Math.Min(this.yMin, (float) point.North.ToMetre());
                    }
                }
            }
            
            //
            // Scale extend
            //
            if (this.generalSettings.CoordOrder == CoordOrder.LineOffset)
            {
                // Assume origin as station, so add 1 point to valid points
                this.validPoints++;
                // Stretches the extent to include 0, so the origin marker drawn in paint lies
                // inside the fitted view.
                this.xMax = Math.Max(this.xMax, 0);
                this.xMin = Math.Min(this.xMin, 0);
                this.yMax = Math.Max(this.yMax, 0);
                this.yMin = Math.Min(this.yMin, 0);
            }
            
            if (this.generalSettings.DisplayUnit != DisplayUnit.Metre && this.generalSettings.DisplayUnit != DisplayUnit.Millimetre)
            {
                // Scales the metre extent by the feet-per-metre factor, so it matches the
                // ToIntFeet values the paint handler draws in non-metric units.
                this.xMin *= (float) 3.28084;
                this.xMax *= (float) 3.28084;
                this.yMin *= (float) 3.28084;
                this.yMax *= (float) 3.28084;
            }
            
            // A zero-width extent would divide by zero in calculate_fullview. It is widened by 30%
            // of its value on each side, e.g. 50 becomes 35..65, and by at least one unit to the
            // right and downward. After the shift to the smallest coordinates a lone point, or
            // points on one spot, give the value 0; they then stay at the top left corner, where
            // calculate_fullview places a single point.
            if (this.xMax == this.xMin)
            {
                this.xMin = this.xMax - Math.Abs(this.xMax) * 0.3f;
                this.xMax = this.xMax + Math.Max(Math.Abs(this.xMax) * 0.3f, 1);
            }
            if (this.yMax == this.yMin)
            {
                this.yMin = this.yMax - Math.Max(Math.Abs(this.yMax) * 0.3f, 1);
                this.yMax = this.yMax + Math.Abs(this.yMax) * 0.3f;
            }
            
            //
            // Stop here, if no valid points were added
            //
            if (this.validPoints == 0)
            {
                // With no valid points nothing else is set up but the texts; paint and
                // calculate_fullview also return early in that case.
                ChangeLanguage();
                return;
            }
            
            //
            // Switch descripter checkbox off if no descriptors should be generated
            //
            if (!this.generalSettings.ShowDescriptor)
            {
                // When the settings turn descriptors off, the checkbox is unticked and locked, so
                // paint never draws descriptor text.
                this.checkBoxDescriptor.Checked = false;
                this.checkBoxDescriptor.Enabled = false;
            }
            
            //
            // Calculate view values
            //
            calculate_fullview();
			ChangeLanguage();
        }

        #endregion

        #region	Fields

        /// <summary>
        /// Extent of the valid points in drawing units (metres, or feet for other display units).
        /// The constructor widens it so neither span is zero, and calculate_fullview reads it to
        /// fit the view.
        /// </summary>
        readonly float xMax;
        readonly float xMin;
        readonly float yMax;
        readonly float yMin;
        
        /// <summary>
        /// Pixel area left for points after the borders, label room, scale bar and north arrow are
        /// taken off; set by calculate_fullview.
        /// </summary>
        float panelEffective_X;
        float panelEffective_Y;
        
        /// <summary>
        /// Pixel position of the drawing origin inside the panel. Paint applies it with
        /// TranslateTransform, and the mouse handlers invert it to get coordinates.
        /// </summary>
        float shift_X;
        float shift_Y;
        
        /// <summary>
        /// Each zoom step multiplies or divides viewFactor by this.
        /// </summary>
        readonly float zoomFactor = 1.2f;
        /// <summary>
        /// Pixels per drawing unit; every screen position is the coordinate times viewFactor plus
        /// shift.
        /// </summary>
        float viewFactor = 1;

        /// <summary>
        /// Last mouse position during a left-button drag, so each move adds only the offset since
        /// the previous event.
        /// </summary>
        Point ptBeg = new Point(0, 0);
        Point ptEnd = new Point(0, 0);

        /// <summary>
        /// Dot diameter, scale bar height and outer margin, all in pixels.
        /// </summary>
        readonly float pointWidth = 8;
        readonly float scaleHeight = 5;
        readonly float borderWidth = 10;

        SolidBrush blueprintBrush = new SolidBrush(Color.Black);
        Pen blueprintPen = new Pen(Color.Black);
        Font pointdescriptorFont = new Font("Arial", 8.0f);
        
        /// <summary>
        /// Pixels kept free at the right edge so the labels of the rightmost points fit.
        /// </summary>
        float descriptorMaxLength = 70;
        /// <summary>
        /// Count of points with both coordinates, plus one in LineOffset mode for the origin. Zero
        /// disables painting and fitting.
        /// </summary>
        int validPoints;
        /// <summary>
        /// Length of the scale bar in drawing units from the last paint; zoom_plus and zoom_minus
        /// test it to limit zooming.
        /// </summary>
        double scaleLength;

        string scaleUnit = " meter";
        Image northArrow = Properties.Resources.Northarrow;

        /// <summary>
        /// Origin marker for LineOffset mode: its tip is at the origin and its base is 7 pixels
        /// below and 14 pixels wide.
        /// </summary>
        Point[] zeroTriangle = { new Point(0, 0), new Point(-7, 7), new Point(7, 7) };

        readonly ArrayList pointList = new ArrayList();
        readonly General generalSettings = new General();

        /// <summary>
        /// Net zoom-in steps since the last full view. zoom_plus refuses once it exceeds 70,
        /// calculate_fullview resets it and zoom_minus decreases it.
        /// </summary>
        int zoomplus_click = 0;
        #endregion

        #region	Designer Fields

        IContainer components;
        Panel panelBlueprint;
        Button btnZoomplus;
        Button btnZoomminus;
        Button btnFullview;
        CheckBox checkBoxDescriptor;
        CheckBox checkBoxPointid;
        StatusStrip statusStrip;
        ToolStripStatusLabel toolStripStatusLabelKoord;
        Button btnPrint;
        PrintDialog printDialogBluePrn;
        PrintDocument printDocumentBluePrn;

        #endregion

        #region	Event Handling

        /// <summary>
        /// Draws the north arrow and scale bar in panel pixels first, then moves the origin and
        /// draws the points in view coordinates, so the TranslateTransform must come between them.
        /// </summary>
        void panel_blueprint_Paint(object sender, PaintEventArgs e)
        {
            if (this.validPoints == 0)
            {
                return;
            }
            
            if (this.generalSettings.CoordOrder != CoordOrder.LineOffset)
            {
                e.Graphics.DrawImage(northArrow, 0, 0);
            }
            
            //
            // Draw scale
            //
            float scalePoint;
            float scalePointY;
            float scaleWidth;
            double scaleLength_temp;
            
            Size size_scale = panelBlueprint.ClientSize;
            // The scale bar aims at 60% of the panel width in drawing units, then drops to one
            // leading digit. For example, width 420 at viewFactor 2 gives 126, exponent 2, length
            // 100 and a bar of 200 pixels.
            scaleLength_temp = size_scale.Width / this.viewFactor * 0.6;
            
            float exponent = 0;
            if (scaleLength_temp >= 1)
            {
                exponent = (float) Math.Truncate(Math.Log10(scaleLength_temp));
            }
            else
            {
                // Below 1, Floor keeps the exponent low enough to leave a nonzero digit: 0.35
                // gives exponent -1 and length 0.3, where Truncate would give exponent 0 and
                // length 0.
                exponent = (float) Math.Floor(Math.Log10(scaleLength_temp));
            }
            
            this.scaleLength = Math.Truncate(scaleLength_temp / Math.Pow(10, exponent)) * Math.Pow(10, exponent);
            
            scaleWidth = (float) this.scaleLength * this.viewFactor;
            scalePoint = this.borderWidth / 5;
            
            Size size_panel = panelBlueprint.ClientSize;
            scalePointY = size_panel.Height - this.borderWidth;
            // The left half of the bar is filled and the right half outlined; the label starts 2
            // pixels past the bar's right end.
            e.Graphics.FillRectangle(blueprintBrush, scalePoint, scalePointY, scaleWidth / 2, this.scaleHeight + this.blueprintPen.Width);
            e.Graphics.DrawRectangle(blueprintPen, scalePoint + scaleWidth / 2, scalePointY, scaleWidth / 2, this.scaleHeight);
            e.Graphics.DrawString(this.scaleLength + this.scaleUnit, pointdescriptorFont, this.blueprintBrush, (scalePoint + scaleWidth + 2), (scalePointY - this.scaleHeight / 2));
            
            //
            // Draw points
            //
            e.Graphics.TranslateTransform(this.shift_X, this.shift_Y);
            
            // From here the drawing origin sits at (shift_X, shift_Y). In LineOffset mode a
            // triangle marks it, and a line runs upward for half the form height or 1.5 times the
            // top extent in pixels, whichever is longer.
            if (this.generalSettings.CoordOrder == CoordOrder.LineOffset)
            {
                // Draw the origin
                e.Graphics.FillPolygon(this.blueprintBrush, this.zeroTriangle);
                int ycoord = Math.Max(this.ClientSize.Height / 2, (int) (this.yMax * this.viewFactor * 1.5));
                e.Graphics.DrawLine(blueprintPen, new Point(0, 0), new Point(0, -ycoord));
            }
            
            float fCoord_X = 0;
            float fCoord_Y = 0;
            float fCross_X = 0;
            float fCross_Y = 0;
            foreach (PointData point in this.pointList)
            {
                if (!point.East.IsNull && !point.North.IsNull)
                {
                    if (this.generalSettings.DisplayUnit == DisplayUnit.Metre || this.generalSettings.DisplayUnit == DisplayUnit.Millimetre)
                    {
                        fCoord_X = (float) point.East.ToMetre();
                        // North is negated because screen y grows downward, so larger north values
                        // appear higher.
                        fCoord_Y = -1 * (float) point.North.ToMetre();
                    }
                    else
                    {
                        // Feet display draws ToIntFeet values, matching the feet-scaled extent
                        // from the constructor.
                        fCoord_X = (float) point.East.ToIntFeet();
                        fCoord_Y = -1 * (float) point.North.ToIntFeet();
                    }
                    
                    // Offsets by half the dot size so the circle is centred on the point.
                    fCross_X = fCoord_X * this.viewFactor - this.pointWidth / 2;
                    fCross_Y = fCoord_Y * this.viewFactor - this.pointWidth / 2;
                    
                    try
                    {
                        e.Graphics.FillEllipse(this.blueprintBrush, fCross_X, fCross_Y, this.pointWidth, this.pointWidth);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.ToString(), "Error while drawing points", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        throw ex;
                    }
                    
                    if (checkBoxPointid.Checked)
                    {
                        // The ID goes two text lines above the point when the descriptor takes the
                        // line just above it, otherwise one line; both keep a 5 pixel gap.
                        int i = 2;
                        
                        if (!checkBoxDescriptor.Checked)
                        {
                            i = 1;
                        }
                        e.Graphics.DrawString(point.PointID, pointdescriptorFont, blueprintBrush, (fCoord_X * viewFactor), (fCoord_Y * viewFactor) - i * pointdescriptorFont.GetHeight() - 5);
                    }
                    
                    if (checkBoxDescriptor.Checked)
                    {
                        e.Graphics.DrawString(point.Descriptor, pointdescriptorFont, blueprintBrush, (fCoord_X * viewFactor), (fCoord_Y * viewFactor) - 1 * pointdescriptorFont.GetHeight() - 5);
                    }
                }
            }
        }

        void btn_fullview_Click(object sender, EventArgs e)
        {
            // Restores the fitted view and resets the zoom counter before repainting.
            calculate_fullview();
            panelBlueprint.Refresh();
        }

        void button_zoomplus_Click(object sender, EventArgs e)
        {
            zoom_plus();
        }

        void button_zoomminus_Click(object sender, EventArgs e)
        {
            zoom_minus();
        }

        /// <summary>
        /// Wired to the form's MouseWheel event. A negative delta (wheel turned toward the user)
        /// zooms out; any other delta zooms in.
        /// </summary>
        void blueprint_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                zoom_minus();
            }
            else
            {
                zoom_plus();
            }
        }

        /// <summary>
        /// Zooms in around the panel centre: the centre's pixel distance from the origin grows by
        /// zoomFactor, and shift moves back by that growth. For example, centre 200 and shift_X 50
        /// give distance 150, then 180, so shift_X becomes 20 and the same point stays centred.
        /// </summary>
        void zoom_plus()
        {
            // Limit plus zoom. If to much, draw error occures.
            if (this.zoomplus_click > 70 || this.scaleLength <= 0.01)
            {
                return;
            }
            this.zoomplus_click++;
            if (this.scaleLength <= 0.01)
            {
                return;
            }

            float diff_X;
            float diff_Y;
            float old_dist_X;
            float old_dist_Y;
            
            Size panelSize = panelBlueprint.ClientSize;
            diff_X = (panelSize.Width / 2) - shift_X;
            diff_Y = (panelBlueprint.ClientSize.Height / 2) - shift_Y;
            
            old_dist_X = diff_X * zoomFactor;
            old_dist_Y = diff_Y * zoomFactor;
            this.shift_X -= old_dist_X - diff_X;
            this.shift_Y -= old_dist_Y - diff_Y;
            viewFactor *= zoomFactor;
            panelBlueprint.Refresh();
        }

        /// <summary>
        /// Inverse of zoom_plus: distances to the panel centre shrink by zoomFactor, which keeps
        /// that centre fixed. It returns early only when scaleLength is 100000000.
        /// </summary>
        void zoom_minus()
        {
            if (this.scaleLength == 100000000)
            {
                return;
            }
            this.zoomplus_click--;

            float diff_X, diff_Y, new_dist_X, new_dist_Y;
            
            Size panelSize = panelBlueprint.ClientSize;
            diff_X = (panelSize.Width / 2) - shift_X;
            diff_Y = (panelBlueprint.ClientSize.Height / 2) - shift_Y;
            
            new_dist_X = diff_X / zoomFactor;
            new_dist_Y = diff_Y / zoomFactor;
            this.shift_X -= new_dist_X - diff_X;
            this.shift_Y -= new_dist_Y - diff_Y;
            viewFactor /= zoomFactor;
            panelBlueprint.Refresh();
        }

        /// <summary>
        /// Repaints so the scale bar and north arrow follow the new size. The fit is not
        /// recomputed, so the points keep their pixel positions.
        /// </summary>
        void panel_blueprint_Resize(object sender, EventArgs e)
        {
            panelBlueprint.Refresh();
        }

        /// <summary>
        /// The left button starts a drag at the current mouse position and shows the hand cursor.
        /// </summary>
        void panel_blueprint_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.ptBeg = new Point(e.X, e.Y);
                this.panelBlueprint.Cursor = Cursors.Hand;
            }
        }
        
        void panelBlueprint_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.panelBlueprint.Cursor = Cursors.Cross;
            }
        }

        /// <summary>
        /// While dragging, the offset since the last event is added to shift and the panel is
        /// invalidated. Otherwise the pixel under the cursor is converted back to drawing units for
        /// the status bar.
        /// </summary>
        void panel_blueprint_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.ptEnd = new Point(e.X, e.Y);
                shift_X = shift_X + (ptEnd.X - ptBeg.X);
                shift_Y = shift_Y + (ptEnd.Y - ptBeg.Y);
                this.ptBeg = ptEnd;
                panelBlueprint.Invalidate();
            }
            else
            {
                panelBlueprint.Cursor = Cursors.Cross;
                // Inverts paint's mapping, pixel = coordinate * viewFactor + shift, and negates y
                // again for north; the results are then rounded to 3 decimals.
                float fCoord_X = (e.X - this.shift_X) / this.viewFactor;
                float fCoord_Y = -1 * ((e.Y - this.shift_Y) / this.viewFactor);
                
                fCoord_X = (float) Math.Round(fCoord_X, 3);
                fCoord_Y = (float) Math.Round(fCoord_Y, 3);
                
                string sCoord_X = string.Empty;
                string sCoord_Y = string.Empty;

                DistanceValue dist_X = new DistanceValue();
                DistanceValue dist_Y = new DistanceValue();
                
                ValueUnit unit = ValueUnit.Metre;
                // Chooses the unit the coordinates are read in: metric displays use metres, every
                // US display uses US decimal feet, and IntFeetDecimal uses its own unit.
                switch (generalSettings.DisplayUnit)
                {
                    case DisplayUnit.Metre:
                    case DisplayUnit.Millimetre:
                        unit = ValueUnit.Metre;
                        break;
                    case DisplayUnit.USFeetInch16:
                    case DisplayUnit.USFeetDecimal:
                    case DisplayUnit.USInch16:
                    case DisplayUnit.USInchDecimal:
                        unit = ValueUnit.USFeetDecimal;
                        break;
                    case DisplayUnit.IntFeetDecimal:
                        unit = ValueUnit.IntFeetDecimal;
                        break;
                    default:
                        unit = ValueUnit.Metre;
                        break;
                }
                
                // EastNorth shows east first; any other order shows north first.
                if (this.generalSettings.CoordOrder == CoordOrder.EastNorth)
                {
                    dist_X.SetValue(unit, fCoord_X);
                    dist_Y.SetValue(unit, fCoord_Y);
                }
                else
                {
                    dist_X.SetValue(unit, fCoord_Y);
                    dist_Y.SetValue(unit, fCoord_X);
                }
                
                // A display unit not listed here leaves both texts empty.
                switch (this.generalSettings.DisplayUnit)
                {
                    case DisplayUnit.Metre:
                    case DisplayUnit.Millimetre:
                        sCoord_X = dist_X.ToMetreString();
                        sCoord_Y = dist_Y.ToMetreString();
                        break;
                    case DisplayUnit.IntFeetDecimal:
                        sCoord_X = dist_X.ToIntFeetString();
                        sCoord_Y = dist_Y.ToIntFeetString();
                        break;
                    case DisplayUnit.USFeetDecimal:
                    case DisplayUnit.USInchDecimal:
                        sCoord_X = dist_X.ToUSFeetString();
                        sCoord_Y = dist_Y.ToUSFeetString();
                        break;
                    case DisplayUnit.USFeetInch16:
                    case DisplayUnit.USInch16:
                        sCoord_X = dist_X.ToUSFeetInch16String();
                        sCoord_Y = dist_Y.ToUSFeetInch16String();
                        break;
                }
                
                this.toolStripStatusLabelKoord.Text = sCoord_X + "  " + sCoord_Y;
            }
        }

        void checkBox_descriptor_CheckedChanged(object sender, EventArgs e)
        {
            panelBlueprint.Refresh();
        }

        void checkBox_pointid_CheckedChanged(object sender, EventArgs e)
        {
            panelBlueprint.Refresh();
        }

        /// <summary>
        /// Copies the printer choice into the document before printing. Any exception during the
        /// dialog or printing shows a localized error box and does not propagate.
        /// </summary>
        void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (printDialogBluePrn.ShowDialog(this) == DialogResult.OK)
                {
                    printDocumentBluePrn.PrinterSettings = printDialogBluePrn.PrinterSettings;
                    printDocumentBluePrn.Print();
                }
            }
            catch
            {
                string s = Language.GetText("E_ERROR", "Error");
                MessageBox.Show(this, s, "Print", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Renders the panel into a bitmap and draws it at the page's top left, which is the top
        /// left margin because OriginAtMargins is set. The bitmap is disposed after drawing.
        /// </summary>
        void printDocumentBluePrn_PrintPage(object sender, PrintPageEventArgs e)
        {
            Bitmap bitmap = new Bitmap(panelBlueprint.Width, panelBlueprint.Height);
            panelBlueprint.DrawToBitmap(bitmap, e.PageBounds);
            e.Graphics.DrawImage(bitmap, new Point(0, 0));
            bitmap.Dispose();
        }
        #endregion

        #region	Implementation

        /// <summary>
        /// Fits the extent into the panel by setting viewFactor, shift_X and shift_Y, and resets
        /// the zoom counter. The constructor and the full view button call it.
        /// </summary>
        void calculate_fullview()
        {
            if (this.validPoints == 0)
            {
                return;
            }
            
            this.zoomplus_click = 0;
            
            //
            // Effective Size is usable area minus layout values
            //
            panelEffective_X = panelBlueprint.ClientSize.Width - descriptorMaxLength - 2 * borderWidth;
            panelEffective_Y = panelBlueprint.ClientSize.Height - 2 * scaleHeight - 2 * pointdescriptorFont.GetHeight() - 2 * borderWidth;
            if (this.generalSettings.CoordOrder != CoordOrder.LineOffset)
            {
                panelEffective_Y -= northArrow.Height;
            }
            
            //
            // Determine centering in view when scaling internal view to panel
            //
            float xShift = 0;
            float yShift = 0;
            // A single point (never in LineOffset mode, which counts the origin) scales by the
            // larger maximum. After widening, a lone point at 0 gives max(1, 0) = 1, so viewFactor
            // equals the effective width.
            if (this.validPoints == 1)
            {
                viewFactor = panelEffective_X / Math.Max(this.xMax, this.yMax);
            }
            else
            {
                // Takes the smaller of the two pixel-per-unit ratios so both spans fit, then
                // splits the spare pixels of the looser direction evenly to centre the drawing.
                viewFactor = Math.Min(panelEffective_X / (this.xMax - this.xMin), panelEffective_Y / (this.yMax - this.yMin));
                xShift = (panelEffective_X - (this.xMax - this.xMin) * viewFactor) / 2;
                yShift = (panelEffective_Y - (this.yMax - this.yMin) * viewFactor) / 2;
            }
            
            //
            // Shift the whole list (bottom left as origin display system) in positive area
            //
            this.shift_X = -this.xMin * viewFactor + this.borderWidth + xShift;
            this.shift_Y = this.yMax * viewFactor + 2 * pointdescriptorFont.GetHeight() + this.borderWidth + yShift;
            if (this.generalSettings.CoordOrder != CoordOrder.LineOffset)
            {
                this.shift_Y += northArrow.Height;
            }
            
            // A lone point is moved a quarter of the form's client size to the right and down.
            if (this.validPoints == 1)
            {
                shift_X += this.ClientSize.Width / 4;
                shift_Y += this.ClientSize.Height / 4;
            }
        }

        /// <summary>
        /// Looks up localized texts by key, passing the current text as the second argument.
        /// </summary>
        void ChangeLanguage()
        {
            Text = Language.GetText("BLP_HEADER", this.Text);
            
            checkBoxDescriptor.Text = Language.GetText("BLP_DESCRIPTOR", checkBoxDescriptor.Text);
            checkBoxPointid.Text = Language.GetText("BLP_POINTID", checkBoxPointid.Text);
        }
        #endregion

        #region	Release Resources

        /// <summary>
        /// Also releases the brush, pen, font and north arrow image created in the field
        /// initializers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                blueprintBrush.Dispose();
                blueprintPen.Dispose();
                pointdescriptorFont.Dispose();
                northArrow.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region	Windows Form Designer generated code

        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlueprintForm));
            this.panelBlueprint = new System.Windows.Forms.Panel();
            this.checkBoxDescriptor = new System.Windows.Forms.CheckBox();
            this.checkBoxPointid = new System.Windows.Forms.CheckBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelKoord = new System.Windows.Forms.ToolStripStatusLabel();
            this.printDialogBluePrn = new System.Windows.Forms.PrintDialog();
            this.printDocumentBluePrn = new System.Drawing.Printing.PrintDocument();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnFullview = new System.Windows.Forms.Button();
            this.btnZoomminus = new System.Windows.Forms.Button();
            this.btnZoomplus = new System.Windows.Forms.Button();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBlueprint
            // 
            this.panelBlueprint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.panelBlueprint.BackColor = System.Drawing.Color.White;
            this.panelBlueprint.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelBlueprint.Cursor = System.Windows.Forms.Cursors.Cross;
            this.panelBlueprint.Location = new System.Drawing.Point(12, 61);
            this.panelBlueprint.Name = "panelBlueprint";
            this.panelBlueprint.Size = new System.Drawing.Size(426, 325);
            this.panelBlueprint.TabIndex = 0;
            this.panelBlueprint.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_blueprint_Paint);
            this.panelBlueprint.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_blueprint_MouseMove);
            this.panelBlueprint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_blueprint_MouseDown);
            this.panelBlueprint.Resize += new System.EventHandler(this.panel_blueprint_Resize);
            this.panelBlueprint.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelBlueprint_MouseUp);
            // 
            // checkBoxDescriptor
            // 
            this.checkBoxDescriptor.AutoSize = true;
            this.checkBoxDescriptor.Checked = true;
            this.checkBoxDescriptor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDescriptor.Location = new System.Drawing.Point(167, 16);
            this.checkBoxDescriptor.Name = "checkBoxDescriptor";
            this.checkBoxDescriptor.Size = new System.Drawing.Size(74, 17);
            this.checkBoxDescriptor.TabIndex = 4;
            this.checkBoxDescriptor.Text = "Descriptor";
            this.checkBoxDescriptor.UseVisualStyleBackColor = true;
            this.checkBoxDescriptor.CheckedChanged += new System.EventHandler(this.checkBox_descriptor_CheckedChanged);
            // 
            // checkBoxPointid
            // 
            this.checkBoxPointid.AutoSize = true;
            this.checkBoxPointid.Checked = true;
            this.checkBoxPointid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPointid.Location = new System.Drawing.Point(284, 17);
            this.checkBoxPointid.Name = "checkBoxPointid";
            this.checkBoxPointid.Size = new System.Drawing.Size(61, 17);
            this.checkBoxPointid.TabIndex = 5;
            this.checkBoxPointid.Text = "PointID";
            this.checkBoxPointid.UseVisualStyleBackColor = true;
            this.checkBoxPointid.CheckedChanged += new System.EventHandler(this.checkBox_pointid_CheckedChanged);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelKoord});
            this.statusStrip.Location = new System.Drawing.Point(0, 386);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(450, 22);
            this.statusStrip.TabIndex = 6;
            // 
            // toolStripStatusLabelKoord
            // 
            this.toolStripStatusLabelKoord.Name = "toolStripStatusLabelKoord";
            this.toolStripStatusLabelKoord.Size = new System.Drawing.Size(0, 17);
            // 
            // printDialogBluePrn
            // 
            this.printDialogBluePrn.UseEXDialog = true;
            // 
            // printDocumentBluePrn
            // 
            this.printDocumentBluePrn.OriginAtMargins = true;
            this.printDocumentBluePrn.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentBluePrn_PrintPage);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = global::ConstructionDataManager.Properties.Resources.printer;
            this.btnPrint.Location = new System.Drawing.Point(394, 9);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(44, 43);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnFullview
            // 
            this.btnFullview.Image = global::ConstructionDataManager.Properties.Resources.Vollbild;
            this.btnFullview.Location = new System.Drawing.Point(12, 16);
            this.btnFullview.Name = "btnFullview";
            this.btnFullview.Size = new System.Drawing.Size(28, 28);
            this.btnFullview.TabIndex = 3;
            this.btnFullview.UseVisualStyleBackColor = true;
            this.btnFullview.Click += new System.EventHandler(this.btn_fullview_Click);
            // 
            // btnZoomminus
            // 
            this.btnZoomminus.Image = global::ConstructionDataManager.Properties.Resources.ZoomOut;
            this.btnZoomminus.Location = new System.Drawing.Point(110, 16);
            this.btnZoomminus.Name = "btnZoomminus";
            this.btnZoomminus.Size = new System.Drawing.Size(28, 28);
            this.btnZoomminus.TabIndex = 2;
            this.btnZoomminus.UseVisualStyleBackColor = true;
            this.btnZoomminus.Click += new System.EventHandler(this.button_zoomminus_Click);
            // 
            // btnZoomplus
            // 
            this.btnZoomplus.Image = global::ConstructionDataManager.Properties.Resources.ZoomIn;
            this.btnZoomplus.Location = new System.Drawing.Point(62, 16);
            this.btnZoomplus.Name = "btnZoomplus";
            this.btnZoomplus.Size = new System.Drawing.Size(28, 28);
            this.btnZoomplus.TabIndex = 1;
            this.btnZoomplus.UseVisualStyleBackColor = true;
            this.btnZoomplus.Click += new System.EventHandler(this.button_zoomplus_Click);
            // 
            // BlueprintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 408);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.checkBoxPointid);
            this.Controls.Add(this.checkBoxDescriptor);
            this.Controls.Add(this.btnFullview);
            this.Controls.Add(this.btnZoomminus);
            this.Controls.Add(this.btnZoomplus);
            this.Controls.Add(this.panelBlueprint);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(200, 200);
            this.Name = "BlueprintForm";
            this.Text = "Data Viewer";
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.blueprint_MouseWheel);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
