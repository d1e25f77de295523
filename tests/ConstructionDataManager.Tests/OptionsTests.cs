using System;
using System.IO;
using System.Text.RegularExpressions;
using ConstructionDataManager.Helper;
using ConstructionDataManager.Resources;
using System.Linq;
using System.Windows.Forms;
using ConstructionDataManager.Settings;
using Xunit;

namespace ConstructionDataManager.Tests
{
    /// <summary>Options ▸ Settings and Options ▸ Language.</summary>
    public class OptionsTests
    {
        private static Control Named(Control parent, string name)
        {
            return parent.Controls.Find(name, true).Single();
        }

        private static string[] Titles(MainForm form)
        {
            ListView listView = (ListView)Ui.Field(App.List(form), "listView");
            return listView.Columns.Cast<ColumnHeader>().Select(c => c.Text).ToArray();
        }

        [Fact]
        public void SettingsChangeTheColumnsAndUnitAndAreKeptForTheNextStart()
        {
            MainForm form = App.Start();
            Ui.Run(() => Ui.Menu(form, "menuOptions_UnitsAndCoorOrder_Click"), f =>
            {
                if (!(f is GeneralForm))
                    return false;
                ((RadioButton)Named(f, "rdoLineOffset")).Checked = true;
                ((RadioButton)Named(f, "rdoIntFeetDecimal")).Checked = true;
                ((CheckBox)Named(f, "chkShowHeight")).Checked = false;
                Ui.ClickButton(f, "OK");
                return true;
            });
            Assert.Equal(new[] { "Point ID", "Line", "Offset", "Descriptor" }, Titles(form));
            Assert.Equal("Unit: Int.Feet", ((ToolStripItem)Ui.Field(form, "toolStripStatusUnits")).Text);
            form.Dispose();

            General stored = new General();
            RegistryAccess.ReadSettings(stored);
            Assert.Equal(CoordOrder.LineOffset, stored.CoordOrder);
            Assert.Equal(DisplayUnit.IntFeetDecimal, stored.DisplayUnit);
            Assert.False(stored.ShowHeight);
        }

        [Fact]
        public void ChoosingALanguageRelabelsTheMainWindowAndIsKept()
        {
            MainForm form = App.Start();
            MainMenu menu = form.Menu;
            MenuItem deutsch = null;
            foreach (MenuItem top in menu.MenuItems)
                foreach (MenuItem item in top.MenuItems)
                    foreach (MenuItem language in item.MenuItems)
                        if (language.Text == "Deutsch")
                            deutsch = language;
            Ui.Call(form, "menuOptions_Languageitem_click", deutsch, EventArgs.Empty);

            Assert.True(deutsch.Checked);
            Assert.Equal("Deutsch", RegistryAccess.ReadLanguage());
            Assert.Equal("Datei", menu.MenuItems[0].Text);
            Assert.Equal(new[] { "Punktnummer", "Ost", "Nord", "Höhe", "Beschreibung" }, Titles(form));
            form.Dispose();
        }

        [Fact]
        public void EveryLanguageOfTheMenuHasItsResourceWithEveryKeyTheCodeReads()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "src")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            string[] codeKeys = Directory.GetFiles(Path.Combine(dir, "src", "ConstructionDataManager"), "*.cs", SearchOption.AllDirectories)
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), @"GetText(?:WithoutColon)?\(\s*""([A-Z0-9_]+)""").Cast<Match>())
                .Select(m => m.Groups[1].Value).Distinct().OrderBy(k => k).ToArray();
            Assert.Equal(170, codeKeys.Length);

            foreach (string language in Language.GetLanguageFiles())
            {
                string[] fileKeys = ResourceHelper.GetLanguageStringArray(language + ".txt")
                    .Where(l => l.Contains(" = ") && !l.StartsWith("#"))
                    .Select(l => l.Substring(0, l.IndexOf(" = "))).OrderBy(k => k).ToArray();
                Assert.Equal(codeKeys, fileKeys);
            }
        }

        [Fact]
        public void HelpOpensTheLanguagesFileOrFallsBackToEnglishAndSaysWhenNoneIsThere()
        {
            MainForm form = App.Start();
            string[] chosen = new[] { "Deutsch", "Magyarul", "Chinese" }.Select(language =>
            {
                Ui.Call(form, "ChangeCurrentLanguage", language);
                return Language.GetOnlineHelpFilename();
            }).ToArray();
            Assert.Equal(new[] { "ConstrDataManager-online-Help-ge.chm", "ConstrDataManager-online-Help-en.chm", "ConstrDataManager-online-Help-cn.chm" }, chosen);
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConstrDataManager-online-Help-en.chm")));

            Ui.Call(form, "ChangeCurrentLanguage", "English");
            string workDir = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Path.GetTempPath();
            Ui.Run(() => Ui.Menu(form, "menuHelp_Help_Click"));
            Environment.CurrentDirectory = workDir;
            form.Dispose();
            Assert.Equal(new[] { "Help file not found!" }, Ui.Messages);
        }

        /// <summary>Closes the box and tells whether its Close button lay in its client area.</summary>
        private static bool CloseShown(Form box)
        {
            Button close = (Button)Ui.Field(box, "btnClose");
            bool shown = box.ClientRectangle.Contains(close.Bounds);
            box.Close();
            return shown;
        }

        [Fact]
        public void TheAboutBoxAndTheRegisterHelpShowTheirCloseButton()
        {
            MainForm form = App.Start();
            bool about = false, registerHelp = false;
            Ui.Run(() => Ui.Menu(form, "menuHelp_About_Click"), f =>
            {
                if (f is AboutForm)
                    about = CloseShown(f);
                return f is AboutForm;
            });
            Ui.Run(() => Ui.Call(new Register.UnregisteredSplashForm(), "btnRegisterHelp_Click", null, EventArgs.Empty), f =>
            {
                if (f is Register.RegisterApplicationHelpForm)
                    registerHelp = CloseShown(f);
                return f is Register.RegisterApplicationHelpForm;
            });
            form.Dispose();
            Assert.True(about);
            Assert.True(registerHelp);
        }
    }
}
