/*
 * Drives a session with a device over serialPort1 and shows its state on the form. The connect
 * button takes one of two paths. If the configuration has not been read, it builds sixteen empty
 * FieldSet objects in psScan.alFieldSets, starts ThreadFun and calls ReadConfiguration. Once
 * bHaveRead is set, it sends a scan-data request and starts timer1. Each request writes one 8-byte
 * frame from the shared bsnd buffer after clearing both port buffers, and most frames take their
 * last two bytes from DoCheckSum over the first six. On each tick timer1 steps the digit display
 * through seven status states, sets four lamps, fills the list view with point radii and requests
 * a repaint of picScan; disconnecting or a failed tick stops the timer and calls InitTools with
 * mode 2.
 */
namespace PRIVITIA
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO.Ports;
    using System.Threading;
    using System.Windows.Forms;

    public partial class frmMain : Form
    {
        /// <summary>
        /// Chooses its path from bHaveRead: live monitoring when the configuration has already been
        /// read, otherwise a configuration read. Exceptions raised directly in this handler are
        /// caught and shown in one message box. ReadScanWord catches its own errors and reports
        /// them only through its return value.
        /// </summary>
        private void btConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // A new zero-filled array is made on every click, so live distances from an
                // earlier session are cleared. timer1_Tick reads it at every index from 0 to
                // Program.iPointCount - 1, so its length must match that count.
                ptsReal = new PointF[Program.iPointCount];
                // Live monitoring path: the flags are reset, the AA 77 frame is sent, and then the
                // disconnect button and timer1 are enabled.
                if (bHaveRead)
                {
                    bDone = false;
                    // InitTools runs after the mode is assigned, so anything it does with
                    // iCommunictionMode sees 8 here, 7 on the configuration path and 2 on
                    // disconnect or tick failure.
                    iCommunictionMode = 8;
                    // While this is true, timer1_Tick writes "通信中......" into each list row and
                    // can show the communication image in display state 2.
                    bCommunicating = true;
                    bCancel = false;
                    bUsbOut = false;
                    bOverTime = false;
                    InitTools();
                    iProgressValue = 0;
                    ReadScanWord();
                    btDisconnect.Enabled = true;
                    // From here on each tick reads ptsReal, psScan.alFieldSets,
                    // iCurrentMachineActiveFieldSet and the status flags on the UI thread.
                    timer1.Enabled = true;

                }
                else
                {
                    strTitle = "读取设备配置";
                    psScan.iDeviceType = iDeviceType;
                    // Old field sets are dropped and replaced by sixteen new ones, so list index 0
                    // to 15 maps to fsc1 to fsc16. timer1_Tick later reads the entry at
                    // iCurrentMachineActiveFieldSet, which must stay inside that range.
                    psScan.alFieldSets.Clear();
                    // Each FieldSet gets six arrays of Program.iPointCount points, all starting at
                    // (0,0). A zone that is never filled in therefore shows a radius of 0.0 in the
                    // list view.
                    fsc1 = new FieldSet();
                    fsc1.pfProtectZone2 = new PointF[Program.iPointCount];
                    fsc1.pfAllProtectZone2 = new PointF[Program.iPointCount];
                    fsc1.pfAllProtectZone1 = new PointF[Program.iPointCount];
                    fsc1.pfProtectZone1 = new PointF[Program.iPointCount];
                    fsc1.pfProtectZone3 = new PointF[Program.iPointCount];
                    fsc1.pfAllProtectZone3 = new PointF[Program.iPointCount];
                    fsc2 = new FieldSet();
                    fsc2.pfProtectZone2 = new PointF[Program.iPointCount];
                    fsc2.pfProtectZone1 = new PointF[Program.iPointCount];
                    fsc2.pfAllProtectZone2 = new PointF[Program.iPointCount];
                    fsc2.pfAllProtectZone1 = new PointF[Program.iPointCount];
                    fsc2.pfProtectZone3 = new PointF[Program.iPointCount];
                    fsc2.pfAllProtectZone3 = new PointF[Program.iPointCount];
                    fsc3 = new FieldSet();
                    fsc3.pfProtectZone2 = new PointF[Program.iPointCount];
                    fsc3.pfProtectZone1 = new PointF[Program.iPointCount];
                    fsc3.pfAllProtectZone2 = new PointF[Program.iPointCount];
                    fsc3.pfAllProtectZone1 = new PointF[Program.iPointCount];
                    fsc3.pfProtectZone3 = new PointF[Program.iPointCount];
                    fsc3.pfAllProtectZone3 = new PointF[Program.iPointCount];
                    fsc4 = new FieldSet();
                    fsc4.pfProtectZone2 = new PointF[Program.iPointCount];
                    fsc4.pfProtectZone1 = new PointF[Program.iPointCount];
                    fsc4.pfAllProtectZone2 = new PointF[Program.iPointCount];
                    fsc4.pfAllProtectZone1 = new PointF[Program.iPointCount];
                    fsc4.pfProtectZone3 = new PointF[Program.iPointCount];
                    fsc4.pfAllProtectZone3 = new PointF[Program.iPointCount];
                    fsc5 = new FieldSet();
                    fsc5.pfProtectZone2 = new PointF[Program.iPointCount];
                    fsc5.pfProtectZone1 = new PointF[Program.iPointCount];
                    fsc5.pfAllProtectZone2 = new PointF[Program.iPointCount];
                    fsc5.pfAllProtectZone1 = new PointF[Program.iPointCount];
                    fsc5.pfProtectZone3 = new PointF[Program.iPointCount];
                    fsc5.pfAllProtectZone3 = new PointF[Program.iPointCount];
                    fsc6 = new FieldSet();
                    fsc6.pfProtectZone2 = new PointF[Program.iPointCount];
                    fsc6.pfProtectZone1 = new PointF[Program.iPointCount];
                    fsc6.pfAllProtectZone2 = new PointF[Program.iPointCount];
                    fsc6.pfAllProtectZone1 = new PointF[Program.iPointCount];
                    fsc6.pfProtectZone3 = new PointF[Program.iPointCount];
                    fsc6.pfAllProtectZone3 = new PointF[Program.iPointCount];
                    fsc7 = new FieldSet();
                    fsc7.pfProtectZone2 = new PointF[Program.iPointCount];
                    fsc7.pfProtectZone1 = new PointF[Program.iPointCount];
                    fsc7.pfAllProtectZone2 = new PointF[Program.iPointCount];
                    fsc7.pfAllProtectZone1 = new PointF[Program.iPointCount];
                    fsc7.pfProtectZone3 = new PointF[Program.iPointCount];
                    fsc7.pfAllProtectZone3 = new PointF[Program.iPointCount];
                    fsc8 = new FieldSet();
                    fsc8.pfProtectZone2 = new PointF[Program.iPointCount];
                    fsc8.pfProtectZone1 = new PointF[Program.iPointCount];
                    fsc8.pfAllProtectZone2 = new PointF[Program.iPointCount];
                    fsc8.pfAllProtectZone1 = new PointF[Program.iPointCount];
                    fsc8.pfProtectZone3 = new PointF[Program.iPointCount];
                    fsc8.pfAllProtectZone3 = new PointF[Program.iPointCount];
                    fsc9 = new FieldSet();
                    fsc9.pfProtectZone2 = new PointF[Program.iPointCount];
                    fsc9.pfProtectZone1 = new PointF[Program.iPointCount];
                    fsc9.pfAllProtectZone2 = new PointF[Program.iPointCount];
                    fsc9.pfAllProtectZone1 = new PointF[Program.iPointCount];
                    fsc9.pfProtectZone3 = new PointF[Program.iPointCount];
                    fsc9.pfAllProtectZone3 = new PointF[Program.iPointCount];
                    fsc10 = new FieldSet();
                    fsc10.pfProtectZone2 = new PointF[Program.iPointCount];
                    fsc10.pfProtectZone1 = new PointF[Program.iPointCount];
                    fsc10.pfAllProtectZone2 = new PointF[Program.iPointCount];
                    fsc10.pfAllProtectZone1 = new PointF[Program.iPointCount];
                    fsc10.pfProtectZone3 = new PointF[Program.iPointCount];
                    fsc10.pfAllProtectZone3 = new PointF[Program.iPointCount];
                    fsc11 = new FieldSet();
                    fsc11.pfProtectZone2 = new PointF[Program.iPointCount];
                    fsc11.pfProtectZone1 = new PointF[Program.iPointCount];
                    fsc11.pfAllProtectZone2 = new PointF[Program.iPointCount];
                    fsc11.pfAllProtectZone1 = new PointF[Program.iPointCount];
                    fsc11.pfProtectZone3 = new PointF[Program.iPointCount];
                    fsc11.pfAllProtectZone3 = new PointF[Program.iPointCount];
                    fsc12 = new FieldSet();
                    fsc12.pfProtectZone2 = new PointF[Program.iPointCount];
                    fsc12.pfProtectZone1 = new PointF[Program.iPointCount];
                    fsc12.pfAllProtectZone2 = new PointF[Program.iPointCount];
                    fsc12.pfAllProtectZone1 = new PointF[Program.iPointCount];
                    fsc12.pfProtectZone3 = new PointF[Program.iPointCount];
                    fsc12.pfAllProtectZone3 = new PointF[Program.iPointCount];
                    fsc13 = new FieldSet();
                    fsc13.pfProtectZone2 = new PointF[Program.iPointCount];
                    fsc13.pfProtectZone1 = new PointF[Program.iPointCount];
                    fsc13.pfAllProtectZone2 = new PointF[Program.iPointCount];
                    fsc13.pfAllProtectZone1 = new PointF[Program.iPointCount];
                    fsc13.pfProtectZone3 = new PointF[Program.iPointCount];
                    fsc13.pfAllProtectZone3 = new PointF[Program.iPointCount];
                    fsc14 = new FieldSet();
                    fsc14.pfProtectZone2 = new PointF[Program.iPointCount];
                    fsc14.pfProtectZone1 = new PointF[Program.iPointCount];
                    fsc14.pfAllProtectZone2 = new PointF[Program.iPointCount];
                    fsc14.pfAllProtectZone1 = new PointF[Program.iPointCount];
                    fsc14.pfProtectZone3 = new PointF[Program.iPointCount];
                    fsc14.pfAllProtectZone3 = new PointF[Program.iPointCount];
                    fsc15 = new FieldSet();
                    fsc15.pfProtectZone2 = new PointF[Program.iPointCount];
                    fsc15.pfProtectZone1 = new PointF[Program.iPointCount];
                    fsc15.pfAllProtectZone2 = new PointF[Program.iPointCount];
                    fsc15.pfAllProtectZone1 = new PointF[Program.iPointCount];
                    fsc15.pfProtectZone3 = new PointF[Program.iPointCount];
                    fsc15.pfAllProtectZone3 = new PointF[Program.iPointCount];
                    fsc16 = new FieldSet();
                    fsc16.pfProtectZone2 = new PointF[Program.iPointCount];
                    fsc16.pfProtectZone1 = new PointF[Program.iPointCount];
                    fsc16.pfAllProtectZone2 = new PointF[Program.iPointCount];
                    fsc16.pfAllProtectZone1 = new PointF[Program.iPointCount];
                    fsc16.pfProtectZone3 = new PointF[Program.iPointCount];
                    fsc16.pfAllProtectZone3 = new PointF[Program.iPointCount];
                    // Insertion order fixes each set's index: fsc1 is index 0 and fsc16 is index
                    // 15.
                    psScan.alFieldSets.Add(fsc1);
                    psScan.alFieldSets.Add(fsc2);
                    psScan.alFieldSets.Add(fsc3);
                    psScan.alFieldSets.Add(fsc4);
                    psScan.alFieldSets.Add(fsc5);
                    psScan.alFieldSets.Add(fsc6);
                    psScan.alFieldSets.Add(fsc7);
                    psScan.alFieldSets.Add(fsc8);
                    psScan.alFieldSets.Add(fsc9);
                    psScan.alFieldSets.Add(fsc10);
                    psScan.alFieldSets.Add(fsc11);
                    psScan.alFieldSets.Add(fsc12);
                    psScan.alFieldSets.Add(fsc13);
                    psScan.alFieldSets.Add(fsc14);
                    psScan.alFieldSets.Add(fsc15);
                    psScan.alFieldSets.Add(fsc16);

                    // Mode 7 is assigned before InitTools, the same ordering as on the monitoring
                    // path.
                    iCommunictionMode = 7;
                    InitTools();
                    // The status text and progress are reset before the worker thread starts, so
                    // it begins from an empty result and zero progress.
                    strContent = "开始读取设备配置！";
                    strTranslateResult = "";
                    iProgressValue = 0;
                    bUsbOut = false;
                    bCancel = false;
                    bDone = false;
                    bOverTime = false;

                    // ThreadFun gets its own thread. A Thread is a foreground thread by default,
                    // so it keeps the process alive until ThreadFun returns.
                    Thread thread = new Thread(ThreadFun);
                    thread.Start();
                    // Yields briefly, giving the new thread a chance to begin before
                    // ReadConfiguration runs; this does not guarantee which one runs first.
                    Thread.Sleep(1);


                    ReadConfiguration();
                }
            }
            catch (Exception)
            {
                // Reports any failure on either path with the same serial-connection error text
                // and leaves the flags as they were at the point of failure.
                MessageBox.Show("串口连接错误！");
                
            }
        }

        /// <summary>
        /// Every frame is 8 bytes: six payload bytes (a header of 0xAA, a command byte, then
        /// zeros), followed by two checksum bytes from DoCheckSum over those six. The receive
        /// threshold is set to 8 so the DataReceived event fires only once a full reply of the same
        /// length has arrived.
        /// </summary>
        private bool CommunicationEstablished()  //建立通讯：AA BB CheckSum
        {
            try
            {
                // Resets the send and timeout counters and iCount before a new frame. ReadScanWord
                // and ReadDirty leave iCount unchanged; only this method and ConnectionClose zero
                // it.
                iSendCount = 0;
                iTimesToBreak = 0;
                iCount = 0;
                byte[] checksum = new byte[2];

                // The body is AA BB followed by four zero bytes from the array's default values,
                // and DoCheckSum is computed over these six bytes only.
                byte[] Establish = new byte[6];
                Establish[0] = 0xAA;
                Establish[1] = 0xBB;

                // bsnd is shared by every send method in this class, so each new request
                // overwrites bytes 0 to 7 of the previous frame.
                Establish.CopyTo(bsnd, 0);
                checksum = DoCheckSum(Establish);

                bsnd[6] = checksum[0];
                bsnd[7] = checksum[1];

                // Both port buffers are cleared before the write, so bytes left over from an
                // earlier exchange are not read together with the reply to this frame.
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();

                // Both counts are set to 8 before the write, so they already hold the frame sizes
                // when a reply arrives.
                iSendBytesCount = 8;
                iReceiveBytesCount = 8;
                serialPort1.Write(bsnd, 0, 8);
                return true;
            }
            catch (Exception)
            {
                // Any exception gives false, for example Write on a closed port, which throws
                // InvalidOperationException; the caller shows nothing from here.
                return false;
            }
        }

        /// <summary>
        /// Builds and sends the AA 77 frame the same way as CommunicationEstablished, but iCount is
        /// not reset. Inside the method the name ReadScanWord refers to the local array, not the
        /// method.
        /// </summary>
        private bool ReadScanWord()    // 读扫描数据：AA 77 CheckSum
        {
            try
            {
                iSendCount = 0;
                iTimesToBreak = 0;
                byte[] checksum = new byte[2];

                byte[] ReadScanWord = new byte[6];
                ReadScanWord[0] = 0xAA;
                ReadScanWord[1] = 0x77;

                ReadScanWord.CopyTo(bsnd, 0);
                checksum = DoCheckSum(ReadScanWord);

                bsnd[6] = checksum[0];
                bsnd[7] = checksum[1];
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();

                iSendBytesCount = 8;
                iReceiveBytesCount = 8;
                serialPort1.Write(bsnd, 0, 8);  //写
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Sends the AA AC frame in the same layout and returns false on any exception. The local
        /// array reuses the name ReadScanWord but is only this method's buffer.
        /// </summary>
        private bool ReadDirty()    // 读脏污状态：AA AC CheckSum
        {
            try
            {
                iSendCount = 0;
                iTimesToBreak = 0;
                byte[] checksum = new byte[2];

                byte[] ReadScanWord = new byte[6];
                ReadScanWord[0] = 0xAA;
                ReadScanWord[1] = 0xAC;

                ReadScanWord.CopyTo(bsnd, 0);
                checksum = DoCheckSum(ReadScanWord);

                bsnd[6] = checksum[0];
                bsnd[7] = checksum[1];
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();

                iSendBytesCount = 8;
                iReceiveBytesCount = 8;
                serialPort1.Write(bsnd, 0, 8);  //写
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Turns a sample index iAng and an integer distance R into Cartesian coordinates. The
        /// angle is iAng * Program.dAngleResolution minus 45 degrees, so index 0 points at -45
        /// degrees. With a resolution of 0.5, for example, iAng 270 gives 135 - 45 = 90 degrees,
        /// and R 1000 gives roughly (0, 1000).
        /// </summary>
        private PointF getPoint(int iAng, int R)
        {
            try
            {
                PointF pfResult = PointF.Empty;
                // A zero distance returns (0,0) straight away, without checking the angle.
                if (R != 0)
                {
                    double dAngle = (double)iAng * Program.dAngleResolution - 45.0;
                    // Angles outside the 270-degree span from -45 to 225 also return (0,0). An
                    // origin point can therefore mean either no distance or an index out of range;
                    // with a positive resolution, a negative iAng lands here too.
                    if ((dAngle < -45.0) || (dAngle > 225.0))
                    {
                        return pfResult;
                    }
                    // Degrees are converted to radians for Math.Cos and Math.Sin, and the double
                    // result is narrowed to float.
                    pfResult.X = (float)(R * Math.Cos((dAngle * Math.PI) / 180.0));
                    pfResult.Y = (float)(R * Math.Sin((dAngle * Math.PI) / 180.0));
                }
                return pfResult;
            }
            catch (Exception)
            {
                MessageBox.Show("计算点坐标错误！");
                // Point.Empty converts implicitly to a PointF of (0,0), the same value as the
                // other failure cases, after the coordinate error message is shown.
                return Point.Empty;
            }
        }

        /// <summary>
        /// 改变标签内容，使用委托技术
        /// </summary>
        /// <param name="lab"></param>
        /// <param name="str"></param>
        private void ChangeLabel(Label lab, string str)
        {
            // When called from a thread other than the one that created the label, the update is
            // passed to the form's thread with Invoke. Invoke blocks the caller until the text is
            // set, so the UI thread must not be waiting on that caller at the time.
            if (lab.InvokeRequired)
            {
                this.Invoke(new EventHandler((o,e) =>
                {
                    lab.Text = str;
                }));
            }
            else
            {
                lab.Text = str;
            }
        }

        public bool CommunicationClose() //断开扫描连接
        {
            try
            {
                // Resets the send and timeout counters but, unlike CommunicationEstablished and
                // ConnectionClose, leaves iCount unchanged.
                iSendCount = 0;
                iTimesToBreak = 0;
                // The whole frame is written byte by byte. Bytes 6 and 7 are fixed values rather
                // than a DoCheckSum result, so they do not follow any change made to bytes 0 to 5.
                bsnd[0] = 0xAA;
                bsnd[1] = 0x66;
                bsnd[2] = 0x11;
                bsnd[3] = 0x22;
                bsnd[4] = 0x33;
                bsnd[5] = 0x44;
                bsnd[6] = 0xA1;
                bsnd[7] = 0xEC;

                // The buffers are cleared and the sizes set exactly as in the other send methods,
                // after bsnd is filled and before the write.
                serialPort1.DiscardOutBuffer();
                serialPort1.DiscardInBuffer();

                iSendBytesCount = 8;
                iReceiveBytesCount = 8;
                serialPort1.Write(bsnd, 0, 8);
                return true;
            }
            catch (Exception)
            {
                // Returns false on any exception; this method is public, so callers outside this
                // class get the same silent failure.
                return false;
            }
        }

        private void ChangeLabel(string str)
        {
        }

        /// <summary>
        /// 定期显示数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {


            // Runs on the UI thread each time timer1 fires, so it can set pictures and list items
            // directly.
            try
            {
                FieldSet fieldset;
                double r1, r2, r3;
                // iShowNumber picks which of seven status states the digit display may show on
                // this tick, then moves on, so each state gets one tick in seven. For example, if
                // only bDirty is true, the C image is set on state 6 and stays through states 0 to
                // 5, because those set nothing when their flags are false.
                int i = iShowNumber;
                switch (i)
                {
                    case 0:
                        // Zone flags are checked in a fixed order, bNoZone first and then bZone1
                        // to bZone16. The first true flag wins, and if none is true the image from
                        // an earlier tick is kept.
                        if (this.bNoZone)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_0;
                        }
                        else if (this.bZone1)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_1;
                        }
                        else if (this.bZone2)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_2;
                        }
                        else if (this.bZone3)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_3;
                        }
                        else if (this.bZone4)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_4;
                        }
                        else if (this.bZone5)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_5;
                        }
                        else if (this.bZone6)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_6;
                        }
                        else if (this.bZone7)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_7;
                        }
                        else if (this.bZone8)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_8;
                        }
                        else if (this.bZone9)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_9;
                        }
                        else if (this.bZone10)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_10;
                        }
                        else if (this.bZone11)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_11;
                        }
                        else if (this.bZone12)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_12;
                        }
                        else if (this.bZone13)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_13;
                        }
                        else if (this.bZone14)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_14;
                        }
                        else if (this.bZone15)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_15;
                        }
                        else if (this.bZone16)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_16;
                        }
                        break;
                    // States 1 to 6 change the image only when their own flag is true; otherwise
                    // the previous image stays for this tick.
                    case 1:
                        if (this.bOSSDerr)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_OSSDERROR;
                        }
                        break;
                    case 2:
                        if (this.bCommunicating)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_通信;
                        }
                        break;
                    case 3:
                        if (this.bConfig)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_配置成功;
                        }
                        break;
                    case 4:
                        if(this.bEDMerr)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_E;
                        }
                        break;
                    case 5:
                        if (this.bSystemErr)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_F;
                        }
                        break;
                    case 6:
                        if (this.bDirty)
                        {
                            this.picDigital.Image = PRIVITIA.Properties.Resources.数码管_C;
                        }
                        break;
                }
                // Wraps from 6 back to 0, so the cycle is seven ticks long.
                iShowNumber++;
                if (iShowNumber > 6)
                    iShowNumber = 0;

                //显示部件指示灯
                if (bRst)
                    this.picRst.Image = PRIVITIA.Properties.Resources.RESET亮;
                else
                    this.picRst.Image = PRIVITIA.Properties.Resources.RESET灭;

                // Every lamp is set on every tick from its own flag, lit or unlit, so a flag
                // change appears within one tick, unlike the shared digit display.
                if (bOn)
                    this.picCommunicatting.Image = PRIVITIA.Properties.Resources.OK亮;
                else
                    this.picCommunicatting.Image = PRIVITIA.Properties.Resources.OK灭;

                if (bOff)
                    this.picStop.Image = PRIVITIA.Properties.Resources.STOP亮;
                else
                    this.picStop.Image = PRIVITIA.Properties.Resources.STOP灭;

                if (bAlarm)
                    this.picAlarm.Image = PRIVITIA.Properties.Resources.ALARM亮;
                else
                    this.picAlarm.Image = PRIVITIA.Properties.Resources.ALARM灭;

                // A value of -1 means no active set. A placeholder with three zero-filled zone
                // arrays lets the loop still run and show 0.0 for every zone. Any other value must
                // be a valid index into psScan.alFieldSets; a value past the end throws and ends
                // in the catch below.
                if(iCurrentMachineActiveFieldSet != -1)
                {
                    fieldset = (FieldSet)psScan.alFieldSets[iCurrentMachineActiveFieldSet];
                }
                else
                {
                    // Only the three zone arrays read below are created; the placeholder's other
                    // arrays are not used in this method.
                    fieldset = new FieldSet();
                    fieldset.pfProtectZone1 = new PointF[Program.iPointCount];
                    fieldset.pfProtectZone2 = new PointF[Program.iPointCount];
                    fieldset.pfProtectZone3 = new PointF[Program.iPointCount];
                }

                // Each row shows the radius sqrt(X² + Y²) for each zone point and for the live
                // point ptsReal[count], to one decimal place; a point of (3, 4) shows as 5.0. The
                // list view must already hold Program.iPointCount rows with at least seven
                // subitems each, or the indexing throws.
                for (int count = 0; count < Program.iPointCount; count++)
                    {
                        ListViewItem item = listView1.Items[count];
                        r1 = Math.Sqrt(Math.Pow(fieldset.pfProtectZone1[count].X, 2) + Math.Pow(fieldset.pfProtectZone1[count].Y, 2));
                        r2 = Math.Sqrt(Math.Pow(fieldset.pfProtectZone2[count].X, 2) + Math.Pow(fieldset.pfProtectZone2[count].Y, 2));
                        r3 = Math.Sqrt(Math.Pow(fieldset.pfProtectZone3[count].X, 2) + Math.Pow(fieldset.pfProtectZone3[count].Y, 2));

                        // Every row shows the same status text, taken from bCommunicating on this
                        // tick.
                        item.SubItems[2].Text = (bCommunicating ? "通信中......" : "停止");
                        item.SubItems[3].Text = r1.ToString("F1");
                        item.SubItems[4].Text = r2.ToString("F1");
                        item.SubItems[5].Text = r3.ToString("F1");

                        r1 = Math.Sqrt(Math.Pow(ptsReal[count].X, 2) + Math.Pow(ptsReal[count].Y, 2));
                        item.SubItems[6].Text = r1.ToString("F1");
                    }
                // Only requests a repaint; picScan's own paint handling draws later, on the UI
                // thread.
                picScan.Invalidate();  //使PictureBox无效，即重绘画图区
            }
            catch
            {
                // The timer is stopped before the message box appears. A WinForms timer keeps
                // ticking while a modal box is open, so without this the failing tick would open
                // more boxes.
                this.timer1.Enabled = false;
                this.iCommunictionMode = 2;
                this.InitTools();
                MessageBox.Show("通讯错误！");
            }
        }

        /// <summary>
        /// Builds the AA EE frame the same way as CommunicationEstablished, including resetting
        /// iCount, and returns false on any exception.
        /// </summary>
        private bool ConnectionClose()  //断开扫描连接：AA EE CheckSum
        {
            try
            {
                iSendCount = 0;
                iTimesToBreak = 0;
                iCount = 0;
                byte[] checksum = new byte[2];

                byte[] Establish = new byte[6];
                Establish[0] = 0xAA;
                Establish[1] = 0xEE;

                Establish.CopyTo(bsnd, 0);
                checksum = DoCheckSum(Establish);

                bsnd[6] = checksum[0];
                bsnd[7] = checksum[1];
                serialPort1.DiscardOutBuffer();
                serialPort1.DiscardInBuffer();
                iSendBytesCount = 8;
                iReceiveBytesCount = 8;
                serialPort1.Write(bsnd, 0, 8);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void btDisconnect_Click(object sender, EventArgs e)
        {
            // Takes the same steps as a failed tick, stopping timer1, setting mode 2 and calling
            // InitTools, but shows no message. It sends no frame itself.
            timer1.Enabled = false;
            this.iCommunictionMode = 2;
            InitTools();
        }
    }

}
