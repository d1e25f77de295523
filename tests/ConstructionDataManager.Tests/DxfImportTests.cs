using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ConstructionDataManager.Tests
{
    /// <summary>Im/Export ▸ Import ▸ DXF-File through the converter stand-in.</summary>
    public class DxfImportTests : TempFolderTest
    {
        public DxfImportTests() : base("dxf", true)
        {
        }

        private static string Point(double e, double n, double h)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "0\nPOINT\n8\n0\n10\n{0}\n20\n{1}\n30\n{2}\n", e, n, h);
        }

        private MainForm Import(string content)
        {
            string file = Path.Combine(dir, "site.dxf");
            File.WriteAllText(file, content);
            MainForm form = App.Start();
            Ui.Run(() => Ui.Menu(form, "menuImExport_Import_DXF_Click"), f => Ui.AnswerFileDialog(f, suggested => file));
            return form;
        }

        [Fact]
        public void ImportLoadsThePointsOnceEachAndSaveIsOffForTheDxfFileOnly()
        {
            MainForm form = Import("0\nSECTION\n2\nENTITIES\n" + Point(1000.5, 2000.25, 12) + Point(1010, 2005, 0.5) + Point(1010, 2005, 0.5) + "0\nLINE\n10\n1\n20\n2\n0\nENDSEC\n0\nEOF\n");
            PointData[] points = App.List(form).GetAllPointData().Cast<PointData>().ToArray();
            Ui.Menu(form, "menuFile_Popup");
            bool saveEnabled = ((MenuItem)Ui.Field(form, "menuFile_Save")).Enabled;
            Ui.Menu(form, "menuFile_New_Click");
            Ui.Menu(form, "menuFile_Popup");
            bool saveEnabledForNew = ((MenuItem)Ui.Field(form, "menuFile_Save")).Enabled;
            form.Dispose();

            Assert.Equal(new[] { "1", "2" }, points.Select(p => p.PointID));
            Assert.Equal(1000.5, points[0].East.ToMetre(), 3);
            Assert.Equal(2000.25, points[0].North.ToMetre(), 3);
            Assert.Equal(12, points[0].Height.ToMetre(), 3);
            Assert.False(saveEnabled);
            Assert.True(saveEnabledForNew);
        }

        [Fact]
        public void AFileTheConverterCannotReadGivesAnEmptyList()
        {
            MainForm form = Import("not a dxf file\n");
            int count = App.List(form).ItemsCount;
            form.Dispose();
            Assert.Equal(0, count);
            Assert.Empty(Ui.Messages);
        }
    }
}
