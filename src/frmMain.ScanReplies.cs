/*
 * Resets the sixteen zone-group data sets and all zone-editing state, and processes the serial
 * replies of the device exchanges. serialPort1_DataReceived runs on the port's event thread. It
 * waits briefly until enough bytes for the expected reply have arrived, reads them into a
 * 1200-byte buffer, and passes that buffer to one handler chosen by iCommunictionMode. The
 * monitoring and contour handlers find the first 0xAA byte, copy iReceiveBytesCount bytes from
 * there and check the frame and its second byte. They then either advance the step kept in
 * iProgressValue and send the next request, or purge the port and resend the command still held in
 * bsnd. Repaints, saves and error dialogs are marshalled to the UI thread through Invoke. On error
 * these handlers switch to mode 2, in which later bytes are only drained.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO.Ports;
using System.Xml.Serialization;

using Microsoft.Win32;
using System.Threading;
using PRIVITIA;

namespace PRIVITIA
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region 用户数据生成隔离器初始化

        /// <summary>
        /// Rebuilds ps.alFieldSets as exactly sixteen empty zone groups, creates a fresh fsCurrent
        /// and fresh working point arrays, and clears selection, copy, edit-list and step state.
        /// Every array is sized from Program.iPointCount as it stands at call time. If that count
        /// has changed, calling this again is what makes the arrays match the new count.
        /// </summary>
        private void afterChangeOperateModeProtectZoneInitial()
        {
            // Clearing first makes repeated calls leave sixteen entries rather than appending to
            // the old ones. Group one then sits at index 0 and group sixteen at index 15.
            ps.alFieldSets.Clear();
            // A new PointF array holds default points, so every point of a fresh zone starts at
            // (0,0) until it is edited or learned.
            FieldSet fieldSettingsOne = new FieldSet();
            fieldSettingsOne.field_Name = "区域组一";
          
            fieldSettingsOne.pfProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsOne.pfProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsOne.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsOne.pfAllProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsOne.pfProtectZone3 = new PointF[Program.iPointCount];
            fieldSettingsOne.pfAllProtectZone3 = new PointF[Program.iPointCount];
            // Add order fixes the list index, so this group is entry 0.
            ps.alFieldSets.Add(fieldSettingsOne);
            // Built the same way as group one, with six arrays of Program.iPointCount points. The
            // sixteen groups differ only in name and list position.
            FieldSet fieldSettingsTwo = new FieldSet();
            fieldSettingsTwo.field_Name = "区域组二";
            fieldSettingsTwo.pfProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsTwo.pfProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsTwo.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsTwo.pfAllProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsTwo.pfProtectZone3 = new PointF[Program.iPointCount];
            fieldSettingsTwo.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets.Add(fieldSettingsTwo);
            FieldSet fieldSettingsThree = new FieldSet();
            fieldSettingsThree.field_Name = "区域组三";
            fieldSettingsThree.pfProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsThree.pfProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsThree.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsThree.pfAllProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsThree.pfProtectZone3 = new PointF[Program.iPointCount];
            fieldSettingsThree.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets.Add(fieldSettingsThree);
            FieldSet fieldSettingsFour = new FieldSet();
            fieldSettingsFour.field_Name = "区域组四";

            fieldSettingsFour.pfProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsFour.pfProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsFour.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsFour.pfAllProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsFour.pfProtectZone3 = new PointF[Program.iPointCount];
            fieldSettingsFour.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets.Add(fieldSettingsFour);
            FieldSet fieldSettingsFive = new FieldSet();
            fieldSettingsFive.field_Name = "区域组五";

            fieldSettingsFive.pfProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsFive.pfProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsFive.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsFive.pfAllProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsFive.pfProtectZone3 = new PointF[Program.iPointCount];
            fieldSettingsFive.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets.Add(fieldSettingsFive);
            FieldSet fieldSettingsSix = new FieldSet();
            fieldSettingsSix.field_Name = "区域组六";

            fieldSettingsSix.pfProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsSix.pfProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsSix.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsSix.pfAllProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsSix.pfProtectZone3 = new PointF[Program.iPointCount];
            fieldSettingsSix.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets.Add(fieldSettingsSix);
            FieldSet fieldSettingsSeven = new FieldSet();
            fieldSettingsSeven.field_Name = "区域组七";

            fieldSettingsSeven.pfProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsSeven.pfProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsSeven.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsSeven.pfAllProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsSeven.pfProtectZone3 = new PointF[Program.iPointCount];
            fieldSettingsSeven.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets.Add(fieldSettingsSeven);
            FieldSet fieldSettingsEight = new FieldSet();
            fieldSettingsEight.field_Name = "区域组八";

            fieldSettingsEight.pfProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsEight.pfProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsEight.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsEight.pfAllProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsEight.pfProtectZone3 = new PointF[Program.iPointCount];
            fieldSettingsEight.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets.Add(fieldSettingsEight);

            FieldSet fieldSettingsNine = new FieldSet();
            fieldSettingsNine.field_Name = "区域组九";
         
            fieldSettingsNine.pfProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsNine.pfProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsNine.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsNine.pfAllProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsNine.pfProtectZone3 = new PointF[Program.iPointCount];
            fieldSettingsNine.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets.Add(fieldSettingsNine);
            FieldSet fieldSettingsTen = new FieldSet();
            fieldSettingsTen.field_Name = "区域组十";

            fieldSettingsTen.pfProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsTen.pfProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsTen.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsTen.pfAllProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsTen.pfProtectZone3 = new PointF[Program.iPointCount];
            fieldSettingsTen.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets.Add(fieldSettingsTen);
            FieldSet fieldSettingsEleven = new FieldSet();
            fieldSettingsEleven.field_Name = "区域组十一";

            fieldSettingsEleven.pfProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsEleven.pfProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsEleven.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsEleven.pfAllProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsEleven.pfProtectZone3 = new PointF[Program.iPointCount];
            fieldSettingsEleven.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets.Add(fieldSettingsEleven);
            FieldSet fieldSettingsTwelve = new FieldSet();
            fieldSettingsTwelve.field_Name = "区域组十二";

            fieldSettingsTwelve.pfProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsTwelve.pfProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsTwelve.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsTwelve.pfAllProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsTwelve.pfProtectZone3 = new PointF[Program.iPointCount];
            fieldSettingsTwelve.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets.Add(fieldSettingsTwelve);
            FieldSet fieldSettingsThirteen = new FieldSet();
            fieldSettingsThirteen.field_Name = "区域组十三";

            fieldSettingsThirteen.pfProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsThirteen.pfProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsThirteen.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsThirteen.pfAllProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsThirteen.pfProtectZone3 = new PointF[Program.iPointCount];
            fieldSettingsThirteen.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets.Add(fieldSettingsThirteen);
            FieldSet fieldSettingsFourteen = new FieldSet();
            fieldSettingsFourteen.field_Name = "区域组十四";

            fieldSettingsFourteen.pfProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsFourteen.pfProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsFourteen.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsFourteen.pfAllProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsFourteen.pfProtectZone3 = new PointF[Program.iPointCount];
            fieldSettingsFourteen.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets.Add(fieldSettingsFourteen);
            FieldSet fieldSettingsFifteen = new FieldSet();
            fieldSettingsFifteen.field_Name = "区域组十五";

            fieldSettingsFifteen.pfProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsFifteen.pfProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsFifteen.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsFifteen.pfAllProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsFifteen.pfProtectZone3 = new PointF[Program.iPointCount];
            fieldSettingsFifteen.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets.Add(fieldSettingsFifteen);
            FieldSet fieldSettingsSixteen = new FieldSet();
            fieldSettingsSixteen.field_Name = "区域组十六";

            fieldSettingsSixteen.pfProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsSixteen.pfProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsSixteen.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fieldSettingsSixteen.pfAllProtectZone1 = new PointF[Program.iPointCount];

            fieldSettingsSixteen.pfProtectZone3 = new PointF[Program.iPointCount];
            fieldSettingsSixteen.pfAllProtectZone3 = new PointF[Program.iPointCount];
            // After this Add the list holds sixteen groups, indexes 0 to 15.
            ps.alFieldSets.Add(fieldSettingsSixteen);

            // fsCurrent is a separate object from every list entry. Changing its arrays does not
            // change any group in ps.alFieldSets by reference.
            fsCurrent = new FieldSet();
            // The name comes from iCurrentFieldSet + 1 in Arabic digits. For example,
            // iCurrentFieldSet = 2 gives "区域组3", while the list entries use Chinese numerals.
            fsCurrent.field_Name = "区域组" + (iCurrentFieldSet + 1).ToString();
            fsCurrent.pfAllProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone3 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];

            // These working arrays are what serialPortGetMinBoundary writes into, at indexes 0 to
            // Program.iPointCount - 1. They must therefore be at least this long before a
            // zone-learning exchange starts.
            pProtectField = new PointF[Program.iPointCount];
            pProtectAll = new PointF[Program.iPointCount];
            pAlarmField = new PointF[Program.iPointCount];
            pAlarmAll = new PointF[Program.iPointCount];
            pProtectZone3 = new PointF[Program.iPointCount];
            pProtectZone3All = new PointF[Program.iPointCount];

            // Selection and drag state go back to an empty rectangle, start and end indexes 0 and
            // empty points, so no stale selection refers to the old zones.
            recSelected = new RectangleF();
            // A freshly built zone set counts as neither saved nor edited. The zone-learning
            // handler sets bPointsEdited to true once device data has been applied.
            bSaved = false;
            bPointsEdited = false;
            iNoStart = 0;
            iNoEnd = 0;

            pNow = PointF.Empty;
            pNext = PointF.Empty;
            pStart = PointF.Empty;
            pEnd = PointF.Empty;
            pPieStart = PointF.Empty;
            pPieEnd = PointF.Empty;
            bMovePoint = false;
            pMoveStart = PointF.Empty;
            // Selected and copied items refer to the old zone points, so both lists are emptied
            // together with the arrays.
            alSelected.Clear();
            alCopied.Clear();

            // Sixteen edit lists, one per zone group. Each is cleared here and has its step
            // counter reset below.
            alEdit1.Clear();
            alEdit2.Clear();
            alEdit3.Clear();
            alEdit4.Clear();
            alEdit5.Clear();
            alEdit6.Clear();
            alEdit7.Clear();
            alEdit8.Clear();
            alEdit9.Clear();
            alEdit10.Clear();
            alEdit11.Clear();
            alEdit12.Clear();
            alEdit13.Clear();
            alEdit14.Clear();
            alEdit15.Clear();
            alEdit16.Clear();

            // Each counter is set to -1, one below the first index 0, and its matching edit list
            // was emptied just above.
            iCurrentStep1 = -1;
            iCurrentStep2 = -1;
            iCurrentStep3 = -1;
            iCurrentStep4 = -1;
            iCurrentStep5 = -1;
            iCurrentStep6 = -1;
            iCurrentStep7 = -1;
            iCurrentStep8 = -1;
            iCurrentStep9 = -1;
            iCurrentStep10 = -1;
            iCurrentStep11 = -1;
            iCurrentStep12 = -1;
            iCurrentStep13 = -1;
            iCurrentStep14 = -1;
            iCurrentStep15 = -1;
            iCurrentStep16 = -1;
        }

        #endregion

        #region 串口数据接收

        /// <summary>
        /// 接收串口数据，按通讯模式调用相应的处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Any exception in the read or in the chosen handler is caught and dropped. The event
            // then ends without further action.
            try
            {
                // Counts every event, including ignored ones. serialPortBoundaryScan resets it to
                // 0 each time it sends a request.
                iSendCount++;
                // While any of these flags is set, the arrived bytes are not read and stay in the
                // port's input buffer. The event thread sleeps a second before returning.
                if (bDone || bCancel || bUsbOut)
                {
                    System.Threading.Thread.Sleep(1000);
                    return;
                }
                // Each handler receives this whole 1200-byte buffer, not only the i bytes read.
                // Bytes past the read count stay zero. The largest wait threshold below, 1090
                // bytes, fits within it.
                byte[] bDatasHaveRead = new byte[1200];
                // i is a snapshot of the byte count. The wait loops below refresh it, and it is
                // also the count passed to Read.
                int i = serialPort1.BytesToRead;
                // The mode is shared state that the handlers change themselves. For example, the
                // scan handlers set it to 2 when they finish or fail, which reroutes later events.
                switch (iCommunictionMode)
                {
                    // Reads whatever has arrived so far with no wait and hands the buffer to
                    // serialPortBuildConnection.
                    case 1:
                        serialPort1.Read(bDatasHaveRead, 0, i);
                        serialPortBuildConnection(bDatasHaveRead);
                        break;
                    // Reads the bytes, drops them and discards the rest of the input buffer. This
                    // is the mode the handlers fall back to, so late replies are drained.
                    case 2:
                        serialPort1.Read(bDatasHaveRead, 0, i);
                        serialPort1.DiscardInBuffer();
                        break;

                    case 3:
                        // Operate modes 0 and 1 go to serialPortDownload1, and every other operate
                        // mode goes to serialPortDownload. Both use the same short wait first.
                        if (iOperateMode == 0 || iOperateMode == 1)
                        {
                            // Polls up to 10 times, 1 ms apart, until 8 bytes are waiting. If only
                            // 3 bytes ever arrive, the loop ends after the tenth poll and those 3
                            // bytes are read.
                            while (i < 8 && iCount < 10)
                            {
                                System.Threading.Thread.Sleep(1);
                                iCount++;
                                i = serialPort1.BytesToRead;
                            }
                            // iCount is a shared field, so it is reset after every wait to give
                            // the next event a full budget of 10 polls.
                            iCount = 0;
                            serialPort1.Read(bDatasHaveRead, 0, i);
                            serialPortDownload1(bDatasHaveRead);
                        }
                        else
                        {
                            while (i < 8 && iCount < 10)
                            {
                                System.Threading.Thread.Sleep(1);
                                iCount++;
                                i = serialPort1.BytesToRead;
                            }
                            iCount = 0;
                            serialPort1.Read(bDatasHaveRead, 0, i);
                            serialPortDownload(bDatasHaveRead);
                        }
                        break;
                    case 4:
                        // Blocks the event thread, polling every 100 ms with no limit, until bShow
                        // becomes true.
                        while (!bShow)
                        {
                            System.Threading.Thread.Sleep(100);
                        }
                        // Below a progress value of 67 a short 8-byte reply is awaited; from 67 up
                        // the wait is for 1086 bytes. Either wait stops after 10 polls of 100 ms,
                        // about one second.
                        if (iProgressValue < 67)
                        {
                            while (i < 8 && iCount < 10)
                            {
                                System.Threading.Thread.Sleep(100);
                                iCount++;
                                i = serialPort1.BytesToRead;
                            }
                        }
                        else
                        {
                            while (i < 1086 && iCount < 10)
                            {
                                System.Threading.Thread.Sleep(100);
                                iCount++;
                                i = serialPort1.BytesToRead;
                            }
                        }
                        
                        iCount = 0;
                        serialPort1.Read(bDatasHaveRead, 0, i);
                        serialPortUpload(bDatasHaveRead);
                        break;
                    case 5:
                        // Steps 0 and 2 of the zone-learning exchange expect short 8-byte replies.
                        // Step 1 expects the long 0xA8 contour frame, so it waits for up to 1090
                        // bytes, polling 10 times at 100 ms.
                        if (iProgressValue == 0 || iProgressValue == 2)
                        {
                            while (i < 8 && iCount < 10)
                            {
                                System.Threading.Thread.Sleep(10);
                                iCount++;
                                i = serialPort1.BytesToRead;
                            }
                        }
                        else
                        {
                            while (i < 1090 && iCount < 10)
                            {
                                System.Threading.Thread.Sleep(100);
                                iCount++;
                                i = serialPort1.BytesToRead;
                            }
                        }
                        iCount = 0;
                        serialPort1.Read(bDatasHaveRead, 0, i);
                        serialPortMiniBoundaryScan(bDatasHaveRead);
                        break;
                    case 6:
                        // The contour scan always expects the long frame. It waits up to about one
                        // second for 1090 bytes, then reads whatever is there.
                        while (i < 1090 && iCount < 10)
                        {
                            System.Threading.Thread.Sleep(100);
                            iCount++;
                            i = serialPort1.BytesToRead;
                        }
                        iCount = 0;
                        serialPort1.Read(bDatasHaveRead, 0, i);
                        serialPortBoundaryScanDataHandle(bDatasHaveRead);
                        break;
                    // Modes 7, 8 and 9 read whatever has arrived with no wait. Their handlers must
                    // cope with partial frames, such as by resending bsnd.
                    case 7:
                        serialPort1.Read(bDatasHaveRead, 0, i);
                        serialPortRealTimeDetectReadConfig(bDatasHaveRead);
                        break;
                    case 8:
                        serialPort1.Read(bDatasHaveRead, 0, i);
                        serialPortRealTimeDetectDataHandle(bDatasHaveRead);
                        break;
                    case 9:
                        serialPort1.Read(bDatasHaveRead, 0, i);
                        serialPortDisconnect(bDatasHaveRead);
                        break;
                    // Mode 0 reads nothing, so any arrived bytes stay in the input buffer.
                    case 0:
                        break;
                    default:
                        break;
                }
            }
            catch
            {

            }
        }

        #endregion

        #region 串口通讯数据处理

        /// <summary>
        /// 串口实时检测处理方法
        /// </summary>
        /// <param name="bDatasHaveRead">串口读取到的数据</param>
        private void serialPortRealTimeDetectDataHandle(byte[] bDatasHaveRead)
        {
            // Runs the real-time monitoring loop, in which each accepted reply sends the next
            // request. At step 0 or 1, a 0x77 status frame updates all state flags and calls
            // ReadDirty, and a 0xAC frame sets bDirty and requests a contour. At any other step, a
            // 0xA4 contour frame fills ptsReal and calls ReadScanWord. A rejected frame resends
            // the last command with the step unchanged.
            try
            {
                // The frame length is iReceiveBytesCount, set by whichever sender ran last. For
                // example, serialPortBoundaryScan sets it to Program.iPointCountM * 2 + 8.
                byte[] bDatasReturn = new byte[iReceiveBytesCount];//存储截取的返回数据
                // Starts are tried only where a whole frame still fits. With the 1200-byte buffer
                // and an 8-byte frame, m runs from 0 to 1192. If no 0xAA is found, bDatasReturn
                // stays zero-filled and goes to the check as is.
                for (int m = 0; m < bDatasHaveRead.Length - iReceiveBytesCount + 1; m++)
                {
                    if (bDatasHaveRead[m] == 0xAA)//首字节固定为0XAA
                    {
                        for (int n = 0; n < iReceiveBytesCount; n++)//将目标位置开始的几个字节复制到数组bDatasReturn中
                        {
                            bDatasReturn[n] = bDatasHaveRead[m + n];
                        }
                        break;
                    }
                }
           
                // Steps 0 and 1 share a branch because the second byte of the reply, not the step,
                // decides what happens next.
                if (iProgressValue == 0 || iProgressValue == 1)
                {
                       if (CheckData(bDatasReturn))
                       {
                            if (bDatasReturn[1] == 0x77)//判断第二个字节是否为0X77
                            {
                                // Byte 3 bits 0 to 7 map to bOn, bOff, bAlarm, bRst, bNoZone,
                                // bZone1, bZone2 and bZone3. For example, byte 3 = 0x21 (0010
                                // 0001) sets only bOn and bZone1.
                                bOn = (((bDatasReturn[3] & 1) == 1) ? true : false);
                                bOff = (((bDatasReturn[3] >> 1 & 1) == 1) ? true : false);
                                bAlarm = (((bDatasReturn[3] >> 2 & 1) == 1) ? true : false);
                                bRst = (((bDatasReturn[3] >> 3 & 1) == 1) ? true : false);
                                bNoZone = (((bDatasReturn[3] >> 4 & 1) == 1) ? true : false);
                                bZone1 = (((bDatasReturn[3] >> 5 & 1) == 1) ? true : false);
                                bZone2 = (((bDatasReturn[3] >> 6 & 1) == 1) ? true : false);
                                bZone3 = (((bDatasReturn[3] >> 7 & 1) == 1) ? true : false);

                                // Byte 2 bits 0, 1, 2, 4, 5 and 6 map to bZone4, bOSSDerr,
                                // bCommunicating, bConfig, bEDMerr and bSystemErr. Bits 3 and 7
                                // are not read.
                                bZone4 = (((bDatasReturn[2] & 1) == 1) ? true : false);
                                bOSSDerr = (((bDatasReturn[2] >> 1 & 1) == 1) ? true : false);
                                bCommunicating = (((bDatasReturn[2] >> 2 & 1) == 1) ? true : false);
                                bConfig = (((bDatasReturn[2] >> 4 & 1) == 1) ? true : false);
                                bEDMerr = (((bDatasReturn[2] >> 5 & 1) == 1) ? true : false);
                                bSystemErr = (((bDatasReturn[2] >> 6 & 1) == 1) ? true : false);

                                // Byte 5 bits 0 to 6 carry zones 5 to 11, and bit 7 is not read.
                                bZone5 = (((bDatasReturn[5] & 1) == 1) ? true : false);
                                bZone6 = (((bDatasReturn[5] >> 1 & 1) == 1) ? true : false);
                                bZone7 = (((bDatasReturn[5] >> 2 & 1) == 1) ? true : false);
                                bZone8 = (((bDatasReturn[5] >> 3 & 1) == 1) ? true : false);
                                bZone9 = (((bDatasReturn[5] >> 4 & 1) == 1) ? true : false);
                                bZone10 = (((bDatasReturn[5] >> 5 & 1) == 1) ? true : false);
                                bZone11 = (((bDatasReturn[5] >> 6 & 1) == 1) ? true : false);

                                // Byte 4 bits 0 to 4 carry zones 12 to 16, and its upper three
                                // bits are not read.
                                bZone12 = (((bDatasReturn[4] & 1) == 1) ? true : false);
                                bZone13 = (((bDatasReturn[4] >> 1 & 1) == 1) ? true : false);
                                bZone14 = (((bDatasReturn[4] >> 2 & 1) == 1) ? true : false);
                                bZone15 = (((bDatasReturn[4] >> 3 & 1) == 1) ? true : false);
                                bZone16 = (((bDatasReturn[4] >> 4 & 1) == 1) ? true : false);

                                // The chain picks the lowest-numbered zone flag that is set and
                                // stores zone number minus one. If bZone3 and bZone7 are both set,
                                // the result is 2. If none is set, the result is -1.
                                if (bZone1)
                                {
                                    iCurrentMachineActiveFieldSet = 0;
                                }
                                else if (bZone2)
                                {
                                    iCurrentMachineActiveFieldSet = 1;
                                }
                                else if (bZone3)
                                {
                                    iCurrentMachineActiveFieldSet = 2;
                                }
                                else if (bZone4)
                                {
                                    iCurrentMachineActiveFieldSet = 3;
                                }
                                else if (bZone5)
                                {
                                    iCurrentMachineActiveFieldSet = 4;
                                }
                                else if (bZone6)
                                {
                                    iCurrentMachineActiveFieldSet = 5;
                                }
                                else if (bZone7)
                                {
                                    iCurrentMachineActiveFieldSet = 6;
                                }
                                else if (bZone8)
                                {
                                    iCurrentMachineActiveFieldSet = 7;
                                }
                                else if (bZone9)
                                {
                                    iCurrentMachineActiveFieldSet = 8;
                                }
                                else if (bZone10)
                                {
                                    iCurrentMachineActiveFieldSet = 9;
                                }
                                else if (bZone11)
                                {
                                    iCurrentMachineActiveFieldSet = 10;
                                }
                                else if (bZone12)
                                {
                                    iCurrentMachineActiveFieldSet = 11;
                                }
                                else if (bZone13)
                                {
                                    iCurrentMachineActiveFieldSet = 12;
                                }
                                else if (bZone14)
                                {
                                    iCurrentMachineActiveFieldSet = 13;
                                }
                                else if (bZone15)
                                {
                                    iCurrentMachineActiveFieldSet = 14;
                                }
                                else if (bZone16)
                                {
                                    iCurrentMachineActiveFieldSet = 15;
                                }
                                else
                                {
                                    iCurrentMachineActiveFieldSet = -1;
                                }
                                // Step 1 is recorded before ReadDirty sends the next request, so
                                // the coming reply is seen in the step 0/1 branch.
                                iProgressValue = 1;
                                ReadDirty();

                            }
                            else if (bDatasReturn[1] == 0xAC)//判断第二个字节是否为0XAC
                            {
                                // Only a byte 2 of exactly 1 sets bDirty; any other value clears
                                // it.
                                if (bDatasReturn[2] == 1)
                                {
                                    bDirty = true;
                                }
                                else
                                {
                                    bDirty = false;
                                }
                                // Moving to step 2 before requesting sends the following 0xA4
                                // contour reply to the else branch below. serialPortBoundaryScan
                                // also resets the expected frame length for it.
                                iProgressValue = 2;
                                serialPortBoundaryScan();
                            }
                        }
                        else
                        {
                            // A frame that fails the check or has another second byte is not
                            // handled. Both buffers are purged and bsnd, still holding the last
                            // command, is sent again, so the same request repeats with the step
                            // unchanged.
                            serialPort1.DiscardOutBuffer();
                            serialPort1.DiscardInBuffer();
                            serialPort1.Write(bsnd, 0, iSendBytesCount);
                    }
                }
                else
                {
                    if (CheckData(bDatasReturn) && bDatasReturn[1] == 0xA4)//判断第二个字节是否为0XA4，读轮廓
                    {
                        int i = 0;
                        // Each distance is big-endian: high byte * 256 + low byte. When the device
                        // has more points than the display, the stride is 4 bytes, so point 1 uses
                        // bytes 10 and 11. Otherwise the stride is 2, and point 1 uses bytes 8 and
                        // 9.
                        if (Program.iPointCount < Program.iPointCountM)
                        {
                            for (int m = 0; m < Program.iPointCount; m++)
                            {
                                i = bDatasReturn[4 * m + 6] * 256 + bDatasReturn[4 * m + 7];
                                // Point m lies at m * dAngleResolution - 45 degrees, converted to
                                // radians, so point 0 sits at -45 degrees. With a resolution of
                                // 0.5, point 90 sits at 0 degrees, giving X = distance and Y = 0.
                                ptsReal[m].X = (float)(i * Math.Cos((m * Program.dAngleResolution - 45) * Math.PI / 180));
                                ptsReal[m].Y = (float)(i * Math.Sin((m * Program.dAngleResolution - 45) * Math.PI / 180));
                            }
                        }
                        else
                        {
                            for (int m = 0; m < Program.iPointCount; m++)
                            {
                                i = bDatasReturn[2 * m + 6] * 256 + bDatasReturn[2 * m + 7];
                                ptsReal[m].X = (float)(i * Math.Cos((m * Program.dAngleResolution - 45) * Math.PI / 180));
                                ptsReal[m].Y = (float)(i * Math.Sin((m * Program.dAngleResolution - 45) * Math.PI / 180));
                            }
                        }
                        // Step 0 is set before ReadScanWord so that its reply starts the next
                        // status, flag and contour cycle.
                        iProgressValue = 0;
                        ReadScanWord();
                    }
                    else
                    {
                        // Same retry as above: purge both buffers and resend the last command with
                        // the step unchanged.
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        serialPort1.Write(bsnd, 0, iSendBytesCount);
                    }
                }
            }
            catch
            {
                // Mode 2 makes later events only drain the port, and timer1 is stopped. The dialog
                // runs on the UI thread, and because Invoke waits for the delegate, this serial
                // thread stays blocked until the message box is closed.
                iCommunictionMode = 2;
                timer1.Enabled = false;
                myDelegateWithoutParameter = new DelegateWithoutParameter(delegate
                {
                    InitTools();
                    MessageBox.Show(String.Format("实时监测数据异常！"));
                });
                this.Invoke(myDelegateWithoutParameter);
            }

        }
             
        /// <summary>
        /// 串口轮廓扫描方式读取数据处理方法
        /// </summary>
        /// <param name="bDatasHaveRead"></param>
        /// <returns></returns>
        private bool serialPortBoundaryScanDataHandle(byte[] bDatasHaveRead)
        {
            // Handles mode 6 contour frames. A valid 0xA4 reply fills ptsScan, repaints picMain
            // and at once sends the next request, so the contour refreshes continuously until the
            // mode changes. Any other frame resends the 8-byte request. The result is false on
            // every path except a caught exception, which returns true.
            try
            {
                // Same frame extraction as in the monitoring handler: the first 0xAA at which
                // iReceiveBytesCount bytes still fit.
                byte[] bDatasReturn = new byte[iReceiveBytesCount];//存储截取的返回数据
                for (int m = 0; m < bDatasHaveRead.Length - iReceiveBytesCount + 1; m++)
                {
                    if (bDatasHaveRead[m] == 0xAA)//首字节固定为0XAA
                    {
                        for (int n = 0; n < iReceiveBytesCount; n++)//将目标位置开始的几个字节复制到数组bDatasReturn中
                        {
                            bDatasReturn[n] = bDatasHaveRead[m + n];
                        }
                        break;
                    }
                }
       
                // This handler validates with CheckDataBoundary rather than the CheckData used by
                // the other handlers.
                if (CheckDataBoundary(bDatasReturn) && bDatasReturn[1] == 0xA4)
                {
                    // A frame that arrives after 停止扫描 is neither drawn nor asked for again.
                    if (iCommunictionMode != 6) return false;
                    // This is the same condition as iPointCount < iPointCountM elsewhere: the
                    // 4-byte stride when the display has fewer points than the device, otherwise
                    // the 2-byte stride.
                    if (Program.iPointCountM > Program.iPointCount)
                    {
                        for (int m = 0; m < Program.iPointCount; m++)
                        {
                            // ptsScan keeps the distance-scaled cosine and sine values directly,
                            // without PhysicsToScreen, unlike the zone-learning handler.
                            ptsScan[m].X = (float)((bDatasReturn[4 * m + 6] * 256 + bDatasReturn[4 * m + 7]) * Math.Cos((m * Program.dAngleResolution - 45) * Math.PI / 180));
                            ptsScan[m].Y = (float)((bDatasReturn[4 * m + 6] * 256 + bDatasReturn[4 * m + 7]) * Math.Sin((m * Program.dAngleResolution - 45) * Math.PI / 180));
                        }
                    }
                    else
                    {
                        for (int m = 0; m < Program.iPointCount; m++)
                        {
                            ptsScan[m].X = (float)((bDatasReturn[2 * m + 6] * 256 + bDatasReturn[2 * m + 7]) * Math.Cos((m * Program.dAngleResolution - 45) * Math.PI / 180));
                            ptsScan[m].Y = (float)((bDatasReturn[2 * m + 6] * 256 + bDatasReturn[2 * m + 7]) * Math.Sin((m * Program.dAngleResolution - 45) * Math.PI / 180));
                        }
                    }
                    // Invoke waits until Invalidate has run on the UI thread, so a mode change
                    // made there is visible to the check that follows.
                    myDelegateWithoutParameter = new DelegateWithoutParameter(delegate
                    {
                        picMain.Invalidate();
                    });
                    this.Invoke(myDelegateWithoutParameter);
                    // A new request goes out at once, so the contour keeps refreshing until the
                    // mode changes (a stop pressed during Invoke has already changed it).
                    if (iCommunictionMode == 6) serialPortBoundaryScan();
                    return false;
                }
                else
                {
                    // The contour request is always 8 bytes, so the resend uses a fixed 8 rather
                    // than iSendBytesCount.
                    serialPort1.DiscardInBuffer();
                    serialPort1.DiscardOutBuffer();
                    serialPort1.Write(bsnd, 0, 8);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Here the mode switch to 2 happens inside the UI delegate. Until Invoke runs it,
                // the mode is still 6.
                myDelegateWithoutParameter = new DelegateWithoutParameter(() =>
                {
                    iCommunictionMode = 2;
                    InitTools();
                    MessageBox.Show(ex.Message);
                });
                this.Invoke(myDelegateWithoutParameter);
                return true;
            }
        }

        /// <summary>
        /// 发送读轮廓指令
        /// </summary>
        private void serialPortBoundaryScan()
        {
            // Builds the 8-byte contour request in bsnd and sends it. The six command bytes are
            // 0xAA, 0xA4, two zero bytes and Program.iPointCountM - 1, followed by the two
            // checksum bytes from DoCheckSum. It also records the send length and expected reply
            // length that the handlers use for frame extraction and resends. Any exception is
            // swallowed, so a failed write sends nothing and reports nothing.
            try
            {
                // Each fresh request restarts both counters from 0.
                iSendCount = 0;
                iTimesToBreak = 0;
                byte[] bCommand = new byte[6];
                byte[] bCheckSum = new byte[2];
                bCommand[0] = 0xAA;
                bCommand[1] = 0xA4;
                bCommand[2] = 0;
                bCommand[3] = 0;
                // The point count minus one goes big-endian into bytes 4 and 5. For iPointCountM =
                // 300, the value 299 = 0x012B gives 0x01 and 0x2B.
                bCommand[4] = (byte)((Program.iPointCountM - 1) >> 8);
                bCommand[5] = (byte)(Program.iPointCountM - 1);
                // CopyTo fills bsnd bytes 0 to 5, and the checksum fills bytes 6 and 7. bsnd must
                // therefore hold at least 8 bytes.
                bCommand.CopyTo(bsnd, 0);
                // The checksum covers only the six command bytes, not itself.
                bCheckSum = DoCheckSum(bCommand);
                bsnd[6] = bCheckSum[0];
                bsnd[7] = bCheckSum[1];
                // Purging before writing keeps leftover bytes of an earlier reply from being taken
                // as part of this one.
                serialPort1.DiscardOutBuffer();
                serialPort1.DiscardInBuffer();
                iSendBytesCount = 8;
                // The expected reply is 2 bytes per device point plus 8. For iPointCountM = 300
                // that is 608 bytes, within the 1200-byte read buffer.
                iReceiveBytesCount = Program.iPointCountM * 2 + 8;
                serialPort1.Write(bsnd, 0, 8);
            }
            catch
            {

            }
        }

        /// <summary>
        /// 接收轮廓扫描通讯返回的数据
        /// </summary>
        /// <param name="bDatasHaveRead"></param>
        /// <returns></returns>
        private bool serialPortMiniBoundaryScan(byte[] bDatasHaveRead)
        {
            // Runs the zone-learning exchange in mode 5, staged by iProgressValue. Step 0 waits
            // for 0xA6 and then starts contour reads. Step 1 takes each 0xA8 contour, folds it
            // into the selected zone, saves, and asks for the next contour. Any later step waits
            // for 0xA9 and then returns to mode 2. Every wrong frame resends the last command.
            try
            {
                byte[] bDatasReturn = new byte[iReceiveBytesCount];//存储截取的返回数据
                for (int m = 0; m < bDatasHaveRead.Length - iReceiveBytesCount + 1; m++)
                {
                    if (bDatasHaveRead[m] == 0xAA)//首字节固定为0XAA
                    {
                        for (int n = 0; n < iReceiveBytesCount; n++)//将目标位置开始的几个字节复制到数组bDatasReturn中
                        {
                            bDatasReturn[n] = bDatasHaveRead[m + n];
                        }
                        break;
                    }
                }
                // Step 0 accepts only the 0xA6 reply to the start request.
                if (iProgressValue == 0)
                {
                    if (CheckData(bDatasReturn) && bDatasReturn[1] == 0xA6)//判断第二个字节是否为0XA6
                    {
                        // The step is set before the next request so the contour reply is routed
                        // to the step 1 branch.
                        iProgressValue = 1;
                        serialPortReadMiniBoundary();
                        return false;
                    }
                    else
                    {
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        serialPort1.Write(bsnd, 0, iSendBytesCount);
                        return false;
                    }
                }
                else if (iProgressValue == 1)
                {
                    // Step 1 accepts only 0xA8 frames carrying the contour.
                    if (CheckData(bDatasReturn) && bDatasReturn[1] == 0xA8)
                    {
                        // The point data is written into one of the working zone arrays, chosen by
                        // iFieldSelected.
                        serialPortGetMinBoundary(bDatasReturn);

                        // SerializeNow runs on the UI thread through Invoke. This thread waits for
                        // it, so the save finishes before the next contour is requested.
                        bPointsEdited = true;
                        myDelegateWithoutParameter = new DelegateWithoutParameter(() => { SerializeNow(); });
                        this.Invoke(myDelegateWithoutParameter);

                        // A stop pressed while the UI thread saved the zone has already sent A9.
                        if (iProgressValue == 1) serialPortReadMiniBoundary();
                        return false;
                    }
                    else
                    {
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        serialPort1.Write(bsnd, 0, iSendBytesCount);
                        return false;
                    }
                }
                else
                {
                    // Steps other than 0 and 1 accept only the 0xA9 reply, after which learning
                    // ends.
                    if (CheckData(bDatasReturn) && bDatasReturn[1] == 0xA9)
                    {
                        // Mode 2 is set before InitTools runs, so any reply that arrives meanwhile
                        // is only drained.
                        iCommunictionMode = 2;
                        myDelegateWithoutParameter = new DelegateWithoutParameter(delegate
                        {
                            InitTools();
                        });
                        this.Invoke(myDelegateWithoutParameter);
                        return false;
                    }
                    else
                    {
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        serialPort1.Write(bsnd, 0, iSendBytesCount);
                        return false;
                    }
                }
            }
            catch
            {
                // The dialog, the switch to mode 2 and InitTools all run on the UI thread. Invoke
                // holds this thread until the message box is closed.
                myDelegateWithoutParameter = new DelegateWithoutParameter(delegate
                {
                    MessageBox.Show(String.Format("最小轮廓扫描异常！"));
                    iCommunictionMode = 2;
                    InitTools();
                });
                this.Invoke(myDelegateWithoutParameter);
                return true;
            }

        }

        /// <summary>
        /// 轮廓扫描数据处理
        /// </summary>
        /// <param name="bDatasHaveRead"></param>
        private void serialPortGetMinBoundary(byte[] bDatasHaveRead)
        {
            // Turns one contour frame into the working array of the selected zone. For each
            // display point, it reads a big-endian distance at a 2-byte stride and clamps it to
            // that zone's distance limit. It then converts it from polar form at m *
            // dAngleResolution - 45 degrees and stores it in screen coordinates through
            // PhysicsToScreen. A failure shows a message and leaves the points already written in
            // place.
            try
            {
                int i = 0;
                for (int m = 0; m < Program.iPointCount; m++)
                {
                    // The stride here is always 2 bytes, whatever the relation of iPointCount to
                    // iPointCountM.
                    i = bDatasHaveRead[2 * m + 6] * 256 + bDatasHaveRead[2 * m + 7];
                    // iFieldSelected 0 fills pProtectField and 1 fills pAlarmField; any other
                    // value fills pProtectZone3.
                    if (iFieldSelected == 0)
                    {
                        // A reading above the limit is cut to the limit, truncated to an int. With
                        // a limit of 4000.7, a reading of 5000 becomes 4000, while a reading of
                        // 3000 is kept.
                        if (i > Program.dLaserZone1Distance)
                        {
                            i = (int)Program.dLaserZone1Distance;
                        }
                        PointF pF = new PointF((float)(i * Math.Cos((m * Program.dAngleResolution - 45) * Math.PI / 180)), (float)(i * Math.Sin((m * Program.dAngleResolution - 45) * Math.PI / 180)));
                        // Unlike ptsScan, these points are stored in screen coordinates.
                        pProtectField[m] = PhysicsToScreen(pF);
                    }
                    else if (iFieldSelected == 1)
                    {
                        if (i > Program.dLaserZone2Distance)
                        {
                            i = (int)Program.dLaserZone2Distance;
                        }
                        PointF pF = new PointF((float)(i * Math.Cos((m * Program.dAngleResolution - 45) * Math.PI / 180)), (float)(i * Math.Sin((m * Program.dAngleResolution - 45) * Math.PI / 180)));
                        pAlarmField[m] = PhysicsToScreen(pF);
                    }
                    else
                    {
                        if (i > Program.dLaserZone3Distance)
                        {
                            i = (int)Program.dLaserZone3Distance;
                        }
                        PointF pF = new PointF((float)(i * Math.Cos((m * Program.dAngleResolution - 45) * Math.PI / 180)), (float)(i * Math.Sin((m * Program.dAngleResolution - 45) * Math.PI / 180)));
                        pProtectZone3[m] = PhysicsToScreen(pF);
                    }
                }
            }
            catch
            {
                // Points before the failing index already hold new values and later points keep
                // their old ones. The dialog runs on the UI thread through Invoke.
                myDelegateWithoutParameter = new DelegateWithoutParameter(() => { MessageBox.Show(this, "最小轮廓数据处理异常"); });
                this.Invoke(myDelegateWithoutParameter);
            }
        }

        #endregion

      

    }
}
