using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Media;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using PRIVITIA.Properties;

namespace PRIVITIA
{
    public partial class frmMain : Form
    {
        #region 通信
        /// <summary>
        /// 上传数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbUpload_Click(object sender, EventArgs e)
        {
            // Reads every field set from the device. The steps run in a fixed order: reset the
            // user data, build 16 empty field sets, start the read, wait for it to finish, then
            // swap the result into ps and redraw.
            try
            {
                InitialUserData();
                AllViewWindowsRefresh();

                strTitle = "读取设备配置";
                psUpdate.alFieldSets.Clear();
                ps.iDeviceType = iDeviceType;
                // Applies the current device type's settings first. Program.iPointCount then
                // matches this device when the arrays below are sized.
                GetConfiguration(ps);

                // 初始化数据结构体
                fs1 = new FieldSet();
                // Each of the 16 field sets gets six arrays of Program.iPointCount points each.
                // These are the three zones and their "All" forms, and later code indexes all of
                // them from 0 to iPointCount-1. At 0.5° resolution iPointCount is 270/0.5+1 = 541.
                fs1.pfProtectZone2 = new PointF[Program.iPointCount];
                fs1.pfProtectZone1 = new PointF[Program.iPointCount];
                fs1.pfAllProtectZone1 = new PointF[Program.iPointCount];
                fs1.pfAllProtectZone2 = new PointF[Program.iPointCount];
                fs1.pfProtectZone3 = new PointF[Program.iPointCount];
                fs1.pfAllProtectZone3 = new PointF[Program.iPointCount];

                fs2 = new FieldSet();
                fs2.pfProtectZone2 = new PointF[Program.iPointCount];
                fs2.pfProtectZone1 = new PointF[Program.iPointCount];
                fs2.pfAllProtectZone1 = new PointF[Program.iPointCount];
                fs2.pfAllProtectZone2 = new PointF[Program.iPointCount];
                fs2.pfProtectZone3 = new PointF[Program.iPointCount];
                fs2.pfAllProtectZone3 = new PointF[Program.iPointCount];

                fs3 = new FieldSet();
                fs3.pfProtectZone2 = new PointF[Program.iPointCount];
                fs3.pfProtectZone1 = new PointF[Program.iPointCount];
                fs3.pfAllProtectZone1 = new PointF[Program.iPointCount];
                fs3.pfAllProtectZone2 = new PointF[Program.iPointCount];
                fs3.pfProtectZone3 = new PointF[Program.iPointCount];
                fs3.pfAllProtectZone3 = new PointF[Program.iPointCount];

                fs4 = new FieldSet();
                fs4.pfProtectZone2 = new PointF[Program.iPointCount];
                fs4.pfProtectZone1 = new PointF[Program.iPointCount];
                fs4.pfAllProtectZone1 = new PointF[Program.iPointCount];
                fs4.pfAllProtectZone2 = new PointF[Program.iPointCount];
                fs4.pfProtectZone3 = new PointF[Program.iPointCount];
                fs4.pfAllProtectZone3 = new PointF[Program.iPointCount];

                fs5 = new FieldSet();
                fs5.pfProtectZone2 = new PointF[Program.iPointCount];
                fs5.pfProtectZone1 = new PointF[Program.iPointCount];
                fs5.pfAllProtectZone1 = new PointF[Program.iPointCount];
                fs5.pfAllProtectZone2 = new PointF[Program.iPointCount];
                fs5.pfProtectZone3 = new PointF[Program.iPointCount];
                fs5.pfAllProtectZone3 = new PointF[Program.iPointCount];

                fs6 = new FieldSet();
                fs6.pfProtectZone2 = new PointF[Program.iPointCount];
                fs6.pfProtectZone1 = new PointF[Program.iPointCount];
                fs6.pfAllProtectZone1 = new PointF[Program.iPointCount];
                fs6.pfAllProtectZone2 = new PointF[Program.iPointCount];
                fs6.pfProtectZone3 = new PointF[Program.iPointCount];
                fs6.pfAllProtectZone3 = new PointF[Program.iPointCount];

                fs7 = new FieldSet();
                fs7.pfProtectZone2 = new PointF[Program.iPointCount];
                fs7.pfProtectZone1 = new PointF[Program.iPointCount];
                fs7.pfAllProtectZone1 = new PointF[Program.iPointCount];
                fs7.pfAllProtectZone2 = new PointF[Program.iPointCount];
                fs7.pfProtectZone3 = new PointF[Program.iPointCount];
                fs7.pfAllProtectZone3 = new PointF[Program.iPointCount];

                fs8 = new FieldSet();
                fs8.pfProtectZone2 = new PointF[Program.iPointCount];
                fs8.pfProtectZone1 = new PointF[Program.iPointCount];
                fs8.pfAllProtectZone1 = new PointF[Program.iPointCount];
                fs8.pfAllProtectZone2 = new PointF[Program.iPointCount];
                fs8.pfProtectZone3 = new PointF[Program.iPointCount];
                fs8.pfAllProtectZone3 = new PointF[Program.iPointCount];

                fs9 = new FieldSet();
                fs9.pfProtectZone2 = new PointF[Program.iPointCount];
                fs9.pfProtectZone1 = new PointF[Program.iPointCount];
                fs9.pfAllProtectZone1 = new PointF[Program.iPointCount];
                fs9.pfAllProtectZone2 = new PointF[Program.iPointCount];
                fs9.pfProtectZone3 = new PointF[Program.iPointCount];
                fs9.pfAllProtectZone3 = new PointF[Program.iPointCount];

                fs10 = new FieldSet();
                fs10.pfProtectZone2 = new PointF[Program.iPointCount];
                fs10.pfProtectZone1 = new PointF[Program.iPointCount];
                fs10.pfAllProtectZone1 = new PointF[Program.iPointCount];
                fs10.pfAllProtectZone2 = new PointF[Program.iPointCount];
                fs10.pfProtectZone3 = new PointF[Program.iPointCount];
                fs10.pfAllProtectZone3 = new PointF[Program.iPointCount];

                fs11 = new FieldSet();
                fs11.pfProtectZone2 = new PointF[Program.iPointCount];
                fs11.pfProtectZone1 = new PointF[Program.iPointCount];
                fs11.pfAllProtectZone1 = new PointF[Program.iPointCount];
                fs11.pfAllProtectZone2 = new PointF[Program.iPointCount];
                fs11.pfProtectZone3 = new PointF[Program.iPointCount];
                fs11.pfAllProtectZone3 = new PointF[Program.iPointCount];

                fs12 = new FieldSet();
                fs12.pfProtectZone2 = new PointF[Program.iPointCount];
                fs12.pfProtectZone1 = new PointF[Program.iPointCount];
                fs12.pfAllProtectZone1 = new PointF[Program.iPointCount];
                fs12.pfAllProtectZone2 = new PointF[Program.iPointCount];
                fs12.pfProtectZone3 = new PointF[Program.iPointCount];
                fs12.pfAllProtectZone3 = new PointF[Program.iPointCount];

                fs13 = new FieldSet();
                fs13.pfProtectZone2 = new PointF[Program.iPointCount];
                fs13.pfProtectZone1 = new PointF[Program.iPointCount];
                fs13.pfAllProtectZone1 = new PointF[Program.iPointCount];
                fs13.pfAllProtectZone2 = new PointF[Program.iPointCount];
                fs13.pfProtectZone3 = new PointF[Program.iPointCount];
                fs13.pfAllProtectZone3 = new PointF[Program.iPointCount];

                fs14 = new FieldSet();
                fs14.pfProtectZone2 = new PointF[Program.iPointCount];
                fs14.pfProtectZone1 = new PointF[Program.iPointCount];
                fs14.pfAllProtectZone1 = new PointF[Program.iPointCount];
                fs14.pfAllProtectZone2 = new PointF[Program.iPointCount];
                fs14.pfProtectZone3 = new PointF[Program.iPointCount];
                fs14.pfAllProtectZone3 = new PointF[Program.iPointCount];

                fs15 = new FieldSet();
                fs15.pfProtectZone2 = new PointF[Program.iPointCount];
                fs15.pfProtectZone1 = new PointF[Program.iPointCount];
                fs15.pfAllProtectZone1 = new PointF[Program.iPointCount];
                fs15.pfAllProtectZone2 = new PointF[Program.iPointCount];
                fs15.pfProtectZone3 = new PointF[Program.iPointCount];
                fs15.pfAllProtectZone3 = new PointF[Program.iPointCount];

                fs16 = new FieldSet();
                fs16.pfProtectZone2 = new PointF[Program.iPointCount];
                fs16.pfProtectZone1 = new PointF[Program.iPointCount];
                fs16.pfAllProtectZone1 = new PointF[Program.iPointCount];
                fs16.pfAllProtectZone2 = new PointF[Program.iPointCount];
                fs16.pfProtectZone3 = new PointF[Program.iPointCount];
                fs16.pfAllProtectZone3 = new PointF[Program.iPointCount];
                                
                // 添加字段集
                psUpdate.alFieldSets.Add(fs1);
                psUpdate.alFieldSets.Add(fs2);
                psUpdate.alFieldSets.Add(fs3);
                psUpdate.alFieldSets.Add(fs4);
                psUpdate.alFieldSets.Add(fs5);
                psUpdate.alFieldSets.Add(fs6);
                psUpdate.alFieldSets.Add(fs7);
                psUpdate.alFieldSets.Add(fs8);
                psUpdate.alFieldSets.Add(fs9);
                psUpdate.alFieldSets.Add(fs10);
                psUpdate.alFieldSets.Add(fs11);
                psUpdate.alFieldSets.Add(fs12);
                psUpdate.alFieldSets.Add(fs13);
                psUpdate.alFieldSets.Add(fs14);
                psUpdate.alFieldSets.Add(fs15);
                psUpdate.alFieldSets.Add(fs16);

                // The grid width is copied from the old project so the display scale stays the
                // same after ps is replaced.
                psUpdate.iGridWidth = ps.iGridWidth;
                psUpdate.iGridWidthReal = ps.iGridWidthReal;

                // 切换串口通讯模式为读取配置。
                iCommunictionMode = 4;

                strContent = "读取是否有配置信息";
                InitTools();
                thdSub = new Thread(this.ThreadFun);
                // This is a foreground thread, so it keeps the process alive until it ends, even
                // if the form closes.
                thdSub.IsBackground = false;
                thdSub.Start();
                Thread.Sleep(1);
                ReadConfiguration();
                // Pumps UI messages while the read runs on the other thread. The loop ends when
                // the read is done, cancelled or timed out, and each of these leads to the same
                // handling below.
                while (!bDone && !bCancel && !bOverTime)
                {
                    Thread.Sleep(1);
                    Application.DoEvents();
                }

                // 更新“读取”信息时，更新传感器类型
                psUpdate.iDeviceType = iDeviceType;

                // From this point psUpdate and ps are the same object.
                ps = psUpdate;
                GetConfiguration(ps);

                // Gives -1 when no field set qualifies. In that case the screen point arrays keep
                // their current contents.
                iCurrentFieldSet = getMinEnableFieldSetNumber();
                
                InitTools();

                if (iCurrentFieldSet != -1)
                {
                    fsCurrent = ((FieldSet)ps.alFieldSets[iCurrentFieldSet]);
                    // Field names are 1-based, so index 0 gets the name "1".
                    fsCurrent.field_Name = (iCurrentFieldSet + 1).ToString();
                    // Converts each physical point to screen coordinates for the main view. All
                    // three zones use the same index range.
                    for (int i = 0; i < Program.iPointCount; i++)
                    {
                        pProtectField[i] = PhysicsToScreen(fsCurrent.pfProtectZone1[i]);
                        pAlarmField[i] = PhysicsToScreen(fsCurrent.pfProtectZone2[i]);
                        pProtectZone3[i] = PhysicsToScreen(fsCurrent.pfProtectZone3[i]);
                    }
                }
                // The loaded data counts as unedited, because it matches what the device holds.
                bPointsEdited = false;

                picMain.Invalidate();
                picView1.Invalidate();
                picView2.Invalidate();
                picView3.Invalidate();
                picView4.Invalidate();
                picView5.Invalidate();
                picView6.Invalidate();
                picView7.Invalidate();
                picView8.Invalidate();
                picView9.Invalidate();
                picView10.Invalidate();
                picView11.Invalidate();
                picView12.Invalidate();
                picView13.Invalidate();
                picView14.Invalidate();
                picView15.Invalidate();
                picView16.Invalidate();
            }
            catch (Exception ex)
            {
                MessageBox.Show("上传发生错误！");
            }
        }

