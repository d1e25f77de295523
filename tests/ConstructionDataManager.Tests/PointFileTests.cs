using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ConstructionDataManager.Tests
{
    /// <summary>The point file jobs of the main window: New, Open, Save, Save As, Import, Export, Exit.</summary>
    public class PointFileTests : TempFolderTest
    {
        internal const string Gsi16 =
            "*11....+0000000000000P01 81..40+0000000001000500 82..40+0000000002000250 83..46-0000000000012345 71....+000000000000KERB \r\n" +
            "*11....+0000000000000P02 81..40+0000000001010000 82..40+0000000002005000 83..40+0000000000000500 71....+0000000000000000 \r\n";
        private const string Gsi8 =
            "110001+0000P001 81..00+01000500 82..00+02000250 83..00+00000500 \r\n" +
            "110002+0000P002 81..00+01010000 82..00+02005000 \r\n";

        public PointFileTests() : base("points")
        {
        }

        private string Write(string name, string content)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, content);
            return path;
        }

        private static Func<Form, bool> FileDialog(string path)
        {
            return f => Ui.AnswerFileDialog(f, suggested => path);
        }

        internal static string[] Ids(MainForm form)
        {
            return App.List(form).GetAllPointData().Cast<PointData>().Select(p => p.PointID).ToArray();
        }

        [Fact]
        public void OpenReadsGsi16AndGsi8AndOffersTheUnitOfTheFile()
        {
            MainForm form = App.Start();
            Ui.Run(() => Ui.Menu(form, "menuFile_Open_Click"), FileDialog(Write("a.gsi", Gsi16)));
            Assert.Equal(new[] { "P01", "P02" }, Ids(form));
            PointData p01 = (PointData)App.List(form).GetAllPointData()[0];
            Assert.Equal(-1.2345, p01.Height.ToMetre(), 4);
            Assert.Equal("KERB", p01.Descriptor);

            Ui.Run(() => Ui.Menu(form, "menuFile_Open_Click"), FileDialog(Write("b.gsi", Gsi8)));
            Assert.Equal(new[] { "P001", "P002" }, Ids(form));
            Assert.True(((PointData)App.List(form).GetAllPointData()[1]).Height.IsNull);

            Ui.Run(() => Ui.Menu(form, "menuFile_Open_Click"), FileDialog(Write("c.gsi", "*11....+0000000000000F01 81..41+0000000000328083 82..41+0000000000328083 \r\n")));
            Assert.Equal(new[] { "Unit of loaded data differs from current unit.\n\nSwitch to unit of data?" }, Ui.Messages);
            Assert.Equal(DisplayUnit.USFeetDecimal, App.List(form).GeneralSettings.DisplayUnit);
            form.Dispose();
        }

        [Fact]
        public void SaveAsWritesTheFormatOfTheChosenEndingAndSaveWritesItAgain()
        {
            MainForm form = App.Start();
            Ui.Run(() => Ui.Menu(form, "menuFile_Open_Click"), FileDialog(Write("in.gsi", Gsi16)));

            string csv = Path.Combine(dir, "out.csv");
            Ui.Run(() => Ui.Menu(form, "menuFile_SaveAs_Click"), FileDialog(csv));
            Assert.Equal("P01             ,      1000.500,      2000.250,        -1.235,KERB            ", File.ReadAllLines(csv)[0]);

            string txt = Path.Combine(dir, "out.txt");
            Ui.Run(() => Ui.Menu(form, "menuFile_SaveAs_Click"), FileDialog(txt));
            Assert.StartsWith("P01             \t      1000.500\t", File.ReadAllLines(txt)[0]);

            string gsi = Path.Combine(dir, "out.gsi");
            Ui.Run(() => Ui.Menu(form, "menuFile_SaveAs_Click"), FileDialog(gsi));
            Assert.Equal(Gsi16, File.ReadAllText(gsi).Replace("\n", "\r\n"));

            App.List(form).SelectAll();
            App.List(form).DeleteSelectedItems();
            Ui.Run(() => Ui.Menu(form, "menuFile_Save_Click"));
            form.Dispose();
            Assert.Equal("", File.ReadAllText(gsi));
        }

        [Fact]
        public void NewAndExitAskToStoreTheChangesFirst()
        {
            MainForm form = App.StartWith(Gsi16.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));

            Ui.Run(() => Ui.Menu(form, "menuFile_New_Click"), f => Ui.IsMessageBox(f) && Click(f, "Cancel"));
            Assert.Equal(2, Ids(form).Length);

            System.ComponentModel.CancelEventArgs closing = new System.ComponentModel.CancelEventArgs();
            Ui.Run(() => Ui.Call(form, "MainForm_Closing", form, closing), f => Ui.IsMessageBox(f) && Click(f, "Cancel"));
            Assert.True(closing.Cancel);

            Ui.Run(() => Ui.Menu(form, "menuFile_New_Click"), f => Ui.IsMessageBox(f) && Click(f, "No"));
            Assert.Equal(new[] { "Points in the file 'NewFile' have been changed.\n\nStore current changes?" }, Ui.Messages);
            Assert.Empty(Ids(form));
            form.Dispose();
        }

        private static bool Click(Form messageBox, string button)
        {
            Ui.Click(messageBox, button);
            return true;
        }

        [Fact]
        public void ImportReplacesTheListAndClearsDuplicateIdsAndExportWritesTheList()
        {
            MainForm form = App.Start();
            Ui.Run(() => Ui.Menu(form, "menuImExport_Import_CSV_Click"), FileDialog(Write("in.csv", "P01,1000.5,2000.25\r\nP01,1010,2005,0.5,DUP\r\n,1,2\r\n")));
            Assert.Equal(new[] { "Duplicate PointID's detected. All duplicates set to empty." }, Ui.Messages);
            Assert.Equal(new[] { "P01", "", "" }, Ids(form));
            Assert.Equal("DUP", ((PointData)App.List(form).GetAllPointData()[1]).Descriptor);

            Ui.Run(() => Ui.Menu(form, "menuImExport_Import_TXT_Click"), FileDialog(Write("in.txt", "P01   1000.500   2000.250   -1.235   KERB\r\nP02 1010 2005 0,5\r\n")));
            Assert.Equal(new[] { "P01", "P02" }, Ids(form));
            Assert.Equal(0.5, ((PointData)App.List(form).GetAllPointData()[1]).Height.ToMetre(), 3);

            string export = Path.Combine(dir, "export.csv");
            Ui.Run(() => Ui.Menu(form, "menuImExport_Export_CSV_Click"), FileDialog(export));
            form.Dispose();
            Assert.Equal("P02             ,      1010.000,      2005.000,         0.500,                ", File.ReadAllLines(export)[1]);
        }
    }
}
