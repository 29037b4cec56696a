/*
 * Each fact starts renritra's main form through the Renritra harness, or through separate
 * application-domain starts, and drives it through its private fields. It pumps messages until a
 * caption, a visibility or the recorded frames change, then checks the outcome. Recording facts
 * set a one-second automatic stop at 5 frames a second and expect 6 frames, one more than 1 × 5,
 * in the slots Recorded reads. Facts run one at a time, as the harness's assembly attribute sets,
 * because they share the real screen, pointer, clipboard and environment variables.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>One test for each of renritra's jobs, run from its start.</summary>
    public class RenritraJobs
    {
        [Fact]
        public void Start_OpensBothTabsAndTheHotkeysRecordAndPause()
        {
            using (var app = new Renritra())
            {
                // The fresh form opens with both tabs present and the first capture type selected.
                Assert.Equal(2, app.Get<TabControl>("tabControlMain").TabCount);
                Assert.Equal(0, app.Get<ComboBox>("comboBoxType").SelectedIndex);
                // A five-second automatic stop keeps the recording running while Escape and the
                // second F2 are checked within their 5000 ms waits.
                app.Get<NumericUpDown>("numDelay").Value = 5;
                // The keys are sent as real key presses through an outside tool, so the recording
                // is started and paused by the hotkeys rather than by a button press.
                Process.Start("xdotool", "key F2").WaitForExit();
                Assert.True(UI.PumpUntil(() => app.Get<Button>("buttonStartCap").Text == "停止录像", 5000));
                Process.Start("xdotool", "key Escape").WaitForExit();
                Assert.True(UI.PumpUntil(() => app.Get<Button>("buttonPause").Text == "继续", 5000));
                Process.Start("xdotool", "key F2").WaitForExit();
                Assert.True(UI.PumpUntil(() => app.Get<Button>("buttonStartCap").Text == "录像", 5000));
            }
        }

        [Fact]
        public void Viewfinder_ShowsTheFrameWhoseSizeTheFieldsFollow()
        {
            using (var app = new Renritra())
            {
                var fss = app.Get<Form>("fss");
                // Pressing the set button shows the viewfinder window fss and changes the M1 menu
                // caption, checked next.
                app.Press("buttonSet");
                Assert.True(fss.Visible);
                Assert.Equal("结束取景", app.Get<ToolStripMenuItem>("M1").Text);
                // Resizing the viewfinder's client area to 300 × 200 must carry through to the
                // width and height fields; the wait allows for the update arriving through pumped
                // messages.
                fss.ClientSize = new Size(300, 200);
                Assert.True(UI.PumpUntil(() => app.Get<NumericUpDown>("numericUpDownWidth").Value == 300, 3000));
                Assert.Equal(200, app.Get<NumericUpDown>("numericUpDownHeigth").Value);
                // Double-clicking the viewfinder's picture ends the viewfinder, hiding fss and
                // restoring the set button's caption.
                UI.Raise(app.Get<PictureBox>("pic"), "OnDoubleClick", EventArgs.Empty);
                Assert.False(fss.Visible);
                Assert.Equal("取景", app.Get<Button>("buttonSet").Text);
            }
        }

        [Fact]
        public void Record_TheViewfinderAreaUnderTheKeptFrame()
        {
            // A blue borderless window covers the screen from (100, 100) to (1180, 924), so
            // whatever the viewfinder frame lets through should read as blue.
            using (var under = new Form { BackColor = Color.Blue, FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, ShowInTaskbar = false, Bounds = new Rectangle(100, 100, 1080, 824) })
            using (var app = new Renritra())
            {
                under.Show();
                // Reading (110, 110) as blue proves the covering window is painted before the
                // viewfinder is opened over it.
                Assert.True(UI.ScreenShows(new Point(110, 110), Color.Blue));
                UI.Activate(app.Form);
                app.Press("buttonSet");
                var pic = app.Get<PictureBox>("pic");
                Assert.True(app.Get<Form>("fss").Visible);
                // The frame opens under the main window and stays covered until the user moves that aside.
                UI.Pump(1500);
                // Moving the main window to the corner uncovers the frame, so the centre of the
                // picture area is read from the screen next.
                app.Form.Location = new Point(0, 0);
                Rectangle area = pic.RectangleToScreen(pic.ClientRectangle);
                Assert.True(UI.ScreenShows(new Point(area.X + area.Width / 2, area.Y + area.Height / 2), Color.Blue), "the frame is not see-through");
                app.RecordOneSecond();
                Image[] frames = app.Recorded;
                Assert.Equal(6, frames.Length);
                // Each frame has the size of the viewfinder's picture area.
                Assert.Equal(pic.Size, frames[0].Size);
                Color c = ((Bitmap)frames[3]).GetPixel(20, 20);
                // The pixel is checked against ranges rather than exact blue, so small shifts in
                // the captured colour still pass.
                Assert.True(c.B > 200 && c.G < 60 && c.R < 60, c.ToString());
                Assert.True(app.Get<Button>("buttonShow").Enabled);
            }
        }

        [Fact]
        public void Record_TheChosenWindowOnlyWhileItIsInFront()
        {
            using (var app = new Renritra())
            using (var target = new Form { Text = "record-me", BackColor = Color.Red, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(600, 500, 240, 160) })
            {
                app.Form.Location = new Point(0, 0);
                UI.ShowPainted(target);
                // Choosing the window switches the second step to tab 1 and stores the list
                // entry's value, parsed as an int, in the form's handle field.
                var entry = app.ChooseWindow("record-me");
                Assert.Equal(1, app.Get<TabControl>("tabControlStep2").SelectedIndex);
                Assert.Equal(int.Parse(entry.RealValue), UI.Get<int>(app.Form, "handle"));

                app.Get<NumericUpDown>("numDelay").Value = 1;
                app.Get<NumericUpDown>("numericUpDownFPS").Value = 5;
                // The main window is put in front, so the chosen window is behind it when
                // recording starts.
                UI.Activate(app.Form);
                app.Press("buttonStartCap");
                UI.Pump(700);
                // While the chosen window is not in front, 700 ms of recording takes no frame.
                Assert.Empty(app.Recorded);
                // Bringing the target to the front lets recording proceed; the wait lasts until
                // the automatic stop restores the start button's caption.
                target.Activate();
                Assert.True(UI.PumpUntil(() => app.Get<Button>("buttonStartCap").Text == "录像"));
                Image[] frames = app.Recorded;
                Assert.Equal(6, frames.Length);
                Color c = ((Bitmap)frames[2]).GetPixel(frames[2].Width / 2, frames[2].Height / 2);
                // The centre of a middle frame shows the target's red.
                Assert.True(c.R > 200 && c.G < 60, c.ToString());
            }
        }

        [Fact]
        public void Record_ABoxFollowingThePointer()
        {
            using (var app = new Renritra())
            using (var target = new Form { Text = "pointer-here", StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(500, 400, 300, 200) })
            {
                app.Form.Location = new Point(0, 0);
                UI.ShowPainted(target);
                // No window is chosen first: this mode records whatever window is in front.
                app.Get<ComboBox>("comboBoxType").SelectedIndex = 2;
                Assert.Equal(2, app.Get<TabControl>("tabControlStep2").SelectedIndex);
                app.Get<NumericUpDown>("numericUpDownWidth").Value = 120;
                app.Get<NumericUpDown>("numericUpDownHeigth").Value = 90;
                // The pointer is placed at (640, 500), inside the target, which spans (500, 400)
                // to (800, 600).
                Process.Start("xdotool", "mousemove 640 500").WaitForExit();
                UI.Activate(target);
                app.RecordOneSecond();
                Image[] frames = app.Recorded;
                Assert.Equal(6, frames.Length);
                // Every frame keeps the 120 × 90 box size typed into the width and height fields,
                // whatever the window under it.
                Assert.All(frames, f => Assert.Equal(new Size(120, 90), f.Size));
            }
        }

        [Fact]
        public void Pause_TakesNoFrameUntilContinued()
        {
            using (var app = new Renritra())
            {
                app.Get<NumericUpDown>("numDelay").Value = 1;
                app.Get<NumericUpDown>("numericUpDownFPS").Value = 5;
                app.Press("buttonStartCap");
                UI.Pump(500);
                // Pausing after 500 ms changes the M3 menu caption, and the number of frames held
                // then must not grow over the next 700 ms.
                app.Press("buttonPause");
                Assert.Equal("继续", app.Get<ToolStripMenuItem>("M3").Text);
                int held = app.Recorded.Length;
                UI.Pump(700);
                Assert.Equal(held, app.Recorded.Length);
                // M3 continues the recording; it still ends with 6 frames once the automatic stop
                // comes.
                app.Press("M3");
                Assert.True(UI.PumpUntil(() => app.Get<Button>("buttonStartCap").Text == "录像"));
                Assert.Equal(6, app.Recorded.Length);
            }
        }

        [Fact]
        public void Preview_PlaysAtTheChosenScale()
        {
            using (var app = new Renritra())
            {
                app.RecordOneSecond();
                // A value of 50 sets a half scale for the preview.
                app.Get<NumericUpDown>("numQxd").Value = 50;
                app.Press("M4");
                var f2 = app.Get<Form>("f2");
                Assert.True(f2.Visible);
                Image first = app.Recorded[0];
                // The preview window is the scaled frame width plus 70: a 400-pixel frame gives
                // 200 + 70 = 270.
                Assert.Equal((int)(first.Width * 0.5f) + 70, f2.Width);
                var pics = app.Get<PictureBox>("pics");
                // The picture box moving to an image other than the first frame shows that the
                // preview plays.
                Assert.True(UI.PumpUntil(() => pics.Image != null && pics.Image != first, 3000));
                app.Press("buttonShow");
                Assert.False(f2.Visible);
            }
        }

        [Fact]
        public void Save_WritesTheGifAtTheScaleWithTheFrameDelay()
        {
            string saved = UI.TempFile("renritra.gif");
            using (var app = new Renritra())
            {
                // Saving before any recording fails, and says so.
                var worker = app.Get<System.ComponentModel.BackgroundWorker>("backgroundWorkerSave");
                // The save worker takes its path from the dialog's FileName, so no dialog needs to
                // open.
                app.Get<SaveFileDialog>("saveFileDialog1").FileName = saved;
                worker.RunWorkerAsync();
                // The wait uses EndsWith because the status text carries the path after a leading
                // caption; the exact failure caption is checked next.
                Assert.True(UI.PumpUntil(() => app.Get<ToolStripStatusLabel>("labelReady").Text.EndsWith(saved)));
                Assert.Equal("未能生成文件：" + saved, app.Get<ToolStripStatusLabel>("labelReady").Text);
                Assert.False(System.IO.File.Exists(saved));

                // After a real recording, the same save is repeated at half scale.
                app.RecordOneSecond();
                Size size = app.Recorded[0].Size;
                app.Get<NumericUpDown>("numQxd").Value = 50;
                app.Get<SaveFileDialog>("saveFileDialog1").FileName = saved;
                worker.RunWorkerAsync();
                Assert.True(UI.PumpUntil(() => app.Get<ToolStripStatusLabel>("labelReady").Text == "已生成文件：" + saved));
                // A successful save also puts the file on the clipboard as a file drop.
                Assert.Contains(saved, Clipboard.GetFileDropList().Cast<string>());
                using (var gif = Gifs.Read(saved))
                {
                    Assert.Equal(6, gif.Frames.Count);
                    // Integer division gives the halved size: a 301-pixel width is saved as 150.
                    Assert.Equal(size.Width / 2, gif.Width);
                    Assert.Equal(size.Height / 2, gif.Height);
                    // A delay of 20 centiseconds is 200 ms, one frame at 5 frames a second.
                    Assert.Equal(20, SixLabors.ImageSharp.MetadataExtensions.GetGifMetadata(gif.Frames[0].Metadata).FrameDelay);
                }
            }
        }

        [Fact]
        public void FreeEdition_RestoresTheCaptionAndTheNextStartReadsTheCodeTypedInTheUpgradeWindow()
        {
            // Both starts share one fresh data home, so settings the first start saves are the
            // ones the second start reads.
            using (var starts = new Starts("renritra.exe"))
            {
                // The first start notes that the caption typed as "mine" was restored, that the
                // upgrade window opened, and that it closed after the answer.
                Assert.Equal("动图专家-福州闻道出品|True|False", starts.Start(TypeACodeAndExit));
                // The second start notes the saved code, the window caption and the softpb field.
                Assert.Equal("typed-in-renritra|renritra1.1|0", starts.Start(StartAgain));
            }
        }

        /// <summary>
        /// Runs on the program's UI thread in its own domain once the message loop first idles.
        /// </summary>
        static void TypeACodeAndExit()
        {
            var form = Starts.MainForm;
            UI.Pump(200);
            var title = UI.Get<TextBox>(form, "textBoxTitle");
            title.Text = "mine";
            // Upgrade windows already open are disposed first, so Single finds only the one
            // button1 opens.
            foreach (var f in Application.OpenForms.OfType<soldatec.Form4>().ToList())
                f.Dispose();
            UI.Press(form, "button1");
            var upgrade = Application.OpenForms.OfType<soldatec.Form4>().Single();
            bool opened = upgrade.Visible;
            upgrade.Controls.OfType<TextBox>().Single(t => !t.ReadOnly).Text = "typed-in-renritra";
            // The click shows a message box; Modals answers it with OK while the click runs.
            using (new UI.Modals(DialogResult.OK))
                upgrade.Controls.OfType<Button>().Single().PerformClick();
            Starts.Note(title.Text, opened, upgrade.Visible);
        }

        static void StartAgain()
        {
            var form = Starts.MainForm;
            Starts.Note(UI.SettingsOf(typeof(renritra.Form1).Assembly)["ccpu"], form.Text, UI.Get<int>(form, "softpb"));
        }

        [Fact]
        public void TrayAndWindow_MinimiseRestoreTopMostAndExit()
        {
            using (var app = new Renritra())
            {
                var tray = app.Get<NotifyIcon>("notifyIcon1");
                app.Get<CheckBox>("checkBox2").Checked = false;
                Assert.False(app.Form.TopMost);
                app.Get<CheckBox>("checkBox2").Checked = true;
                Assert.True(app.Form.TopMost);
                app.Form.WindowState = FormWindowState.Minimized;
                Assert.True(UI.PumpUntil(() => tray.Visible, 3000));
                // NotifyIcon offers no public way to raise a double-click, so its protected
                // handler is invoked by reflection.
                typeof(NotifyIcon).GetMethod("OnMouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(tray, new object[] { UI.Mouse(0, 0) });
                Assert.True(UI.PumpUntil(() => app.Form.WindowState == FormWindowState.Normal, 3000));
                // The exit item hides the tray icon and closes the form, which may then already be
                // disposed.
                app.Press("退出");
                Assert.False(tray.Visible);
                Assert.True(app.Form.IsDisposed || !app.Form.Visible);
            }
        }

        [Fact]
        public void Links_HandTheAddressesToTheSystemsBrowser()
        {
            string opened = UI.TempFile("opened.txt");
            string browser = UI.TempFile("browser.sh");
            // BROWSER names a script that appends its first argument to opened.txt, so each
            // address handed to a browser lands there as one line.
            System.IO.File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
            Process.Start("chmod", "+x " + browser).WaitForExit();
            Environment.SetEnvironmentVariable("BROWSER", browser);
            using (var app = new Renritra())
            {
                foreach (string name in new[] { "linkLabel1", "linkLabel2" })
                {
                    var link = app.Get<LinkLabel>(name);
                    UI.Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                }
                Assert.True(UI.PumpUntil(() => System.IO.File.Exists(opened) && System.IO.File.ReadAllLines(opened).Length == 2, 10000));
                // The lines are sorted by length because the two openings can arrive in either
                // order.
                Assert.Equal(new[] { "http://www.gifstudio.example/", "http://www.gifstudio.example/gif/" },
                    System.IO.File.ReadAllLines(opened).OrderBy(l => l.Length));
            }
        }
    }
}
