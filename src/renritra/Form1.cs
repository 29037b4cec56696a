/*
 * Records a region of the screen into an array of frames, plays the frames back in a second window
 * and writes them out as an animated GIF. Three capture modes share one pipeline: a fixed area
 * under a framing window, one chosen top-level window, or an area that follows the cursor.
 * Starting a recording fixes the output size with catchScreenSize. A timer then calls captureTag,
 * which has catchScreen grab, annotate and scale one frame into motoimage from index 61 upward,
 * with tagCode as the write position. Preview and save both read motoimage from 61 up to the first
 * null slot, and the save runs on a BackgroundWorker that posts progress back to the form.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Management;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;

using soldatec;
using AliceGif;

namespace renritra 
{
    /// <summary>
    /// Form1 的摘要说明。
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Cursor position in screen coordinates, then shifted to be relative to the captured
        /// bitmap before the cursor is drawn.
        /// </summary>
        private System.Drawing.Point mousePox = new Point();//鼠标位置
        private System.Drawing.Point oldTagmousePox = new Point();//老鼠标位置
        /// <summary>
        /// Cursor position that last moved the follow-mouse source rectangle; later positions are
        /// measured against it to decide whether the rectangle moves again.
        /// </summary>
        private System.Drawing.Point oldMousePox = new Point();//老鼠标中心位置

        /// <summary>
        /// Pixel format for captured bitmaps, chosen again on every frame from comboBoxColor: index
        /// 0 gives 24 bpp and index 1 gives 32 bpp ARGB.
        /// </summary>
        PixelFormat setPixelFormat = PixelFormat.Format24bppRgb;//影片色彩丰富度
        /// <summary>
        /// Counts every tick of timerScreen that is not paused, whether or not a frame was taken.
        /// </summary>
        int timerNum = 1;//鼠标移动次数
        /// <summary>
        /// Read position of the preview playback in motoimage; it starts at 61 because recorded
        /// frames are stored from index 61 upward.
        /// </summary>
        int ik = 61;//GIF动态时间轴
        /// <summary>
        /// Framing window; pic fills it, and in the fixed-area mode the screen under pic is what
        /// gets recorded.
        /// </summary>
        formSetScreen fss = new formSetScreen();//选择窗口对象_录制屏幕对象
        PictureBox pic = new System.Windows.Forms.PictureBox();//图片对象
        /// <summary>
        /// Default ids; Form1_Load overwrites both with the ids returned when F2 and Escape are
        /// registered, and OnHotkey compares against these.
        /// </summary>
        int Hotkey1 = 100;//快捷键控制
        int Hotkey2 = 101;//快捷键控制
        /// <summary>
        /// Preview window; its close is cancelled and it is only hidden, so this one instance is
        /// reused for every preview.
        /// </summary>
        Form2 f2 = new Form2();//预览窗口
        PictureBox pics = new System.Windows.Forms.PictureBox();//预览图片对象

        /// <summary>
        /// Window handle chosen in comboBoxWindow, used by the window mode for GetWindowRect and
        /// for the foreground check in timerScreen_Tick.
        /// </summary>
        int handle;//选定窗体句柄
        /// <summary>
        /// Capture state: 0 means not recording, 1 recording and 2 paused. captureTag stores frames
        /// only at 1, and timerScreen_Tick skips all work at 2.
        /// </summary>
        int main;//录制状态
        /// <summary>
        /// Frame store of 10000 slots, created fresh at each start. Slots below 61 stay empty; the
        /// first null slot from 61 up marks the end of the recording.
        /// </summary>
        Image[] motoimage;//录制的图帧
        /// <summary>
        /// Latest captured or generated image; catchScreen replaces it on every frame and
        /// captureTag copies the reference into motoimage.
        /// </summary>
        Image img;//当前图像

        #region 闻道拆分的内容
        #region 自动加载
        private const int SW_MAXIMIZE = 3;//最大化参数，3
        private const int SW_MINIMIZE = 6;//最小化参数，6
        [DllImport("user32.dll")]
        public static extern int FindWindow(string lpClassName, string lpWindowName);//找到指定窗体
        [DllImport("user32.dll")]
        public static extern bool ShowWindow(int hWnd, int nCmdShow);//显示、隐藏窗体
        #endregion

        #region 获取当前窗体列表
        [DllImport("user32.dll")]
        public static extern int EnumWindows(CallBack x, int y);//获取应用硬件数16进制
        [DllImport("user32")]
        public static extern int GetWindowText(int hwnd, System.Text.StringBuilder lptrString, int nMaxCount);//获取指定16进制的窗体名称
        [DllImport("user32")]
        public static extern int GetParent(int hwnd);//获取指定16进制对象的父层
        [DllImport("user32")]
        public static extern int IsWindowVisible(int hwnd);//判断应用是否在运行状态
        #endregion

        #region 录制方式：指定窗体
        /// <summary>
        /// The Win32 RECT written here is left, top, right, bottom, while Rectangle's fields are X,
        /// Y, Width, Height. After the call, Width holds the right edge and Height the bottom edge,
        /// which is why the code subtracts Left and Top to get the real size.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetWindowRect(    //Y：Left=0, Top=0, Right=1920, Bottom=663；
        int hwnd,
        ref Rectangle lpRect//Rectangle=Left=0, Top=0, Right=1920, Bottom=663；Location={X=0,Y=0} Size={Width=1920, Height=663}
        ); //捕获指定窗体图像
        [DllImport("user32.dll")]
        public static extern IntPtr GetWindow(
        IntPtr hwnd,    // handle of original window
        int cmd    // relationship flag
        );
        //cmd的枚举见：http://msdn.microsoft.com/en-us/library/ms633515(VS.85).aspx#GW_HWNDFIRST
        // cmd用到的几个枚举
        //  GW_HWNDFIRST = 0 返回原窗口在Z轴上的第一个顶级窗口
        //  GW_HWNDLAST = 1 返回原窗口在Z轴上的最后一个顶级窗口
        //  GW_HWNDNEXT = 2 返回原窗口在Z轴上的下一个顶级窗口
        //  GW_HWNDPREV = 3 返回原窗口在Z轴上的上一个顶级窗口
        //  GW_OWNER = 4 返回原窗口的拥有所有者窗口的句柄（如果存在的话）
        //  GW_CHILD = 5 返回原窗口的第一个子窗口句柄
        [DllImport("user32.dll")]
        static extern int GetForegroundWindow();//获取当前窗体
        #endregion

        #region 录制方式：跟随鼠标
        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(ref   Point   lpPoint);//获取鼠标位置
        #endregion

        /// <summary>
        /// Output frame size. It is set by catchScreenSize when recording starts, and every
        /// captured frame is scaled to it, so all frames in one recording share one size.
        /// </summary>
        int imgWidth;//初始化图像宽
        int imgHeight;//初始化图像高
        /// <summary>
        /// Screen origin of the area captured in the fixed-area and window modes, used to make the
        /// cursor position relative to the bitmap.
        /// </summary>
        int mousePX0;
        int mousePY0;
        /// <summary>
        /// Last follow-mouse source rectangle origin; it is reused while the cursor stays inside
        /// the dead zone.
        /// </summary>
        int oldSourceX;//上一次录制图片的位置X点
        int oldSourceY;//上一次录制图片的位置Y点

        /// <summary>
        /// 获取屏幕图像大小
        /// </summary>
        /// <param name="posX"></param>
        /// <param name="posY"></param>
        /// <param name="imgWidth"></param>
        /// <param name="imgHeight"></param>
        private void catchScreenSize(out int posX, out int posY, out int imgWidth, out int imgHeight)
        {
            // Computes the output size and origin for the current mode, and leaves a full-screen
            // or window screenshot in img as a side effect. It must run before capture starts,
            // because catchScreen scales every frame to imgWidth and imgHeight.
            Rectangle rect = new Rectangle();
            Bitmap bitMap = null;
            Graphics graph = null;

            rect = Screen.PrimaryScreen.Bounds;//屏幕的大小捕获
            bitMap = new Bitmap(rect.Width, rect.Height, PixelFormat.Format24bppRgb);
            graph = Graphics.FromImage(bitMap);
            graph.CopyFromScreen(rect.X, rect.Y, 0, 0, rect.Size, CopyPixelOperation.SourceCopy);
            img = bitMap;

            if (comboBoxType.SelectedIndex == 1)//指定窗体录制拉伸问题:指定窗体的大小
            {
                windowRect = new Rectangle();
                GetWindowRect(handle, ref windowRect);//获取一个窗口的大小和位置：Left=0, Top=0, Right=1920, Bottom=663；

                Rectangle des = new Rectangle();
                // For example, Left=100, Top=50 with Right=900 and Bottom=650 stored in Width and
                // Height gives a size of 800x600.
                des.Size = new System.Drawing.Size(windowRect.Width - windowRect.Left, windowRect.Height - windowRect.Top);

                bitMap = new Bitmap(des.Width, des.Height, PixelFormat.Format24bppRgb);
                graph = Graphics.FromImage(bitMap);
                graph.CopyFromScreen(windowRect.Left, windowRect.Top, 0, 0, des.Size, CopyPixelOperation.SourceCopy);
                img = bitMap;
            }

            posX = 0;
            posY = 0;
            imgWidth = img.Width;
            imgHeight = img.Height;

            // In the follow-mouse mode the size comes from the two up-down controls, which
            // pic_ClientSizeChanged keeps in step with the framing window.
            if (comboBoxType.SelectedIndex == 2)
            {
                imgWidth = (int)numericUpDownWidth.Value;
                imgHeight = (int)numericUpDownHeigth.Value;
            }
            // In the fixed-area mode the framing picture box defines both origin and size; posX
            // and posY are used only to draw the marker frame when recording starts.
            if (comboBoxType.SelectedIndex == 0)
            {
                Point tp = pic.PointToScreen(pic.Location);
                posX = tp.X;
                posY = tp.Y;
                imgWidth = pic.Width;
                imgHeight = pic.Height;
            }
        }

        private void catchScreen(out int posX, out int posY, out int imgW, out int imgH)
        {
            // Grabs one frame for the current mode, overlays the cursor and the watermark, and
            // leaves a copy scaled to imgWidth by imgHeight in img. The working bitmap and
            // Graphics are disposed at the end; only the scaled copy survives. If no mode is
            // selected, no branch runs and img keeps its previous image.
            Rectangle rect = new Rectangle();
            Bitmap bitMap = null;
            Graphics graph = null;
            rect = Screen.PrimaryScreen.Bounds;//屏幕的大小捕获

            setPixelFormat = PixelFormat.Format24bppRgb;//24毕在录中非线程
            if (comboBoxColor.SelectedIndex == 0)
            {
                setPixelFormat = PixelFormat.Format24bppRgb;
            }
            if (comboBoxColor.SelectedIndex == 1)
            {
                setPixelFormat = PixelFormat.Format32bppArgb;
            }


            if (comboBoxType.SelectedIndex == 0)//线程方式:
            {
                Rectangle des = new Rectangle();
                // The client origin of pic in screen coordinates, so the green framing area itself
                // is copied, not the window border around it.
                mousePX0 = pic.PointToScreen(new Point(0, 0)).X;
                mousePY0 = pic.PointToScreen(new Point(0, 0)).Y;

                des.Size = new System.Drawing.Size(pic.Width, pic.Height);//裁图的时候这样不会拉伸

                bitMap = new Bitmap(des.Width, des.Height, setPixelFormat);
                graph = Graphics.FromImage(bitMap);
                graph.CopyFromScreen(mousePX0, mousePY0, 0, 0, des.Size, CopyPixelOperation.SourceCopy);
                if (checkBoxMouse.Checked)
                {
                    GetCursorPos(ref mousePox);
                    // The cursor is drawn at its offset inside the captured area; a cursor outside
                    // the area falls outside the bitmap and does not appear.
                    mousePox.X = mousePox.X - mousePX0;
                    mousePox.Y = mousePox.Y - mousePY0;
                    Rectangle mousebBox;
                    mousebBox = new Rectangle(mousePox, Cursor.Size);
                    Cursor.DrawStretched(graph, mousebBox);
                }
                addtitle(graph);
                // Scaling to the size fixed at start keeps frames uniform even if the framing
                // window is resized during recording.
                img = new Bitmap(bitMap, imgWidth, imgHeight);
            }

            if (comboBoxType.SelectedIndex == 1)//指定窗体录制拉伸问题:窗口大小
            {
                windowRect = new Rectangle();
                GetWindowRect(handle, ref windowRect);//获取一个窗口的大小和位置：Left=0, Top=0, Right=1920, Bottom=663；

                Rectangle des = new Rectangle();
                mousePX0 = windowRect.X;
                mousePY0 = windowRect.Y;
                // The window is re-measured every frame, so a moved window is followed; a resized
                // one is stretched back to the size taken at start.
                des.Size = new System.Drawing.Size(windowRect.Width - windowRect.Left, windowRect.Height - windowRect.Top);

                bitMap = new Bitmap(des.Width, des.Height, setPixelFormat);
                graph = Graphics.FromImage(bitMap);
                graph.CopyFromScreen(windowRect.Left, windowRect.Top, 0, 0, des.Size, CopyPixelOperation.SourceCopy);

                if (checkBoxMouse.Checked)
                {
                    GetCursorPos(ref mousePox);
                    mousePox.X = mousePox.X - mousePX0;
                    mousePox.Y = mousePox.Y - mousePY0;
                    Rectangle mousebBox;
                    mousebBox = new Rectangle(mousePox, Cursor.Size);
                    Cursor.DrawStretched(graph, mousebBox);
                }
                addtitle(graph);
                img = new Bitmap(bitMap, imgWidth, imgHeight);
            }
            if (comboBoxType.SelectedIndex == 2)//鼠标录制
            {
                GetCursorPos(ref mousePox);
                int foreGroundWindow = GetForegroundWindow();

                // Centres the source rectangle on the cursor and clamps it to the primary screen.
                // For a 1920x1080 screen and a 580x330 area with the cursor at (1800, 100):
                // sourceX = 1510, which overflows and becomes 1340; sourceY = -65, which becomes
                // 0.
                int sourceX = mousePox.X - imgWidth / 2;
                if (sourceX + imgWidth > rect.Width)
                {
                    sourceX = rect.Width - imgWidth;
                }
                if (sourceX < 0)
                {
                    sourceX = 0;
                }
                int sourceY = mousePox.Y - imgHeight / 2;
                if (sourceY + imgHeight > rect.Height)
                {
                    sourceY = rect.Height - imgHeight;
                }
                if (sourceY < 0)
                {
                    sourceY = 0;
                }

                // Dead zone: the previous rectangle is kept unless the cursor has moved at least a
                // fifth of the area in both axes. With 580x330 that means at least 116 px
                // horizontally and 66 px vertically; otherwise the view stays still.
                if (Math.Abs(oldMousePox.X - mousePox.X) < imgWidth / 5 || Math.Abs(oldMousePox.Y - mousePox.Y) < imgHeight / 5)
                {
                    sourceX = oldSourceX;
                    sourceY = oldSourceY;
                }
                else
                {
                    oldSourceX = sourceX;
                    oldSourceY = sourceY;
                    oldMousePox = mousePox;
                }

                windowRect = new Rectangle();
                Size des = new Size(imgWidth, imgHeight);

                // A change of foreground window restarts the overview count by setting oldtagCode
                // to the current frame index.
                if (oldforeGroundWindowH != foreGroundWindow)
                {
                    oldtagCode = tagCode;
                    oldforeGroundWindowH = foreGroundWindow;
                }

                // For the first workFps/2 frames after a foreground change, and at the start when
                // both counters are 61, the whole screen is captured with a red box marking the
                // close-up area. At 3 fps that is one frame; at 1 fps workFps/2 is 0 and no
                // overview frame is produced.
                if ((tagCode - oldtagCode) < (workFps / 2))
                {
                    bitMap = new Bitmap(rect.Width, rect.Height, setPixelFormat);
                    graph = Graphics.FromImage(bitMap);
                    graph.CopyFromScreen(rect.X, rect.Y, 0, 0, rect.Size, CopyPixelOperation.SourceCopy);
                    // The cursor needs no offset here, because this bitmap covers the whole
                    // primary screen.
                    if (checkBoxMouse.Checked)
                    {
                        Rectangle mousebBox;
                        mousebBox = new Rectangle(mousePox, Cursor.Size);
                        Cursor.DrawStretched(graph, mousebBox);
                    }
                    Pen pen = new Pen(Color.Red, 5);
                    graph.DrawRectangle(pen, sourceX, sourceY, imgWidth, imgHeight);
                    pen.Dispose();
                    forescreen = 1;
                }
                else
                {
                    // The frame after an overview zooms from full screen towards the close-up.
                    // Each pass of the loop disposes the previous bitmap, so only the last pass,
                    // with n = workFps/2 - 1, reaches the frame. At 6 fps and 1920x1080: w =
                    // 1340/3 = 446 and h = 750/3 = 250, so a 1026x580 area is taken and scaled
                    // down to 580x330.
                    if (forescreen == 1)//0.5秒全屏
                    {
                        int n;
                        for (n = 0; n < (workFps / 2); n++)//N秒逐步过渡
                        {
                            int w = (rect.Width - imgWidth) / (n + 1);
                            int h = (rect.Height - imgHeight) / (n + 1);
                            int sX = sourceX - w / 2;
                            int sY = sourceY - h / 2;

                            // The widened area is clamped first at the left and top, then at the
                            // right and bottom, using the same edge rules as the close-up
                            // rectangle.
                            if ((sourceX - w / 2) < 0)
                            {
                                sX = 0;
                            }
                            if ((sourceY - h / 2) < 0)
                            {
                                sY = 0;
                            }
                            if (sX + imgWidth + w > rect.Width)
                            {
                                sX = rect.Width - imgWidth - w;
                            }
                            if (sY + imgHeight + h > rect.Height)
                            {
                                sY = rect.Height - imgHeight - h;
                            }

                            Size des2 = new Size(imgWidth + w, imgHeight + h);
                            graph?.Dispose();
                            bitMap?.Dispose();
                            bitMap = new Bitmap(imgWidth + w, imgHeight + h, setPixelFormat);
                            graph = Graphics.FromImage(bitMap);
                            graph.CopyFromScreen(sX, sY, 0, 0, des2, CopyPixelOperation.SourceCopy);
                            if (checkBoxMouse.Checked)
                            {
                                Rectangle mousebBox;
                                mousebBox = new Rectangle(new Point(mousePox.X - sX, mousePox.Y - sY), Cursor.Size);
                                
                                Cursor.DrawStretched(graph, mousebBox);
                            }
                        }
                        forescreen = 0;
                    }
                    else//特写
                    {
                        // Close-up: the exact source rectangle at output size, with the cursor
                        // shifted to be relative to it.
                        bitMap = new Bitmap(imgWidth, imgHeight, setPixelFormat);
                        graph = Graphics.FromImage(bitMap);
                        graph.CopyFromScreen(sourceX, sourceY, 0, 0, des, CopyPixelOperation.SourceCopy);
                        if (checkBoxMouse.Checked)
                        {
                            mousePox.X = mousePox.X - sourceX;
                            mousePox.Y = mousePox.Y - sourceY;
                            Rectangle mousebBox;
                            mousebBox = new Rectangle(mousePox, Cursor.Size);
                            Cursor.DrawStretched(graph, mousebBox);
                        }
                    }
                }

                // The watermark is drawn before scaling, so on the larger overview and transition
                // bitmaps it is placed by output-size coordinates and then shrunk along with the
                // image.
                addtitle(graph);//生成水印
                img = new Bitmap(bitMap, imgWidth, imgHeight);
            }
            // Null-conditional disposal also covers the case where no mode branch created a
            // bitmap.
            graph?.Dispose();
            bitMap?.Dispose();


            posX = 0;
            posY = 0;
            imgW = img.Width;
            imgH = img.Height;

            oldTagmousePox = mousePox;
        }

        /// <summary>
        /// 加水印
        /// </summary>
        /// <param name="graph"></param>
        private void addtitle(Graphics graph)
        {
            // Draws the title text from textBoxTitle near the bottom-right corner. It is drawn in
            // black at offsets of 1 and 2 px and then in white at the base point, which gives a
            // drop shadow. Positions come from imgWidth and imgHeight: outputs under 500 px wide
            // get a 12-point font 180 px from the right edge, wider ones get 24 points at 380 px.
            if (imgWidth < 500)
            {
                Point titlePox = new Point(imgWidth - 180, imgHeight - 20);
                Point ttp11 = new Point(imgWidth - 180 + 1, imgHeight - 20 + 1);
                Point ttp12 = new Point(imgWidth - 180 + 2, imgHeight - 20 + 2);
                using (Brush backBrush = new SolidBrush(Color.FromArgb(255, Color.Black)), backBrush2 = new SolidBrush(Color.FromArgb(255, Color.Black)), whiteBrush = new SolidBrush(Color.White))
                using (Font font = new Font("黑体", 12))
                {
                    graph.DrawString(textBoxTitle.Text, font, backBrush, ttp11);
                    graph.DrawString(textBoxTitle.Text, font, backBrush2, ttp12);
                    graph.DrawString(textBoxTitle.Text, font, whiteBrush, titlePox);
                }
            }
            else
            {
                Point titlePox = new Point(imgWidth - 380, imgHeight - 40);
                Point ttp21 = new Point(imgWidth - 380 + 1, imgHeight - 40 + 1);
                Point ttp22 = new Point(imgWidth - 380 + 2, imgHeight - 40 + 2);
                using (Brush backBrush = new SolidBrush(Color.FromArgb(255, Color.Black)), backBrush2 = new SolidBrush(Color.FromArgb(255, Color.Black)), whiteBrush = new SolidBrush(Color.White))
                using (Font font = new Font("黑体", 24))
                {
                    graph.DrawString(textBoxTitle.Text, font, backBrush, ttp21);
                    graph.DrawString(textBoxTitle.Text, font, backBrush2, ttp22);
                    graph.DrawString(textBoxTitle.Text, font, whiteBrush, titlePox);
                }
            }
        }
        #endregion
        /// <summary>
        /// Frames per second read from numericUpDownFPS at start (range 1–20). It sets the capture
        /// interval, the preview interval, the GIF frame delay and the overview length.
        /// </summary>
        int workFps;//帧数值

        /// <summary>
        /// 捕获屏幕记录
        /// </summary>
        private void captureTag()
        {
            // Capture errors are swallowed, so a failed grab just yields no frame for that tick
            // and the recording goes on.
            try
            {
                int posX, posY, imgW, imgH;
                catchScreen(out posX, out posY, out imgW, out imgH);//缩放线程_小场景
                if (main == 1)
                {
                    // tagCode is the next free slot; it starts at 61 and grows by one per stored
                    // frame.
                    motoimage[tagCode] = img;
                    tagCode++;
                }

                // When not recording, the grabbed image is shown in the framing picture box
                // instead of being stored.
                if (main == 0)//预览场景
                {
                    pic.Image = img;
                }
            }
            catch (Exception)
            { }
            // Auto-stop once more than numDelay seconds of frames exist. With numDelay 10 and 3
            // fps the limit is 30, so the 31st frame (tagCode 92) triggers the stop. Calling the
            // start button handler stops the recording because its text reads stop while
            // recording. At most 100 × 20 + 1 frames are taken, which fits well inside the
            // 10000-slot array.
            if (tagCode - 61 > numDelay.Value * workFps && main == 1)
            { buttonStartCap_Click(this, new EventArgs()); }
        }

        private void buttonEndCap_Click(object sender, System.EventArgs e)
        {

        }

        #region 预览
        /// <summary>
        /// Foreground window seen on the previous follow-mouse frame; it is reset to 0 at start so
        /// the first frame counts as a change.
        /// </summary>
        int oldforeGroundWindowH;
        /// <summary>
        /// Set to 1 by an overview frame, so the next non-overview frame runs the zoom transition
        /// and clears it.
        /// </summary>
        int forescreen;
        /// <summary>
        /// Value of tagCode when the foreground window last changed; tagCode minus this counts the
        /// frames since that change.
        /// </summary>
        int oldtagCode;

        /// <summary>
        /// 预览的时间轴_预览图帧
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerMouse_Tick(object sender, System.EventArgs e)
        {
            // Shows one stored frame per tick and advances. On reaching the first empty slot, that
            // tick shows nothing and the index wraps to 61, so playback loops.
            if (motoimage[ik] != null)
            {
                pics.Image = motoimage[ik];
                ik++;
            }
            else
            {
                ik = 61;
            }

            // Closing the preview only hides f2, so the timer checks visibility and stops itself.
            if (!f2.Visible)
            {
                timerMouse.Stop();
                buttonShow.Text = "预览";
            }
        }
        #endregion

        #region 窗体列表
        /// <summary>
        /// 枚举窗体的回调，收集可见的顶层窗体
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        public bool Report(int hwnd, int lParam)
        {
            // Callback for EnumWindows. It keeps windows with no parent that are visible and have
            // a non-empty title, and skips this form. Each entry stores the title for display and
            // the handle as a decimal string. Returning true lets enumeration go on to the next
            // window.
            int parent = GetParent(hwnd);
            if (parent == 0 && IsWindowVisible(hwnd) == 1)
            {
                System.Text.StringBuilder windowText = new System.Text.StringBuilder(512);
                GetWindowText(hwnd, windowText, windowText.Capacity);
                if (windowText.Length > 0 && hwnd != (int)this.Handle)
                {
                    windowsList.Add(new TextAndValue(windowText.ToString(), hwnd.ToString()));
                }
            }
            return true;
        }

        private void comboBoxWindow_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected value is the handle string built in Report, parsed back to an int; the
            // label shows the size worked out from the RECT fields as in catchScreenSize.
            string windowValue = comboBoxWindow.SelectedValue.ToString();
            handle = int.Parse(windowValue);
            GetWindowRect(handle, ref windowRect);
            label3.Text = "您选择的窗体宽：" + (windowRect.Width - windowRect.Left) + "像素，高：" + (windowRect.Height - windowRect.Top) + "像素。";
        }

        private void getWindowsList(object sender, EventArgs e)
        {
            // A fresh list is built on each refresh, so closed windows disappear and newly opened
            // ones are added.
            windowsList = new ArrayList();
            EnumWindows(new CallBack(Report), 0);
            // The members are set first: setting DataSource selects the first window and raises
            // SelectedIndexChanged, which reads SelectedValue as the handle.
            comboBoxWindow.DisplayMember = "DisplayText";
            comboBoxWindow.ValueMember = "RealValue";
            comboBoxWindow.DataSource = windowsList;
        }

        /// <summary>
        /// 录制的时间轴_每帧捕获
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerScreen_Tick(object sender, EventArgs e)
        {
            // While paused nothing is captured and timerNum does not advance.
            if (main == 2)//暂停中
            {
                return;
            }
            int foreGroundWindow = GetForegroundWindow();
            // In the window mode, frames are taken only while the window in handle is in the
            // foreground. Other ticks produce nothing and only advance timerNum. The follow-mouse
            // mode records whatever is in front and shows an overview when that changes.
            if (comboBoxType.SelectedIndex == 1 && handle == foreGroundWindow)
            {
                captureTag();
            }
            if (comboBoxType.SelectedIndex == 0)
            {
                captureTag();
            }
            if (comboBoxType.SelectedIndex == 2)
            {
                captureTag();
            }
            timerNum++;
        }
        #endregion


        #region atuo add
        System.Windows.Forms.Button buttonStartCap;
        System.Windows.Forms.Timer timerMouse;
        System.Windows.Forms.Timer timerScreen;
        System.Windows.Forms.TabControl tabControlMain;
        System.Windows.Forms.TabPage tabPageCap;
        System.Windows.Forms.TabPage tabPageMange;
        System.Windows.Forms.ComboBox comboBoxColor;
        System.Windows.Forms.Label label9;
        System.Windows.Forms.Label label8;
        System.Windows.Forms.Label label7;
        System.Windows.Forms.NumericUpDown numericUpDownFPS;

        System.Windows.Forms.CheckBox checkBoxMouse;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.ComboBox comboBoxType;
        System.Windows.Forms.ComboBox comboBoxWindow;
        System.Windows.Forms.GroupBox groupBox1;
        System.Windows.Forms.GroupBox groupBox3;
        System.ComponentModel.BackgroundWorker backgroundWorkerSave;
        System.Windows.Forms.TabControl tabControlStep2;
        System.Windows.Forms.TabPage tabPage1;
        System.Windows.Forms.Label label10;
        System.Windows.Forms.TabPage tabPage2;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.Button Btnfresh;
        System.Windows.Forms.TabPage tabPage3;
        System.Windows.Forms.Button buttonSetSCREEN;
        System.Windows.Forms.Label label6;
        System.Windows.Forms.Label label4;
        System.Windows.Forms.NumericUpDown numericUpDownHeigth;
        System.Windows.Forms.Label label5;
        System.Windows.Forms.NumericUpDown numericUpDownWidth;
        System.Windows.Forms.Button buttonSet;
        System.Windows.Forms.Button buttonShow;
        System.Windows.Forms.NumericUpDown numDelay;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.Label label12;
        System.Windows.Forms.Label label15;
        System.Windows.Forms.Label label16;
        System.Windows.Forms.NumericUpDown numQxd;
        System.Windows.Forms.Label label17;
        System.Windows.Forms.Label label19;
        System.Windows.Forms.Label label18;
        System.Windows.Forms.NotifyIcon notifyIcon1;
        System.Windows.Forms.StatusStrip statusStrip1;

        #endregion
        System.Windows.Forms.Label label13;
        System.Windows.Forms.TextBox textBoxTitle;
        System.Windows.Forms.Button buttonTitle;

        System.Windows.Forms.Button buttonPause;


        //////////////////////////
        public Form1()
        {
            // Only builds the controls; hotkeys, the preview window and the framing window are
            // wired in Form1_Load.
            InitializeComponent();
        }
        #region 获取CPU序列号

        /// <summary>
        /// CPU序列号
        /// </summary>
        /// <returns>CPU序列号</returns>
        public static string GetCPUSerialNumber()
        {
            // Returns the ProcessorId of the first Win32_Processor instance found through WMI. If
            // the query throws, the message is written to the console and the initial value of
            // cpuInfo is returned.
            string cpuInfo = "aaaaaaaaaaa"; //cpu序列号  
            try
            {
                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc2 = mc.GetInstances();
                foreach (ManagementObject mo in moc2)
                {
                    cpuInfo = mo["ProcessorId"].ToString();
                    break;
                }
                mc.Dispose();
                moc2.Dispose();
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message.ToString());
            }
            return cpuInfo;
        }

        #endregion

        #region 主窗口读取

        /// <summary>
        /// 快捷键捕获处理
        /// </summary>
        /// <param name="HotkeyID"></param>
        public void OnHotkey(int HotkeyID)
        {
            // Dispatches the registered hotkeys: the id returned for F2 toggles recording, and the
            // id for Escape toggles pause.
            if (HotkeyID == Hotkey1)
            {
                buttonStartCap_Click(this, new EventArgs());
            }
            if (HotkeyID == Hotkey2)
            {
                buttonPause_Click(this, new EventArgs());
            }
        }
        /// <summary>
        /// 窗体加载完成后的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // Registers F2 and Escape on this form's handle and keeps the returned ids in Hotkey1
            // and Hotkey2, which OnHotkey compares against.
            hotkey = new Hotkey(this.Handle);//在Form_Load的时候注册热键
            Hotkey1 = hotkey.RegisterHotkey(Keys.F2, Hotkey.KeyFlags.None);
            Hotkey2= hotkey.RegisterHotkey(Keys.Escape, Hotkey.KeyFlags.None);
            hotkey.OnHotkey += new HotkeyEventHandler(OnHotkey);

            MYdes mds = new MYdes();
            mds.IV = "YOUR_IV_";
            mds.Key = "YOUR_KEY";
            string strcpu = "";
            try
            {
                // A stored setting is decrypted with MYdes. If decryption throws, strcpu stays
                // empty, and the comparison below then fails unless GetCPUSerialNumber also
                // returns an empty string.
                strcpu = mds.Decrypt(renritra.Properties.Settings.Default.ccpu);
            }
            catch (Exception) { }
            // On a match softpb becomes 1, which stops textBoxTitle_TextChanged from resetting the
            // watermark text, and button1 is hidden.
            if (strcpu == GetCPUSerialNumber())
            {
                this.Text = "闻道动图专家专业版1.1";
                softpb = 1;
                button1.Visible = false;
            }
            // The preview picture box fills f2 and zooms, so frames keep their aspect ratio at any
            // window size; its mouse handlers let f2 be dragged by its content.
            f2.Controls.Add(pics);
            pics.Dock = DockStyle.Fill;
            pics.SizeMode = PictureBoxSizeMode.Zoom;
            pics.MouseMove += new MouseEventHandler(pics_MouseMove);
            pics.MouseDown += new MouseEventHandler(pics_MouseDown);
            pics.MouseUp += new MouseEventHandler(pics_MouseUp);            

            progressBar1.Visible = false;
            label14.Visible = false;

            // Setting the mode index raises SelectedIndexChanged, which runs
            // comboBoxType_SelectionChangeCommitted; at index 0 that selects the first step tab
            // and computes the capture size.
            comboBoxType.SelectedIndex = 0;//默认指定位置
            comboBoxColor.SelectedIndex = 0;//产生文件色彩丰富度
            buttonPause.Enabled = false;//暂停按钮职能
            buttonShow.Enabled = false;//预览保存系按钮
            buttonTitle.Enabled = false;//保存按钮

            int posX, posY;
            // Called here before pic is placed in fss, so the pic measurements taken now come from
            // the unparented picture box.
            catchScreenSize(out posX, out posY, out imgWidth, out imgHeight);//获取取景窗口大小

            fss.Controls.Add(pic);
            pic.Dock = DockStyle.Fill;
            fss.FormClosing += new FormClosingEventHandler(fss_FormClosing);
            fss.Move += new EventHandler(fss_Move);

            pic.MouseDown += new MouseEventHandler(pic_MouseDown);
            pic.MouseUp += new MouseEventHandler(pic_MouseUp);
            pic.MouseMove += new MouseEventHandler(pic_MouseMove);
            pic.DoubleClick += new EventHandler(pic_DoubleClick);
            f2.FormClosing += new FormClosingEventHandler(f2_FormClosing);
            pic.ClientSizeChanged += new EventHandler(pic_ClientSizeChanged);

            Point p = pic.PointToScreen(new Point(0, 0));
            label1.Text = "绿框取景位于(X:" + p.X.ToString() + " Y:" + p.Y.ToString() + ")，宽：" + pic.Width.ToString() + "像素，高：" + pic.Height.ToString() + "像素。";
            label15.Text = "绿框取景位于(X:" + p.X.ToString() + " Y:" + p.Y.ToString() + ")，宽：" + pic.Width.ToString() + "像素，高：" + pic.Height.ToString() + "像素。"; 
        }

        /// <summary>
        /// Drag state for the framing window: the screen point where the button went down and the
        /// window location at that moment.
        /// </summary>
        Point picdP = new Point();//图库鼠标点位置
        Point picwp = new Point();//图库窗体位置
        bool picdown;//鼠标按下

        private void pic_MouseMove(object sender, MouseEventArgs e)
        {
            if (picdown)
            {
                // Moves the window by the cursor's travel since mouse-down. For example, down at
                // (500, 400) with fss at (300, 200), then moving to (520, 390), puts fss at (320,
                // 190).
                Point mp = pic.PointToScreen(e.Location);
                fss.Location = new System.Drawing.Point(picwp.X + (mp.X - picdP.X), picwp.Y + (mp.Y - picdP.Y));
            }
        }
        private void pic_MouseUp(object sender, MouseEventArgs e)
        {
            picdown = false;
        }
        private void pic_MouseDown(object sender, MouseEventArgs e)
        {
            picdP = pic.PointToScreen(e.Location);
            picdown = true;
            picwp = fss.Location;
            pic.Cursor = Cursors.Hand;
        }

        Point picsdP = new Point();//图库鼠标点位置
        Point picswp = new Point();//图库窗体位置
        bool picsdown;//鼠标按下
        
        private void pics_MouseMove(object sender, MouseEventArgs e)
        {
            if (picsdown)
            {
                // Same drag rule as pic_MouseMove, applied to the preview window.
                Point mp = pics.PointToScreen(e.Location);
                f2.Location = new System.Drawing.Point(picswp.X + (mp.X - picsdP.X), picswp.Y + (mp.Y - picsdP.Y));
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

        /// <summary>
        /// Double-clicking the framing area acts like the framing button, which hides it when it is
        /// showing.
        /// </summary>
        private void pic_DoubleClick(object sender, EventArgs e)
        {
            buttonSet_Click(this, new EventArgs());
        }
        private void f2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps f2 alive for the next preview; playback stops with it.
            e.Cancel = true;
            timerMouse.Stop();
            f2.Hide();
            return;
        }

        private void fss_Move(object sender, EventArgs e)
        {
            // Refreshes both location labels with the screen origin and size of the framing area.
            Point p = pic.PointToScreen(new Point(0, 0));
            label1.Text = "绿框取景位于(X:" + p.X.ToString() + " Y:" + p.Y.ToString() + ")，宽：" + pic.Width.ToString() + "像素，高：" + pic.Height.ToString() + "像素。";
            label15.Text = "绿框取景位于(X:" + p.X.ToString() + " Y:" + p.Y.ToString() + ")，宽：" + pic.Width.ToString() + "像素，高：" + pic.Height.ToString() + "像素。";
        }

        #region 录制选项
        private void comboBoxType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Also wired to SelectedIndexChanged. It switches the step tab to match the mode;
            // index 1 re-enumerates windows, and index 0 recomputes the capture size from the
            // framing area.
            if (comboBoxType.SelectedIndex == 1)
            {
                getWindowsList(comboBoxType, e);
                tabControlStep2.SelectedIndex = 1;
            }
            if (comboBoxType.SelectedIndex == 2)
            {
                tabControlStep2.SelectedIndex = 2;
            }
            if (comboBoxType.SelectedIndex == 0)
            {
                tabControlStep2.SelectedIndex = 0;

                int posX, posY;
                catchScreenSize(out posX, out posY, out imgWidth, out imgHeight);//获取取景窗口大小
            }
        }

        private void tabControlStep2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the combo box in step when the user picks a tab directly, then applies that
            // mode's setup.
            comboBoxType.SelectedIndex = tabControlStep2.SelectedIndex;
            comboBoxType_SelectionChangeCommitted(tabControlStep2, e);
        }

        private void buttonSetSCREEN_Click(object sender, EventArgs e)
        {
            fss.Show();
        }
        #endregion


        /// <summary>
        /// 取景后的屏幕调整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_ClientSizeChanged(object sender, EventArgs e)
        {
            // Copies the framing area size into the follow-mouse width and height fields.
            // NumericUpDown throws if the value is outside its range, which for these two is
            // 0–10000.
            numericUpDownWidth.Value = ((PictureBox)sender).Size.Width;
            numericUpDownHeigth.Value = ((PictureBox)sender).Size.Height;

            Point p = pic.PointToScreen(new Point(0, 0));
            label1.Text = "绿框取景位于(X:" + p.X.ToString() + " Y:" + p.Y.ToString() + ")，宽：" + pic.Width.ToString() + "像素，高：" + pic.Height.ToString() + "像素。";
            label15.Text = "绿框取景位于(X:" + p.X.ToString() + " Y:" + p.Y.ToString() + ")，宽：" + pic.Width.ToString() + "像素，高：" + pic.Height.ToString() + "像素。";
        }

        /// <summary>
        /// 退出取景窗体进入录制状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fss_FormClosing(object sender, EventArgs e)
        {
            // Resets the framing button and re-enables the start buttons, and reports the final
            // framing position in label1.
            fss.Hide();
            buttonSet.Text = "取景";
            buttonSetSCREEN.Enabled = true;
            buttonStartCap.Enabled = true;
            Point p = pic.PointToScreen(new Point(0, 0));
            label1.Text = "取景点(X:" + p.X.ToString() + " Y:" + p.Y.ToString() + ")的宽：" + pic.Width.ToString() + "像素，高：" + pic.Height.ToString() + "像素。";
        }
        #endregion



        #region 开始录制
        private void buttonPause_Click(object sender, EventArgs e)
        {
            // Toggles on the button's own text, so text and state must stay paired: pause sets
            // main to 2 and resume sets it back to 1. Any other text does nothing.
            switch (buttonPause.Text)
            {
                case "暂停":
                    {
                        buttonPause.Text = "继续";
                        M3.Text = "继续";
                        labelReady.Text = "暂停中，可点击继续或停止完成您的录像。";
                        main = 2;
                        break;
                    }
                case "继续":
                    {
                        main = 1;
                        buttonPause.Text = "暂停";
                        M3.Text = "暂停";
                        labelReady.Text = "录像中……";
                        break;
                    }
                default:
                    break;
            }

        }

        /// <summary>
        /// 开始录制GIF
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonStartCap_Click(object sender, EventArgs e)
        {
            // Resets the pause button's text on every call, so a paused recording that is stopped
            // starts the next one unpaused.
            buttonPause.Text = "暂停";

            // One handler both starts and stops, chosen by the button's current text; the F2
            // hotkey, the tray menu item and the auto-stop in captureTag all call it.
            switch (buttonStartCap.Text)
            {
                case "录像"://执行录像开始

                    // Unless the framing window should stay visible, buttonSet_Click toggles it,
                    // which hides it when it is showing.
                    if (fss.Visible && !checkBox1.Checked)
                    {
                        buttonSet_Click(this, new EventArgs());
                    }//看取景窗口在哪里
                    if (checkBox1.Checked)
                    {
                        fss.Show();
                    }
                    buttonSet.Text = "取景";
                    labelReady.Text = "录像中……";

                    // Counters start at 61, the first frame slot. oldtagCode equals tagCode and
                    // oldforeGroundWindowH is 0, so the follow-mouse mode opens with an overview
                    // frame.
                    tagCode = 61;//停顿6秒计数
                    oldtagCode = 61;
                    oldforeGroundWindowH = 0;
                    buttonStartCap.BackColor = Color.Orange;
                    workFps = (int)numericUpDownFPS.Value;
                    int posX, posY;
                    // Must come before the timer starts, because each frame is scaled to the size
                    // set here.
                    catchScreenSize(out posX, out posY, out imgWidth, out imgHeight);//获取取景窗口大小.发开始录的时候就要计算。不然里面看不到东西      

                    if (comboBoxType.SelectedIndex == 0)//指定位置录制方式
                    {
                        // Reversible (XOR) frames are drawn straight on the screen around the
                        // fixed area, two of them at 2 and 3 px outside it.
                        ControlPaint.DrawReversibleFrame(new Rectangle(posX - 2, posY - 2, imgWidth + 4, imgHeight + 4), Color.Transparent, FrameStyle.Thick);
                        ControlPaint.DrawReversibleFrame(new Rectangle(posX - 3, posY - 3, imgWidth + 6, imgHeight + 6), Color.OrangeRed, FrameStyle.Thick);
                    }

                    // Each recording starts from an empty array, so frames from a previous
                    // recording are discarded.
                    motoimage = null;
                    motoimage = new Image[10000];
                    main = 1;//开始
                    buttonPause.Enabled = true;//暂停
                    titleAdd();//加水印

                    // The interval in milliseconds is integer-divided: 3 fps gives 333 ms and 20
                    // fps gives 50 ms.
                    timerScreen.Interval = 1000 / workFps;//设置每帧的时间长短
                    timerScreen.Start();
                    buttonStartCap.Text = "停止录像";
                    M2.Text = "停止录像";
                    break;
                case "停止录像"://执行录像结束：
                    // Stopping keeps the frames in motoimage for preview and save, and turns off
                    // always-on-top for the main form.
                    timerScreen.Stop();
                    TopMost = false;
                    fss.Hide();
                    this.Show();
                    buttonPause.Enabled = false;
                    buttonStartCap.Enabled = true;
                    buttonShow.Enabled = true;
                    buttonTitle.Enabled = true;
                    labelReady.Text = "录像结束，请预览或保存";
                    buttonStartCap.Text = "录像";
                    M2.Text = "录像";
                    buttonStartCap.BackColor = Color.Transparent;
                    break;

            }

        }



        #endregion
        #region 结束录制


        #region 基本函数


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds and lays out all controls. Several handlers are shared: comboBoxType's
        /// SelectedIndexChanged runs comboBoxType_SelectionChangeCommitted, buttonShow runs
        /// button1_Click, button1 runs textBoxTitle_TextChanged, and the tray menu items call the
        /// same handlers as the buttons. The form starts always-on-top.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.timerMouse = new System.Windows.Forms.Timer(this.components);
            this.timerScreen = new System.Windows.Forms.Timer(this.components);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageCap = new System.Windows.Forms.TabPage();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.numQxd = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numDelay = new System.Windows.Forms.NumericUpDown();
            this.buttonShow = new System.Windows.Forms.Button();
            this.buttonSet = new System.Windows.Forms.Button();
            this.buttonTitle = new System.Windows.Forms.Button();
            this.buttonPause = new System.Windows.Forms.Button();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.buttonStartCap = new System.Windows.Forms.Button();
            this.tabPageMange = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tabControlStep2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label19 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Btnfresh = new System.Windows.Forms.Button();
            this.comboBoxWindow = new System.Windows.Forms.ComboBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label18 = new System.Windows.Forms.Label();
            this.buttonSetSCREEN = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownHeigth = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.checkBoxMouse = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxColor = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownFPS = new System.Windows.Forms.NumericUpDown();
            this.backgroundWorkerSave = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.M1 = new System.Windows.Forms.ToolStripMenuItem();
            this.M2 = new System.Windows.Forms.ToolStripMenuItem();
            this.M3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.M4 = new System.Windows.Forms.ToolStripMenuItem();
            this.M5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.退出 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelReady = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.tabControlMain.SuspendLayout();
            this.tabPageCap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQxd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelay)).BeginInit();
            this.tabPageMange.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabControlStep2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeigth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFPS)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerMouse
            // 
            this.timerMouse.Interval = 10;
            this.timerMouse.Tick += new System.EventHandler(this.timerMouse_Tick);
            // 
            // timerScreen
            // 
            this.timerScreen.Tick += new System.EventHandler(this.timerScreen_Tick);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControlMain.Controls.Add(this.tabPageCap);
            this.tabControlMain.Controls.Add(this.tabPageMange);
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(471, 266);
            this.tabControlMain.TabIndex = 19;
            // 
            // tabPageCap
            // 
            this.tabPageCap.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageCap.Controls.Add(this.checkBox2);
            this.tabPageCap.Controls.Add(this.linkLabel2);
            this.tabPageCap.Controls.Add(this.linkLabel1);
            this.tabPageCap.Controls.Add(this.checkBox1);
            this.tabPageCap.Controls.Add(this.label11);
            this.tabPageCap.Controls.Add(this.label17);
            this.tabPageCap.Controls.Add(this.label16);
            this.tabPageCap.Controls.Add(this.numQxd);
            this.tabPageCap.Controls.Add(this.label14);
            this.tabPageCap.Controls.Add(this.progressBar1);
            this.tabPageCap.Controls.Add(this.label12);
            this.tabPageCap.Controls.Add(this.label1);
            this.tabPageCap.Controls.Add(this.numDelay);
            this.tabPageCap.Controls.Add(this.buttonShow);
            this.tabPageCap.Controls.Add(this.buttonSet);
            this.tabPageCap.Controls.Add(this.buttonTitle);
            this.tabPageCap.Controls.Add(this.buttonPause);
            this.tabPageCap.Controls.Add(this.textBoxTitle);
            this.tabPageCap.Controls.Add(this.label13);
            this.tabPageCap.Controls.Add(this.buttonStartCap);
            this.tabPageCap.Location = new System.Drawing.Point(4, 22);
            this.tabPageCap.Name = "tabPageCap";
            this.tabPageCap.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCap.Size = new System.Drawing.Size(463, 240);
            this.tabPageCap.TabIndex = 0;
            this.tabPageCap.Text = "动画录制";
            this.toolTip1.SetToolTip(this.tabPageCap, "通过录制屏幕上图文、视频快速生成gif动图。");
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Location = new System.Drawing.Point(340, 3);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(108, 16);
            this.checkBox2.TabIndex = 45;
            this.checkBox2.Text = "窗口总在最前面";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(9, 226);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(101, 12);
            this.linkLabel2.TabIndex = 44;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "新版本下载与帮助";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(125, 227);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(323, 12);
            this.linkLabel1.TabIndex = 43;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "软件研发：福州闻道-中国抽奖软件、销售管理软件的提供商";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(130, 6);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(120, 16);
            this.checkBox1.TabIndex = 42;
            this.checkBox1.Text = "录像时保留取景框";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(128, 137);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(113, 12);
            this.label11.TabIndex = 41;
            this.label11.Text = "没有保存过的文件。";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(264, 99);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(119, 12);
            this.label17.TabIndex = 40;
            this.label17.Text = "%；比例小文件就小。";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(128, 99);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 12);
            this.label16.TabIndex = 39;
            this.label16.Text = "清晰度调节：";
            // 
            // numQxd
            // 
            this.numQxd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numQxd.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.numQxd.Location = new System.Drawing.Point(208, 95);
            this.numQxd.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numQxd.Name = "numQxd";
            this.numQxd.Size = new System.Drawing.Size(50, 23);
            this.numQxd.TabIndex = 38;
            this.numQxd.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(25, 203);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 37;
            this.label14.Text = "保存进度：";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(96, 205);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(348, 10);
            this.progressBar1.TabIndex = 36;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(264, 59);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 12);
            this.label12.TabIndex = 35;
            this.label12.Text = "后自动停止。";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(128, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 33;
            this.label1.Text = "label1";
            // 
            // numDelay
            // 
            this.numDelay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numDelay.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.numDelay.Location = new System.Drawing.Point(207, 55);
            this.numDelay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDelay.Name = "numDelay";
            this.numDelay.Size = new System.Drawing.Size(51, 23);
            this.numDelay.TabIndex = 32;
            this.numDelay.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // buttonShow
            // 
            this.buttonShow.Image = ((System.Drawing.Image)(resources.GetObject("buttonShow.Image")));
            this.buttonShow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonShow.Location = new System.Drawing.Point(27, 89);
            this.buttonShow.Name = "buttonShow";
            this.buttonShow.Size = new System.Drawing.Size(95, 32);
            this.buttonShow.TabIndex = 31;
            this.buttonShow.Text = "预览";
            this.buttonShow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.buttonShow, "您可以预览您录制的动图。");
            this.buttonShow.UseVisualStyleBackColor = true;
            this.buttonShow.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonSet
            // 
            this.buttonSet.BackColor = System.Drawing.Color.Transparent;
            this.buttonSet.Image = ((System.Drawing.Image)(resources.GetObject("buttonSet.Image")));
            this.buttonSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSet.Location = new System.Drawing.Point(29, 6);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(93, 35);
            this.buttonSet.TabIndex = 30;
            this.buttonSet.Text = "取景";
            this.buttonSet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.buttonSet, "弹出取景窗口，初始时绿色部分为要录的屏幕。\r\n窗口与普通窗口一样可拖大小和位置。");
            this.buttonSet.UseVisualStyleBackColor = false;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // buttonTitle
            // 
            this.buttonTitle.Image = ((System.Drawing.Image)(resources.GetObject("buttonTitle.Image")));
            this.buttonTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonTitle.Location = new System.Drawing.Point(27, 127);
            this.buttonTitle.Name = "buttonTitle";
            this.buttonTitle.Size = new System.Drawing.Size(95, 32);
            this.buttonTitle.TabIndex = 28;
            this.buttonTitle.Text = "保存";
            this.buttonTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.buttonTitle, "点这样您可以保存录好的动图，并自动查看。");
            this.buttonTitle.UseVisualStyleBackColor = true;
            this.buttonTitle.Click += new System.EventHandler(this.buttonTitle_Click);
            // 
            // buttonPause
            // 
            this.buttonPause.Image = ((System.Drawing.Image)(resources.GetObject("buttonPause.Image")));
            this.buttonPause.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPause.Location = new System.Drawing.Point(130, 48);
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.Size = new System.Drawing.Size(71, 35);
            this.buttonPause.TabIndex = 26;
            this.buttonPause.Text = "暂停";
            this.buttonPause.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.buttonPause, "暂停的动图录像，快捷键：ESC。\r\n。");
            this.buttonPause.UseVisualStyleBackColor = true;
            this.buttonPause.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(96, 177);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(352, 21);
            this.textBoxTitle.TabIndex = 24;
            this.textBoxTitle.Text = "动图专家-福州闻道出品";
            this.toolTip1.SetToolTip(this.textBoxTitle, "注册后可以修改本信息。");
            this.textBoxTitle.TextChanged += new System.EventHandler(this.textBoxTitle_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(25, 180);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 23;
            this.label13.Text = "水印信息：";
            // 
            // buttonStartCap
            // 
            this.buttonStartCap.BackColor = System.Drawing.Color.Transparent;
            this.buttonStartCap.Image = ((System.Drawing.Image)(resources.GetObject("buttonStartCap.Image")));
            this.buttonStartCap.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStartCap.Location = new System.Drawing.Point(29, 48);
            this.buttonStartCap.Name = "buttonStartCap";
            this.buttonStartCap.Size = new System.Drawing.Size(93, 35);
            this.buttonStartCap.TabIndex = 0;
            this.buttonStartCap.Text = "录像";
            this.buttonStartCap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.buttonStartCap, "开始录像和停止录像，快捷键：F2。");
            this.buttonStartCap.UseVisualStyleBackColor = false;
            this.buttonStartCap.Click += new System.EventHandler(this.buttonStartCap_Click);
            // 
            // tabPageMange
            // 
            this.tabPageMange.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageMange.Controls.Add(this.button1);
            this.tabPageMange.Controls.Add(this.groupBox3);
            this.tabPageMange.Controls.Add(this.groupBox1);
            this.tabPageMange.Location = new System.Drawing.Point(4, 22);
            this.tabPageMange.Name = "tabPageMange";
            this.tabPageMange.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMange.Size = new System.Drawing.Size(463, 240);
            this.tabPageMange.TabIndex = 1;
            this.tabPageMange.Text = "高级设置";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tabControlStep2);
            this.groupBox3.Controls.Add(this.checkBoxMouse);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.comboBoxType);
            this.groupBox3.Location = new System.Drawing.Point(21, 90);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(403, 144);
            this.groupBox3.TabIndex = 21;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "录制方式";
            // 
            // tabControlStep2
            // 
            this.tabControlStep2.Controls.Add(this.tabPage1);
            this.tabControlStep2.Controls.Add(this.tabPage2);
            this.tabControlStep2.Controls.Add(this.tabPage3);
            this.tabControlStep2.Location = new System.Drawing.Point(5, 38);
            this.tabControlStep2.Name = "tabControlStep2";
            this.tabControlStep2.SelectedIndex = 0;
            this.tabControlStep2.Size = new System.Drawing.Size(396, 100);
            this.tabControlStep2.TabIndex = 19;
            this.tabControlStep2.SelectedIndexChanged += new System.EventHandler(this.tabControlStep2_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Azure;
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(388, 74);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "指定位置";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(31, 41);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(0, 12);
            this.label15.TabIndex = 14;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(29, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(185, 12);
            this.label10.TabIndex = 13;
            this.label10.Text = "当前您选定的是指定位置录制式。";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.Btnfresh);
            this.tabPage2.Controls.Add(this.comboBoxWindow);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(388, 74);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "选定窗体";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(11, 59);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(197, 12);
            this.label19.TabIndex = 17;
            this.label19.Text = "本方式下，点击其它软件开始录像。";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "label3";
            // 
            // Btnfresh
            // 
            this.Btnfresh.Location = new System.Drawing.Point(337, 32);
            this.Btnfresh.Name = "Btnfresh";
            this.Btnfresh.Size = new System.Drawing.Size(39, 23);
            this.Btnfresh.TabIndex = 8;
            this.Btnfresh.Text = "刷新";
            this.Btnfresh.Click += new System.EventHandler(this.getWindowsList);
            this.Btnfresh.UseVisualStyleBackColor = true;
            // 
            // comboBoxWindow
            // 
            this.comboBoxWindow.FormattingEnabled = true;
            this.comboBoxWindow.Location = new System.Drawing.Point(10, 6);
            this.comboBoxWindow.Name = "comboBoxWindow";
            this.comboBoxWindow.Size = new System.Drawing.Size(366, 20);
            this.comboBoxWindow.TabIndex = 5;
            this.comboBoxWindow.SelectedIndexChanged += new System.EventHandler(this.comboBoxWindow_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label18);
            this.tabPage3.Controls.Add(this.buttonSetSCREEN);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.numericUpDownHeigth);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.numericUpDownWidth);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(388, 74);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "跟随鼠标";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(15, 50);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(197, 12);
            this.label18.TabIndex = 16;
            this.label18.Text = "本方式下，点击其它软件开始录像。";
            // 
            // buttonSetSCREEN
            // 
            this.buttonSetSCREEN.Location = new System.Drawing.Point(218, 45);
            this.buttonSetSCREEN.Name = "buttonSetSCREEN";
            this.buttonSetSCREEN.Size = new System.Drawing.Size(147, 23);
            this.buttonSetSCREEN.TabIndex = 15;
            this.buttonSetSCREEN.Text = "录像窗口大小设置";
            this.buttonSetSCREEN.UseVisualStyleBackColor = true;
            this.buttonSetSCREEN.Click += new System.EventHandler(this.buttonSetSCREEN_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(363, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 14;
            this.label6.Text = "像素。";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "窗口大小：宽度";
            // 
            // numericUpDownHeigth
            // 
            this.numericUpDownHeigth.Location = new System.Drawing.Point(271, 16);
            this.numericUpDownHeigth.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownHeigth.Name = "numericUpDownHeigth";
            this.numericUpDownHeigth.Size = new System.Drawing.Size(86, 21);
            this.numericUpDownHeigth.TabIndex = 1;
            this.numericUpDownHeigth.Value = new decimal(new int[] { 330, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(200, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = "像素，高度";
            // 
            // numericUpDownWidth
            // 
            this.numericUpDownWidth.Location = new System.Drawing.Point(108, 16);
            this.numericUpDownWidth.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownWidth.Name = "numericUpDownWidth";
            this.numericUpDownWidth.Size = new System.Drawing.Size(86, 21);
            this.numericUpDownWidth.TabIndex = 0;
            this.numericUpDownWidth.Value = new decimal(new int[] { 580, 0, 0, 0 });
            // 
            // checkBoxMouse
            // 
            this.checkBoxMouse.AutoSize = true;
            this.checkBoxMouse.Checked = true;
            this.checkBoxMouse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMouse.Location = new System.Drawing.Point(281, 17);
            this.checkBoxMouse.Name = "checkBoxMouse";
            this.checkBoxMouse.Size = new System.Drawing.Size(120, 16);
            this.checkBoxMouse.TabIndex = 12;
            this.checkBoxMouse.Text = "同步录制鼠标活动";
            this.checkBoxMouse.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "录像方式：";
            // 
            // comboBoxType
            // 
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Items.AddRange(new object[] {
            "指定位置",
            "选定窗体",
            "跟随鼠标"});
            this.comboBoxType.Location = new System.Drawing.Point(77, 14);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(163, 20);
            this.comboBoxType.TabIndex = 9;
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectionChangeCommitted);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxColor);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.numericUpDownFPS);
            this.groupBox1.Location = new System.Drawing.Point(21, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(401, 78);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "质量选项";
            // 
            // comboBoxColor
            // 
            this.comboBoxColor.FormattingEnabled = true;
            this.comboBoxColor.Items.AddRange(new object[] {
            "普通颜色数",
            "全色调还原"});
            this.comboBoxColor.Location = new System.Drawing.Point(67, 51);
            this.comboBoxColor.Name = "comboBoxColor";
            this.comboBoxColor.Size = new System.Drawing.Size(121, 20);
            this.comboBoxColor.TabIndex = 21;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 54);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 20;
            this.label9.Text = "2.颜色：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 28);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 19;
            this.label8.Text = "1.帧数：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(116, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(269, 12);
            this.label7.TabIndex = 18;
            this.label7.Text = "（值越小，生成的录像文件越小，但流畅性差。）";
            // 
            // numericUpDownFPS
            // 
            this.numericUpDownFPS.Location = new System.Drawing.Point(67, 26);
            this.numericUpDownFPS.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDownFPS.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownFPS.Name = "numericUpDownFPS";
            this.numericUpDownFPS.Size = new System.Drawing.Size(43, 21);
            this.numericUpDownFPS.TabIndex = 17;
            this.numericUpDownFPS.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // backgroundWorkerSave
            // 
            this.backgroundWorkerSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerSave_DoWork);
            this.backgroundWorkerSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerSave_RunWorkerCompleted);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipText = "闻道动图专家在这里";
            this.notifyIcon1.BalloonTipTitle = "动图专家";
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "renritra";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.M1,
            this.M2,
            this.M3,
            this.toolStripSeparator2,
            this.M4,
            this.M5,
            this.toolStripSeparator1,
            this.退出});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 148);
            // 
            // M1
            // 
            this.M1.Name = "M1";
            this.M1.Size = new System.Drawing.Size(100, 22);
            this.M1.Text = "取景";
            this.M1.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // M2
            // 
            this.M2.Name = "M2";
            this.M2.Size = new System.Drawing.Size(100, 22);
            this.M2.Text = "录像";
            this.M2.Click += new System.EventHandler(this.buttonStartCap_Click);
            // 
            // M3
            // 
            this.M3.Name = "M3";
            this.M3.Size = new System.Drawing.Size(100, 22);
            this.M3.Text = "暂停";
            this.M3.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(97, 6);
            // 
            // M4
            // 
            this.M4.Name = "M4";
            this.M4.Size = new System.Drawing.Size(100, 22);
            this.M4.Text = "预览";
            this.M4.Click += new System.EventHandler(this.button1_Click);
            // 
            // M5
            // 
            this.M5.Name = "M5";
            this.M5.Size = new System.Drawing.Size(100, 22);
            this.M5.Text = "保存";
            this.M5.Click += new System.EventHandler(this.buttonTitle_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(97, 6);
            // 
            // 退出
            // 
            this.退出.Name = "退出";
            this.退出.Size = new System.Drawing.Size(100, 22);
            this.退出.Text = "退出";
            this.退出.Click += new System.EventHandler(this.退出_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelReady});
            this.statusStrip1.Location = new System.Drawing.Point(0, 269);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(471, 22);
            this.statusStrip1.TabIndex = 20;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // labelReady
            // 
            this.labelReady.Name = "labelReady";
            this.labelReady.Size = new System.Drawing.Size(32, 17);
            this.labelReady.Text = "就绪";
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(32, 20);
            this.toolStripSplitButton1.Text = "toolStripSplitButton1";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(424, 91);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(31, 143);
            this.button1.TabIndex = 22;
            this.button1.Text = "升级至专业版";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.textBoxTitle_TextChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(471, 291);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabControlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "renritra1.1";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageCap.ResumeLayout(false);
            this.tabPageCap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQxd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelay)).EndInit();
            this.tabPageMange.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabControlStep2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeigth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFPS)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }




        /// <summary>
        /// Write position in motoimage: the next free frame slot, starting at 61. It also measures
        /// recording length for auto-stop and save progress.
        /// </summary>
        int tagCode;

        #endregion

        #region 录像时的鼠标
        /// <summary>
        /// Public field with no reads or writes anywhere in this form.
        /// </summary>
        public ushort mouseShapeId;

        #endregion



        private void button1_Click(object sender, EventArgs e)
        {
            // Acts as a toggle: a second press hides the preview and stops playback.
            if (f2.Visible)//结束预览
            {
                f2.Hide();
                timerMouse.Stop();
                buttonShow.Text = "预览";
                M4.Text = "预览";
                labelReady.Text = "预览结束，请保存";
                return;
            }

            // A recording with no frame at 61 has nothing to play, and the method returns
            // silently.
            if (motoimage == null || motoimage[61] == null || f2.Visible == true)//什么都没有不预览
            {
                return;
            }
            fss.Hide();
            buttonSet.Text = "取景";
            // Preview size follows numQxd as a percentage of the first frame plus a 70 px margin.
            // For example, 580x330 at 50 % gives a 360x235 window.
            float scale = (float)(numQxd.Value / 100);//预览比例计算

            ik = 61;
            f2.Width = (int)(motoimage[61].Width * scale) + 70; //这俩要取较大值
            f2.Height = (int)(motoimage[61].Height * scale) + 70;
            f2.StartPosition = FormStartPosition.CenterScreen;
            f2.Show();

            // Playback uses the recording's frame rate, so the preview runs at the same speed as
            // the saved GIF.
            timerMouse.Interval = 1000 / workFps;//预览帧数值控制
            timerMouse.Start();
            buttonShow.Text = "结束预览";
            M4.Text = "结束预览";
            labelReady.Text = "预览结束后，您可调节清晰度后再观查效果";
        }

        System.Windows.Forms.SaveFileDialog saveFileDialog1;
        System.Windows.Forms.Label label14;
        System.Windows.Forms.ProgressBar progressBar1;


        private void backgroundWorkerSave_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. Each frame is resized by the numQxd percentage, fed to
            // the encoder with a delay of 1000/workFps ms, and the loop ends at the first empty
            // slot.
            float scaletype = (float)(numQxd.Value / 100);//保存比例

            //保存文件
            string saveFilename = saveFileDialog1.FileName;

            //创建GIF生成器
            AnimatedGifEncoder encoder = new AnimatedGifEncoder();

            encoder.Start(saveFilename);
            encoder.SetDelay(1000 / workFps);
            // A repeat count of 0 is the GIF convention for looping forever.
            encoder.SetRepeat(0);
            for (int n = 61; n < 10000; n++)
            {
                if (motoimage[n] == null)//有空的就结束
                    break;
                // The same scale applied to every frame keeps all GIF frames the same size,
                // because all recorded frames share imgWidth by imgHeight.
                int wdb = (int)(motoimage[n].Width * scaletype);//修改大小只需添加此行语句，同一文件内 保证大小一致
                int hdb = (int)(motoimage[n].Height * scaletype);//修改大小只需添加此行语句，同一文件内 保证大小一致

                Image bitMap;
                bitMap = new Bitmap(wdb, hdb);
                Graphics graph = Graphics.FromImage(bitMap);
                // High-quality interpolation and smoothing reduce aliasing when frames are scaled
                // down.
                graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;//四大参数设置：对取景图片外的对象起作用
                graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graph.DrawImage(motoimage[n], new Rectangle(0, 0, wdb, hdb), new Rectangle(0, 0, motoimage[n].Width, motoimage[n].Height), GraphicsUnit.Pixel);

                encoder.AddFrame(bitMap);//每一帧
                graph.Dispose();
                bitMap.Dispose();

                // Progress in percent against tagCode - 60. With 31 frames (tagCode 92) the first
                // frame gives 100/32 = 3 and the last gives 3100/32 = 96.
                processRate = (n - 60) * 100 / (tagCode - 60);

                MethodInvoker mi = new MethodInvoker(processbar);

                // The progress bar may only be touched on the UI thread, so the update is posted
                // there. The posted call reads the shared processRate when it runs, which can
                // already be a later value.
                this.BeginInvoke(mi); //调用异步方法，同时访问异步

            }

            // The encoder's result becomes e.Result, which the completed handler casts to bool to
            // decide success.
            e.Result = encoder.Finish();//结束
        }

        /// <summary>
        /// Latest save progress in percent, written by the worker thread and read by processbar on
        /// the UI thread.
        /// </summary>
        int processRate;

        private void processbar()
        {
            progressBar1.Value = processRate;
        }
        //串完就执行的异步线程
        private void backgroundWorkerSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after the worker ends, whether it succeeded or threw, so the
            // progress controls are hidden either way.
            progressBar1.Visible = false;
            label14.Visible = false;

            //保存文件
            string saveFilename = saveFileDialog1.FileName;
            // A save that threw, or wrote no frame, is reported and goes no further.
            if (e.Error != null || !(bool)e.Result)
            {
                labelReady.Text = "未能生成文件：" + saveFilename;
                return;
            }
            try
            {
                // The saved GIF is opened in iexplore.exe; a failure to launch it is ignored and
                // the rest still runs.
                System.Diagnostics.Process.Start("iexplore.exe", "\"" + saveFilename + "\"");
            }
            catch (Exception) { }
            StringCollection strcoll = new StringCollection();
            strcoll.Add(saveFileDialog1.FileName);//你的文件在哪里
            // The file is placed on the clipboard as a file drop list, so it can be pasted as a
            // file in Explorer or other programs.
            Clipboard.SetFileDropList(strcoll);//复制到剪切板
            label11.Text = "您保存的文件已存入剪贴板，可直接粘贴使用。";
            labelReady.Text = "已生成文件：" + saveFileDialog1.FileName;
        }


        private void titleAdd()//影片加字
        {
            // Builds a white title card at output size, with the title in red centred on it, a
            // logo at the top-left corner and a red footer line at the bottom right. The result
            // goes into img only; captureTag does not store it and overwrites img on the next
            // tick.
            if (textBoxTitle.Text.Length < 1)
            {
                return;
            }
            int fs = 20;
            // The glyph size is the smaller of 70 % of the width shared among the characters and
            // 30 % of the height. For a 580x330 frame with an 11-character title: fs1 = 406/11 = 36
            // and fs2 = 99, so fs = 36, giving font size 27 and origin (92, 129).
            int fs1 = imgWidth * 7 / 10 / textBoxTitle.Text.Length;//水印不会太靠边
            int fs2 = imgHeight * 3 / 10;//水印不会太靠边
            if (fs2 > fs1) { fs = fs1; } else { fs = fs2; }//取最小值
            // Centres the text roughly by assuming each character is fs pixels wide, and puts it
            // one fs above the vertical middle.
            Point titlePox = new Point(imgWidth / 2 - textBoxTitle.Text.Length * fs / 2, imgHeight / 2 - fs);

            Bitmap bitMap = null;
            Graphics graph = null;
            bitMap = new Bitmap(imgWidth, imgHeight, setPixelFormat);
            graph = Graphics.FromImage(bitMap);
            graph.FillRectangle(Brushes.White, 0, 0, imgWidth, imgHeight);
            // Font size is three quarters of fs, so the text stays inside the estimated
            // fs-per-character width.
            Font f = new Font("宋体", fs * 3 / 4);
            graph.DrawString(textBoxTitle.Text, f, Brushes.Red, titlePox);//水印内容

            Image logo = renritra.Properties.Resources.renvivikP;
            graph.DrawImage(logo, 0, 0);//水印内容
            Point authorUrl = new Point(imgWidth - 200, imgHeight - 25);
            graph.DrawString("本视频录制软件由闻道信息科技研发，请访问www.gifstudio.example", new Font("宋体", 15), Brushes.Red, authorUrl);//水印内容
            img = bitMap;
        }


        //---------------------------------------------------以下修改形成
        #region 状态栏
        System.Windows.Forms.ToolStripStatusLabel labelReady;

        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
        #endregion

        private void buttonTitle_Click(object sender, EventArgs e)
        {
            // A save already running is not restarted; the click is ignored.
            if (backgroundWorkerSave.IsBusy)
            {
                return;
            }
            progressBar1.Value = 0;
            progressBar1.Visible = true;
            label14.Visible = true;
            saveFileDialog1.DefaultExt = "gif";
            saveFileDialog1.Filter = "动图文件(*.gif)|*.gif";
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only an accepted dialog starts the worker, which reads FileName from the dialog.
                backgroundWorkerSave.RunWorkerAsync();
            }
        }



        private void buttonSet_Click(object sender, EventArgs e)
        {
            // Toggles the framing window on the button's text and keeps the tray menu item M1 and
            // the status line matching.
            if (buttonSet.Text == "取景")
            {
                fss.Show();
                buttonSet.Text = "结束取景";
                M1.Text = "结束取景";
                labelReady.Text = "取景中……";
            }
            else
            {
                fss.Hide();
                buttonSet.Text = "取景";
                M1.Text = "取景";
                labelReady.Text = "取景结束，请录像";
            }
        }


        private void textBoxTitle_TextChanged(object sender, EventArgs e)
        {
            // While softpb is 0, any edit of the watermark text opens Form4 and restores the
            // default text. The same handler serves button1's click, so pressing that button opens
            // Form4 as well.
            if (softpb == 0)
            {
                Form4 f = new Form4();
                f.Show();
                f.StartPosition = FormStartPosition.CenterScreen;
                textBoxTitle.Text = "动图专家-福州闻道出品";
            }
        }

        #region 最小化到托盘

        private void Form1_Resize(object sender, EventArgs e)
        {
            // The tray icon is hidden when the form is maximized, and shown with a balloon tip
            // when it is minimized; a return to normal size leaves it as it was.
            if (this.WindowState == FormWindowState.Maximized)
            {
                notifyIcon1.Visible = false;
            }
            else
                if (this.WindowState == FormWindowState.Minimized)
                {
                    notifyIcon1.Visible = true;
                    notifyIcon1.ShowBalloonTip(3);
                }

        }
        #endregion

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            notifyIcon1.Visible = false;
            // Hotkeys registered in Form1_Load are released on close.
            hotkey.UnregisterHotkeys();//在程序退出时候取消热键,不取消的话程序关闭了,按热键系统会还以为在执行该程序
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.gifstudio.example/");
        }

        /// <summary>
        /// Bound to both MouseUp and MouseDoubleClick of the tray icon, so any button release on
        /// the icon restores the form.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.Show();

        }

        private void 退出_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Keeps the form's always-on-top state matching the check box; starting and stopping a
        /// recording also change TopMost.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                this.TopMost = true;
            }
            else
            {
                this.TopMost = false;
            }
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.gifstudio.example/gif/");
        }               

        /// <summary>
        /// 1 after the CPU check in Form1_Load matches, otherwise 0; at 0 the watermark text cannot
        /// be changed.
        /// </summary>
        int softpb;
        System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        Hotkey hotkey;//热键属性
        /// <summary>
        /// Data source of comboBoxWindow: entries built by Report that hold a title for display and
        /// the handle string as the value, so windows with the same title stay apart.
        /// </summary>
        ArrayList windowsList;//中间变量，预防同名获取不正确
        /// <summary>
        /// Shared by the window-list label and window-mode capture; after GetWindowRect its Width
        /// and Height fields hold the right and bottom edges.
        /// </summary>
        Rectangle windowRect;//窗体选定的大小变量
        #endregion
        #region auto add
        System.Windows.Forms.ToolTip toolTip1;
        System.Windows.Forms.Label label11;
        System.Windows.Forms.CheckBox checkBox1;
        System.Windows.Forms.LinkLabel linkLabel1;
        System.Windows.Forms.LinkLabel linkLabel2;
        System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        System.Windows.Forms.ToolStripMenuItem M1;
        System.Windows.Forms.ToolStripMenuItem M2;
        System.Windows.Forms.ToolStripMenuItem M4;
        System.Windows.Forms.ToolStripMenuItem M5;
        System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        System.Windows.Forms.ToolStripMenuItem 退出;
        System.Windows.Forms.ToolStripMenuItem M3;
        System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        System.Windows.Forms.CheckBox checkBox2;
        System.Windows.Forms.Button button1;
        #endregion
    }
}
