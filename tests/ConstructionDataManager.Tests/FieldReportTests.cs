using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ConstructionDataManager.JobPick;
using Xunit;

namespace ConstructionDataManager.Tests
{
    /// <summary>
    /// The field report items are enabled only for a registered copy, and the copy stays
    /// unregistered, so these tests begin behind that check, at DownloadFieldreport.
    /// </summary>
    public class FieldReportTests : TempFolderTest
    {
        private const string M1 = "*11....+0000000000000P01 81..40+0000000001000500 82..40+0000000002000250 83..40+0000000000012000 71....+000000000000KERB ";
        private const string M2 = "*11....+0000000000000P02 81..40+0000000001010000 82..40+0000000002005000 83..40+0000000000000500 71....+0000000000000000 ";

        public FieldReportTests() : base("reports", true)
        {
        }

        /// <summary>Also ends the Notepad windows the text reports opened.</summary>
        public override void Dispose()
        {
            base.Dispose();
            foreach (string proc in Directory.GetDirectories("/proc"))
            {
                try
                {
                    if (File.ReadAllText(Path.Combine(proc, "cmdline")).Contains("notepad.exe"))
                        Process.GetProcessById(int.Parse(Path.GetFileName(proc))).Kill();
                }
                catch (Exception) { }
            }
        }

        private static bool PickFirstJob(Form form)
        {
            if (!(form is JobPickForm))
                return false;
            Ui.Find<ListBox>(form).SelectedIndex = 0;
            Ui.ClickButton(form, "OK");
            return true;
        }

        private string Report(bool dxf, FieldreportType type)
        {
            Instrument sim = new Instrument();
            sim.Job(1, "SITE", "F " + M2, "M " + M1, "M " + M2);
            MainForm form = App.Start();
            Ui.Run(() => UploadDownload.DownloadFieldreport(form, App.Communication, dxf), f =>
            {
                if (f is FieldreportTypeForm)
                {
                    foreach (Control c in f.Controls)
                        if (c is RadioButton && c.Text.StartsWith(type == FieldreportType.FR_LONG ? "Long" : "Short"))
                            ((RadioButton)c).Checked = true;
                    Ui.ClickButton(f, "OK");
                    return true;
                }
                return PickFirstJob(f) || Ui.AnswerFileDialog(f, suggested => Path.Combine(dir, suggested));
            });
            form.Dispose();
            string saved = Directory.GetFiles(dir).Single();
            Assert.Matches(@"^SITE-\d{8}-\d{6}\." + (dxf ? "dxf" : "txt") + "$", Path.GetFileName(saved));
            return File.ReadAllText(saved);
        }

        [Fact]
        public void ShortReportListsTheJobsMeasuredPoints()
        {
            string report = Report(false, FieldreportType.FR_SHORT);
            Assert.Equal("Field report SITE\nPoint ID\tEast\tNorth\tHeight\nP01\t1000.500\t2000.250\t12.000\nP02\t1010.000\t2005.000\t0.500\n", report);
        }

        [Fact]
        public void LongReportNumbersThePointsAndAddsTheirDescriptors()
        {
            string report = Report(false, FieldreportType.FR_LONG);
            Assert.Contains("1\tP01\t1000.500\t2000.250\t12.000\tKERB\n2\tP02\t1010.000\t2005.000\t0.500\t\n", report);
            Assert.EndsWith("End of field report SITE\n", report);
        }

        [Fact]
        public void DxfReportHoldsOnePointEntityPerMeasuredPoint()
        {
            string report = Report(true, FieldreportType.FR_DXF);
            Assert.StartsWith("0\nSECTION\n2\nENTITIES\n0\nPOINT\n8\n0\n10\n1000.500\n20\n2000.250\n30\n12.000\n0\nPOINT\n", report);
            Assert.EndsWith("0\nENDSEC\n0\nEOF\n", report);
        }

        [Fact]
        public void AMissingFormatFileIsReportedAndNothingIsSavedAndTheLinkIsClosed()
        {
            Environment.CurrentDirectory = dir;
            new Instrument().Job(1, "SITE", "M " + M1);
            MainForm form = App.Start();
            Ui.Run(() => UploadDownload.DownloadFieldreport(form, App.Communication, true), PickFirstJob);
            bool connected = App.Communication.moGMI.Common.IsConnected();
            form.Dispose();
            Assert.False(connected);
            Assert.Equal(new[] { "File does not exist: dxf.frt" }, Ui.Messages);
            Assert.Empty(Directory.GetFiles(dir));
        }

        [Fact]
        public void RelayDropsMarkersAndStopsAtTheEndCharacter()
        {
            string formatDir = Path.Combine(dir, "format");
            Directory.CreateDirectory(formatDir);
            File.WriteAllText(Path.Combine(formatDir, "dxf.frt"), "[POINT]\n{ID}\x16\n\x16\n[END]\nLAST\x1AIGNORED\nNEVER\n");
            Environment.CurrentDirectory = formatDir;
            new Instrument().Job(1, "SITE", "M " + M1, "M " + M2);
            MainForm form = App.Start();
            Ui.Run(() => UploadDownload.DownloadFieldreport(form, App.Communication, true), f =>
            {
                return PickFirstJob(f) || Ui.AnswerFileDialog(f, suggested => Path.Combine(dir, suggested));
            });
            form.Dispose();
            Assert.Equal("P01\nP02\nLAST", File.ReadAllText(Directory.GetFiles(dir).Single()));
        }
    }
}
