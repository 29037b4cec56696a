/*
 * Records a chosen region of the screen into a list of frames, plays the frames back and draws
 * caption text onto images. A timer calls captureTag, which copies the screen area under picCatch,
 * can draw a cursor into it and scales it to a fixed size. While recording, captureTag appends
 * each frame to motoimage; otherwise it shows the frame in picCatch as a live view. One handler
 * both starts and stops recording, and it picks its branch from the start button's text. It also
 * sets the shared main flag, the frame counter and the timer interval that captureTag and the
 * timer tick read. A second timer plays the frames into a picture box, and user32 window
 * enumeration builds a list of titled top-level windows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using soldatec.Properties;

namespace soldatec
{
    /// <summary>
    /// Form1 的摘要说明。
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {

        private const int SW_MAXIMIZE = 3;  // 最大化  
        private const int SW_MINIMIZE = 6;  // 最小化 
        ///<remarks>所有窗口都会调用本回调函数</remarks>
        public delegate bool CallBack(int hwnd, int lParam);

        [DllImport("user32.dll")]
        public static extern int FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll")]
        public static extern bool ShowWindow(int hWnd, int nCmdShow);   // nCmdShow： 0为隐藏，非零为显示 


        //枚举窗口函数
        [DllImport("user32.dll", EntryPoint = "EnumWindows")]
        public static extern int EnumWindows(CallBack x, int y);
        //返回窗口标题函数
        [DllImport("user32", EntryPoint = "GetWindowText")]
        public static extern int GetWindowText(int hwnd, StringBuilder lptrString, int nMaxCount);
        //检测是否有父窗口
        [DllImport("user32", EntryPoint = "GetParent")]
        public static extern int GetParent(int hwnd);
        ///<remarks>检测窗口是否可见</remarks>
        [DllImport("user32", EntryPoint = "IsWindowVisible")]
        public static extern int IsWindowVisible(int hwnd);

        //返回窗口尺寸函数
        [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
        public static extern int GetWindowRect(int hwnd, ref Rectangle lpRect);

        [DllImport("user32.dll", EntryPoint = "GetWindow")]
        public static extern IntPtr GetWindow(IntPtr hwnd, int cmd);

        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        private static extern int GetForegroundWindow();


        /// <summary>
        /// Point has the same layout as the native POINT, two ints, so the call writes the cursor's
        /// screen coordinates straight into the passed Point.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetCursorPos")]
        private static extern bool GetCursorPos(ref Point lpPoint);
        /// <summary>
        /// Cursor position, first read in screen coordinates and then shifted so that it is
        /// relative to the top-left corner of the capture area.
        /// </summary>
        Point mousePox = new Point();
        /// <summary>
        /// Copy of the relative cursor position taken after each capture. When cursor drawing is
        /// off, it keeps whatever mousePox held last.
        /// </summary>
        Point oldTagmousePox = new Point();
        Point oldMousePox = new Point();
        /// <summary>
        /// Pixel format of the raw screen copy, before the copy is scaled to the frame size.
        /// </summary>
        PixelFormat setPixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
        /// <summary>
        /// Mode flag shared by captureTag and timerScreen_Tick. 0 sends each frame to picCatch as a
        /// live view, 1 appends frames to motoimage and counts them, and 2 makes the tick skip
        /// capturing.
        /// </summary>
        int main = 0;
        /// <summary>
        /// Frames per second, copied from numericUpDownFPS when recording starts. It sets the timer
        /// interval, turns frame counts into seconds and is saved to Settings when recording stops.
        /// </summary>
        int workFps = 3;
        /// <summary>
        /// Recorded frames in capture order. Each start of recording replaces it with a new list,
        /// and the playback timer reads it by index.
        /// </summary>
        List<Image> motoimage = new List<Image>();
        /// <summary>
        /// Size every frame is scaled to. catchScreenSize fixes it from picCatch when recording
        /// starts, so all frames of one recording have the same size even if picCatch changes.
        /// </summary>
        private int imgWidth, imgHeight;
        /// <summary>
        /// tagCode counts the frames of the current recording. It, oldtagCode and
        /// oldforeGroundWindowH are reset to 0 when recording starts.
        /// </summary>
        private int handle, tagCode, oldtagCode, oldforeGroundWindowH = 0;
        private System.Drawing.Image img;
        int timerNum = 1;
        int forescreen = 0;
        /// <summary>
        /// Screen coordinates of picCatch's top-left corner at the latest capture. The cursor
        /// position is made relative to this point.
        /// </summary>
        int mousePX0, mousePY0 = 0;
        int oldSourceX = 0;
        int oldSourceY = 0;
        PickBox pb = new PickBox();
        /// <summary>
        /// ik is the next frame index for playback and ikset is the index playback wraps back to.
        /// inumDelay is the recording length in seconds, read from numDelay at start and used to
        /// stop recording on its own.
        /// </summary>
        int ik = 0, ikset = 0, inumDelay = 10;
        formSetScreen fss = new formSetScreen();
        PictureBox picCatch = new PictureBox();
        /// <summary>
        /// Rebuilt as a new list by getWindowsList and filled by the Report callback, one entry per
        /// titled top-level window.
        /// </summary>
        ArrayList windowsList;

        /// <summary>
        /// Filled with native left, top, right and bottom values by GetWindowRect, then turned into
        /// a real rectangle.
        /// </summary>
        Rectangle windowRect;
        Hotkey hotkey;
        int softpb = 0;
        /// <summary>
        /// Hotkey ids that OnHotkey compares against. The first toggles recording and the second
        /// goes to the pause handler.
        /// </summary>
        int Hotkey1 = 100;
        int Hotkey2 = 101;

        Point wzpoint = new Point(0, 0);
        Point wzlabelpoint;
        Boolean wzmouserDown = false;

        private bool picdown = false;
        Point picdP = new Point();
        Point picwp = new Point();

        private bool picsdown = false;
        Point picsdP = new Point();
        Point picswp = new Point();
        public ushort mouseShapeId = 0;
        int processRate = 0;
        Button catbutton = new Button();
        Button buttonFullscreen = new Button();
        System.Windows.Forms.Label lb = new System.Windows.Forms.Label();
        Form2 f2 = new Form2();
        PictureBox pics = new PictureBox();

        int editTag = 0;
        int tab1select = -1;
        bool picTdown = false;

        bool cwl = false;
        bool cwr = false;
        bool cwt = false;
        bool cwb = false;

        Point drawstartp = new Point(0, 0);
        Point picTYSpoint = new Point(0, 0);
        Point mousedp = new Point();
        int pw, ph;
        int picdraw = 5;
        bool drawstart = false;
        Bitmap imgedit;
        Form4 f4 = new Form4();
        string gifpath = "";
        int processRateRead = 0;
        System.Windows.Forms.Timer timerMouse;
        System.Windows.Forms.Timer timerScreen;

        private System.ComponentModel.IContainer components = null;
        private System.ComponentModel.BackgroundWorker backgroundWorkerSave;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripStatusLabel labelReady;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem M1;
        private System.Windows.Forms.ToolStripMenuItem M2;
        private System.Windows.Forms.ToolStripMenuItem M4;
        private System.Windows.Forms.ToolStripMenuItem M5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 退出;
        private System.Windows.Forms.ToolStripMenuItem M3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ColorDialog colorDialog2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.OpenFileDialog openFileDialogGIF;
        private System.Windows.Forms.ColorDialog colorDialog3;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 文件FToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新建NToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开OToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem 保存SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 另存为AToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 打印PToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打印预览VToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 退出XToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编辑EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 撤消UToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 重复RToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem 剪切TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 复制CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 粘贴PToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem 全选AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工具TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 自定义CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 选项OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助HToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem 关于AToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker backgroundWorkerRead;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripList;
        private System.Windows.Forms.ToolStripMenuItem 插入帧ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 在加入空白帧ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.Button buttonDelreg;
        private System.Windows.Forms.Button buttonREG;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TabPage aferMake;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Label labelTag;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.NumericUpDown numQxd;
        private System.Windows.Forms.Button buttonPaste2;
        private System.Windows.Forms.Button buttonPaste;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.NumericUpDown numericUpDownFPS2;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button buttonInsert;
        private System.Windows.Forms.Button buttonDel;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUDSS;
        private System.Windows.Forms.CheckBox checkBoxWZZJ;
        private System.Windows.Forms.ComboBox comboBoxFontSty;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Button buttonFontColor;
        private System.Windows.Forms.NumericUpDown numericUpDownfont;
        private System.Windows.Forms.ComboBox comboBoxFONTType;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBoxwz;
        private System.Windows.Forms.Button buttoncolor;
        private System.Windows.Forms.Button buttonwz;
        private System.Windows.Forms.CheckBox checkBoxwz;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.Button buttonXCHANGE;
        private System.Windows.Forms.Button buttonRoate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numericUpDownPIC;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button buttonPraste;
        private System.Windows.Forms.Button buttonDimg;
        private System.Windows.Forms.Button buttonfullimg;
        private System.Windows.Forms.CheckBox checkBoximg;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.Button buttonOpenimg;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label labelDrawS;
        private System.Windows.Forms.Button buttonClean;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button buttonXZ;
        private System.Windows.Forms.Button buttonJT;
        private System.Windows.Forms.Button buttonTy;
        private System.Windows.Forms.Button buttonRec;
        private System.Windows.Forms.NumericUpDown numericUpDownLine;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button buttonDL;
        private System.Windows.Forms.Button buttoncolor2;
        private System.Windows.Forms.Button buttonDrawline;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBoxdraw;
        private System.Windows.Forms.PictureBox pictureBoxT;
        private System.Windows.Forms.PictureBox picEdit;
        private System.Windows.Forms.Label labelwz;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button buttonSave2;
        private System.Windows.Forms.Button buttonShow2;
        private System.Windows.Forms.TabPage tabPageCap;
        private System.Windows.Forms.GroupBox groupBoxRead;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ProgressBar progressBarRead;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button buttonShow;
        private System.Windows.Forms.Button buttonEgif;
        private System.Windows.Forms.Button buttonTitle;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonStartCap;
        private System.Windows.Forms.CheckBox checkBoxMouse;
        private System.Windows.Forms.Button buttonPause;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numDelay;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numericUpDownFPS;
        private System.Windows.Forms.Button buttonSet;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDR;
        private System.Windows.Forms.ToolStripMenuItem 写入文字ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 插入图片ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 粘贴图片ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem 预览动图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保存动图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TrackBar trackBarXL;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TrackBar trackBarZtm;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TrackBar trackBarPtra;
        private System.Windows.Forms.Button buttonDimgR;
        private System.Windows.Forms.Button buttonDrawlineR;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripMenuItem 注册为收费版ToolStripMenuItem;
        private System.Windows.Forms.Button buttonnOpenimg;
        private System.Windows.Forms.Button buttonDeleCHECK;
        private System.Windows.Forms.Button buttonSelectC;
        private System.Windows.Forms.Button buttonNewBC;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ColorDialog colorDialog4;
        private System.Windows.Forms.Button buttonResize;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;

        /// <summary>
        /// Returns the ProcessorId of the first Win32_Processor instance from WMI. If the query
        /// throws, or ProcessorId is null so ToString throws, the message is written to the console
        /// and the default string is returned. The default is also returned when the query yields
        /// no instances.
        /// </summary>
        public static string GetCPUSerialNumber()
        {
            string cpuInfo = "aaaaaaaaaaa";//保存cpu序列号  
            try
            {
                ManagementClass cimobject = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = cimobject.GetInstances();
                // Only the first instance is read; the break stops after it, so on machines with
                // more than one processor entry the later ones are ignored.
                foreach (ManagementObject mo in moc)
                {
                    cpuInfo = mo["ProcessorId"].ToString();
                    break;
                }
                //释放资源  
                cimobject.Dispose();
                moc.Dispose();
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message.ToString());
            }
            return cpuInfo;
        }

        /// <summary>
        /// Gives the size of picCatch as the frame size. The position outputs come from passing
        /// picCatch.Location through picCatch's own PointToScreen; the caller shown here discards
        /// them and keeps only the width and height.
        /// </summary>
        private void catchScreenSize(out int posX, out int posY, out int imgWidth, out int imgHeight)
        {

            Point p;

            p = this.picCatch.PointToScreen(picCatch.Location);

            posX = p.X;
            posY = p.Y;

            imgWidth = this.picCatch.Width;
            imgHeight = this.picCatch.Height;

        }


        /// <summary>
        /// Copies the screen region under picCatch into a bitmap of picCatch's current size, then
        /// stores a copy scaled to the imgWidth and imgHeight fields in img. The position outputs
        /// are always 0, and the size outputs repeat the scaled size. imgWidth and imgHeight must
        /// have been set by catchScreenSize; if they are 0, the Bitmap constructor throws and
        /// captureTag's catch drops the frame.
        /// </summary>
        private void catchScreen(out int posX, out int posY, out int imgW, out int imgH)
        {
            Bitmap bmp = null;

            Graphics gh = null;

            System.Drawing.Rectangle CutRect = new Rectangle();
            // 根据需要截取的的进行设置
            mousePX0 = picCatch.PointToScreen(new Point(0, 0)).X;
            // The origin is read again on every capture, so moving the capture window during
            // recording moves the area that is copied.
            mousePY0 = picCatch.PointToScreen(new Point(0, 0)).Y;
            CutRect.Size = new System.Drawing.Size(picCatch.Width, picCatch.Height);
            bmp = new Bitmap(CutRect.Width, CutRect.Height, setPixelFormat);
            gh = Graphics.FromImage(bmp);

            // Copies the screen pixels starting at the capture origin to the bitmap's 0,0 corner,
            // for the full size of picCatch.
            gh.CopyFromScreen(mousePX0, mousePY0, 0, 0, CutRect.Size, CopyPixelOperation.SourceCopy);

            if (checkBoxMouse.Checked)
            {
                GetCursorPos(ref mousePox);

                // Shifting by the capture origin puts the cursor at bitmap coordinates. For
                // example, a cursor at screen 500,400 with the origin at 300,200 is drawn at
                // 200,200.
                mousePox.X = mousePox.X - mousePX0;
                mousePox.Y = mousePox.Y - mousePY0;
                Rectangle rectBtn = new Rectangle(mousePox, Cursor.Size);
                // Draws the image of this form's Cursor property, stretched into a rectangle of
                // that cursor's size at the relative position. Parts outside the bitmap are
                // clipped.
                Cursor.DrawStretched(gh, rectBtn);
            }
            // Scaling happens after the cursor is drawn, so the cursor is resized together with
            // the frame.
            img = new Bitmap(bmp, imgWidth, imgHeight);
            gh.Dispose();
            bmp.Dispose();
            posX = 0;
            posY = 0;
            imgW = img.Width;
            imgH = img.Height;
            oldTagmousePox = mousePox;
        }
        /// <summary>
        /// Draws the title text near the bottom-right corner of a frame. It draws two
        /// half-transparent black copies offset by 1 and 2 pixels, then the white text on top,
        /// which gives a soft shadow. Images narrower than 500 pixels get a 12-point font placed
        /// 160 pixels left of and 20 pixels above the corner. Wider ones get 24 points placed 360
        /// and 40 pixels in.
        /// </summary>
        private void addtitle(Graphics graph, int imgw, int imgh)
        {
            Point p, p1, p2;
            Brush b, b2;
            if (imgw < 500)
            {
                // For a 400 by 300 image, the text starts at 240,280, and the shadows start at
                // 241,281 and 242,282.
                p = new Point(imgw - 160, imgh - 20);
                p1 = new Point(imgw - 159, imgh - 19);
                p2 = new Point(imgw - 158, imgh - 18);
                b = new SolidBrush(Color.FromArgb(100, Color.Black));
                b2 = new SolidBrush(Color.FromArgb(100, Color.Black));
                using (Brush white = new SolidBrush(Color.White))
                using (Font font = new Font("黑体", 12))
                {
                    graph.DrawString(textBoxTitle.Text, font, b, p1);
                    graph.DrawString(textBoxTitle.Text, font, b2, p2);
                    graph.DrawString(textBoxTitle.Text, font, white, p);
                }

            }
            else
            {
                p = new Point(imgw - 360, imgh - 40);
                p1 = new Point(imgw - 359, imgh - 39);
                p2 = new Point(imgw - 358, imgh - 38);
                b = new SolidBrush(Color.FromArgb(100, Color.Black));
                b2 = new SolidBrush(Color.FromArgb(100, Color.Black));
                using (Brush white = new SolidBrush(Color.White))
                using (Font font = new Font("黑体", 24))
                {
                    graph.DrawString(textBoxTitle.Text, font, b, p1);
                    graph.DrawString(textBoxTitle.Text, font, b2, p2);
                    graph.DrawString(textBoxTitle.Text, font, white, p);
                }
            }
            // The two shadow brushes are made outside the using blocks, so they are disposed here
            // after either branch.
            b.Dispose();
            b2.Dispose();
        }
        public Form1()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        /// <summary>
        /// Takes one frame and routes it according to main. While recording, it counts the frame,
        /// updates the seconds left shown in numDelay and stops recording after the set length. Any
        /// exception from capturing is swallowed, so a failed frame is skipped and the timer keeps
        /// running.
        /// </summary>
        private void captureTag()
        {
            try
            {
                int posX;
                int posY;
                int imgW;
                int imgH;


                catchScreen(out posX, out posY, out imgW, out imgH);

                if (main == 1)
                {
                    motoimage.Add(img);
                    tagCode++;
                    // tagCode / workFps is whole seconds elapsed. With inumDelay 10 and workFps 3,
                    // the seventh frame shows 10 - 2 = 8. The check keeps the value shown from
                    // going below zero.
                    if (inumDelay - tagCode / workFps > -1)
                    {
                        numDelay.Value = inumDelay - tagCode / workFps;
                    }
                }
                if (main == 0)
                {
                    picCatch.Image = img;
                }
            }
            catch (Exception)
            {

            }
            // This check runs even when capturing threw. With 10 seconds at 3 fps, the limit is
            // 30, so the stop happens on the 31st frame. Calling the start handler while its
            // button reads "停止录像" takes the stop branch.
            if (tagCode > (inumDelay * workFps) && main == 1)
            {
                buttonStartCap_Click(this, new EventArgs());
            }
        }

        private void buttonEndCap_Click(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Playback tick. It shows motoimage[ik] in pics and moves ik forward. Past the last frame,
        /// it sets ik back to ikset without showing a frame, so each loop has one tick where the
        /// image does not change. With 3 frames and ikset 0, the ticks show 0, 1, 2, then reset,
        /// then 0. Playback stops once f2 is hidden, and the preview button label is reset then.
        /// </summary>
        private void timerMouse_Tick(object sender, EventArgs e)
        {
          
                // The count is checked on every tick, so frames added or removed during playback
                // are picked up. An empty list just keeps setting ik to ikset.
                if (motoimage.Count > ik)
                {
                    pics.Image = motoimage[ik];
                    ik++;
                }
                else
                {
                    ik = ikset;
                }
           
            if (f2.Visible == false)
            {
                timerMouse.Stop();
                buttonShow.Text = "预览";
            }



        }

        /// <remarks>获取无父窗口的可见窗口并加入List</remarks>
        public bool Report(int hwnd, int lParam)
        {
            int Ret;
            Ret = GetParent(hwnd);
            ///<remarks>No Parent and visible</remarks>
            if ((Ret == 0) && (IsWindowVisible(hwnd) == 1))
            {
                // The buffer holds 512 characters, so longer titles are cut short. GetWindowText
                // writes into the builder and sets its Length, which the next check reads.
                StringBuilder title = new StringBuilder(512);
                GetWindowText(hwnd, title, title.Capacity);
                if ((title.Length > 0) && (hwnd != (int)this.Handle))
                {
                    windowsList.Add(new TextAndValue(title.ToString(), hwnd.ToString()));
                }
            }
            return true;
        }

        /// <summary>
        /// 取得窗口尺寸
        /// </summary>
        private void comboBoxWindow_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the bounds of the window whose handle is in the handle field into windowRect.
            // The call fills left, top, right and bottom, which are turned into a size.
            GetWindowRect(handle, ref windowRect);
            // Rectangle has the same four-int layout as the native RECT, so X, Y, Width and Height
            // hold left, top, right and bottom. FromLTRB makes a real size out of them. For
            // example, left 100, top 50, right 900, bottom 650 gives 800 by 600. The handle field
            // is used as it is; the combo box selection is not read here.
            windowRect = Rectangle.FromLTRB(windowRect.X, windowRect.Y, windowRect.Width, windowRect.Height);
        }

        /// <summary>
        /// 得到窗口标题列表
        /// </summary>
        private void getWindowsList(object sender, EventArgs e)
        {
            // A new list on every call means each enumeration starts empty and does not keep
            // entries from an earlier one.
            windowsList = new ArrayList();
            // EnumWindows calls Report once for each top-level window before it returns, so
            // windowsList is complete when this method ends.
            EnumWindows(new CallBack(Report), 0);
        }

        // 截图
        private void timerScreen_Tick(object sender, EventArgs e)
        {
            // With main at 2, the tick neither captures nor counts, so timerNum only counts ticks
            // that tried to capture.
            if (main == 2) return;
            captureTag();
            timerNum++;
        }

        /// <summary>
        /// Starts or stops recording, with the branch picked by the current text of buttonStartCap.
        /// The start branch sets the text to "停止录像", and the stop branch sets it back to "屏幕录像". So
        /// the same call from the button, the hotkey or captureTag's time limit toggles between
        /// them. Any other text does nothing except reset the pause button's label.
        /// </summary>
        private void buttonStartCap_Click(object sender, EventArgs e)
        {
            buttonPause.Text = "暂停";
            int px, py;
            Rectangle rect = Screen.PrimaryScreen.Bounds;
            switch (buttonStartCap.Text)
            {
                case "屏幕录像":
                    if (fss.Visible)
                    {
                        buttonSet_Click(this, new EventArgs());
                    }
                    if (checkBox2.Checked)
                    {
                        WindowState = FormWindowState.Minimized;
                    }
                    fss.Show();

                    // Recording length and fps are read from the controls only here, at start.
                    // Changes to the controls during recording do not take effect until the next
                    // start.
                    inumDelay = (int)numDelay.Value;
                    buttonSet.Text = "开始录像";
                    labelReady.Text = "录像中……";
                    tagCode = 0;
                    oldtagCode = 0;
                    oldforeGroundWindowH = 0;
                    buttonStartCap.BackColor = Color.Orange;
                    workFps = (int)numericUpDownFPS.Value;
                    // The frame size is fixed here, before main becomes 1, so the first captured
                    // frame already has the final size.
                    catchScreenSize(out px, out py, out imgWidth, out imgHeight);
                    if (motoimage.Count > 0)
                    {
                        motoimage.Clear();
                        listView1.Clear();
                    }
                    motoimage = new List<Image>();
                    main = 1;
                    buttonPause.Enabled = true;
                    titleAdd();
                    // The interval is whole milliseconds: 3 fps gives 333 ms, and 7 fps gives 142
                    // ms, about 7.04 frames a second. workFps must be non-zero here.
                    timerScreen.Interval = 1000 / workFps;
                    timerScreen.Start();
                    buttonStartCap.Text = "停止录像";
                    buttonSet.Text = "停止录像";
                    catbutton.Visible = false;
                    buttonFullscreen.Visible = false;
                    fss.TransparencyKey = Color.Green;
                    M2.Text = "停止录像";

                    // Sizes picEdit to fit the screen while keeping the capture area's aspect
                    // ratio, whenever the area comes within 450 pixels of the screen size. On a
                    // 1920 by 1080 screen, a 1600 by 900 area gives width 1470 and height 1470 *
                    // 900 / 1600 = 826. An 800 by 700 area does not pass the width test, so it
                    // gets height 540 and width 540 * 800 / 700 = 617.
                    if (picCatch.Width > rect.Width - 450 || picCatch.Height > rect.Height - 450)
                    {
                        decimal bili = (decimal)picCatch.Height / (decimal)picCatch.Width;
                        decimal bili2 = (decimal)picCatch.Width / (decimal)picCatch.Height;
                        if (picCatch.Width > (rect.Width - 500) && picCatch.Width > 450)
                        {
                            picEdit.Width = rect.Width - 450;
                            picEdit.Height = (int)((decimal)picEdit.Width * bili);
                        }
                        else
                        {
                            picEdit.Height = rect.Height / 2;
                            picEdit.Width = (int)((decimal)picEdit.Height * bili2);
                        }
                    }
                    else
                    {
                        picEdit.Width = picCatch.Width;
                        picEdit.Height = picCatch.Height;
                    }

                    break;
                case "停止录像":
                    // The timer is stopped first, so no frame is added while the rest of the stop
                    // steps run.
                    timerScreen.Stop();
                    this.TopMost = false;
                    fss.Hide();
                    // Puts back the length the countdown in captureTag had been lowering.
                    numDelay.Value = inumDelay;
                    Show();

                    button1_Click(this, new EventArgs());

                    buttonPause.Enabled = false;
                    buttonStartCap.Enabled = true;
                    buttonShow.Enabled = true;
                    buttonTitle.Enabled = true;
                    if (!checkBox2.Checked)
                    {
                        WindowState = FormWindowState.Normal;
                    }
                    labelReady.Text = "录像结束，请预览或保存";
                    buttonStartCap.Text = "屏幕录像";
                    buttonSet.Text = "开始录像";
                    M2.Text = "屏幕录像";
                    buttonStartCap.BackColor = Color.Transparent;
                    // The fps used is saved so it is kept in Settings for later runs.
                    Settings.Default.workFps = workFps;
                    Settings.Default.Save();
                    // This restores the window regardless of checkBox2, so that box only decides
                    // whether the window is minimized at start.
                    WindowState = FormWindowState.Normal;
                    Show();
                    // The group with the preview and save buttons appears only when at least one
                    // frame was captured.
                    if (motoimage.Count > 0)
                        groupBox4.Visible = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps the two registered hotkey ids to the start/stop toggle and to the pause handler.
        /// Any other id is ignored.
        /// </summary>
        public void OnHotkey(int HotkeyID)
        {
            if (HotkeyID == Hotkey1)
                this.buttonStartCap_Click(this, new EventArgs());
            if (HotkeyID == Hotkey2)
                this.buttonPause_Click(this, new EventArgs());
        }

    }

}
