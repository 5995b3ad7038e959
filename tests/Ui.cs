using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Erato.Tests
{
    /// <summary>
    /// One Windows Forms thread for all tests, as Program gives the program, and the means to reach
    /// the form's private parts and to click its ribbon and answer its file dialog as a user does.
    /// </summary>
    static class Ui
    {
        private static Control invoker = Start();
        public static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        /// <summary>
        /// The form's fields that name its temporary files, which closing deletes.
        /// </summary>
        public static readonly string[] TemporaryFiles = { "mftext_temp", "meter_temp", "grouper_file", "draw_score", "draw_score2", "draw_score_temp", "draw_score_temp2" };

        private static Control Start()
        {
            Control created = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                Application.EnableVisualStyles();
                created = new Control();
                created.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return created;
        }

        public static T Run<T>(Func<T> function)
        {
            return (T)invoker.Invoke(function);
        }

        public static void Run(Action action)
        {
            invoker.Invoke(action);
        }

        /// <summary>
        /// Waits, with the form's thread free, until the condition holds on that thread.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 20000)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (clock.ElapsedMilliseconds < milliseconds)
            {
                if (Run(condition))
                    return true;
                Thread.Sleep(50);
            }
            return false;
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static string Text(Ribbon_Form form, string name)
        {
            return Run(() => Get<Control>(form, name).Text);
        }

        /// <summary>
        /// Starts the form as Program does and waits until it is shown.
        /// </summary>
        public static Ribbon_Form Open()
        {
            Ribbon_Form form = Run(() => { Ribbon_Form f = new Ribbon_Form(); f.Show(); return f; });
            WaitFor(() => form.Visible);
            return form;
        }

        public static void Close(Ribbon_Form form)
        {
            Run(() => form.Close());
        }

        /// <summary>
        /// Answers the next modal dialog as a user does: the file dialog gets the file name typed
        /// in and Open (or Cancel, for null) pressed; any other form is closed.
        /// </summary>
        public static void Answer(string fileName, Action<Form> seen = null)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    if (!dialog.Modal)
                        continue;
                    timer.Dispose();
                    if (seen != null)
                        seen(dialog);
                    foreach (Control control in dialog.Controls)
                        if (control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
                            control.Text = fileName;
                    foreach (Control control in dialog.Controls)
                        if (control is Button && control.Text == (fileName == null ? "Cancel" : "Open"))
                            ((Button)control).PerformClick();
                    dialog.Close();
                    return;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Writes a copy of song.xml beside the test data, each text of a pair replaced by the
        /// next, and gives its path.
        /// </summary>
        public static string Variant(string name, params string[] replacements)
        {
            string text = File.ReadAllText(Path.Combine(Data, "song.xml"));
            for (int i = 0; i < replacements.Length; i += 2)
                text = text.Replace(replacements[i], replacements[i + 1]);
            File.WriteAllText(Path.Combine(Data, name), text);
            return Path.Combine(Data, name);
        }

        /// <summary>
        /// Opens an IEEE 1599 file from the orb menu's item, through the file dialog.
        /// </summary>
        public static void OpenFile(Ribbon_Form form, string fileName)
        {
            Run(() =>
            {
                Answer(fileName);
                Call(Get<object>(form, "ribbonOrbMenuItem3"), "PerformClick");
            });
        }

        /// <summary>
        /// Clicks the mouse at the middle of a ribbon tab or item, as a user does.
        /// </summary>
        public static void Click(Ribbon_Form form, object tabOrItem)
        {
            Run(() =>
            {
                Ribbon ribbon = Get<Ribbon>(form, "ribbon1");
                using (Graphics g = ribbon.CreateGraphics())
                    Call(ribbon, "LayoutItems", g);
                Rectangle bounds = Get<Rectangle>(tabOrItem, "Bounds");
                Point middle = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
                Call(ribbon, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, middle.X, middle.Y, 0));
            });
        }
    }
}
