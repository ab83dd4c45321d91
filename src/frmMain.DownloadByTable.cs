/*
 * Handles one serial reply during a configuration download, using iProgressValue as a state
 * counter. States 0 to 2 are three setup steps, 3 to 18 the sixteen region groups, 19 to 50 a
 * protect-boundary and alarm-boundary pair per group, and 51 the closing step. Each call checks
 * the reply with CheckData and resends bsnd if the check fails. When byte 1 of the reply holds the
 * expected acknowledgement, it sets strContent and sends the next step; any other byte repeats the
 * current step's send. Completion or an exception sets bDone and a result text.
 */
using System.IO.Ports;
using System.Windows.Forms;

namespace PRIVITIA
{
    public partial class frmMain : Form
    {
        private void serialPortDownload1(byte[] bDatasHaveRead)
        {
            // Ordinal display names for groups 0 to 15, used only to build the strContent progress
            // text.
            string[] strGroupNames = new string[] { "一", "二", "三", "四", "五", "六", "七", "八", "九", "十", "十一", "十二", "十三", "十四", "十五", "十六" };
            // Expected acknowledgement bytes indexed by group number: bCaseAcks for a group's
            // configuration step, bProtectAcks for its protect boundary and bAlarmAcks for its
            // alarm boundary.
            byte[] bCaseAcks = new byte[] { 26, 42, 58, 74, 90, 106, 122, 138, 154, 170, 186, 202, 218, 234, 250, 10 };
            byte[] bProtectAcks = new byte[] { 30, 46, 62, 78, 94, 110, 126, 142, 158, 160, 190, 206, 222, 224, 254, 14 };
            byte[] bAlarmAcks = new byte[] { 31, 47, 63, 79, 95, 111, 127, 143, 159, 175, 191, 207, 223, 239, 255, 15 };
            try
            {
                // The reply is the first 8 bytes starting at a byte of 170. If no such start fits,
                // bReply stays zeroed and is checked as is.
                byte[] bReply = new byte[8];
                for (int i = 0; i < bDatasHaveRead.Length - 7; i++)
                {
                    if (bDatasHaveRead[i] == 170)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            bReply[j] = bDatasHaveRead[i + j];
                        }
                        break;
                    }
                }

