/*
 * Talks to a scanner device over a serial port from a Windows Forms window. Each request is an
 * 8-byte frame: a 6-byte header (0xAA, a command byte, two value bytes, two zero bytes) followed
 * by the two bytes DoCheckSum returns. The frame is built in the shared buffer bsnd and written
 * with serialPort1. Every frame builder resets the counters iSendCount and iTimesToBreak and sets
 * both the send and reply lengths to 8. ADC replies are matched in ReadACDData against bsnd[1],
 * and a bad reply resends that same buffer, so bsnd must still hold the last request when a reply
 * is parsed. Long transfers run ThreadFun on a worker thread, which opens the frmProgress dialog
 * on the UI thread and feeds it strContent and iProgressValue until the dialog's Increase method
 * returns false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Resources;
using System.Media;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace PRIVITIA
{
    public partial class frmMain : Form
    {
        #region Cases
        private FieldSet fs1;
        private FieldSet fs2;
        private FieldSet fs3;
        private FieldSet fs4;
        private FieldSet fs5;
        private FieldSet fs6;
        private FieldSet fs7;
        private FieldSet fs8;
        private FieldSet fs9;
        private FieldSet fs10;
        private FieldSet fs11;
        private FieldSet fs12;
        private FieldSet fs13;
        private FieldSet fs14;
        private FieldSet fs15;
        private FieldSet fs16;

        private FieldSet fsc1;
        private FieldSet fsc2;
        private FieldSet fsc3;
        private FieldSet fsc4;
        private FieldSet fsc5;
        private FieldSet fsc6;
        private FieldSet fsc7;
        private FieldSet fsc8;
        private FieldSet fsc9;
        private FieldSet fsc10;
        private FieldSet fsc11;
        private FieldSet fsc12;
        private FieldSet fsc13;
        private FieldSet fsc14;
        private FieldSet fsc15;
        private FieldSet fsc16;
        #endregion

        private bool bHaveRead = false;
        /// <summary>
        /// Also set to true by myProcessBar_FormClosed when the dialog closes before bDone is set.
        /// That handler checks bCancel after bUsbOut and before bOverTime, so it decides which
        /// result text is stored.
        /// </summary>
        public bool bCancel = false;//操作是否被取消，“取消”按钮按下
        private System.Threading.Thread thdSub;//子线程ReadData
        private System.Threading.Thread thdMain;//ThreadFunc
        private frmProgress myProcessBar;//进度窗口
        private frmMain.IncreaseHandle myIncrease;//进度窗口更新进度
        private frmMain.ChangeTitleHandle myChange;//进度窗口更新标题
        /// <summary>
        /// ThreadFun passes this value to the progress dialog's Increase method about every 10 ms
        /// while the dialog is open.
        /// </summary>
        public int iProgressValue = 0;//进度值
        private int iCurSendOrRecOrder;
        /// <summary>
        /// If this is still false when the progress dialog closes, and none of bUsbOut, bCancel or
        /// bOverTime is set, the close is treated as a cancel.
        /// </summary>
        public bool bDone = false;
        /// <summary>
        /// ThreadFun polls this every 100 ms and does not use myChange or myIncrease until it is
        /// true.
        /// </summary>
        public bool bShow = false;

        /// <summary>
        /// Set by ReadACDData only after the 0x74 reply, the last of the four ADC replies.
        /// </summary>
        public bool bReadAdcDone = false;//读取ADC完成

        //----------------------------------------------
        private int iScanCenterX = 65536;        //激光扫描仪点阵图中心点坐标
        private int iScanCenterY = 32768;

        //-----------------------------------

        public int iOperateMode = 1;//工作模式：1：设置扫描区域+配置防护场  2：实时扫描+点阵图   3：改写防护场   
        //判断串口是否被占用 
        private string strRadarSerialPortName;
        private float iCenterX;
        private float iCenterY;
        //监测鼠标移出画图区域
        private bool bMoveOutOfBoundary = false;
        private PointF pCurrentSelectPoint;
        private int iCurrentSelectPointId;
        //中间变量记录坐标扫描端的值
        private int iLeft = int.MaxValue, iRight = -1;
        public int iFieldSelected = 1;
        private int iNoStart;
        private int iNoEnd;
        private int iRadiusTmp;
        private int iRotateAngle;
        //标记拖动控制点选定是否开始拖动，避免菜单单击误撤销控制点
        public bool bPointsEdited = false;
        #region 工作状态标志位
        private bool bProtect1Shade = false;        //区域遮挡
        private bool bProtect2Shade = false;
        private bool bProtect3Shade = false;
        private bool bOn;
        private bool bOff;
        private bool bAlarm;
        private bool bRst;
        private bool bNoZone;
        private bool bZone1;
        private bool bZone2;
        private bool bZone3;
        private bool bZone4;
        private bool bZone5;
        private bool bZone6;
        private bool bZone7;
        private bool bZone8;
        private bool bZone9;
        private bool bZone10;
        private bool bZone11;
        private bool bZone12;
        private bool bZone13;
        private bool bZone14;
        private bool bZone15;
        private bool bZone16;
        private bool bOSSDerr;
        private bool bCommunicating;
        private bool bConfig;
        private bool bEDMerr;
        private bool bSystemErr;
        private bool bDirty;
        #endregion
        /// <summary>
        /// Checked first when the progress dialog closes. WindowJiaozhun also sets it when its
        /// serial write throws, so a failed write is handled like a removed USB port.
        /// </summary>
        public bool bUsbOut = false;
        /// <summary>
        /// Checked after bUsbOut and bCancel at dialog close. When it is set, the mode falls back
        /// to 0 instead of 2.
        /// </summary>
        public bool bOverTime = false;
        //点阵图和实时扫描轮廓选择
        private int iShowNumber = 2;
        private bool bGetttingRealtime = false;
        /// <summary>
        /// Reset to 0 by every frame builder; ReadACDData adds one for each resend of bsnd.
        /// </summary>
        private int iSendCount;
        private int iTimesToBreak = 0;
        private int iCount;
        /// <summary>
        /// Expected reply length and request length; every frame builder here sets both to 8.
        /// </summary>
        private int iReceiveBytesCount;
        private int iSendBytesCount;
        private bool bReadADCFinished;
        private double dAngel;   //角度信息
        public int iCurrentStep1 = 0;
        public int iCurrentStep2 = 0;
        public int iCurrentStep3 = 0;
        public int iCurrentStep4 = 0;
        public int iCurrentStep5 = 0;
        public int iCurrentStep6 = 0;
        public int iCurrentStep7 = 0;
        public int iCurrentStep8 = 0;
        public int iCurrentStep9 = 0;
        public int iCurrentStep10 = 0;
        public int iCurrentStep11 = 0;
        public int iCurrentStep12 = 0;
        public int iCurrentStep13 = 0;
        public int iCurrentStep14 = 0;
        public int iCurrentStep15 = 0;
        public int iCurrentStep16 = 0;

        //进入具体保护区设定
        public int iCurrentFieldSet = 0; // 0默认表示最外围的图形  1 2 3 分别表示 区域1 区域 2 区域 3 
        public int iCurrentMachineActiveFieldSet = 0;
        public FieldSet fsCurrent;

        private bool bMovePoint = false;
        public PointF pNext;
        public int iNext;
        private PointF pNow;
        private bool bScanDraw;

        /// <summary>
        /// These values match the Windows WM_DEVICECHANGE message, its device-arrival and
        /// removal-complete event codes, and the port device type used in device-change
        /// notifications.
        /// </summary>
        public const int WM_DEVICE_CHANGE = 0x0219;
        public const int DBT_DEVICEARRIVAL = 0x8000;
        public const int DBT_DEVICE_REMOVE_COMPLETE = 0x8004;
        public const uint DBT_DEVTYP_PORT = 0x00000003;

        private bool bCommReady = false;

        /// <summary>
        /// On dialog close, modes 3, 4 and 7 return to 2 after a cancel, and any mode goes to 0
        /// after a removed port or a timeout. ReadACDData sets 2 when the ADC read finishes and 0
        /// when it throws.
        /// </summary>
        public int iCommunictionMode = 0;
        /// <summary>
        /// 用于表述通信模式：
        /// 0：停止（无串口通信）       Stop
        /// 1: 偶尔发态，抓拍态       Record
        /// 2: 主动监控，查看应急      MonitorReview
        /// 3: 配置扫描仪               Configuration
        /// 4: 下载扫描仪配置
        /// 5: 采集画面
        /// 6：暂定
        /// 7：下载菜器参数
        /// </summary>
        public Thread threadReceiveAndSend;//发送与接收线程

        public DelegateWithReturnValue myDelegateWithReturnValue;
        public DelegateWithoutParameter myDelegateWithoutParameter;

        private System.ComponentModel.IContainer components;
        private MenuStrip mnuSystem;
        private ToolStripMenuItem tsmFile;
        private ToolStripMenuItem tsmDevice;
        private ToolStripMenuItem tsmView;
        private ToolStripMenuItem tsnmHelp;
        private Panel panelDevice;
        private PictureBox pictDevice;
        private ToolStrip tspSystem;
        private ToolStripMenuItem tsmImport;
        private ToolStripMenuItem tsmExport;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmOpen;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private ToolStripMenuItem tsmDownload;
        private ToolStripMenuItem tsmUpLoad;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsmInformation;
        private ToolStripMenuItem tsmTreeView;
        private ToolStripMenuItem tsmStatus;
        private ToolStripButton tsbClose;
        private ToolStripSeparator toolStripSplitButton1;
        private ToolStripButton tsbInfor;
        private ToolStripButton tsbTreeview;
        private ToolStripButton tsbStatus;
        private ToolStripSeparator toolStripSplitButton2;
        private ToolStripButton tsbImport;
        private ToolStripButton tsbExport;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsbDownload;
        private ToolStripButton tsbUpload;
        private ToolStripSeparator toolStripSeparator5;
        private StatusStrip statusSystem;
        private ToolStripStatusLabel tslConnection;
        private SplitContainer splitContainer1;
        private TreeView treeView;
        private ImageList imageList1;
        private TabControl tabControl1;
        private TabPage tabScaleRange;
        private TabPage tabFieldset;
        private TabPage tabCase;
        private GroupBox gbDeviceName;
        private ToolStrip tspDraw;
        private ToolStripButton tsbProtectField;
        private ToolStripButton tsbSelect;
        private ToolStripButton tsbAlarmField;
        private ToolStripButton tsbChange;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton tsbUndo;
        private ToolStripButton tsbRedo;
        private ToolStripButton tsbDelete;
        private ToolStripButton tsbShowAll;
        private ToolStripButton tsbZoomout;
        private ToolStripButton tsbZoomin;
        private ToolStripButton tsbFreehand;
        private ToolStripButton tsbLine;
        private ToolStripButton tsbPie;
        private ToolStripButton tsbAllPoints;
        private ToolStripButton tsbUserDefined;
        private ToolStripButton tsbNoPoint;
        private ToolStripButton tsbEdit;
        private ToolStripButton tsbSetting;
        private ToolStripButton tsbRectangle;
        private StatusStrip stpDraw;
        private ToolStripStatusLabel tsslStatus;
        private ToolStripStatusLabel tsslField;
        private ToolStripStatusLabel tsslColor;
        private Button btDown;
        private Button btLeft;
        private Button btRight;
        private Button btUp;
        private SerialPortEx serialPort1;
        private GroupBox groupBox2;
        private CheckBox ckbCase4;
        private CheckBox ckbCase3;
        private CheckBox ckbCase2;
        private CheckBox ckbCase1;
        private ComboBox cmbC1z1;
        private Label label12;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label8;
        private GroupBox groupBox3;
        private ComboBox cmbC4z4;
        private ComboBox cmbC4z3;
        private ComboBox cmbC4z2;
        private ComboBox cmbC4z1;
        private ComboBox cmbC3z4;
        private ComboBox cmbC3z3;
        private ComboBox cmbC3z2;
        private ComboBox cmbC3z1;
        private ComboBox cmbC2z4;
        private ComboBox cmbC2z3;
        private ComboBox cmbC2z2;
        private ComboBox cmbC2z1;
        private ComboBox cmbC1z4;
        private ComboBox cmbC1z3;
        private ComboBox cmbC1z2;
        private Panel panelDraw;
        private Panel panelReview;
        private ToolStripSeparator toolStripSeparator6;
        private PictureBox picView2;
        private PictureBox picView1;
        private PictureBox picView3;
        private ToolStripButton tsbCopy;
        private ToolStripButton tsbPaste;
        private PictureBox picView4;
        private Button btClear1;
        private Button btClear4;
        private Button btClear3;
        private Button btClear2;
        private TabPage tabRecorder;
        private ListView listView1;
        private ColumnHeader No;
        private ColumnHeader Angle;
        private ColumnHeader Status;
        private ColumnHeader Protect1;
        private ColumnHeader Protect2;
        private ColumnHeader Scan;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Timer timer1;
        private ToolStripButton tsbMove;
        private ToolStripMenuItem tsmNew;
        private Label label13;
        private ComboBox cmbScanTimes;
        private ToolStripButton tspScan;
        private ToolStripLabel tsTxtName;
        private TabPage tabDiagnostic;
        private PictureBox picScan;
        private Panel panelStatus;
        private PictureBox picStop;
        private PictureBox picCommunicatting;
        private PictureBox picRst;
        private Button btConnect;
        private Button btDisconnect;
        private PictureBox picAlarm;
        private ToolStripButton tsbConnect;
        private ToolStripButton tsbDisconnect;
        private PictureBox pictureBox1;
        private Button btScanMoveDown;
        private Button btScanMoveRight;
        private Button btScanMoveLeft;
        private Button btScanMoveUp;
        private ToolStripButton tspScanContour;
        private ToolStripButton tspClearScan;
        private Label label7;
        private Label label6;
        private Label label15;
        private ToolStripMenuItem tsmPreview;
        private ToolStripSeparator toolStripSeparator8;
        private Label label17;
        private TextBox textBox1;
        private Label label16;
        public PictureBox picMain;
        private Label label22;
        private Label label21;
        private Label label20;
        private Label label19;
        private Label label18;
        private GroupBox groupBox4;
        private ComboBox cmbC16z4;
        private ComboBox cmbC16z3;
        private ComboBox cmbC16z2;
        private ComboBox cmbC16z1;
        private ComboBox cmbC15z4;
        private ComboBox cmbC15z3;
        private ComboBox cmbC15z2;
        private ComboBox cmbC15z1;
        private ComboBox cmbC14z4;
        private ComboBox cmbC14z3;
        private ComboBox cmbC14z2;
        private ComboBox cmbC14z1;
        private ComboBox cmbC13z4;
        private ComboBox cmbC13z3;
        private ComboBox cmbC13z2;
        private ComboBox cmbC13z1;
        private CheckBox ckbCase16;
        private CheckBox ckbCase15;
        private CheckBox ckbCase14;
        private CheckBox ckbCase13;
        private ComboBox cmbC12z4;
        private ComboBox cmbC12z3;
        private ComboBox cmbC12z2;
        private ComboBox cmbC12z1;
        private ComboBox cmbC11z4;
        private ComboBox cmbC11z3;
        private ComboBox cmbC11z2;
        private ComboBox cmbC11z1;
        private ComboBox cmbC10z4;
        private ComboBox cmbC10z3;
        private ComboBox cmbC10z2;
        private ComboBox cmbC10z1;
        private ComboBox cmbC9z4;
        private ComboBox cmbC9z3;
        private ComboBox cmbC9z2;
        private ComboBox cmbC9z1;
        private CheckBox ckbCase12;
        private CheckBox ckbCase11;
        private CheckBox ckbCase10;
        private CheckBox ckbCase9;
        private ComboBox cmbC8z4;
        private ComboBox cmbC8z3;
        private ComboBox cmbC8z2;
        private ComboBox cmbC8z1;
        private ComboBox cmbC7z4;
        private ComboBox cmbC7z3;
        private ComboBox cmbC7z2;
        private ComboBox cmbC7z1;
        private ComboBox cmbC6z4;
        private ComboBox cmbC6z3;
        private ComboBox cmbC6z2;
        private ComboBox cmbC6z1;
        private ComboBox cmbC5z4;
        private ComboBox cmbC5z3;
        private ComboBox cmbC5z2;
        private ComboBox cmbC5z1;
        private CheckBox ckbCase8;
        private CheckBox ckbCase7;
        private CheckBox ckbCase6;
        private CheckBox ckbCase5;
        private Button btClear16;
        private Button btClear14;
        private Button btClear12;
        private Button btClear10;
        private Button btClear8;
        private Button btClear6;
        private Button btClear15;
        private Button btClear13;
        private Button btClear11;
        private Button btClear9;
        private Button btClear7;
        private Button btClear5;
        private PictureBox picView16;
        private PictureBox picView15;
        private PictureBox picView14;
        private PictureBox picView13;
        private PictureBox picView12;
        private PictureBox picView11;
        private PictureBox picView10;
        private PictureBox picView9;
        private PictureBox picView8;
        private PictureBox picView7;
        private PictureBox picView6;
        private PictureBox picView5;
        private ToolStripMenuItem startPopWindow;
        private ToolStripMenuItem changeDeviceType;
        private GroupBox gbScanTimes;
        private ToolStripButton tsbProtectZone3;
        private System.Windows.Forms.Timer timer4;
        private ColumnHeader Protect3;
        private PictureBox picDigital;
        private ImageList iMagineListLines;
        private TabPage tabRestart;
        private CheckBox ckbExternalActive;
        private RadioButton rbRestart2;
        private RadioButton rbRestart1;
        private Label label1;
        private ToolStripMenuItem tsmADC;

        #region  写INI文件--以树形结构展示

        //声明INI文件的写操作函数 WritePrivateProfileString()
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filepath);
        //声明INI文件的读操作函数 GetPrivateProfileString()
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retval, int size, string filePath);
        #endregion

        #region 串口通信-发方法区
        //下载一个case设置--
        private Boolean ReadCaseSet(int iad)
        {

            // Requests the value at address iad, sent as bps[2] (high byte) and bps[3] (low byte);
            // for iad = 300 that gives 0x01 and 0x2C. bps[4] and bps[5] stay zero and are copied
            // over the same bytes of bsnd, so nothing from an earlier request stays in the frame.
            // The method returns once the frame is written and does not wait for the reply.
            try
            {
                iSendCount = 0;
                iTimesToBreak = 0;
                byte[] bchk = new byte[2];

                byte[] bps = new byte[6];
                bps[0] = 0xAA;
                bps[1] = 0xA5;
                bps[2] = (byte)(iad / 256);
                bps[3] = (byte)(iad % 256);
                bps.CopyTo(bsnd, 0);
                // The checksum is computed over the six header bytes only and fills bytes 6 and 7,
                // so bsnd must be at least 8 bytes long.
                bchk = DoCheckSum(bps);
                bsnd[6] = bchk[0];
                bsnd[7] = bchk[1];
                // The DataReceived event is raised only once 8 bytes are buffered, which matches
                // the fixed 8-byte reply length set in iReceiveBytesCount.
                // Stale bytes from an earlier exchange are dropped before sending, so the next
                // reply parsed starts from this request.
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
                iSendBytesCount = 8;
                iReceiveBytesCount = 8;


                // The frame is written from bsnd, not bps, because bsnd outlives this call:
                // ReadACDData resends it and compares reply bytes with bsnd[1].
                serialPort1.Write(bsnd, 0, iSendBytesCount);
                return true;
            }
            catch (System.Exception ex)
            {
                // Any exception, for example from a closed port, is swallowed and shows only as
                // the false return.
                return false;
            }

        }
        /// <summary>
        /// Same frame layout as ReadCaseSet, with the address fixed at 0x003C. Both port buffers
        /// are cleared first, so the 8-byte reply that follows belongs to this request.
        /// </summary>
        private Boolean ReadConfiguration()      ///////下载菜单参数
        {
            try
            {
                iSendCount = 0;
                iTimesToBreak = 0;
                byte[] bchk = new byte[2];
                byte[] bps = new byte[6];
                bps[0] = 0xAA;
                bps[1] = 0xA5;
                bps[2] = 0x00;
                bps[3] = 0x3c;
                bps.CopyTo(bsnd, 0);
                bchk = DoCheckSum(bps);
                bsnd[6] = bchk[0];
                bsnd[7] = bchk[1];
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
                iSendBytesCount = 8;
                iReceiveBytesCount = 8;


                serialPort1.Write(bsnd, 0, iSendBytesCount);
                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Requests address 0x0010 without clearing the port buffers first, so bytes already
        /// received stay ahead of the reply.
        /// </summary>
        private Boolean ReadSample()
        {

            try
            {
                iSendCount = 0;
                iTimesToBreak = 0;
                byte[] bchk = new byte[2];
                byte[] bps = new byte[6];
                bps[0] = 0xAA;
                bps[1] = 0xA5;
                bps[2] = 0x00;
                bps[3] = 0x10;
                bps.CopyTo(bsnd, 0);
                bchk = DoCheckSum(bps);
                bsnd[6] = bchk[0];
                bsnd[7] = bchk[1];

                iSendBytesCount = 8;
                iReceiveBytesCount = 8;
                    serialPort1.Write(bsnd, 0, 8);             
                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Requests address 0x0011; like ReadSample, it writes without clearing the port buffers.
        /// </summary>
        private Boolean ReadReset()
        {

            try
            {
                iSendCount = 0;
                iTimesToBreak = 0;
                byte[] bchk = new byte[2];
                byte[] bps = new byte[6];
                bps[0] = 0xAA;
                bps[1] = 0xA5;
                bps[2] = 0x00;
                bps[3] = 0x11;
                bps.CopyTo(bsnd, 0);
                bchk = DoCheckSum(bps);
                bsnd[6] = bchk[0];
                bsnd[7] = bchk[1];

                iSendBytesCount = 8;
                iReceiveBytesCount = 8;
                serialPort1.Write(bsnd, 0, 8);
                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Requests address 0x0012 and clears both port buffers before writing, as ReadCaseSet
        /// does.
        /// </summary>
        private Boolean ReadEDM()
        {

            try
            {
                iSendCount = 0;
                iTimesToBreak = 0;
                byte[] bchk = new byte[2];
                byte[] bps = new byte[6];
                bps[0] = 0xAA;
                bps[1] = 0xA5;
                bps[2] = 0x00;
                bps[3] = 0x12;
                bps.CopyTo(bsnd, 0);
                bchk = DoCheckSum(bps);
                bsnd[6] = bchk[0];
                bsnd[7] = bchk[1];
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
                iSendBytesCount = 8;
                iReceiveBytesCount = 8;
                serialPort1.Write(bsnd, 0, 8);
                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }
        #endregion

        #region 串口通信 进度条 调用方法区
        /// <summary>
        /// Must run on the UI thread; ThreadFun queues it with BeginInvoke. The two delegates are
        /// bound before ShowDialog because ShowDialog blocks until the dialog closes, and ThreadFun
        /// calls them while the dialog is open.
        /// </summary>
        private void ShowProcessBar()
        {
            myProcessBar = new frmProgress(this);
            // Subscribed before the dialog is shown, so the close handler runs however the dialog
            // is closed.
            myProcessBar.FormClosed += myProcessBar_FormClosed;
            // strTitle is read only once, here; later title changes go through myChange.
            myProcessBar.Text = strTitle;
            myIncrease = new frmMain.IncreaseHandle(myProcessBar.Increase);
            myChange = new frmMain.ChangeTitleHandle(myProcessBar.ChangeTitle);
            //以对话框的形式来显示点击“取消”
            myProcessBar.ShowDialog();
        }
        /// <summary>
        /// Checks the flags in a fixed order, and only the first one that is set applies: bUsbOut,
        /// then bCancel, then bOverTime, then bDone being false. Example: in mode 3, with no
        /// removal, cancel or timeout and bDone still false, bCancel becomes true, the
        /// transfer-cancelled text is stored and the mode drops to 2. When bDone is true, none of
        /// the branches runs.
        /// </summary>
        private void myProcessBar_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (bUsbOut == true)
            {
                iCommunictionMode = 0;
                // Only strContent is changed in this branch; strTranslateResult keeps whatever
                // text it already had.
                serialPort1.Close();
                strContent = "USB串口已拔出";
            }
            else if (bCancel == true)
            {
                if (iCommunictionMode == 3)
                {
                    strTranslateResult = "传输配置到扫描仪已取消！";
                }
                else if (iCommunictionMode == 4 || iCommunictionMode == 7)
                {
                    strTranslateResult = "读取扫描仪配置已取消！";
                }
                // Modes other than 3, 4 and 7 also fall back to 2, but no result text is set for
                // them here.
                iCommunictionMode = 2;
            }
            else if (bOverTime == true)
            {
                strTranslateResult = "通信异常！";
                iCommunictionMode = 0;
            }
            else if (bDone == false)
            {
                // Raising bCancel here lets later checks of that flag treat this close the same as
                // the cancel branch above.
                bCancel = true;
                if (iCommunictionMode == 3)
                {
                    strTranslateResult = "传输配置到设备已取消！";
                }
                else if (iCommunictionMode == 4 || iCommunictionMode == 7)
                {
                    strTranslateResult = "读取设备配置已取消！";
                }
                iCommunictionMode = 2;
            }
            // Called on every close, after iCommunictionMode has been updated.
            InitTools();
        }
        #region 线程创建，通信协议相关方法
        /*开启线程处理串口——》 点击工具条》开启线程—子线程方法将要调用的function(Invoke)

                */
        private void ThreadFun()
        {
            // Must run on a worker thread. It sleeps while waiting for bShow, and on the UI thread
            // the queued ShowProcessBar could never run, so that wait would never end.
            try
            {

                //跨线程跳转表单

                MethodInvoker mi = new MethodInvoker(ShowProcessBar);     //MethodInvoker是主线程Form表单  无参无返回值的delegate 
                //异步方式动态创建进度条
                IAsyncResult iar = this.BeginInvoke(mi);


                while (bShow == false)
                {
                    //  bShow 是子线程的进度条静态对话框创建完成的标志
                    Thread.Sleep(100);
                }

                bool bLoop = false;

                // Each pass sends strContent to the dialog title and iProgressValue to its
                // progress bar through Invoke, so the dialog's controls are touched only on the UI
                // thread. The loop ends when Increase returns false.
                do
                {
                    Thread.Sleep(10);
                    this.Invoke(myChange, strContent);//調用進度條窗口內部的更新標發生函數        
                    bLoop = (bool)this.Invoke(myIncrease, iProgressValue); //調用進度條窗口內部的進度條更新函數
                } while (bLoop == true);

                // EndInvoke returns only after ShowProcessBar has finished, which means after
                // ShowDialog ended and the close handler ran. So strTranslateResult has already
                // been set by that handler when it is read below.
                this.EndInvoke(iar);

                //线程子类MainThread结束,返回主线程

                /*读取配置信息完成,弹出提示*/
                
                if (strTranslateResult != "")
                {
                    // The message is shown through Invoke so the box is raised on the UI thread,
                    // owned by this form.
                    this.Invoke(new EventHandler(delegate
                    {
                        MessageBox.Show(this, strTranslateResult);
                        return;
                    }));
                }

            }
            catch (System.Exception ex)
            {
                // Any exception from the wait or update loop is reported in a message box raised
                // on the UI thread.
                this.Invoke(new EventHandler(delegate
                {
                    MessageBox.Show(this, ex.Message);
                    return;
                }));
            }

        }
        #endregion
        #region 下载（发送上位机进入配置）
        //
        public void WindowJiaozhun()
        {
            // Sends the fixed frame AA CC 00 00 00 00 plus checksum without clearing the port
            // buffers. Unlike the private builders, it reports failure itself: it sets bUsbOut, so
            // the next progress-dialog close takes the removed-port branch, and it shows the error
            // text.
            try
            {
                iSendCount = 0;
                iTimesToBreak = 0;
                byte[] bchk = new byte[2];
                byte[] bps = new byte[6];
                bps[0] = 0xaa;
                bps[1] = 0xcc;
                bps[2] = 0x00;
                bps[3] = 0x00;

                bps.CopyTo(bsnd, 0);

                bchk = DoCheckSum(bps);
                bsnd[6] = bchk[0];
                bsnd[7] = bchk[1];
                iSendBytesCount = 8;
                iReceiveBytesCount = 8;

                serialPort1.Write(bsnd, 0, 8);

            }
            catch (System.Exception ex)
            {
                bUsbOut = true;
                MessageBox.Show("串口通信错误！" + ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// 读取ADC
        /// </summary>
        /// 
        /// <param name="bData"></param>
        private void ReadACDData(byte[] bData)
        {
            // Searches bData for an 8-byte reply window. The loop bound keeps i + 7 inside the
            // array: for a 20-byte bData, i runs from 0 to 12. Input shorter than 8 bytes has no
            // window, so it ends in the resend branch.
            try
            {
                
                bool bQualified = false;
                byte[] bDataPs = new byte[8];
                string strTmp = "";
                for (int i = 0; i < (bData.Length - 7); i++)
                {
                    
                    strTmp = "";
                    // bsnd[1] is the command byte of the last frame written, so bytes that answer
                    // a different command are skipped.
                    if (bData[i] == 0xaa && bData[i + 1] == bsnd[1])
                    {
                       

                        for (int j = 0; j < 8; j++)
                        {
                            bDataPs[j] = bData[i + j];
                            strTmp += string.Format("{0:X2}", bDataPs[j]);
                        }
                       
                        // CheckData decides whether the window is valid. The search stops at the
                        // first window it accepts, so later matches in the same buffer are
                        // ignored.
                        if (CheckData(bDataPs))
                        {
                            bQualified = true;
                            break;
                        }
                    }
                }
                // Because the second byte had to equal bsnd[1], the case chosen is the command of
                // the last frame sent, and only 0x71 to 0x74 act on it. Each of these takes reply
                // bytes 2 to 5 as four values; each of the first three then starts the next
                // ReadSignalAmplitude step, from 2 to 4, after StartReadADC began with step 1.
                if (bQualified == true)
                {
                    switch (bDataPs[1])
                    {
                        // Together with 0x72, this fills the eight iADCBase slots; 0x73 and 0x74
                        // fill the eight iADC slots the same way.
                        case 0x71:     //信号接收强度——》区域1  0x71
                            iADCBase[0] = (int)bDataPs[2];
                            iADCBase[1] = (int)bDataPs[3];
                            iADCBase[2] = (int)bDataPs[4];
                            iADCBase[3] = (int)bDataPs[5];

                            ReadSignalAmplitude(2);
                            break;
                        case 0x72:   //Ch1\Ch2—区域2
                            iADCBase[4] = (int)bDataPs[2];
                            iADCBase[5] = (int)bDataPs[3];
                            iADCBase[6] = (int)bDataPs[4];
                            iADCBase[7] = (int)bDataPs[5];
                            ReadSignalAmplitude(3);
                            break;
                        case 0x73:    //区域1
                            iADC[0] = (int)bDataPs[2];
                            iADC[1] = (int)bDataPs[3];
                            iADC[2] = (int)bDataPs[4];
                            iADC[3] = (int)bDataPs[5];
                            ReadSignalAmplitude(4);
                            break;
                        case 0x74:   //区域2
                            iADC[4] = (int)bDataPs[2];
                            iADC[5] = (int)bDataPs[3];
                            iADC[6] = (int)bDataPs[4];
                            iADC[7] = (int)bDataPs[5];
                            // Last reply of the chain: no further request is sent, the mode
                            // returns to 2 and bReadAdcDone is raised.
                            iCommunictionMode = 2;
                            bReadAdcDone = true;
                            InitTools();
                            break;
                        // Any other command byte is ignored, and nothing is resent.
                        default:

                            break;
                    }
                }
                else
                {
                    // No valid window was found: wait 5 ms, drop whatever is buffered and resend
                    // the unchanged bsnd frame. iSendCount counts these resends.
                    System.Threading.Thread.Sleep(5);
                    serialPort1.DiscardInBuffer();

                    serialPort1.Write(bsnd, 0, 8);
                    iSendCount++;

                }
            }
            catch
            {
                // Any exception sets the mode to 0 before the tools are refreshed and the error is
                // reported.
                iCommunictionMode = 0;
               InitTools();
                MessageBox.Show("读取信号幅值异常！");
            }
        }


        /// <summary>
        /// will read form serilport ,in the end will got a set of ADC value
        /// </summary>
        public void StartReadADC()
        {
            // Starts the ADC read chain at step 1. Steps 2 to 4 are started from ReadACDData as
            // replies arrive, so completion is signalled by bReadAdcDone, not by this method
            // returning.
            try
            {
                ReadSignalAmplitude(1);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("读取ADC错误！" + ex.Message);
            }
        }
        //命令扫描仪发送实时扫描数据(1.Case1 2.Case 2 3.Case 1&2[4] 4.Case 3 5.Case 4[4:4] )
        /// <summary>
        /// 开始实时扫描
        /// </summary>
        /// <returns></returns>
        private Boolean StartReadContourData()
        {

            // Sends AA A6 with all four following bytes zero. Both port buffers are cleared first,
            // so the next bytes read begin with the reply to this command. Returns false only if
            // building or writing the frame throws.
            try
            {
                iSendCount = 0;
                iTimesToBreak = 0;
                byte[] bchk = new byte[2];
                byte[] bps = new byte[6];
                bps[0] = 0xAA;
                bps[1] = 0xA6;

                bps.CopyTo(bsnd, 0);
                bchk = DoCheckSum(bps);
                bsnd[6] = bchk[0];
                bsnd[7] = bchk[1];
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
                iSendBytesCount = 8;
                iReceiveBytesCount = 8;
                serialPort1.Write(bsnd, 0, 8);
                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Same as StartReadContourData but with command byte 0xA9, and the port buffers are
        /// cleared first in the same way.
        /// </summary>
        private Boolean EndReadContourData()
        {

            try
            {
                iSendCount = 0;
                iTimesToBreak = 0;
                byte[] bchk = new byte[2];
                byte[] bps = new byte[6];
                bps[0] = 0xAA;
                bps[1] = 0xA9;

                bps.CopyTo(bsnd, 0);
                bchk = DoCheckSum(bps);
                bsnd[6] = bchk[0];
                bsnd[7] = bchk[1];
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
                iSendBytesCount = 8;
                iReceiveBytesCount = 8;
                serialPort1.Write(bsnd, 0, 8);
                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }
        #endregion
    }
}
