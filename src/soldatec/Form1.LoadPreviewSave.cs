/*
 * Runs the main recording and GIF-editing window. Form1_Load restores settings, registers the
 * Escape and F2 hotkeys, sets the registration state and wires up the capture frame `fss`, the
 * preview window `f2` and the sticker list. After that, event handlers drive the flow. Recording
 * starts and stops through `fss`, `f2` previews the frames, and the edit tab shows them in
 * `picEdit`. Saving runs `buttonTitle_Click`, then the save dialog, then `backgroundWorkerSave`,
 * and finally `RunWorkerCompleted`. Shared state includes the frame list `motoimage`, `workFps`
 * and the `softpb` flag. The string tags on `f2`, `fss` and `f4` choose which follow-up action
 * runs when those windows are shown, hidden or closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Text;
using System.Diagnostics;

using AliceGif;
using System.Drawing.Drawing2D;

using ScreenVideoShot5;

namespace soldatec
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // The settings are saved first, then `workFps` is read and copied into both FPS
            // spinners, so the capture side and the edit side start with the same frame rate.
            Properties.Settings.Default.Save();
            this.workFps = Properties.Settings.Default.workFps;
            numericUpDownFPS.Value = this.workFps;
            numericUpDownFPS2.Value = this.workFps; 

            // `labelwz` and `pictureBoxT` are made children of `picEdit`, so their Location is
            // measured from the picture's top-left corner. `buttonwz_Click` relies on this when it
            // maps `labelwz.Location` into image pixels.
            picEdit.Controls.Add(labelwz);

            picEdit.Controls.Add(pictureBoxT);          

            // The hotkeys are bound to this window's handle and both keys go to OnHotkey.
            // Form1_FormClosing unregisters them.
            this.hotkey = new Hotkey(this.Handle);

            this.Hotkey1 = hotkey.RegisterHotkey(Keys.Escape, Hotkey.KeyFlags.None);//ESC退出预览
            this.Hotkey2 = hotkey.RegisterHotkey(Keys.F2, Hotkey.KeyFlags.None); //退出预览

            hotkey.OnHotkey += new HotkeyEventHandler(OnHotkey);
    


            // If decrypting the stored `ccpu` value throws, the exception is swallowed and
            // `authorize` stays empty, so the comparison below fails and the form stays in the
            // unregistered state.
            MYdes des = new MYdes();  //没注册时的的授权标示
            des.IV = "YOUR_DES_IV";
            des.Key = "YOUR_DES_KEY";
            string authorize = "";
            try
            {
                authorize = des.Decrypt(Properties.Settings.Default.ccpu);
            }
            catch (Exception ex)
            {

            }

            // The form counts as registered only when the decrypted value equals this machine's
            // CPU serial. In that case the title text is restored from `impress`, and `f4.Tag` is
            // set to "reg" so f4_VisibleChanged keeps this state.
            if (authorize== GetCPUSerialNumber())      //判断是否注册过，并是专业版
            {
                this.Text = "闻道动图专业版";
                softpb = 1;
                this.textBoxTitle.Text = Properties.Settings.Default.impress;
                this.f4.Tag = "reg";
            }
            else
            {
                // For an unregistered copy, the stored values are reset only when `yourcpu`
                // differs from the current serial. `yourcpu` is then updated, `service` and `ccpu`
                // are set to "0" and the settings are saved. On the same machine they are left as
                // stored.
                if (Properties.Settings.Default.yourcpu != GetCPUSerialNumber())
                {
                    Properties.Settings.Default.yourcpu = GetCPUSerialNumber();    //没注册的进行距当前使用时间判断
                    Properties.Settings.Default.service = "0";
                    Properties.Settings.Default.ccpu = "0";
                    Properties.Settings.Default.Save();
                }
            }

            // `pics` fills `f2` and stretches the frame to fit. Its three mouse handlers let the
            // user drag `f2` around by pressing on the picture.
            this.f2.Controls.Add(this.pics);
            this.pics.Dock = DockStyle.Fill;
            this.pics.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pics.MouseMove += new MouseEventHandler(pics_MouseMove);
            this.pics.MouseDown += new MouseEventHandler(pics_MouseDown);
            this.pics.MouseUp += new MouseEventHandler(pics_MouseUp);

            this.f4.VisibleChanged += new EventHandler(f4_VisibleChanged); 


            // The progress bars and their labels stay hidden until buttonTitle_Click shows them
            // for a save.
            progressBar1.Visible = false;
            label14.Visible = false;
            this.progressBar2.Visible = false;
            this.label29.Visible = false;

            buttonPause.Enabled = false;
            buttonShow.Enabled = false;
            buttonTitle.Enabled = false;

            int posX, posY;

            // catchScreenSize writes straight into the `imgWidth` and `imgHeight` fields, which
            // titleAdd later uses as its canvas size. The returned position is not used.
            this.catchScreenSize(out posX, out posY, out this.imgWidth, out this.imgHeight);

            // `picCatch` fills the capture frame. fssControls then places the buttons and the hint
            // label on top of it and brings them to the front.
            fss.Controls.Add(picCatch);     // 加加捕获屏幕的按钮

            fssControls();

            picCatch.Dock = System.Windows.Forms.DockStyle.Fill;
            fss.FormClosing += new System.Windows.Forms.FormClosingEventHandler(fss_FormClosing);
          
            fss.Move += new EventHandler(fss_Move);
          

            // Press, move and release on `picCatch` drag `fss` around the screen. A double-click
            // acts like the start/stop recording button.
            picCatch.MouseDown += new MouseEventHandler(pic_MouseDown);

            picCatch.MouseUp += new MouseEventHandler(pic_MouseUp);
            picCatch.MouseMove += new MouseEventHandler(pic_MouseMove);

            picCatch.DoubleClick += new EventHandler(pic_DoubleClick);

            picCatch.Cursor = Cursors.Hand;

            this.f2.VisibleChanged += new EventHandler(f2_VisibleChanged);

            picCatch.ClientSizeChanged += new EventHandler(pic_ClientSizeChanged);

            // `label1` shows the screen position of `picCatch`'s top-left corner and its size. The
            // move, resize and close handlers refresh the same text.
            Point p=this.picCatch.PointToScreen(new Point(0,0));
            label1.Text = "取景框位于(X:" + p.X + " Y:" + p.Y + ")，宽：" + picCatch.Width + "像素，高：" + picCatch.Height + "像素。";
            this.fss.Text = "取景框：可拖动与和改变大小，操作如同普通窗口";


            this.WindowState = System.Windows.Forms.FormWindowState.Normal;

            labelwz.ForeColor = fontDialog1.Color;
            labelwz.Font = fontDialog1.Font;

            WindowState = FormWindowState.Normal;
            this.Width = 500;
            this.Height = 520;
            try
            {
                // Each font family is inserted at index 0, so the combo box lists the fonts in
                // reverse enumeration order, and index 0 selects the last family enumerated. Any
                // exception here is swallowed and leaves the list as it is.
                InstalledFontCollection ifc = new InstalledFontCollection();
                foreach (FontFamily ff in ifc.Families)
                {
                    this.comboBoxFONTType.Items.Insert(0, ff.Name);
                }
                this.comboBoxFONTType.SelectedIndex = 0;

            }
            catch
            { }
            this.comboBoxFontSty.SelectedIndex = 0;

            //数据加载

            string[] sto = new string[26];
            // The sticker list expects 26 files, images/0.png to images/25.png, under the
            // application's base directory. Image.FromFile throws if any one of them is missing.
            for (int j = 0; j < 26; j++)
            {
                sto[j] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images", j.ToString() + ".png");
            }
 
            System.Windows.Forms.ImageList iml = new System.Windows.Forms.ImageList();
            iml.ImageSize = new System.Drawing.Size(50, 50);
            for (int i = 0; i < sto.Length; i++)
            {
                System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
                item.Text = "";
                // Each image is keyed in the ImageList by its path and added in order, so
                // `ImageIndex` i matches `sto[i]`. The item's Tag keeps the path.
                iml.Images.Add(sto[i], Image.FromFile(sto[i]));
                item.Tag = sto[i];
                item.ImageIndex = i;
                listView2.Items.Add(item);
            }
            listView2.LargeImageList = iml;

            catbutton.Visible = false;
            buttonFullscreen.Visible = false;

            // When `Tag` is set, it is a string array whose first element is the path of a GIF to
            // open. The existing frames and thumbnails are cleared and `backgroundWorkerRead`
            // loads the file in the background.
            if (this.Tag != null)
            {                
                    gifpath = ((String[])this.Tag)[0];

                    motoimage.Clear();
                    listView1.Clear();
                    progressBarRead.Value = 20;
                    groupBoxRead.Visible = true;
                    backgroundWorkerRead.RunWorkerAsync(); 
                    this.numericUpDownFPS2.Value = this.workFps;

                    TopMost = false;    //打开时，以免被提示窗口遮盖
            }
        }
        /// <summary>
        /// Runs each time `f4` is shown or hidden. A "reg" tag moves the form into the registered
        /// state. Once `f4` is hidden, the main window is shown again; this pairs with the Hide in
        /// textBoxTitle_TextChanged.
        /// </summary>
        private void f4_VisibleChanged(object sender, EventArgs e)
        {            
            if (this.f4.Tag.ToString() == "reg")
            {
                softpb = 1;
                this.textBoxTitle.Text = Properties.Settings.Default.impress;
                this.Text = "闻道动图专业版";
            }
            if (!f4.Visible)
                Show();
        }
        /// <summary>
        /// `f2.Tag` picks the follow-up action when the preview window's visibility changes: "save"
        /// runs the save flow and "edit" runs buttonEgif_Click. The tag is then reset to "pre" so
        /// the action runs only once. Because Show also raises this event, button1_Click sets "pre"
        /// before showing `f2`.
        /// </summary>
        private void f2_VisibleChanged(object sender, EventArgs e)
        {
            if (this.f2.Tag.ToString() == "save")
            {
                buttonTitle_Click(this, new EventArgs());
            }
               
                if (f2.Tag.ToString() == "edit")
                {
                    buttonEgif_Click(this, new EventArgs());
                }
            
            this.f2.Tag = "pre";
        }

        /// <summary>
        /// The new location is `fss`'s location at the press plus the cursor's screen movement
        /// since then. Example: pressed at (100,100) with `fss` at (50,60), and the cursor now at
        /// (130,90), moves `fss` to (80,50). Screen coordinates are used so that moving the window
        /// under the cursor does not skew the offset.
        /// </summary>
        private void pic_MouseMove(object sender, MouseEventArgs e)
        {
            if (picdown)
            {
                Point now = picCatch.PointToScreen(e.Location);
                fss.Location = new Point(picwp.X + (now.X - picdP.X), picwp.Y + (now.Y - picdP.Y));
            }
        }

        /// <summary>
        /// Releasing the button ends the drag, so later mouse moves leave `fss` where it is.
        /// </summary>
        private void pic_MouseUp(object sender, MouseEventArgs e)
        {
            picdown = false;
        }

        /// <summary>
        /// Records the cursor's screen point and `fss`'s location at the press; pic_MouseMove
        /// measures from both.
        /// </summary>
        private void pic_MouseDown(object sender, MouseEventArgs e)
        {
            picdP = picCatch.PointToScreen(e.Location);
            picdown = true;
            picwp = fss.Location;
            picCatch.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Same drag logic as pic_MouseMove, but it moves `f2` using the point and location saved
        /// in pics_MouseDown.
        /// </summary>
        private void pics_MouseMove(object sender, MouseEventArgs e)
        {
            if (picsdown)
            {
                Point now = pics.PointToScreen(e.Location);
                f2.Location = new Point(picswp.X + (now.X - picsdP.X), picswp.Y + (now.Y - picsdP.Y));
            }
        }

        private void pics_MouseUp(object sender, MouseEventArgs e)
        {
            picsdown = false;
        }

        private void pics_MouseDown(object sender, MouseEventArgs e)
        {
            picsdP = pics.PointToScreen(e.Location);
            picsdown = true;
            picswp = f2.Location;
            pics.Cursor = Cursors.Hand;
        }

        private void pic_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on the capture frame toggles recording exactly as the start/stop
            // button does.
            buttonSet_Click(this, new EventArgs());    //同开始录像处理       
        }

        private void fss_Move(object sender, EventArgs e)
        {
            Point p = picCatch.PointToScreen(new Point(0, 0));
            label1.Text = "绿框取景位于(X:" + p.X + " Y:" + p.Y + ")，宽：" + picCatch.Width + "像素，高：" + picCatch.Height + "像素。";
        }

        /// <summary>
        /// A new capture type recomputes `imgWidth` and `imgHeight`.
        /// </summary>
        private void comboBoxType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int posX, posY;

            this.catchScreenSize(out posX, out posY, out this.imgWidth, out this.imgHeight);
        }

        private void buttonSetSCREEN_Click(object sender, EventArgs e)
        {
            fss.Show();
        }

        /// <summary>
        /// Resizing the frame refreshes the position and size text in `label1` and in `fss`'s
        /// caption.
        /// </summary>
        private void pic_ClientSizeChanged(object sender, EventArgs e)
        {                       
            Point p = picCatch.PointToScreen(new Point(0,0));
            label1.Text = "取景框位可拖动：现于(X:" + p.X + " Y:" + p.Y + ")，宽：" + picCatch.Width + "像素，高：" + picCatch.Height + "像素。";
            fss.Text = "取景框位可拖动，宽：" + picCatch.Width + "像素，高：" + picCatch.Height + "像素。";
        }

        /// <summary>
        /// When the capture frame closes, it is hidden and the recording controls are reset. A
        /// capture that is still running (start button showing the stop text) is stopped, and then
        /// button1_Click is called.
        /// </summary>
        private void fss_FormClosing(object sender, EventArgs e)
        {
            this.catbutton.Visible = false;
            this.buttonFullscreen.Visible = false;

            fss.Hide();
            buttonSet.Text = "开始录像";
            this.Show();
            buttonStartCap.Enabled = true;

            Point p = picCatch.PointToScreen(new Point(0, 0));
            label1.Text = "取景点(X:" + p.X + " Y:" + p.Y + ")的宽：" + picCatch.Width + "像素，高：" + picCatch.Height + "像素。";
            fss.Text = "取景框位可拖动，宽：" + picCatch.Width + "像素，高：" + picCatch.Height + "像素。";
            if (buttonStartCap.Text == "停止录像")
            {
                this.buttonStartCap_Click(this, new EventArgs());
                this.button1_Click(this, new EventArgs());
            }


            // A "new" tag replaces all frames with a single white bitmap the size of `picCatch`,
            // adds its thumbnail at the last ImageList index, switches to the edit tab and lets
            // newGif lay out the editor.
            if (fss.Tag.ToString() == "new")
            {

                this.motoimage.Clear();
                this.listView1.Clear();

                Bitmap v = new Bitmap(picCatch.Width, picCatch.Height);
                Graphics g3;
                Rectangle rect1 = new System.Drawing.Rectangle(0, 0, picCatch.Width, picCatch.Height);
                Brush brush2 = new SolidBrush(System.Drawing.Color.White);
                g3 = System.Drawing.Graphics.FromImage(v);
                g3.FillRectangle(brush2, rect1);
                g3.Dispose();
                motoimage.Add(v);

                System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
                imageList1.Images.Add(v);
                item.ImageIndex = imageList1.Images.Count-1;
                listView1.Items.Add(item);
                listView1.Refresh();
                label21.Text = "总帧数：" + listView1.Items.Count;

                this.tabControlMain.SelectedIndex = 1;
                newGif();             
            }
            // A "cap" tag calls button1_Click again once the closing steps above are done.
            if (fss.Tag.ToString() == "cap")
            {
                this.button1_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// The button text holds the current state. `main` is set to 2 while paused and 1 while
        /// recording, and menu item `M3` mirrors the button's text.
        /// </summary>
        private void buttonPause_Click(object sender, EventArgs e)
        {
            switch (buttonPause.Text)
            {
                case "暂停":
                    buttonPause.Text = "继续";
                    M3.Text = "继续";

                    labelReady.Text = "暂停中，可点击继续或停止完成您的录像。";
                    main = 2;
                    break;
                case "继续":
                    main = 1;
                    buttonPause.Text = "暂停";
                    M3.Text = "暂停";

                    labelReady.Text = "录像中……";
                    break;

            }
        }

 
        /// <summary>
        /// Runs on the worker thread. `dx` and `dy` are the display size divided by the image size,
        /// so saved frames match what `picEdit` shows. Example: a 400-wide `picEdit` showing an
        /// 800-wide image gives dx = 0.5. This needs `picEdit.Image`, which buttonTitle_Click makes
        /// sure is set.
        /// </summary>
        private void backgroundWorkerSave_DoWork(object sender, DoWorkEventArgs e)
        {
            decimal dx = (decimal)(picEdit.Width) / (decimal)(picEdit.Image.Width);
            decimal dy = (decimal)(picEdit.Height) / (decimal)(picEdit.Image.Height);

            String sSaveFile = saveFileDialog1.FileName;

            // The encoder writes straight to the chosen file. A repeat count of 0 makes the GIF
            // loop forever. Disposal method 3 restores the previous frame before drawing the next
            // one. Frame timing comes from `workFps`.
            AnimatedGifEncoder encoder = new AnimatedGifEncoder();
            encoder.Start(sSaveFile);
            encoder.SetRepeat(0);
            encoder.SetQuality(18);
            encoder.SetDispose(3);

            encoder.SetFrameRate(workFps);

            // The loop ends at the last frame in `motoimage`, and never goes past 10000 frames.
            for (int i = 0, imax = 10000; i < imax; ++i)
            {
                if (motoimage.Count <= i) break;

                // Every frame is scaled by the same factors, and the cast truncates. Example: a
                // 640x480 frame with dx = dy = 0.5 is drawn at 320x240.
                int rwidth = (int)((decimal)motoimage[i].Width * dx);
                int rheight = (int)((decimal)motoimage[i].Height * dy);

                Image img2 = new Bitmap(rwidth, rheight);
                Graphics g2 = Graphics.FromImage(img2);
                g2.InterpolationMode = InterpolationMode.High;
                g2.SmoothingMode = SmoothingMode.HighQuality;
            
                g2.DrawImage(motoimage[i], new Rectangle(0, 0, rwidth, rheight), new Rectangle(0, 0, motoimage[i].Width, motoimage[i].Height), GraphicsUnit.Pixel); //重画改变尺寸
                // addtitle draws onto the scaled frame before it is encoded, so any overlay ends
                // up in every saved frame.
                addtitle(g2, rwidth, rheight);

                encoder.SetTransparent(Color.Empty);

                encoder.AddFrame(img2);
                g2.Dispose();
                img2.Dispose();

                // The percentage uses the index before it is incremented, so the last frame of 100
                // reports 99. processbar is queued to the UI thread with BeginInvoke because the
                // progress bars belong to that thread.
                processRate = i * 100 / motoimage.Count;

                MethodInvoker invoker = new MethodInvoker(this.processbar);
                BeginInvoke(invoker);
            }

            // Finish's boolean result is passed to RunWorkerCompleted, which treats false as a
            // failed save.
            e.Result = encoder.Finish();
        }

        /// <summary>
        /// Runs on the UI thread and copies the latest `processRate` into both progress bars.
        /// </summary>
        private void processbar()
        {
            this.progressBar1.Value = processRate;
            this.progressBar2.Value = processRate;
        }
        /// <summary>
        /// Hides the progress UI. On success, it opens the file in Internet Explorer, ignoring any
        /// exception, and puts the file on the clipboard as a file-drop list so it can be pasted as
        /// a file.
        /// </summary>
        private void backgroundWorkerSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.progressBar1.Visible = false;
            label14.Visible = false;
            this.progressBar2.Visible = false;
            this.label29.Visible = false;
            string fileName = saveFileDialog1.FileName;
            // A save that threw, or wrote no frame, is reported and goes no further.
            if (e.Error != null || !(bool)e.Result)
            {
                labelReady.Text = "未能生成文件：" + fileName;
                return;
            }

           try
            {
                Process.Start("iexplore.exe", fileName);
            }
            catch (Exception e1)
            { }

            System.Collections.Specialized.StringCollection fileDropList = new System.Collections.Specialized.StringCollection();

            fileDropList.Add(saveFileDialog1.FileName);
            System.Windows.Forms.Clipboard.SetFileDropList(fileDropList);
            label11.Text = "文件已存入剪贴板，可直接粘贴。";
            labelReady.Text = "已生成文件：" + saveFileDialog1.FileName;
        }

    

        /// <summary>
        /// Draws a white canvas of `imgWidth` by `imgHeight` with the title text roughly centred in
        /// red. It then draws a resource image at the top-left and red brand text near the
        /// bottom-right, and stores the result in `img`. An empty title returns early and leaves
        /// `img` unchanged.
        /// </summary>
        private void titleAdd()   //文本加水印  
        {
            if (textBoxTitle.Text.Length < 1) return;

            int fs = 20;
            // The font size is the smaller of 70% of the width divided by the character count and
            // 30% of the height. Example: 400x300 with 10 characters gives fs1 = 28 and fs2 = 90,
            // so fs = 28. The text then starts at x = 200 - 10*28/2 = 60 and y = 150 - 28 = 122.
            int fs1 = imgWidth * 7 / 10 / textBoxTitle.Text.Length;
            int fs2 = imgHeight * 3 / 10;

            if (fs2 > fs1)
            {
                fs = fs1;
            }
            else
            {
                fs = fs2;
            }
            Point location1 = new Point(imgWidth / 2 - textBoxTitle.Text.Length * fs / 2, imgHeight / 2 - fs);

            // 使画布图像：
            Bitmap imgEditT2 = null;
            Graphics g5 = null;
            imgEditT2 = new Bitmap(imgWidth, imgHeight, setPixelFormat);
            g5 = Graphics.FromImage(imgEditT2);

            // The whole canvas is filled white before any text is drawn on it.
            g5.FillRectangle(Brushes.White, 0, 0, imgWidth, imgHeight);

            // `fs * 3 / 4` is integer arithmetic, so 28 becomes a 21-point font.
            Font fontEdit = new Font("宋体", (float)(fs * 3 / 4));
            g5.DrawString(textBoxTitle.Text, fontEdit, Brushes.Red, location1);

            Image img31 = Properties.Resources.renvivikP;   // 贴水印
            g5.DrawImage(img31, 0, 0);

            // The brand text sits 200 pixels left of the right edge and 25 pixels above the bottom
            // edge.
            Point point31 = new Point(imgWidth - 200, imgHeight - 25);
            using (Font brandFont = new Font("宋体", 15))
                g5.DrawString("闻道动图", brandFont, Brushes.Red, point31);
            fontEdit.Dispose();
            g5.Dispose();

            img = imgEditT2;

        }

        /// <summary>
        /// With no frames it only shows a message. Otherwise frame 0 is put in `picEdit` if it is
        /// empty, because backgroundWorkerSave_DoWork divides by that image's size. The encoding
        /// work starts only after the dialog returns OK.
        /// </summary>
        private void buttonTitle_Click(object sender, EventArgs e)    //是做动图保存操作
        {
            pb.Remove();

            if (motoimage.Count == 0)
            {
                MessageBox.Show("没有可保存的动图。", "保存提示");
                return;
            }
            if (this.picEdit.Image == null)
            {
                this.picEdit.Image = motoimage[0];
            }
            this.tabControl1.SelectedIndex = 0;

            progressBar1.Value = 0;
            progressBar1.Visible = true;
            label14.Visible = true;
            this.progressBar2.Value = 0;
            this.progressBar2.Visible = true;
            this.label29.Visible = true;
            this.saveFileDialog1.DefaultExt = "gif";
            this.saveFileDialog1.Filter = "动图文件(*.gif)|*.gif";
            this.saveFileDialog1.RestoreDirectory = true;
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Any existing file at the chosen path is deleted first, so the encoder writes a
                // new file.
                File.Delete(saveFileDialog1.FileName);

                this.backgroundWorkerSave.RunWorkerAsync();
            }
        }



        /// <summary>
        /// Every click first re-registers the .gif file association, deleting the old one and
        /// creating a new one that uses this executable and the icon in the startup folder. Any
        /// failure is ignored.
        /// </summary>
        private void buttonSet_Click(object sender, EventArgs e)     //是由录屏界面进的
        {
            #region  文件关联，publish时用

            try
            {
                // 从滤镜创建单个关联
                AF_FileAssociator assoc = new AF_FileAssociator(".gif");

                assoc.Delete();
                assoc.Create(
                    "gif",													        // Full Description
                    "gif动图", 						// Description
                    new ProgramIcon(Application.StartupPath + "\\图标.ico"), // Icon
                    new ExecApplication(Application.ExecutablePath),
                    new OpenWithList(new string[] { "闻道动图" })
                    );
            }
            catch (Exception ex)
            {
            }
            
            #endregion
            // Starting shows `fss` on top with the "cap" tag and hides the main window. It also
            // sets YellowGreen as `fss`'s transparency key, so areas painted in that colour show
            // what lies underneath. Stopping hides `fss`, restores the labels and stops a capture
            // that is still running.
            if (buttonSet.Text.Trim() == "开始录像")
            {
                this.buttonFullscreen.Visible = true;
                fss.WindowState = FormWindowState.Normal ;
                fss.TopMost = true;         
                fss.Tag = "cap";

                this.catbutton.Visible = true;
                this.catbutton.TabIndex = 0;
                fss.Show();
                this.Hide();
                fss.TransparencyKey = Color.YellowGreen;
                this.catbutton.TabIndex = 1;
                buttonSet.Text = "结束录像";
                M1.Text = "结束取景录像";
                labelReady.Text =  "取景录像中……";
            }
            else
            {               
                fss.Hide();
                buttonSet.Text = "开始录像";
                M1.Text = "开始录像";
                labelReady.Text = "请录像或打开动图";
                if (buttonStartCap.Text == "停止录像") buttonStartCap_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Builds the capture frame's layout. The record button is anchored bottom-right and wired
        /// to buttonStartCap_Click, the full-screen button is anchored bottom-left, and the hint
        /// label sits in between. `fss` is shown at 80% opacity with a 333x232 client area, so both
        /// buttons at y = 197 and 30 pixels high fit inside it and stay in the corners when it is
        /// resized.
        /// </summary>
        private void fssControls()
        {
           
            this.catbutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.catbutton.Location = new System.Drawing.Point(190, 197);
            this.catbutton.Text = "开始录像(ESC启停）";
            this.catbutton.BackColor = Color.Red;
            this.catbutton.ForeColor = Color.White;
            this.catbutton.Size = new Size(135, 30);
            this.catbutton.Click += new System.EventHandler(this.buttonStartCap_Click);
            this.catbutton.Visible = true;

            this.buttonFullscreen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonFullscreen.Location = new System.Drawing.Point(13, 197);
            this.buttonFullscreen.Name = "buttonFullscreen";
            this.buttonFullscreen.Size = new System.Drawing.Size(75, 30);
            this.buttonFullscreen.TabIndex = 2;
            this.buttonFullscreen.Text = "全屏";
            this.buttonFullscreen.UseVisualStyleBackColor = true;
            this.buttonFullscreen.Click += new System.EventHandler(this.buttonFullscreen_Click);
            this.buttonFullscreen.Visible = true;


            lb.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right));
            lb.AutoSize = true;
            lb.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lb.ForeColor = System.Drawing.Color.Red;
            lb.Location = new System.Drawing.Point(76, 78);
            lb.Name = "lb";
            lb.Size = new System.Drawing.Size(178, 48);
            lb.TabIndex = 0;
            lb.Text = "对准录像的屏幕位置。\r\n\r\n可拖放、拖大小。";
            lb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            fss.Opacity = 0.8;
            fss.ClientSize = new System.Drawing.Size(333, 232);
            fss.WindowState = System.Windows.Forms.FormWindowState.Normal;
            fss.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;        //设为和普通窗口一样
            fss.Controls.Add(this.lb);
            fss.Controls.Add(this.catbutton);
            fss.Controls.Add(this.buttonFullscreen);
            catbutton.BringToFront();
            buttonFullscreen.BringToFront();

            catbutton.Focus();  //不能去掉，不然第一次录屏是绿框

        }
        /// <summary>
        /// Full screen removes the border and maximises `fss`. Leaving full screen restores the
        /// 333x232 sizable tool-window size used in fssControls.
        /// </summary>
        private void buttonFullscreen_Click(object sender, EventArgs e)
        {
            if (buttonFullscreen.Text == "全屏")
            {                                
                fss.FormBorderStyle = FormBorderStyle.None;
                fss.WindowState = FormWindowState.Maximized;                                
                buttonFullscreen.Text = "退出全屏";
            }
            else
            {
                fss.ClientSize = new System.Drawing.Size(333, 232);
                fss.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
                fss.WindowState = System.Windows.Forms.FormWindowState.Normal;
                buttonFullscreen.Text = "全屏";
            }
        }

        /// <summary>
        /// Toggles the preview in `f2`. Showing it hides the capture frame, sizes `f2` to `picEdit`
        /// plus 40 pixels in each direction and tags it "pre" so f2_VisibleChanged takes no action.
        /// Hiding it stops the timer.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            pb.Remove();
            if (motoimage.Count == 0)
            {
                MessageBox.Show("没有可预览的动图。", "保存提示");
                return;
            }

            if (f2.Visible == false)
            {
                if (motoimage != null)
                    if (motoimage.Count > 0)
                    {
                        fss.Hide();
                        buttonSet.Text = "开始录像";
                        ik = ikset;
                        f2.Width = picEdit.Width + 40;
                        f2.Height = picEdit.Height + 40;
                        f2.StartPosition = FormStartPosition.CenterScreen;
                        f2.Tag = "pre";
                    
                        f2.Show();
                        // The timer interval is 1000 / `workFps` milliseconds, so 10 fps ticks
                        // every 100 ms. `workFps` must be greater than zero here.
                        timerMouse.Interval = 1000 / workFps;
                        timerMouse.Start();
                        buttonShow.Text = "结束预览";
                        M4.Text = "结束预览";
                        labelReady.Text = "预览结束后，您可调节清晰度后再观查效果";
                    }
            }
            else
                if (f2.Visible == true)
                {
                    f2.Hide();

                    timerMouse.Stop();
                    buttonShow.Text = "预览";
                    M4.Text = "预览";
                    labelReady.Text = "预览结束，请保存";
                }
        }

        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

  
        /// <summary>
        /// When registered, this only keeps `f4` tagged "reg". When unregistered, any text other
        /// than the single allowed title is replaced with a fixed text, `f4` is tagged "noreg", and
        /// the main window hides while `f4` is shown.
        /// </summary>
        private void textBoxTitle_TextChanged(object sender, EventArgs e)   //用于软件是否注册判断
        {
            if (softpb == 1)
            {
                this.f4.Tag = "reg";
            }
            else
                if (softpb == 0)
                {
                    if (this.textBoxTitle.Text != "闻道动图")
                    {                    
                        this.textBoxTitle.Text = "闻道Gif动图";
                        f4.Tag = "noreg";
                        this.Hide();
                        f4.Show();
                        f4.StartPosition = FormStartPosition.CenterScreen;
                    }
                }
        }

        /// <summary>
        /// The tray icon appears on minimise and disappears on maximise. Restoring to normal size
        /// leaves it as it was.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)   //主窗口最大化时，不显示小图BJ
            {
                this.notifyIcon1.Visible = false;
            }
            if (WindowState == FormWindowState.Minimized)
            {
                notifyIcon1.Visible = true;
            }
        }

        /// <summary>
        /// Unregisters the hotkeys and saves the title text to `impress`, which Form1_Load restores
        /// for a registered copy.
        /// </summary>
        private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            notifyIcon1.Visible = false;

            hotkey.UnregisterHotkeys();
            
            Properties.Settings.Default.impress = textBoxTitle.Text; //非注册时的临时处理方式
            Properties.Settings.Default.Save();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.renvivik.example/");
        }


        /// <summary>
        /// Restores the main window from the tray.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            WindowState = FormWindowState.Normal;
            Show();
        }

        private void 退出_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// TopMost follows the checkbox. startWindows applies it again when it returns to the small
        /// layout.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked == true)
            {
                TopMost = true;
            }
            else
            {
                TopMost = false;
            }
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.renvivik.example/cp.aspx?id=10");
        }

        /// <summary>
        /// The edit tab (index 1) needs frames. With frames, newGif builds the editor and the edit
        /// sub-tab handler runs. Without frames, a message is shown and the form goes back to tab 0
        /// in the small layout. Any other tab also restores the small layout, and the FPS spinner
        /// is always resynced to `workFps`.
        /// </summary>
        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedIndex == 1)  //做动图时
            {
                if (motoimage.Count != 0)
                {
                    newGif();       //第一次打开时，取第一张
                }
                else
                {
                    MessageBox.Show("目前没有可编辑的动画。", "动画专家提示");
                    tabControlMain.SelectedIndex = 0;
                    startWindows();
                    return;
                }

                tabControl1_SelectedIndexChanged(this, new EventArgs());        //对相片编辑区的显示把关
            }
            if (tabControlMain.SelectedIndex == 1)
            {
            }  //1是做动图时
            else
            {
                startWindows();
            }
            //图象显示速率
            this.numericUpDownFPS2.Value = this.workFps;
        }

        /// <summary>
        /// Shows frame 0 at its natural size and covers it with a hidden, same-sized
        /// `pictureBoxdraw` holding a blank bitmap. It then maximises the window and rebuilds the
        /// thumbnail list from `motoimage`.
        /// </summary>
        void newGif()     //作动图的框架
        {
            picEdit.Image = motoimage[0];
            picEdit.Height = picEdit.Image.Height;
            picEdit.Width = picEdit.Image.Width;

            //加载逼框用坐标
            imgedit = new Bitmap(picEdit.Image.Width, picEdit.Height);
            this.pictureBoxdraw.Image = imgedit;
            this.pictureBoxdraw.Location = picEdit.Location;
            this.pictureBoxdraw.Width = picEdit.Width;
            this.pictureBoxdraw.Height = picEdit.Height;
            this.pictureBoxdraw.Visible = false;

            this.WindowState = FormWindowState.Maximized;
            this.tabControlMain.Refresh();
            this.picEdit.Refresh();

            //加载
            int h = 10;    //缩略图的高(最高是250)
            // Thumbnails are 160 pixels wide and keep the frame's aspect ratio, so a 640x480 frame
            // gives a height of 120.
            float h1 = 160 * ((float)picEdit.Image.Height / (float)picEdit.Image.Width);
            if (h1 > 255)
            {
                h = 250;
            }
            else
            {
                h = (int)h1;
            }

            imageList1 = new System.Windows.Forms.ImageList();
            listView1.Clear();
            imageList1.ImageSize = new System.Drawing.Size(160, h);
            listView1.LargeImageList = imageList1;

            // Adds at most 999 thumbnails, each labelled with its 1-based number padded to four
            // digits, such as "0001". The loop stops as soon as the frames run out.
            for (int i = 1; i < 1000; i++)
            {
                System.Windows.Forms.ListViewItem item;
                item = new System.Windows.Forms.ListViewItem();
                if (motoimage.Count == i - 1)
                {
                    break;
                }
                imageList1.Images.Add(motoimage[i - 1]);
                item.ImageIndex = i - 1;
                item.Text = i.ToString().PadLeft(4, '0');
                listView1.Items.Add(item);
            }
            label21.Text = "总帧数：" + listView1.Items.Count;

            TopMost = false;

            // Shows frame `editTag` instead of frame 0; `editTag` must be a valid index into
            // `motoimage`.
            if (motoimage[editTag] != null)
                picEdit.Image = motoimage[editTag];
        }

        /// <summary>
        /// Restores the fixed 500x520 normal-size layout. TopMost is set only when `checkBox2` is
        /// checked.
        /// </summary>
        void startWindows()
        {
            WindowState = FormWindowState.Normal;
            if (checkBox2.Checked == true ) {

                TopMost = true;
             }
            this.Width = 500;
            this.Height = 520;
        }

        /// <summary>
        /// `labelwz` previews the typed text live over `picEdit` before buttonwz_Click draws it
        /// into the frames.
        /// </summary>
        private void textBoxwz_TextChanged(object sender, EventArgs e)
        {
            labelwz.Text = textBoxwz.Text;
            labelwz.Visible = true;
        }


        private void buttonwz_Click(object sender, EventArgs e)
        {
            // A selected frame that is not checked first goes through buttonDeleCHECK_Click and is
            // then checked, so the text goes to the selected frame.
            if(listView1.SelectedItems.Count>0&&listView1.SelectedItems[0].Checked!=true)  //当用户没有将其复选时，自动做
            {
                this.buttonDeleCHECK_Click(this, new EventArgs() );
                listView1.SelectedItems[0].Checked = true;
            }

            if (listView1.CheckedItems.Count == 0)
            {
                MessageBox.Show("可以在左侧帧的图片中勾选多张图后再操作。", "未选择帧提示");
                return;
            }

            // The overlay label is hidden because the text is about to be drawn into the frames
            // themselves.
            labelwz.Visible = false;

            tab1select = -1;

            for (int i = 0; i < listView1.CheckedItems.Count; i++)
            {
                System.Drawing.Graphics g = Graphics.FromImage(motoimage[listView1.CheckedItems[i].Index]);
                // Converts from display pixels to image pixels. Example: an 800-wide image shown
                // 400 wide gives dx = 2, so a label at (30,20) is drawn at (60,40) and a 12-point
                // font becomes 24-point. The font size is scaled by `dx` only.
                decimal dx = (decimal)(picEdit.Image.Width) / (decimal)(picEdit.Width);
                decimal dy = (decimal)(picEdit.Image.Height) / (decimal)(picEdit.Height);

                int x = (int)((decimal)(labelwz.Location.X) * dx);
                int y = (int)((decimal)(labelwz.Location.Y) * dy);

                Point p = new Point(x, y);

                Font f = new Font(labelwz.Font.FontFamily, labelwz.Font.Size * (float)dx, labelwz.Font.Style);

                // The optional outline draws two copies at +1 and +2 pixel offsets in
                // `buttoncolor` with alpha 100. The main text is drawn on top with alpha 255 minus
                // the transparency slider value.
                if (checkBoxwz.Checked)
                {
                    Point p1 = new Point(x + 1, y + 1);
                    Point p2 = new Point(x + 2, y + 2);
                    Brush brush1 = new SolidBrush(System.Drawing.Color.FromArgb(100, this.buttoncolor.BackColor));
                    Brush brush2 = new SolidBrush(System.Drawing.Color.FromArgb(100, this.buttoncolor.BackColor));
                    g.DrawString(labelwz.Text, f, brush1, p1);       //描边
                    g.DrawString(labelwz.Text, f, brush2, p2);       //描边
                    brush1.Dispose();
                    brush2.Dispose();
                }
                Brush brush = new SolidBrush(System.Drawing.Color.FromArgb(255 - trackBarZtm.Value, this.buttonFontColor.BackColor));
                g.DrawString(labelwz.Text, f, brush, p);
                g.Dispose();
                brush.Dispose();
                f.Dispose();

                // Frames in `motoimage` are changed in place, so each changed thumbnail is
                // refreshed from its frame index.
                this.refreshListViewW(listView1.CheckedItems[i].Index);
            }
            picEdit.Refresh();

        }
    }
}