        /// <summary>
        /// 读取模拟电源ADC指令帧。
        /// </summary>
        private void ReadSignalAmplitude(int iAd)
        {
            try
            {
                // Resets the retry and timeout counters so the new request starts fresh.
                iSendCount = 0;
                iTimesToBreak = 0;
                byte[] bReadPowerInit = new byte[2];
                // Builds an 8-byte frame. Bytes 0-5 are 0xAA, 0x70+iAd and four zeros, and bytes
                // 6-7 hold the checksum of those six bytes. For iAd = 1 the command byte is 0x71.
                byte[] bSend = new byte[6];
                bSend[0] = 0xAA;
                bSend[1] = (byte)(0x70 + iAd);
                bSend[2] = 0;
                bSend[3] = 0;
                bSend.CopyTo(bsnd, 0);
                bReadPowerInit = DoCheckSum(bSend);
                bsnd[6] = bReadPowerInit[0];
                bsnd[7] = bReadPowerInit[1];

                // Clears stale bytes so the 8-byte reply is not mixed with earlier traffic.
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
                // Both the request and the expected reply are 8 bytes long.
                iSendBytesCount = 8;
                iReceiveBytesCount = 8;
                serialPort1.Write(bsnd, 0, 8);
            }
            catch (Exception ex)
            {
                bUsbOut = true;
                iCommunictionMode = 0;
                InitTools();
                MessageBox.Show("读取ADC异常！");
            }
        }
        void tsmADC_Click(object sender, EventArgs e)
        {
            // Mode 10 sends the reply to the ADC handling. The loop below exits when
            // bReadAdcDone becomes true, the link is lost or the worker leaves mode 10 (no answer),
            // and it keeps the UI responsive while it waits.
            bReadAdcDone = false;
            iCommunictionMode = 10; //读模拟电源ADC值
            iProgressValue = 1;
            ReadSignalAmplitude(1);
            while (!bReadAdcDone && !bUsbOut && iCommunictionMode == 10)
            {
                Thread.Sleep(10);
                Application.DoEvents();
            }
            if (!bReadAdcDone)
            {
                return;
            }
            frmAdcShow frmShow = new frmAdcShow(iADCBase, iADC, this);
            frmShow.ShowDialog();
            // Cleared again so the next request waits for a new reply.
            bReadAdcDone = false;
        }
        #endregion

