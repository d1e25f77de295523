using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ConstructionDataManager.FileUpload;
using ConstructionDataManager.Settings;
using Xunit;

namespace ConstructionDataManager.Tests
{
    /// <summary>Options ▸ Communication Parameters and Tools ▸ Software Upload (FileUploadWizard).</summary>
    public class WizardTests : TempFolderTest
    {
        private static readonly string ConfigDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Alrinor Construction Data Manager\";

        public WizardTests() : base("wizard")
        {
        }

        /// <summary>
        /// Writes a .fw file by the header layout the wizard reads: log name, packed version
        /// version.release.0.build, and for language files the language name after the header.
        /// </summary>
        internal static string FwFile(string folder, string name, string logName, int version, int release, int build, string language = null, int bodyLength = 1000)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter w = new BinaryWriter(stream);
            byte[] log = Encoding.UTF8.GetBytes(logName);
            w.Write((ushort)(40 + log.Length));
            w.Write((ushort)0x179);
            w.Write((ushort)1);
            w.Write((ushort)1);
            w.Write((byte)log.Length);
            w.Write(log);
            w.Write((uint)bodyLength);
            w.Write((ushort)0);
            w.Write((uint)0);
            w.Write((byte)1);
            w.Write((byte)1);
            w.Write((ushort)0);
            w.Write((uint)((version << 26) | (release << 19) | build));
            w.Write((byte)31);
            w.Write((byte)12);
            w.Write((ushort)2013);
            w.Write((byte)0);
            w.Write((uint)0);
            w.Write((uint)0);
            w.Write(new byte[8]);
            if (language != null)
            {
                w.Write((byte)language.Length);
                w.Write(Encoding.UTF8.GetBytes(language));
            }
            w.Write(new byte[bodyLength]);
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, stream.ToArray());
            return path;
        }

        private static Control Page(Form wizard)
        {
            return wizard.Controls.OfType<UserControl>().Single();
        }

        private static void Choose(ComboBox box, string text)
        {
            box.SelectedIndex = box.FindStringExact(text);
        }

        private static ComboBox[] Combos(Control page)
        {
            return page.Controls.OfType<ComboBox>().OrderBy(c => c.Top).ToArray();
        }

        private static void Connection(Form wizard, string model, string button)
        {
            Choose(Combos(Page(wizard))[0], model);
            Page(wizard).Controls.OfType<Button>().Single(b => b.Text.StartsWith(button)).PerformClick();
        }

        private static void Next(Form wizard)
        {
            Ui.ClickButton(wizard, ((Button)Ui.Field(wizard, "button_Next")).Text);
        }

        [Fact]
        public void CommunicationParametersAreSavedAndOfferRatesUpToTheModelsLimit()
        {
            string folderLine = "fwFilePath = " + Path.Combine(dir, "device") + ";";
            Directory.CreateDirectory(ConfigDir);
            File.WriteAllLines(ConfigDir + "wizardSettings.cfg", new[] { "device = 400;", folderLine });
            MainForm form = App.Start();
            string[] rates = null;
            string model = null;
            Ui.Run(() => Ui.Menu(form, "menuOptions_ComSettings_Click"), f =>
            {
                if (!(f is FileUploadWizard))
                    return false;
                model = Combos(Page(f))[0].Text;
                Connection(f, "Builder 300 series", "Serial");
                ComboBox[] serial = Combos(Page(f));
                serial[0].SelectedIndex = 2;
                rates = serial[1].Items.Cast<string>().ToArray();
                Choose(serial[1], "57600");
                Next(f);
                return true;
            });
            string connection = ((ToolStripItem)Ui.Field(form, "toolStripStatusConnection")).Text;
            form.Dispose();

            Assert.Equal(new[] { "2400", "4800", "9600", "19200", "38400", "57600" }, rates);
            string[] saved = File.ReadAllLines(ConfigDir + "commsettings.cfg");
            Assert.Contains("portIndex = 2;", saved);
            Assert.Contains("baudrate = 57600;", saved);
            Assert.Contains("contype = serial;", saved);
            Assert.Equal("Builder 400 series", model);
            Assert.Equal(new[] { "device = 300;", folderLine }, File.ReadAllLines(ConfigDir + "wizardSettings.cfg"));
            Assert.Equal("Connection: \"Serial\"", connection);
            Assert.Equal(57600u, CommunicationSettings.GetSettings().BaudrateValue);
        }

        private static Control Label(Form wizard, string text)
        {
            return Page(wizard).Controls.OfType<Label>().FirstOrDefault(l => l.Text.Contains(text));
        }

        [Fact]
        public void SoftwareUploadInstallsTheChosenFilesAndRestartsTheInstrument()
        {
            Instrument sim = new Instrument("version = 2.5.10", "number = 123456");
            string fw = Directory.CreateDirectory(Path.Combine(dir, "fw")).FullName;
            string edm = Directory.CreateDirectory(Path.Combine(dir, "edm")).FullName;
            string keys = Directory.CreateDirectory(Path.Combine(dir, "keys")).FullName;
            FwFile(fw, "BUILDER_509.fw", "Firmware", 2, 5, 10);
            FwFile(fw, "BUILDER_508.fw", "Firmware", 2, 5, 9);
            FwFile(fw, "BUILDER_LANG_en.fw", "Language", 2, 5, 10, "English");
            FwFile(fw, "BUILDER_LANG_it.fw", "Language", 2, 5, 100, "Italiano");
            FwFile(fw, "BUILDER_LANG_de.fw", "Language", 2, 5, 10, "Deutsch");
            FwFile(fw, "BUILDER_LANG_old.fw", "Language", 2, 4, 10, "Francais");
            FwFile(edm, "BUILDER_EDM_1.fw", "DR DRL FW", 1, 0, 3);
            File.WriteAllText(Path.Combine(keys, "BUILDER_123456.key"), "KEY");
            File.WriteAllText(Path.Combine(keys, "BUILDER_999999.key"), "OTHER");
            Directory.CreateDirectory(ConfigDir);
            File.WriteAllLines(ConfigDir + "wizardSettings.cfg", new[] { "device = 500;", "fwFilePath = " + fw + ";", "edmFilePath = " + edm + ";", "keyFilePath = " + keys + ";" });

            MainForm form = App.Start();
            string[] languages = null, keyFiles = null;
            string status = null, chosen = null, keptLanguage = null;
            bool started = false, nextAfterFirmwareChange = true;
            DateTime restartShown = DateTime.MaxValue;
            Ui.Run(() => Ui.Menu(form, "menuTools_SWUpload_Click"), f =>
            {
                if (!(f is FileUploadWizard))
                    return false;
                if (!started)
                {
                    started = true;
                    Connection(f, "Builder 500 series", "Serial");
                    Next(f);
                    CheckBox[] types = Page(f).Controls.OfType<CheckBox>().ToArray();
                    types.Single(c => c.Text == "System Firmware").Checked = true;
                    types.Single(c => c.Text == "EDM Firmware").Checked = true;
                    types.Single(c => c.Text == "License Keys").Checked = true;
                    Next(f);
                    ComboBox[] files = Combos(Page(f));
                    Choose(files[0], "/2.5.0.10/BUILDER_509.fw");
                    files[1].SelectedIndex = 1;
                    Choose(files[0], "/2.5.0.9/BUILDER_508.fw");
                    keptLanguage = ((FileUploadWizard)f).settings.langFilesList[0];
                    nextAfterFirmwareChange = ((Button)Ui.Field(f, "button_Next")).Enabled;
                    Choose(files[0], "/2.5.0.10/BUILDER_509.fw");
                    languages = files[1].Items.Cast<string>().Where(l => l.Length > 0).ToArray();
                    files[1].SelectedIndex = 1;
                    chosen = (string)files[1].SelectedItem;
                    Next(f);
                    Ui.Find<ListBox>(Page(f)).SetSelected(0, true);
                    Next(f);
                    keyFiles = Ui.Find<ListBox>(Page(f)).Items.Cast<string>().ToArray();
                    Ui.Find<ListBox>(Page(f)).SetSelected(0, true);
                    Next(f);
                    Next(f);
                    Ui.ClickButton(Page(f), "Start Upload");
                    return false;
                }
                Control current = Label(f, "File 1/");
                if (current != null && current.Text.Contains("Target will be restarted") && restartShown == DateTime.MaxValue)
                    restartShown = DateTime.Now;
                if (DateTime.Now - restartShown < TimeSpan.FromSeconds(5))
                    return false;
                status = current.Text;
                Next(f);
                return true;
            });
            form.Dispose();

            Assert.Equal(new[] { "/2.5.0.10/BUILDER_LANG_de.fw", "/2.5.0.10/BUILDER_LANG_en.fw" }, languages.OrderBy(l => l));
            Assert.Equal("", keptLanguage);
            Assert.False(nextAfterFirmwareChange);
            Assert.Equal(new[] { "BUILDER_123456.key" }, keyFiles);
            Assert.Contains("File 4/4", status);
            Assert.Contains("DONE!", status);
            string[] installed = Directory.GetFiles(Path.Combine(sim.Dir, "installed")).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            Assert.Equal(new[] { "BUILDER_123456.key", "BUILDER_509.fw", "BUILDER_EDM_1.fw", chosen.Substring("/2.5.0.10/".Length) }, installed);
            Assert.Equal(File.ReadAllBytes(Path.Combine(fw, "BUILDER_509.fw")), File.ReadAllBytes(Path.Combine(sim.Dir, "installed", "BUILDER_509.fw")));
        }

        /// <summary>
        /// Goes to the language page of the installation wizard for the given instrument, reads
        /// the offered languages, runs then on the wizard and cancels it.
        /// </summary>
        private string[] LanguagesOffered(string instrumentName, Action<FileUploadWizard> then = null)
        {
            new Instrument("name = " + instrumentName, "version = 2.5.10");
            FwFile(dir, "BUILDER_LANG_en.fw", "Language", 2, 5, 10, "English");
            FwFile(dir, "BUILDER_LANG_fr.fw", "Language", 2, 5, 10, "French");
            FwFile(dir, "BUILDER_LANG_de.fw", "Language", 2, 5, 10, "Deutsch");
            FwFile(dir, "BUILDER_LANG_it.fw", "Language", 2, 5, 100, "Italiano");
            FwFile(dir, "BUILDER_LANG_fi.fw", "Language", 2, 4, 10, "Suomi");
            Directory.CreateDirectory(ConfigDir);
            File.WriteAllLines(ConfigDir + "wizardSettings.cfg", new[] { "device = 200;", "fwFilePath = " + dir + ";" });
            MainForm form = App.Start();
            string[] offered = null;
            Ui.Run(() => Ui.Menu(form, "menuTools_SWUpload_Click"), f =>
            {
                if (!(f is FileUploadWizard))
                    return false;
                Connection(f, "Builder 200 series", "Serial");
                Next(f);
                if (Page(f) is SelFileTypesPanel)
                {
                    Page(f).Controls.OfType<CheckBox>().Single(c => c.Text == "Languages").Checked = true;
                    Next(f);
                    offered = Combos(Page(f))[0].Items.Cast<string>().Where(l => l.Length > 0).OrderBy(l => l).ToArray();
                    if (then != null)
                        then((FileUploadWizard)f);
                }
                Ui.ClickButton(f, "Cancel");
                return true;
            });
            form.Dispose();
            return offered;
        }

        [Fact]
        public void LanguagesFollowTheInstrumentsVersionAndTheReducedSetOfBuilder226()
        {
            Assert.Equal(new[] { "/2.5.0.10/BUILDER_LANG_de.fw", "/2.5.0.10/BUILDER_LANG_en.fw", "/2.5.0.10/BUILDER_LANG_fr.fw" }, LanguagesOffered("Builder 209"));
            Assert.Equal(new[] { "/2.5.0.10/BUILDER_LANG_en.fw", "/2.5.0.10/BUILDER_LANG_fr.fw" }, LanguagesOffered("Builder 226"));
            Assert.Null(LanguagesOffered("Surveyor 100"));
            Assert.Equal(new[] { "This instrument is not supported" }, Ui.Messages);
        }

        [Fact]
        public void LanguagePicksAreFreedWhenChangedAndDroppedWithTheirFolderAndAMissingFileStopsTheStart()
        {
            const string de = "/2.5.0.10/BUILDER_LANG_de.fw", en = "/2.5.0.10/BUILDER_LANG_en.fw", fr = "/2.5.0.10/BUILDER_LANG_fr.fw";
            string[] afterFirstChanged = null, afterSecondCleared = null, afterFolderChanged = null;
            bool secondShown = true, cancelAfterStart = false;
            LanguagesOffered("Builder 209", wizard =>
            {
                ComboBox[] picks = Combos(Page(wizard));
                Choose(picks[0], de);
                Choose(picks[1], en);
                Choose(picks[0], fr);
                afterFirstChanged = wizard.settings.langFilesList.Take(3).ToArray();
                secondShown = picks[1].SelectedIndex > 0;

                Choose(picks[1], de);
                Choose(picks[2], en);
                picks[1].SelectedIndex = 0;
                afterSecondCleared = picks[0].Items.Cast<string>().ToArray();

                wizard.settings.fileDirectory = Directory.CreateDirectory(Path.Combine(dir, "other")).FullName;
                ((SelLanguageFilePanel)Page(wizard)).updateDirectory();
                afterFolderChanged = wizard.settings.langFilesList.Take(3).ToArray();
                wizard.settings.fileDirectory = dir;
                ((SelLanguageFilePanel)Page(wizard)).updateDirectory();

                Choose(Combos(Page(wizard))[0], en);
                Next(wizard);
                Next(wizard);
                File.Delete(Path.Combine(dir, "BUILDER_LANG_en.fw"));
                Ui.ClickButton(Page(wizard), "Start Upload");
                cancelAfterStart = ((Button)Ui.Field(wizard, "button_Cancel")).Enabled;
            });

            Assert.Equal(new[] { fr, "", "" }, afterFirstChanged);
            Assert.False(secondShown);
            Assert.Contains(en, afterSecondCleared);
            Assert.Equal(new[] { "", "", "" }, afterFolderChanged);
            Assert.StartsWith("File does not exist:", Ui.Messages.Single());
            Assert.True(cancelAfterStart);
        }

        [Fact]
        public void CommSettingsKeepTheDefaultForAnUnlistedRateAndReadTheOtherKeys()
        {
            Directory.CreateDirectory(ConfigDir);
            File.WriteAllLines(ConfigDir + "commsettings.cfg", new[] { "portIndex = 4;", "baudrate = 12345;", "parity = odd;", "databits = 7;", "stopbits = 1.5;", "", "", "contype = usb;" });
            Communication read = CommunicationSettings.GetSettings();
            Assert.Equal(5, read.PortNumber);
            Assert.Equal(Baudrate.Baud19200, read.Baudrate);
            Assert.Equal(Parity.Odd, read.Parity);
            Assert.Equal(Databits.Data7, read.Databits);
            Assert.Equal(Stopbits.OneAndHalf, read.Stopbits);
            Assert.Equal(Constants.CONTYPE.USB, read.Contype);

            CommunicationSettings.SaveSettings(read);
            Assert.Equal(new[] { "portIndex = 4;", "baudrate = 19200;", "parity = odd;", "databits = 7;", "stopbits = 1.5;", "", "", "contype = usb;" }, File.ReadAllLines(ConfigDir + "commsettings.cfg"));
        }

        [Fact]
        public void FileHeadersGiveTheirNameVersionAndLanguageAndShortOrCutFilesAreSkipped()
        {
            FileHeaderCheck header = new FileHeaderCheck();
            Assert.True(header.UpdatefileInformations(FwFile(dir, "BUILDER_LANG_en.fw", "Language", 2, 5, 10, "English")));
            Assert.Equal(0x179u, header.ContentType);
            Assert.Equal("Language", header.LogicalName);
            Assert.Equal("2.5.0.10", header.Version);
            Assert.Equal("English", header.Language);

            File.WriteAllBytes(Path.Combine(dir, "short.fw"), new byte[39]);
            Assert.False(header.UpdatefileInformations(Path.Combine(dir, "short.fw")));

            byte[] cut = new byte[40];
            cut[0] = 48; // a 48-byte header with an 8-byte log name, in 40 bytes
            cut[8] = 8;
            File.WriteAllBytes(Path.Combine(dir, "cut.fw"), cut);
            Assert.False(header.UpdatefileInformations(Path.Combine(dir, "cut.fw")));
            Assert.False(header.UpdatefileInformations(FwFile(dir, "BUILDER_LANG_cut.fw", "Language", 2, 5, 10, null, 0)));
        }
    }
}
