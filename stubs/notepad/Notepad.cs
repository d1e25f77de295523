// Stand-in for the host program notepad.exe, which the program starts to show a text field
// report: a window that shows the file named on the command line.
using System;
using System.IO;
using System.Windows.Forms;

static class Notepad
{
    [STAThread]
    static void Main(string[] args)
    {
        string file = string.Join(" ", args).Trim('"');
        TextBox text = new TextBox();
        text.Multiline = true;
        text.ReadOnly = true;
        text.ScrollBars = ScrollBars.Both;
        text.WordWrap = false;
        text.Dock = DockStyle.Fill;
        text.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 10);
        text.Text = File.Exists(file) ? File.ReadAllText(file) : "";
        Form form = new Form();
        form.Text = Path.GetFileName(file) + " - Notepad";
        form.Width = 640;
        form.Height = 480;
        form.Controls.Add(text);
        Application.Run(form);
    }
}