                // Below state 19 the exchanges are 8-byte frames, so a failed check resends 8
                // bytes of bsnd.
                if (this.iProgressValue < 19)
                {
                    if (!this.CheckData(bReply))
                    {
                        this.serialPort1.DiscardInBuffer();
                        this.serialPort1.DiscardOutBuffer();
                        this.serialPort1.Write(this.bsnd, 0, 8);
                        return;
                    }
                    // Each setup state expects its own fixed acknowledgement byte; any other valid
                    // reply resends that step without advancing.
                    if (this.iProgressValue == 0)
                    {
                        if (bReply[1] == 85)
                        {
                            this.iProgressValue = 1;
                            this.strContent = "采样次数配置";
                            this.SampleFrequent();
                            return;
                        }
                        this.TransferStart();
                    }
                    else if (this.iProgressValue == 1)
                    {
                        if (bReply[1] == 161)
                        {
                            this.iProgressValue = 2;
                            this.strContent = "操作模式配置";
                            this.operateMode();
                            return;
                        }
                        this.SampleFrequent();
                    }
                    else if (this.iProgressValue == 2)
                    {
                        if (bReply[1] == 68)
                        {
                            this.iProgressValue = 3;
                            this.strContent = "区域组一配置";
                            this.CaseAvtice(0);
                            return;
                        }
                        this.operateMode();
                    }
                    else if (this.iProgressValue >= 3)
                    {
                        // Group states are offset by 3. For example, iProgressValue 7 gives k = 4,
                        // which must be acknowledged with bCaseAcks[4] before the counter moves to
                        // 8 and group 5 is sent.
                        int k = this.iProgressValue - 3;
                        if (bReply[1] != bCaseAcks[k])
                        {
                            this.CaseAvtice(k);
                            return;
                        }
                        // k = 15 is the last group (state 18); the zone transfers start only after
                        // it is acknowledged.
                        if (k < 15)
                        {
                            this.iProgressValue = this.iProgressValue + 1;
                            this.strContent = "区域组" + strGroupNames[k + 1] + "配置";
                            this.CaseAvtice(k + 1);
                            return;
                        }
                        // Zone boundaries are sent only for enabled groups. Group n owns states 19
                        // + 2n (protect) and 20 + 2n (alarm), so disabled groups leave gaps in the
                        // counter.
                        for (int n = 0; n < 16; n++)
                        {
                            if (this.ps.caseset[n].bEnabled)
                            {
                                this.strContent = "区域组" + strGroupNames[n] + "保护区边界";
                                this.iProgressValue = 19 + n * 2;
                                if (n > 0)
                                {
                                }
                                this.serialPortDownloadProtectZone(n + 1, 1);
                                return;
                            }
                        }
                        // With no enabled group, the zone phase is skipped and the counter jumps
                        // straight to the final state 51.
                        this.strContent = "配置传输完毕！";
                        this.iProgressValue = 51;
                        this.CommunicationClose();
                    }
                }
                else if (this.iProgressValue < 51)
                {
                    // Zone steps resend 1086 bytes of bsnd instead of 8 when the check fails.
                    if (!this.CheckData(bReply))
                    {
                        this.serialPort1.DiscardOutBuffer();
                        this.serialPort1.DiscardInBuffer();
                        this.serialPort1.Write(this.bsnd, 0, 1086);
                        return;
                    }
                    // Even offsets from 19 are protect steps and odd offsets are alarm steps. For
                    // example, state 24 gives offset 5, so k = 2 and the alarm boundary of group 2
                    // is awaited.
                    int k = (this.iProgressValue - 19) / 2;
                    if ((this.iProgressValue - 19) % 2 == 0)
                    {
                        if (bReply[1] == bProtectAcks[k])
                        {
                            this.strContent = "区域组" + strGroupNames[k] + "告警区边界";
                            this.iProgressValue = this.iProgressValue + 1;
                            this.serialPortDownloadProtectZone(k + 1, 2);
                            return;
                        }
                        this.serialPortDownloadProtectZone(k + 1, 1);
                    }
                    else
                    {
                        if (bReply[1] != bAlarmAcks[k])
                        {
                            this.serialPortDownloadProtectZone(k + 1, 2);
                            return;
                        }
                        // After a group's alarm boundary is accepted, the search resumes at the
                        // next group, so the last enabled group leads on to state 51.
                        for (int n = k + 1; n < 16; n++)
                        {
                            if (this.ps.caseset[n].bEnabled)
                            {
                                this.strContent = "区域组" + strGroupNames[n] + "保护区边界";
                                this.iProgressValue = 19 + n * 2;
                                this.serialPortDownloadProtectZone(n + 1, 1);
                                return;
                            }
                        }
                        this.strContent = "配置传输完毕！";
                        this.iProgressValue = 51;
                        this.CommunicationClose();
                    }
                }
                else
                {
                    // From state 51 on, a reply that passes CheckData ends the exchange with a
                    // success result.
                    if (this.CheckData(bReply))
                    {
                        this.iCommunictionMode = 2;
                        this.strTranslateResult = "配置成功！";
                        this.bDone = true;
                        return;
                    }
                    this.serialPort1.DiscardInBuffer();
                    this.serialPort1.DiscardOutBuffer();
                    this.serialPort1.Write(this.bsnd, 0, 8);
                }
            }
            catch
            {
                // Any exception ends the download the same way as success, with iCommunictionMode
                // 2 and bDone set, but with an error result text.
                this.iCommunictionMode = 2;
                this.strTranslateResult = "读取数据异常！";
                this.bDone = true;
            }
        }
    }
}
