namespace soldatec
{
    partial class Form1
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerMouse = new System.Windows.Forms.Timer(this.components);
            this.timerScreen = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorkerSave = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerRead = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialogGIF = new System.Windows.Forms.OpenFileDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.colorDialog2 = new System.Windows.Forms.ColorDialog();
            this.colorDialog3 = new System.Windows.Forms.ColorDialog();
            this.colorDialog4 = new System.Windows.Forms.ColorDialog();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新建NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.保存SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.另存为AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.退出XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.注册为收费版ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.插入帧ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.在加入空白帧ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripDR = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.写入文字ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.插入图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.粘贴图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.预览动图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存动图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelReady = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageCap = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonSet = new System.Windows.Forms.Button();
            this.buttonStartCap = new System.Windows.Forms.Button();
            this.buttonPause = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDownFPS = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.numDelay = new System.Windows.Forms.NumericUpDown();
            this.checkBoxMouse = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonnOpenimg = new System.Windows.Forms.Button();
            this.groupBoxRead = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.progressBarRead = new System.Windows.Forms.ProgressBar();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonShow = new System.Windows.Forms.Button();
            this.buttonEgif = new System.Windows.Forms.Button();
            this.buttonTitle = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label11 = new System.Windows.Forms.Label();
            this.aferMake = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picEdit = new System.Windows.Forms.PictureBox();
            this.labelwz = new System.Windows.Forms.Label();
            this.pictureBoxT = new System.Windows.Forms.PictureBox();
            this.pictureBoxdraw = new System.Windows.Forms.PictureBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.buttonSelectC = new System.Windows.Forms.Button();
            this.buttonDeleCHECK = new System.Windows.Forms.Button();
            this.buttonDel = new System.Windows.Forms.Button();
            this.buttonInsert = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.buttonNewBC = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.numericUpDownFPS2 = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.numQxd = new System.Windows.Forms.NumericUpDown();
            this.label31 = new System.Windows.Forms.Label();
            this.buttonResize = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonPaste = new System.Windows.Forms.Button();
            this.buttonPaste2 = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxwz = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxFONTType = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.numericUpDownfont = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.comboBoxFontSty = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.buttonFontColor = new System.Windows.Forms.Button();
            this.checkBoxwz = new System.Windows.Forms.CheckBox();
            this.label26 = new System.Windows.Forms.Label();
            this.buttoncolor = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.trackBarZtm = new System.Windows.Forms.TrackBar();
            this.label39 = new System.Windows.Forms.Label();
            this.numericUDSS = new System.Windows.Forms.NumericUpDown();
            this.label40 = new System.Windows.Forms.Label();
            this.checkBoxWZZJ = new System.Windows.Forms.CheckBox();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.buttonwz = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.buttonOpenimg = new System.Windows.Forms.Button();
            this.buttonPraste = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.listView2 = new System.Windows.Forms.ListView();
            this.buttonRoate = new System.Windows.Forms.Button();
            this.buttonXCHANGE = new System.Windows.Forms.Button();
            this.buttonfullimg = new System.Windows.Forms.Button();
            this.checkBoximg = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.trackBarPtra = new System.Windows.Forms.TrackBar();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonDimg = new System.Windows.Forms.Button();
            this.buttonDimgR = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.buttonDL = new System.Windows.Forms.Button();
            this.buttonRec = new System.Windows.Forms.Button();
            this.buttonJT = new System.Windows.Forms.Button();
            this.buttonTy = new System.Windows.Forms.Button();
            this.buttonXZ = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonClean = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.buttoncolor2 = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.numericUpDownLine = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.trackBarXL = new System.Windows.Forms.TrackBar();
            this.labelDrawS = new System.Windows.Forms.Label();
            this.buttonDrawline = new System.Windows.Forms.Button();
            this.buttonDrawlineR = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.labelTag = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.buttonShow2 = new System.Windows.Forms.Button();
            this.buttonSave2 = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.buttonREG = new System.Windows.Forms.Button();
            this.buttonDelreg = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStripList.SuspendLayout();
            this.contextMenuStripDR.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageCap.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelay)).BeginInit();
            this.groupBoxRead.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.aferMake.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxdraw)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFPS2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQxd)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownfont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZtm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUDSS)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPtra)).BeginInit();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarXL)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerMouse
            // 
            this.timerMouse.Interval = 333;
            this.timerMouse.Tick += new System.EventHandler(this.timerMouse_Tick);
            // 
            // timerScreen
            // 
            this.timerScreen.Interval = 333;
            this.timerScreen.Tick += new System.EventHandler(this.timerScreen_Tick);
            // 
            // backgroundWorkerSave
            // 
            this.backgroundWorkerSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerSave_DoWork);
            this.backgroundWorkerSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerSave_RunWorkerCompleted);
            // 
            // backgroundWorkerRead
            // 
            this.backgroundWorkerRead.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerRead_DoWork);
            this.backgroundWorkerRead.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerRead_RunWorkerCompleted);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "gif";
            this.saveFileDialog1.Filter = "动图文件(*.gif)|*.gif";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "图像文件(*.png;*.jpg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif|所有文件(*.*)|*.*";
            this.openFileDialog1.Title = "插入图片";
            // 
            // openFileDialogGIF
            // 
            this.openFileDialogGIF.Filter = "动图文件(*.gif)|*.gif";
            this.openFileDialogGIF.Title = "打开动图";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(160, 120);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = this.Icon;
            this.notifyIcon1.Text = "闻道动图";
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
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 148);
            // 
            // M1
            // 
            this.M1.Name = "M1";
            this.M1.Size = new System.Drawing.Size(124, 22);
            this.M1.Text = "开始录像";
            this.M1.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // M2
            // 
            this.M2.Name = "M2";
            this.M2.Size = new System.Drawing.Size(124, 22);
            this.M2.Text = "屏幕录像";
            this.M2.Click += new System.EventHandler(this.buttonStartCap_Click);
            // 
            // M3
            // 
            this.M3.Name = "M3";
            this.M3.Size = new System.Drawing.Size(124, 22);
            this.M3.Text = "暂停";
            this.M3.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(121, 6);
            // 
            // M4
            // 
            this.M4.Name = "M4";
            this.M4.Size = new System.Drawing.Size(124, 22);
            this.M4.Text = "预览";
            this.M4.Click += new System.EventHandler(this.button1_Click);
            // 
            // M5
            // 
            this.M5.Name = "M5";
            this.M5.Size = new System.Drawing.Size(124, 22);
            this.M5.Text = "保存";
            this.M5.Click += new System.EventHandler(this.buttonTitle_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(121, 6);
            // 
            // 退出
            // 
            this.退出.Name = "退出";
            this.退出.Size = new System.Drawing.Size(124, 22);
            this.退出.Text = "退出";
            this.退出.Click += new System.EventHandler(this.退出_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件FToolStripMenuItem,
            this.帮助HToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(500, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 文件FToolStripMenuItem
            // 
            this.文件FToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建NToolStripMenuItem,
            this.打开OToolStripMenuItem,
            this.toolStripSeparator,
            this.保存SToolStripMenuItem,
            this.另存为AToolStripMenuItem,
            this.toolStripSeparator4,
            this.退出XToolStripMenuItem});
            this.文件FToolStripMenuItem.Name = "文件FToolStripMenuItem";
            this.文件FToolStripMenuItem.Size = new System.Drawing.Size(58, 21);
            this.文件FToolStripMenuItem.Text = "文件(&F)";
            // 
            // 新建NToolStripMenuItem
            // 
            this.新建NToolStripMenuItem.Name = "新建NToolStripMenuItem";
            this.新建NToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.新建NToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.新建NToolStripMenuItem.Text = "新建(&N)";
            this.新建NToolStripMenuItem.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // 打开OToolStripMenuItem
            // 
            this.打开OToolStripMenuItem.Name = "打开OToolStripMenuItem";
            this.打开OToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.打开OToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.打开OToolStripMenuItem.Text = "打开(&O)";
            this.打开OToolStripMenuItem.Click += new System.EventHandler(this.buttonEditGIF_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(162, 6);
            // 
            // 保存SToolStripMenuItem
            // 
            this.保存SToolStripMenuItem.Name = "保存SToolStripMenuItem";
            this.保存SToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.保存SToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.保存SToolStripMenuItem.Text = "保存(&S)";
            this.保存SToolStripMenuItem.Click += new System.EventHandler(this.buttonTitle_Click);
            // 
            // 另存为AToolStripMenuItem
            // 
            this.另存为AToolStripMenuItem.Name = "另存为AToolStripMenuItem";
            this.另存为AToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.另存为AToolStripMenuItem.Text = "另存为(&A)";
            this.另存为AToolStripMenuItem.Click += new System.EventHandler(this.buttonTitle_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(162, 6);
            // 
            // 退出XToolStripMenuItem
            // 
            this.退出XToolStripMenuItem.Name = "退出XToolStripMenuItem";
            this.退出XToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.退出XToolStripMenuItem.Text = "退出(&X)";
            this.退出XToolStripMenuItem.Click += new System.EventHandler(this.退出XToolStripMenuItem_Click);
            // 
            // 帮助HToolStripMenuItem
            // 
            this.帮助HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.注册为收费版ToolStripMenuItem});
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            this.帮助HToolStripMenuItem.Size = new System.Drawing.Size(61, 21);
            this.帮助HToolStripMenuItem.Text = "帮助(&H)";
            // 
            // 注册为收费版ToolStripMenuItem
            // 
            this.注册为收费版ToolStripMenuItem.Name = "注册为收费版ToolStripMenuItem";
            this.注册为收费版ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.注册为收费版ToolStripMenuItem.Text = "注册为收费版";
            this.注册为收费版ToolStripMenuItem.Click += new System.EventHandler(this.注册为收费版ToolStripMenuItem_Click);
            // 
            // contextMenuStripList
            // 
            this.contextMenuStripList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.插入帧ToolStripMenuItem,
            this.在加入空白帧ToolStripMenuItem});
            this.contextMenuStripList.Name = "contextMenuStripList";
            this.contextMenuStripList.Size = new System.Drawing.Size(161, 48);
            // 
            // 插入帧ToolStripMenuItem
            // 
            this.插入帧ToolStripMenuItem.Name = "插入帧ToolStripMenuItem";
            this.插入帧ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.插入帧ToolStripMenuItem.Text = "插入帧";
            this.插入帧ToolStripMenuItem.Click += new System.EventHandler(this.buttonInsert_Click);
            // 
            // 在加入空白帧ToolStripMenuItem
            // 
            this.在加入空白帧ToolStripMenuItem.Name = "在加入空白帧ToolStripMenuItem";
            this.在加入空白帧ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.在加入空白帧ToolStripMenuItem.Text = "在末尾加入空白帧";
            this.在加入空白帧ToolStripMenuItem.Click += new System.EventHandler(this.button2_Click);
            // 
            // contextMenuStripDR
            // 
            this.contextMenuStripDR.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.写入文字ToolStripMenuItem,
            this.插入图片ToolStripMenuItem,
            this.粘贴图片ToolStripMenuItem,
            this.toolStripSeparator8,
            this.toolStripMenuItem5,
            this.toolStripSeparator9,
            this.预览动图ToolStripMenuItem,
            this.保存动图ToolStripMenuItem,
            this.toolStripSeparator12,
            this.toolStripMenuItem9});
            this.contextMenuStripDR.Name = "contextMenuStripDR";
            this.contextMenuStripDR.Size = new System.Drawing.Size(149, 192);
            // 
            // 写入文字ToolStripMenuItem
            // 
            this.写入文字ToolStripMenuItem.Name = "写入文字ToolStripMenuItem";
            this.写入文字ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.写入文字ToolStripMenuItem.Text = "写入文字";
            this.写入文字ToolStripMenuItem.Click += new System.EventHandler(this.写入文字ToolStripMenuItem_Click);
            // 
            // 插入图片ToolStripMenuItem
            // 
            this.插入图片ToolStripMenuItem.Name = "插入图片ToolStripMenuItem";
            this.插入图片ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.插入图片ToolStripMenuItem.Text = "插入图片";
            this.插入图片ToolStripMenuItem.Click += new System.EventHandler(this.buttonOpenimg_Click);
            // 
            // 粘贴图片ToolStripMenuItem
            // 
            this.粘贴图片ToolStripMenuItem.Name = "粘贴图片ToolStripMenuItem";
            this.粘贴图片ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.粘贴图片ToolStripMenuItem.Text = "粘贴图片";
            this.粘贴图片ToolStripMenuItem.Click += new System.EventHandler(this.buttonPraste_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(145, 6);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem5.Text = "手绘";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(145, 6);
            // 
            // 预览动图ToolStripMenuItem
            // 
            this.预览动图ToolStripMenuItem.Name = "预览动图ToolStripMenuItem";
            this.预览动图ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.预览动图ToolStripMenuItem.Text = "预览动图";
            this.预览动图ToolStripMenuItem.Click += new System.EventHandler(this.button1_Click);
            // 
            // 保存动图ToolStripMenuItem
            // 
            this.保存动图ToolStripMenuItem.Name = "保存动图ToolStripMenuItem";
            this.保存动图ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.保存动图ToolStripMenuItem.Text = "保存动图";
            this.保存动图ToolStripMenuItem.Click += new System.EventHandler(this.buttonTitle_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(145, 6);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem9.Text = "调整动图大小";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelReady});
            this.statusStrip1.Location = new System.Drawing.Point(0, 498);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(500, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip1_ItemClicked);
            // 
            // labelReady
            // 
            this.labelReady.Name = "labelReady";
            this.labelReady.Size = new System.Drawing.Size(32, 17);
            this.labelReady.Text = "就绪";
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageCap);
            this.tabControlMain.Controls.Add(this.aferMake);
            this.tabControlMain.Controls.Add(this.tabPage9);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 25);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(500, 473);
            this.tabControlMain.TabIndex = 1;
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
            // 
            // tabPageCap
            // 
            this.tabPageCap.Controls.Add(this.groupBox1);
            this.tabPageCap.Controls.Add(this.buttonnOpenimg);
            this.tabPageCap.Controls.Add(this.groupBoxRead);
            this.tabPageCap.Controls.Add(this.groupBox4);
            this.tabPageCap.Location = new System.Drawing.Point(4, 22);
            this.tabPageCap.Name = "tabPageCap";
            this.tabPageCap.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCap.Size = new System.Drawing.Size(492, 447);
            this.tabPageCap.TabIndex = 0;
            this.tabPageCap.Text = "录制";
            this.tabPageCap.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonSet);
            this.groupBox1.Controls.Add(this.buttonStartCap);
            this.groupBox1.Controls.Add(this.buttonPause);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.numericUpDownFPS);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.numDelay);
            this.groupBox1.Controls.Add(this.checkBoxMouse);
            this.groupBox1.Controls.Add(this.checkBox2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(468, 206);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "屏幕录像";
            // 
            // buttonSet
            // 
            this.buttonSet.Location = new System.Drawing.Point(14, 22);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(100, 36);
            this.buttonSet.TabIndex = 0;
            this.buttonSet.Text = "开始录像";
            this.toolTip1.SetToolTip(this.buttonSet, "弹出取景框，绿色部分为要录的屏幕；可拖动位置和大小。");
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // buttonStartCap
            // 
            this.buttonStartCap.BackColor = System.Drawing.Color.Transparent;
            this.buttonStartCap.Location = new System.Drawing.Point(124, 22);
            this.buttonStartCap.Name = "buttonStartCap";
            this.buttonStartCap.Size = new System.Drawing.Size(100, 36);
            this.buttonStartCap.TabIndex = 1;
            this.buttonStartCap.Text = "屏幕录像";
            this.toolTip1.SetToolTip(this.buttonStartCap, "开始录像和停止录像，快捷键：ESC。");
            this.buttonStartCap.UseVisualStyleBackColor = false;
            this.buttonStartCap.Click += new System.EventHandler(this.buttonStartCap_Click);
            // 
            // buttonPause
            // 
            this.buttonPause.Location = new System.Drawing.Point(234, 22);
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.Size = new System.Drawing.Size(100, 36);
            this.buttonPause.TabIndex = 2;
            this.buttonPause.Text = "暂停";
            this.toolTip1.SetToolTip(this.buttonPause, "暂停和继续录像，快捷键：F2。");
            this.buttonPause.UseVisualStyleBackColor = true;
            this.buttonPause.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 76);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 3;
            this.label8.Text = "帧数：";
            // 
            // numericUpDownFPS
            // 
            this.numericUpDownFPS.Location = new System.Drawing.Point(70, 72);
            this.numericUpDownFPS.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDownFPS.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownFPS.Name = "numericUpDownFPS";
            this.numericUpDownFPS.Size = new System.Drawing.Size(60, 21);
            this.numericUpDownFPS.TabIndex = 4;
            this.numericUpDownFPS.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(136, 76);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(245, 12);
            this.label7.TabIndex = 5;
            this.label7.Text = "帧/秒（值越小，文件越小，但流畅性差。）";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(14, 108);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(185, 12);
            this.label12.TabIndex = 6;
            this.label12.Text = "录像时长（秒，到时自动停止）：";
            // 
            // numDelay
            // 
            this.numDelay.Location = new System.Drawing.Point(205, 104);
            this.numDelay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDelay.Name = "numDelay";
            this.numDelay.Size = new System.Drawing.Size(60, 21);
            this.numDelay.TabIndex = 7;
            this.numDelay.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // checkBoxMouse
            // 
            this.checkBoxMouse.AutoSize = true;
            this.checkBoxMouse.Checked = true;
            this.checkBoxMouse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMouse.Location = new System.Drawing.Point(16, 136);
            this.checkBoxMouse.Name = "checkBoxMouse";
            this.checkBoxMouse.Size = new System.Drawing.Size(120, 16);
            this.checkBoxMouse.TabIndex = 8;
            this.checkBoxMouse.Text = "同步录制鼠标活动";
            this.checkBoxMouse.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(200, 136);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(228, 16);
            this.checkBox2.TabIndex = 9;
            this.checkBox2.Text = "窗口总在最前面（录像时最小化窗口）";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(14, 162);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(446, 38);
            this.label1.TabIndex = 10;
            this.label1.Text = "label1";
            // 
            // buttonnOpenimg
            // 
            this.buttonnOpenimg.Location = new System.Drawing.Point(8, 220);
            this.buttonnOpenimg.Name = "buttonnOpenimg";
            this.buttonnOpenimg.Size = new System.Drawing.Size(100, 32);
            this.buttonnOpenimg.TabIndex = 1;
            this.buttonnOpenimg.Text = "打开动图";
            this.toolTip1.SetToolTip(this.buttonnOpenimg, "打开已有的gif动图进行编辑。");
            this.buttonnOpenimg.UseVisualStyleBackColor = true;
            this.buttonnOpenimg.Click += new System.EventHandler(this.buttonEditGIF_Click);
            // 
            // groupBoxRead
            // 
            this.groupBoxRead.Controls.Add(this.label10);
            this.groupBoxRead.Controls.Add(this.progressBarRead);
            this.groupBoxRead.Location = new System.Drawing.Point(118, 214);
            this.groupBoxRead.Name = "groupBoxRead";
            this.groupBoxRead.Size = new System.Drawing.Size(358, 42);
            this.groupBoxRead.TabIndex = 2;
            this.groupBoxRead.TabStop = false;
            this.groupBoxRead.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "正在读取动图：";
            // 
            // progressBarRead
            // 
            this.progressBarRead.Location = new System.Drawing.Point(100, 15);
            this.progressBarRead.Name = "progressBarRead";
            this.progressBarRead.Size = new System.Drawing.Size(254, 18);
            this.progressBarRead.TabIndex = 1;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.buttonShow);
            this.groupBox4.Controls.Add(this.buttonEgif);
            this.groupBox4.Controls.Add(this.buttonTitle);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.progressBar1);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Location = new System.Drawing.Point(8, 260);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(468, 112);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "录像结果";
            this.groupBox4.Visible = false;
            // 
            // buttonShow
            // 
            this.buttonShow.Location = new System.Drawing.Point(14, 22);
            this.buttonShow.Name = "buttonShow";
            this.buttonShow.Size = new System.Drawing.Size(90, 32);
            this.buttonShow.TabIndex = 0;
            this.buttonShow.Text = "预览";
            this.toolTip1.SetToolTip(this.buttonShow, "您可以预览您录制的动图。");
            this.buttonShow.UseVisualStyleBackColor = true;
            this.buttonShow.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonEgif
            // 
            this.buttonEgif.Location = new System.Drawing.Point(114, 22);
            this.buttonEgif.Name = "buttonEgif";
            this.buttonEgif.Size = new System.Drawing.Size(90, 32);
            this.buttonEgif.TabIndex = 1;
            this.buttonEgif.Text = "编辑";
            this.buttonEgif.UseVisualStyleBackColor = true;
            this.buttonEgif.Click += new System.EventHandler(this.buttonEgif_Click);
            // 
            // buttonTitle
            // 
            this.buttonTitle.Location = new System.Drawing.Point(214, 22);
            this.buttonTitle.Name = "buttonTitle";
            this.buttonTitle.Size = new System.Drawing.Size(90, 32);
            this.buttonTitle.TabIndex = 2;
            this.buttonTitle.Text = "保存";
            this.toolTip1.SetToolTip(this.buttonTitle, "保存录好的动图。");
            this.buttonTitle.UseVisualStyleBackColor = true;
            this.buttonTitle.Click += new System.EventHandler(this.buttonTitle_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(14, 66);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 3;
            this.label14.Text = "保存进度：";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(84, 63);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(370, 18);
            this.progressBar1.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(14, 90);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(113, 12);
            this.label11.TabIndex = 5;
            this.label11.Text = "没有保存过的文件。";
            // 
            // aferMake
            // 
            this.aferMake.Controls.Add(this.panel1);
            this.aferMake.Controls.Add(this.tabControl1);
            this.aferMake.Controls.Add(this.panel2);
            this.aferMake.Location = new System.Drawing.Point(4, 22);
            this.aferMake.Name = "aferMake";
            this.aferMake.Size = new System.Drawing.Size(492, 447);
            this.aferMake.TabIndex = 1;
            this.aferMake.Text = "编辑";
            this.aferMake.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.Controls.Add(this.picEdit);
            this.panel1.Controls.Add(this.labelwz);
            this.panel1.Controls.Add(this.pictureBoxT);
            this.panel1.Controls.Add(this.pictureBoxdraw);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(180, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0, 447);
            this.panel1.TabIndex = 0;
            // 
            // picEdit
            // 
            this.picEdit.ContextMenuStrip = this.contextMenuStripDR;
            this.picEdit.Location = new System.Drawing.Point(0, 0);
            this.picEdit.Name = "picEdit";
            this.picEdit.Size = new System.Drawing.Size(300, 250);
            this.picEdit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picEdit.TabIndex = 0;
            this.picEdit.TabStop = false;
            this.picEdit.DoubleClick += new System.EventHandler(this.picEdit_DoubleClick);
            this.picEdit.SizeChanged += new System.EventHandler(this.picEdit_SizeChanged);
            // 
            // labelwz
            // 
            this.labelwz.AutoSize = true;
            this.labelwz.BackColor = System.Drawing.Color.Transparent;
            this.labelwz.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.labelwz.Location = new System.Drawing.Point(5, 5);
            this.labelwz.Name = "labelwz";
            this.labelwz.Size = new System.Drawing.Size(0, 12);
            this.labelwz.TabIndex = 1;
            this.labelwz.Visible = false;
            this.labelwz.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelwz_MouseDown);
            this.labelwz.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labelwz_MouseMove);
            this.labelwz.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelwz_MouseUp);
            this.labelwz.MouseLeave += new System.EventHandler(this.labelwz_MouseLeave);
            // 
            // pictureBoxT
            // 
            this.pictureBoxT.Location = new System.Drawing.Point(5, 5);
            this.pictureBoxT.Name = "pictureBoxT";
            this.pictureBoxT.Size = new System.Drawing.Size(100, 100);
            this.pictureBoxT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxT.TabIndex = 2;
            this.pictureBoxT.TabStop = false;
            this.pictureBoxT.Visible = false;
            this.pictureBoxT.Click += new System.EventHandler(this.pictureBoxT_Click);
            this.pictureBoxT.MouseLeave += new System.EventHandler(this.pictureBoxT_MouseLeave);
            // 
            // pictureBoxdraw
            // 
            this.pictureBoxdraw.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxdraw.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pictureBoxdraw.Location = new System.Drawing.Point(10, 10);
            this.pictureBoxdraw.Name = "pictureBoxdraw";
            this.pictureBoxdraw.Size = new System.Drawing.Size(300, 250);
            this.pictureBoxdraw.TabIndex = 3;
            this.pictureBoxdraw.TabStop = false;
            this.pictureBoxdraw.Visible = false;
            this.pictureBoxdraw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picEdit_MouseDown);
            this.pictureBoxdraw.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picEdit_MouseMove);
            this.pictureBoxdraw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picEdit_MouseUp);
            this.pictureBoxdraw.SizeChanged += new System.EventHandler(this.pictureBoxdraw_SizeChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.tabControl1.Location = new System.Drawing.Point(132, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(360, 447);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.buttonSelectC);
            this.tabPage7.Controls.Add(this.buttonDeleCHECK);
            this.tabPage7.Controls.Add(this.buttonDel);
            this.tabPage7.Controls.Add(this.buttonInsert);
            this.tabPage7.Controls.Add(this.button2);
            this.tabPage7.Controls.Add(this.label27);
            this.tabPage7.Controls.Add(this.buttonNewBC);
            this.tabPage7.Controls.Add(this.label28);
            this.tabPage7.Controls.Add(this.numericUpDownFPS2);
            this.tabPage7.Controls.Add(this.label17);
            this.tabPage7.Controls.Add(this.label30);
            this.tabPage7.Controls.Add(this.numQxd);
            this.tabPage7.Controls.Add(this.label31);
            this.tabPage7.Controls.Add(this.buttonResize);
            this.tabPage7.Controls.Add(this.buttonCopy);
            this.tabPage7.Controls.Add(this.buttonPaste);
            this.tabPage7.Controls.Add(this.buttonPaste2);
            this.tabPage7.Controls.Add(this.label21);
            this.tabPage7.Controls.Add(this.label32);
            this.tabPage7.Controls.Add(this.label33);
            this.tabPage7.Controls.Add(this.label29);
            this.tabPage7.Controls.Add(this.progressBar2);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(352, 421);
            this.tabPage7.TabIndex = 0;
            this.tabPage7.Text = "帧";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // buttonSelectC
            // 
            this.buttonSelectC.Location = new System.Drawing.Point(10, 10);
            this.buttonSelectC.Name = "buttonSelectC";
            this.buttonSelectC.Size = new System.Drawing.Size(75, 28);
            this.buttonSelectC.TabIndex = 0;
            this.buttonSelectC.Text = "全选";
            this.buttonSelectC.UseVisualStyleBackColor = true;
            this.buttonSelectC.Click += new System.EventHandler(this.buttonSelectC_Click);
            // 
            // buttonDeleCHECK
            // 
            this.buttonDeleCHECK.Location = new System.Drawing.Point(90, 10);
            this.buttonDeleCHECK.Name = "buttonDeleCHECK";
            this.buttonDeleCHECK.Size = new System.Drawing.Size(75, 28);
            this.buttonDeleCHECK.TabIndex = 1;
            this.buttonDeleCHECK.Text = "全不选";
            this.buttonDeleCHECK.UseVisualStyleBackColor = true;
            this.buttonDeleCHECK.Click += new System.EventHandler(this.buttonDeleCHECK_Click);
            // 
            // buttonDel
            // 
            this.buttonDel.Location = new System.Drawing.Point(170, 10);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(100, 28);
            this.buttonDel.TabIndex = 2;
            this.buttonDel.Text = "删除选中帧";
            this.buttonDel.UseVisualStyleBackColor = true;
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // buttonInsert
            // 
            this.buttonInsert.Location = new System.Drawing.Point(10, 45);
            this.buttonInsert.Name = "buttonInsert";
            this.buttonInsert.Size = new System.Drawing.Size(100, 28);
            this.buttonInsert.TabIndex = 3;
            this.buttonInsert.Text = "插入空白帧";
            this.toolTip1.SetToolTip(this.buttonInsert, "在选中的帧前插入一幅空白帧。");
            this.buttonInsert.UseVisualStyleBackColor = true;
            this.buttonInsert.Click += new System.EventHandler(this.buttonInsert_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(115, 45);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(120, 28);
            this.button2.TabIndex = 4;
            this.button2.Text = "末尾加入空白帧";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 86);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(65, 12);
            this.label27.TabIndex = 5;
            this.label27.Text = "新帧颜色：";
            // 
            // buttonNewBC
            // 
            this.buttonNewBC.BackColor = System.Drawing.Color.White;
            this.buttonNewBC.Location = new System.Drawing.Point(85, 80);
            this.buttonNewBC.Name = "buttonNewBC";
            this.buttonNewBC.Size = new System.Drawing.Size(40, 24);
            this.buttonNewBC.TabIndex = 6;
            this.buttonNewBC.UseVisualStyleBackColor = false;
            this.buttonNewBC.Click += new System.EventHandler(this.buttonNewBC_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(10, 118);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(65, 12);
            this.label28.TabIndex = 7;
            this.label28.Text = "播放速度：";
            // 
            // numericUpDownFPS2
            // 
            this.numericUpDownFPS2.Location = new System.Drawing.Point(85, 114);
            this.numericUpDownFPS2.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDownFPS2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownFPS2.Name = "numericUpDownFPS2";
            this.numericUpDownFPS2.Size = new System.Drawing.Size(60, 21);
            this.numericUpDownFPS2.TabIndex = 8;
            this.numericUpDownFPS2.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDownFPS2.ValueChanged += new System.EventHandler(this.numericUpDownFPS2_ValueChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(150, 118);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(35, 12);
            this.label17.TabIndex = 9;
            this.label17.Text = "帧/秒";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(10, 150);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(65, 12);
            this.label30.TabIndex = 10;
            this.label30.Text = "动图大小：";
            // 
            // numQxd
            // 
            this.numQxd.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numQxd.Location = new System.Drawing.Point(85, 146);
            this.numQxd.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numQxd.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numQxd.Name = "numQxd";
            this.numQxd.Size = new System.Drawing.Size(60, 21);
            this.numQxd.TabIndex = 11;
            this.numQxd.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.numQxd.ValueChanged += new System.EventHandler(this.numQxd_ValueChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(150, 150);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(113, 12);
            this.label31.TabIndex = 12;
            this.label31.Text = "%（帧原图的比例）";
            // 
            // buttonResize
            // 
            this.buttonResize.Location = new System.Drawing.Point(10, 180);
            this.buttonResize.Name = "buttonResize";
            this.buttonResize.Size = new System.Drawing.Size(120, 28);
            this.buttonResize.TabIndex = 13;
            this.buttonResize.Text = "拖动调整大小";
            this.buttonResize.UseVisualStyleBackColor = true;
            this.buttonResize.Click += new System.EventHandler(this.buttonResize_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new System.Drawing.Point(10, 216);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(90, 28);
            this.buttonCopy.TabIndex = 14;
            this.buttonCopy.Text = "复制帧图";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonPaste
            // 
            this.buttonPaste.Location = new System.Drawing.Point(105, 216);
            this.buttonPaste.Name = "buttonPaste";
            this.buttonPaste.Size = new System.Drawing.Size(90, 28);
            this.buttonPaste.TabIndex = 15;
            this.buttonPaste.Text = "粘贴到帧";
            this.buttonPaste.UseVisualStyleBackColor = true;
            this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
            // 
            // buttonPaste2
            // 
            this.buttonPaste2.Location = new System.Drawing.Point(200, 216);
            this.buttonPaste2.Name = "buttonPaste2";
            this.buttonPaste2.Size = new System.Drawing.Size(100, 28);
            this.buttonPaste2.TabIndex = 16;
            this.buttonPaste2.Text = "粘贴为图片";
            this.buttonPaste2.UseVisualStyleBackColor = true;
            this.buttonPaste2.Click += new System.EventHandler(this.buttonPaste2_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 258);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(59, 12);
            this.label21.TabIndex = 17;
            this.label21.Text = "总帧数：0";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 282);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(293, 12);
            this.label32.TabIndex = 18;
            this.label32.Text = "提示：先在左侧勾选帧，再写入文字、图片或手绘。";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 302);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(185, 12);
            this.label33.TabIndex = 19;
            this.label33.Text = "右键帧列表可插入帧、加入空白帧。";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(10, 332);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(65, 12);
            this.label29.TabIndex = 20;
            this.label29.Text = "保存进度：";
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(80, 329);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(250, 18);
            this.progressBar2.TabIndex = 21;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label3);
            this.tabPage4.Controls.Add(this.textBoxwz);
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage4.Controls.Add(this.comboBoxFONTType);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.numericUpDownfont);
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.comboBoxFontSty);
            this.tabPage4.Controls.Add(this.label23);
            this.tabPage4.Controls.Add(this.buttonFontColor);
            this.tabPage4.Controls.Add(this.checkBoxwz);
            this.tabPage4.Controls.Add(this.label26);
            this.tabPage4.Controls.Add(this.buttoncolor);
            this.tabPage4.Controls.Add(this.label18);
            this.tabPage4.Controls.Add(this.trackBarZtm);
            this.tabPage4.Controls.Add(this.label39);
            this.tabPage4.Controls.Add(this.numericUDSS);
            this.tabPage4.Controls.Add(this.label40);
            this.tabPage4.Controls.Add(this.checkBoxWZZJ);
            this.tabPage4.Controls.Add(this.linkLabel3);
            this.tabPage4.Controls.Add(this.buttonwz);
            this.tabPage4.Controls.Add(this.button1);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(352, 421);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "文字";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "文字：";
            // 
            // textBoxwz
            // 
            this.textBoxwz.Location = new System.Drawing.Point(60, 10);
            this.textBoxwz.Name = "textBoxwz";
            this.textBoxwz.Size = new System.Drawing.Size(270, 21);
            this.textBoxwz.TabIndex = 1;
            this.textBoxwz.TextChanged += new System.EventHandler(this.textBoxwz_TextChanged);
            this.textBoxwz.Click += new System.EventHandler(this.textBoxwz_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "字体：";
            // 
            // comboBoxFONTType
            // 
            this.comboBoxFONTType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFONTType.FormattingEnabled = true;
            this.comboBoxFONTType.Location = new System.Drawing.Point(60, 40);
            this.comboBoxFONTType.Name = "comboBoxFONTType";
            this.comboBoxFONTType.Size = new System.Drawing.Size(270, 20);
            this.comboBoxFONTType.TabIndex = 3;
            this.comboBoxFONTType.SelectedIndexChanged += new System.EventHandler(this.comboBoxFONTType_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 74);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(41, 12);
            this.label20.TabIndex = 4;
            this.label20.Text = "字号：";
            // 
            // numericUpDownfont
            // 
            this.numericUpDownfont.Location = new System.Drawing.Point(60, 70);
            this.numericUpDownfont.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numericUpDownfont.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.numericUpDownfont.Name = "numericUpDownfont";
            this.numericUpDownfont.Size = new System.Drawing.Size(60, 21);
            this.numericUpDownfont.TabIndex = 5;
            this.numericUpDownfont.Value = new decimal(new int[] { 12, 0, 0, 0 });
            this.numericUpDownfont.ValueChanged += new System.EventHandler(this.numericUpDownfont_ValueChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(140, 74);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(41, 12);
            this.label22.TabIndex = 6;
            this.label22.Text = "字形：";
            // 
            // comboBoxFontSty
            // 
            this.comboBoxFontSty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFontSty.FormattingEnabled = true;
            this.comboBoxFontSty.Items.AddRange(new object[] {
            "常规",
            "粗体",
            "斜体",
            "下划线",
            "删除线"});
            this.comboBoxFontSty.Location = new System.Drawing.Point(185, 70);
            this.comboBoxFontSty.Name = "comboBoxFontSty";
            this.comboBoxFontSty.Size = new System.Drawing.Size(100, 20);
            this.comboBoxFontSty.TabIndex = 7;
            this.comboBoxFontSty.SelectedIndexChanged += new System.EventHandler(this.comboBoxFontSty_SelectedIndexChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 106);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 12);
            this.label23.TabIndex = 8;
            this.label23.Text = "颜色：";
            // 
            // buttonFontColor
            // 
            this.buttonFontColor.BackColor = System.Drawing.Color.Red;
            this.buttonFontColor.Location = new System.Drawing.Point(60, 100);
            this.buttonFontColor.Name = "buttonFontColor";
            this.buttonFontColor.Size = new System.Drawing.Size(40, 24);
            this.buttonFontColor.TabIndex = 9;
            this.buttonFontColor.UseVisualStyleBackColor = false;
            this.buttonFontColor.Click += new System.EventHandler(this.buttonFontColor_Click);
            // 
            // checkBoxwz
            // 
            this.checkBoxwz.AutoSize = true;
            this.checkBoxwz.Location = new System.Drawing.Point(120, 104);
            this.checkBoxwz.Name = "checkBoxwz";
            this.checkBoxwz.Size = new System.Drawing.Size(48, 16);
            this.checkBoxwz.TabIndex = 10;
            this.checkBoxwz.Text = "阴影";
            this.checkBoxwz.UseVisualStyleBackColor = true;
            this.checkBoxwz.CheckedChanged += new System.EventHandler(this.checkBoxwz_CheckedChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(180, 106);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 12);
            this.label26.TabIndex = 11;
            this.label26.Text = "阴影色：";
            // 
            // buttoncolor
            // 
            this.buttoncolor.BackColor = System.Drawing.Color.Black;
            this.buttoncolor.Location = new System.Drawing.Point(240, 100);
            this.buttoncolor.Name = "buttoncolor";
            this.buttoncolor.Size = new System.Drawing.Size(40, 24);
            this.buttoncolor.TabIndex = 12;
            this.buttoncolor.UseVisualStyleBackColor = false;
            this.buttoncolor.Click += new System.EventHandler(this.buttoncolor_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 140);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 13;
            this.label18.Text = "透明度：";
            // 
            // trackBarZtm
            // 
            this.trackBarZtm.Location = new System.Drawing.Point(65, 132);
            this.trackBarZtm.Maximum = 255;
            this.trackBarZtm.Name = "trackBarZtm";
            this.trackBarZtm.Size = new System.Drawing.Size(265, 45);
            this.trackBarZtm.TabIndex = 14;
            this.trackBarZtm.TickFrequency = 15;
            this.trackBarZtm.Scroll += new System.EventHandler(this.trackBarZtm_Scroll);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 186);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(41, 12);
            this.label39.TabIndex = 15;
            this.label39.Text = "描边：";
            // 
            // numericUDSS
            // 
            this.numericUDSS.Location = new System.Drawing.Point(60, 182);
            this.numericUDSS.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUDSS.Name = "numericUDSS";
            this.numericUDSS.Size = new System.Drawing.Size(60, 21);
            this.numericUDSS.TabIndex = 16;
            this.numericUDSS.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUDSS.ValueChanged += new System.EventHandler(this.numericUDSS_ValueChanged);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(125, 186);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(29, 12);
            this.label40.TabIndex = 17;
            this.label40.Text = "像素";
            // 
            // checkBoxWZZJ
            // 
            this.checkBoxWZZJ.AutoSize = true;
            this.checkBoxWZZJ.Location = new System.Drawing.Point(180, 184);
            this.checkBoxWZZJ.Name = "checkBoxWZZJ";
            this.checkBoxWZZJ.Size = new System.Drawing.Size(72, 16);
            this.checkBoxWZZJ.TabIndex = 18;
            this.checkBoxWZZJ.Text = "文字追加";
            this.checkBoxWZZJ.UseVisualStyleBackColor = true;
            this.checkBoxWZZJ.CheckedChanged += new System.EventHandler(this.checkBoxWZZJ_CheckedChanged);
            // 
            // linkLabel3
            // 
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.Location = new System.Drawing.Point(10, 216);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(89, 12);
            this.linkLabel3.TabIndex = 19;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = "文字回到左上角";
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            // 
            // buttonwz
            // 
            this.buttonwz.Location = new System.Drawing.Point(10, 244);
            this.buttonwz.Name = "buttonwz";
            this.buttonwz.Size = new System.Drawing.Size(90, 30);
            this.buttonwz.TabIndex = 20;
            this.buttonwz.Text = "写入";
            this.toolTip1.SetToolTip(this.buttonwz, "把文字写入勾选的帧。");
            this.buttonwz.UseVisualStyleBackColor = true;
            this.buttonwz.Click += new System.EventHandler(this.buttonwz_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(110, 244);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 30);
            this.button1.TabIndex = 21;
            this.button1.Text = "返回";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.buttonOpenimg);
            this.tabPage5.Controls.Add(this.buttonPraste);
            this.tabPage5.Controls.Add(this.buttonRemove);
            this.tabPage5.Controls.Add(this.label5);
            this.tabPage5.Controls.Add(this.listView2);
            this.tabPage5.Controls.Add(this.buttonRoate);
            this.tabPage5.Controls.Add(this.buttonXCHANGE);
            this.tabPage5.Controls.Add(this.buttonfullimg);
            this.tabPage5.Controls.Add(this.checkBoximg);
            this.tabPage5.Controls.Add(this.label19);
            this.tabPage5.Controls.Add(this.trackBarPtra);
            this.tabPage5.Controls.Add(this.linkLabel4);
            this.tabPage5.Controls.Add(this.label6);
            this.tabPage5.Controls.Add(this.buttonDimg);
            this.tabPage5.Controls.Add(this.buttonDimgR);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(352, 421);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "图片";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // buttonOpenimg
            // 
            this.buttonOpenimg.Location = new System.Drawing.Point(10, 10);
            this.buttonOpenimg.Name = "buttonOpenimg";
            this.buttonOpenimg.Size = new System.Drawing.Size(90, 28);
            this.buttonOpenimg.TabIndex = 0;
            this.buttonOpenimg.Text = "打开图片";
            this.buttonOpenimg.UseVisualStyleBackColor = true;
            this.buttonOpenimg.Click += new System.EventHandler(this.buttonOpenimg_Click);
            // 
            // buttonPraste
            // 
            this.buttonPraste.Location = new System.Drawing.Point(105, 10);
            this.buttonPraste.Name = "buttonPraste";
            this.buttonPraste.Size = new System.Drawing.Size(90, 28);
            this.buttonPraste.TabIndex = 1;
            this.buttonPraste.Text = "粘贴图片";
            this.buttonPraste.UseVisualStyleBackColor = true;
            this.buttonPraste.Click += new System.EventHandler(this.buttonPraste_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(200, 10);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(90, 28);
            this.buttonRemove.TabIndex = 2;
            this.buttonRemove.Text = "移除图片";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "图库：";
            // 
            // listView2
            // 
            this.listView2.HideSelection = false;
            this.listView2.Location = new System.Drawing.Point(10, 62);
            this.listView2.MultiSelect = false;
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(330, 170);
            this.listView2.TabIndex = 4;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.LargeIcon;
            this.listView2.SelectedIndexChanged += new System.EventHandler(this.listView2_SelectedIndexChanged);
            this.listView2.Enter += new System.EventHandler(this.listView2_Enter);
            this.listView2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView2_KeyDown);
            // 
            // buttonRoate
            // 
            this.buttonRoate.Location = new System.Drawing.Point(10, 240);
            this.buttonRoate.Name = "buttonRoate";
            this.buttonRoate.Size = new System.Drawing.Size(70, 28);
            this.buttonRoate.TabIndex = 5;
            this.buttonRoate.Text = "旋转";
            this.buttonRoate.UseVisualStyleBackColor = true;
            this.buttonRoate.Click += new System.EventHandler(this.buttonRoate_Click);
            // 
            // buttonXCHANGE
            // 
            this.buttonXCHANGE.Location = new System.Drawing.Point(85, 240);
            this.buttonXCHANGE.Name = "buttonXCHANGE";
            this.buttonXCHANGE.Size = new System.Drawing.Size(70, 28);
            this.buttonXCHANGE.TabIndex = 6;
            this.buttonXCHANGE.Text = "翻转";
            this.buttonXCHANGE.UseVisualStyleBackColor = true;
            this.buttonXCHANGE.Click += new System.EventHandler(this.buttonXCHANGE_Click);
            // 
            // buttonfullimg
            // 
            this.buttonfullimg.Location = new System.Drawing.Point(160, 240);
            this.buttonfullimg.Name = "buttonfullimg";
            this.buttonfullimg.Size = new System.Drawing.Size(70, 28);
            this.buttonfullimg.TabIndex = 7;
            this.buttonfullimg.Text = "填满";
            this.buttonfullimg.UseVisualStyleBackColor = true;
            this.buttonfullimg.Click += new System.EventHandler(this.buttonfullimg_Click);
            // 
            // checkBoximg
            // 
            this.checkBoximg.AutoSize = true;
            this.checkBoximg.Location = new System.Drawing.Point(240, 246);
            this.checkBoximg.Name = "checkBoximg";
            this.checkBoximg.Size = new System.Drawing.Size(72, 16);
            this.checkBoximg.TabIndex = 8;
            this.checkBoximg.Text = "保持比例";
            this.checkBoximg.UseVisualStyleBackColor = true;
            this.checkBoximg.CheckedChanged += new System.EventHandler(this.checkBoximg_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 284);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 9;
            this.label19.Text = "透明度：";
            // 
            // trackBarPtra
            // 
            this.trackBarPtra.Location = new System.Drawing.Point(65, 276);
            this.trackBarPtra.Maximum = 255;
            this.trackBarPtra.Name = "trackBarPtra";
            this.trackBarPtra.Size = new System.Drawing.Size(265, 45);
            this.trackBarPtra.TabIndex = 10;
            this.trackBarPtra.TickFrequency = 15;
            this.trackBarPtra.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // linkLabel4
            // 
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.Location = new System.Drawing.Point(10, 326);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new System.Drawing.Size(53, 12);
            this.linkLabel4.TabIndex = 11;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "图片复位";
            this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 348);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(269, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "拖动图片可移动，拖动周围的小方块可改变大小。";
            // 
            // buttonDimg
            // 
            this.buttonDimg.Location = new System.Drawing.Point(10, 372);
            this.buttonDimg.Name = "buttonDimg";
            this.buttonDimg.Size = new System.Drawing.Size(90, 30);
            this.buttonDimg.TabIndex = 13;
            this.buttonDimg.Text = "写入";
            this.toolTip1.SetToolTip(this.buttonDimg, "把图片写入勾选的帧。");
            this.buttonDimg.UseVisualStyleBackColor = true;
            this.buttonDimg.Click += new System.EventHandler(this.buttonDimg_Click);
            // 
            // buttonDimgR
            // 
            this.buttonDimgR.Location = new System.Drawing.Point(110, 372);
            this.buttonDimgR.Name = "buttonDimgR";
            this.buttonDimgR.Size = new System.Drawing.Size(90, 30);
            this.buttonDimgR.TabIndex = 14;
            this.buttonDimgR.Text = "返回";
            this.buttonDimgR.UseVisualStyleBackColor = true;
            this.buttonDimgR.Click += new System.EventHandler(this.buttonDimgR_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.buttonDL);
            this.tabPage6.Controls.Add(this.buttonRec);
            this.tabPage6.Controls.Add(this.buttonJT);
            this.tabPage6.Controls.Add(this.buttonTy);
            this.tabPage6.Controls.Add(this.buttonXZ);
            this.tabPage6.Controls.Add(this.buttonClear);
            this.tabPage6.Controls.Add(this.buttonClean);
            this.tabPage6.Controls.Add(this.label24);
            this.tabPage6.Controls.Add(this.buttoncolor2);
            this.tabPage6.Controls.Add(this.label25);
            this.tabPage6.Controls.Add(this.numericUpDownLine);
            this.tabPage6.Controls.Add(this.label2);
            this.tabPage6.Controls.Add(this.trackBarXL);
            this.tabPage6.Controls.Add(this.labelDrawS);
            this.tabPage6.Controls.Add(this.buttonDrawline);
            this.tabPage6.Controls.Add(this.buttonDrawlineR);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(352, 421);
            this.tabPage6.TabIndex = 3;
            this.tabPage6.Text = "手绘";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // buttonDL
            // 
            this.buttonDL.Location = new System.Drawing.Point(10, 10);
            this.buttonDL.Name = "buttonDL";
            this.buttonDL.Size = new System.Drawing.Size(70, 28);
            this.buttonDL.TabIndex = 0;
            this.buttonDL.Text = "直线";
            this.buttonDL.UseVisualStyleBackColor = true;
            this.buttonDL.Click += new System.EventHandler(this.buttonDL_Click);
            // 
            // buttonRec
            // 
            this.buttonRec.Location = new System.Drawing.Point(85, 10);
            this.buttonRec.Name = "buttonRec";
            this.buttonRec.Size = new System.Drawing.Size(70, 28);
            this.buttonRec.TabIndex = 1;
            this.buttonRec.Text = "方框";
            this.buttonRec.UseVisualStyleBackColor = true;
            this.buttonRec.Click += new System.EventHandler(this.buttonRec_Click);
            // 
            // buttonJT
            // 
            this.buttonJT.Location = new System.Drawing.Point(160, 10);
            this.buttonJT.Name = "buttonJT";
            this.buttonJT.Size = new System.Drawing.Size(70, 28);
            this.buttonJT.TabIndex = 2;
            this.buttonJT.Text = "箭头";
            this.buttonJT.UseVisualStyleBackColor = true;
            this.buttonJT.Click += new System.EventHandler(this.buttonJT_Click);
            // 
            // buttonTy
            // 
            this.buttonTy.Location = new System.Drawing.Point(235, 10);
            this.buttonTy.Name = "buttonTy";
            this.buttonTy.Size = new System.Drawing.Size(70, 28);
            this.buttonTy.TabIndex = 3;
            this.buttonTy.Text = "椭圆";
            this.buttonTy.UseVisualStyleBackColor = true;
            this.buttonTy.Click += new System.EventHandler(this.buttonTy_Click);
            // 
            // buttonXZ
            // 
            this.buttonXZ.Location = new System.Drawing.Point(10, 45);
            this.buttonXZ.Name = "buttonXZ";
            this.buttonXZ.Size = new System.Drawing.Size(70, 28);
            this.buttonXZ.TabIndex = 4;
            this.buttonXZ.Text = "任意线";
            this.buttonXZ.UseVisualStyleBackColor = true;
            this.buttonXZ.Click += new System.EventHandler(this.buttonYq_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(85, 45);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(70, 28);
            this.buttonClear.TabIndex = 5;
            this.buttonClear.Text = "橡皮擦";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonClean
            // 
            this.buttonClean.Location = new System.Drawing.Point(160, 45);
            this.buttonClean.Name = "buttonClean";
            this.buttonClean.Size = new System.Drawing.Size(70, 28);
            this.buttonClean.TabIndex = 6;
            this.buttonClean.Text = "清空";
            this.buttonClean.UseVisualStyleBackColor = true;
            this.buttonClean.Click += new System.EventHandler(this.buttonClean_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 90);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(41, 12);
            this.label24.TabIndex = 7;
            this.label24.Text = "颜色：";
            // 
            // buttoncolor2
            // 
            this.buttoncolor2.BackColor = System.Drawing.Color.Red;
            this.buttoncolor2.Location = new System.Drawing.Point(60, 84);
            this.buttoncolor2.Name = "buttoncolor2";
            this.buttoncolor2.Size = new System.Drawing.Size(40, 24);
            this.buttoncolor2.TabIndex = 8;
            this.buttoncolor2.UseVisualStyleBackColor = false;
            this.buttoncolor2.Click += new System.EventHandler(this.buttoncolor2_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(120, 90);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(41, 12);
            this.label25.TabIndex = 9;
            this.label25.Text = "线宽：";
            // 
            // numericUpDownLine
            // 
            this.numericUpDownLine.Location = new System.Drawing.Point(165, 86);
            this.numericUpDownLine.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownLine.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownLine.Name = "numericUpDownLine";
            this.numericUpDownLine.Size = new System.Drawing.Size(60, 21);
            this.numericUpDownLine.TabIndex = 10;
            this.numericUpDownLine.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "透明度：";
            // 
            // trackBarXL
            // 
            this.trackBarXL.Location = new System.Drawing.Point(65, 120);
            this.trackBarXL.Maximum = 255;
            this.trackBarXL.Name = "trackBarXL";
            this.trackBarXL.Size = new System.Drawing.Size(265, 45);
            this.trackBarXL.TabIndex = 12;
            this.trackBarXL.TickFrequency = 15;
            // 
            // labelDrawS
            // 
            this.labelDrawS.AutoSize = true;
            this.labelDrawS.ForeColor = System.Drawing.Color.Blue;
            this.labelDrawS.Location = new System.Drawing.Point(10, 172);
            this.labelDrawS.Name = "labelDrawS";
            this.labelDrawS.Size = new System.Drawing.Size(125, 12);
            this.labelDrawS.TabIndex = 13;
            this.labelDrawS.Text = "绘制任意线到透明层。";
            // 
            // buttonDrawline
            // 
            this.buttonDrawline.Location = new System.Drawing.Point(10, 200);
            this.buttonDrawline.Name = "buttonDrawline";
            this.buttonDrawline.Size = new System.Drawing.Size(90, 30);
            this.buttonDrawline.TabIndex = 14;
            this.buttonDrawline.Text = "写入";
            this.toolTip1.SetToolTip(this.buttonDrawline, "把手绘写入勾选的帧。");
            this.buttonDrawline.UseVisualStyleBackColor = true;
            this.buttonDrawline.Click += new System.EventHandler(this.buttonDrawline_Click);
            // 
            // buttonDrawlineR
            // 
            this.buttonDrawlineR.Location = new System.Drawing.Point(110, 200);
            this.buttonDrawlineR.Name = "buttonDrawlineR";
            this.buttonDrawlineR.Size = new System.Drawing.Size(90, 30);
            this.buttonDrawlineR.TabIndex = 15;
            this.buttonDrawlineR.Text = "返回";
            this.buttonDrawlineR.UseVisualStyleBackColor = true;
            this.buttonDrawlineR.Click += new System.EventHandler(this.buttonDrawlineR_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.listView1);
            this.panel2.Controls.Add(this.labelTag);
            this.panel2.Controls.Add(this.button4);
            this.panel2.Controls.Add(this.buttonShow2);
            this.panel2.Controls.Add(this.buttonSave2);
            this.panel2.Controls.Add(this.label34);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 447);
            this.panel2.TabIndex = 2;
            // 
            // listView1
            // 
            this.listView1.CheckBoxes = true;
            this.listView1.ContextMenuStrip = this.contextMenuStripList;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(200, 295);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.LargeIcon;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // labelTag
            // 
            this.labelTag.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelTag.Location = new System.Drawing.Point(0, 295);
            this.labelTag.Name = "labelTag";
            this.labelTag.Size = new System.Drawing.Size(200, 20);
            this.labelTag.TabIndex = 1;
            this.labelTag.Text = "选中的帧数：0幅";
            this.labelTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button4
            // 
            this.button4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button4.Location = new System.Drawing.Point(0, 315);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(200, 30);
            this.button4.TabIndex = 2;
            this.button4.Text = "帧操作";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // buttonShow2
            // 
            this.buttonShow2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonShow2.Location = new System.Drawing.Point(0, 345);
            this.buttonShow2.Name = "buttonShow2";
            this.buttonShow2.Size = new System.Drawing.Size(200, 30);
            this.buttonShow2.TabIndex = 3;
            this.buttonShow2.Text = "预览动图";
            this.buttonShow2.UseVisualStyleBackColor = true;
            this.buttonShow2.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonSave2
            // 
            this.buttonSave2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonSave2.Location = new System.Drawing.Point(0, 375);
            this.buttonSave2.Name = "buttonSave2";
            this.buttonSave2.Size = new System.Drawing.Size(200, 30);
            this.buttonSave2.TabIndex = 4;
            this.buttonSave2.Text = "保存动图";
            this.buttonSave2.UseVisualStyleBackColor = true;
            this.buttonSave2.Click += new System.EventHandler(this.buttonTitle_Click);
            // 
            // label34
            // 
            this.label34.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label34.Location = new System.Drawing.Point(0, 405);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(200, 42);
            this.label34.TabIndex = 5;
            this.label34.Text = "动图宽： 高：";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.label13);
            this.tabPage9.Controls.Add(this.textBoxTitle);
            this.tabPage9.Controls.Add(this.buttonREG);
            this.tabPage9.Controls.Add(this.buttonDelreg);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(492, 447);
            this.tabPage9.TabIndex = 2;
            this.tabPage9.Text = "设置";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 22);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "水印信息：";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(90, 18);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(250, 21);
            this.textBoxTitle.TabIndex = 1;
            this.textBoxTitle.Text = "闻道动图";
            this.toolTip1.SetToolTip(this.textBoxTitle, "注册为收费版后可以修改水印信息。");
            this.textBoxTitle.TextChanged += new System.EventHandler(this.textBoxTitle_TextChanged);
            // 
            // buttonREG
            // 
            this.buttonREG.Location = new System.Drawing.Point(15, 56);
            this.buttonREG.Name = "buttonREG";
            this.buttonREG.Size = new System.Drawing.Size(90, 30);
            this.buttonREG.TabIndex = 2;
            this.buttonREG.Text = "注册";
            this.buttonREG.UseVisualStyleBackColor = true;
            this.buttonREG.Click += new System.EventHandler(this.注册为收费版ToolStripMenuItem_Click);
            // 
            // buttonDelreg
            // 
            this.buttonDelreg.Location = new System.Drawing.Point(115, 56);
            this.buttonDelreg.Name = "buttonDelreg";
            this.buttonDelreg.Size = new System.Drawing.Size(90, 30);
            this.buttonDelreg.TabIndex = 3;
            this.buttonDelreg.Text = "清除注册";
            this.buttonDelreg.UseVisualStyleBackColor = true;
            this.buttonDelreg.Click += new System.EventHandler(this.buttonDelreg_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 520);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "闻道动图";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStripList.ResumeLayout(false);
            this.contextMenuStripDR.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.tabPageCap.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelay)).EndInit();
            this.groupBoxRead.ResumeLayout(false);
            this.groupBoxRead.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.aferMake.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxdraw)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFPS2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQxd)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownfont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZtm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUDSS)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPtra)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarXL)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
