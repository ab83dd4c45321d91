/*
 * Builds 8-byte request frames and sends them on serialPort1 to read the protection boundary, the
 * operating mode, or one protection zone. Each method fills six header and payload bytes, appends
 * the two bytes returned by DoCheckSum, and stages the frame in the shared bsnd buffer. Before
 * writing, each method resets the iSendCount and iTimesToBreak counters. The boundary and zone
 * reads also record the expected send and reply lengths in iSendBytesCount and iReceiveBytesCount.
 */
namespace PRIVITIA
{
    #region
    using System;
    using System.IO.Ports;
    using System.Media;
    using System.Windows.Forms;
    #endregion

    public partial class frmMain : Form
    {
        #region 读取防护区边界
        private void serialPortReadMiniBoundary()
        {
            try
            {
                iSendCount = 0;
                iTimesToBreak = 0;
                byte[] bAddress = { 0xAA, 0xA8, 0x00, 0x00, 0x00, 0x00 };
                byte[] bCheckSum = { 0x00, 0x00 };
                bAddress[0] = 0xAA;
                bAddress[1] = 0xA8;
                bAddress[2] = 0x00;
                bAddress[3] = 0x00;
                // The read count is Program.iPointCount minus one, stored high byte first; for 541
                // points, 540 = 0x021C gives bytes 0x02, 0x1C.
                bAddress[4] = (byte)((Program.iPointCount - 1) >> 8);//连读报文数
                bAddress[5] = (byte)(Program.iPointCount - 1);
                bAddress.CopyTo(bsnd, 0);
                // The checksum covers only the six frame bytes and goes into bsnd[6] and bsnd[7].
                bCheckSum = DoCheckSum(bAddress);
                bsnd[6] = bCheckSum[0];
                bsnd[7] = bCheckSum[1];

                // Clearing both buffers keeps leftover bytes from an earlier exchange from being
                // counted toward this reply.
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();

                iSendBytesCount = 8;
                // Expects two bytes per point plus eight framing bytes, e.g. 541 points gives 1090
                // bytes.
                iReceiveBytesCount = Program.iPointCount * 2 + 8; 
                // Any exception from building or writing the frame is swallowed here, so a failed
                // send shows nothing to the user.
                serialPort1.Write(bsnd, 0, 8);
            }
            catch 
            {


            }
        }
        #endregion 

        #region 读取工作模式
        private void serialPortReadOperateMode() 
        {
            try 
            {
                iSendCount = 0;
                iTimesToBreak = 0;

                byte[] bCheckSum = new byte[2];
                bCheckSum[0] = 0x00;
                bCheckSum[1] = 0x00;

                // Bytes 4 and 5 stay zero; only the header and the 0x44 in byte 3 vary.
                byte[] bData = new byte[6];
                bData[0] = 0xAA;
                bData[1] = 0xA5;
                bData[2] = 0x00;
                bData[3] = 0x44;
                bData.CopyTo(bsnd, 0);
                bCheckSum = DoCheckSum(bData);
                bsnd[6] = bCheckSum[0];
                bsnd[7] = bCheckSum[1];

                // Unlike the other two requests, this one neither clears the port buffers nor
                // updates the expected byte counts.
                serialPort1.Write(bsnd, 0, 8);
            }
            catch (Exception) 
            {

            }
        }
        #endregion 

