using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Reaches a form's controls and handlers as the program joins them, and pumps its messages.</summary>
    static class UI
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, All).SetValue(o, value);
        }

        /// <summary>Raises an event of a control the way user input does (OnClick, OnMouseDown ...).</summary>
        public static void Raise(object control, string onEvent, EventArgs e)
        {
            control.GetType().GetMethod(onEvent, All, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        public static void Press(object form, string control)
        {
            object c = form.GetType().GetField(control, All).GetValue(form);
            if (c is ToolStripItem item)
                item.PerformClick();
            else
                Raise(c, "OnClick", EventArgs.Empty);
        }

        public static MouseEventArgs Mouse(int x, int y)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        public static void Pump(int ms)
        {
            var watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            } while (watch.ElapsedMilliseconds < ms);
        }

        public static bool PumpUntil(Func<bool> done, int ms = 20000)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > ms)
                    return false;
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        /// <summary>A program's user settings (its Properties.Settings.Default).</summary>
        public static System.Configuration.ApplicationSettingsBase SettingsOf(Assembly program)
        {
            return (System.Configuration.ApplicationSettingsBase)program
                .GetType(program.GetName().Name + ".Properties.Settings").GetProperty("Default").GetValue(null);
        }

        /// <summary>Pumps until the screen shows the colour at a point: a window shown, painted and in front there.</summary>
        public static bool ScreenShows(Point at, Color color, int ms = 10000)
        {
            using (var shot = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(shot))
                return PumpUntil(() =>
                {
                    g.CopyFromScreen(at, Point.Empty, new Size(1, 1));
                    return shot.GetPixel(0, 0).ToArgb() == color.ToArgb();
                }, ms);
        }

        /// <summary>Shows a window and waits until it is painted and in front: its centre shows its colour.</summary>
        public static void ShowPainted(Form form)
        {
            form.Show();
            // Its place is read on each pass: until the window manager has placed it, it reads as the screen's corner.
            Assert.True(PumpUntil(() =>
            {
                Rectangle client = form.RectangleToScreen(form.ClientRectangle);
                return ScreenShows(new Point(client.X + client.Width / 2, client.Y + client.Height / 2), form.BackColor, 0);
            }, 10000), form.Text + " not shown");
        }

        /// <summary>Activates a window and waits until it has the focus.</summary>
        public static void Activate(Form form)
        {
            form.Activate();
            Assert.True(PumpUntil(() => Form.ActiveForm == form, 10000), form.Text + " not active");
        }

        /// <summary>While it lives, every modal box (message box or file dialog) that opens is noted and answered.</summary>
        public sealed class Modals : IDisposable
        {
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            public readonly List<string> Seen = new List<string>();

            public Modals(DialogResult answer)
            {
                timer.Interval = 50;
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f.Modal && f.Visible)
                        {
                            Seen.Add(f.Text);
                            f.DialogResult = answer;
                            break;
                        }
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>
        /// Ends a test's windows. A window hidden before the window manager has mapped it is mapped
        /// all the same, and stays on the screen over later tests; a destroyed one does not.
        /// </summary>
        public static void DestroyWindows(IEnumerable<Form> forms)
        {
            foreach (Form form in forms)
                form.Dispose();
            Pump(100);
        }

        public static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "gif-tests");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.Delete(path);
            return path;
        }
    }

    /// <summary>soldatec started as Program.Main starts it: Form1, with the GIF path as Tag when given.</summary>
    sealed class Soldatec : IDisposable
    {
        public readonly soldatec.Form1 Form;

        /// <summary>soldatec's user settings.</summary>
        public static System.Configuration.ApplicationSettingsBase Settings
        {
            get { return UI.SettingsOf(typeof(soldatec.Form1).Assembly); }
        }

        public Soldatec(params string[] args)
        {
            Settings.Reset();
            Form = new soldatec.Form1();
            if (args.Length > 0)
                Form.Tag = args;
            Form.Show();
            UI.Pump(200);
        }

        public T Get<T>(string name) { return UI.Get<T>(Form, name); }
        public void Press(string control) { UI.Press(Form, control); }
        public List<Image> Frames { get { return Get<List<Image>>("motoimage"); } }

        /// <summary>Reads a GIF the way the command line does and waits for the preview that follows.</summary>
        public void Load(string path)
        {
            UI.Set(Form, "gifpath", path);
            Frames.Clear();
            Get<ListView>("listView1").Clear();
            Get<BackgroundWorker>("backgroundWorkerRead").RunWorkerAsync();
            UI.PumpUntil(() => !Get<BackgroundWorker>("backgroundWorkerRead").IsBusy && Get<Form>("f2").Visible);
        }

        /// <summary>Opens the edit tab on what is loaded, as the preview's "edit" request does.</summary>
        public void Edit()
        {
            if (Get<Form>("f2").Visible)
                Press("buttonShow");
            Press("buttonEgif");
            UI.Pump(100);
        }

        public void Dispose()
        {
            string[] windows = { "fss", "f2", "f4" };
            foreach (string name in windows)
                Get<Form>(name).Hide();
            Form.Close();
            Form.Dispose();
            UI.DestroyWindows(windows.Select(Get<Form>));
        }
    }

    /// <summary>
    /// Starts of a program as built, one after another for one new user. Each start runs the
    /// program's Main in an application domain of its own, with the program's exe.config in force
    /// (the test runner's config is not the program's), so settings are read and saved as the
    /// program does it.
    /// </summary>
    sealed class Starts : IDisposable
    {
        readonly string exe;
        readonly string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        public Starts(string exe)
        {
            this.exe = exe;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", UI.TempFile("home-" + Guid.NewGuid().ToString("N")));
        }

        /// <summary>Starts the program, runs steps on its UI thread once its main window shows, and returns what they noted.</summary>
        public string Start(CrossAppDomainDelegate steps)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            var domain = AppDomain.CreateDomain(exe, null, new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = Path.Combine(dir, exe + ".config") });
            try
            {
                domain.SetData("exe", Path.Combine(dir, exe));
                domain.SetData("steps", steps);
                domain.DoCallBack(RunMain);
                return (string)domain.GetData("noted");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>Runs Main on this thread; the steps run once its message loop first idles, then the main window closes.</summary>
        static void RunMain()
        {
            var steps = (CrossAppDomainDelegate)AppDomain.CurrentDomain.GetData("steps");
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                Application.Idle -= idle;
                Form main = MainForm;
                try
                {
                    steps();
                }
                catch (Exception ex)
                {
                    Note(ex.ToString());
                }
                main.Close();
            };
            Application.Idle += idle;
            AppDomain.CurrentDomain.ExecuteAssembly((string)AppDomain.CurrentDomain.GetData("exe"));
            UI.DestroyWindows(Application.OpenForms.Cast<Form>().ToList());
        }

        /// <summary>In a start: the program's main window.</summary>
        public static Form MainForm
        {
            get { return Application.OpenForms[0]; }
        }

        /// <summary>In a start: hands values back to the test.</summary>
        public static void Note(params object[] values)
        {
            AppDomain.CurrentDomain.SetData("noted", string.Join("|", values));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
        }
    }

    sealed class Renritra : IDisposable
    {
        public readonly renritra.Form1 Form;

        public Renritra()
        {
            Form = new renritra.Form1();
            Form.Show();
            UI.Pump(200);
        }

        public T Get<T>(string name) { return UI.Get<T>(Form, name); }
        public void Press(string control) { UI.Press(Form, control); }

        /// <summary>The frames recorded: from slot 61 up to the first empty one.</summary>
        public Image[] Recorded
        {
            get { return Get<Image[]>("motoimage").Skip(61).TakeWhile(i => i != null).ToArray(); }
        }

        /// <summary>Picks "选定窗体" on the advanced tab and the window with this title from the list.</summary>
        public soldatec.TextAndValue ChooseWindow(string title)
        {
            Get<TabControl>("tabControlMain").SelectedIndex = 1;
            Get<ComboBox>("comboBoxType").SelectedIndex = 1;
            var list = Get<ComboBox>("comboBoxWindow");
            var entry = list.Items.Cast<soldatec.TextAndValue>().Single(t => t.DisplayText == title);
            list.SelectedItem = entry;
            return entry;
        }

        /// <summary>Records at 5 frames a second with a one-second automatic stop and waits for the stop.</summary>
        public void RecordOneSecond()
        {
            Get<NumericUpDown>("numDelay").Value = 1;
            Get<NumericUpDown>("numericUpDownFPS").Value = 5;
            Press("buttonStartCap");
            Assert.Equal("停止录像", Get<Button>("buttonStartCap").Text);
            Assert.True(UI.PumpUntil(() => Get<Button>("buttonStartCap").Text == "录像"));
        }

        public void Dispose()
        {
            string[] windows = { "fss", "f2" };
            foreach (string name in windows)
                Get<Form>(name).Hide();
            Form.Close();
            Form.Dispose();
            UI.DestroyWindows(windows.Select(Get<Form>));
        }
    }
}
