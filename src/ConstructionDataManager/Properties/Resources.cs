using System.Drawing;

namespace ConstructionDataManager.Properties
{
    /// <summary>
    /// The pictures the forms show. The original art is not part of the sources, so each picture
    /// is a blank placeholder of the size it is shown in; only the north arrow is drawn.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Builder_Old { get { return new Bitmap(120, 240); } }
        internal static Bitmap Builder200 { get { return new Bitmap(120, 240); } }
        internal static Bitmap Builder300 { get { return new Bitmap(120, 240); } }
        internal static Bitmap Builder400 { get { return new Bitmap(120, 240); } }
        internal static Bitmap Builder500 { get { return new Bitmap(120, 240); } }
        internal static Bitmap bt { get { return new Bitmap(48, 48); } }
        internal static Bitmap USB_View { get { return new Bitmap(48, 48); } }
        internal static Bitmap serial { get { return new Bitmap(48, 48); } }
        internal static Bitmap dialog_warning { get { return new Bitmap(48, 48); } }
        internal static Bitmap printer { get { return new Bitmap(24, 24); } }
        internal static Bitmap Vollbild { get { return new Bitmap(24, 24); } }
        internal static Bitmap ZoomOut { get { return new Bitmap(24, 24); } }
        internal static Bitmap ZoomIn { get { return new Bitmap(24, 24); } }

        internal static Bitmap Northarrow
        {
            get
            {
                Bitmap arrow = new Bitmap(24, 48);
                using (Graphics g = Graphics.FromImage(arrow))
                {
                    g.FillPolygon(Brushes.Black, new Point[] { new Point(12, 0), new Point(22, 30), new Point(12, 24), new Point(2, 30) });
                    g.DrawLine(Pens.Black, 12, 24, 12, 47);
                }
                return arrow;
            }
        }
    }
}
