/*
 * Pins down single rules of the soldatec and Renritra forms: the recording countdown, reading a
 * zero frame delay, resizing before save, rectangle direction, picture transparency, the empty
 * state and keeping a followed box on screen. Each test builds its own GIF or window, works named
 * controls through the wrappers and UI helpers, then checks control state, settings or pixels.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    public class Rules
    {
        /// <summary>
        /// At 2 seconds and 5 frames a second the delay box must count down to 1 while recording,
        /// and be back at 2 once the start button shows its idle caption again.
        /// </summary>
        [Fact]
        public void Soldatec_CountdownShowsSecondsLeftAndRestoresTheLength()
        {
            using (var app = new Soldatec())
            {
                var delay = app.Get<NumericUpDown>("numDelay");
                delay.Value = 2;
                app.Get<NumericUpDown>("numericUpDownFPS").Value = 5;
                app.Press("buttonStartCap");
                // Only a value seen during the wait can lower this starting value.
                decimal lowest = 2;
                Assert.True(UI.PumpUntil(() =>
                {
                    lowest = Math.Min(lowest, delay.Value);
                    return app.Get<Button>("buttonStartCap").Text == "屏幕录像";
                }));
                Assert.Equal(1, lowest);
                // 2 seconds times 5 frames is 10, plus one more frame, so 11; the rate must also
                // be stored in the settings as "workFps".
                Assert.Equal(2 * 5 + 1, app.Frames.Count);
                Assert.Equal(2, delay.Value);
                Assert.Equal(5, Soldatec.Settings["workFps"]);
            }
        }

        /// <summary>
        /// Two 60 by 40 frames with a delay of 0; the read must then use 5 frames a second.
        /// </summary>
        [Fact]
        public void Soldatec_ReadTurnsAFirstDelayOfZeroIntoFiveFramesASecond()
        {
            string gif = Gifs.Make("nodelay.gif", 2, 60, 40, 0);
            using (var app = new Soldatec())
            {
                app.Load(gif);
                Assert.Equal(5, UI.Get<int>(app.Form, "workFps"));
                Assert.Equal(2, app.Frames.Count);
            }
        }

        [Fact]
        public void Soldatec_SaveScalesEveryFrameToTheResizedEditViewWithTheCaptionDrawnIn()
        {
            string gif = Gifs.Make("wide.gif", 2, 520, 300, 20);
            string saved = UI.TempFile("resized.gif");
            using (var app = new Soldatec())
            using (var modals = new UI.Modals(DialogResult.No))
            {
                app.Load(gif);
                app.Edit();
                var edit = app.Get<PictureBox>("picEdit");
                Assert.Equal(new Size(520, 300), edit.Size);

                app.Press("buttonResize");
                // The resize handle is the label sitting 4 pixels in from the view's bottom-right
                // corner.
                var corner = edit.Parent.Controls.OfType<Label>().Single(l => l.Location == new Point(edit.Right - 4, edit.Bottom - 4));
                // Dragging it from (4,4) to (264,154) adds 260 and 150, so 520 by 300 becomes 780
                // by 450.
                UI.Raise(corner, "OnMouseDown", UI.Mouse(4, 4));
                UI.Raise(corner, "OnMouseMove", UI.Mouse(264, 154));
                UI.Raise(corner, "OnMouseUp", UI.Mouse(264, 154));
                Assert.Equal(new Size(780, 450), edit.Size);
                Assert.StartsWith("动图宽：780 高：450", app.Get<Label>("label34").Text);

                app.Get<SaveFileDialog>("saveFileDialog1").FileName = saved;
                app.Get<System.ComponentModel.BackgroundWorker>("backgroundWorkerSave").RunWorkerAsync();
                // Waits for both the worker to finish and the progress bar to hide before the
                // saved file is read.
                Assert.True(UI.PumpUntil(() => !app.Get<System.ComponentModel.BackgroundWorker>("backgroundWorkerSave").IsBusy && !app.Get<ProgressBar>("progressBar2").Visible));
            }
            using (var result = Gifs.Read(saved))
            {
                Assert.Equal(780, result.Width);
                Assert.Equal(450, result.Height);
                // Counts near-white pixels in the bottom-right strip from (420,410), where the
                // caption should land after scaling; more than 50 must be found, and the count is
                // shown on failure.
                int white = 0;
                for (int x = 420; x < 780; x++)
                    for (int y = 410; y < 450; y++)
                        if (result[x, y].R > 240 && result[x, y].G > 240 && result[x, y].B > 240) white++;
                Assert.True(white > 50, white.ToString());
            }
        }

        /// <summary>
        /// The drag runs from (80,90) to (20,30), so the end point lies above and left of the
        /// start.
        /// </summary>
        [Fact]
        public void Soldatec_BoxDrawnFromAnyDirectionIsTheSameRectangle()
        {
            string gif = Gifs.Make("boxes.gif", 1, 200, 150, 20);
            using (var app = new Soldatec())
            {
                app.Load(gif);
                app.Edit();
                app.Get<TabControl>("tabControl1").SelectedIndex = 3;
                var layer = app.Get<PictureBox>("pictureBoxdraw");
                app.Press("buttonRec");
                app.Get<NumericUpDown>("numericUpDownLine").Value = 1;
                UI.Raise(layer, "OnMouseDown", UI.Mouse(80, 90));
                UI.Raise(layer, "OnMouseUp", UI.Mouse(20, 30));
                var drawn = (Bitmap)layer.Image;
                // With a 1-pixel line both drag ends and the top-edge point (50,30) are opaque,
                // while the centre and a point past the far corner stay transparent.
                Assert.Equal(255, drawn.GetPixel(20, 30).A);
                Assert.Equal(255, drawn.GetPixel(80, 90).A);
                Assert.Equal(255, drawn.GetPixel(50, 30).A);
                Assert.Equal(0, drawn.GetPixel(50, 60).A);
                Assert.Equal(0, drawn.GetPixel(85, 95).A);
            }
        }

        /// <summary>
        /// The picture is black in its left 10 columns and white in its right 10.
        /// </summary>
        [Fact]
        public void Soldatec_PictureTransparencyTouchesOnlyPixelsThatAreNotBlack()
        {
            string gif = Gifs.Make("alpha.gif", 1, 200, 150, 20);
            using (var app = new Soldatec())
            {
                app.Load(gif);
                app.Edit();
                app.Get<TabControl>("tabControl1").SelectedIndex = 2;
                var picture = new Bitmap(20, 10);
                using (Graphics g = Graphics.FromImage(picture))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Black, 0, 0, 10, 10);
                }
                var box = app.Get<PictureBox>("pictureBoxT");
                box.Image = picture;
                var bar = app.Get<TrackBar>("trackBarPtra");
                // At 55 the white pixel must get an alpha of 200 with its colour kept, and the
                // black pixel must become fully transparent.
                bar.Value = 55;
                UI.Raise(bar, "OnScroll", EventArgs.Empty);
                var adjusted = (Bitmap)box.Image;
                Assert.Equal(200, adjusted.GetPixel(15, 5).A);
                Assert.Equal(Color.White.ToArgb() & 0xFFFFFF, adjusted.GetPixel(15, 5).ToArgb() & 0xFFFFFF);
                Assert.Equal(0, adjusted.GetPixel(5, 5).A);
            }
        }

        /// <summary>
        /// With nothing loaded, preview and title each show one message with the same caption, and
        /// the preview form stays hidden.
        /// </summary>
        [Fact]
        public void Soldatec_PreviewAndSaveWithNoFramesOnlyTellTheUser()
        {
            using (var app = new Soldatec())
            using (var modals = new UI.Modals(DialogResult.OK))
            {
                app.Press("buttonShow");
                app.Press("buttonTitle");
                Assert.Equal(new[] { "保存提示", "保存提示" }, modals.Seen);
                Assert.False(app.Get<Form>("f2").Visible);
            }
        }

        /// <summary>
        /// With a 120 by 90 box of type 2 and the pointer at (1275,1020), the stored source
        /// position must sit at the screen's width minus 120 and height minus 90.
        /// </summary>
        [Fact]
        public void Renritra_FollowedBoxIsKeptOnTheScreen()
        {
            using (var app = new Renritra())
            using (var target = new Form { Text = "corner-window", StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(900, 700, 300, 200) })
            {
                app.Form.Location = new Point(0, 0);
                UI.ShowPainted(target);
                app.ChooseWindow("corner-window");
                app.Get<ComboBox>("comboBoxType").SelectedIndex = 2;
                app.Get<NumericUpDown>("numericUpDownWidth").Value = 120;
                app.Get<NumericUpDown>("numericUpDownHeigth").Value = 90;
                // WaitForExit holds the test until the pointer move has finished.
                System.Diagnostics.Process.Start("xdotool", "mousemove 1275 1020").WaitForExit();
                UI.Activate(target);
                app.RecordOneSecond();
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                Assert.Equal(screen.Width - 120, UI.Get<int>(app.Form, "oldSourceX"));
                Assert.Equal(screen.Height - 90, UI.Get<int>(app.Form, "oldSourceY"));
            }
        }
    }
}
