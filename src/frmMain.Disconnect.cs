/*
 * Scans received serial bytes for the first frame starting with 0xAA and copies it. If the frame
 * passes CheckData or its second byte is 0xEE, the link state is cleared, the port is closed and a
 * notice is shown on the UI thread. Otherwise the port buffers are cleared and bsnd is written
 * again.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms.DataVisualization.Charting;


namespace PRIVITIA
{
    /// <summary>
    /// 实现采集
    /// </summary>
    public partial class frmMain : Form
    {
        #region 串口操作
        /// <summary>
        /// 串口检测连接
        /// </summary>
        /// <param name="bDatasHaveRead"></param>
        /// <returns></returns>
        private bool serialPortDisconnect(byte[] bDatasHaveRead)
        {
            try
            {
                byte[] bData = new byte[iReceiveBytesCount];
                int i;
                // The bound keeps a whole frame inside the array: 10 bytes with a frame size of 4
                // try start indexes 0 to 6. With no 0xAA found, bData stays all zeros.
                for (i = 0; i < bDatasHaveRead.Length - iReceiveBytesCount + 1; i++)
                {
                    if (bDatasHaveRead[i] == 0xAA)
                    {
                        for (int j = 0; j < iReceiveBytesCount; j++)
                        {
                            bData[j] = bDatasHaveRead[i + j];
                        }
                        break;
                    }
                }
                // A frame size below 2 makes bData[1] throw, and the catch below reports it and
                // returns false.
                if (CheckData(bData) || (bData[1] == 0xEE))
                {
                    iCommunictionMode = 0;//未连接
                    strRadarSerialPortName = "";//切断串口名
                    serialPort1.Close();
                    myDelegateWithReturnValue = () =>
                    {
                        InitTools();
                        MessageBox.Show("设备已断开！");
                        return true;
                    };
                    // Invoke runs the delegate on the UI thread and waits, so true comes back only
                    // after the message box closes.
                    return (bool)Invoke(myDelegateWithReturnValue);
                }
                else
                {
                    // 清除接收缓冲
                    serialPort1.DiscardInBuffer();
                    // 清除发送缓冲
                    serialPort1.DiscardOutBuffer();
                    // Sending the command again asks for a fresh reply, and false tells the caller
                    // no disconnect was confirmed.
                    serialPort1.Write(bsnd, 0, iSendBytesCount);
                    return false;
                }
            }

            catch (Exception)
            {
                myDelegateWithReturnValue = () =>
                {
                    MessageBox.Show("设备断开异常！");
                    return false;
                };
                return (bool)Invoke(myDelegateWithReturnValue);

            }

        }
        #endregion
    }
}
