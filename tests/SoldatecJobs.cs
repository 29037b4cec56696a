/*
 * Runs each main feature of soldatec from a fresh start: hotkeys, the viewfinder, recording and
 * pausing, preview, saving, opening from the command line, new frames, frame editing, text,
 * pictures, drawing, registration, the tray and the file association. Tests reach controls by name
 * through the Soldatec wrapper and UI helpers, give input by raising events, pressing buttons or
 * sending keys, and judge the outcome from control text, frame lists, registry keys, settings and
 * pixels. The registration test instead starts the program twice through Starts, with a static
 * callback per start whose values, passed to Starts.Note, come back as one bar-separated string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>One test for each of soldatec's jobs, run from its start.</summary>
    public class SoldatecJobs
    {
        /// <summary>
        /// Sends one key through the xdotool command and waits for it to exit, so the key has gone
        /// out before the test goes on.
        /// </summary>
        static void Key(string key)
        {
            Process.Start("xdotool", "key " + key).WaitForExit();
        }

        /// <summary>
        /// Checks the first state after start, then that Escape starts recording, F2 pauses it and
        /// Escape stops it again.
        /// </summary>
        [Fact]
        public void Start_OpensCaptureTabWithGalleryFontsFrameRateAndHotkeys()
        {
            using (var app = new Soldatec())
            {
                Assert.Equal(0, app.Get<TabControl>("tabControlMain").SelectedIndex);
                Assert.Equal(26, app.Get<ListView>("listView2").Items.Count);
                Assert.True(app.Get<ComboBox>("comboBoxFONTType").Items.Count > 0);
                Assert.Equal(3, app.Get<NumericUpDown>("numericUpDownFPS").Value);
                // A 5-second length keeps recording alive through the key presses, so the final
                // stop comes from Escape and not from time running out.
                app.Get<NumericUpDown>("numDelay").Value = 5;
                var start = app.Get<Button>("buttonStartCap");

                Key("Escape");
                Assert.True(UI.PumpUntil(() => start.Text == "停止录像", 5000));
                // Lets the recording run a while before the pause key is sent.
                UI.Pump(700);
                Key("F2");
                Assert.True(UI.PumpUntil(() => app.Get<Button>("buttonPause").Text == "继续", 5000));
                Key("Escape");
                Assert.True(UI.PumpUntil(() => start.Text == "屏幕录像", 5000));
            }
        }

        /// <summary>
        /// The viewfinder opens from the set button, moves with a drag on its picture, toggles full
        /// screen, hides on double-click and comes back from menu item M1.
        /// </summary>
        [Fact]
        public void Viewfinder_ShowsDragsGoesFullScreenAndHides()
        {
            using (var app = new Soldatec())
            {
                var fss = app.Get<Form>("fss");
                var pic = app.Get<PictureBox>("picCatch");
                app.Press("buttonSet");
                UI.Pump(200);
                Assert.True(fss.Visible);
                Assert.Equal("结束录像", app.Get<Button>("buttonSet").Text);

                Point before = fss.Location;
                // A drag from (10,10) to (40,30) is a move of (30,20), and the viewfinder form
                // must move by the same amount.
                UI.Raise(pic, "OnMouseDown", UI.Mouse(10, 10));
                UI.Raise(pic, "OnMouseMove", UI.Mouse(40, 30));
                UI.Raise(pic, "OnMouseUp", UI.Mouse(40, 30));
                UI.Pump(200);
                Assert.Equal(new Point(before.X + 30, before.Y + 20), fss.Location);
                Assert.StartsWith("绿框取景位于(X:", app.Get<Label>("label1").Text);

                app.Press("buttonFullscreen");
                // Full screen must reach the primary screen's size, and the second press must
                // bring the width back below it.
                Assert.True(UI.PumpUntil(() => fss.Size == Screen.PrimaryScreen.Bounds.Size, 3000));
                app.Press("buttonFullscreen");
                Assert.True(UI.PumpUntil(() => fss.Width < Screen.PrimaryScreen.Bounds.Width, 3000));

                UI.Raise(pic, "OnDoubleClick", EventArgs.Empty);
                UI.Pump(100);
                Assert.False(fss.Visible);
                app.Press("M1");
                UI.Pump(100);
                Assert.True(fss.Visible);
            }
        }

        [Fact]
        public void Record_TakesTheScreenUnderTheFrameAndStopsByItself()
        {
            using (var app = new Soldatec())
            using (var under = new Form { BackColor = Color.Blue, FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, ShowInTaskbar = false })
            {
                app.Get<NumericUpDown>("numDelay").Value = 1;
                app.Get<NumericUpDown>("numericUpDownFPS").Value = 5;
                app.Press("buttonSet");
                var fss = app.Get<Form>("fss");
                under.Bounds = Rectangle.Inflate(fss.Bounds, 20, 20);
                under.Show();
                // The point checked lies inside the blue form but outside the viewfinder, before
                // any recording starts.
                Assert.True(UI.ScreenShows(new Point(under.Left + 10, under.Top + 10), Color.Blue));

                app.Press("buttonStartCap");
                // The start button's caption changes at once, then returns to its idle caption
                // when the 1-second length has run out.
                Assert.Equal("停止录像", app.Get<Button>("buttonStartCap").Text);
                Assert.True(UI.PumpUntil(() => app.Get<Button>("buttonStartCap").Text == "屏幕录像"));

                // 1 second at 5 frames a second plus one gives 6 frames.
                Assert.Equal(1 * 5 + 1, app.Frames.Count);
                // A pixel near the corner of frame 3 must be strongly blue, so the capture holds
                // what lies under the viewfinder.
                Color c = ((Bitmap)app.Frames[3]).GetPixel(4, 4);
                Assert.True(c.B > 200 && c.G < 60 && c.R < 60, c.ToString());
                Assert.True(app.Get<GroupBox>("groupBox4").Visible);
                Assert.True(app.Get<Form>("f2").Visible);
                // The length box is back at 1 after the run.
                Assert.Equal(1, app.Get<NumericUpDown>("numDelay").Value);
            }
        }

        /// <summary>
        /// After half a second the recording is paused; tray item M3 must then show the resume
        /// caption, and no frames may be added during 800 ms of pause.
        /// </summary>
        [Fact]
        public void Pause_HoldsTheRecordingAndContinues()
        {
            using (var app = new Soldatec())
            {
                app.Get<NumericUpDown>("numDelay").Value = 1;
                app.Get<NumericUpDown>("numericUpDownFPS").Value = 5;
                app.Press("buttonStartCap");
                UI.Pump(500);
                app.Press("buttonPause");
                Assert.Equal("继续", app.Get<ToolStripMenuItem>("M3").Text);
                int held = app.Frames.Count;
                UI.Pump(800);
                Assert.Equal(held, app.Frames.Count);
                // Resuming from M3 restores the pause caption, and the run still ends with 6
                // frames, 1 second at 5 frames a second plus one, so the paused time is not
                // counted.
                app.Press("M3");
                Assert.Equal("暂停", app.Get<Button>("buttonPause").Text);
                Assert.True(UI.PumpUntil(() => app.Get<Button>("buttonStartCap").Text == "屏幕录像"));
                Assert.Equal(6, app.Frames.Count);
            }
        }

        /// <summary>
        /// Three 120 by 90 frames are loaded; the preview box must show all three distinct images
        /// within 3 seconds, which shows it steps through them.
        /// </summary>
        [Fact]
        public void Preview_PlaysInALoopAndAsksToSaveOrEdit()
        {
            string gif = Gifs.Make("preview.gif", 3, 120, 90, 10);
            using (var app = new Soldatec())
            {
                app.Load(gif);
                var f2 = app.Get<Form>("f2");
                var pics = app.Get<PictureBox>("pics");
                var shown = new HashSet<Image>();
                UI.PumpUntil(() => { shown.Add(pics.Image); return shown.Count == 3; }, 3000);
                Assert.Equal(3, shown.Count);
                // Pressing preview again hides it and resets the button caption.
                app.Press("buttonShow");
                Assert.False(f2.Visible);
                Assert.Equal("预览", app.Get<Button>("buttonShow").Text);

                app.Press("M4");
                Assert.True(f2.Visible);
                // Menu item 0 opens a save dialog, answered with Cancel; its caption must be the
                // only one seen.
                using (var modals = new UI.Modals(DialogResult.Cancel))
                {
                    f2.ContextMenuStrip.Items[0].PerformClick();
                    Assert.Equal(new[] { "Save As" }, modals.Seen);
                }
                Assert.False(f2.Visible);
                // Afterwards the preview is hidden and tagged "pre".
                Assert.Equal("pre", f2.Tag);

                app.Press("M4");
                Assert.True(f2.Visible);
                // Menu item 1 hides the preview and moves to the edit tab, with one list entry per
                // frame.
                f2.ContextMenuStrip.Items[1].PerformClick();
                UI.Pump(100);
                Assert.False(f2.Visible);
                Assert.Equal(1, app.Get<TabControl>("tabControlMain").SelectedIndex);
                Assert.Equal(3, app.Get<ListView>("listView1").Items.Count);
            }
        }

        [Fact]
        public void Save_WritesTheGifAtTheEditViewSizeAndPutsItOnTheClipboard()
        {
            string gif = Gifs.Make("source.gif", 3, 120, 90, 20);
            string saved = UI.TempFile("saved.gif");
            using (var app = new Soldatec())
            {
                app.Load(gif);
                app.Edit();
                // A file that cannot be written is reported as not made.
                var worker = app.Get<System.ComponentModel.BackgroundWorker>("backgroundWorkerSave");
                string unwritable = System.IO.Path.Combine(saved + ".missing", "saved.gif");
                app.Get<SaveFileDialog>("saveFileDialog1").FileName = unwritable;
                worker.RunWorkerAsync();
                // The path lies under a folder that does not exist; the test waits for the status
                // text to end with it and then checks the whole failure message.
                Assert.True(UI.PumpUntil(() => app.Get<ToolStripStatusLabel>("labelReady").Text.EndsWith(unwritable)));
                Assert.Equal("未能生成文件：" + unwritable, app.Get<ToolStripStatusLabel>("labelReady").Text);

                app.Get<SaveFileDialog>("saveFileDialog1").FileName = saved;
                worker.RunWorkerAsync();
                Assert.True(UI.PumpUntil(() => app.Get<Label>("label11").Text == "文件已存入剪贴板，可直接粘贴。"));
                // A good save must leave the file in the clipboard's file-drop list.
                Assert.Contains(saved, Clipboard.GetFileDropList().Cast<string>());
            }
            // Read back, the GIF keeps 3 frames, the 120 by 90 edit view size and a delay of 20 on
            // the second frame, read through ImageSharp's GIF metadata.
            using (var result = Gifs.Read(saved))
            {
                Assert.Equal(3, result.Frames.Count);
                Assert.Equal(120, result.Width);
                Assert.Equal(90, result.Height);
                Assert.Equal(20, SixLabors.ImageSharp.MetadataExtensions.GetGifMetadata(result.Frames[1].Metadata).FrameDelay);
            }
        }

        /// <summary>
        /// The path is passed to the wrapper as on a command line; the file has 4 frames of 100 by
        /// 80 with a delay of 25.
        /// </summary>
        [Fact]
        public void Open_ReadsTheGifNamedOnTheCommandLineWithItsFrameRate()
        {
            string gif = Gifs.Make("open.gif", 4, 100, 80, 25);
            using (var app = new Soldatec(gif))
            {
                Assert.True(UI.PumpUntil(() => app.Get<Form>("f2").Visible));
                Assert.Equal(4, app.Frames.Count);
                Assert.Equal(100, app.Frames[0].Width);
                // A delay of 25 hundredths is 250 ms, and 1000 / 250 gives 4 frames a second.
                Assert.Equal(1000 / 250, UI.Get<int>(app.Form, "workFps"));
                Assert.False(app.Get<GroupBox>("groupBoxRead").Visible);
            }
        }

        /// <summary>
        /// The new-file item shows the viewfinder tagged "new"; closing it must leave one white
        /// frame of the viewfinder picture's size and open the edit tab.
        /// </summary>
        [Fact]
        public void New_StartsOneWhiteFrameOfTheFrameSizeInTheEditTab()
        {
            using (var app = new Soldatec())
            {
                app.Press("新建NToolStripMenuItem");
                var fss = app.Get<Form>("fss");
                Assert.True(fss.Visible);
                Assert.Equal("new", fss.Tag);
                fss.Close();
                UI.Pump(200);
                Assert.False(fss.Visible);
                Assert.Equal(1, app.Frames.Count);
                var pic = app.Get<PictureBox>("picCatch");
                Assert.Equal(pic.Size, app.Frames[0].Size);
                Assert.Equal(Color.White.ToArgb(), ((Bitmap)app.Frames[0]).GetPixel(5, 5).ToArgb());
                Assert.Equal(1, app.Get<TabControl>("tabControlMain").SelectedIndex);
            }
        }

        [Fact]
        public void Frames_CheckDeleteInsertAddRateSizeCopyAndPaste()
        {
            string gif = Gifs.Make("frames.gif", 4, 120, 90, 20);
            using (var app = new Soldatec())
            {
                app.Load(gif);
                app.Edit();
                var list = app.Get<ListView>("listView1");
                // The second frame is held so that the later deletion can be checked by identity.
                Image second = app.Frames[1];

                // Select-all checks all 4 items, and the clear button unchecks them.
                app.Press("buttonSelectC");
                Assert.Equal(4, list.CheckedItems.Count);
                app.Press("buttonDeleCHECK");
                Assert.Equal(0, list.CheckedItems.Count);

                // Inserting at the selected index 1 with a red background gives [0, red, 1, 2, 3],
                // so the held frame moves to index 2 and the names are renumbered.
                list.Items[1].Selected = true;
                app.Get<Button>("buttonNewBC").BackColor = Color.Red;
                app.Press("buttonInsert");
                Assert.Equal(5, app.Frames.Count);
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)app.Frames[1]).GetPixel(3, 3).ToArgb());
                Assert.Equal(new[] { "0001", "0002", "0003", "0004", "0005" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

                // The add button appends a sixth frame, and the total label follows.
                app.Press("button2");
                Assert.Equal(6, app.Frames.Count);
                Assert.Equal("0006", list.Items[5].Text);
                Assert.Equal("总帧数：6", app.Get<Label>("label21").Text);

                // The list is [0, red, 1, 2, 3, added]; deleting with items 0, 3 and 4 checked
                // leaves [red, 1, added], so the held frame is back at index 1.
                list.Items[3].Selected = true;
                list.Items[0].Checked = true;
                list.Items[3].Checked = true;
                list.Items[4].Checked = true;
                app.Press("buttonDel");
                Assert.Equal(3, app.Frames.Count);
                Assert.Same(second, app.Frames[1]);
                Assert.Equal(3, list.Items.Count);

                // Pumping after each selection lets its events run before copy and paste; frame 0,
                // the red one, pasted over frame 1 must cover its corners and centre.
                list.Items[0].Selected = true;
                UI.Pump(50);
                app.Press("buttonCopy");
                list.Items[1].Selected = true;
                UI.Pump(50);
                app.Press("buttonPaste");
                foreach (Point p in new[] { new Point(0, 0), new Point(60, 45), new Point(119, 89) })
                    Assert.Equal(Color.Red.ToArgb(), ((Bitmap)app.Frames[1]).GetPixel(p.X, p.Y).ToArgb());

                // The second rate box writes through to workFps.
                app.Get<NumericUpDown>("numericUpDownFPS2").Value = 7;
                Assert.Equal(7, UI.Get<int>(app.Form, "workFps"));
                // A zoom of 50 halves the 120 by 90 view to 60 by 45.
                app.Get<NumericUpDown>("numQxd").Value = 50;
                Assert.Equal(new Size(60, 45), app.Get<PictureBox>("picEdit").Size);
                // With the view smaller than the frames, a new frame and a paste still cover the whole frame.
                app.Get<Button>("buttonNewBC").BackColor = Color.Blue;
                // The added frame lands at index 3; (119,89) is its far corner, blue after adding
                // and red after the paste.
                app.Press("button2");
                UI.Pump(50);
                Assert.Equal(new Size(120, 90), app.Frames[3].Size);
                Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)app.Frames[3]).GetPixel(119, 89).ToArgb());
                app.Press("buttonPaste");
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)app.Frames[3]).GetPixel(119, 89).ToArgb());
            }
        }

        /// <summary>
        /// Text typed in the box is mirrored in a visible label, here at size 20 in blue.
        /// </summary>
        [Fact]
        public void Text_IsWrittenIntoTheCheckedFramesWithItsColour()
        {
            string gif = Gifs.Make("text.gif", 2, 200, 120, 20);
            using (var app = new Soldatec())
            {
                app.Load(gif);
                app.Edit();
                app.Get<TabControl>("tabControl1").SelectedIndex = 1;
                app.Get<TextBox>("textBoxwz").Text = "█████";
                var label = app.Get<Label>("labelwz");
                Assert.True(label.Visible);
                Assert.Equal("█████", label.Text);
                app.Get<NumericUpDown>("numericUpDownfont").Value = 20;
                app.Get<Button>("buttonFontColor").BackColor = Color.Blue;
                label.Location = new Point(5, 5);
                // The label starts at (5,5), and a drag from (0,0) to (-3,30) moves it by (-3,30)
                // to (2,35).
                UI.Raise(label, "OnMouseDown", UI.Mouse(0, 0));
                UI.Raise(label, "OnMouseMove", UI.Mouse(-3, 30));
                UI.Raise(label, "OnMouseUp", UI.Mouse(-3, 30));
                Assert.Equal(new Point(2, 35), label.Location);

                // Writing hides the label; frame 0 must then hold over 100 pure blue pixels in
                // rows 35 to 69, below the label's top, while frame 1 stays not blue at (20,50).
                app.Press("buttonwz");
                Assert.False(label.Visible);
                var frame = (Bitmap)app.Frames[0];
                int blue = 0;
                for (int x = 0; x < 200; x++)
                    for (int y = 35; y < 70; y++)
                        if (frame.GetPixel(x, y).ToArgb() == Color.Blue.ToArgb()) blue++;
                Assert.True(blue > 100, blue.ToString());
                Assert.NotEqual(Color.Blue.ToArgb(), ((Bitmap)app.Frames[1]).GetPixel(20, 50).ToArgb());
            }
        }

        /// <summary>
        /// A red frame is added and copied, frame 0 is selected, and the paste-as-picture button
        /// opens tab 2 with the copy in the picture box.
        /// </summary>
        [Fact]
        public void Picture_IsPastedMovedResizedAndWrittenAtThatPlace()
        {
            string gif = Gifs.Make("picture.gif", 2, 200, 150, 20);
            using (var app = new Soldatec())
            {
                app.Load(gif);
                app.Edit();
                app.Get<Button>("buttonNewBC").BackColor = Color.Red;
                app.Press("button2");
                app.Press("buttonCopy");
                app.Get<ListView>("listView1").Items[0].Selected = true;
                app.Press("buttonPraste");
                Assert.Equal(2, app.Get<TabControl>("tabControl1").SelectedIndex);
                var box = app.Get<PictureBox>("pictureBoxT");
                Assert.NotNull(box.Image);
                // Fixing the box at (10,10) and 40 by 40 makes the handle positions below known.
                box.Location = new Point(10, 10);
                box.Size = new Size(40, 40);

                // A click shows eight handles, the labels other than the text label.
                UI.Raise(box, "OnClick", EventArgs.Empty);
                var handles = box.Parent.Controls.OfType<Label>().Where(l => l != app.Get<Label>("labelwz")).ToList();
                Assert.Equal(8, handles.Count);
                // Dragging from (5,5) to (55,35) moves the box by (50,30) to (60,40).
                UI.Raise(box, "OnMouseDown", UI.Mouse(5, 5));
                UI.Raise(box, "OnMouseMove", UI.Mouse(55, 35));
                UI.Raise(box, "OnMouseUp", UI.Mouse(55, 35));
                Assert.Equal(new Point(60, 40), box.Location);
                // The box now reaches (100,80), and the handle at (96,76) is the one 4 pixels in
                // from that corner; dragging it by (20,10) makes the box 60 by 50.
                var corner = handles.Single(h => h.Location == new Point(96, 76));
                UI.Raise(corner, "OnMouseDown", UI.Mouse(4, 4));
                UI.Raise(corner, "OnMouseMove", UI.Mouse(24, 14));
                UI.Raise(corner, "OnMouseUp", UI.Mouse(24, 14));
                Assert.Equal(new Rectangle(60, 40, 60, 50), box.Bounds);

                // The written picture covers x 60 to 119 and y 40 to 89 of frame 0: points just
                // inside are red, points just outside are not, and the box is then hidden.
                app.Press("buttonDimg");
                var frame = (Bitmap)app.Frames[0];
                Assert.Equal(Color.Red.ToArgb(), frame.GetPixel(62, 42).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), frame.GetPixel(117, 87).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), frame.GetPixel(58, 42).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), frame.GetPixel(122, 92).ToArgb());
                Assert.False(box.Visible);
            }
        }

        /// <summary>
        /// A 1-pixel lime rectangle is drawn on the drawing tab's layer with the rectangle tool and
        /// written into the frames.
        /// </summary>
        [Fact]
        public void Drawing_BoxIsWrittenIntoTheCheckedFramesAndTheLayerCleared()
        {
            string gif = Gifs.Make("drawing.gif", 2, 200, 150, 20);
            using (var app = new Soldatec())
            {
                app.Load(gif);
                app.Edit();
                app.Get<TabControl>("tabControl1").SelectedIndex = 3;
                var layer = app.Get<PictureBox>("pictureBoxdraw");
                Assert.True(layer.Visible);
                app.Press("buttonRec");
                app.Get<Button>("buttoncolor2").BackColor = Color.Lime;
                app.Get<NumericUpDown>("numericUpDownLine").Value = 1;
                // The release point, not the last move, sets the far corner, so the box runs from
                // (20,30) to (80,90) and (20,60) lies on its left edge.
                UI.Raise(layer, "OnMouseDown", UI.Mouse(20, 30));
                UI.Raise(layer, "OnMouseMove", UI.Mouse(60, 70));
                UI.Raise(layer, "OnMouseUp", UI.Mouse(80, 90));
                Assert.Equal(Color.Lime.ToArgb(), ((Bitmap)layer.Image).GetPixel(20, 60).ToArgb());

                // Here the frame and view sizes match, so the layer maps onto the frame without
                // scaling.
                app.Press("buttonDrawline");
                var frame = (Bitmap)app.Frames[0];
                var view = app.Get<PictureBox>("picEdit");
                Assert.Equal(frame.Size, view.Size);
                // The frame pixel shown on screen where a pixel of the layer is.
                Func<int, int, Color> shownUnder = (x, y) =>
                {
                    Point p = view.PointToClient(layer.PointToScreen(new Point(x, y)));
                    return frame.GetPixel(p.X, p.Y);
                };
                // A left-edge and a bottom-edge point must be lime in the frame and the centre
                // must not, and the layer pixel must be transparent again.
                Assert.Equal(Color.Lime.ToArgb(), shownUnder(20, 60).ToArgb());
                Assert.Equal(Color.Lime.ToArgb(), shownUnder(50, 90).ToArgb());
                Assert.NotEqual(Color.Lime.ToArgb(), shownUnder(50, 60).ToArgb());
                Assert.Equal(0, ((Bitmap)layer.Image).GetPixel(20, 60).A);
            }
        }

        /// <summary>
        /// Two starts of the program: the first types a caption and registration codes, the second
        /// reads what the first stored and deletes it.
        /// </summary>
        [Fact]
        public void Registration_FreeEditionKeepsTheCaptionAndTheNextStartReadsTheStoredCode()
        {
            using (var starts = new Starts("soldatec.exe"))
            {
                // In order: the caption is a fixed text, not the one typed; the registration form
                // was up and the main form hidden; OK before any code gave one message with the
                // registration caption; after the code "not-a-code" the registration form is
                // hidden and the main form shown.
                Assert.Equal("闻道Gif动图|True|False|注册提示|False|True", starts.Start(TypeACodeAndExit));
                // The second start finds "not-a-code" under "ccpu", shows a fixed title with
                // edition 0 in softpb, and after the delete button the setting reads 0.
                Assert.Equal("not-a-code|闻道动图|0|0", starts.Start(StartAgainAndDeleteTheCode));
            }
        }

        static void TypeACodeAndExit()
        {
            var form = Starts.MainForm;
            UI.Pump(200);
            var title = UI.Get<TextBox>(form, "textBoxTitle");
            var f4 = UI.Get<Form>(form, "f4");
            title.Text = "my caption";
            // Both visibilities are read before any input is given.
            bool asked = f4.Visible, mainShown = form.Visible;
            // The code field is the only editable text box on the registration form, and OK is its
            // only button.
            var code = f4.Controls.OfType<TextBox>().Single(t => !t.ReadOnly);
            var ok = f4.Controls.OfType<Button>().Single();
            string refused;
            using (var modals = new UI.Modals(DialogResult.OK))
            {
                ok.PerformClick();
                refused = string.Join(",", modals.Seen);
                code.Text = "not-a-code";
                ok.PerformClick();
            }
            Starts.Note(title.Text, asked, mainShown, refused, f4.Visible, form.Visible);
        }

        static void StartAgainAndDeleteTheCode()
        {
            var form = Starts.MainForm;
            UI.Pump(200);
            // The stored code is read before the delete button is pressed.
            object stored = Soldatec.Settings["ccpu"];
            string text = form.Text;
            int edition = UI.Get<int>(form, "softpb");
            UI.Press(form, "buttonDelreg");
            Starts.Note(stored, text, edition, Soldatec.Settings["ccpu"]);
        }

        /// <summary>
        /// Minimising must show the tray icon; its protected double-click handler is invoked by
        /// reflection, as NotifyIcon has no public way to raise it, and the form must come back
        /// normal and visible.
        /// </summary>
        [Fact]
        public void TrayAndWindow_MinimiseShowsTheIconTopMostAndExitSavesTheCaption()
        {
            using (var app = new Soldatec())
            {
                var tray = app.Get<NotifyIcon>("notifyIcon1");
                app.Form.WindowState = FormWindowState.Minimized;
                Assert.True(UI.PumpUntil(() => tray.Visible, 3000));
                typeof(NotifyIcon).GetMethod("OnMouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(tray, new object[] { UI.Mouse(0, 0) });
                Assert.True(UI.PumpUntil(() => app.Form.WindowState == FormWindowState.Normal && app.Form.Visible, 3000));

                // The check box makes the form top-most; the exit item hides the tray icon and
                // stores a fixed caption under "impress".
                app.Get<CheckBox>("checkBox2").Checked = true;
                Assert.True(app.Form.TopMost);
                app.Press("退出");
                Assert.False(tray.Visible);
                Assert.Equal("闻道动图", Soldatec.Settings["impress"]);
            }
        }

        [Fact]
        public void FileAssociation_IsWrittenWhenTheViewfinderOpens()
        {
            // The .gif key is removed first, passing false so a missing key raises no error, so
            // the values read below come from opening the viewfinder.
            Registry.ClassesRoot.DeleteSubKeyTree(".gif", false);
            using (var app = new Soldatec())
            {
                app.Press("buttonSet");
                using (var ext = Registry.ClassesRoot.OpenSubKey(".gif"))
                    Assert.Equal("gif", ext.GetValue(""));
                using (var command = Registry.ClassesRoot.OpenSubKey(@"gif\shell\open\command"))
                    Assert.Equal("\"" + Application.ExecutablePath + "\" \"%1\"", command.GetValue(""));
            }
        }

        /// <summary>
        /// A 30 by 30 red image painted into an off-screen bitmap through OnPaint must come out red
        /// at the centre.
        /// </summary>
        [Fact]
        public void TranPictureBox_PaintsItsImageAndShowsCloseUnderThePointer()
        {
            using (var form = new Form())
            {
                var box = new soldatec.tranPictureBox { Size = new Size(30, 30) };
                var red = new Bitmap(30, 30);
                using (Graphics g = Graphics.FromImage(red)) g.Clear(Color.Red);
                box.Image = red;
                form.Controls.Add(box);
                form.Show();
                var shot = new Bitmap(30, 30);
                UI.Raise(box, "OnPaint", new PaintEventArgs(Graphics.FromImage(shot), new Rectangle(0, 0, 30, 30)));
                Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(15, 15).ToArgb());
                // Moving the pointer onto the box at (5,5) must replace its image with a new 16 by
                // 16 one.
                UI.Raise(box, "OnMouseMove", UI.Mouse(5, 5));
                Assert.NotSame(red, box.Image);
                Assert.Equal(new Size(16, 16), box.Image.Size);
            }
        }
    }
}
