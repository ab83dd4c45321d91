using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using PRIVITIA;
using System.Threading;

namespace PRIVITIA
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer layout; tree node Names and tab order are what the select and tab-change
        /// handlers see.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("扫描次数/响应时间", 0, 1);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("复位/EDM配置");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("区域组选择", 0, 1);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("区域设置", 0, 1);
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("配置", 0, 1, new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4});
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("数据记录", 0, 1);
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("诊断", 0, 1, new System.Windows.Forms.TreeNode[] {
            treeNode6});
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("PRIVITIA", 0, 1, new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode7});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.mnuSystem = new System.Windows.Forms.MenuStrip();
            this.tsmFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmImport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUpLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmADC = new System.Windows.Forms.ToolStripMenuItem();
            this.startPopWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.changeDeviceType = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmInformation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTreeView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.tsnmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUserGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.panelDevice = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictDevice = new System.Windows.Forms.PictureBox();
            this.tspSystem = new System.Windows.Forms.ToolStrip();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbInfor = new System.Windows.Forms.ToolStripButton();
            this.tsbTreeview = new System.Windows.Forms.ToolStripButton();
            this.tsbStatus = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbImport = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDownload = new System.Windows.Forms.ToolStripButton();
            this.tsbUpload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbConnect = new System.Windows.Forms.ToolStripButton();
            this.tsbDisconnect = new System.Windows.Forms.ToolStripButton();
            this.statusSystem = new System.Windows.Forms.StatusStrip();
            this.tslConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabScaleRange = new System.Windows.Forms.TabPage();
            this.gbDeviceName = new System.Windows.Forms.GroupBox();
            this.gbScanTimes = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbScanTimes = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tabRestart = new System.Windows.Forms.TabPage();
            this.ckbExternalActive = new System.Windows.Forms.CheckBox();
            this.rbRestart2 = new System.Windows.Forms.RadioButton();
            this.rbRestart1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tabCase = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbC16z4 = new System.Windows.Forms.ComboBox();
            this.cmbC16z3 = new System.Windows.Forms.ComboBox();
            this.cmbC16z2 = new System.Windows.Forms.ComboBox();
            this.cmbC16z1 = new System.Windows.Forms.ComboBox();
            this.cmbC15z4 = new System.Windows.Forms.ComboBox();
            this.cmbC15z3 = new System.Windows.Forms.ComboBox();
            this.cmbC15z2 = new System.Windows.Forms.ComboBox();
            this.cmbC15z1 = new System.Windows.Forms.ComboBox();
            this.cmbC14z4 = new System.Windows.Forms.ComboBox();
            this.cmbC14z3 = new System.Windows.Forms.ComboBox();
            this.cmbC14z2 = new System.Windows.Forms.ComboBox();
            this.cmbC14z1 = new System.Windows.Forms.ComboBox();
            this.cmbC13z4 = new System.Windows.Forms.ComboBox();
            this.cmbC13z3 = new System.Windows.Forms.ComboBox();
            this.cmbC13z2 = new System.Windows.Forms.ComboBox();
            this.cmbC13z1 = new System.Windows.Forms.ComboBox();
            this.ckbCase16 = new System.Windows.Forms.CheckBox();
            this.ckbCase15 = new System.Windows.Forms.CheckBox();
            this.ckbCase14 = new System.Windows.Forms.CheckBox();
            this.ckbCase13 = new System.Windows.Forms.CheckBox();
            this.cmbC12z4 = new System.Windows.Forms.ComboBox();
            this.cmbC12z3 = new System.Windows.Forms.ComboBox();
            this.cmbC12z2 = new System.Windows.Forms.ComboBox();
            this.cmbC12z1 = new System.Windows.Forms.ComboBox();
            this.cmbC11z4 = new System.Windows.Forms.ComboBox();
            this.cmbC11z3 = new System.Windows.Forms.ComboBox();
            this.cmbC11z2 = new System.Windows.Forms.ComboBox();
            this.cmbC11z1 = new System.Windows.Forms.ComboBox();
            this.cmbC10z4 = new System.Windows.Forms.ComboBox();
            this.cmbC10z3 = new System.Windows.Forms.ComboBox();
            this.cmbC10z2 = new System.Windows.Forms.ComboBox();
            this.cmbC10z1 = new System.Windows.Forms.ComboBox();
            this.cmbC9z4 = new System.Windows.Forms.ComboBox();
            this.cmbC9z3 = new System.Windows.Forms.ComboBox();
            this.cmbC9z2 = new System.Windows.Forms.ComboBox();
            this.cmbC9z1 = new System.Windows.Forms.ComboBox();
            this.ckbCase12 = new System.Windows.Forms.CheckBox();
            this.ckbCase11 = new System.Windows.Forms.CheckBox();
            this.ckbCase10 = new System.Windows.Forms.CheckBox();
            this.ckbCase9 = new System.Windows.Forms.CheckBox();
            this.cmbC8z4 = new System.Windows.Forms.ComboBox();
            this.cmbC8z3 = new System.Windows.Forms.ComboBox();
            this.cmbC8z2 = new System.Windows.Forms.ComboBox();
            this.cmbC8z1 = new System.Windows.Forms.ComboBox();
            this.cmbC7z4 = new System.Windows.Forms.ComboBox();
            this.cmbC7z3 = new System.Windows.Forms.ComboBox();
            this.cmbC7z2 = new System.Windows.Forms.ComboBox();
            this.cmbC7z1 = new System.Windows.Forms.ComboBox();
            this.cmbC6z4 = new System.Windows.Forms.ComboBox();
            this.cmbC6z3 = new System.Windows.Forms.ComboBox();
            this.cmbC6z2 = new System.Windows.Forms.ComboBox();
            this.cmbC6z1 = new System.Windows.Forms.ComboBox();
            this.cmbC5z4 = new System.Windows.Forms.ComboBox();
            this.cmbC5z3 = new System.Windows.Forms.ComboBox();
            this.cmbC5z2 = new System.Windows.Forms.ComboBox();
            this.cmbC5z1 = new System.Windows.Forms.ComboBox();
            this.ckbCase8 = new System.Windows.Forms.CheckBox();
            this.ckbCase7 = new System.Windows.Forms.CheckBox();
            this.ckbCase6 = new System.Windows.Forms.CheckBox();
            this.ckbCase5 = new System.Windows.Forms.CheckBox();
            this.cmbC4z4 = new System.Windows.Forms.ComboBox();
            this.cmbC4z3 = new System.Windows.Forms.ComboBox();
            this.cmbC4z2 = new System.Windows.Forms.ComboBox();
            this.cmbC4z1 = new System.Windows.Forms.ComboBox();
            this.cmbC3z4 = new System.Windows.Forms.ComboBox();
            this.cmbC3z3 = new System.Windows.Forms.ComboBox();
            this.cmbC3z2 = new System.Windows.Forms.ComboBox();
            this.cmbC3z1 = new System.Windows.Forms.ComboBox();
            this.cmbC2z4 = new System.Windows.Forms.ComboBox();
            this.cmbC2z3 = new System.Windows.Forms.ComboBox();
            this.cmbC2z2 = new System.Windows.Forms.ComboBox();
            this.cmbC2z1 = new System.Windows.Forms.ComboBox();
            this.cmbC1z4 = new System.Windows.Forms.ComboBox();
            this.cmbC1z3 = new System.Windows.Forms.ComboBox();
            this.cmbC1z2 = new System.Windows.Forms.ComboBox();
            this.cmbC1z1 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ckbCase4 = new System.Windows.Forms.CheckBox();
            this.ckbCase3 = new System.Windows.Forms.CheckBox();
            this.ckbCase2 = new System.Windows.Forms.CheckBox();
            this.ckbCase1 = new System.Windows.Forms.CheckBox();
            this.tabFieldset = new System.Windows.Forms.TabPage();
            this.panelDraw = new System.Windows.Forms.Panel();
            this.btUp = new System.Windows.Forms.Button();
            this.btLeft = new System.Windows.Forms.Button();
            this.btRight = new System.Windows.Forms.Button();
            this.btDown = new System.Windows.Forms.Button();
            this.picMain = new System.Windows.Forms.PictureBox();
            this.tspDraw = new System.Windows.Forms.ToolStrip();
            this.tsTxtName = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbProtectField = new System.Windows.Forms.ToolStripButton();
            this.tsbAlarmField = new System.Windows.Forms.ToolStripButton();
            this.tsbProtectZone3 = new System.Windows.Forms.ToolStripButton();
            this.tsbChange = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbUndo = new System.Windows.Forms.ToolStripButton();
            this.tsbRedo = new System.Windows.Forms.ToolStripButton();
            this.tsbCopy = new System.Windows.Forms.ToolStripButton();
            this.tsbPaste = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbShowAll = new System.Windows.Forms.ToolStripButton();
            this.tsbZoomout = new System.Windows.Forms.ToolStripButton();
            this.tsbZoomin = new System.Windows.Forms.ToolStripButton();
            this.tsbMove = new System.Windows.Forms.ToolStripButton();
            this.tsbFreehand = new System.Windows.Forms.ToolStripButton();
            this.tsbLine = new System.Windows.Forms.ToolStripButton();
            this.tsbPie = new System.Windows.Forms.ToolStripButton();
            this.tsbRectangle = new System.Windows.Forms.ToolStripButton();
            this.tsbAllPoints = new System.Windows.Forms.ToolStripButton();
            this.tsbUserDefined = new System.Windows.Forms.ToolStripButton();
            this.tsbNoPoint = new System.Windows.Forms.ToolStripButton();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbSetting = new System.Windows.Forms.ToolStripButton();
            this.tspScan = new System.Windows.Forms.ToolStripButton();
            this.tspScanContour = new System.Windows.Forms.ToolStripButton();
            this.tspClearScan = new System.Windows.Forms.ToolStripButton();
            this.panelReview = new System.Windows.Forms.Panel();
            this.btClear4 = new System.Windows.Forms.Button();
            this.btClear3 = new System.Windows.Forms.Button();
            this.btClear16 = new System.Windows.Forms.Button();
            this.btClear14 = new System.Windows.Forms.Button();
            this.btClear12 = new System.Windows.Forms.Button();
            this.btClear10 = new System.Windows.Forms.Button();
            this.btClear8 = new System.Windows.Forms.Button();
            this.btClear6 = new System.Windows.Forms.Button();
            this.btClear2 = new System.Windows.Forms.Button();
            this.btClear15 = new System.Windows.Forms.Button();
            this.btClear13 = new System.Windows.Forms.Button();
            this.btClear11 = new System.Windows.Forms.Button();
            this.btClear9 = new System.Windows.Forms.Button();
            this.btClear7 = new System.Windows.Forms.Button();
            this.btClear5 = new System.Windows.Forms.Button();
            this.btClear1 = new System.Windows.Forms.Button();
            this.picView4 = new System.Windows.Forms.PictureBox();
            this.picView3 = new System.Windows.Forms.PictureBox();
            this.picView16 = new System.Windows.Forms.PictureBox();
            this.picView15 = new System.Windows.Forms.PictureBox();
            this.picView14 = new System.Windows.Forms.PictureBox();
            this.picView13 = new System.Windows.Forms.PictureBox();
            this.picView12 = new System.Windows.Forms.PictureBox();
            this.picView11 = new System.Windows.Forms.PictureBox();
            this.picView10 = new System.Windows.Forms.PictureBox();
            this.picView9 = new System.Windows.Forms.PictureBox();
            this.picView8 = new System.Windows.Forms.PictureBox();
            this.picView7 = new System.Windows.Forms.PictureBox();
            this.picView6 = new System.Windows.Forms.PictureBox();
            this.picView5 = new System.Windows.Forms.PictureBox();
            this.picView2 = new System.Windows.Forms.PictureBox();
            this.picView1 = new System.Windows.Forms.PictureBox();
            this.stpDraw = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslField = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslColor = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabDiagnostic = new System.Windows.Forms.TabPage();
            this.btScanMoveDown = new System.Windows.Forms.Button();
            this.btScanMoveRight = new System.Windows.Forms.Button();
            this.btScanMoveLeft = new System.Windows.Forms.Button();
            this.btScanMoveUp = new System.Windows.Forms.Button();
            this.picScan = new System.Windows.Forms.PictureBox();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.picAlarm = new System.Windows.Forms.PictureBox();
            this.btDisconnect = new System.Windows.Forms.Button();
            this.btConnect = new System.Windows.Forms.Button();
            this.picRst = new System.Windows.Forms.PictureBox();
            this.picCommunicatting = new System.Windows.Forms.PictureBox();
            this.picDigital = new System.Windows.Forms.PictureBox();
            this.picStop = new System.Windows.Forms.PictureBox();
            this.tabRecorder = new System.Windows.Forms.TabPage();
            this.listView1 = new System.Windows.Forms.ListView();
            this.No = new System.Windows.Forms.ColumnHeader();
            this.Angle = new System.Windows.Forms.ColumnHeader();
            this.Status = new System.Windows.Forms.ColumnHeader();
            this.Protect1 = new System.Windows.Forms.ColumnHeader();
            this.Protect2 = new System.Windows.Forms.ColumnHeader();
            this.Protect3 = new System.Windows.Forms.ColumnHeader();
            this.Scan = new System.Windows.Forms.ColumnHeader();
            this.iMagineListLines = new System.Windows.Forms.ImageList(this.components);
            this.serialPort1 = new SerialPortEx(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.mnuSystem.SuspendLayout();
            this.panelDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictDevice)).BeginInit();
            this.tspSystem.SuspendLayout();
            this.statusSystem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabScaleRange.SuspendLayout();
            this.gbDeviceName.SuspendLayout();
            this.gbScanTimes.SuspendLayout();
            this.tabRestart.SuspendLayout();
            this.tabCase.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabFieldset.SuspendLayout();
            this.panelDraw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
            this.tspDraw.SuspendLayout();
            this.panelReview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView1)).BeginInit();
            this.stpDraw.SuspendLayout();
            this.tabDiagnostic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picScan)).BeginInit();
            this.panelStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCommunicatting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDigital)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStop)).BeginInit();
            this.tabRecorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuSystem
            // 
            this.mnuSystem.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnuSystem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmFile,
            this.tsmDevice,
            this.tsmView,
            this.tsmUserGroup,
            this.tsmPassword,
            this.tsnmHelp});
            this.mnuSystem.Location = new System.Drawing.Point(0, 0);
            this.mnuSystem.Name = "mnuSystem";
            this.mnuSystem.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            this.mnuSystem.Size = new System.Drawing.Size(1579, 28);
            this.mnuSystem.TabIndex = 0;
            this.mnuSystem.Text = "menuStrip1";
            // 
            // tsmFile
            // 
            this.tsmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmNew,
            this.tsmImport,
            this.tsmExport,
            this.toolStripSeparator1,
            this.tsmOpen,
            this.toolStripSeparator2,
            this.tsmPreview,
            this.toolStripSeparator8,
            this.退出ToolStripMenuItem});
            this.tsmFile.Name = "tsmFile";
            this.tsmFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control)));
            this.tsmFile.Size = new System.Drawing.Size(53, 24);
            this.tsmFile.Text = "文件";
            // 
            // tsmNew
            // 
            this.tsmNew.Name = "tsmNew";
            this.tsmNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
            this.tsmNew.Size = new System.Drawing.Size(236, 26);
            this.tsmNew.Text = "新建项目";
            this.tsmNew.Click += new System.EventHandler(this.tsmNew_Click);
            // 
            // tsmImport
            // 
            this.tsmImport.Name = "tsmImport";
            this.tsmImport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
            this.tsmImport.Size = new System.Drawing.Size(236, 26);
            this.tsmImport.Text = "保存";
            this.tsmImport.Click += new System.EventHandler(this.tsmImport_Click);
            // 
            // tsmExport
            // 
            this.tsmExport.Name = "tsmExport";
            this.tsmExport.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.tsmExport.Size = new System.Drawing.Size(236, 26);
            this.tsmExport.Text = "另存为";
            this.tsmExport.Click += new System.EventHandler(this.tsmExport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(233, 6);
            // 
            // tsmOpen
            // 
            this.tsmOpen.Name = "tsmOpen";
            this.tsmOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.tsmOpen.Size = new System.Drawing.Size(236, 26);
            this.tsmOpen.Text = "打开";
            this.tsmOpen.Click += new System.EventHandler(this.tsmOpen_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(233, 6);
            // 
            // tsmPreview
            // 
            this.tsmPreview.Name = "tsmPreview";
            this.tsmPreview.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
            this.tsmPreview.Size = new System.Drawing.Size(236, 26);
            this.tsmPreview.Text = "项目总览";
            this.tsmPreview.Click += new System.EventHandler(this.tsmPreview_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(233, 6);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control)));
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(236, 26);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // tsmDevice
            // 
            this.tsmDevice.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDownload,
            this.tsmUpLoad,
            this.toolStripSeparator3,
            this.tsmADC,
            this.startPopWindow,
            this.changeDeviceType});
            this.tsmDevice.Name = "tsmDevice";
            this.tsmDevice.Size = new System.Drawing.Size(53, 24);
            this.tsmDevice.Text = "设备";
            this.tsmDevice.DropDownOpened += new System.EventHandler(this.tsmDevice_DropDownOpened);
            // 
            // tsmDownload
            // 
            this.tsmDownload.Enabled = false;
            this.tsmDownload.Name = "tsmDownload";
            this.tsmDownload.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.tsmDownload.Size = new System.Drawing.Size(298, 26);
            this.tsmDownload.Text = "传输配置到设备";
            this.tsmDownload.Click += new System.EventHandler(this.tsmDownload_Click);
            // 
            // tsmUpLoad
            // 
            this.tsmUpLoad.Enabled = false;
            this.tsmUpLoad.Name = "tsmUpLoad";
            this.tsmUpLoad.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.tsmUpLoad.Size = new System.Drawing.Size(298, 26);
            this.tsmUpLoad.Text = "读取设备配置";
            this.tsmUpLoad.Click += new System.EventHandler(this.tsmUpLoad_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(295, 6);
            // 
            // tsmADC
            // 
            this.tsmADC.Name = "tsmADC";
            this.tsmADC.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control)));
            this.tsmADC.Size = new System.Drawing.Size(298, 26);
            this.tsmADC.Text = "窗口诊断";
            this.tsmADC.Click += new System.EventHandler(this.tsmADC_Click);
            // 
            // startPopWindow
            // 
            this.startPopWindow.Name = "startPopWindow";
            this.startPopWindow.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.startPopWindow.Size = new System.Drawing.Size(298, 26);
            this.startPopWindow.Text = "启动时显示设备选择对话框";
            this.startPopWindow.Click += new System.EventHandler(this.startPopWindow_Click);
            // 
            // changeDeviceType
            // 
            this.changeDeviceType.Name = "changeDeviceType";
            this.changeDeviceType.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control)));
            this.changeDeviceType.Size = new System.Drawing.Size(298, 26);
            this.changeDeviceType.Text = "改变设备类型";
            this.changeDeviceType.Click += new System.EventHandler(this.changeDeviceType_Click);
            // 
            // tsmView
            // 
            this.tsmView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmInformation,
            this.tsmTreeView,
            this.tsmStatus});
            this.tsmView.Name = "tsmView";
            this.tsmView.Size = new System.Drawing.Size(53, 24);
            this.tsmView.Text = "视图";
            // 
            // tsmInformation
            // 
            this.tsmInformation.Checked = true;
            this.tsmInformation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmInformation.Name = "tsmInformation";
            this.tsmInformation.Size = new System.Drawing.Size(152, 26);
            this.tsmInformation.Text = "设备信息";
            this.tsmInformation.Click += new System.EventHandler(this.tsmInformation_Click);
            // 
            // tsmTreeView
            // 
            this.tsmTreeView.Checked = true;
            this.tsmTreeView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmTreeView.Name = "tsmTreeView";
            this.tsmTreeView.Size = new System.Drawing.Size(152, 26);
            this.tsmTreeView.Text = "树形图";
            this.tsmTreeView.Click += new System.EventHandler(this.tsmTreeView_Click);
            // 
            // tsmStatus
            // 
            this.tsmStatus.Checked = true;
            this.tsmStatus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmStatus.Name = "tsmStatus";
            this.tsmStatus.Size = new System.Drawing.Size(152, 26);
            this.tsmStatus.Text = "状态栏";
            this.tsmStatus.Click += new System.EventHandler(this.tsmStatus_Click);
            // 
            // tsnmHelp
            // 
            this.tsnmHelp.Name = "tsnmHelp";
            this.tsnmHelp.Size = new System.Drawing.Size(53, 24);
            this.tsnmHelp.Text = "帮助";
            this.tsnmHelp.Click += new System.EventHandler(this.tsnmHelp_Click);
            // 
            // tsmUserGroup
            // 
            this.tsmUserGroup.Name = "tsmUserGroup";
            this.tsmUserGroup.Size = new System.Drawing.Size(68, 24);
            this.tsmUserGroup.Text = "用户组";
            this.tsmUserGroup.Click += new System.EventHandler(this.tsmUserGroup_Click);
            // 
            // tsmPassword
            // 
            this.tsmPassword.Name = "tsmPassword";
            this.tsmPassword.Size = new System.Drawing.Size(83, 24);
            this.tsmPassword.Text = "修改密码";
            this.tsmPassword.Click += new System.EventHandler(this.tsmPassword_Click);
            // 
            // panelDevice
            // 
            this.panelDevice.Controls.Add(this.label15);
            this.panelDevice.Controls.Add(this.label7);
            this.panelDevice.Controls.Add(this.label6);
            this.panelDevice.Controls.Add(this.pictureBox1);
            this.panelDevice.Controls.Add(this.pictDevice);
            this.panelDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDevice.Location = new System.Drawing.Point(0, 28);
            this.panelDevice.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelDevice.Name = "panelDevice";
            this.panelDevice.Size = new System.Drawing.Size(1579, 118);
            this.panelDevice.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(233, 88);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(339, 15);
            this.label15.TabIndex = 4;
            this.label15.Text = "设备描述：实现半径2米、角度190度二维区域防护";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(233, 50);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(208, 15);
            this.label7.TabIndex = 3;
            this.label7.Text = "当前设备类型：PRIVITIA-0227BP";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(233, 12);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(242, 15);
            this.label6.TabIndex = 2;
            this.label6.Text = "设备名称：LSPDM型安全激光扫描仪";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PRIVITIA.Properties.Resources.deviceImage;
            this.pictureBox1.Location = new System.Drawing.Point(16, 2);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(120, 112);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // pictDevice
            // 
            this.pictDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictDevice.Location = new System.Drawing.Point(0, 0);
            this.pictDevice.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pictDevice.Name = "pictDevice";
            this.pictDevice.Size = new System.Drawing.Size(1579, 118);
            this.pictDevice.TabIndex = 0;
            this.pictDevice.TabStop = false;
            // 
            // tspSystem
            // 
            this.tspSystem.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tspSystem.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tspSystem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbClose,
            this.toolStripSplitButton1,
            this.tsbInfor,
            this.tsbTreeview,
            this.tsbStatus,
            this.toolStripSplitButton2,
            this.tsbImport,
            this.tsbExport,
            this.toolStripSeparator4,
            this.tsbDownload,
            this.tsbUpload,
            this.toolStripSeparator5,
            this.tsbConnect,
            this.tsbDisconnect});
            this.tspSystem.Location = new System.Drawing.Point(0, 146);
            this.tspSystem.Name = "tspSystem";
            this.tspSystem.Size = new System.Drawing.Size(1579, 39);
            this.tspSystem.TabIndex = 2;
            this.tspSystem.Text = "toolStrip1";
            // 
            // tsbClose
            // 
            this.tsbClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClose.Image = global::PRIVITIA.Properties.Resources.close;
            this.tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new System.Drawing.Size(36, 36);
            this.tsbClose.Text = "关闭";
            this.tsbClose.ToolTipText = "退出";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbInfor
            // 
            this.tsbInfor.CheckOnClick = true;
            this.tsbInfor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInfor.Image = global::PRIVITIA.Properties.Resources.Information;
            this.tsbInfor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInfor.Name = "tsbInfor";
            this.tsbInfor.Size = new System.Drawing.Size(36, 36);
            this.tsbInfor.Text = "显示/隐藏设备信息";
            this.tsbInfor.ToolTipText = "显示/隐藏设备信息栏";
            this.tsbInfor.Click += new System.EventHandler(this.tsbInfor_Click);
            // 
            // tsbTreeview
            // 
            this.tsbTreeview.CheckOnClick = true;
            this.tsbTreeview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTreeview.Image = global::PRIVITIA.Properties.Resources.Treeview;
            this.tsbTreeview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTreeview.Name = "tsbTreeview";
            this.tsbTreeview.Size = new System.Drawing.Size(36, 36);
            this.tsbTreeview.Text = "显示/隐藏树形图";
            this.tsbTreeview.ToolTipText = "显示/隐藏树形图";
            this.tsbTreeview.Click += new System.EventHandler(this.tsbTreeview_Click);
            // 
            // tsbStatus
            // 
            this.tsbStatus.CheckOnClick = true;
            this.tsbStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbStatus.Image = global::PRIVITIA.Properties.Resources.Status;
            this.tsbStatus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStatus.Name = "tsbStatus";
            this.tsbStatus.Size = new System.Drawing.Size(36, 36);
            this.tsbStatus.Text = "显示/隐藏状态栏";
            this.tsbStatus.Click += new System.EventHandler(this.tsbStatus_Click);
            // 
            // toolStripSplitButton2
            // 
            this.toolStripSplitButton2.Name = "toolStripSplitButton2";
            this.toolStripSplitButton2.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbImport
            // 
            this.tsbImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbImport.Image = global::PRIVITIA.Properties.Resources.Import;
            this.tsbImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbImport.Name = "tsbImport";
            this.tsbImport.Size = new System.Drawing.Size(36, 36);
            this.tsbImport.Text = "导入区域设置";
            this.tsbImport.Click += new System.EventHandler(this.tsbImport_Click);
            // 
            // tsbExport
            // 
            this.tsbExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbExport.Image = global::PRIVITIA.Properties.Resources.Export;
            this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new System.Drawing.Size(36, 36);
            this.tsbExport.Text = "导出区域设置";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbDownload
            // 
            this.tsbDownload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDownload.Enabled = false;
            this.tsbDownload.Image = global::PRIVITIA.Properties.Resources.Download;
            this.tsbDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDownload.Name = "tsbDownload";
            this.tsbDownload.Size = new System.Drawing.Size(36, 36);
            this.tsbDownload.Text = "传输配置到设备";
            this.tsbDownload.Click += new System.EventHandler(this.tsbDownload_Click);
            // 
            // tsbUpload
            // 
            this.tsbUpload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUpload.Enabled = false;
            this.tsbUpload.Image = global::PRIVITIA.Properties.Resources.Upload;
            this.tsbUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpload.Name = "tsbUpload";
            this.tsbUpload.Size = new System.Drawing.Size(36, 36);
            this.tsbUpload.Text = "读取设备配置";
            this.tsbUpload.Click += new System.EventHandler(this.tsbUpload_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbConnect
            // 
            this.tsbConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbConnect.Image = global::PRIVITIA.Properties.Resources.Connected;
            this.tsbConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbConnect.Name = "tsbConnect";
            this.tsbConnect.Size = new System.Drawing.Size(36, 36);
            this.tsbConnect.Text = "建立连接";
            this.tsbConnect.Click += new System.EventHandler(this.tsbConnect_Click);
            // 
            // tsbDisconnect
            // 
            this.tsbDisconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDisconnect.Enabled = false;
            this.tsbDisconnect.Image = global::PRIVITIA.Properties.Resources.DisConnected;
            this.tsbDisconnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDisconnect.Name = "tsbDisconnect";
            this.tsbDisconnect.Size = new System.Drawing.Size(36, 36);
            this.tsbDisconnect.Text = "断开连接";
            this.tsbDisconnect.Click += new System.EventHandler(this.tsbDisconnect_Click);
            // 
            // statusSystem
            // 
            this.statusSystem.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusSystem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslConnection,
            this.toolStripStatusLabel1});
            this.statusSystem.Location = new System.Drawing.Point(0, 910);
            this.statusSystem.Name = "statusSystem";
            this.statusSystem.Padding = new System.Windows.Forms.Padding(1, 0, 13, 0);
            this.statusSystem.Size = new System.Drawing.Size(1579, 26);
            this.statusSystem.TabIndex = 3;
            this.statusSystem.Text = "statusStrip1";
            // 
            // tslConnection
            // 
            this.tslConnection.Name = "tslConnection";
            this.tslConnection.Size = new System.Drawing.Size(54, 20);
            this.tslConnection.Text = "离线！";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 20);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 185);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(1579, 725);
            this.splitContainer1.SplitterDistance = 191;
            this.splitContainer1.TabIndex = 4;
            // 
            // treeView
            // 
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.HideSelection = false;
            this.treeView.ImageIndex = 0;
            this.treeView.ImageList = this.imageList1;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.treeView.Name = "treeView";
            treeNode1.ImageIndex = 0;
            treeNode1.Name = "OperateMode";
            treeNode1.SelectedImageIndex = 1;
            treeNode1.Text = "扫描次数/响应时间";
            treeNode2.Name = "restartAndEDM";
            treeNode2.SelectedImageIndex = 1;
            treeNode2.Text = "复位/EDM配置";
            treeNode3.ImageIndex = 0;
            treeNode3.Name = "ZoneSelect";
            treeNode3.SelectedImageIndex = 1;
            treeNode3.Text = "区域组选择";
            treeNode4.ImageIndex = 0;
            treeNode4.Name = "fieldset";
            treeNode4.SelectedImageIndex = 1;
            treeNode4.Text = "区域设置";
            treeNode5.ImageIndex = 0;
            treeNode5.Name = "Configs";
            treeNode5.SelectedImageIndex = 1;
            treeNode5.Text = "配置";
            treeNode6.ImageIndex = 0;
            treeNode6.Name = "Records";
            treeNode6.SelectedImageIndex = 1;
            treeNode6.Text = "数据记录";
            treeNode7.ImageIndex = 0;
            treeNode7.Name = "Diag";
            treeNode7.SelectedImageIndex = 1;
            treeNode7.Text = "诊断";
            treeNode8.ImageIndex = 0;
            treeNode8.Name = "PRIVITIA";
            treeNode8.SelectedImageIndex = 1;
            treeNode8.Text = "PRIVITIA";
            this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode8});
            this.treeView.SelectedImageIndex = 0;
            this.treeView.Size = new System.Drawing.Size(191, 725);
            this.treeView.TabIndex = 0;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Item.png");
            this.imageList1.Images.SetKeyName(1, "ItemSelected.png");
            this.imageList1.Images.SetKeyName(2, "diagnostic.png");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabScaleRange);
            this.tabControl1.Controls.Add(this.tabRestart);
            this.tabControl1.Controls.Add(this.tabCase);
            this.tabControl1.Controls.Add(this.tabFieldset);
            this.tabControl1.Controls.Add(this.tabDiagnostic);
            this.tabControl1.Controls.Add(this.tabRecorder);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1384, 725);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabScaleRange
            // 
            this.tabScaleRange.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabScaleRange.Controls.Add(this.gbDeviceName);
            this.tabScaleRange.Location = new System.Drawing.Point(4, 25);
            this.tabScaleRange.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabScaleRange.Name = "tabScaleRange";
            this.tabScaleRange.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabScaleRange.Size = new System.Drawing.Size(1376, 696);
            this.tabScaleRange.TabIndex = 1;
            this.tabScaleRange.Text = "扫描次数/响应时间";
            this.tabScaleRange.UseVisualStyleBackColor = true;
            // 
            // gbDeviceName
            // 
            this.gbDeviceName.Controls.Add(this.gbScanTimes);
            this.gbDeviceName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDeviceName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbDeviceName.Location = new System.Drawing.Point(3, 2);
            this.gbDeviceName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbDeviceName.Name = "gbDeviceName";
            this.gbDeviceName.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbDeviceName.Size = new System.Drawing.Size(1370, 692);
            this.gbDeviceName.TabIndex = 6;
            this.gbDeviceName.TabStop = false;
            // 
            // gbScanTimes
            // 
            this.gbScanTimes.Controls.Add(this.label13);
            this.gbScanTimes.Controls.Add(this.cmbScanTimes);
            this.gbScanTimes.Controls.Add(this.label17);
            this.gbScanTimes.Controls.Add(this.label16);
            this.gbScanTimes.Controls.Add(this.textBox1);
            this.gbScanTimes.Location = new System.Drawing.Point(43, 39);
            this.gbScanTimes.Margin = new System.Windows.Forms.Padding(4);
            this.gbScanTimes.Name = "gbScanTimes";
            this.gbScanTimes.Padding = new System.Windows.Forms.Padding(4);
            this.gbScanTimes.Size = new System.Drawing.Size(301, 228);
            this.gbScanTimes.TabIndex = 6;
            this.gbScanTimes.TabStop = false;
            this.gbScanTimes.Text = "响应时间";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(35, 55);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(82, 15);
            this.label13.TabIndex = 1;
            this.label13.Text = "扫描次数：";
            // 
            // cmbScanTimes
            // 
            this.cmbScanTimes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScanTimes.FormattingEnabled = true;
            this.cmbScanTimes.Items.AddRange(new object[] {
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cmbScanTimes.Location = new System.Drawing.Point(132, 50);
            this.cmbScanTimes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbScanTimes.Name = "cmbScanTimes";
            this.cmbScanTimes.Size = new System.Drawing.Size(121, 23);
            this.cmbScanTimes.TabIndex = 0;
            this.cmbScanTimes.SelectedIndexChanged += new System.EventHandler(this.cmbScanTimes_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(271, 130);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(23, 15);
            this.label17.TabIndex = 4;
            this.label17.Text = "ms";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(35, 131);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(82, 15);
            this.label16.TabIndex = 2;
            this.label16.Text = "响应时间：";
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(132, 125);
            this.textBox1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(121, 25);
            this.textBox1.TabIndex = 3;
            // 
            // tabRestart
            // 
            this.tabRestart.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabRestart.Controls.Add(this.ckbExternalActive);
            this.tabRestart.Controls.Add(this.rbRestart2);
            this.tabRestart.Controls.Add(this.rbRestart1);
            this.tabRestart.Controls.Add(this.label1);
            this.tabRestart.Location = new System.Drawing.Point(4, 25);
            this.tabRestart.Margin = new System.Windows.Forms.Padding(4);
            this.tabRestart.Name = "tabRestart";
            this.tabRestart.Size = new System.Drawing.Size(1376, 694);
            this.tabRestart.TabIndex = 8;
            this.tabRestart.Text = "复位/EDM配置";
            // 
            // ckbExternalActive
            // 
            this.ckbExternalActive.AutoSize = true;
            this.ckbExternalActive.Location = new System.Drawing.Point(71, 164);
            this.ckbExternalActive.Margin = new System.Windows.Forms.Padding(4);
            this.ckbExternalActive.Name = "ckbExternalActive";
            this.ckbExternalActive.Size = new System.Drawing.Size(203, 19);
            this.ckbExternalActive.TabIndex = 2;
            this.ckbExternalActive.Text = "外部设备监控（EDM）启动";
            this.ckbExternalActive.UseVisualStyleBackColor = true;
            this.ckbExternalActive.CheckedChanged += new System.EventHandler(this.ckbExternalActive_CheckedChanged);
            // 
            // rbRestart2
            // 
            this.rbRestart2.AutoSize = true;
            this.rbRestart2.Checked = true;
            this.rbRestart2.Location = new System.Drawing.Point(71, 111);
            this.rbRestart2.Margin = new System.Windows.Forms.Padding(4);
            this.rbRestart2.Name = "rbRestart2";
            this.rbRestart2.Size = new System.Drawing.Size(88, 19);
            this.rbRestart2.TabIndex = 1;
            this.rbRestart2.TabStop = true;
            this.rbRestart2.Text = "手动复位";
            this.rbRestart2.UseVisualStyleBackColor = true;
            this.rbRestart2.CheckedChanged += new System.EventHandler(this.rbRestart2_CheckedChanged);
            // 
            // rbRestart1
            // 
            this.rbRestart1.AutoSize = true;
            this.rbRestart1.Location = new System.Drawing.Point(71, 69);
            this.rbRestart1.Margin = new System.Windows.Forms.Padding(4);
            this.rbRestart1.Name = "rbRestart1";
            this.rbRestart1.Size = new System.Drawing.Size(88, 19);
            this.rbRestart1.TabIndex = 1;
            this.rbRestart1.Text = "自动复位";
            this.rbRestart1.UseVisualStyleBackColor = true;
            this.rbRestart1.CheckedChanged += new System.EventHandler(this.rbRestart1_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(68, 35);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "复位设置";
            // 
            // tabCase
            // 
            this.tabCase.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabCase.Controls.Add(this.groupBox2);
            this.tabCase.Location = new System.Drawing.Point(4, 25);
            this.tabCase.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabCase.Name = "tabCase";
            this.tabCase.Size = new System.Drawing.Size(1376, 696);
            this.tabCase.TabIndex = 5;
            this.tabCase.Text = "区域组选择";
            this.tabCase.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbC16z4);
            this.groupBox2.Controls.Add(this.cmbC16z3);
            this.groupBox2.Controls.Add(this.cmbC16z2);
            this.groupBox2.Controls.Add(this.cmbC16z1);
            this.groupBox2.Controls.Add(this.cmbC15z4);
            this.groupBox2.Controls.Add(this.cmbC15z3);
            this.groupBox2.Controls.Add(this.cmbC15z2);
            this.groupBox2.Controls.Add(this.cmbC15z1);
            this.groupBox2.Controls.Add(this.cmbC14z4);
            this.groupBox2.Controls.Add(this.cmbC14z3);
            this.groupBox2.Controls.Add(this.cmbC14z2);
            this.groupBox2.Controls.Add(this.cmbC14z1);
            this.groupBox2.Controls.Add(this.cmbC13z4);
            this.groupBox2.Controls.Add(this.cmbC13z3);
            this.groupBox2.Controls.Add(this.cmbC13z2);
            this.groupBox2.Controls.Add(this.cmbC13z1);
            this.groupBox2.Controls.Add(this.ckbCase16);
            this.groupBox2.Controls.Add(this.ckbCase15);
            this.groupBox2.Controls.Add(this.ckbCase14);
            this.groupBox2.Controls.Add(this.ckbCase13);
            this.groupBox2.Controls.Add(this.cmbC12z4);
            this.groupBox2.Controls.Add(this.cmbC12z3);
            this.groupBox2.Controls.Add(this.cmbC12z2);
            this.groupBox2.Controls.Add(this.cmbC12z1);
            this.groupBox2.Controls.Add(this.cmbC11z4);
            this.groupBox2.Controls.Add(this.cmbC11z3);
            this.groupBox2.Controls.Add(this.cmbC11z2);
            this.groupBox2.Controls.Add(this.cmbC11z1);
            this.groupBox2.Controls.Add(this.cmbC10z4);
            this.groupBox2.Controls.Add(this.cmbC10z3);
            this.groupBox2.Controls.Add(this.cmbC10z2);
            this.groupBox2.Controls.Add(this.cmbC10z1);
            this.groupBox2.Controls.Add(this.cmbC9z4);
            this.groupBox2.Controls.Add(this.cmbC9z3);
            this.groupBox2.Controls.Add(this.cmbC9z2);
            this.groupBox2.Controls.Add(this.cmbC9z1);
            this.groupBox2.Controls.Add(this.ckbCase12);
            this.groupBox2.Controls.Add(this.ckbCase11);
            this.groupBox2.Controls.Add(this.ckbCase10);
            this.groupBox2.Controls.Add(this.ckbCase9);
            this.groupBox2.Controls.Add(this.cmbC8z4);
            this.groupBox2.Controls.Add(this.cmbC8z3);
            this.groupBox2.Controls.Add(this.cmbC8z2);
            this.groupBox2.Controls.Add(this.cmbC8z1);
            this.groupBox2.Controls.Add(this.cmbC7z4);
            this.groupBox2.Controls.Add(this.cmbC7z3);
            this.groupBox2.Controls.Add(this.cmbC7z2);
            this.groupBox2.Controls.Add(this.cmbC7z1);
            this.groupBox2.Controls.Add(this.cmbC6z4);
            this.groupBox2.Controls.Add(this.cmbC6z3);
            this.groupBox2.Controls.Add(this.cmbC6z2);
            this.groupBox2.Controls.Add(this.cmbC6z1);
            this.groupBox2.Controls.Add(this.cmbC5z4);
            this.groupBox2.Controls.Add(this.cmbC5z3);
            this.groupBox2.Controls.Add(this.cmbC5z2);
            this.groupBox2.Controls.Add(this.cmbC5z1);
            this.groupBox2.Controls.Add(this.ckbCase8);
            this.groupBox2.Controls.Add(this.ckbCase7);
            this.groupBox2.Controls.Add(this.ckbCase6);
            this.groupBox2.Controls.Add(this.ckbCase5);
            this.groupBox2.Controls.Add(this.cmbC4z4);
            this.groupBox2.Controls.Add(this.cmbC4z3);
            this.groupBox2.Controls.Add(this.cmbC4z2);
            this.groupBox2.Controls.Add(this.cmbC4z1);
            this.groupBox2.Controls.Add(this.cmbC3z4);
            this.groupBox2.Controls.Add(this.cmbC3z3);
            this.groupBox2.Controls.Add(this.cmbC3z2);
            this.groupBox2.Controls.Add(this.cmbC3z1);
            this.groupBox2.Controls.Add(this.cmbC2z4);
            this.groupBox2.Controls.Add(this.cmbC2z3);
            this.groupBox2.Controls.Add(this.cmbC2z2);
            this.groupBox2.Controls.Add(this.cmbC2z1);
            this.groupBox2.Controls.Add(this.cmbC1z4);
            this.groupBox2.Controls.Add(this.cmbC1z3);
            this.groupBox2.Controls.Add(this.cmbC1z2);
            this.groupBox2.Controls.Add(this.cmbC1z1);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.ckbCase4);
            this.groupBox2.Controls.Add(this.ckbCase3);
            this.groupBox2.Controls.Add(this.ckbCase2);
            this.groupBox2.Controls.Add(this.ckbCase1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox2.Size = new System.Drawing.Size(1376, 696);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // cmbC16z4
            // 
            this.cmbC16z4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC16z4.Enabled = false;
            this.cmbC16z4.FormattingEnabled = true;
            this.cmbC16z4.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC16z4.Location = new System.Drawing.Point(1152, 432);
            this.cmbC16z4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC16z4.Name = "cmbC16z4";
            this.cmbC16z4.Size = new System.Drawing.Size(53, 23);
            this.cmbC16z4.TabIndex = 106;
            this.cmbC16z4.SelectedIndexChanged += new System.EventHandler(this.cmbC16z4_SelectedIndexChanged);
            // 
            // cmbC16z3
            // 
            this.cmbC16z3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC16z3.Enabled = false;
            this.cmbC16z3.FormattingEnabled = true;
            this.cmbC16z3.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC16z3.Location = new System.Drawing.Point(1053, 432);
            this.cmbC16z3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC16z3.Name = "cmbC16z3";
            this.cmbC16z3.Size = new System.Drawing.Size(53, 23);
            this.cmbC16z3.TabIndex = 105;
            this.cmbC16z3.SelectedIndexChanged += new System.EventHandler(this.cmbC16z3_SelectedIndexChanged);
            // 
            // cmbC16z2
            // 
            this.cmbC16z2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC16z2.Enabled = false;
            this.cmbC16z2.FormattingEnabled = true;
            this.cmbC16z2.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC16z2.Location = new System.Drawing.Point(955, 432);
            this.cmbC16z2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC16z2.Name = "cmbC16z2";
            this.cmbC16z2.Size = new System.Drawing.Size(53, 23);
            this.cmbC16z2.TabIndex = 104;
            this.cmbC16z2.SelectedIndexChanged += new System.EventHandler(this.cmbC16z2_SelectedIndexChanged);
            // 
            // cmbC16z1
            // 
            this.cmbC16z1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC16z1.Enabled = false;
            this.cmbC16z1.FormattingEnabled = true;
            this.cmbC16z1.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC16z1.Location = new System.Drawing.Point(856, 432);
            this.cmbC16z1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC16z1.Name = "cmbC16z1";
            this.cmbC16z1.Size = new System.Drawing.Size(53, 23);
            this.cmbC16z1.TabIndex = 103;
            this.cmbC16z1.SelectedIndexChanged += new System.EventHandler(this.cmbC16z1_SelectedIndexChanged);
            // 
            // cmbC15z4
            // 
            this.cmbC15z4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC15z4.Enabled = false;
            this.cmbC15z4.FormattingEnabled = true;
            this.cmbC15z4.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC15z4.Location = new System.Drawing.Point(509, 432);
            this.cmbC15z4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC15z4.Name = "cmbC15z4";
            this.cmbC15z4.Size = new System.Drawing.Size(53, 23);
            this.cmbC15z4.TabIndex = 102;
            this.cmbC15z4.SelectedIndexChanged += new System.EventHandler(this.cmbC15z4_SelectedIndexChanged);
            // 
            // cmbC15z3
            // 
            this.cmbC15z3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC15z3.Enabled = false;
            this.cmbC15z3.FormattingEnabled = true;
            this.cmbC15z3.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC15z3.Location = new System.Drawing.Point(411, 432);
            this.cmbC15z3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC15z3.Name = "cmbC15z3";
            this.cmbC15z3.Size = new System.Drawing.Size(53, 23);
            this.cmbC15z3.TabIndex = 101;
            this.cmbC15z3.SelectedIndexChanged += new System.EventHandler(this.cmbC15z3_SelectedIndexChanged);
            // 
            // cmbC15z2
            // 
            this.cmbC15z2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC15z2.Enabled = false;
            this.cmbC15z2.FormattingEnabled = true;
            this.cmbC15z2.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC15z2.Location = new System.Drawing.Point(312, 432);
            this.cmbC15z2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC15z2.Name = "cmbC15z2";
            this.cmbC15z2.Size = new System.Drawing.Size(53, 23);
            this.cmbC15z2.TabIndex = 100;
            this.cmbC15z2.SelectedIndexChanged += new System.EventHandler(this.cmbC15z2_SelectedIndexChanged);
            // 
            // cmbC15z1
            // 
            this.cmbC15z1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC15z1.Enabled = false;
            this.cmbC15z1.FormattingEnabled = true;
            this.cmbC15z1.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC15z1.Location = new System.Drawing.Point(213, 432);
            this.cmbC15z1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC15z1.Name = "cmbC15z1";
            this.cmbC15z1.Size = new System.Drawing.Size(53, 23);
            this.cmbC15z1.TabIndex = 99;
            this.cmbC15z1.SelectedIndexChanged += new System.EventHandler(this.cmbC15z1_SelectedIndexChanged);
            // 
            // cmbC14z4
            // 
            this.cmbC14z4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC14z4.Enabled = false;
            this.cmbC14z4.FormattingEnabled = true;
            this.cmbC14z4.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC14z4.Location = new System.Drawing.Point(1151, 382);
            this.cmbC14z4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC14z4.Name = "cmbC14z4";
            this.cmbC14z4.Size = new System.Drawing.Size(53, 23);
            this.cmbC14z4.TabIndex = 98;
            this.cmbC14z4.SelectedIndexChanged += new System.EventHandler(this.cmbC14z4_SelectedIndexChanged);
            // 
            // cmbC14z3
            // 
            this.cmbC14z3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC14z3.Enabled = false;
            this.cmbC14z3.FormattingEnabled = true;
            this.cmbC14z3.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC14z3.Location = new System.Drawing.Point(1052, 382);
            this.cmbC14z3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC14z3.Name = "cmbC14z3";
            this.cmbC14z3.Size = new System.Drawing.Size(53, 23);
            this.cmbC14z3.TabIndex = 97;
            this.cmbC14z3.SelectedIndexChanged += new System.EventHandler(this.cmbC14z3_SelectedIndexChanged);
            // 
            // cmbC14z2
            // 
            this.cmbC14z2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC14z2.Enabled = false;
            this.cmbC14z2.FormattingEnabled = true;
            this.cmbC14z2.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC14z2.Location = new System.Drawing.Point(953, 382);
            this.cmbC14z2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC14z2.Name = "cmbC14z2";
            this.cmbC14z2.Size = new System.Drawing.Size(53, 23);
            this.cmbC14z2.TabIndex = 96;
            this.cmbC14z2.SelectedIndexChanged += new System.EventHandler(this.cmbC14z2_SelectedIndexChanged);
            // 
            // cmbC14z1
            // 
            this.cmbC14z1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC14z1.Enabled = false;
            this.cmbC14z1.FormattingEnabled = true;
            this.cmbC14z1.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC14z1.Location = new System.Drawing.Point(855, 382);
            this.cmbC14z1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC14z1.Name = "cmbC14z1";
            this.cmbC14z1.Size = new System.Drawing.Size(53, 23);
            this.cmbC14z1.TabIndex = 95;
            this.cmbC14z1.SelectedIndexChanged += new System.EventHandler(this.cmbC14z1_SelectedIndexChanged);
            // 
            // cmbC13z4
            // 
            this.cmbC13z4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC13z4.FormattingEnabled = true;
            this.cmbC13z4.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC13z4.Location = new System.Drawing.Point(509, 382);
            this.cmbC13z4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC13z4.Name = "cmbC13z4";
            this.cmbC13z4.Size = new System.Drawing.Size(53, 23);
            this.cmbC13z4.TabIndex = 94;
            this.cmbC13z4.SelectedIndexChanged += new System.EventHandler(this.cmbC13z4_SelectedIndexChanged);
            // 
            // cmbC13z3
            // 
            this.cmbC13z3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC13z3.FormattingEnabled = true;
            this.cmbC13z3.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC13z3.Location = new System.Drawing.Point(411, 382);
            this.cmbC13z3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC13z3.Name = "cmbC13z3";
            this.cmbC13z3.Size = new System.Drawing.Size(53, 23);
            this.cmbC13z3.TabIndex = 93;
            this.cmbC13z3.SelectedIndexChanged += new System.EventHandler(this.cmbC13z3_SelectedIndexChanged);
            // 
            // cmbC13z2
            // 
            this.cmbC13z2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC13z2.FormattingEnabled = true;
            this.cmbC13z2.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC13z2.Location = new System.Drawing.Point(312, 382);
            this.cmbC13z2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC13z2.Name = "cmbC13z2";
            this.cmbC13z2.Size = new System.Drawing.Size(53, 23);
            this.cmbC13z2.TabIndex = 92;
            this.cmbC13z2.SelectedIndexChanged += new System.EventHandler(this.cmbC13z2_SelectedIndexChanged);
            // 
            // cmbC13z1
            // 
            this.cmbC13z1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC13z1.FormattingEnabled = true;
            this.cmbC13z1.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC13z1.Location = new System.Drawing.Point(213, 382);
            this.cmbC13z1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC13z1.Name = "cmbC13z1";
            this.cmbC13z1.Size = new System.Drawing.Size(53, 23);
            this.cmbC13z1.TabIndex = 91;
            this.cmbC13z1.SelectedIndexChanged += new System.EventHandler(this.cmbC13z1_SelectedIndexChanged);
            // 
            // ckbCase16
            // 
            this.ckbCase16.AutoSize = true;
            this.ckbCase16.Checked = true;
            this.ckbCase16.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCase16.Location = new System.Drawing.Point(711, 432);
            this.ckbCase16.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckbCase16.Name = "ckbCase16";
            this.ckbCase16.Size = new System.Drawing.Size(104, 19);
            this.ckbCase16.TabIndex = 90;
            this.ckbCase16.Text = "区域组十六";
            this.ckbCase16.UseVisualStyleBackColor = true;
            this.ckbCase16.Click += new System.EventHandler(this.ckbCase16_Click);
            // 
            // ckbCase15
            // 
            this.ckbCase15.AutoSize = true;
            this.ckbCase15.Checked = true;
            this.ckbCase15.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCase15.Location = new System.Drawing.Point(69, 432);
            this.ckbCase15.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckbCase15.Name = "ckbCase15";
            this.ckbCase15.Size = new System.Drawing.Size(104, 19);
            this.ckbCase15.TabIndex = 89;
            this.ckbCase15.Text = "区域组十五";
            this.ckbCase15.UseVisualStyleBackColor = true;
            this.ckbCase15.Click += new System.EventHandler(this.ckbCase15_Click);
            // 
            // ckbCase14
            // 
            this.ckbCase14.AutoSize = true;
            this.ckbCase14.Checked = true;
            this.ckbCase14.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCase14.Location = new System.Drawing.Point(711, 382);
            this.ckbCase14.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckbCase14.Name = "ckbCase14";
            this.ckbCase14.Size = new System.Drawing.Size(104, 19);
            this.ckbCase14.TabIndex = 88;
            this.ckbCase14.Text = "区域组十四";
            this.ckbCase14.UseVisualStyleBackColor = true;
            this.ckbCase14.Click += new System.EventHandler(this.ckbCase14_Click);
            // 
            // ckbCase13
            // 
            this.ckbCase13.AutoSize = true;
            this.ckbCase13.Checked = true;
            this.ckbCase13.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCase13.Location = new System.Drawing.Point(69, 382);
            this.ckbCase13.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckbCase13.Name = "ckbCase13";
            this.ckbCase13.Size = new System.Drawing.Size(104, 19);
            this.ckbCase13.TabIndex = 87;
            this.ckbCase13.Text = "区域组十三";
            this.ckbCase13.UseVisualStyleBackColor = true;
            this.ckbCase13.Click += new System.EventHandler(this.ckbCase13_Click);
            // 
            // cmbC12z4
            // 
            this.cmbC12z4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC12z4.Enabled = false;
            this.cmbC12z4.FormattingEnabled = true;
            this.cmbC12z4.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC12z4.Location = new System.Drawing.Point(1152, 332);
            this.cmbC12z4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC12z4.Name = "cmbC12z4";
            this.cmbC12z4.Size = new System.Drawing.Size(53, 23);
            this.cmbC12z4.TabIndex = 86;
            this.cmbC12z4.SelectedIndexChanged += new System.EventHandler(this.cmbC12z4_SelectedIndexChanged);
            // 
            // cmbC12z3
            // 
            this.cmbC12z3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC12z3.Enabled = false;
            this.cmbC12z3.FormattingEnabled = true;
            this.cmbC12z3.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC12z3.Location = new System.Drawing.Point(1053, 332);
            this.cmbC12z3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC12z3.Name = "cmbC12z3";
            this.cmbC12z3.Size = new System.Drawing.Size(53, 23);
            this.cmbC12z3.TabIndex = 85;
            this.cmbC12z3.SelectedIndexChanged += new System.EventHandler(this.cmbC12z3_SelectedIndexChanged);
            // 
            // cmbC12z2
            // 
            this.cmbC12z2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC12z2.Enabled = false;
            this.cmbC12z2.FormattingEnabled = true;
            this.cmbC12z2.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC12z2.Location = new System.Drawing.Point(955, 332);
            this.cmbC12z2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC12z2.Name = "cmbC12z2";
            this.cmbC12z2.Size = new System.Drawing.Size(53, 23);
            this.cmbC12z2.TabIndex = 84;
            this.cmbC12z2.SelectedIndexChanged += new System.EventHandler(this.cmbC12z2_SelectedIndexChanged);
            // 
            // cmbC12z1
            // 
            this.cmbC12z1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC12z1.Enabled = false;
            this.cmbC12z1.FormattingEnabled = true;
            this.cmbC12z1.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC12z1.Location = new System.Drawing.Point(856, 332);
            this.cmbC12z1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC12z1.Name = "cmbC12z1";
            this.cmbC12z1.Size = new System.Drawing.Size(53, 23);
            this.cmbC12z1.TabIndex = 83;
            this.cmbC12z1.SelectedIndexChanged += new System.EventHandler(this.cmbC12z1_SelectedIndexChanged);
            // 
            // cmbC11z4
            // 
            this.cmbC11z4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC11z4.Enabled = false;
            this.cmbC11z4.FormattingEnabled = true;
            this.cmbC11z4.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC11z4.Location = new System.Drawing.Point(509, 332);
            this.cmbC11z4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC11z4.Name = "cmbC11z4";
            this.cmbC11z4.Size = new System.Drawing.Size(53, 23);
            this.cmbC11z4.TabIndex = 82;
            this.cmbC11z4.SelectedIndexChanged += new System.EventHandler(this.cmbC11z4_SelectedIndexChanged);
            // 
            // cmbC11z3
            // 
            this.cmbC11z3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC11z3.Enabled = false;
            this.cmbC11z3.FormattingEnabled = true;
            this.cmbC11z3.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC11z3.Location = new System.Drawing.Point(411, 332);
            this.cmbC11z3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC11z3.Name = "cmbC11z3";
            this.cmbC11z3.Size = new System.Drawing.Size(53, 23);
            this.cmbC11z3.TabIndex = 81;
            this.cmbC11z3.SelectedIndexChanged += new System.EventHandler(this.cmbC11z3_SelectedIndexChanged);
            // 
            // cmbC11z2
            // 
            this.cmbC11z2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC11z2.Enabled = false;
            this.cmbC11z2.FormattingEnabled = true;
            this.cmbC11z2.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC11z2.Location = new System.Drawing.Point(312, 332);
            this.cmbC11z2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC11z2.Name = "cmbC11z2";
            this.cmbC11z2.Size = new System.Drawing.Size(53, 23);
            this.cmbC11z2.TabIndex = 80;
            this.cmbC11z2.SelectedIndexChanged += new System.EventHandler(this.cmbC11z2_SelectedIndexChanged);
            // 
            // cmbC11z1
            // 
            this.cmbC11z1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC11z1.Enabled = false;
            this.cmbC11z1.FormattingEnabled = true;
            this.cmbC11z1.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC11z1.Location = new System.Drawing.Point(213, 332);
            this.cmbC11z1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC11z1.Name = "cmbC11z1";
            this.cmbC11z1.Size = new System.Drawing.Size(53, 23);
            this.cmbC11z1.TabIndex = 79;
            this.cmbC11z1.SelectedIndexChanged += new System.EventHandler(this.cmbC11z1_SelectedIndexChanged);
            // 
            // cmbC10z4
            // 
            this.cmbC10z4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC10z4.Enabled = false;
            this.cmbC10z4.FormattingEnabled = true;
            this.cmbC10z4.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC10z4.Location = new System.Drawing.Point(1151, 282);
            this.cmbC10z4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC10z4.Name = "cmbC10z4";
            this.cmbC10z4.Size = new System.Drawing.Size(53, 23);
            this.cmbC10z4.TabIndex = 78;
            this.cmbC10z4.SelectedIndexChanged += new System.EventHandler(this.cmbC10z4_SelectedIndexChanged);
            // 
            // cmbC10z3
            // 
            this.cmbC10z3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC10z3.Enabled = false;
            this.cmbC10z3.FormattingEnabled = true;
            this.cmbC10z3.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC10z3.Location = new System.Drawing.Point(1052, 282);
            this.cmbC10z3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC10z3.Name = "cmbC10z3";
            this.cmbC10z3.Size = new System.Drawing.Size(53, 23);
            this.cmbC10z3.TabIndex = 77;
            this.cmbC10z3.SelectedIndexChanged += new System.EventHandler(this.cmbC10z3_SelectedIndexChanged);
            // 
            // cmbC10z2
            // 
            this.cmbC10z2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC10z2.Enabled = false;
            this.cmbC10z2.FormattingEnabled = true;
            this.cmbC10z2.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC10z2.Location = new System.Drawing.Point(953, 282);
            this.cmbC10z2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC10z2.Name = "cmbC10z2";
            this.cmbC10z2.Size = new System.Drawing.Size(53, 23);
            this.cmbC10z2.TabIndex = 76;
            this.cmbC10z2.SelectedIndexChanged += new System.EventHandler(this.cmbC10z2_SelectedIndexChanged);
            // 
            // cmbC10z1
            // 
            this.cmbC10z1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC10z1.Enabled = false;
            this.cmbC10z1.FormattingEnabled = true;
            this.cmbC10z1.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC10z1.Location = new System.Drawing.Point(855, 282);
            this.cmbC10z1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC10z1.Name = "cmbC10z1";
            this.cmbC10z1.Size = new System.Drawing.Size(53, 23);
            this.cmbC10z1.TabIndex = 75;
            this.cmbC10z1.SelectedIndexChanged += new System.EventHandler(this.cmbC10z1_SelectedIndexChanged);
            // 
            // cmbC9z4
            // 
            this.cmbC9z4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC9z4.FormattingEnabled = true;
            this.cmbC9z4.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC9z4.Location = new System.Drawing.Point(509, 282);
            this.cmbC9z4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC9z4.Name = "cmbC9z4";
            this.cmbC9z4.Size = new System.Drawing.Size(53, 23);
            this.cmbC9z4.TabIndex = 74;
            this.cmbC9z4.SelectedIndexChanged += new System.EventHandler(this.cmbC9z4_SelectedIndexChanged);
            // 
            // cmbC9z3
            // 
            this.cmbC9z3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC9z3.FormattingEnabled = true;
            this.cmbC9z3.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC9z3.Location = new System.Drawing.Point(411, 282);
            this.cmbC9z3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC9z3.Name = "cmbC9z3";
            this.cmbC9z3.Size = new System.Drawing.Size(53, 23);
            this.cmbC9z3.TabIndex = 73;
            this.cmbC9z3.SelectedIndexChanged += new System.EventHandler(this.cmbC9z3_SelectedIndexChanged);
            // 
            // cmbC9z2
            // 
            this.cmbC9z2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC9z2.FormattingEnabled = true;
            this.cmbC9z2.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC9z2.Location = new System.Drawing.Point(312, 282);
            this.cmbC9z2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC9z2.Name = "cmbC9z2";
            this.cmbC9z2.Size = new System.Drawing.Size(53, 23);
            this.cmbC9z2.TabIndex = 72;
            this.cmbC9z2.SelectedIndexChanged += new System.EventHandler(this.cmbC9z2_SelectedIndexChanged);
            // 
            // cmbC9z1
            // 
            this.cmbC9z1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC9z1.FormattingEnabled = true;
            this.cmbC9z1.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC9z1.Location = new System.Drawing.Point(213, 282);
            this.cmbC9z1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC9z1.Name = "cmbC9z1";
            this.cmbC9z1.Size = new System.Drawing.Size(53, 23);
            this.cmbC9z1.TabIndex = 71;
            this.cmbC9z1.SelectedIndexChanged += new System.EventHandler(this.cmbC9z1_SelectedIndexChanged);
            // 
            // ckbCase12
            // 
            this.ckbCase12.AutoSize = true;
            this.ckbCase12.Checked = true;
            this.ckbCase12.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCase12.Location = new System.Drawing.Point(711, 332);
            this.ckbCase12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckbCase12.Name = "ckbCase12";
            this.ckbCase12.Size = new System.Drawing.Size(104, 19);
            this.ckbCase12.TabIndex = 70;
            this.ckbCase12.Text = "区域组十二";
            this.ckbCase12.UseVisualStyleBackColor = true;
            this.ckbCase12.Click += new System.EventHandler(this.ckbCase12_Click);
            // 
            // ckbCase11
            // 
            this.ckbCase11.AutoSize = true;
            this.ckbCase11.Checked = true;
            this.ckbCase11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCase11.Location = new System.Drawing.Point(69, 332);
            this.ckbCase11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckbCase11.Name = "ckbCase11";
            this.ckbCase11.Size = new System.Drawing.Size(104, 19);
            this.ckbCase11.TabIndex = 69;
            this.ckbCase11.Text = "区域组十一";
            this.ckbCase11.UseVisualStyleBackColor = true;
            this.ckbCase11.Click += new System.EventHandler(this.ckbCase11_Click);
            // 
            // ckbCase10
            // 
            this.ckbCase10.AutoSize = true;
            this.ckbCase10.Checked = true;
            this.ckbCase10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCase10.Location = new System.Drawing.Point(711, 282);
            this.ckbCase10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckbCase10.Name = "ckbCase10";
            this.ckbCase10.Size = new System.Drawing.Size(89, 19);
            this.ckbCase10.TabIndex = 68;
            this.ckbCase10.Text = "区域组十";
            this.ckbCase10.UseVisualStyleBackColor = true;
            this.ckbCase10.Click += new System.EventHandler(this.ckbCase10_Click);
            // 
            // ckbCase9
            // 
            this.ckbCase9.AutoSize = true;
            this.ckbCase9.Checked = true;
            this.ckbCase9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCase9.Location = new System.Drawing.Point(69, 282);
            this.ckbCase9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckbCase9.Name = "ckbCase9";
            this.ckbCase9.Size = new System.Drawing.Size(89, 19);
            this.ckbCase9.TabIndex = 67;
            this.ckbCase9.Text = "区域组九";
            this.ckbCase9.UseVisualStyleBackColor = true;
            this.ckbCase9.Click += new System.EventHandler(this.ckbCase9_Click);
            // 
            // cmbC8z4
            // 
            this.cmbC8z4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC8z4.Enabled = false;
            this.cmbC8z4.FormattingEnabled = true;
            this.cmbC8z4.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC8z4.Location = new System.Drawing.Point(1152, 232);
            this.cmbC8z4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC8z4.Name = "cmbC8z4";
            this.cmbC8z4.Size = new System.Drawing.Size(53, 23);
            this.cmbC8z4.TabIndex = 66;
            this.cmbC8z4.SelectedIndexChanged += new System.EventHandler(this.cmbC8z4_SelectedIndexChanged);
            // 
            // cmbC8z3
            // 
            this.cmbC8z3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC8z3.Enabled = false;
            this.cmbC8z3.FormattingEnabled = true;
            this.cmbC8z3.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC8z3.Location = new System.Drawing.Point(1053, 232);
            this.cmbC8z3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC8z3.Name = "cmbC8z3";
            this.cmbC8z3.Size = new System.Drawing.Size(53, 23);
            this.cmbC8z3.TabIndex = 65;
            this.cmbC8z3.SelectedIndexChanged += new System.EventHandler(this.cmbC8z3_SelectedIndexChanged);
            // 
            // cmbC8z2
            // 
            this.cmbC8z2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC8z2.Enabled = false;
            this.cmbC8z2.FormattingEnabled = true;
            this.cmbC8z2.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC8z2.Location = new System.Drawing.Point(955, 232);
            this.cmbC8z2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC8z2.Name = "cmbC8z2";
            this.cmbC8z2.Size = new System.Drawing.Size(53, 23);
            this.cmbC8z2.TabIndex = 64;
            this.cmbC8z2.SelectedIndexChanged += new System.EventHandler(this.cmbC8z2_SelectedIndexChanged);
            // 
            // cmbC8z1
            // 
            this.cmbC8z1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC8z1.Enabled = false;
            this.cmbC8z1.FormattingEnabled = true;
            this.cmbC8z1.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC8z1.Location = new System.Drawing.Point(856, 232);
            this.cmbC8z1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC8z1.Name = "cmbC8z1";
            this.cmbC8z1.Size = new System.Drawing.Size(53, 23);
            this.cmbC8z1.TabIndex = 63;
            this.cmbC8z1.SelectedIndexChanged += new System.EventHandler(this.cmbC8z1_SelectedIndexChanged);
            // 
            // cmbC7z4
            // 
            this.cmbC7z4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC7z4.Enabled = false;
            this.cmbC7z4.FormattingEnabled = true;
            this.cmbC7z4.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC7z4.Location = new System.Drawing.Point(509, 232);
            this.cmbC7z4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC7z4.Name = "cmbC7z4";
            this.cmbC7z4.Size = new System.Drawing.Size(53, 23);
            this.cmbC7z4.TabIndex = 62;
            this.cmbC7z4.SelectedIndexChanged += new System.EventHandler(this.cmbC7z4_SelectedIndexChanged);
            // 
            // cmbC7z3
            // 
            this.cmbC7z3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC7z3.Enabled = false;
            this.cmbC7z3.FormattingEnabled = true;
            this.cmbC7z3.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC7z3.Location = new System.Drawing.Point(411, 232);
            this.cmbC7z3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC7z3.Name = "cmbC7z3";
            this.cmbC7z3.Size = new System.Drawing.Size(53, 23);
            this.cmbC7z3.TabIndex = 61;
            this.cmbC7z3.SelectedIndexChanged += new System.EventHandler(this.cmbC7z3_SelectedIndexChanged);
            // 
            // cmbC7z2
            // 
            this.cmbC7z2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC7z2.Enabled = false;
            this.cmbC7z2.FormattingEnabled = true;
            this.cmbC7z2.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC7z2.Location = new System.Drawing.Point(312, 232);
            this.cmbC7z2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC7z2.Name = "cmbC7z2";
            this.cmbC7z2.Size = new System.Drawing.Size(53, 23);
            this.cmbC7z2.TabIndex = 60;
            this.cmbC7z2.SelectedIndexChanged += new System.EventHandler(this.cmbC7z2_SelectedIndexChanged);
            // 
            // cmbC7z1
            // 
            this.cmbC7z1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC7z1.Enabled = false;
            this.cmbC7z1.FormattingEnabled = true;
            this.cmbC7z1.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC7z1.Location = new System.Drawing.Point(213, 232);
            this.cmbC7z1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC7z1.Name = "cmbC7z1";
            this.cmbC7z1.Size = new System.Drawing.Size(53, 23);
            this.cmbC7z1.TabIndex = 59;
            this.cmbC7z1.SelectedIndexChanged += new System.EventHandler(this.cmbC7z1_SelectedIndexChanged);
            // 
            // cmbC6z4
            // 
            this.cmbC6z4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC6z4.Enabled = false;
            this.cmbC6z4.FormattingEnabled = true;
            this.cmbC6z4.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC6z4.Location = new System.Drawing.Point(1151, 182);
            this.cmbC6z4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC6z4.Name = "cmbC6z4";
            this.cmbC6z4.Size = new System.Drawing.Size(53, 23);
            this.cmbC6z4.TabIndex = 58;
            this.cmbC6z4.SelectedIndexChanged += new System.EventHandler(this.cmbC6z4_SelectedIndexChanged);
            // 
            // cmbC6z3
            // 
            this.cmbC6z3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC6z3.Enabled = false;
            this.cmbC6z3.FormattingEnabled = true;
            this.cmbC6z3.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC6z3.Location = new System.Drawing.Point(1052, 182);
            this.cmbC6z3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC6z3.Name = "cmbC6z3";
            this.cmbC6z3.Size = new System.Drawing.Size(53, 23);
            this.cmbC6z3.TabIndex = 57;
            this.cmbC6z3.SelectedIndexChanged += new System.EventHandler(this.cmbC6z3_SelectedIndexChanged);
            // 
            // cmbC6z2
            // 
            this.cmbC6z2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC6z2.Enabled = false;
            this.cmbC6z2.FormattingEnabled = true;
            this.cmbC6z2.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC6z2.Location = new System.Drawing.Point(953, 182);
            this.cmbC6z2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC6z2.Name = "cmbC6z2";
            this.cmbC6z2.Size = new System.Drawing.Size(53, 23);
            this.cmbC6z2.TabIndex = 56;
            this.cmbC6z2.SelectedIndexChanged += new System.EventHandler(this.cmbC6z2_SelectedIndexChanged);
            // 
            // cmbC6z1
            // 
            this.cmbC6z1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC6z1.Enabled = false;
            this.cmbC6z1.FormattingEnabled = true;
            this.cmbC6z1.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC6z1.Location = new System.Drawing.Point(855, 182);
            this.cmbC6z1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC6z1.Name = "cmbC6z1";
            this.cmbC6z1.Size = new System.Drawing.Size(53, 23);
            this.cmbC6z1.TabIndex = 55;
            this.cmbC6z1.SelectedIndexChanged += new System.EventHandler(this.cmbC6z1_SelectedIndexChanged);
            // 
            // cmbC5z4
            // 
            this.cmbC5z4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC5z4.FormattingEnabled = true;
            this.cmbC5z4.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC5z4.Location = new System.Drawing.Point(509, 182);
            this.cmbC5z4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC5z4.Name = "cmbC5z4";
            this.cmbC5z4.Size = new System.Drawing.Size(53, 23);
            this.cmbC5z4.TabIndex = 54;
            this.cmbC5z4.SelectedIndexChanged += new System.EventHandler(this.cmbC5z4_SelectedIndexChanged);
            // 
            // cmbC5z3
            // 
            this.cmbC5z3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC5z3.FormattingEnabled = true;
            this.cmbC5z3.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC5z3.Location = new System.Drawing.Point(411, 182);
            this.cmbC5z3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC5z3.Name = "cmbC5z3";
            this.cmbC5z3.Size = new System.Drawing.Size(53, 23);
            this.cmbC5z3.TabIndex = 53;
            this.cmbC5z3.SelectedIndexChanged += new System.EventHandler(this.cmbC5z3_SelectedIndexChanged);
            // 
            // cmbC5z2
            // 
            this.cmbC5z2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC5z2.FormattingEnabled = true;
            this.cmbC5z2.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC5z2.Location = new System.Drawing.Point(312, 182);
            this.cmbC5z2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC5z2.Name = "cmbC5z2";
            this.cmbC5z2.Size = new System.Drawing.Size(53, 23);
            this.cmbC5z2.TabIndex = 52;
            this.cmbC5z2.SelectedIndexChanged += new System.EventHandler(this.cmbC5z2_SelectedIndexChanged);
            // 
            // cmbC5z1
            // 
            this.cmbC5z1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC5z1.FormattingEnabled = true;
            this.cmbC5z1.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC5z1.Location = new System.Drawing.Point(213, 182);
            this.cmbC5z1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC5z1.Name = "cmbC5z1";
            this.cmbC5z1.Size = new System.Drawing.Size(53, 23);
            this.cmbC5z1.TabIndex = 51;
            this.cmbC5z1.SelectedIndexChanged += new System.EventHandler(this.cmbC5z1_SelectedIndexChanged);
            // 
            // ckbCase8
            // 
            this.ckbCase8.AutoSize = true;
            this.ckbCase8.Checked = true;
            this.ckbCase8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCase8.Location = new System.Drawing.Point(711, 232);
            this.ckbCase8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckbCase8.Name = "ckbCase8";
            this.ckbCase8.Size = new System.Drawing.Size(89, 19);
            this.ckbCase8.TabIndex = 50;
            this.ckbCase8.Text = "区域组八";
            this.ckbCase8.UseVisualStyleBackColor = true;
            this.ckbCase8.Click += new System.EventHandler(this.ckbCase8_Click);
            // 
            // ckbCase7
            // 
            this.ckbCase7.AutoSize = true;
            this.ckbCase7.Checked = true;
            this.ckbCase7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCase7.Location = new System.Drawing.Point(69, 232);
            this.ckbCase7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckbCase7.Name = "ckbCase7";
            this.ckbCase7.Size = new System.Drawing.Size(89, 19);
            this.ckbCase7.TabIndex = 49;
            this.ckbCase7.Text = "区域组七";
            this.ckbCase7.UseVisualStyleBackColor = true;
            this.ckbCase7.Click += new System.EventHandler(this.ckbCase7_Click);
            // 
            // ckbCase6
            // 
            this.ckbCase6.AutoSize = true;
            this.ckbCase6.Checked = true;
            this.ckbCase6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCase6.Location = new System.Drawing.Point(711, 182);
            this.ckbCase6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckbCase6.Name = "ckbCase6";
            this.ckbCase6.Size = new System.Drawing.Size(89, 19);
            this.ckbCase6.TabIndex = 48;
            this.ckbCase6.Text = "区域组六";
            this.ckbCase6.UseVisualStyleBackColor = true;
            this.ckbCase6.Click += new System.EventHandler(this.ckbCase6_Click);
            // 
            // ckbCase5
            // 
            this.ckbCase5.AutoSize = true;
            this.ckbCase5.Checked = true;
            this.ckbCase5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCase5.Location = new System.Drawing.Point(69, 182);
            this.ckbCase5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckbCase5.Name = "ckbCase5";
            this.ckbCase5.Size = new System.Drawing.Size(89, 19);
            this.ckbCase5.TabIndex = 47;
            this.ckbCase5.Text = "区域组五";
            this.ckbCase5.UseVisualStyleBackColor = true;
            this.ckbCase5.Click += new System.EventHandler(this.ckbCase5_Click);
            // 
            // cmbC4z4
            // 
            this.cmbC4z4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC4z4.Enabled = false;
            this.cmbC4z4.FormattingEnabled = true;
            this.cmbC4z4.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC4z4.Location = new System.Drawing.Point(1152, 132);
            this.cmbC4z4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC4z4.Name = "cmbC4z4";
            this.cmbC4z4.Size = new System.Drawing.Size(53, 23);
            this.cmbC4z4.TabIndex = 46;
            this.cmbC4z4.SelectedIndexChanged += new System.EventHandler(this.cmbC4z4_SelectedIndexChanged);
            // 
            // cmbC4z3
            // 
            this.cmbC4z3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC4z3.Enabled = false;
            this.cmbC4z3.FormattingEnabled = true;
            this.cmbC4z3.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC4z3.Location = new System.Drawing.Point(1053, 132);
            this.cmbC4z3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC4z3.Name = "cmbC4z3";
            this.cmbC4z3.Size = new System.Drawing.Size(53, 23);
            this.cmbC4z3.TabIndex = 45;
            this.cmbC4z3.SelectedIndexChanged += new System.EventHandler(this.cmbC4z3_SelectedIndexChanged);
            // 
            // cmbC4z2
            // 
            this.cmbC4z2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC4z2.Enabled = false;
            this.cmbC4z2.FormattingEnabled = true;
            this.cmbC4z2.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC4z2.Location = new System.Drawing.Point(955, 132);
            this.cmbC4z2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC4z2.Name = "cmbC4z2";
            this.cmbC4z2.Size = new System.Drawing.Size(53, 23);
            this.cmbC4z2.TabIndex = 44;
            this.cmbC4z2.SelectedIndexChanged += new System.EventHandler(this.cmbC4z2_SelectedIndexChanged);
            // 
            // cmbC4z1
            // 
            this.cmbC4z1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC4z1.Enabled = false;
            this.cmbC4z1.FormattingEnabled = true;
            this.cmbC4z1.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC4z1.Location = new System.Drawing.Point(856, 132);
            this.cmbC4z1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC4z1.Name = "cmbC4z1";
            this.cmbC4z1.Size = new System.Drawing.Size(53, 23);
            this.cmbC4z1.TabIndex = 43;
            this.cmbC4z1.SelectedIndexChanged += new System.EventHandler(this.cmbC4z1_SelectedIndexChanged);
            // 
            // cmbC3z4
            // 
            this.cmbC3z4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC3z4.Enabled = false;
            this.cmbC3z4.FormattingEnabled = true;
            this.cmbC3z4.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC3z4.Location = new System.Drawing.Point(509, 132);
            this.cmbC3z4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC3z4.Name = "cmbC3z4";
            this.cmbC3z4.Size = new System.Drawing.Size(53, 23);
            this.cmbC3z4.TabIndex = 42;
            this.cmbC3z4.SelectedIndexChanged += new System.EventHandler(this.cmbC3z4_SelectedIndexChanged);
            // 
            // cmbC3z3
            // 
            this.cmbC3z3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC3z3.Enabled = false;
            this.cmbC3z3.FormattingEnabled = true;
            this.cmbC3z3.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC3z3.Location = new System.Drawing.Point(411, 132);
            this.cmbC3z3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC3z3.Name = "cmbC3z3";
            this.cmbC3z3.Size = new System.Drawing.Size(53, 23);
            this.cmbC3z3.TabIndex = 41;
            this.cmbC3z3.SelectedIndexChanged += new System.EventHandler(this.cmbC3z3_SelectedIndexChanged);
            // 
            // cmbC3z2
            // 
            this.cmbC3z2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC3z2.Enabled = false;
            this.cmbC3z2.FormattingEnabled = true;
            this.cmbC3z2.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC3z2.Location = new System.Drawing.Point(312, 132);
            this.cmbC3z2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC3z2.Name = "cmbC3z2";
            this.cmbC3z2.Size = new System.Drawing.Size(53, 23);
            this.cmbC3z2.TabIndex = 40;
            this.cmbC3z2.SelectedIndexChanged += new System.EventHandler(this.cmbC3z2_SelectedIndexChanged);
            // 
            // cmbC3z1
            // 
            this.cmbC3z1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC3z1.Enabled = false;
            this.cmbC3z1.FormattingEnabled = true;
            this.cmbC3z1.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC3z1.Location = new System.Drawing.Point(213, 132);
            this.cmbC3z1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC3z1.Name = "cmbC3z1";
            this.cmbC3z1.Size = new System.Drawing.Size(53, 23);
            this.cmbC3z1.TabIndex = 39;
            this.cmbC3z1.SelectedIndexChanged += new System.EventHandler(this.cmbC3z1_SelectedIndexChanged);
            // 
            // cmbC2z4
            // 
            this.cmbC2z4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC2z4.Enabled = false;
            this.cmbC2z4.FormattingEnabled = true;
            this.cmbC2z4.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC2z4.Location = new System.Drawing.Point(1151, 82);
            this.cmbC2z4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC2z4.Name = "cmbC2z4";
            this.cmbC2z4.Size = new System.Drawing.Size(53, 23);
            this.cmbC2z4.TabIndex = 38;
            this.cmbC2z4.SelectedIndexChanged += new System.EventHandler(this.cmbC2z4_SelectedIndexChanged);
            // 
            // cmbC2z3
            // 
            this.cmbC2z3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC2z3.Enabled = false;
            this.cmbC2z3.FormattingEnabled = true;
            this.cmbC2z3.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC2z3.Location = new System.Drawing.Point(1052, 82);
            this.cmbC2z3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC2z3.Name = "cmbC2z3";
            this.cmbC2z3.Size = new System.Drawing.Size(53, 23);
            this.cmbC2z3.TabIndex = 37;
            this.cmbC2z3.SelectedIndexChanged += new System.EventHandler(this.cmbC2z3_SelectedIndexChanged);
            // 
            // cmbC2z2
            // 
            this.cmbC2z2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC2z2.Enabled = false;
            this.cmbC2z2.FormattingEnabled = true;
            this.cmbC2z2.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC2z2.Location = new System.Drawing.Point(953, 82);
            this.cmbC2z2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC2z2.Name = "cmbC2z2";
            this.cmbC2z2.Size = new System.Drawing.Size(53, 23);
            this.cmbC2z2.TabIndex = 36;
            this.cmbC2z2.SelectedIndexChanged += new System.EventHandler(this.cmbC2z2_SelectedIndexChanged);
            // 
            // cmbC2z1
            // 
            this.cmbC2z1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC2z1.Enabled = false;
            this.cmbC2z1.FormattingEnabled = true;
            this.cmbC2z1.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC2z1.Location = new System.Drawing.Point(855, 82);
            this.cmbC2z1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC2z1.Name = "cmbC2z1";
            this.cmbC2z1.Size = new System.Drawing.Size(53, 23);
            this.cmbC2z1.TabIndex = 35;
            this.cmbC2z1.SelectedIndexChanged += new System.EventHandler(this.cmbC2z1_SelectedIndexChanged);
            // 
            // cmbC1z4
            // 
            this.cmbC1z4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC1z4.FormattingEnabled = true;
            this.cmbC1z4.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC1z4.Location = new System.Drawing.Point(509, 82);
            this.cmbC1z4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC1z4.Name = "cmbC1z4";
            this.cmbC1z4.Size = new System.Drawing.Size(53, 23);
            this.cmbC1z4.TabIndex = 34;
            this.cmbC1z4.SelectedIndexChanged += new System.EventHandler(this.cmbC1z4_SelectedIndexChanged);
            // 
            // cmbC1z3
            // 
            this.cmbC1z3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC1z3.FormattingEnabled = true;
            this.cmbC1z3.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC1z3.Location = new System.Drawing.Point(411, 82);
            this.cmbC1z3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC1z3.Name = "cmbC1z3";
            this.cmbC1z3.Size = new System.Drawing.Size(53, 23);
            this.cmbC1z3.TabIndex = 33;
            this.cmbC1z3.SelectedIndexChanged += new System.EventHandler(this.cmbC1z3_SelectedIndexChanged);
            // 
            // cmbC1z2
            // 
            this.cmbC1z2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC1z2.FormattingEnabled = true;
            this.cmbC1z2.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC1z2.Location = new System.Drawing.Point(312, 82);
            this.cmbC1z2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC1z2.Name = "cmbC1z2";
            this.cmbC1z2.Size = new System.Drawing.Size(53, 23);
            this.cmbC1z2.TabIndex = 32;
            this.cmbC1z2.SelectedIndexChanged += new System.EventHandler(this.cmbC1z2_SelectedIndexChanged);
            // 
            // cmbC1z1
            // 
            this.cmbC1z1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbC1z1.FormattingEnabled = true;
            this.cmbC1z1.Items.AddRange(new object[] {
            "高",
            "低",
            "X"});
            this.cmbC1z1.Location = new System.Drawing.Point(213, 82);
            this.cmbC1z1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbC1z1.Name = "cmbC1z1";
            this.cmbC1z1.Size = new System.Drawing.Size(53, 23);
            this.cmbC1z1.TabIndex = 31;
            this.cmbC1z1.SelectedIndexChanged += new System.EventHandler(this.cmbC1z1_SelectedIndexChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(1155, 41);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(23, 15);
            this.label22.TabIndex = 30;
            this.label22.Text = "Z4";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(515, 41);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(23, 15);
            this.label12.TabIndex = 30;
            this.label12.Text = "Z4";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(1057, 41);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(23, 15);
            this.label21.TabIndex = 29;
            this.label21.Text = "Z3";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(960, 41);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(23, 15);
            this.label20.TabIndex = 28;
            this.label20.Text = "Z2";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(417, 41);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(23, 15);
            this.label11.TabIndex = 29;
            this.label11.Text = "Z3";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(863, 41);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(23, 15);
            this.label19.TabIndex = 27;
            this.label19.Text = "Z1";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(320, 41);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 15);
            this.label10.TabIndex = 28;
            this.label10.Text = "Z2";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(717, 41);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(52, 15);
            this.label18.TabIndex = 26;
            this.label18.Text = "区域组";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(223, 41);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(23, 15);
            this.label9.TabIndex = 27;
            this.label9.Text = "Z1";
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(709, 62);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox4.Size = new System.Drawing.Size(495, 15);
            this.groupBox4.TabIndex = 25;
            this.groupBox4.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(77, 41);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 15);
            this.label8.TabIndex = 26;
            this.label8.Text = "区域组";
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(69, 62);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox3.Size = new System.Drawing.Size(495, 15);
            this.groupBox3.TabIndex = 25;
            this.groupBox3.TabStop = false;
            // 
            // ckbCase4
            // 
            this.ckbCase4.AutoSize = true;
            this.ckbCase4.Checked = true;
            this.ckbCase4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCase4.Location = new System.Drawing.Point(711, 132);
            this.ckbCase4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckbCase4.Name = "ckbCase4";
            this.ckbCase4.Size = new System.Drawing.Size(89, 19);
            this.ckbCase4.TabIndex = 24;
            this.ckbCase4.Text = "区域组四";
            this.ckbCase4.UseVisualStyleBackColor = true;
            this.ckbCase4.Click += new System.EventHandler(this.ckbCase4_Click);
            // 
            // ckbCase3
            // 
            this.ckbCase3.AutoSize = true;
            this.ckbCase3.Checked = true;
            this.ckbCase3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCase3.Location = new System.Drawing.Point(69, 132);
            this.ckbCase3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckbCase3.Name = "ckbCase3";
            this.ckbCase3.Size = new System.Drawing.Size(89, 19);
            this.ckbCase3.TabIndex = 19;
            this.ckbCase3.Text = "区域组三";
            this.ckbCase3.UseVisualStyleBackColor = true;
            this.ckbCase3.Click += new System.EventHandler(this.ckbCase3_Click);
            // 
            // ckbCase2
            // 
            this.ckbCase2.AutoSize = true;
            this.ckbCase2.Checked = true;
            this.ckbCase2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCase2.Location = new System.Drawing.Point(711, 82);
            this.ckbCase2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckbCase2.Name = "ckbCase2";
            this.ckbCase2.Size = new System.Drawing.Size(89, 19);
            this.ckbCase2.TabIndex = 14;
            this.ckbCase2.Text = "区域组二";
            this.ckbCase2.UseVisualStyleBackColor = true;
            this.ckbCase2.Click += new System.EventHandler(this.ckbCase2_Click);
            // 
            // ckbCase1
            // 
            this.ckbCase1.AutoSize = true;
            this.ckbCase1.Checked = true;
            this.ckbCase1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCase1.Location = new System.Drawing.Point(69, 82);
            this.ckbCase1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckbCase1.Name = "ckbCase1";
            this.ckbCase1.Size = new System.Drawing.Size(89, 19);
            this.ckbCase1.TabIndex = 9;
            this.ckbCase1.Text = "区域组一";
            this.ckbCase1.UseVisualStyleBackColor = true;
            this.ckbCase1.Click += new System.EventHandler(this.ckbCase1_Click);
            // 
            // tabFieldset
            // 
            this.tabFieldset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabFieldset.Controls.Add(this.panelDraw);
            this.tabFieldset.Controls.Add(this.panelReview);
            this.tabFieldset.Controls.Add(this.stpDraw);
            this.tabFieldset.Location = new System.Drawing.Point(4, 25);
            this.tabFieldset.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabFieldset.Name = "tabFieldset";
            this.tabFieldset.Size = new System.Drawing.Size(1376, 696);
            this.tabFieldset.TabIndex = 4;
            this.tabFieldset.Text = "区域设置";
            this.tabFieldset.UseVisualStyleBackColor = true;
            // 
            // panelDraw
            // 
            this.panelDraw.Controls.Add(this.btUp);
            this.panelDraw.Controls.Add(this.btLeft);
            this.panelDraw.Controls.Add(this.btRight);
            this.panelDraw.Controls.Add(this.btDown);
            this.panelDraw.Controls.Add(this.picMain);
            this.panelDraw.Controls.Add(this.tspDraw);
            this.panelDraw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDraw.Location = new System.Drawing.Point(288, 0);
            this.panelDraw.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelDraw.Name = "panelDraw";
            this.panelDraw.Size = new System.Drawing.Size(1088, 670);
            this.panelDraw.TabIndex = 8;
            // 
            // btUp
            // 
            this.btUp.Location = new System.Drawing.Point(500, 34);
            this.btUp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(36, 28);
            this.btUp.TabIndex = 3;
            this.btUp.Text = "Λ";
            this.btUp.UseVisualStyleBackColor = true;
            this.btUp.Click += new System.EventHandler(this.btUp_Click);
            this.btUp.MouseEnter += new System.EventHandler(this.btUp_MouseEnter);
            // 
            // btLeft
            // 
            this.btLeft.Location = new System.Drawing.Point(0, 302);
            this.btLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btLeft.Name = "btLeft";
            this.btLeft.Size = new System.Drawing.Size(32, 22);
            this.btLeft.TabIndex = 5;
            this.btLeft.Text = "<";
            this.btLeft.UseVisualStyleBackColor = true;
            this.btLeft.Click += new System.EventHandler(this.btLeft_Click);
            this.btLeft.MouseEnter += new System.EventHandler(this.btLeft_MouseEnter);
            // 
            // btRight
            // 
            this.btRight.Location = new System.Drawing.Point(1107, 285);
            this.btRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btRight.Name = "btRight";
            this.btRight.Size = new System.Drawing.Size(52, 22);
            this.btRight.TabIndex = 4;
            this.btRight.Text = ">";
            this.btRight.UseVisualStyleBackColor = true;
            this.btRight.Click += new System.EventHandler(this.btRight_Click);
            this.btRight.MouseEnter += new System.EventHandler(this.btRight_MouseEnter);
            // 
            // btDown
            // 
            this.btDown.Location = new System.Drawing.Point(535, 636);
            this.btDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(32, 22);
            this.btDown.TabIndex = 6;
            this.btDown.Text = "v";
            this.btDown.UseVisualStyleBackColor = true;
            this.btDown.Click += new System.EventHandler(this.btDown_Click);
            this.btDown.MouseEnter += new System.EventHandler(this.btDown_MouseEnter);
            // 
            // picMain
            // 
            this.picMain.BackColor = System.Drawing.Color.White;
            this.picMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picMain.Location = new System.Drawing.Point(0, 37);
            this.picMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picMain.Name = "picMain";
            this.picMain.Size = new System.Drawing.Size(1088, 633);
            this.picMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picMain.TabIndex = 2;
            this.picMain.TabStop = false;
            this.picMain.Click += new System.EventHandler(this.picMain_Click);
            this.picMain.Paint += new System.Windows.Forms.PaintEventHandler(this.picMain_Paint);
            this.picMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseDown);
            this.picMain.MouseEnter += new System.EventHandler(this.picMain_MouseEnter_1);
            this.picMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseMove);
            this.picMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseUp);
            this.picMain.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.picMain_PreviewKeyDown);
            this.picMain.Resize += new System.EventHandler(this.picMain_Resize);
            // 
            // tspDraw
            // 
            this.tspDraw.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tspDraw.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.tspDraw.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsTxtName,
            this.toolStripSeparator6,
            this.tsbProtectField,
            this.tsbAlarmField,
            this.tsbProtectZone3,
            this.tsbChange,
            this.toolStripSeparator7,
            this.tsbSelect,
            this.tsbUndo,
            this.tsbRedo,
            this.tsbCopy,
            this.tsbPaste,
            this.tsbDelete,
            this.tsbShowAll,
            this.tsbZoomout,
            this.tsbZoomin,
            this.tsbMove,
            this.tsbFreehand,
            this.tsbLine,
            this.tsbPie,
            this.tsbRectangle,
            this.tsbAllPoints,
            this.tsbUserDefined,
            this.tsbNoPoint,
            this.tsbEdit,
            this.tsbSetting,
            this.tspScan,
            this.tspScanContour,
            this.tspClearScan});
            this.tspDraw.Location = new System.Drawing.Point(0, 0);
            this.tspDraw.Name = "tspDraw";
            this.tspDraw.Size = new System.Drawing.Size(1088, 37);
            this.tspDraw.TabIndex = 0;
            this.tspDraw.Text = "toolStrip1";
            // 
            // tsTxtName
            // 
            this.tsTxtName.Name = "tsTxtName";
            this.tsTxtName.Size = new System.Drawing.Size(69, 34);
            this.tsTxtName.Text = "区域组一";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 37);
            // 
            // tsbProtectField
            // 
            this.tsbProtectField.Checked = true;
            this.tsbProtectField.CheckOnClick = true;
            this.tsbProtectField.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbProtectField.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbProtectField.Image = global::PRIVITIA.Properties.Resources.模式3A;
            this.tsbProtectField.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProtectField.Name = "tsbProtectField";
            this.tsbProtectField.Size = new System.Drawing.Size(34, 34);
            this.tsbProtectField.Text = "防区一";
            this.tsbProtectField.ToolTipText = "保护区";
            this.tsbProtectField.Click += new System.EventHandler(this.tsbProtectField_Click);
            // 
            // tsbAlarmField
            // 
            this.tsbAlarmField.CheckOnClick = true;
            this.tsbAlarmField.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAlarmField.Image = global::PRIVITIA.Properties.Resources.模式3B;
            this.tsbAlarmField.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAlarmField.Name = "tsbAlarmField";
            this.tsbAlarmField.Size = new System.Drawing.Size(34, 34);
            this.tsbAlarmField.Text = "防区二";
            this.tsbAlarmField.ToolTipText = "告警区1";
            this.tsbAlarmField.Click += new System.EventHandler(this.tsbAlarmField_Click);
            // 
            // tsbProtectZone3
            // 
            this.tsbProtectZone3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbProtectZone3.Image = global::PRIVITIA.Properties.Resources.模式3C;
            this.tsbProtectZone3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProtectZone3.Name = "tsbProtectZone3";
            this.tsbProtectZone3.Size = new System.Drawing.Size(34, 34);
            this.tsbProtectZone3.Text = "防区三";
            this.tsbProtectZone3.ToolTipText = "告警区2";
            this.tsbProtectZone3.Click += new System.EventHandler(this.tsbProtectZone3_Click);
            // 
            // tsbChange
            // 
            this.tsbChange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbChange.Image = global::PRIVITIA.Properties.Resources.change;
            this.tsbChange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChange.Name = "tsbChange";
            this.tsbChange.Size = new System.Drawing.Size(34, 34);
            this.tsbChange.Text = "区域切换";
            this.tsbChange.Click += new System.EventHandler(this.tsbChange_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 37);
            // 
            // tsbSelect
            // 
            this.tsbSelect.CheckOnClick = true;
            this.tsbSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSelect.Image = global::PRIVITIA.Properties.Resources.select;
            this.tsbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new System.Drawing.Size(34, 34);
            this.tsbSelect.Text = "选择";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // tsbUndo
            // 
            this.tsbUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUndo.Enabled = false;
            this.tsbUndo.Image = global::PRIVITIA.Properties.Resources.undo;
            this.tsbUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUndo.Name = "tsbUndo";
            this.tsbUndo.Size = new System.Drawing.Size(34, 34);
            this.tsbUndo.Text = "撤销";
            this.tsbUndo.Click += new System.EventHandler(this.tsbUndo_Click);
            // 
            // tsbRedo
            // 
            this.tsbRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRedo.Enabled = false;
            this.tsbRedo.Image = global::PRIVITIA.Properties.Resources.redo;
            this.tsbRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRedo.Name = "tsbRedo";
            this.tsbRedo.Size = new System.Drawing.Size(34, 34);
            this.tsbRedo.Text = "恢复";
            this.tsbRedo.Click += new System.EventHandler(this.tsbRedo_Click);
            // 
            // tsbCopy
            // 
            this.tsbCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCopy.Enabled = false;
            this.tsbCopy.Image = global::PRIVITIA.Properties.Resources.copy;
            this.tsbCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCopy.Name = "tsbCopy";
            this.tsbCopy.Size = new System.Drawing.Size(34, 34);
            this.tsbCopy.Text = "复制";
            this.tsbCopy.Click += new System.EventHandler(this.tsbCopy_Click);
            // 
            // tsbPaste
            // 
            this.tsbPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPaste.Enabled = false;
            this.tsbPaste.Image = global::PRIVITIA.Properties.Resources.paste;
            this.tsbPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPaste.Name = "tsbPaste";
            this.tsbPaste.Size = new System.Drawing.Size(34, 34);
            this.tsbPaste.Text = "粘贴";
            this.tsbPaste.Click += new System.EventHandler(this.tsbPaste_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelete.Enabled = false;
            this.tsbDelete.Image = global::PRIVITIA.Properties.Resources.delete;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(34, 34);
            this.tsbDelete.Text = "删除";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbShowAll
            // 
            this.tsbShowAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbShowAll.Image = global::PRIVITIA.Properties.Resources.showall;
            this.tsbShowAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbShowAll.Name = "tsbShowAll";
            this.tsbShowAll.Size = new System.Drawing.Size(34, 34);
            this.tsbShowAll.Text = "全显";
            this.tsbShowAll.Click += new System.EventHandler(this.tsbShowAll_Click);
            // 
            // tsbZoomout
            // 
            this.tsbZoomout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomout.Image = global::PRIVITIA.Properties.Resources.zoomout;
            this.tsbZoomout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbZoomout.Name = "tsbZoomout";
            this.tsbZoomout.Size = new System.Drawing.Size(34, 34);
            this.tsbZoomout.Text = "放大";
            this.tsbZoomout.Click += new System.EventHandler(this.tsbZoomout_Click);
            // 
            // tsbZoomin
            // 
            this.tsbZoomin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomin.Image = global::PRIVITIA.Properties.Resources.zoomin;
            this.tsbZoomin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbZoomin.Name = "tsbZoomin";
            this.tsbZoomin.Size = new System.Drawing.Size(34, 34);
            this.tsbZoomin.Text = "缩小";
            this.tsbZoomin.Click += new System.EventHandler(this.tsbZoomin_Click);
            // 
            // tsbMove
            // 
            this.tsbMove.CheckOnClick = true;
            this.tsbMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMove.Image = global::PRIVITIA.Properties.Resources.handMove;
            this.tsbMove.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbMove.Name = "tsbMove";
            this.tsbMove.Size = new System.Drawing.Size(34, 34);
            this.tsbMove.Text = "移动";
            this.tsbMove.Click += new System.EventHandler(this.tsbMove_Click);
            // 
            // tsbFreehand
            // 
            this.tsbFreehand.CheckOnClick = true;
            this.tsbFreehand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFreehand.Image = global::PRIVITIA.Properties.Resources.freehand;
            this.tsbFreehand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFreehand.Name = "tsbFreehand";
            this.tsbFreehand.Size = new System.Drawing.Size(34, 34);
            this.tsbFreehand.Text = "自由画";
            this.tsbFreehand.Click += new System.EventHandler(this.tsbFreehand_Click);
            // 
            // tsbLine
            // 
            this.tsbLine.CheckOnClick = true;
            this.tsbLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLine.Image = global::PRIVITIA.Properties.Resources.line;
            this.tsbLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLine.Name = "tsbLine";
            this.tsbLine.Size = new System.Drawing.Size(34, 34);
            this.tsbLine.Text = "直线";
            this.tsbLine.Click += new System.EventHandler(this.tsbLine_Click);
            // 
            // tsbPie
            // 
            this.tsbPie.CheckOnClick = true;
            this.tsbPie.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPie.Image = global::PRIVITIA.Properties.Resources.arc;
            this.tsbPie.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPie.Name = "tsbPie";
            this.tsbPie.Size = new System.Drawing.Size(34, 34);
            this.tsbPie.Text = "扇区";
            this.tsbPie.Click += new System.EventHandler(this.tsbPie_Click);
            // 
            // tsbRectangle
            // 
            this.tsbRectangle.CheckOnClick = true;
            this.tsbRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRectangle.Image = global::PRIVITIA.Properties.Resources.rectangle;
            this.tsbRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRectangle.Name = "tsbRectangle";
            this.tsbRectangle.Size = new System.Drawing.Size(34, 34);
            this.tsbRectangle.Text = "矩形框";
            this.tsbRectangle.Click += new System.EventHandler(this.tsbRectangle_Click);
            // 
            // tsbAllPoints
            // 
            this.tsbAllPoints.CheckOnClick = true;
            this.tsbAllPoints.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAllPoints.Image = global::PRIVITIA.Properties.Resources.allpoints;
            this.tsbAllPoints.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAllPoints.Name = "tsbAllPoints";
            this.tsbAllPoints.Size = new System.Drawing.Size(34, 34);
            this.tsbAllPoints.Text = "显示所有点";
            this.tsbAllPoints.Click += new System.EventHandler(this.tsbAllPoints_Click);
            // 
            // tsbUserDefined
            // 
            this.tsbUserDefined.Checked = true;
            this.tsbUserDefined.CheckOnClick = true;
            this.tsbUserDefined.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbUserDefined.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUserDefined.Image = global::PRIVITIA.Properties.Resources.userdefined;
            this.tsbUserDefined.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUserDefined.Name = "tsbUserDefined";
            this.tsbUserDefined.Size = new System.Drawing.Size(34, 34);
            this.tsbUserDefined.Text = "显示用户定义点";
            this.tsbUserDefined.Click += new System.EventHandler(this.tsbUserDefined_Click);
            // 
            // tsbNoPoint
            // 
            this.tsbNoPoint.CheckOnClick = true;
            this.tsbNoPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNoPoint.Image = global::PRIVITIA.Properties.Resources.nopoint;
            this.tsbNoPoint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNoPoint.Name = "tsbNoPoint";
            this.tsbNoPoint.Size = new System.Drawing.Size(34, 34);
            this.tsbNoPoint.Text = "不显示点";
            this.tsbNoPoint.Click += new System.EventHandler(this.tsbNoPoint_Click);
            // 
            // tsbEdit
            // 
            this.tsbEdit.CheckOnClick = true;
            this.tsbEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbEdit.Image = global::PRIVITIA.Properties.Resources.enter;
            this.tsbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Size = new System.Drawing.Size(34, 34);
            this.tsbEdit.Text = "编辑修改点";
            this.tsbEdit.Click += new System.EventHandler(this.tsbEdit_Click);
            // 
            // tsbSetting
            // 
            this.tsbSetting.CheckOnClick = true;
            this.tsbSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSetting.Image = global::PRIVITIA.Properties.Resources.setting;
            this.tsbSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetting.Name = "tsbSetting";
            this.tsbSetting.Size = new System.Drawing.Size(34, 34);
            this.tsbSetting.Text = "设置";
            this.tsbSetting.Click += new System.EventHandler(this.tsbSetting_Click);
            // 
            // tspScan
            // 
            this.tspScan.CheckOnClick = true;
            this.tspScan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tspScan.Enabled = false;
            this.tspScan.Image = ((System.Drawing.Image)(resources.GetObject("tspScan.Image")));
            this.tspScan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspScan.Name = "tspScan";
            this.tspScan.Size = new System.Drawing.Size(103, 34);
            this.tspScan.Text = "扫描最小轮廓";
            this.tspScan.Click += new System.EventHandler(this.tspScan_Click);
            // 
            // tspScanContour
            // 
            this.tspScanContour.CheckOnClick = true;
            this.tspScanContour.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tspScanContour.Enabled = false;
            this.tspScanContour.Image = ((System.Drawing.Image)(resources.GetObject("tspScanContour.Image")));
            this.tspScanContour.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspScanContour.Name = "tspScanContour";
            this.tspScanContour.Size = new System.Drawing.Size(88, 34);
            this.tspScanContour.Text = "扫描轮廓线";
            this.tspScanContour.Click += new System.EventHandler(this.tspScanContour_Click);
            // 
            // tspClearScan
            // 
            this.tspClearScan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tspClearScan.Image = ((System.Drawing.Image)(resources.GetObject("tspClearScan.Image")));
            this.tspClearScan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspClearScan.Name = "tspClearScan";
            this.tspClearScan.Size = new System.Drawing.Size(88, 24);
            this.tspClearScan.Text = "清除轮廓线";
            this.tspClearScan.Click += new System.EventHandler(this.tspClearScan_Click);
            // 
            // panelReview
            // 
            this.panelReview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelReview.Controls.Add(this.btClear4);
            this.panelReview.Controls.Add(this.btClear3);
            this.panelReview.Controls.Add(this.btClear16);
            this.panelReview.Controls.Add(this.btClear14);
            this.panelReview.Controls.Add(this.btClear12);
            this.panelReview.Controls.Add(this.btClear10);
            this.panelReview.Controls.Add(this.btClear8);
            this.panelReview.Controls.Add(this.btClear6);
            this.panelReview.Controls.Add(this.btClear2);
            this.panelReview.Controls.Add(this.btClear15);
            this.panelReview.Controls.Add(this.btClear13);
            this.panelReview.Controls.Add(this.btClear11);
            this.panelReview.Controls.Add(this.btClear9);
            this.panelReview.Controls.Add(this.btClear7);
            this.panelReview.Controls.Add(this.btClear5);
            this.panelReview.Controls.Add(this.btClear1);
            this.panelReview.Controls.Add(this.picView4);
            this.panelReview.Controls.Add(this.picView3);
            this.panelReview.Controls.Add(this.picView16);
            this.panelReview.Controls.Add(this.picView15);
            this.panelReview.Controls.Add(this.picView14);
            this.panelReview.Controls.Add(this.picView13);
            this.panelReview.Controls.Add(this.picView12);
            this.panelReview.Controls.Add(this.picView11);
            this.panelReview.Controls.Add(this.picView10);
            this.panelReview.Controls.Add(this.picView9);
            this.panelReview.Controls.Add(this.picView8);
            this.panelReview.Controls.Add(this.picView7);
            this.panelReview.Controls.Add(this.picView6);
            this.panelReview.Controls.Add(this.picView5);
            this.panelReview.Controls.Add(this.picView2);
            this.panelReview.Controls.Add(this.picView1);
            this.panelReview.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelReview.Location = new System.Drawing.Point(0, 0);
            this.panelReview.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelReview.Name = "panelReview";
            this.panelReview.Size = new System.Drawing.Size(288, 670);
            this.panelReview.TabIndex = 7;
            // 
            // btClear4
            // 
            this.btClear4.Location = new System.Drawing.Point(251, 86);
            this.btClear4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btClear4.Name = "btClear4";
            this.btClear4.Size = new System.Drawing.Size(21, 22);
            this.btClear4.TabIndex = 11;
            this.btClear4.Text = "X";
            this.btClear4.UseVisualStyleBackColor = true;
            this.btClear4.Visible = false;
            this.btClear4.Click += new System.EventHandler(this.btClear4_Click);
            // 
            // btClear3
            // 
            this.btClear3.Location = new System.Drawing.Point(100, 86);
            this.btClear3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btClear3.Name = "btClear3";
            this.btClear3.Size = new System.Drawing.Size(21, 22);
            this.btClear3.TabIndex = 10;
            this.btClear3.Text = "X";
            this.btClear3.UseVisualStyleBackColor = true;
            this.btClear3.Visible = false;
            this.btClear3.Click += new System.EventHandler(this.btClear3_Click);
            // 
            // btClear16
            // 
            this.btClear16.Location = new System.Drawing.Point(251, 590);
            this.btClear16.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btClear16.Name = "btClear16";
            this.btClear16.Size = new System.Drawing.Size(21, 22);
            this.btClear16.TabIndex = 9;
            this.btClear16.Text = "X";
            this.btClear16.UseVisualStyleBackColor = true;
            this.btClear16.Visible = false;
            this.btClear16.Click += new System.EventHandler(this.btClear16_Click);
            // 
            // btClear14
            // 
            this.btClear14.Location = new System.Drawing.Point(251, 506);
            this.btClear14.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btClear14.Name = "btClear14";
            this.btClear14.Size = new System.Drawing.Size(21, 22);
            this.btClear14.TabIndex = 9;
            this.btClear14.Text = "X";
            this.btClear14.UseVisualStyleBackColor = true;
            this.btClear14.Visible = false;
            this.btClear14.Click += new System.EventHandler(this.btClear14_Click);
            // 
            // btClear12
            // 
            this.btClear12.Location = new System.Drawing.Point(249, 421);
            this.btClear12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btClear12.Name = "btClear12";
            this.btClear12.Size = new System.Drawing.Size(21, 22);
            this.btClear12.TabIndex = 9;
            this.btClear12.Text = "X";
            this.btClear12.UseVisualStyleBackColor = true;
            this.btClear12.Visible = false;
            this.btClear12.Click += new System.EventHandler(this.btClear12_Click);
            // 
            // btClear10
            // 
            this.btClear10.Location = new System.Drawing.Point(249, 338);
            this.btClear10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btClear10.Name = "btClear10";
            this.btClear10.Size = new System.Drawing.Size(21, 22);
            this.btClear10.TabIndex = 9;
            this.btClear10.Text = "X";
            this.btClear10.UseVisualStyleBackColor = true;
            this.btClear10.Visible = false;
            this.btClear10.Click += new System.EventHandler(this.btClear10_Click);
            // 
            // btClear8
            // 
            this.btClear8.Location = new System.Drawing.Point(251, 254);
            this.btClear8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btClear8.Name = "btClear8";
            this.btClear8.Size = new System.Drawing.Size(21, 22);
            this.btClear8.TabIndex = 9;
            this.btClear8.Text = "X";
            this.btClear8.UseVisualStyleBackColor = true;
            this.btClear8.Visible = false;
            this.btClear8.Click += new System.EventHandler(this.btClear8_Click);
            // 
            // btClear6
            // 
            this.btClear6.Location = new System.Drawing.Point(249, 170);
            this.btClear6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btClear6.Name = "btClear6";
            this.btClear6.Size = new System.Drawing.Size(21, 22);
            this.btClear6.TabIndex = 9;
            this.btClear6.Text = "X";
            this.btClear6.UseVisualStyleBackColor = true;
            this.btClear6.Visible = false;
            this.btClear6.Click += new System.EventHandler(this.btClear6_Click);
            // 
            // btClear2
            // 
            this.btClear2.Location = new System.Drawing.Point(251, 2);
            this.btClear2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btClear2.Name = "btClear2";
            this.btClear2.Size = new System.Drawing.Size(21, 22);
            this.btClear2.TabIndex = 9;
            this.btClear2.Text = "X";
            this.btClear2.UseVisualStyleBackColor = true;
            this.btClear2.Visible = false;
            this.btClear2.Click += new System.EventHandler(this.btClear2_Click);
            // 
            // btClear15
            // 
            this.btClear15.Location = new System.Drawing.Point(103, 590);
            this.btClear15.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btClear15.Name = "btClear15";
            this.btClear15.Size = new System.Drawing.Size(21, 22);
            this.btClear15.TabIndex = 8;
            this.btClear15.Text = "X";
            this.btClear15.UseVisualStyleBackColor = true;
            this.btClear15.Visible = false;
            this.btClear15.Click += new System.EventHandler(this.btClear15_Click);
            // 
            // btClear13
            // 
            this.btClear13.Location = new System.Drawing.Point(103, 506);
            this.btClear13.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btClear13.Name = "btClear13";
            this.btClear13.Size = new System.Drawing.Size(21, 22);
            this.btClear13.TabIndex = 8;
            this.btClear13.Text = "X";
            this.btClear13.UseVisualStyleBackColor = true;
            this.btClear13.Visible = false;
            this.btClear13.Click += new System.EventHandler(this.btClear13_Click);
            // 
            // btClear11
            // 
            this.btClear11.Location = new System.Drawing.Point(100, 421);
            this.btClear11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btClear11.Name = "btClear11";
            this.btClear11.Size = new System.Drawing.Size(21, 22);
            this.btClear11.TabIndex = 8;
            this.btClear11.Text = "X";
            this.btClear11.UseVisualStyleBackColor = true;
            this.btClear11.Visible = false;
            this.btClear11.Click += new System.EventHandler(this.btClear11_Click);
            // 
            // btClear9
            // 
            this.btClear9.Location = new System.Drawing.Point(103, 338);
            this.btClear9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btClear9.Name = "btClear9";
            this.btClear9.Size = new System.Drawing.Size(21, 22);
            this.btClear9.TabIndex = 8;
            this.btClear9.Text = "X";
            this.btClear9.UseVisualStyleBackColor = true;
            this.btClear9.Visible = false;
            this.btClear9.Click += new System.EventHandler(this.btClear9_Click);
            // 
            // btClear7
            // 
            this.btClear7.Location = new System.Drawing.Point(103, 254);
            this.btClear7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btClear7.Name = "btClear7";
            this.btClear7.Size = new System.Drawing.Size(21, 22);
            this.btClear7.TabIndex = 8;
            this.btClear7.Text = "X";
            this.btClear7.UseVisualStyleBackColor = true;
            this.btClear7.Visible = false;
            this.btClear7.Click += new System.EventHandler(this.btClear7_Click);
            // 
            // btClear5
            // 
            this.btClear5.Location = new System.Drawing.Point(103, 170);
            this.btClear5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btClear5.Name = "btClear5";
            this.btClear5.Size = new System.Drawing.Size(21, 22);
            this.btClear5.TabIndex = 8;
            this.btClear5.Text = "X";
            this.btClear5.UseVisualStyleBackColor = true;
            this.btClear5.Visible = false;
            this.btClear5.Click += new System.EventHandler(this.btClear5_Click);
            // 
            // btClear1
            // 
            this.btClear1.Location = new System.Drawing.Point(103, 2);
            this.btClear1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btClear1.Name = "btClear1";
            this.btClear1.Size = new System.Drawing.Size(21, 22);
            this.btClear1.TabIndex = 8;
            this.btClear1.Text = "X";
            this.btClear1.UseVisualStyleBackColor = true;
            this.btClear1.Click += new System.EventHandler(this.btClear1_Click);
            // 
            // picView4
            // 
            this.picView4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picView4.Location = new System.Drawing.Point(149, 86);
            this.picView4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picView4.Name = "picView4";
            this.picView4.Size = new System.Drawing.Size(120, 68);
            this.picView4.TabIndex = 7;
            this.picView4.TabStop = false;
            this.picView4.Click += new System.EventHandler(this.picView4_Click);
            this.picView4.Paint += new System.Windows.Forms.PaintEventHandler(this.picView4_Paint);
            // 
            // picView3
            // 
            this.picView3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picView3.Location = new System.Drawing.Point(0, 86);
            this.picView3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picView3.Name = "picView3";
            this.picView3.Size = new System.Drawing.Size(120, 68);
            this.picView3.TabIndex = 2;
            this.picView3.TabStop = false;
            this.picView3.Click += new System.EventHandler(this.picView3_Click);
            this.picView3.Paint += new System.Windows.Forms.PaintEventHandler(this.picView3_Paint);
            // 
            // picView16
            // 
            this.picView16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picView16.Location = new System.Drawing.Point(149, 590);
            this.picView16.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picView16.Name = "picView16";
            this.picView16.Size = new System.Drawing.Size(120, 68);
            this.picView16.TabIndex = 1;
            this.picView16.TabStop = false;
            this.picView16.Click += new System.EventHandler(this.picView16_Click);
            this.picView16.Paint += new System.Windows.Forms.PaintEventHandler(this.picView16_Paint);
            // 
            // picView15
            // 
            this.picView15.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picView15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picView15.Location = new System.Drawing.Point(1, 590);
            this.picView15.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picView15.Name = "picView15";
            this.picView15.Size = new System.Drawing.Size(120, 68);
            this.picView15.TabIndex = 0;
            this.picView15.TabStop = false;
            this.picView15.Click += new System.EventHandler(this.picView15_Click);
            this.picView15.Paint += new System.Windows.Forms.PaintEventHandler(this.picView15_Paint);
            // 
            // picView14
            // 
            this.picView14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picView14.Location = new System.Drawing.Point(151, 506);
            this.picView14.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picView14.Name = "picView14";
            this.picView14.Size = new System.Drawing.Size(120, 68);
            this.picView14.TabIndex = 1;
            this.picView14.TabStop = false;
            this.picView14.Click += new System.EventHandler(this.picView14_Click);
            this.picView14.Paint += new System.Windows.Forms.PaintEventHandler(this.picView14_Paint);
            // 
            // picView13
            // 
            this.picView13.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picView13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picView13.Location = new System.Drawing.Point(3, 506);
            this.picView13.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picView13.Name = "picView13";
            this.picView13.Size = new System.Drawing.Size(120, 68);
            this.picView13.TabIndex = 0;
            this.picView13.TabStop = false;
            this.picView13.Click += new System.EventHandler(this.picView13_Click);
            this.picView13.Paint += new System.Windows.Forms.PaintEventHandler(this.picView13_Paint);
            // 
            // picView12
            // 
            this.picView12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picView12.Location = new System.Drawing.Point(151, 421);
            this.picView12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picView12.Name = "picView12";
            this.picView12.Size = new System.Drawing.Size(120, 68);
            this.picView12.TabIndex = 1;
            this.picView12.TabStop = false;
            this.picView12.Click += new System.EventHandler(this.picView12_Click);
            this.picView12.Paint += new System.Windows.Forms.PaintEventHandler(this.picView12_Paint);
            // 
            // picView11
            // 
            this.picView11.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picView11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picView11.Location = new System.Drawing.Point(3, 421);
            this.picView11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picView11.Name = "picView11";
            this.picView11.Size = new System.Drawing.Size(120, 68);
            this.picView11.TabIndex = 0;
            this.picView11.TabStop = false;
            this.picView11.Click += new System.EventHandler(this.picView11_Click);
            this.picView11.Paint += new System.Windows.Forms.PaintEventHandler(this.picView11_Paint);
            // 
            // picView10
            // 
            this.picView10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picView10.Location = new System.Drawing.Point(149, 338);
            this.picView10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picView10.Name = "picView10";
            this.picView10.Size = new System.Drawing.Size(120, 68);
            this.picView10.TabIndex = 1;
            this.picView10.TabStop = false;
            this.picView10.Click += new System.EventHandler(this.picView10_Click);
            this.picView10.Paint += new System.Windows.Forms.PaintEventHandler(this.picView10_Paint);
            // 
            // picView9
            // 
            this.picView9.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picView9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picView9.Location = new System.Drawing.Point(1, 338);
            this.picView9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picView9.Name = "picView9";
            this.picView9.Size = new System.Drawing.Size(120, 68);
            this.picView9.TabIndex = 0;
            this.picView9.TabStop = false;
            this.picView9.Click += new System.EventHandler(this.picView9_Click);
            this.picView9.Paint += new System.Windows.Forms.PaintEventHandler(this.picView9_Paint);
            // 
            // picView8
            // 
            this.picView8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picView8.Location = new System.Drawing.Point(151, 254);
            this.picView8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picView8.Name = "picView8";
            this.picView8.Size = new System.Drawing.Size(120, 68);
            this.picView8.TabIndex = 1;
            this.picView8.TabStop = false;
            this.picView8.Click += new System.EventHandler(this.picView8_Click);
            this.picView8.Paint += new System.Windows.Forms.PaintEventHandler(this.picView8_Paint);
            // 
            // picView7
            // 
            this.picView7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picView7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picView7.Location = new System.Drawing.Point(3, 254);
            this.picView7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picView7.Name = "picView7";
            this.picView7.Size = new System.Drawing.Size(120, 68);
            this.picView7.TabIndex = 0;
            this.picView7.TabStop = false;
            this.picView7.Click += new System.EventHandler(this.picView7_Click);
            this.picView7.Paint += new System.Windows.Forms.PaintEventHandler(this.picView7_Paint);
            // 
            // picView6
            // 
            this.picView6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picView6.Location = new System.Drawing.Point(149, 170);
            this.picView6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picView6.Name = "picView6";
            this.picView6.Size = new System.Drawing.Size(120, 68);
            this.picView6.TabIndex = 1;
            this.picView6.TabStop = false;
            this.picView6.Click += new System.EventHandler(this.picView6_Click);
            this.picView6.Paint += new System.Windows.Forms.PaintEventHandler(this.picView6_Paint);
            // 
            // picView5
            // 
            this.picView5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picView5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picView5.Location = new System.Drawing.Point(1, 170);
            this.picView5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picView5.Name = "picView5";
            this.picView5.Size = new System.Drawing.Size(120, 68);
            this.picView5.TabIndex = 0;
            this.picView5.TabStop = false;
            this.picView5.Click += new System.EventHandler(this.picView5_Click);
            this.picView5.Paint += new System.Windows.Forms.PaintEventHandler(this.picView5_Paint);
            // 
            // picView2
            // 
            this.picView2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picView2.Location = new System.Drawing.Point(151, 2);
            this.picView2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picView2.Name = "picView2";
            this.picView2.Size = new System.Drawing.Size(120, 68);
            this.picView2.TabIndex = 1;
            this.picView2.TabStop = false;
            this.picView2.Click += new System.EventHandler(this.picView2_Click);
            this.picView2.Paint += new System.Windows.Forms.PaintEventHandler(this.picView2_Paint);
            // 
            // picView1
            // 
            this.picView1.BackColor = System.Drawing.Color.White;
            this.picView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picView1.Location = new System.Drawing.Point(3, 2);
            this.picView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picView1.Name = "picView1";
            this.picView1.Size = new System.Drawing.Size(120, 68);
            this.picView1.TabIndex = 0;
            this.picView1.TabStop = false;
            this.picView1.Click += new System.EventHandler(this.picView1_Click);
            this.picView1.Paint += new System.Windows.Forms.PaintEventHandler(this.picView1_Paint);
            // 
            // stpDraw
            // 
            this.stpDraw.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.stpDraw.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus,
            this.tsslField,
            this.tsslColor});
            this.stpDraw.Location = new System.Drawing.Point(0, 670);
            this.stpDraw.Name = "stpDraw";
            this.stpDraw.Padding = new System.Windows.Forms.Padding(1, 0, 13, 0);
            this.stpDraw.Size = new System.Drawing.Size(1376, 26);
            this.stpDraw.TabIndex = 1;
            this.stpDraw.Text = "statusStrip1";
            // 
            // tsslStatus
            // 
            this.tsslStatus.AutoSize = false;
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Size = new System.Drawing.Size(300, 20);
            this.tsslStatus.Text = "x:0,y:0 ";
            this.tsslStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsslField
            // 
            this.tsslField.Name = "tsslField";
            this.tsslField.Size = new System.Drawing.Size(54, 20);
            this.tsslField.Text = "保护区";
            // 
            // tsslColor
            // 
            this.tsslColor.BackColor = System.Drawing.Color.Red;
            this.tsslColor.Name = "tsslColor";
            this.tsslColor.Size = new System.Drawing.Size(53, 20);
            this.tsslColor.Text = "           ";
            // 
            // tabDiagnostic
            // 
            this.tabDiagnostic.Controls.Add(this.btScanMoveDown);
            this.tabDiagnostic.Controls.Add(this.btScanMoveRight);
            this.tabDiagnostic.Controls.Add(this.btScanMoveLeft);
            this.tabDiagnostic.Controls.Add(this.btScanMoveUp);
            this.tabDiagnostic.Controls.Add(this.picScan);
            this.tabDiagnostic.Controls.Add(this.panelStatus);
            this.tabDiagnostic.Location = new System.Drawing.Point(4, 25);
            this.tabDiagnostic.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabDiagnostic.Name = "tabDiagnostic";
            this.tabDiagnostic.Size = new System.Drawing.Size(1376, 694);
            this.tabDiagnostic.TabIndex = 6;
            this.tabDiagnostic.Text = "诊断";
            this.tabDiagnostic.UseVisualStyleBackColor = true;
            // 
            // btScanMoveDown
            // 
            this.btScanMoveDown.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btScanMoveDown.Location = new System.Drawing.Point(556, 455);
            this.btScanMoveDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btScanMoveDown.Name = "btScanMoveDown";
            this.btScanMoveDown.Size = new System.Drawing.Size(53, 31);
            this.btScanMoveDown.TabIndex = 5;
            this.btScanMoveDown.Text = "V";
            this.btScanMoveDown.UseVisualStyleBackColor = true;
            this.btScanMoveDown.Click += new System.EventHandler(this.btScanMoveDown_Click);
            // 
            // btScanMoveRight
            // 
            this.btScanMoveRight.Location = new System.Drawing.Point(1225, 234);
            this.btScanMoveRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btScanMoveRight.Name = "btScanMoveRight";
            this.btScanMoveRight.Size = new System.Drawing.Size(35, 22);
            this.btScanMoveRight.TabIndex = 4;
            this.btScanMoveRight.Text = ">";
            this.btScanMoveRight.UseVisualStyleBackColor = true;
            this.btScanMoveRight.Click += new System.EventHandler(this.btScanMoveRight_Click);
            // 
            // btScanMoveLeft
            // 
            this.btScanMoveLeft.Location = new System.Drawing.Point(3, 200);
            this.btScanMoveLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btScanMoveLeft.Name = "btScanMoveLeft";
            this.btScanMoveLeft.Size = new System.Drawing.Size(35, 22);
            this.btScanMoveLeft.TabIndex = 3;
            this.btScanMoveLeft.Text = "<";
            this.btScanMoveLeft.UseVisualStyleBackColor = true;
            this.btScanMoveLeft.Click += new System.EventHandler(this.btScanMoveLeft_Click);
            // 
            // btScanMoveUp
            // 
            this.btScanMoveUp.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btScanMoveUp.Location = new System.Drawing.Point(556, 88);
            this.btScanMoveUp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btScanMoveUp.Name = "btScanMoveUp";
            this.btScanMoveUp.Size = new System.Drawing.Size(53, 31);
            this.btScanMoveUp.TabIndex = 2;
            this.btScanMoveUp.Text = "Λ";
            this.btScanMoveUp.UseVisualStyleBackColor = true;
            this.btScanMoveUp.Click += new System.EventHandler(this.btScanMoveUp_Click);
            // 
            // picScan
            // 
            this.picScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picScan.Location = new System.Drawing.Point(0, 76);
            this.picScan.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picScan.Name = "picScan";
            this.picScan.Size = new System.Drawing.Size(1376, 618);
            this.picScan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picScan.TabIndex = 1;
            this.picScan.TabStop = false;
            this.picScan.Paint += new System.Windows.Forms.PaintEventHandler(this.picScan_Paint);
            this.picScan.MouseEnter += new System.EventHandler(this.picScan_MouseEnter);
            this.picScan.Resize += new System.EventHandler(this.picScan_Resize);
            // 
            // panelStatus
            // 
            this.panelStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelStatus.Controls.Add(this.picAlarm);
            this.panelStatus.Controls.Add(this.btDisconnect);
            this.panelStatus.Controls.Add(this.btConnect);
            this.panelStatus.Controls.Add(this.picRst);
            this.panelStatus.Controls.Add(this.picCommunicatting);
            this.panelStatus.Controls.Add(this.picDigital);
            this.panelStatus.Controls.Add(this.picStop);
            this.panelStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelStatus.Location = new System.Drawing.Point(0, 0);
            this.panelStatus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(1376, 76);
            this.panelStatus.TabIndex = 0;
            // 
            // picAlarm
            // 
            this.picAlarm.Image = global::PRIVITIA.Properties.Resources.ALARM灭;
            this.picAlarm.Location = new System.Drawing.Point(469, -1);
            this.picAlarm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picAlarm.Name = "picAlarm";
            this.picAlarm.Size = new System.Drawing.Size(59, 72);
            this.picAlarm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picAlarm.TabIndex = 11;
            this.picAlarm.TabStop = false;
            // 
            // btDisconnect
            // 
            this.btDisconnect.Enabled = false;
            this.btDisconnect.Location = new System.Drawing.Point(832, 14);
            this.btDisconnect.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btDisconnect.Name = "btDisconnect";
            this.btDisconnect.Size = new System.Drawing.Size(75, 49);
            this.btDisconnect.TabIndex = 7;
            this.btDisconnect.Text = "停止";
            this.btDisconnect.UseVisualStyleBackColor = true;
            this.btDisconnect.Click += new System.EventHandler(this.btDisconnect_Click);
            // 
            // btConnect
            // 
            this.btConnect.Enabled = false;
            this.btConnect.Location = new System.Drawing.Point(655, 14);
            this.btConnect.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btConnect.Name = "btConnect";
            this.btConnect.Size = new System.Drawing.Size(75, 49);
            this.btConnect.TabIndex = 6;
            this.btConnect.Text = "开始";
            this.btConnect.UseVisualStyleBackColor = true;
            this.btConnect.Click += new System.EventHandler(this.btConnect_Click);
            // 
            // picRst
            // 
            this.picRst.Image = global::PRIVITIA.Properties.Resources.RESET灭;
            this.picRst.Location = new System.Drawing.Point(27, -1);
            this.picRst.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picRst.Name = "picRst";
            this.picRst.Size = new System.Drawing.Size(59, 72);
            this.picRst.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picRst.TabIndex = 3;
            this.picRst.TabStop = false;
            // 
            // picCommunicatting
            // 
            this.picCommunicatting.Image = global::PRIVITIA.Properties.Resources.OK灭;
            this.picCommunicatting.Location = new System.Drawing.Point(137, -1);
            this.picCommunicatting.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picCommunicatting.Name = "picCommunicatting";
            this.picCommunicatting.Size = new System.Drawing.Size(59, 72);
            this.picCommunicatting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCommunicatting.TabIndex = 2;
            this.picCommunicatting.TabStop = false;
            // 
            // picDigital
            // 
            this.picDigital.Image = global::PRIVITIA.Properties.Resources.数码管;
            this.picDigital.Location = new System.Drawing.Point(248, -1);
            this.picDigital.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picDigital.Name = "picDigital";
            this.picDigital.Size = new System.Drawing.Size(59, 72);
            this.picDigital.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picDigital.TabIndex = 0;
            this.picDigital.TabStop = false;
            // 
            // picStop
            // 
            this.picStop.Image = global::PRIVITIA.Properties.Resources.STOP灭;
            this.picStop.Location = new System.Drawing.Point(359, -1);
            this.picStop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picStop.Name = "picStop";
            this.picStop.Size = new System.Drawing.Size(59, 72);
            this.picStop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picStop.TabIndex = 0;
            this.picStop.TabStop = false;
            // 
            // tabRecorder
            // 
            this.tabRecorder.Controls.Add(this.listView1);
            this.tabRecorder.Location = new System.Drawing.Point(4, 25);
            this.tabRecorder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabRecorder.Name = "tabRecorder";
            this.tabRecorder.Size = new System.Drawing.Size(1376, 694);
            this.tabRecorder.TabIndex = 7;
            this.tabRecorder.Text = "数据记录";
            this.tabRecorder.UseVisualStyleBackColor = true;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.No,
            this.Angle,
            this.Status,
            this.Protect1,
            this.Protect2,
            this.Protect3,
            this.Scan});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(1376, 694);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // No
            // 
            this.No.Text = "序号";
            // 
            // Angle
            // 
            this.Angle.Text = "角度";
            this.Angle.Width = 76;
            // 
            // Status
            // 
            this.Status.Text = "状态";
            this.Status.Width = 81;
            // 
            // Protect1
            // 
            this.Protect1.Text = "保护区";
            this.Protect1.Width = 86;
            // 
            // Protect2
            // 
            this.Protect2.Text = "告警区1";
            this.Protect2.Width = 91;
            // 
            // Protect3
            // 
            this.Protect3.Text = "告警区2";
            // 
            // Scan
            // 
            this.Scan.Text = "测量距离";
            this.Scan.Width = 88;
            // 
            // iMagineListLines
            // 
            this.iMagineListLines.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iMagineListLines.ImageStream")));
            this.iMagineListLines.TransparentColor = System.Drawing.Color.Transparent;
            this.iMagineListLines.Images.SetKeyName(0, "红.png");
            this.iMagineListLines.Images.SetKeyName(1, "绿.png");
            this.iMagineListLines.Images.SetKeyName(2, "灰.png");
            this.iMagineListLines.Images.SetKeyName(3, "白.png");
            this.iMagineListLines.Images.SetKeyName(4, "黑.png");
            this.iMagineListLines.Images.SetKeyName(5, "橙.png");
            this.iMagineListLines.Images.SetKeyName(6, "粉.png");
            this.iMagineListLines.Images.SetKeyName(7, "棕.png");
            this.iMagineListLines.Images.SetKeyName(8, "蓝.png");
            this.iMagineListLines.Images.SetKeyName(9, "紫.png");
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer4
            // 
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1579, 936);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusSystem);
            this.Controls.Add(this.tspSystem);
            this.Controls.Add(this.panelDevice);
            this.Controls.Add(this.mnuSystem);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuSystem;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "科力LSPDM型安全激光扫描仪配置软件";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.mnuSystem.ResumeLayout(false);
            this.mnuSystem.PerformLayout();
            this.panelDevice.ResumeLayout(false);
            this.panelDevice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictDevice)).EndInit();
            this.tspSystem.ResumeLayout(false);
            this.tspSystem.PerformLayout();
            this.statusSystem.ResumeLayout(false);
            this.statusSystem.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabScaleRange.ResumeLayout(false);
            this.gbDeviceName.ResumeLayout(false);
            this.gbScanTimes.ResumeLayout(false);
            this.gbScanTimes.PerformLayout();
            this.tabRestart.ResumeLayout(false);
            this.tabRestart.PerformLayout();
            this.tabCase.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabFieldset.ResumeLayout(false);
            this.tabFieldset.PerformLayout();
            this.panelDraw.ResumeLayout(false);
            this.panelDraw.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            this.tspDraw.ResumeLayout(false);
            this.tspDraw.PerformLayout();
            this.panelReview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView1)).EndInit();
            this.stpDraw.ResumeLayout(false);
            this.stpDraw.PerformLayout();
            this.tabDiagnostic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picScan)).EndInit();
            this.panelStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCommunicatting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDigital)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStop)).EndInit();
            this.tabRecorder.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.Windows.Forms.ToolStripMenuItem tsmUserGroup;
        private System.Windows.Forms.ToolStripMenuItem tsmPassword;
    }
}