        #region 读取小地毯防护区边界
        private void serialPortUploadProtectZone(int iZoneGroup,int iProtectZone) 
        {
            try
            {
                iSendCount = 0;
                iTimesToBreak = 0;

                byte[] bZone = { 0xAA, 0xC8, 0x00, 0x00, 0x00, 0x00 };
                byte[] bCheckSum = { 0x00, 0x00 };
                if (iProtectZone == 1)
                {
                    bZone[0] = 0xAA;
                    // Groups 7, 10 and 16 use fixed command bytes; only zone 1 has a special case
                    // for group 7.
                    if (iZoneGroup == 7) {
                        bZone[1] = 0x76;
                    }
                    else if (iZoneGroup == 10) {
                        bZone[1] = 0x93;
                    }
                    else if (iZoneGroup == 16) {
                        bZone[1] = 0x07;
                    }
                    else {
                        // Otherwise the high nibble is the group and the low nibble is 7, e.g.
                        // group 3 gives 0x37; the byte cast drops anything above 0xFF.
                        bZone[1] = (byte)(iZoneGroup * 16 + 0x07);                   
                    }
                    // Each group spans 3 × 1082 addresses starting at 1024, and each zone reads
                    // 1082 addresses; group 2 zone 1 runs from 4270 (0x10AE) to 5351 (0x14E7),
                    // sent as start and end high bytes first.
                    bZone[2] = (byte)((1024 + (iZoneGroup - 1) * 1082 * 3) >> 8);
                    bZone[3] = (byte)(1024 + (iZoneGroup - 1) * 1082 * 3);
                    bZone[4] = (byte)((1024 + (iZoneGroup - 1) * 1082 * 3 + 1081) >> 8);
                    bZone[5] = (byte)(1024 + (iZoneGroup - 1) * 1082 * 3 + 1081);                 
                    bCheckSum = DoCheckSum(bZone);
                    bZone.CopyTo(bsnd, 0);
                    bsnd[6] = bCheckSum[0];
                    bsnd[7] = bCheckSum[1];


                }
                else if (iProtectZone == 2)
                {
                    if (iZoneGroup == 10) {
                        bZone[1] = 0x94;
                    }
                    else if (iZoneGroup == 16) {
                        bZone[1] = 0x08;
                    }
                    else {
                        bZone[1] = (byte)(iZoneGroup * 16 + 0x08);    
                    }
                        
                    // Zone 2 starts 1082 past zone 1 (1024 + 1082 = 2106).
                    bZone[2] = (byte)((2106 + (iZoneGroup - 1) * 1082 * 3) >> 8);
                    bZone[3] = (byte)(2106 + (iZoneGroup - 1) * 1082 * 3);
                    bZone[4] = (byte)((2106 + (iZoneGroup - 1) * 1082 * 3 + 1081) >> 8);
                    bZone[5] = (byte)(2106 + (iZoneGroup - 1) * 1082 * 3 + 1081);                 
                    bCheckSum = DoCheckSum(bZone);
                    bZone.CopyTo(bsnd, 0);
                    bsnd[6] = bCheckSum[0];
                    bsnd[7] = bCheckSum[1];

                }
                else
                {
                    if (iZoneGroup == 10) {
                        bZone[1] = 0x96;
                    }
                    else if (iZoneGroup == 16) {
                        bZone[1] = 0x09;
                    }
                    else {
                        bZone[1] = (byte)(iZoneGroup * 16 + 0x09);    
                    }
                    
                    // Zone 3 starts two zones past zone 1 (1024 + 2 × 1082 = 3188); any
                    // iProtectZone other than 1 or 2 falls into this branch.
                    bZone[2] = (byte)((3188 + (iZoneGroup - 1) * 1082 * 3) >> 8);
                    bZone[3] = (byte)(3188 + (iZoneGroup - 1) * 1082 * 3);
                    bZone[4] = (byte)((3188 + (iZoneGroup - 1) * 1082 * 3 + 1081) >> 8);
                    bZone[5] = (byte)(3188 + (iZoneGroup - 1) * 1082 * 3 + 1081);                 
                    bCheckSum = DoCheckSum(bZone);
                    bZone.CopyTo(bsnd, 0);
                    bsnd[6] = bCheckSum[0];
                    bsnd[7] = bCheckSum[1];

               
                }

                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();

                iSendBytesCount = 8;
                // The expected reply is two bytes per point plus four framing bytes.
                iReceiveBytesCount = 2 * Program.iPointCount + 4;
                serialPort1.Write(bsnd, 0, 8);

            }
            catch {
                // Any failure here is reported to the user, whereas the other two requests fail
                // silently.
                MessageBox.Show("读取防护区边界异常");
            }
        }
        #endregion 


    }
}