        #region 工具栏

        /// <summary>
        /// 平移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbMove_Click(object sender, EventArgs e)
        {
            alSelected.Clear();
            // Tool type 5 is the pan tool. The selection is cleared first so panning does not act
            // on selected points.
            iToolType = 5;
            InitTools();
            SerializeNow();
            picMain.Invalidate();
        }

        /// <summary>
        /// 新建项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmNew_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "新建项目将清除当前数据，将不可恢复，请确认！", "警告！", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                NewProject();
            }
        }

        /// <summary>
        /// 扫描 次数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbScanTimes_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // If the parse fails, TryParse sets iTimes to 0, not 2. A value of 0 is then
                // stored.
                int iTimes = 2;
                int.TryParse(cmbScanTimes.Text, out iTimes);
                ps.resolution.iScanTtimes = iTimes;
                // The expected reply length is 40 bytes per scan. For example, 3 scans give 120.
                int iReceiveBytesCount1 = ps.resolution.iScanTtimes * 40;
                textBox1.Text = iReceiveBytesCount1.ToString();
                bSaved = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("扫描次数设置错误！");
            }
        }
        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbImport_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofDialog = new OpenFileDialog();
                ofDialog.Filter = "xml files (*.xml)|*.xml";
                // The mode is saved before the dialog so it can be restored after InitialUserData
                // resets the user data.
                int iCommunictionModeTemp = iCommunictionMode;
                if (ofDialog.ShowDialog() == DialogResult.OK)
                {
                    psImportBoundary = new ProjectSerialize();
                    frmImport frmImport = new frmImport(psImportBoundary, ofDialog.FileName);
                    frmImport.ShowDialog();
                    // Stops before changing anything when the import form reports a failure.
                    if (!frmImport.bSuccess)
                    {
                        MessageBox.Show("导入异常！");
                        return;
                    }
                    psImportBoundary = frmImport.ps;
                    string strImPortType = "";
                    // Only files that name this device family are accepted. The description has to
                    // match exactly.
                    if (psImportBoundary.sDeviceDescription != "PRIVITIA")
                    {
                        MessageBox.Show("设备类型不匹配！");
                        return;
                    }
                    // Gives the model a display name for the confirmation prompt. For an unlisted
                    // type the name stays empty.
                    switch (psImportBoundary.iDeviceType)
                    {
                        case 44:
                            strImPortType = "PRIVITIA-0227BP/M05";
                            break;
                        case 60:
                            strImPortType = "PRIVITIA-0327BP/M05";
                            break;
                        case 76:
                            strImPortType = "PRIVITIA-0427BP/M05";
                            break;
                        case 0x3B03:
                            strImPortType = "PRIVITIA-0327BP/H03？";
                            break;
                        case 0x3E03:
                            strImPortType = "PRIVITIA-0327PE/H03？";
                            break;
                        case 0x3EAA:
                            strImPortType = "PRIVITIA-0327PE/HAA？";
                            break;
                    }

                    //1, 导入的边界数据的传感器类型与当前不相符
                    if (psImportBoundary.iDeviceType != ps.iDeviceType)
                    {
                        string strInfo = strCurDevType + "，" +"是否导入"+strImPortType + "类型边界并改变设备类型？";
                        if (MessageBox.Show(this, strInfo, "导入边界类型与当前设备类型不匹配提示!",  MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK) 
                        {
                            // Each model sets its angle resolution, zone default distances,
                            // maximum distance and unit. The 0x3B03 and 0x3E03 models use 1/3° and
                            // metres. For an unlisted type the globals keep their old values.
                            switch (psImportBoundary.iDeviceType)
                            {
                                case 44:
                                    Program.dAngleResolution = 0.5;
                                    Program.dAngleResolutionM = 0.5;
                                    Program.dLaserZone1Distance = 200;
                                    Program.dLaserZone2Distance = 1000;
                                    Program.dLaserZone3Distance = 3000;
                                    Program.iMaxDistDistance = 10000;
                                    Program.iUnit = (int)UnitType.mm;
                                    break;
                                case 60:
                                    Program.dAngleResolution = 0.5;
                                    Program.dAngleResolutionM = 0.5;
                                    Program.dLaserZone1Distance = 300;
                                    Program.dLaserZone2Distance = 1000;
                                    Program.dLaserZone3Distance = 3000;
                                    Program.iMaxDistDistance = 10000;
                                    Program.iUnit = (int)UnitType.mm;
                                    break;
                                case 76:
                                    Program.dAngleResolution = 0.5;
                                    Program.dAngleResolutionM = 0.5;
                                    Program.dLaserZone1Distance = 400;
                                    Program.dLaserZone2Distance = 1000;
                                    Program.dLaserZone3Distance = 3000;
                                    Program.iMaxDistDistance = 10000;
                                    Program.iUnit = (int)UnitType.mm;
                                    break;
                                case 0x3B03:
                                    Program.dAngleResolution = 0.3333333333333333;
                                    Program.dAngleResolutionM = 0.3333333333333333;
                                    Program.dLaserZone1Distance = 3000;
                                    Program.dLaserZone2Distance = 10000;
                                    Program.dLaserZone3Distance = 30000;
                                    Program.iMaxDistDistance = 100000;
                                    Program.iUnit = (int)UnitType.m;
                                    break;
                                case 0x3E03:
                                    Program.dAngleResolution = 0.3333333333333333;
                                    Program.dAngleResolutionM = 0.3333333333333333;
                                    Program.dLaserZone1Distance = 3000;
                                    Program.dLaserZone2Distance = 10000;
                                    Program.dLaserZone3Distance = 30000;
                                    Program.iMaxDistDistance = 100000;
                                    Program.iUnit = (int)UnitType.m;
                                    break;
                                case 0x3EAA:
                                    Program.dAngleResolution = 0.5;
                                    Program.dAngleResolutionM = 0.5;
                                    Program.dLaserZone1Distance = 3000;
                                    Program.dLaserZone2Distance = 10000;
                                    Program.dLaserZone3Distance = 30000;
                                    Program.iMaxDistDistance = 100000;
                                    Program.iUnit = (int)UnitType.m;
                                    break;
                            }

                            // The point count has to be recomputed before InitialUserData and
                            // GetAllPhysicsPoints, because both size arrays by it. For 0.5° the
                            // count is 270/0.5+1 = 541.
                            Program.iPointCount = (int)(270.0 / Program.dAngleResolution + 1);
                            Program.iPointCountM = (int)(270.0 / Program.dAngleResolutionM + 1);

                            /* 当设备真型发生转变时，当前全局数据必须初始化，否则将引发一系列问题*/                            
                            InitialUserData();
                           

                            iCommunictionMode = iCommunictionModeTemp;
                            // Rebuilds the "All" arrays of every imported field set from its zone
                            // points, using the new model's settings.
                            for (int iPos = 0; iPos < psImportBoundary.alFieldSets.Count; iPos++)
                            {
                                FieldSet fs1 = (FieldSet)psImportBoundary.alFieldSets[iPos];
                                fs1.pfAllProtectZone1 = GetAllPhysicsPoints(fs1.pfProtectZone1);
                                fs1.pfAllProtectZone2 = GetAllPhysicsPoints(fs1.pfProtectZone2);
                                fs1.pfAllProtectZone3 = GetAllPhysicsPoints(fs1.pfProtectZone3);

                                // Writes the updated field set back into the list in place.
                                psImportBoundary.alFieldSets[iPos] = fs1;
                            }
                            ps = psImportBoundary;
                        }
                        else
                        {
                            return;
                        }
                    }

                    else    //2, 与当前设备类型一致，只改变字段集
                    {
                        /* 当设备真型发生转变时，当前全局数据必须初始化，否则将引发一系列问题*/                        
                        InitialUserData();                        

                        iCommunictionMode = iCommunictionModeTemp;
                        for (int iPos = 0; iPos < psImportBoundary.alFieldSets.Count; iPos++)
                        {
                            FieldSet fs1 = (FieldSet)psImportBoundary.alFieldSets[iPos];
                            fs1.pfAllProtectZone1 = GetAllPhysicsPoints(fs1.pfProtectZone1);
                            fs1.pfAllProtectZone2 = GetAllPhysicsPoints(fs1.pfProtectZone2);
                            fs1.pfAllProtectZone3 = GetAllPhysicsPoints(fs1.pfProtectZone3);

                            psImportBoundary.alFieldSets[iPos] = fs1;
                        }
                        ps = psImportBoundary;
                        iCommunictionMode = iCommunictionModeTemp;
                    }

                    //当界面切换传感器真型改变后需要重新，重新获取设备配置信息。导入参数到界面比获取配置信息方法要多，因为其包括传感器等便捷信息。
                    GetConfiguration(ps);

                    iCurrentFieldSet = getMinEnableFieldSetNumber();

                    // A value of -1 means there is no usable field set, and the point arrays are
                    // not refreshed.
                    if (iCurrentFieldSet != -1)
                    {
                        fsCurrent = ((FieldSet)ps.alFieldSets[iCurrentFieldSet]);
                        for (int i = 0; i < Program.iPointCount; i++)
                        {
                            pProtectField[i] = PhysicsToScreen(fsCurrent.pfProtectZone1[i]);
                            pAlarmField[i] = PhysicsToScreen(fsCurrent.pfProtectZone2[i]);
                            pProtectZone3[i] = PhysicsToScreen(fsCurrent.pfProtectZone3[i]);
                        }
                    }
                    // The imported data becomes the new baseline, so it is not marked as edited.
                    bPointsEdited = false;

                    InitTools();
                    picMain.Invalidate();
                    picView1.Invalidate();
                    picView2.Invalidate();
                    picView3.Invalidate();
                    picView4.Invalidate();
                    picView5.Invalidate();
                    picView6.Invalidate();
                    picView7.Invalidate();
                    picView8.Invalidate();
                    picView9.Invalidate();
                    picView10.Invalidate();
                    picView11.Invalidate();
                    picView12.Invalidate();
                    picView13.Invalidate();
                    picView14.Invalidate();
                    picView15.Invalidate();
                    picView16.Invalidate();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("导入数据错误！");
            }
        }
        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sfDlg = new SaveFileDialog();
                sfDlg.Filter = "xml files (*.xml)|*.xml";
                if (sfDlg.ShowDialog() == DialogResult.OK)
                {
                    // The export form writes the current ps to the chosen file.
                    frmExport frmExport = new frmExport(ps, sfDlg.FileName);
                    frmExport.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出数据错误！");
            }
        }

        /// <summary>
        /// 扫描
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tspScan_Click(object sender, EventArgs e)
        {
            try
            {
                // The button text shows the scan state. With this text it starts a minimal-contour
                // scan in mode 5. With any other text it ends the scan in progress.
                if (tspScan.Text == "扫描最小轮廓")
                {
                    iCommunictionMode = 5;
                    // The flags are reset before the read starts, so a cancel or finish left over
                    // from an earlier run does not end this one at once.
                    bCommunicating = true;

                    bUsbOut = false;

                    bCancel = false;
                    bDone = false;

                    InitTools();

                    iCount = 0;
                    iProgressValue = 0;

                    StartReadContourData();
                }
                else
                {
                    // Sets the progress value before ending the read.
                    iProgressValue = 2;
                    EndReadContourData();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("串口初始化错误！" + ex.Message);
            }
        }

        #endregion

        #region 菜单视图命令
        /// <summary>
        /// 显示设备信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmInformation_Click(object sender, EventArgs e)
        {
            panelDevice.Visible = !panelDevice.Visible;
            tsmInformation.Checked = panelDevice.Visible;
        }

        /// <summary>
        /// 树形结构状态栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmTreeView_Click(object sender, EventArgs e)
        {
            tsmTreeView.Checked = !tsmTreeView.Checked;
            // The tree panel is shown or hidden to match the menu check state. The zero point is
            // then recalculated because the drawing area has changed size.
            splitContainer1.Panel1Collapsed = !tsmTreeView.Checked;
            ResetZeroPoint();
            picMain.Invalidate();
        }

        /// <summary>
        /// 状态条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmStatus_Click(object sender, EventArgs e)
        {
            statusSystem.Visible = !statusSystem.Visible;
            tsmStatus.Checked = statusSystem.Visible;
        }

        #endregion

        #region 串口相关
        /// <summary>
        /// 串口错误
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPort1_ErrorReceived(object sender, System.IO.Ports.SerialErrorReceivedEventArgs e)
        {
            MessageBox.Show("通讯错误！");
        }
        #endregion

        #region 文件菜单-导入导出
        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmImport_Click(object sender, EventArgs e)
        {
            // Saves to the current project file. If there is no file yet, the user is asked for a
            // path first, and cancelling that dialog saves nothing.
            if (strfile == "")
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "项目文件(*.bin)|*.bin";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    strfile = dlg.FileName;
                    SerializeNow();
                    SaveToFile(strfile);
                }
            }
            else
            {
                SerializeNow();
                SaveToFile(strfile);
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmExport_Click(object sender, EventArgs e)
        {
            // Always asks for a path. The chosen file becomes the current project file for later
            // saves.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "项目文件(*.bin)|*.bin";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                strfile = dlg.FileName;
                SerializeNow();
                SaveToFile(strfile);
            }
        }

        /// <summary>
        /// 打开工程文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmOpen_Click(object sender, EventArgs e)
        {
            // With unsaved changes, Cancel stops the open. Yes saves first, but if the user
            // cancels the save dialog, the open goes ahead without saving.
            if (!bSaved)
            {
                switch (MessageBox.Show(this, "项目没有保存，是否保存？", "警告！", MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.No:
                        break;
                    case DialogResult.Yes:
                        if (strfile == "")
                        {
                            SaveFileDialog dlg = new SaveFileDialog();
                            dlg.Filter = "项目文件(*.bin)|*.bin";
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                strfile = dlg.FileName;
                                SerializeNow();
                                SaveToFile(strfile);
                            }
                        }
                        else
                        {
                            SerializeNow();
                            SaveToFile(strfile);
                        }
                        break;
                    case DialogResult.Cancel:
                        return;
                    default:
                        break;
                }
            }
            // 打开工程文件
            OpenFileDialog ofDlg = new OpenFileDialog();
            ofDlg.Filter = "项目文件(*.bin)|*.bin";
            if (ofDlg.ShowDialog() == DialogResult.OK)
            {
                // A refused file does not become the project's file, so 保存 does not write over it.
                string strOld = strfile;
                ProjectSerialize psOld = ps;
                strfile = ofDlg.FileName;
                LoadProject();
                if (ps == psOld) strfile = strOld;
            }
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region 打开关闭连接
        /// <summary>
        /// 联机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbConnect_Click(object sender, EventArgs e)
        {
            try
            {
                frmConnect frmConnect = new frmConnect();
                if (frmConnect.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                else
                {
                    // The port is closed first because SerialPort does not allow PortName to
                    // change while the port is open.
                    if (serialPort1.IsOpen)
                    {
                        serialPort1.Close();
                    }
                    serialPort1.PortName = frmConnect.cmbPort.Text;
                    strRadarSerialPortName = frmConnect.cmbPort.Text;

                    // Mode 1 checks that the link responds once the port is open.
                    iCommunictionMode = 1;  //确认通讯是否连接
                    serialPort1.Open();

                    bUsbOut = false;    //一经开通就说明已通讯成功

                    CommunicationEstablished();

                    InitTools();
                    // The receive/send loop runs on a background thread, so it does not keep the
                    // process alive when the form closes.
                    threadReceiveAndSend = new Thread(this.ReceiveAndSendThread);
                    threadReceiveAndSend.IsBackground = true;
                    threadReceiveAndSend.Start();
                }
            }
            catch (System.Exception ex)
            {
                // The port name is cleared so nothing treats the failed port as connected.
                strRadarSerialPortName = "";
                MessageBox.Show("通信串口异常！");
            }
        }
        /// <summary>
        /// 脱机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                picAlarm.Image = Resources.数码管;
                // Mode 9 marks a disconnect started by the user before the connection is closed.
                iCommunictionMode = 9;   //异常关机
                ConnectionClose();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("设备错误！");
            }
        }
        #endregion

        #region 窗口校准
        /// <summary>
        /// 扫描窗口校准函数
        /// </summary>
        private void opticalWindowsCalibrate(byte[] bData)
        {
            try
            {
                bool bChecked = false;
                byte[] bLength = new byte[8];
                // Looks for a reply frame of 8 bytes starting with 0xAA. The loop bound leaves
                // room for 7 more bytes after i. Only the first 0xAA found is checked, whether or
                // not its checksum passes.
                for (int i = 0; i < bData.Length - 7; i++)    //接收到合法数据
                {
                    if (bData[i] == 0xAA)
                    {
                        for (int j = 0; j < 8; j++)  //共8字节
                        {
                            bLength[j] = bData[i + j];
                        }

                        //判断读取得到的数据校验是否正确
                        if (!CheckData(bLength))
                        {
                            break;
                        }
                        else
                        {
                            bChecked = true;
                        }
                        break;
                    }
                }

                // A valid frame with command byte 0xCC confirms the calibration. A valid frame
                // with any other command byte does nothing.
                if (bChecked)
                {
                    if (bLength[1] == 0xCC)  //扫描窗口校准
                    {
                        MessageBox.Show("窗口校准成功!");
                        StartReadADC();
                        return;
                    }
                }
                else
                {
                    // With no valid frame the last request in bsnd is sent again, so the device is
                    // asked again until a good reply comes.
                    serialPort1.DiscardInBuffer();
                    serialPort1.DiscardOutBuffer();
                    serialPort1.Write(bsnd, 0, 8);
                }
            }
            catch (Exception ex)
            {
                // On an error the tool goes offline: mode 0 and bUsbOut are set so the toolbar
                // reflects the lost link.
                bUsbOut = true;
                iCommunictionMode = 0;
                InitTools();
                MessageBox.Show("窗口校准异常！");
            }
        }
        #endregion

        #region 发送接收数据及校验

        /// <summary>
        /// 检查是否断开连接
        /// </summary>
        /// <param name="bRec"></param>
        /// <returns></returns>
        private bool Disconnected(byte[] bRec)
        {
            try
            {
                // A reply starting with 0xAA 0xEE means the device has disconnected, and the
                // counters are reset so the next session starts at zero. A frame shorter than 2
                // bytes lands in the catch.
                if (bRec[0] == 0xAA && bRec[1] == 0xEE)
                {
                    iCount = 0;
                    iSendCount = 0;
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("断开通讯错误！");
                return false;
            }
        }
        /// <summary>
        /// 当数据位为8位时，用于判断接收的数据是否正确
        /// </summary>
        /// <param name="bData">接收的数据</param>
        /// <returns></returns>
        private bool CheckData(byte[] bData)
        {
            // The last two bytes must equal DoCheckSum of all the bytes before them. For an 8-byte
            // frame the first 6 are summed and compared with bytes 6 and 7. An array shorter than
            // 2 bytes returns false.
            try
            {
                bool bChecked = false;
                //算出数据的和校验
                byte[] bRec = new byte[2];
                byte[] bRecForSum = new byte[bData.Length - 2];
                for (int j = 0; j < bRecForSum.Length; j++)
                {
                    bRecForSum[j] = bData[j];
                }

                bRec = DoCheckSum(bRecForSum);
                //是否相等
                if (bData[bData.Length - 2] == bRec[0] && bData[bData.Length - 1] == bRec[1])
                {
                    bChecked = true;
                }
                return bChecked;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 轮廓数据校验
        /// </summary>
        /// <param name="bData"></param>
        /// <returns></returns>
        private bool CheckDataBoundary(byte[] bData)
        {
            // Uses the same rule as CheckData for contour frames: the checksum of all but the last
            // two bytes must equal those two bytes.
            try
            {
                bool bChecked = false;
                //算出数据的和校验
                byte[] bRec = new byte[2];
                byte[] bRecForSum = new byte[bData.Length - 2];
                for (int j = 0, n = bRecForSum.Length; j < n; j++)
                {
                    bRecForSum[j] = bData[j];
                }

                bRec = DoCheckSum(bRecForSum);
                //是否相等
                if (bRec[0] == bData[bData.Length - 2] && bRec[1] == bData[bData.Length - 1])
                {
                    bChecked = true;
                }
                return bChecked;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Checks a 1086-byte frame: the checksum of bytes 0-1083 must equal bytes 1084 and 1085. A
        /// shorter array returns false through the catch.
        /// </summary>
        private bool CheckDataLong(byte[] bData)
        {
            try
            {
                bool bChecked = false;
                //算出数据的和校验
                byte[] bRec = new byte[2];
                byte[] bRecForSum = new byte[1084];

                for (int j = 0; j < 1084; j++)
                {
                    bRecForSum[j] = bData[j];
                }

                bRec = DoCheckSum(bRecForSum);
                //是否相等
                if (bRec[0] == bData[1084] && bRec[1] == bData[1085])
                {
                    bChecked = true;
                }
                return bChecked;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 上传确认，及扫描点数确认
        /// </summary>
        /// <returns>是否发送</returns>
        private bool TransferStart()
        {
            try
            {
                // Resets the counters so the new transfer starts fresh.
                iSendCount = 0;
                iTimesToBreak = 0;
                iCount = 0;

                byte[] bReadPowerInit = new byte[2];

                byte[] bSend = new byte[6];
                bSend[0] = 0xAA;
                bSend[1] = 0x55;
                bsnd[2] = 0x11;
                bsnd[3] = 0x22;
                bsnd[4] = 0x33;
                bsnd[5] = 0x44;
                bSend.CopyTo(bsnd, 0);

                bReadPowerInit = DoCheckSum(bSend);
                bsnd[6] = bReadPowerInit[0];
                bsnd[7] = bReadPowerInit[1];

                // The DataReceived event fires only once 8 bytes have arrived, which matches the
                // 8-byte reply.
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();

                iSendBytesCount = 8;
                iReceiveBytesCount = 8;

                // The return value only shows that the write did not throw. It does not mean a
                // reply arrived.
                serialPort1.Write(bsnd, 0, 8);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion
    }
}
