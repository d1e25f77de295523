using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ConstructionDataManager.Tests
{
    /// <summary>
    /// Drives the program as a user would: answers modal dialogs from a timer while the code under
    /// test waits in them, reaches private handlers by name, and seeds the instrument stand-in.
    /// </summary>
    internal static class Ui
    {
        /// <summary>Texts of the message boxes answered during the last Run.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Runs action while a timer offers every open form other than the main window to answer.
        /// answer returns true once it has dealt with a form. A message box that answer leaves
        /// alone is answered with its first button (OK / Yes).
        /// </summary>
        public static void Run(Action action, Func<Form, bool> answer = null)
        {
            Messages.Clear();
            HashSet<Form> done = new HashSet<Form>();
            HashSet<Form> busy = new HashSet<Form>();
            Timer timer = new Timer();
            timer.Interval = 50;
            // The answer is posted, not run inside the tick, so that a dialog it opens in turn
            // is answered by later ticks.
            timer.Tick += delegate
            {
                foreach (Form form in new List<Form>(OpenForms()))
                {
                    if (form is MainForm || !form.Visible || done.Contains(form) || busy.Contains(form))
                        continue;
                    busy.Add(form);
                    form.BeginInvoke((MethodInvoker)delegate
                    {
                        bool handled = answer != null && answer(form);
                        if (!handled && IsMessageBox(form))
                        {
                            Click(form, null);
                            handled = true;
                        }
                        if (handled)
                            done.Add(form);
                        busy.Remove(form);
                    });
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form form in Application.OpenForms)
                yield return form;
        }

        public static bool IsMessageBox(Form form)
        {
            return form.GetType().Name == "MessageBoxForm";
        }

        /// <summary>Clicks the message box button with the given text (null = the first one).</summary>
        public static void Click(Form messageBox, string button)
        {
            Messages.Add((string)Field(messageBox, "msgbox_text"));
            foreach (Button b in (Button[])Field(messageBox, "buttons"))
            {
                if (b != null && (button == null || b.Text.Replace("&", "") == button))
                {
                    b.PerformClick();
                    return;
                }
            }
        }

        public static bool IsFileDialog(Form form)
        {
            return form.GetType().FullName.EndsWith("CommonDialog+DialogForm");
        }

        /// <summary>
        /// Answers an open or save file dialog: the file name box gets the name returned by name
        /// (which is handed the name the dialog suggests), then Open or Save is clicked.
        /// </summary>
        public static bool AnswerFileDialog(Form form, Func<string, string> name)
        {
            if (!IsFileDialog(form))
                return false;
            foreach (Control c in form.Controls)
            {
                ComboBox box = c as ComboBox;
                if (box != null && box.DropDownStyle != ComboBoxStyle.DropDownList && !(box.GetType().Name == "DirComboBox"))
                    box.Text = name(box.Text);
            }
            foreach (Control c in form.Controls)
                if (c is Button && (c.Text == "Save" || c.Text == "Open"))
                    ((Button)c).PerformClick();
            return true;
        }

        public static object Field(object target, string name)
        {
            Type type = target.GetType();
            while (type != null)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return field.GetValue(target);
                type = type.BaseType;
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return info.Invoke(target, args);
        }

        /// <summary>Runs a private menu or button handler of the main window.</summary>
        public static void Menu(MainForm form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        public static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T)
                    return (T)c;
                T inner = Find<T>(c);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        public static void ClickButton(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button && c.Text == text && c.Visible)
                {
                    ((Button)c).PerformClick();
                    return;
                }
            }
            throw new InvalidOperationException("no button " + text);
        }
    }

    /// <summary>
    /// A fresh temporary folder for each test, deleted afterwards. With inProgramFolder the test
    /// also runs in the program's folder, where the program finds its format files and converters;
    /// the working folder is set back afterwards.
    /// </summary>
    public abstract class TempFolderTest : IDisposable
    {
        protected readonly string dir;
        private readonly string workDir = Environment.CurrentDirectory;

        protected TempFolderTest(string prefix, bool inProgramFolder = false)
        {
            dir = Path.Combine(Path.GetTempPath(), prefix + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            if (inProgramFolder)
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }

        public virtual void Dispose()
        {
            Environment.CurrentDirectory = workDir;
            Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// A fresh state folder for the instrument stand-in (stubs/GEOCOMS2K), named by BUILDER_SIM_DIR.
    /// </summary>
    internal class Instrument
    {
        public readonly string Dir;

        public Instrument(params string[] config)
        {
            Dir = Path.Combine(Path.GetTempPath(), "builder-sim-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("BUILDER_SIM_DIR", Dir);
            if (config.Length > 0)
                File.WriteAllLines(Path.Combine(Dir, "instrument.cfg"), config);
        }

        public void Job(int number, string name, params string[] lines)
        {
            List<string> all = new List<string>();
            all.Add("name=" + name);
            all.AddRange(lines);
            File.WriteAllLines(Path.Combine(Dir, "job" + number + ".txt"), all.ToArray());
        }

        public string[] JobLines(int number)
        {
            return File.ReadAllLines(Path.Combine(Dir, "job" + number + ".txt"));
        }
    }
}

namespace ConstructionDataManager.Tests
{
    using ConstructionDataManager.Register;
    using ConstructionDataManager.Settings;

    /// <summary>
    /// Starts the main window as Main does, with the unregistered notice answered, on the given
    /// communication settings.
    /// </summary>
    internal static class App
    {
        public static MainForm Start(Constants.CONTYPE contype = Constants.CONTYPE.SERIAL, int portIndex = 0, Baudrate baudrate = Baudrate.Baud19200)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            RegistryAccess.WriteLanguage("English");
            RegistryAccess.WriteSettings(new General());
            Communication settings = Communication;
            settings.Contype = contype;
            settings.PortIndex = portIndex;
            settings.Baudrate = baudrate;
            MainForm form = null;
            Ui.Run(delegate
            {
                form = new MainForm();
                form.Show();
                Application.DoEvents();
            }, f => f is UnregisteredSplashForm && Close(f));
            return form;
        }

        /// <summary>Starts the main window with the given GSI lines in its list.</summary>
        public static MainForm StartWith(params string[] gsiLines)
        {
            MainForm form = Start();
            int erased = 0;
            List(form).AppendPointsFromTextGSI(new System.Collections.ArrayList(gsiLines), ref erased);
            return form;
        }

        public static Communication Communication
        {
            get { return (Communication)typeof(MainForm).GetField("communicationSettings", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null); }
        }

        public static EditableListView List(MainForm form)
        {
            return (EditableListView)Ui.Field(form, "editableListView");
        }

        public static bool Close(Form form)
        {
            form.Close();
            return true;
        }
    }
}
