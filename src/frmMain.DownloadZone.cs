/*
 * Builds and sends one serial frame that downloads a single protect zone of a zone group. It picks
 * that zone's point array from the field set and writes a two-byte header. It then writes each
 * point's distance from the origin as a high and a low byte, appends the checksum from DoCheckSum,
 * and writes the frame. The send and receive counters on the form are reset and set first, so they
 * describe this exchange.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Net.Sockets;

namespace PRIVITIA
{
    public partial class frmMain : Form
    {
        #region   02-串口下载防区
        // 串口下载单个防区到104
        private void serialPortDownloadProtectZone(int iZoneGroup, int iProtectZone)
        {
            iSendCount = 0;  //将 发送次数置0
            iTimesToBreak = 0;

            PointF[] pf;
            if (iProtectZone == 1)
            {
                // Zone groups count from 1 while alFieldSets is indexed from 0; any zone number
                // other than 1 or 2 selects zone 3.
                pf = ((FieldSet)ps.alFieldSets[iZoneGroup - 1]).pfAllProtectZone1;
            }
            else if (iProtectZone == 2)
            {
                pf = ((FieldSet)ps.alFieldSets[iZoneGroup - 1]).pfAllProtectZone2;
            }
            else
            {
                pf = ((FieldSet)ps.alFieldSets[iZoneGroup - 1]).pfAllProtectZone3;
            }

            byte[] b = new byte[2 * Program.iPointCount + 2];
            b[0] = 0xaa; // '(byte)170
            if (iProtectZone == 1)
            {
                if (iZoneGroup == 10)
                {
                    b[1] = 0xA0;
                }
                else if (iZoneGroup == 14)
                {
                    b[1] = 0xe0; // '(byte)224
                }
                else if (iZoneGroup == 16)
                {
                    b[1] = 0x0e;
                }
                else
                {
                    // For example, group 3 with zone 1 gives 3*16+14 = 62 (0x3E).
                    b[1] = (byte)(iZoneGroup * 16 + 14);
                }
            }
            else if (iProtectZone == 2)
            {
                if (iProtectZone == 16)
                {
                    b[1] = 0x0f;
                }
                else
                {
                    b[1] = (byte)(iZoneGroup * 16 + 15);
                }
            }
            else if (iZoneGroup == 10)
            {
                b[1] = 0x9c;
            }
            else if (iZoneGroup == 16)
            {
                b[1] = 0x0d;
            }
            else
            {
                b[1] = (byte)(iZoneGroup * 16 + 13);
            }

            byte[] checkSum = new byte[2];

            int iDis; // 点到原点的距离
            for (int i = 0; i < Program.iPointCount; i++)
            {
                // The distance is truncated to an int; a point (30, 40) gives 50, sent as 0x00
                // then 0x32.
                iDis= (int)Math.Sqrt((Math.Pow(pf[i].X, 2) + Math.Pow(pf[i].Y, 2)));//点到原点的距离
                b[i * 2 + 2] = (byte)(iDis >> 8);  //取高八位
                b[i * 2 + 3] = (byte)iDis;  //取低八位
            }

            // 复制信息码到要发送的 bsnd 数组
            b.CopyTo(bsnd, 0);
            // 校验信息码
            checkSum = DoCheckSum(b);
            // With n points the header and distances fill bytes 0 to 2n+1, so the checksum goes in
            // bytes 2n+2 and 2n+3.
            bsnd[2 * Program.iPointCount + 2] = checkSum[0];
            bsnd[2 * Program.iPointCount + 3] = checkSum[1];

            // Clearing both buffers keeps stale bytes out of this exchange.
            serialPort1.DiscardInBuffer();
            serialPort1.DiscardOutBuffer();

            iSendBytesCount = 2 * Program.iPointCount + 4;
            iReceiveBytesCount = 8;
            serialPort1.Write(bsnd, 0, iSendBytesCount);
        }
        #endregion
    }
}
