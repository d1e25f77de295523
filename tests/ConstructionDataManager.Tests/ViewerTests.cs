using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ConstructionDataManager.Blueprint;
using Xunit;

namespace ConstructionDataManager.Tests
{
    /// <summary>File ▸ Data Viewer: the plot's transformation and zoom rules.</summary>
    public class ViewerTests
    {
        private static float F(Form viewer, string field)
        {
            return Convert.ToSingle(Ui.Field(viewer, field));
        }

        [Fact]
        public void FullViewFitsEveryPointAndZoomingInStopsAtTheScaleLimit()
        {
            MainForm form = App.StartWith(
                "*11....+0000000000000P01 81..40+0000000001000000 82..40+0000000002000000 ",
                "*11....+0000000000000P02 81..40+0000000001040000 82..40+0000000002010000 ",
                "*11....+0000000000000P03 81..40+0000000001020000 82..40+0000000002030000 ",
                "*11....+0000000000000P04 71....+000000000000NOXY ");
            bool[] inside = new bool[3];
            float afterWheelOut = 0, afterWheelIn = 0, atLimit = 0, beyondLimit = 0, fullView = 0;
            Ui.Run(() => Ui.Menu(form, "menuFile_ShowBlueprint_Click"), f =>
            {
                if (!(f is BlueprintForm))
                    return false;
                Control panel = (Control)Ui.Field(f, "panelBlueprint");
                Ui.Call(f, "btn_fullview_Click", f, EventArgs.Empty);
                fullView = F(f, "viewFactor");
                int i = 0;
                foreach (PointData p in (ArrayList)Ui.Field(f, "pointList"))
                {
                    if (p.East.IsNull)
                        continue;
                    float x = (float)p.East.ToMetre() * fullView + F(f, "shift_X");
                    float y = -(float)p.North.ToMetre() * fullView + F(f, "shift_Y");
                    inside[i++] = panel.ClientRectangle.Contains((int)x, (int)y);
                }
                Ui.Call(f, "blueprint_MouseWheel", f, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                afterWheelOut = F(f, "viewFactor");
                Ui.Call(f, "blueprint_MouseWheel", f, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                afterWheelIn = F(f, "viewFactor");
                for (int n = 0; n < 100; n++)
                    Ui.Call(f, "button_zoomplus_Click", f, EventArgs.Empty);
                atLimit = F(f, "viewFactor");
                Ui.Call(f, "button_zoomplus_Click", f, EventArgs.Empty);
                beyondLimit = F(f, "viewFactor");
                Assert.True((double)Ui.Field(f, "scaleLength") <= 0.01);
                f.Close();
                return true;
            });
            form.Dispose();

            Assert.Equal(new[] { true, true, true }, inside);
            Assert.Equal(fullView / 1.2f, afterWheelOut, 3);
            Assert.Equal(fullView, afterWheelIn, 3);
            Assert.True(atLimit > fullView * 1000);
            Assert.Equal(atLimit, beyondLimit);
        }

        /// <summary>Opens the viewer on the list and hands back what answer reads from it.</summary>
        private static T Viewer<T>(MainForm form, Func<Form, T> read)
        {
            T result = default(T);
            Ui.Run(() => Ui.Menu(form, "menuFile_ShowBlueprint_Click"), f => f is BlueprintForm && (result = read(f)) != null && App.Close(f));
            form.Dispose();
            return result;
        }

        private static bool PointInside(Form viewer)
        {
            Control panel = (Control)Ui.Field(viewer, "panelBlueprint");
            return panel.ClientRectangle.Contains((int)F(viewer, "shift_X"), (int)F(viewer, "shift_Y"));
        }

        [Fact]
        public void APointAlonePointsOnOneSpotAndAPlanWithoutPointsAreShown()
        {
            const string p1 = "*11....+0000000000000P01 81..40+0000000001000000 82..40+0000000002000000 ";
            Assert.True(Viewer(App.StartWith(p1), PointInside));
            Assert.True(Viewer(App.StartWith(p1, p1.Replace("P01", "P02")), PointInside));

            MainForm form = App.StartWith("*11....+0000000000000P01 83..40+0000000000001000 ");
            Ui.Call(form, "ChangeCurrentLanguage", "Deutsch");
            Assert.Equal("Datenansicht", Viewer(form, f => f.Text));
        }

        [Fact]
        public void AnEmptyPointIdIsRefusedBeforeTheViewerOpens()
        {
            MainForm form = App.StartWith("*11....+0000000000000000 81..40+0000000001000000 82..40+0000000002000000 ");
            bool opened = false;
            Ui.Run(() => Ui.Menu(form, "menuFile_ShowBlueprint_Click"), f => f is BlueprintForm && (opened = true) && App.Close(f));
            form.Dispose();
            Assert.False(opened);
            Assert.Equal(new[] { "PointID must not be empty." }, Ui.Messages);
        }
    }
}
