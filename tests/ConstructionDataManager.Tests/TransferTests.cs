using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ConstructionDataManager.JobPick;
using Xunit;

namespace ConstructionDataManager.Tests
{
    public class TransferTests
    {
        private const string P1 = "*11....+0000000000000P01 81..40+0000000001000500 82..40+0000000002000250 83..46-0000000000012345 71....+000000000000KERB ";
        private const string P2 = "*11....+0000000000000P02 81..40+0000000001010000 82..40+0000000002005000 83..40+0000000000000500 71....+0000000000000000 ";

        private static bool NewJob(Form form, string name)
        {
            if (!(form is JobPickForm))
                return false;
            Ui.Find<TextBox>(form).Text = name;
            Ui.ClickButton(form, "OK");
            return true;
        }

        [Fact]
        public void UploadSendsTheListIntoANewJob()
        {
            Instrument sim = new Instrument();
            MainForm form = App.StartWith(P1, P2);
            Ui.Run(() => Ui.Menu(form, "menuFile_Upload_Click"), f => f is JobPickForm && App.Close(f));
            Assert.False(App.Communication.moGMI.Common.IsConnected());
            Ui.Run(() => Ui.Menu(form, "menuFile_Upload_Click"), f => NewJob(f, "SITE"));
            form.Dispose();

            Assert.Empty(Ui.Messages);
            Assert.Equal(new[] { "name=SITE", "F " + P1.TrimEnd(), "F " + P2.TrimEnd() }, sim.JobLines(1).Select(l => l.TrimEnd()));
        }

        [Fact]
        public void DownloadLoadsAJobsMeasuredBlocksIntoTheList()
        {
            Instrument sim = new Instrument();
            sim.Job(1, "SITE", "F " + P2, "M " + P1, "M " + P1);
            MainForm form = App.Start();
            Ui.Run(() => Ui.Menu(form, "menuFile_Download_Click"), f => f is JobPickDnlForm && App.Close(f));
            Assert.False(App.Communication.moGMI.Common.IsConnected());
            Ui.Run(() => Ui.Menu(form, "menuFile_Download_Click"), f => ChooseDownload(f, "M1"));
            ArrayList points = App.List(form).GetAllPointData();
            form.Dispose();

            Assert.Equal(new[] { "P01", "P01 (1)" }, points.Cast<PointData>().Select(p => p.PointID));
            PointData first = (PointData)points[0];
            Assert.Equal(1000.5, first.East.ToMetre(), 3);
            Assert.Equal(-1.2345, first.Height.ToMetre(), 4);
            Assert.Equal("KERB", first.Descriptor);
        }

        private static bool ChooseDownload(Form form, string tag)
        {
            if (!(form is JobPickDnlForm))
                return false;
            foreach (Control c in form.Controls)
                if (tag.Equals(c.Tag))
                    ((Button)c).PerformClick();
            return true;
        }

        private static bool PickJob(Form form, string name)
        {
            if (!(form is JobPickForm))
                return false;
            ListBox jobs = Ui.Find<ListBox>(form);
            jobs.SelectedIndex = jobs.FindStringExact(name);
            Ui.ClickButton(form, "OK");
            return true;
        }

        [Fact]
        public void UploadIntoAnExistingJobAsksFirstAndReplacesItsFixedPoints()
        {
            Instrument sim = new Instrument();
            sim.Job(1, "OLD", "F " + P2, "M " + P2);
            MainForm form = App.StartWith(P1);
            Ui.Run(() => Ui.Menu(form, "menuFile_Upload_Click"), f => PickJob(f, "OLD"));
            form.Dispose();

            Assert.StartsWith("Be carefull. All coordinates on the fixpoint job will be deleted!", Ui.Messages.Single());
            Assert.Equal(new[] { "name=OLD", "M " + P2.TrimEnd(), "F " + P1.TrimEnd() }, sim.JobLines(1).Select(l => l.TrimEnd()));
        }

        [Fact]
        public void UploadTriesTheNextJobNumberWhileTheInstrumentSaysItIsTaken()
        {
            Instrument sim = new Instrument();
            sim.Job(1, "");
            MainForm form = App.StartWith(P1);
            Ui.Run(() => Ui.Menu(form, "menuFile_Upload_Click"), f => NewJob(f, "NEW"));
            form.Dispose();

            Assert.Equal(new[] { "name=NEW", "F " + P1.TrimEnd() }, sim.JobLines(2).Select(l => l.TrimEnd()));
        }

        [Fact]
        public void UploadStopsWhenTheMemoryIsFullAndSaysHowManyPointsWentIn()
        {
            // a serial number under 30000 keeps the instrument at format setting 1 while it loads
            Instrument sim = new Instrument("capacity = 1", "serial = 20000");
            MainForm form = App.StartWith(P1, P2);
            string format = null;
            Ui.Run(() => Ui.Menu(form, "menuFile_Upload_Click"), f =>
            {
                if (Ui.IsMessageBox(f))
                    format = File.ReadAllLines(Path.Combine(sim.Dir, "instrument.cfg")).Single(l => l.StartsWith("p135"));
                return NewJob(f, "FULL");
            });
            form.Dispose();

            Assert.Equal(new[] { "1 points are sent" }, Ui.Messages);
            Assert.Equal("p135 = 1", format);
            Assert.Equal(2, sim.JobLines(1).Length);
        }

        [Fact]
        public void AnEmptyPointIdIsRefusedBeforeTheInstrumentIsAsked()
        {
            Instrument sim = new Instrument();
            MainForm form = App.StartWith(P1, "*11....+0000000000000000 81..40+0000000000012000 82..40+0000000000022000 71....+0000000000000000 ");
            Ui.Run(() => Ui.Menu(form, "menuFile_Upload_Click"));
            form.Dispose();

            Assert.Equal(new[] { "PointID must not be empty." }, Ui.Messages);
            Assert.False(File.Exists(Path.Combine(sim.Dir, "instrument.cfg")));
        }

        [Fact]
        public void ASilentPortAndAnInstrumentThatIsNoBuilderAreReported()
        {
            new Instrument("port = 1");
            MainForm form = App.Start();
            Ui.Run(() => Ui.Menu(form, "menuFile_Download_Click"));
            Assert.Equal(new[] { "Connection failed" }, Ui.Messages);

            new Instrument("name = Surveyor 100");
            Ui.Run(() => Ui.Menu(form, "menuFile_Download_Click"));
            form.Dispose();
            Assert.Equal(new[] { "This instrument is not supported" }, Ui.Messages);
        }

        [Fact]
        public void UsbConnectsOnlyWhileTheDeviceIsAttached()
        {
            new Instrument("usb = 0");
            MainForm form = App.Start(Constants.CONTYPE.USB);
            Ui.Run(() => Ui.Menu(form, "menuFile_Download_Click"));
            Assert.Equal(new[] { "Connection failed" }, Ui.Messages);

            Instrument sim = new Instrument("usb = 1", "port = 5");
            sim.Job(1, "USB", "F " + P2);
            Ui.Run(() => Ui.Menu(form, "menuFile_Download_Click"), f => ChooseDownload(f, "F1"));
            ArrayList points = App.List(form).GetAllPointData();
            form.Dispose();
            Assert.Equal("P02", ((PointData)points.Cast<PointData>().Single()).PointID);
        }
    }
}
