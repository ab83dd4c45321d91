/*
 * Runs request-and-reply exchanges with a device over serialPort1 and handles a few form events.
 * DeviceInfoQuery and DeviceTypeQuery build an 8-byte frame in the shared buffer bsnd, record the
 * send length and the expected reply length in iSendBytesCount and iReceiveBytesCount, and write
 * the frame. Either ReceiveAndSendThread on a worker thread or timer4_Tick on the UI thread then
 * polls the port and picks a handler by iCommunictionMode. Both resend bsnd after about ten quiet
 * polls and count resends in iTimesToBreak; past five resends they close the port and reset the
 * UI. The remaining methods cancel a half-drawn point on Escape, copy restart settings into ps and
 * mark them unsaved, and dispose the form.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.Windows.Forms;

namespace PRIVITIA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Starts a new exchange. It clears the three retry counters shared with the polling loop,
        /// so an earlier exchange's counts cannot cause an early timeout. It then writes one 8-byte
        /// frame: a fixed 6-byte header followed by the two bytes DoCheckSum returns. serialPort1
        /// must already be open, because SerialPort.Write throws InvalidOperationException on a
        /// closed port. bsnd must hold at least 8 bytes.
        /// </summary>
        private void DeviceInfoQuery()
        {
            iSendCount = 0;
            iTimesToBreak = 0;
            iCount = 0;
            //打包CMD_READ_DEVICE_INFO及信息SUM校验位
            byte[] bSum = new byte[2];
            // The six header bytes are placed in their own array so the checksum covers only bytes
            // 0 to 5. The header is then copied into the first six bytes of bsnd.
            byte[] bCmdheadAddrLen = new byte[6];

            bCmdheadAddrLen[0] = 0xAA;
            bCmdheadAddrLen[1] = 0xF0;
            bCmdheadAddrLen[2] = 0xFA;
            bCmdheadAddrLen[3] = 0xA5;
            bCmdheadAddrLen[4] = 0x5A;
            bCmdheadAddrLen[5] = 0xAA;
            bCmdheadAddrLen.CopyTo(bsnd, 0);
            bSum = DoCheckSum(bCmdheadAddrLen);

            // Only the first two bytes of the checksum result are used. They fill bytes 6 and 7,
            // which brings the frame to 8 bytes.
            bsnd[6] = bSum[0];
            bsnd[7] = bSum[1];

            // The polling loop uses these two values later. It resends iSendBytesCount bytes from
            // bsnd, which here is the same 8-byte frame. It waits until iReceiveBytesCount bytes
            // are waiting, which here is 8 + 128 = 136.
            iSendBytesCount = 8;
            iReceiveBytesCount = 8 + 128;
            serialPort1.Write(bsnd, 0, 8);//发送数据
        }
        /// <summary>
        /// Builds and sends an 8-byte frame the same way as DeviceInfoQuery, but with a different
        /// header and an 8-byte expected reply. It resets iSendCount and iTimesToBreak but leaves
        /// iCount as it is.
        /// </summary>
        private void DeviceTypeQuery()
        {
            iSendCount = 0;
            iTimesToBreak = 0;

            //打包CMD_READ_DEVICE_INFO及信息SUM校验位
            byte[] bSum = new byte[2];
            // A new byte array starts zero-filled. Header bytes 2, 4 and 5 are never set here, so
            // they go out as zero and the checksum is computed over them as zero.
            byte[] bCmdheadAddrLen = new byte[6];

            bCmdheadAddrLen[0] = 0xAA;
            bCmdheadAddrLen[1] = 0xA5;
            bCmdheadAddrLen[3] = 0x50;
            bCmdheadAddrLen.CopyTo(bsnd, 0);
            bSum = DoCheckSum(bCmdheadAddrLen);

            bsnd[6] = bSum[0];
            bsnd[7] = bSum[1];

            iSendBytesCount = 8;
            iReceiveBytesCount = 8;
            serialPort1.Write(bsnd, 0, 8);//发送数据
        }

        /// <summary>
        /// Runs on a worker thread until a handler returns true, the device is unplugged, the retry
        /// limit is passed or an exception occurs. Each pass checks bUsbOut, raises iSendCount, and
        /// then, depending on the mode, either resends or waits for a reply and hands it to a
        /// handler. Controls are touched only through this.Invoke, because this method does not run
        /// on the UI thread.
        /// </summary>
        private void ReceiveAndSendThread()
        {
            Boolean bExit = false;
            try
            {
				while(!bExit)
               {
                    // If bUsbOut is set, the loop ends after putting the tools back in their
                    // starting state on the UI thread. Mode 10 also shows a message first. Either
                    // way iCommunictionMode ends at 0.
                    if (bUsbOut)
                    {
                        if (iCommunictionMode == 10)
                        {
                            iCommunictionMode = 0;
                            myDelegateWithoutParameter = delegate { MessageBox.Show("串口拔出，通信终止！"); InitTools(); };
                            this.Invoke(myDelegateWithoutParameter);
                            break;
                        }
                        else
                        {
                            iCommunictionMode = 0;
                            myDelegateWithoutParameter = delegate { InitTools(); };
                            this.Invoke(myDelegateWithoutParameter);
                            break;
                        }
                    }

                    // iSendCount counts polls since the last resend. Once it passes 10, the active
                    // case resends instead of reading.
                    iSendCount++; // 发送计数器的值
                    // A fresh 4096-byte buffer is made on each pass, so bytes past what was read
                    // stay zero for the handler. If more than 4096 bytes are waiting,
                    // SerialPort.Read throws ArgumentException, and the general catch below ends
                    // the thread.
                    byte[] bDatasHaveRead = new byte[4096];
                    int iHaveReadBytes = serialPort1.BytesToRead;

                    switch (iCommunictionMode)
                    {
                        case 1:
                            {
                                // Mode 1 retry rule: when no reply has been handled, the resend
                                // happens on the eleventh pass. iTimesToBreak rises by one each
                                // time, so the sixth resend makes it 6 and the failure block below
                                // runs. Each waiting pass takes up to 10 × 10 ms, about 0.1 s, so
                                // giving up takes roughly 10 × 0.1 s × 6 ≈ 6 s.
                                if (iSendCount > 10)
                                {
                                    iSendCount = 0;
                                    iTimesToBreak++;
                                    // Both buffers are emptied before the resend so that a late
                                    // fragment of an older reply is not mixed into the new one.
                                    serialPort1.DiscardInBuffer();
                                    serialPort1.DiscardOutBuffer();
                                    serialPort1.Write(bsnd, 0, iSendBytesCount);
                                }
                                else
                                {
                                    // Polls every 10 ms until the expected number of bytes is
                                    // waiting or ten polls have passed. After that, whatever has
                                    // arrived is read, even if it is short.
                                    while (iHaveReadBytes < iReceiveBytesCount && iCount < 10)//判断将数据读入是否完毕
                                    {
                                        System.Threading.Thread.Sleep(10);
                                        iHaveReadBytes = serialPort1.BytesToRead;
                                        iCount++;
                                    }
                                    // iCount is a field shared by every case, so it must go back
                                    // to 0 after each wait. Otherwise the next wait would end at
                                    // once.
                                    iCount = 0;
                                    // Only in mode 1 is the buffer replaced with one sized from
                                    // the current BytesToRead, so serialPortBuildConnection gets
                                    // an array close to the received length rather than 4096
                                    // bytes.
                                    bDatasHaveRead = new byte[serialPort1.BytesToRead];
                                    serialPort1.Read(bDatasHaveRead, 0, iHaveReadBytes);
                                    // The Boolean that serialPortBuildConnection returns decides
                                    // whether the loop ends after this pass.
                                    bExit = serialPortBuildConnection(bDatasHaveRead);
                                }
                            }
                            break;
                        case 2:
                            {
                                // Mode 2 does no I/O. It sleeps 100 ms and keeps both counters at
                                // zero, so a stay in this mode never builds toward a timeout.
                                System.Threading.Thread.Sleep(100);
                                iSendCount = 0;
                                iTimesToBreak = 0;
                            }
                            break;
                        case 3:
                            {
                                // When bShow is false, each pass in mode 3 is slowed by one extra
                                // 100 ms sleep, but the pass still goes on.
                                if (!bShow)
                                {
                                    System.Threading.Thread.Sleep(100);
                                }
                                if (iSendCount > 10)
                                {
                                    iSendCount = 0;
                                    iTimesToBreak++;
                                    serialPort1.DiscardOutBuffer();
                                    serialPort1.DiscardInBuffer();
                                    serialPort1.Write(bsnd, 0, iSendBytesCount);
                                }
                                else
                                {
                                    while (iHaveReadBytes < iReceiveBytesCount && iCount < 10)//判断将数据读入是否完毕
                                    {
                                        System.Threading.Thread.Sleep(10);
                                        iCount++;
                                        iHaveReadBytes = serialPort1.BytesToRead;
                                    }
                                    iCount = 0;
                                    // Unlike mode 1, the read goes into the fixed 4096-byte
                                    // buffer. serialPortDownload gets iHaveReadBytes bytes
                                    // followed by zeros.
                                    serialPort1.Read(bDatasHaveRead, 0, iHaveReadBytes);
                                    serialPortDownload(bDatasHaveRead);
                                }
                            }
                            break;
                        case 4:
                            {
                                // Mode 4 blocks the worker thread until bShow becomes true. The
                                // retry counters are not raised during this wait.
                                while (!bShow)
                                {
                                    System.Threading.Thread.Sleep(100);
                                }
                                if (iSendCount > 10)
                                {
                                    iSendCount = 0;
                                    iTimesToBreak++;
                                    serialPort1.DiscardInBuffer();
                                    serialPort1.DiscardOutBuffer();
                                    serialPort1.Write(bsnd, 0, iSendBytesCount);
                                }
                                else
                                {
                                    while (iHaveReadBytes < iReceiveBytesCount && iCount < 10)//判断将数据读入是否完毕
                                    {
                                        // While iProgressValue is below 68, each wait poll lasts
                                        // 10 ms, so a full wait is about 0.1 s. From 68 on, each
                                        // poll lasts 100 ms, so a full wait is about 1 s.
                                        if (iProgressValue < 68)
                                        {
                                            System.Threading.Thread.Sleep(10);
                                        }
                                        else
                                        {
                                            System.Threading.Thread.Sleep(100);
                                        }
                                        iCount++;
                                        iHaveReadBytes = serialPort1.BytesToRead;
                                    }
                                    iCount = 0;
                                    serialPort1.Read(bDatasHaveRead, 0, iHaveReadBytes);
                                    serialPortUpload(bDatasHaveRead);
                                }
                            }
                            break;
                        case 5:
                            {
                                if (iSendCount > 10)
                                {
                                    iTimesToBreak++;
                                    iSendCount = 0;
                                    serialPort1.DiscardInBuffer();
                                    serialPort1.DiscardOutBuffer();
                                    serialPort1.Write(bsnd, 0, iSendBytesCount);
                                }
                                else
                                {
                                    while (iHaveReadBytes < iReceiveBytesCount && iCount < 10)//判断将数据读入是否完毕
                                    {
                                        // The short 10 ms polls apply only when iProgressValue is
                                        // 0 or 2. Every other value uses 100 ms polls.
                                        if (iProgressValue == 0 || iProgressValue == 2)
                                        {
                                            System.Threading.Thread.Sleep(10);
                                        }
                                        else
                                        {
                                            System.Threading.Thread.Sleep(100);
                                        }
                                        iCount++;
                                        iHaveReadBytes = serialPort1.BytesToRead;
                                    }
                                    iCount = 0;
                                    serialPort1.Read(bDatasHaveRead, 0, iHaveReadBytes);
                                    serialPortMiniBoundaryScan(bDatasHaveRead);
                                }
                            }
                            break;
                        case 6:
                            {
                                if (iSendCount > 10)
                                {
                                    iSendCount = 0;
                                    iTimesToBreak++;
                                    serialPort1.DiscardInBuffer();
                                    serialPort1.DiscardOutBuffer();
                                    serialPort1.Write(bsnd, 0, iSendBytesCount);
                                }
                                else
                                {
                                    // Mode 6 always waits with 100 ms polls, up to about 1 s per
                                    // pass.
                                    while (iHaveReadBytes < iReceiveBytesCount && iCount < 10)//判断将数据读入是否完毕
                                    {
                                        System.Threading.Thread.Sleep(100);
                                        iCount++;
                                        iHaveReadBytes = serialPort1.BytesToRead;
                                    }
                                    iCount = 0;
                                    serialPort1.Read(bDatasHaveRead, 0, iHaveReadBytes);
                                    serialPortBoundaryScanDataHandle(bDatasHaveRead);
                                }
                            }
                            break;
                        case 7:
                            {
                                // Mode 7 follows the same pattern as mode 4: it blocks until bShow
                                // is true and switches to slower polls from progress 68. It passes
                                // the reply to serialPortRealTimeDetectReadConfig.
                                while (!bShow)
                                {
                                    System.Threading.Thread.Sleep(100);
                                }
                                if (iSendCount > 10)
                                {
                                    iSendCount = 0;
                                    iTimesToBreak++;
                                    serialPort1.DiscardInBuffer();
                                    serialPort1.DiscardOutBuffer();
                                    serialPort1.Write(bsnd, 0, iSendBytesCount);
                                }
                                else
                                {
                                    while (iHaveReadBytes < iReceiveBytesCount && iCount < 10)//判断将数据读入是否完毕
                                    {
                                        if (iProgressValue < 68)
                                        {
                                            System.Threading.Thread.Sleep(10);
                                        }
                                        else
                                        {
                                            System.Threading.Thread.Sleep(100);
                                        }
                                        iCount++;
                                        iHaveReadBytes = serialPort1.BytesToRead;
                                    }
                                    iCount = 0;
                                    serialPort1.Read(bDatasHaveRead, 0, iHaveReadBytes);
                                    serialPortRealTimeDetectReadConfig(bDatasHaveRead);
                                }
                            }
                            break;
                        case 8:
                            {
                                if (iSendCount > 10)
                                {
                                    iSendCount = 0;
                                    iTimesToBreak++;
                                    serialPort1.DiscardInBuffer();
                                    serialPort1.DiscardOutBuffer();
                                    // This case resends a fixed 8 bytes rather than
                                    // iSendBytesCount.
                                    serialPort1.Write(bsnd, 0, 8);
                                }
                                else
                                {
                                    while (iHaveReadBytes < iReceiveBytesCount && iCount < 10)//判断将数据读入是否完毕
                                    {
                                        // Short 10 ms polls are used only at progress 0 or 1, and
                                        // 100 ms polls after that.
                                        if (iProgressValue == 0 || iProgressValue == 1)
                                        {
                                            System.Threading.Thread.Sleep(10);
                                        }
                                        else
                                        {
                                            System.Threading.Thread.Sleep(100);
                                        }
                                        iCount++;
                                        iHaveReadBytes = serialPort1.BytesToRead;
                                    }
                                    iCount = 0;
                                    serialPort1.Read(bDatasHaveRead, 0, iHaveReadBytes);
                                    serialPortRealTimeDetectDataHandle(bDatasHaveRead);
                                }
                            }
                            break;
                        case 9:
                            {
                                // Mode 9 does not resend. After more than ten passes with no
                                // result it returns to mode 2, clears iTimesToBreak and reports
                                // the failure on the UI thread. On the next pass, mode 2 then sets
                                // iSendCount back to 0.
                                if (iSendCount > 10)
                                {
                                    serialPort1.DiscardOutBuffer();
                                    serialPort1.DiscardInBuffer();
                                    iCommunictionMode = 2;
                                    iTimesToBreak = 0;
                                    myDelegateWithoutParameter = delegate { InitTools(); MessageBox.Show("设备断开失败！"); };
                                    this.Invoke(myDelegateWithoutParameter);
                                }
                                else
                                {
                                    while (iHaveReadBytes < iReceiveBytesCount && iCount < 10)//判断将数据读入是否完毕
                                    {
                                        System.Threading.Thread.Sleep(10);
                                        iHaveReadBytes = serialPort1.BytesToRead;
                                        iCount++;
                                    }
                                    iCount = 0;
                                    serialPort1.Read(bDatasHaveRead, 0, iHaveReadBytes);
                                    // The loop ends if serialPortDisconnect returns true.
                                    bExit = serialPortDisconnect(bDatasHaveRead);
                                }
                            }
                            break;
                        case 10:
                            {
                                // Mode 10 gives up the same way as mode 9: no resend, a return to
                                // mode 2 and a message. Its replies go to
                                // serialPortWindowsCalibrateAndSignalRead, whose return value is
                                // ignored here.
                                if (iSendCount > 10)
                                {
                                    serialPort1.DiscardOutBuffer();
                                    serialPort1.DiscardInBuffer();
                                    iTimesToBreak = 0;
                                    iSendCount = 0;
                                    iCommunictionMode = 2;
                                    myDelegateWithoutParameter = delegate { InitTools(); MessageBox.Show("窗口检测失败！"); };
                                    this.Invoke(myDelegateWithoutParameter);
                                }
                                else
                                {
                                    while (iHaveReadBytes < iReceiveBytesCount && iCount < 10)//判断将数据读入是否完毕
                                    {
                                        System.Threading.Thread.Sleep(10);
                                        iHaveReadBytes = serialPort1.BytesToRead;
                                        iCount++;
                                    }
                                    iCount = 0;
                                    serialPort1.Read(bDatasHaveRead, 0, iHaveReadBytes);
                                    serialPortWindowsCalibrateAndSignalRead(bDatasHaveRead);
                                }
                            }
                            break;
                        default:
                            break;
                    }

                    // A handler that returned true ends the loop before the timeout check, so a
                    // completed exchange is never reported as a failure.
                    if (bExit) break;

                    // 如果连续5个单位时间之内串口都没有数据，则判断为通信异常
                    if (iTimesToBreak > 5)
                    {
                        // Runs after the sixth resend. It ends the loop, clears the counters and
                        // the stored port name, and closes the port if it is still open.
                        bExit = true;
                        iSendCount = 0;
                        iTimesToBreak = 0;
                        strRadarSerialPortName = "";
                        if (serialPort1.IsOpen)
                        {
                            serialPort1.Close();
                        }
                        // The reaction depends on the mode at the moment of failure. Mode 1 shows
                        // a message box owned by this form. Modes 3, 4 and 7 show nothing here and
                        // instead set bOverTime and strTranslateResult. All other modes reset the
                        // tools, refresh the views and show a message.
                        if (iCommunictionMode == 1)
                        {
                            iCommunictionMode = 0;
                            myDelegateWithoutParameter = delegate { InitTools(); MessageBox.Show(this,"设备连接失败！"); };
                            this.Invoke(myDelegateWithoutParameter);
                        }
                        else if (iCommunictionMode == 3 || iCommunictionMode == 4 || iCommunictionMode == 7)
                        {
                            bOverTime = true;
                            iCommunictionMode = 0;
                            strTranslateResult = "传输延时！";
                        }
                        else
                        {
                            iCommunictionMode = 0;
                            myDelegateWithoutParameter = delegate { InitTools(); AllViewWindowsRefresh(); MessageBox.Show("通信异常！"); };
                            this.Invoke(myDelegateWithoutParameter);
                        }
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)        //异常处理
            {
                // A ThreadAbortException ends the thread without touching the mode, the port or
                // the UI.
                return;
            }
            catch (System.Exception ex)
            {
                // Any other exception sets the mode to 0 first, so that other code reading
                // iCommunictionMode stops treating the link as active.
                iCommunictionMode = 0;
                try
                {
                    if (serialPort1.IsOpen)
                    {
                        serialPort1.Close();
                    }
                    // Invoke throws once the form is closed; the thread then ends quietly.
                    myDelegateWithoutParameter = delegate { InitTools(); MessageBox.Show(ex.Message); };
                    this.Invoke(myDelegateWithoutParameter);
                }
                catch (System.Exception)
                {
                }
                return;
            }
        }


        /// <summary>
        /// Handles one reply during the calibration and signal-read exchange. It finds the first
        /// 0xAA byte from which a full frame of iReceiveBytesCount bytes fits and copies that frame
        /// into bHead. If the frame fails CheckData, it resends the last request. Otherwise it
        /// advances the exchange according to iProgressValue. It always returns false.
        /// </summary>
        private Boolean serialPortWindowsCalibrateAndSignalRead(byte[] bDatasHaveRead)
        {
            Boolean bExit = false;
            byte[] bHead = new byte[iReceiveBytesCount];
            // The bound keeps the copied frame inside the buffer. With 4096 bytes and an 8-byte
            // frame, i runs from 0 to 4088, and the last frame ends at index 4095. If no 0xAA is
            // found, or the buffer is shorter than a frame, bHead stays zero-filled and goes to
            // CheckData as it is.
            for (int i = 0; i < (bDatasHaveRead.Length - iReceiveBytesCount + 1); i++)
            {
                if (bDatasHaveRead[i] == 0xAA)
                {
                    for (int m = 0; m < iReceiveBytesCount; m++)
                    {
                        bHead[m] = bDatasHaveRead[i + m];
                    }
                    break;
                }
            }
            if (CheckData(bHead))
            {
                // At progress 0 the reply selects the next step. The 0xcc code moves to progress 1
                // and starts the first read. Any other valid reply calls WindowJiaozhun instead.
                if (iProgressValue == 0)
                {
                    if (bHead[1] == 0xcc)       // read request
                    {
                        iProgressValue = 1;
                        ReadSignalAmplitude(1);
                    }
                    else
                    {
                        WindowJiaozhun();
                    }
                }
                else if (iProgressValue == 1)
                {
                    // At progress 1 there are four replies in sequence, 0x71 to 0x74. Each one
                    // stores four bytes taken from frame positions 2 to 5 and then requests the
                    // next index. For example, 0x71 fills iADCBase[0..3] and calls
                    // ReadSignalAmplitude(2). 0x74 fills iADC[4..7] and finishes the sequence. Any
                    // other code is ignored.
                    switch (bHead[1])
                    {
                        case 0x71:
                            {
                                iADCBase[0] = bHead[2];
                                iADCBase[1] = bHead[3];
                                iADCBase[2] = bHead[4];
                                iADCBase[3] = bHead[5];
                                ReadSignalAmplitude(2);
                            }
                            break;
                        case 0x72:
                            {
                                iADCBase[4] = bHead[2];
                                iADCBase[5] = bHead[3];
                                iADCBase[6] = bHead[4];
                                iADCBase[7] = bHead[5];
                                ReadSignalAmplitude(3);
                            }
                            break;
                        case 0x73:
                            {
                                iADC[0] = bHead[2];
                                iADC[1] = bHead[3];
                                iADC[2] = bHead[4];
                                iADC[3] = bHead[5];
                                ReadSignalAmplitude(4);
                            }
                            break;
                        case 0x74:
                            {
                                iADC[4] = bHead[2];
                                iADC[5] = bHead[3];
                                iADC[6] = bHead[4];
                                iADC[7] = bHead[5];
                                // The final step sets bReadAdcDone and then, on the UI thread,
                                // returns to mode 2 and resets the tools. This stops further
                                // polling in mode 10.
                                bReadAdcDone = true;
                                myDelegateWithoutParameter = delegate { iCommunictionMode = 2; InitTools(); };
                                this.Invoke(myDelegateWithoutParameter);
                            }
                            break;
                        default:
                            break;
                    }
                }

            }
            else
            {
                // A frame that fails the check is not kept. The port buffers are cleared and the
                // last request in bsnd is sent again with its recorded length.
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
                serialPort1.Write(bsnd, 0, iSendBytesCount);
            }
            return bExit;
        }

        /// <summary>
        /// A polling loop driven by a timer instead of a thread. It runs on the UI thread, so it
        /// calls InitTools and MessageBox directly without Invoke. Apart from mode 1, it chooses
        /// the expected reply size from the mode and progress instead of from iReceiveBytesCount.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e) // 操作计时器
        {
            try
            {
                iSendCount++;
                byte[] bDatasHaveRead = new byte[4096];
                int iHaveReadBytes = serialPort1.BytesToRead;
                // If more than 4096 bytes are waiting, this tick is skipped so that Read cannot
                // overflow the buffer. The data stays queued for a later tick, but iSendCount has
                // already gone up.
                if (iHaveReadBytes > 4096)
                {
                    return;
                }
                switch (iCommunictionMode)
                {
                    case 1:   // serialPortBuildConnection
                        {
                            // Mode 1 never resends here. Once iSendCount passes 10, each tick
                            // raises iTimesToBreak. If nothing else resets the counters, ticks 11
                            // through 16 bring it to 6, and the failure block runs on tick 16.
                            if (iSendCount > 10)
                            {
                                iTimesToBreak++;
                            }
                            serialPort1.Read(bDatasHaveRead, 0, iHaveReadBytes);//注意：不判断数据是否完全读入到串口
                            serialPortBuildConnection(bDatasHaveRead);//处理已接收到的数据
                        }
                        break;
                    case 2:   // onLine
                        {
                            // In mode 2, whatever arrives is read and then the rest of the buffer
                            // is dropped, so stale bytes do not reach the next exchange.
                            serialPort1.Read(bDatasHaveRead, 0, iHaveReadBytes);
                            serialPort1.DiscardInBuffer();
                        }
                        break;
                    case 3:   // serialPortDownload
                        {
                            if (!bShow)
                            {
                                System.Threading.Thread.Sleep(100);
                            }
                            if (iSendCount > 10)
                            {
                                iSendCount = 0;
                                iTimesToBreak++;
                                serialPort1.DiscardOutBuffer();
                                serialPort1.DiscardInBuffer();
                                // The resend length follows the operation and the progress. In
                                // operation modes 0 and 1, progress 19 to 50 resends 1086 bytes
                                // and other progress values resend 8. In other operation modes the
                                // 1086-byte range runs from 19 to 66. For example, progress 60
                                // resends 8 bytes in mode 0 but 1086 bytes in mode 2.
                                if (iOperateMode == 0 || iOperateMode == 1)
                                {
                                    if (iProgressValue < 19)
                                    {
                                        serialPort1.Write(bsnd, 0, 8);
                                    }
                                    else if (iProgressValue < 51)
                                    {
                                        serialPort1.Write(bsnd, 0, 1086);
                                    }
                                    else
                                    {
                                        serialPort1.Write(bsnd, 0, 8);
                                    }
                                }
                                else
                                {
                                    if (iProgressValue < 19)
                                    {
                                        serialPort1.Write(bsnd, 0, 8);
                                    }
                                    else if (iProgressValue < 67)
                                    {
                                        serialPort1.Write(bsnd, 0, 1086);
                                    }
                                    else
                                    {
                                        serialPort1.Write(bsnd, 0, 8);
                                    }
                                }
                            }
                            else
                            {
                                while (iHaveReadBytes < 8 && iCount < 10)//判断将数据读入是否完毕
                                {
                                    System.Threading.Thread.Sleep(10);
                                    iCount++;
                                    iHaveReadBytes = serialPort1.BytesToRead;
                                }
                                iCount = 0;
                                serialPort1.Read(bDatasHaveRead, 0, iHaveReadBytes);
                                // Operation modes 0 and 1 use serialPortDownload1. All others use
                                // serialPortDownload.
                                if (iOperateMode == 0 || iOperateMode == 1)
                                {
                                    serialPortDownload1(bDatasHaveRead);
                                }
                                else
                                {
                                    serialPortDownload(bDatasHaveRead);
                                }
                            }
                        }
                        break;
                    case 4:   // uploading
                        {
                            while (!bShow)
                            {
                                System.Threading.Thread.Sleep(100);
                            }
                            if (iSendCount > 10)
                            {
                                iSendCount = 0;
                                iTimesToBreak++;
                                serialPort1.DiscardInBuffer();
                                serialPort1.DiscardOutBuffer();
                                serialPort1.Write(bsnd, 0, 8);
                            }
                            else
                            {
                                // Below progress 67 the tick expects an 8-byte reply and polls
                                // every 10 ms. From 67 on it expects 1086 bytes and polls every
                                // 100 ms, so a tick can wait up to about 1 s.
                                if (iProgressValue < 67)
                                {
                                    while (iHaveReadBytes < 8 && iCount < 10)//判断将数据读入是否完毕
                                    {
                                        System.Threading.Thread.Sleep(10);
                                        iCount++;
                                        iHaveReadBytes = serialPort1.BytesToRead;
                                    }
                                }
                                else
                                {
                                    while (iHaveReadBytes < 1086 && iCount < 10)//判断将数据读入是否完毕
                                    {
                                        System.Threading.Thread.Sleep(100);
                                        iCount++;
                                        iHaveReadBytes = serialPort1.BytesToRead;
                                    }
                                }
                                iCount = 0;
                                serialPort1.Read(bDatasHaveRead, 0, iHaveReadBytes);
                                serialPortUpload(bDatasHaveRead);
                            }
                        }
                        break;
                    case 5:  // serialPortMiniBoundaryScan
                        {
                            // In modes 5 and 6, iSendCount is not reset here when a resend
                            // happens.
                            if (iSendCount > 10)
                            {
                                iTimesToBreak++;
                                serialPort1.DiscardInBuffer();
                                serialPort1.DiscardOutBuffer();
                                serialPort1.Write(bsnd, 0, 8);
                            }
                            else
                            {
                                // Progress 0 or 2 expects an 8-byte reply. Every other value waits
                                // for 1090 bytes with 100 ms polls.
                                if (iProgressValue == 0 || iProgressValue == 2)
                                {
                                    while (iHaveReadBytes < 8 && iCount < 10)//判断将数据读入是否完毕
                                    {
                                        System.Threading.Thread.Sleep(10);
                                        iCount++;
                                        iHaveReadBytes = serialPort1.BytesToRead;
                                    }
                                }
                                else
                                {
                                    while (iHaveReadBytes < 1090 && iCount < 10)//判断将数据读入是否完毕
                                    {
                                        System.Threading.Thread.Sleep(100);
                                        iCount++;
                                        iHaveReadBytes = serialPort1.BytesToRead;
                                    }
                                }
                                iCount = 0;
                                serialPort1.Read(bDatasHaveRead, 0, iHaveReadBytes);
                                serialPortMiniBoundaryScan(bDatasHaveRead);
                            }
                        }
                        break;
                    case 6:  // serialPortBoundaryScanDataHandle
                        {
                            if (iSendCount > 10)
                            {
                                iTimesToBreak++;
                                serialPort1.DiscardInBuffer();
                                serialPort1.DiscardOutBuffer();
                                serialPort1.Write(bsnd, 0, 8);
                            }
                            else
                            {
                                while (iHaveReadBytes < 1090 && iCount < 10)//判断将数据读入是否完毕
                                {
                                    System.Threading.Thread.Sleep(100);
                                    iCount++;
                                    iHaveReadBytes = serialPort1.BytesToRead;
                                }
                                iCount = 0;
                                serialPort1.Read(bDatasHaveRead, 0, iHaveReadBytes);
                                serialPortBoundaryScanDataHandle(bDatasHaveRead);
                            }
                        }
                        break;
                    case 7:  // serialPortRealTimeDetectReadConfig
                        {
                            while (!bShow)
                            {
                                System.Threading.Thread.Sleep(100);
                            }
                            if (iSendCount > 10)
                            {
                                iSendCount = 0;
                                iTimesToBreak++;
                                serialPort1.DiscardInBuffer();
                                serialPort1.DiscardOutBuffer();
                                serialPort1.Write(bsnd, 0, 8);
                            }
                            else
                            {
                                // Uses the same thresholds as mode 4: 8 bytes below progress 67
                                // and 1086 bytes from 67 on.
                                if (iProgressValue < 67)
                                {
                                    while (iHaveReadBytes < 8 && iCount < 10)//判断将数据读入是否完毕
                                    {
                                        System.Threading.Thread.Sleep(10);
                                        iCount++;
                                        iHaveReadBytes = serialPort1.BytesToRead;
                                    }
                                }
                                else
                                {
                                    while (iHaveReadBytes < 1086 && iCount < 10)//判断将数据读入是否完毕
                                    {
                                        System.Threading.Thread.Sleep(100);
                                        iCount++;
                                        iHaveReadBytes = serialPort1.BytesToRead;
                                    }
                                }
                                iCount = 0;
                                serialPort1.Read(bDatasHaveRead, 0, iHaveReadBytes);
                                serialPortRealTimeDetectReadConfig(bDatasHaveRead);
                            }
                        }
                        break;
                    case 8:  // serialPortRealTimeDetectDataHandle
                        {
                            if (iSendCount > 10)
                            {
                                iSendCount = 0;
                                iTimesToBreak++;
                                serialPort1.DiscardInBuffer();
                                serialPort1.DiscardOutBuffer();
                                serialPort1.Write(bsnd, 0, 8);
                            }
                            else
                            {
                                // Progress 0 or 1 expects an 8-byte reply. Later steps expect 1090
                                // bytes.
                                if (iProgressValue == 0 || iProgressValue == 1)
                                {
                                    while (iHaveReadBytes < 8 && iCount < 10)//判断将数据读入是否完毕
                                    {
                                        System.Threading.Thread.Sleep(10);
                                        iCount++;
                                        iHaveReadBytes = serialPort1.BytesToRead;
                                    }
                                }
                                else
                                {
                                    while (iHaveReadBytes < 1090 && iCount < 10)//判断将数据读入是否完毕
                                    {
                                        System.Threading.Thread.Sleep(100);
                                        iCount++;
                                        iHaveReadBytes = serialPort1.BytesToRead;
                                    }
                                }
                                iCount = 0;
                                serialPort1.Read(bDatasHaveRead, 0, iHaveReadBytes);
                                serialPortRealTimeDetectDataHandle(bDatasHaveRead);
                            }
                        }
                        break;
                    case 9:  // serialPortDisconnect
                        {
                            if (iSendCount > 10)
                            {
                                // When mode 9 gives up, the timer stops, the mode returns to 2 and
                                // a message is shown. The read and the serialPortDisconnect call
                                // below still run in this same tick.
                                timer4.Enabled = false;
                                serialPort1.DiscardOutBuffer();
                                serialPort1.DiscardInBuffer();
                                iCommunictionMode = 2;
                                InitTools();
                                MessageBox.Show("断开设备失败！");
                            }
                            serialPort1.Read(bDatasHaveRead, 0, iHaveReadBytes);
                            serialPortDisconnect(bDatasHaveRead);
                        }
                        break;
                    default:
                        break;
                }
                // Past five resends, the timer stops and the port is closed. Modes 3, 4 and 7 only
                // set bOverTime and keep their mode value. All other modes go to 0, reset the
                // tools and views, and show a message.
                if (iTimesToBreak > 5)
                {
                    timer4.Enabled = false;
                    iSendCount = 0;
                    iTimesToBreak = 0;
                    if (serialPort1.IsOpen)
                    {
                        serialPort1.Close();
                    }
                    if (iCommunictionMode == 3 || iCommunictionMode == 4 || iCommunictionMode == 7)
                    {
                        bOverTime = true;
                    }
                    else
                    {
                        iCommunictionMode = 0;
                        InitTools();
                        AllViewWindowsRefresh();
                        MessageBox.Show("通信异常！");
                    }
                }
            }
            catch
            {
                // Any exception in the tick, such as a Read on a port that has been closed, stops
                // the timer, clears all three counters and the mode, and resets the UI. The error
                // details are not shown.
                iSendCount = 0;
                iTimesToBreak = 0;
                iCount = 0;
                timer4.Enabled = false;
                iCommunictionMode = 0;
                InitTools();
                AllViewWindowsRefresh();
                MessageBox.Show("未处理通信异常！");
            }
        }

        /// <summary>
        /// Pressing Escape while picMain has focus and iToolType is 2 cancels a point that has been
        /// started but not finished. The point stored at iNoStart is cleared in the array chosen by
        /// iFieldSelected: 0 selects pProtectField, 1 selects pAlarmField, and any other value
        /// selects pProtectZone3. All drawing state is then reset and the picture is redrawn.
        /// </summary>
        private void picMain_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (picMain.Focused)
                {
                    if (iToolType == 2)
                    {
                        // PointF.IsEmpty is true when both coordinates are 0, so a start point
                        // exactly at (0, 0) counts as no point and Escape does nothing.
                        if (!pStart.IsEmpty)
                        {
                            pStart = PointF.Empty;
                            if (iFieldSelected == 0)
                            {
                                pProtectField[iNoStart] = PointF.Empty;
                            }
                            else if (iFieldSelected == 1)
                            {
                                pAlarmField[iNoStart] = PointF.Empty;
                            }
                            else
                            {
                                pProtectZone3[iNoStart] = PointF.Empty;
                            }
                            iNoStart = 0;
                            pNow = PointF.Empty;
                            pNext = PointF.Empty;
                            pStart = PointF.Empty;
                            pEnd = PointF.Empty;
                            iNoEnd = 0;
                            // Invalidate asks for a repaint, so the removed point disappears from
                            // the screen.
                            picMain.Invalidate();
                        }
                    }
                }
            }
        }

        private void rbRestart1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // CheckedChanged fires both for the button being cleared and for the one being
                // set. Only the newly checked button writes its value, so ps.restart.RestartLocal
                // ends as 1 here or 2 in rbRestart2.
                if (rbRestart1.Checked)
                {
                    ps.restart.RestartLocal = 1;
                    // bSaved is cleared so the settings are seen as changed since the last save.
                    bSaved = false;
                }
            }
            catch (System.Exception)
            {
                // Any exception while storing the value, such as a NullReferenceException when ps
                // or ps.restart is null, is only reported in a message box.
                MessageBox.Show("配置保存错误！");
            }
        }

        private void rbRestart2_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Sets ps.restart.RestartLocal to 2 and marks the settings unsaved. This mirrors
                // rbRestart1_CheckedChanged.
                if (rbRestart2.Checked)
                {
                    ps.restart.RestartLocal = 2;
                    bSaved = false;
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("配置保存错误！");
            }
        }

        private void ckbExternalActive_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Copies the check box state into ps.restart.bExternalMonitorActive. Unlike the
                // radio handlers, it marks the settings unsaved on every change, whether checked
                // or cleared.
                if (ckbExternalActive.Checked)
                {
                    ps.restart.bExternalMonitorActive = true;
                }
                else
                {
                    ps.restart.bExternalMonitorActive = false;
                }
                bSaved = false;
            }
            catch (System.Exception)
            {
                MessageBox.Show("配置保存错误！");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container only during an explicit Dispose, not
            // during finalization. The base Form cleanup then runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
