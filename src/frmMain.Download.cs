/*
 * Runs a download of device settings over serialPort1 as a state machine, with iProgressValue as
 * the state number. Each call gets one batch of received bytes, takes out one frame that starts
 * with 0xAA, checks it with CheckData, and compares its second byte with the code expected in the
 * current state. A match stores the next state, sets strContent to the next step's label and sends
 * that step. A wrong code repeats the current step, and a rejected frame writes bsnd again without
 * changing state. States 0 to 19 cover the opening steps and the sixteen CaseAvtice calls, states
 * 20 to 67 send three boundaries for each enabled entry of ps.caseset, and state 68 waits for the
 * final reply that sets iCommunictionMode, strTranslateResult and bDone.
 */
using System;
using System.Windows.Forms; 

namespace PRIVITIA
{
    public partial class frmMain : Form
    {
            /// <summary>
            /// Handles one reply and sends at most one follow-up. It works only through shared
            /// fields: it reads iReceiveBytesCount, iProgressValue, ps.caseset, bsnd and
            /// iSendBytesCount, and it writes iProgressValue, strContent, iCommunictionMode,
            /// strTranslateResult and bDone. Each path ends in one step call (a command method,
            /// CommunicationClose or a raw write of bsnd), except the 0x66 success path, which
            /// sends nothing and sets bDone. Only a complete window of iReceiveBytesCount bytes is
            /// read, so a reply that arrives split across two reads is treated as no frame in the
            /// first read.
            /// </summary>
            void serialPortDownload(byte[] bDatasHaveRead)
        {
            // Any exception in frame extraction, validation, state handling or a step call ends
            // the run through the catch at the bottom instead of reaching the caller. Examples: a
            // null bDatasHaveRead, an iReceiveBytesCount below 2 (reading bResponseArry[1] then
            // goes out of range), a negative iReceiveBytesCount (the array allocation throws), or
            // a ps.caseset with fewer than sixteen entries once the boundary phase indexes it.
            try
            {
            // A new zero-filled array is made on every call. If no frame start is found, CheckData
            // gets all zeros rather than bytes left over from an earlier reply.
            byte[] bResponseArry = new byte[iReceiveBytesCount];
            // The upper bound keeps a whole frame inside the buffer. With 10 bytes read and
            // iReceiveBytesCount 6, i runs from 0 to 4, and a start found at 4 copies bytes 4
            // through 9. If the buffer is shorter than one frame, the bound is zero or less and
            // the loop never runs.
            for (int i = 0; i < (bDatasHaveRead.Length - iReceiveBytesCount + 1); i++)
            {
                // The search takes the first 0xAA that still has a full frame behind it. A 0xAA
                // that sits inside the payload of a misaligned read is also taken as a start, and
                // what happens then depends only on CheckData.
                if (bDatasHaveRead[i] == 0xAA)  //缓冲区字节转换成收到的数据
                {
                    for (int j = 0; j < iReceiveBytesCount; j++)
                    {
                        // Copies byte by byte, so when a start was found, bResponseArry[0] holds
                        // 0xAA and bResponseArry[1] holds the byte right after it, the byte every
                        // state below compares.
                        bResponseArry[j] = bDatasHaveRead[i + j];   
                    }
                    // The scan stops at the first start. A second frame in the same read is
                    // dropped and is not kept for the next call.
                    break;
                }
            }

            // States below 20 cover the opening handshake, three settings steps and the sixteen
            // CaseAvtice calls. A negative iProgressValue also lands in this branch, but it
            // matches no case, so such a call sends nothing and the exchange stops moving.
            if (iProgressValue < 20) 
            {
                // CheckData decides whether the frame can be used at all. Only after it passes is
                // bResponseArry[1] read as the reply code for the current state.
                if (CheckData(bResponseArry))
                {
                    // Every case has the same shape: on the expected code it stores the next
                    // state, labels the next step and sends it, and on any other code it calls
                    // again the step the state is waiting on. The state changes only on a match,
                    // so a wrong code can repeat a step but never skip one, and no counter limits
                    // how many times a step is repeated.
                    switch (iProgressValue)
                    {
                        // A wrong code calls TransferStart again, so state 0 stands for the
                        // TransferStart step. Its reply code is 0x55.
                        case 0:
                            if (bResponseArry[1] == 0x55)
                            {
                                // The state is stored before the next command is sent. This way
                                // the reply to SampleFrequent is judged by case 1, even though
                                // that reply comes in a later call.
                                iProgressValue = 1;
                                // strContent names the step now being sent ("sampling count
                                // configuration"), not the one just confirmed. Every later branch
                                // keeps this order.
                                strContent = "采样次数配置";
                                SampleFrequent();
                            }
                            else
                            {
                                // TransferStart is sent again and the state stays at 0, so the
                                // next valid frame is checked against 0x55 once more.
                                TransferStart();
                            }
                            break;
                        // States 1, 2 and 3 wait on SampleFrequent, SendReSet and ExternaltDelay,
                        // with the reply codes 0xa1, 0xa2 and 0xa3 in that order.
                        case 1:
                            if (bResponseArry[1] == 0xa1)
                            {
                                iProgressValue = 2;
                                // Label for the reset configuration step that SendReSet sends
                                // next.
                                strContent = "复位配置";
                                SendReSet();
                            }
                            else
                            {
                                // SampleFrequent is repeated, which keeps state 1 in step with
                                // what it waits on.
                                SampleFrequent();
                            }
                            break;
                        // State 2 confirms the reset step with 0xa2 and moves on to
                        // ExternaltDelay. The next label ("EDM设置") is kept as it stands.
                        case 2:
                            if (bResponseArry[1] == 0xa2)
                            {
                                iProgressValue = 3;
                                strContent = "EDM设置";
                                ExternaltDelay();
                            }
                            else
                            {
                                SendReSet();
                            }
                            break;
                        // State 3 is the last of the settings steps. On 0xa3 it starts the sixteen
                        // CaseAvtice calls with group 1.
                        case 3:
                            if (bResponseArry[1] == 0xa3)
                            {
                                iProgressValue = 4;
                                strContent = "区域组一配置";
                                // CaseAvtice takes a group number from 1 to 16. In the boundary
                                // phase below, group k is checked through ps.caseset[k - 1], so
                                // group 1 here matches ps.caseset[0] there.
                                CaseAvtice(1);
                            }
                            else
                            {
                                // ExternaltDelay is repeated until 0xa3 arrives.
                                ExternaltDelay();
                            }
                            break;
                        // In states 4 to 18, the code expected for group g is g in the high nibble
                        // and 0xA in the low nibble. State 4 confirms group 1 with 0x1a, state 12
                        // confirms group 9 with 0x9a, and state 18 confirms group 15 with 0xfa. In
                        // each of these states the pending group is the state minus 3.
                        case 4:
                            if (bResponseArry[1] == 0x1a)
                            {
                                iProgressValue = 5;
                                strContent = "区域组二配置";
                                // CaseAvtice is called for all sixteen groups in turn. No bEnabled
                                // test is made in this phase; enabled groups are chosen only when
                                // boundaries are sent.
                                CaseAvtice(2);
                            }
                            else
                            {
                                // A wrong code sends CaseAvtice(1) again, the group still waiting
                                // for its 0x1a.
                                CaseAvtice(1);
                            }
                            break;
                        // State 5 confirms group 2 with 0x2a and moves on to group 3.
                        case 5:
                            if (bResponseArry[1] == 0x2a)
                            {
                                iProgressValue = 6;
                                strContent = "区域组三配置";
                                CaseAvtice(3);
                            }
                            else
                            {
                                CaseAvtice(2);
                            }
                            break;
                        // State 6 confirms group 3 with 0x3a and moves on to group 4.
                        case 6:
                            if(bResponseArry[1] == 0x3a)
                            {
                                iProgressValue = 7;
                                strContent = "区域组四配置";
                                CaseAvtice(4);
                            }
                            else
                            {
                                CaseAvtice(3);
                            }
                            break;
                        // State 7 confirms group 4 with 0x4a and moves on to group 5.
                        case 7:
                            if (bResponseArry[1] == 0x4a)
                            {
                                iProgressValue = 8;
                                strContent = "区域组五配置";
                                CaseAvtice(5);
                            }
                            else
                            {
                                CaseAvtice(4);
                            }
                            break;
                        // State 8 confirms group 5 with 0x5a and moves on to group 6.
                        case 8:
                            if (bResponseArry[1] == 0x5a)
                            {
                                iProgressValue = 9;
                                strContent = "区域组六配置";
                                CaseAvtice(6);
                            }
                            else
                            {
                                CaseAvtice(5);
                            }
                            break;
                        // State 9 confirms group 6 with 0x6a and moves on to group 7.
                        case 9:
                            if (bResponseArry[1] == 0x6a)
                            {
                                iProgressValue = 10;
                                strContent = "区域组七配置";
                                CaseAvtice(7);
                            }
                            else
                            {
                                CaseAvtice(6);
                            }
                            break;
                        // State 10 confirms group 7 with 0x7a and moves on to group 8.
                        case 10:
                            if (bResponseArry[1] == 0x7a)
                            {
                                iProgressValue = 11;
                                strContent = "区域组八配置";
                                CaseAvtice(8);
                            }
                            else
                            {
                                CaseAvtice(7);
                            }
                            break;
                        // State 11 confirms group 8 with 0x8a and moves on to group 9.
                        case 11:
                            if (bResponseArry[1] == 0x8a)
                            {
                                iProgressValue = 12;
                                strContent = "区域组九配置";
                                CaseAvtice(9);
                            }
                            else
                            {
                                CaseAvtice(8);
                            }
                            break;
                        // State 12 confirms group 9 with 0x9a and moves on to group 10.
                        case 12:
                            if (bResponseArry[1] == 0x9a)
                            {
                                iProgressValue = 13;
                                strContent = "区域组十配置";
                                CaseAvtice(10);
                            }
                            else
                            {
                                CaseAvtice(9);
                            }
                            break;
                        // State 13 confirms group 10 with 0xaa and moves on to group 11. This code
                        // has the same value as the frame start byte, but here it is only compared
                        // at index 1, so the two do not clash.
                        case 13:
                            if (bResponseArry[1] == 0xaa)
                            {
                                iProgressValue = 14;
                                strContent = "区域组十一配置";
                                CaseAvtice(11);
                            }
                            else
                            {
                                CaseAvtice(10);
                            }
                            break;
                        // State 14 confirms group 11 with 0xba and moves on to group 12.
                        case 14:
                            if (bResponseArry[1] == 0xba)
                            {
                                iProgressValue = 15;
                                strContent = "区域组十二配置";
                                CaseAvtice(12);
                            }
                            else
                            {
                                CaseAvtice(11);
                            }
                            break;
                        // State 15 confirms group 12 with 0xca and moves on to group 13.
                        case 15:
                            if (bResponseArry[1] == 0xca)
                            {
                                iProgressValue = 16;
                                strContent = "区域组十三配置";
                                CaseAvtice(13);
                            }
                            else
                            {
                                CaseAvtice(12);
                            }
                            break;
                        // State 16 confirms group 13 with 0xda and moves on to group 14.
                        case 16:
                            if (bResponseArry[1] == 0xda)
                            {
                                iProgressValue = 17;
                                strContent = "区域组十四配置";
                                CaseAvtice(14);
                            }
                            else
                            {
                                CaseAvtice(13);
                            }
                            break;
                        // State 17 confirms group 14 with 0xea and moves on to group 15.
                        case 17:
                            if (bResponseArry[1] == 0xea)
                            {
                                iProgressValue = 18;
                                strContent = "区域组十五配置";
                                CaseAvtice(15);
                            }
                            else
                            {
                                CaseAvtice(14);
                            }
                            break;
                        // State 18 confirms group 15 with 0xfa and sends the last call,
                        // CaseAvtice(16).
                        case 18:
                            if (bResponseArry[1] == 0xfa)
                            {
                                iProgressValue = 19;
                                strContent = "区域组十六配置";
                                CaseAvtice(16);
                            }
                            else
                            {
                                CaseAvtice(15);
                            }
                            break;
                        // State 19 waits on group 16. Its code is 0x0a, which keeps the 0xA low
                        // nibble but has 0 as the high nibble, so it cannot be found by counting
                        // up from 0xfa.
                        case 19:
                            // Once group 16 is confirmed, the boundary phase starts at the first
                            // group whose bEnabled is true. Disabled groups get no state at all,
                            // and their three boundary states are never entered.
                            if (bResponseArry[1] == 0x0a)
                            {
                                // strContent is set for group one before the enabled test. Every
                                // branch that picks a later group, and the branch that ends the
                                // run, writes its own label over it, so the final value names the
                                // step actually sent.
                                strContent = "区域组一保护区边界";
                                // The tests run in index order from ps.caseset[0] to
                                // ps.caseset[15], and the first true one wins. Group k starts at
                                // state 20 + 3 × (k − 1): group 1 at 20, group 2 at 23, group 10
                                // at 47 and group 16 at 65. These numbers must match the case
                                // labels of the boundary phase, or a reply would be judged against
                                // the wrong code.
                                if (ps.caseset[0].bEnabled == true)
                                {
                                    iProgressValue = 20;
                                    // The second argument 1 selects the protection zone boundary,
                                    // the first of the three boundaries sent for a group.
                                    // Arguments 2 and 3 follow for warning zones 1 and 2.
                                    serialPortDownloadProtectZone(1, 1);
                                }
                                else if (ps.caseset[1].bEnabled == true)
                                {
                                    // Group 1 is disabled and group 2 is enabled: state 23, first
                                    // boundary of group 2.
                                    strContent = "区域组二保护区边界";
                                    iProgressValue = 23;
                                    serialPortDownloadProtectZone(2, 1);
                                }
                                else if (ps.caseset[2].bEnabled == true)
                                {
                                    strContent = "区域组三保护区边界"; 
                                    // Worked case: with groups 1 and 2 disabled and group 3
                                    // enabled, the state jumps from 19 straight to 26 (20 + 3 ×
                                    // 2).
                                    iProgressValue = 26;
                                    serialPortDownloadProtectZone(3, 1);
                                }
                                else if (ps.caseset[3].bEnabled == true)
                                {                                 
                                    strContent = "区域组四保护区边界";
                                    // Group 4 starts at 29. Each further group in this chain adds
                                    // 3 to the starting state.
                                    iProgressValue = 29;
                                    serialPortDownloadProtectZone(4, 1);
                                }
                                else if (ps.caseset[4].bEnabled == true)
                                {                               
                                    strContent = "区域组五保护区边界";
                                    iProgressValue = 32;
                                    serialPortDownloadProtectZone(5, 1);
                                }
                                else if (ps.caseset[5].bEnabled == true)
                                {                                  
                                    strContent = "区域组六保护区边界";
                                    iProgressValue = 35;
                                    serialPortDownloadProtectZone(6, 1);
                                }
                                else if (ps.caseset[6].bEnabled == true )
                                {                                  
                                    strContent = "区域组七保护区边界";
                                    iProgressValue = 38;
                                    serialPortDownloadProtectZone(7, 1);
                                }
                                else if (ps.caseset[7].bEnabled == true)
                                {                    
                                    strContent = "区域组八保护区边界"; 
                                    iProgressValue = 41;
                                    serialPortDownloadProtectZone(8, 1);
                                }
                                else if (ps.caseset[8].bEnabled == true)
                                {                     
                                    strContent = "区域组九保护区边界";
                                    // Group 9 starts at 44 (20 + 3 × 8).
                                    iProgressValue = 44;
                                    serialPortDownloadProtectZone(9, 1);
                                }
                                else if (ps.caseset[9].bEnabled == true)
                                {                   
                                    strContent = "区域组十保护区边界";
                                    // Group 10 starts at 47. Its boundary codes do not follow the
                                    // pattern of the other groups; see states 47 to 49.
                                    iProgressValue = 47;
                                    serialPortDownloadProtectZone(10, 1);
                                }
                                else if (ps.caseset[10].bEnabled == true)
                                {                        
                                    strContent = "区域组十一保护区边界"; 
                                    iProgressValue = 50;
                                    serialPortDownloadProtectZone(11, 1);
                                }
                                else if (ps.caseset[11].bEnabled == true)
                                {                          
                                    strContent = "区域组十二保护区边界";
                                    iProgressValue = 53;
                                    serialPortDownloadProtectZone(12, 1);
                                }
                                else if (ps.caseset[12].bEnabled == true)
                                {                                 
                                    strContent = "区域组十三保护区边界";
                                    iProgressValue = 56;
                                    serialPortDownloadProtectZone(13, 1);
                                }
                                else if (ps.caseset[13].bEnabled == true)
                                {                                 
                                    strContent = "区域组十四保护区边界";
                                    iProgressValue = 59;
                                    serialPortDownloadProtectZone(14, 1);
                                }
                                else if (ps.caseset[14].bEnabled == true)
                                {                                
                                    strContent = "区域组十五保护区边界";
                                    iProgressValue = 62;
                                    serialPortDownloadProtectZone(15, 1);
                                }
                                else if (ps.caseset[15].bEnabled == true)
                                {                               
                                    strContent = "区域组十六保护区边界";
                                    // Group 16 starts at 65, the last boundary group. Its three
                                    // states end at 67.
                                    iProgressValue = 65;
                                    serialPortDownloadProtectZone(16, 1);
                                }
                                else
                                {
                                    // No group is enabled, so no boundary is sent. The state goes
                                    // straight to 68, where only the final reply is expected
                                    // ("configuration complete").
                                    strContent = "配置完成"; 
                                    iProgressValue = 68; 
                                    // CommunicationClose is the step that state 68 waits on. The
                                    // final branch calls it again if the reply code is not 0x66.
                                    CommunicationClose();
                                }  
                            }
                            else
                            {
                                // A wrong code repeats CaseAvtice(16), the last command of this
                                // phase, not the boundary step.
                                CaseAvtice(16);
                            }
                            break; 
                    }                  
                    }                
                else
                {
                    // The frame was rejected. Both port buffers are cleared so that leftover bytes
                    // of the bad exchange are not read again, and then bsnd is written again.
                    // iProgressValue does not change, so the same state judges the next reply.
                    serialPort1.DiscardInBuffer();
                    serialPort1.DiscardOutBuffer();
                    // Exactly iSendBytesCount bytes from the start of bsnd are written. This path
                    // sends whatever bsnd holds at that moment; it does not call the step method
                    // for the current state.
                    serialPort1.Write(bsnd, 0, iSendBytesCount);
                }
            }
            else if (iProgressValue < 68 )
            {
                // The same validation gate as in the settings phase. A rejected frame falls
                // through to the raw write of bsnd at the end of this branch.
                if (CheckData(bResponseArry))
                {
                    // Most reply codes put the group number in the high nibble and 0xe, 0xf or 0xd
                    // in the low nibble for the three boundaries (group 1: 0x1e, 0x1f, 0x1d).
                    // Group 10 uses 0xa0, 0xaf, 0x9c, group 14 uses 0xe0, 0xef, 0xed, and group 16
                    // uses 0x0e, 0x0f, 0x0d. Take each code from its own case; do not compute it.
                    switch (iProgressValue)
                    {
                        // State 20: group 1's protection zone boundary was sent. 0x1e moves on to
                        // warning zone 1 of the same group.
                        case 20:
                            if (bResponseArry[1] == 0x1e)
                            {
                                iProgressValue = 21;
                                strContent = "区域组一告警区1边界";
                                // Warning zone 1 of group 1 ("warning zone 1 boundary" label
                                // above). It stays within the group; no bEnabled test is needed
                                // between a group's own three states.
                                serialPortDownloadProtectZone(1,2);
                            }
                            else
                            {
                                // A wrong code repeats the same boundary. The state is still 20,
                                // so the next valid frame is checked against 0x1e again.
                                serialPortDownloadProtectZone(1, 1);
                            }
                            break;
                        // State 21: 0x1f confirms warning zone 1 of group 1 and sends warning zone
                        // 2.
                        case 21:
                            if (bResponseArry[1] == 0x1f)
                            {
                                iProgressValue = 22;
                                strContent = "区域组一告警区2边界";
                                serialPortDownloadProtectZone(1, 3);
                            }
                            else
                            {
                                // Repeats warning zone 1 of group 1.
                                serialPortDownloadProtectZone(1, 2);
                            }
                            break;
                        // State 22 closes group 1. On 0x1d the scan for the next enabled group
                        // starts at ps.caseset[1]; ps.caseset[0] is not tested again.
                        case 22:
                            if (bResponseArry[1] == 0x1d)
                            {
                                // The label is set for group two before the test, because the
                                // first branch sets only the state. Later branches write over it.
                                strContent = "区域组二保护区边界";
                                // The chain below is the one from state 19 with its first test
                                // removed. Each third state of a group keeps only the tests for
                                // the groups after it, so the state number never goes backwards.
                                if (ps.caseset[1].bEnabled == true)
                                {
                                    iProgressValue = 23;
                                    serialPortDownloadProtectZone(2, 1);
                                }
                                else if (ps.caseset[2].bEnabled == true) 
                                {   strContent = "区域组三保护区边界";
                                    // Group 2 is disabled and group 3 is enabled: 22 jumps to 26.
                                    iProgressValue = 26;
                                    serialPortDownloadProtectZone(3, 1);
                                }
                                else if (ps.caseset[3].bEnabled == true)
                                {
                                    strContent = "区域组四保护区边界";
                                    iProgressValue = 29;
                                    serialPortDownloadProtectZone(4, 1);
                                }
                                else if (ps.caseset[4].bEnabled == true)
                                { 
                                    strContent = "区域组五保护区边界";
                                    iProgressValue = 32;
                                    serialPortDownloadProtectZone(5, 1);
                                }
                                else if (ps.caseset[5].bEnabled == true)
                                {
                                    strContent = "区域组六保护区边界";
                                    iProgressValue = 35;
                                    serialPortDownloadProtectZone(6, 1);
                                }
                                else if (ps.caseset[6].bEnabled == true) 
                                {                                
                                    strContent = "区域组七保护区边界";
                                    iProgressValue = 38;
                                    serialPortDownloadProtectZone(7, 1);
                                }
                                else if (ps.caseset[7].bEnabled == true)
                                {
                                    strContent = "区域组八保护区边界";
                                    iProgressValue = 41;
                                    serialPortDownloadProtectZone(8, 1);
                                } 
                                else if (ps.caseset[8].bEnabled == true)
                                {
                                    strContent = "区域组九保护区边界";
                                    iProgressValue = 44;
                                    serialPortDownloadProtectZone(9, 1);
                                }
                                else if (ps.caseset[9].bEnabled == true)
                                {
                                    strContent = "区域组十保护区边界";
                                    iProgressValue = 47;
                                    serialPortDownloadProtectZone(10, 1);
                                } 
                                else if (ps.caseset[10].bEnabled == true)
                                {
                                    strContent = "区域组十一保护区边界";
                                    iProgressValue = 50;
                                    serialPortDownloadProtectZone(11, 1);
                                }
                                else if (ps.caseset[11].bEnabled == true)
                                {
                                    strContent = "区域组十二保护区边界";
                                    iProgressValue = 53;
                                    serialPortDownloadProtectZone(12, 1);
                                }
                                else if (ps.caseset[12].bEnabled == true )
                                { 
                                    strContent = "区域组十三保护区边界";
                                    iProgressValue = 56;
                                    serialPortDownloadProtectZone(13, 1);
                                }
                                else if (ps.caseset[13].bEnabled == true) 
                                { 
                                    strContent = "区域组十四保护区边界";
                                    iProgressValue = 59;
                                    serialPortDownloadProtectZone(14, 1);
                                }
                                else if (ps.caseset[14].bEnabled == true)
                                { 
                                    strContent = "区域组十五保护区边界";
                                    iProgressValue = 62;
                                    serialPortDownloadProtectZone(15, 1);
                                }
                                else if (ps.caseset[15].bEnabled == true)
                                {                                    
                                    strContent = "区域组十六保护区边界";
                                    iProgressValue = 65;
                                    serialPortDownloadProtectZone(16, 1);
                                }
                                else
                                {
                                    // No later group is enabled, so group 1 was the last one sent.
                                    // State 68 then waits for the reply to CommunicationClose.
                                    strContent = "配置完成"; 
                                    iProgressValue = 68; 
                                    CommunicationClose();
                                }
                               
                            }
                            else
                            {
                                // A wrong code here repeats group 1's warning zone 2, the step
                                // state 22 waits on.
                                serialPortDownloadProtectZone(1, 3);
                            }
                            break;
                        // State 23: first boundary of group 2. The reply 0x2e moves on to state
                        // 24.
                        case 23:
                            if (bResponseArry[1] == 0x2e)
                            {
                                strContent = "区域组二告警区1边界";
                                iProgressValue = 24;
                                serialPortDownloadProtectZone(2, 2);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(2, 1);
                            }
                            break;
                        // State 24: 0x2f confirms group 2's warning zone 1.
                        case 24:
                            if (bResponseArry[1] == 0x2f)
                            {
                                strContent = "区域组二告警区2边界";
                                iProgressValue = 25;
                                serialPortDownloadProtectZone(2, 3);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(2, 2);
                            }
                            break;
                        // State 25 closes group 2 on 0x2d. The scan resumes at ps.caseset[2].
                        case 25:
                            if (bResponseArry[1] == 0x2d)
                            {
                                strContent = "区域组三保护区边界";
                                // Worked case: groups 3 and 4 disabled, group 5 enabled. The
                                // branches below set strContent to group five's label and the
                                // state to 32, then send (5, 1). States 26 to 31 are never
                                // entered.
                                if (ps.caseset[2].bEnabled == true)
                                {
                                    iProgressValue = 26;
                                    serialPortDownloadProtectZone(3, 1);
                                }
                                else if (ps.caseset[3].bEnabled == true)
                                {
                                    strContent = "区域组四保护区边界";
                                    iProgressValue = 29;
                                    serialPortDownloadProtectZone(4, 1);
                                }
                                else if (ps.caseset[4].bEnabled == true)
                                { 
                                    strContent = "区域组五保护区边界";
                                    iProgressValue = 32;
                                    serialPortDownloadProtectZone(5, 1);
                                }
                                else if (ps.caseset[5].bEnabled == true)
                                {
                                    strContent = "区域组六保护区边界";
                                    iProgressValue = 35;
                                    serialPortDownloadProtectZone(6, 1);
                                }
                                else if (ps.caseset[6].bEnabled == true)
                                {
                                    strContent = "区域组七保护区边界";
                                    iProgressValue = 38;
                                    serialPortDownloadProtectZone(7, 1);
                                }
                                else if (ps.caseset[7].bEnabled == true)
                                { 
                                    strContent = "区域组八保护区边界";
                                    iProgressValue = 41;
                                    serialPortDownloadProtectZone(8, 1);
                                } 
                                else if (ps.caseset[8].bEnabled == true)
                                {
                                    strContent = "区域组九保护区边界";
                                    iProgressValue = 44;
                                    serialPortDownloadProtectZone(9, 1);
                                }
                                else if (ps.caseset[9].bEnabled == true)
                                {
                                    strContent = "区域组十保护区边界";
                                    iProgressValue = 47;
                                    serialPortDownloadProtectZone(10, 1);
                                } 
                                else if (ps.caseset[10].bEnabled == true)
                                {
                                    strContent = "区域组十一保护区边界";
                                    iProgressValue = 50;
                                    serialPortDownloadProtectZone(11, 1);
                                }
                                else if (ps.caseset[11].bEnabled == true)
                                {
                                    strContent = "区域组十二保护区边界";
                                    iProgressValue = 53;
                                    serialPortDownloadProtectZone(12, 1);
                                }
                                else if (ps.caseset[12].bEnabled == true )
                                { 
                                    strContent = "区域组十三保护区边界";
                                    iProgressValue = 56;
                                    serialPortDownloadProtectZone(13, 1);
                                }
                                else if (ps.caseset[13].bEnabled == true) 
                                { 
                                    strContent = "区域组十四保护区边界";
                                    iProgressValue = 59;
                                    serialPortDownloadProtectZone(14, 1);
                                }
                                else if (ps.caseset[14].bEnabled == true)
                                { 
                                    strContent = "区域组十五保护区边界";
                                    iProgressValue = 62;
                                    serialPortDownloadProtectZone(15, 1);
                                }
                                else if (ps.caseset[15].bEnabled == true)
                                {                                    
                                    strContent = "区域组十六保护区边界";
                                    iProgressValue = 65;
                                    serialPortDownloadProtectZone(16, 1);
                                }
                                else
                                {
                                    strContent = "配置完成"; 
                                    iProgressValue = 68; 
                                    CommunicationClose();
                                }
                            }
                            else
                            {
                                // Repeats group 2's warning zone 2 until 0x2d arrives.
                                serialPortDownloadProtectZone(2, 3);
                            }
                            break;
                        // State 26: group 3's protection zone boundary, expecting 0x3e.
                        case 26:
                            if (bResponseArry[1] == 0x3e)
                            {
                                strContent = "区域组三告警区1边界";
                                iProgressValue = 27;
                                serialPortDownloadProtectZone(3, 2);
                            }
                            else
                            { 
                                serialPortDownloadProtectZone(3, 1);
                            }
                            break;
                        // State 27: group 3's warning zone 1, expecting 0x3f.
                        case 27:
                            if (bResponseArry[1] == 0x3f)
                            {
                                strContent = "区域组三告警区2边界";
                                iProgressValue = 28;
                                serialPortDownloadProtectZone(3, 3);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(3, 2);
                            }
                            break;
                        // State 28 closes group 3 on 0x3d. The scan resumes at ps.caseset[3], so
                        // the next possible start is 29.
                        case 28:
                            if (bResponseArry[1] == 0x3d)
                            {                                
                                strContent = "区域组四保护区边界";
                                if (ps.caseset[3].bEnabled == true)
                                {
                                    iProgressValue = 29;
                                    serialPortDownloadProtectZone(4, 1);
                                }
                                else if (ps.caseset[4].bEnabled == true)
                                { 
                                    strContent = "区域组五保护区边界";
                                    iProgressValue = 32;
                                    serialPortDownloadProtectZone(5, 1);
                                }
                                else if (ps.caseset[5].bEnabled == true)
                                {
                                    strContent = "区域组六保护区边界";
                                    iProgressValue = 35;
                                    serialPortDownloadProtectZone(6, 1);
                                }
                                else if (ps.caseset[6].bEnabled == true)
                                {
                                    strContent = "区域组七保护区边界";
                                    iProgressValue = 38;
                                    serialPortDownloadProtectZone(7, 1);
                                }
                                else if (ps.caseset[7].bEnabled == true)
                                { 
                                    strContent = "区域组八保护区边界";
                                    iProgressValue = 41;
                                    serialPortDownloadProtectZone(8, 1);
                                } 
                                else if (ps.caseset[8].bEnabled == true)
                                {
                                    strContent = "区域组九保护区边界";
                                    iProgressValue = 44;
                                    serialPortDownloadProtectZone(9, 1);
                                }
                                else if (ps.caseset[9].bEnabled == true)
                                {
                                    strContent = "区域组十保护区边界";
                                    iProgressValue = 47;
                                    serialPortDownloadProtectZone(10, 1);
                                } 
                                else if (ps.caseset[10].bEnabled == true)
                                {
                                    strContent = "区域组十一保护区边界";
                                    iProgressValue = 50;
                                    serialPortDownloadProtectZone(11, 1);
                                }
                                else if (ps.caseset[11].bEnabled == true)
                                {
                                    strContent = "区域组十二保护区边界";
                                    iProgressValue = 53;
                                    serialPortDownloadProtectZone(12, 1);
                                }
                                else if (ps.caseset[12].bEnabled == true )
                                { 
                                    strContent = "区域组十三保护区边界";
                                    iProgressValue = 56;
                                    serialPortDownloadProtectZone(13, 1);
                                }
                                else if (ps.caseset[13].bEnabled == true) 
                                { 
                                    strContent = "区域组十四保护区边界";
                                    iProgressValue = 59;
                                    serialPortDownloadProtectZone(14, 1);
                                }
                                else if (ps.caseset[14].bEnabled == true)
                                { 
                                    strContent = "区域组十五保护区边界";
                                    iProgressValue = 62;
                                    serialPortDownloadProtectZone(15, 1);
                                }
                                else if (ps.caseset[15].bEnabled == true)
                                {                                    
                                    strContent = "区域组十六保护区边界";
                                    iProgressValue = 65;
                                    serialPortDownloadProtectZone(16, 1);
                                }
                                else
                                {
                                    strContent = "配置完成"; 
                                    iProgressValue = 68; 
                                    CommunicationClose();
                                }
                            }
                            else
                            { 
                                // Repeats group 3's warning zone 2.
                                serialPortDownloadProtectZone(3, 3);
                            }
                            break;
                        // State 29: group 4's protection zone, expecting 0x4e. The three states of
                        // group 4 are 29, 30 and 31.
                        case 29:
                            if (bResponseArry[1] == 0x4e)
                            {
                                strContent = "区域组四告警区1边界";
                                iProgressValue = 30;
                                serialPortDownloadProtectZone(4, 2);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(4, 1);
                            }
                            break;
                        // State 30: 0x4f confirms group 4's warning zone 1.
                        case 30:
                            if (bResponseArry[1] == 0x4f)
                            {
                                strContent = "区域组四告警区2边界";
                                iProgressValue = 31;
                                serialPortDownloadProtectZone(4, 3);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(4, 2);
                            }
                            break;
                        // State 31 closes group 4 on 0x4d. The scan resumes at ps.caseset[4].
                        case 31:
                            if (bResponseArry[1] == 0x4d)
                            {
                                strContent = "区域组五保护区边界";
                                if (ps.caseset[4].bEnabled == true)
                                {
                                    iProgressValue = 32;
                                    serialPortDownloadProtectZone(5, 1);
                                }
                                else if (ps.caseset[5].bEnabled == true)
                                {
                                    strContent = "区域组六保护区边界";
                                    iProgressValue = 35;
                                    serialPortDownloadProtectZone(6, 1);
                                }
                                else if (ps.caseset[6].bEnabled == true)
                                {
                                    strContent = "区域组七保护区边界";
                                    iProgressValue = 38;
                                    serialPortDownloadProtectZone(7, 1);
                                }
                                else if (ps.caseset[7].bEnabled == true)
                                { 
                                    strContent = "区域组八保护区边界";
                                    iProgressValue = 41;
                                    serialPortDownloadProtectZone(8, 1);
                                } 
                                else if (ps.caseset[8].bEnabled == true)
                                {
                                    strContent = "区域组九保护区边界";
                                    iProgressValue = 44;
                                    serialPortDownloadProtectZone(9, 1);
                                }
                                else if (ps.caseset[9].bEnabled == true)
                                {
                                    strContent = "区域组十保护区边界";
                                    iProgressValue = 47;
                                    serialPortDownloadProtectZone(10, 1);
                                } 
                                else if (ps.caseset[10].bEnabled == true)
                                {
                                    strContent = "区域组十一保护区边界";
                                    iProgressValue = 50;
                                    serialPortDownloadProtectZone(11, 1);
                                }
                                else if (ps.caseset[11].bEnabled == true)
                                {
                                    strContent = "区域组十二保护区边界";
                                    iProgressValue = 53;
                                    serialPortDownloadProtectZone(12, 1);
                                }
                                else if (ps.caseset[12].bEnabled == true )
                                { 
                                    strContent = "区域组十三保护区边界";
                                    iProgressValue = 56;
                                    serialPortDownloadProtectZone(13, 1);
                                }
                                else if (ps.caseset[13].bEnabled == true) 
                                { 
                                    strContent = "区域组十四保护区边界";
                                    iProgressValue = 59;
                                    serialPortDownloadProtectZone(14, 1);
                                }
                                else if (ps.caseset[14].bEnabled == true)
                                { 
                                    strContent = "区域组十五保护区边界";
                                    iProgressValue = 62;
                                    serialPortDownloadProtectZone(15, 1);
                                }
                                else if (ps.caseset[15].bEnabled == true)
                                {                                    
                                    strContent = "区域组十六保护区边界";
                                    iProgressValue = 65;
                                    serialPortDownloadProtectZone(16, 1);
                                }
                                else
                                {
                                    strContent = "配置完成"; 
                                    iProgressValue = 68; 
                                    CommunicationClose();
                                }
                            }
                            else
                            {
                                // Repeats group 4's warning zone 2.
                                serialPortDownloadProtectZone(4, 3);
                            }
                            break;
                        // State 32: group 5's protection zone, expecting 0x5e.
                        case 32:
                            if (bResponseArry[1] == 0x5e)
                            {
                                strContent = "区域组五告警区1边界";
                                iProgressValue = 33;
                                serialPortDownloadProtectZone(5, 2);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(5, 1);
                            }
                            break;
                        // State 33: 0x5f confirms group 5's warning zone 1.
                        case 33:
                            if (bResponseArry[1] == 0x5f)
                            {
                                strContent = "区域组五告警区2边界";
                                iProgressValue = 34;
                                serialPortDownloadProtectZone(5, 3);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(5, 2);
                            }
                            break;
                        // State 34 closes group 5 on 0x5d. The scan resumes at ps.caseset[5].
                        case 34:
                            if (bResponseArry[1] == 0x5d)
                            {
                                strContent = "区域组六保护区边界";
                                if (ps.caseset[5].bEnabled == true)
                                {
                                    iProgressValue = 35;
                                    serialPortDownloadProtectZone(6, 1);
                                }
                                else if (ps.caseset[6].bEnabled == true)
                                {
                                    strContent = "区域组七保护区边界";
                                    iProgressValue = 38;
                                    serialPortDownloadProtectZone(7, 1);
                                }
                                else if (ps.caseset[7].bEnabled == true)
                                { 
                                    strContent = "区域组八保护区边界";
                                    iProgressValue = 41;
                                    serialPortDownloadProtectZone(8, 1);
                                } 
                                else if (ps.caseset[8].bEnabled == true)
                                {
                                    strContent = "区域组九保护区边界";
                                    iProgressValue = 44;
                                    serialPortDownloadProtectZone(9, 1);
                                }
                                else if (ps.caseset[9].bEnabled == true)
                                {
                                    strContent = "区域组十保护区边界";
                                    iProgressValue = 47;
                                    serialPortDownloadProtectZone(10, 1);
                                } 
                                else if (ps.caseset[10].bEnabled == true)
                                {
                                    strContent = "区域组十一保护区边界";
                                    iProgressValue = 50;
                                    serialPortDownloadProtectZone(11, 1);
                                }
                                else if (ps.caseset[11].bEnabled == true)
                                {
                                    strContent = "区域组十二保护区边界";
                                    iProgressValue = 53;
                                    serialPortDownloadProtectZone(12, 1);
                                }
                                else if (ps.caseset[12].bEnabled == true )
                                { 
                                    strContent = "区域组十三保护区边界";
                                    iProgressValue = 56;
                                    serialPortDownloadProtectZone(13, 1);
                                }
                                else if (ps.caseset[13].bEnabled == true) 
                                { 
                                    strContent = "区域组十四保护区边界";
                                    iProgressValue = 59;
                                    serialPortDownloadProtectZone(14, 1);
                                }
                                else if (ps.caseset[14].bEnabled == true)
                                { 
                                    strContent = "区域组十五保护区边界";
                                    iProgressValue = 62;
                                    serialPortDownloadProtectZone(15, 1);
                                }
                                else if (ps.caseset[15].bEnabled == true)
                                {                                    
                                    strContent = "区域组十六保护区边界";
                                    iProgressValue = 65;
                                    serialPortDownloadProtectZone(16, 1);
                                }
                                else
                                {
                                    strContent = "配置完成"; 
                                    iProgressValue = 68; 
                                    CommunicationClose();
                                }
                            }
                            else
                            { 
                                // Repeats group 5's warning zone 2.
                                serialPortDownloadProtectZone(5, 3);
                            }
                            break;
                        // State 35: group 6's protection zone, expecting 0x6e.
                        case 35:
                            if (bResponseArry[1] == 0x6e)
                            {
                                strContent = "区域组六告警区1边界";
                                iProgressValue = 36;
                                serialPortDownloadProtectZone(6, 2);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(6, 1);
                            }
                            break;
                        // State 36: 0x6f confirms group 6's warning zone 1.
                        case 36:
                            if (bResponseArry[1] == 0x6f)
                            {
                                strContent = "区域组六告警区2边界";
                                iProgressValue = 37;
                                serialPortDownloadProtectZone(6, 3);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(6, 2);
                            }
                            break;
                        // State 37 closes group 6 on 0x6d. The scan resumes at ps.caseset[6].
                        case 37:
                            if (bResponseArry[1] == 0x6d)
                            {
                                strContent = "区域组七保护区边界";
                                if (ps.caseset[6].bEnabled == true)
                                {
                                    iProgressValue = 38;
                                    serialPortDownloadProtectZone(7, 1);
                                }
                                else if (ps.caseset[7].bEnabled == true)
                                { 
                                    strContent = "区域组八保护区边界";
                                    iProgressValue = 41;
                                    serialPortDownloadProtectZone(8, 1);
                                } 
                                else if (ps.caseset[8].bEnabled == true)
                                {
                                    strContent = "区域组九保护区边界";
                                    iProgressValue = 44;
                                    serialPortDownloadProtectZone(9, 1);
                                }
                                else if (ps.caseset[9].bEnabled == true)
                                {
                                    strContent = "区域组十保护区边界";
                                    iProgressValue = 47;
                                    serialPortDownloadProtectZone(10, 1);
                                } 
                                else if (ps.caseset[10].bEnabled == true)
                                {
                                    strContent = "区域组十一保护区边界";
                                    iProgressValue = 50;
                                    serialPortDownloadProtectZone(11, 1);
                                }
                                else if (ps.caseset[11].bEnabled == true)
                                {
                                    strContent = "区域组十二保护区边界";
                                    iProgressValue = 53;
                                    serialPortDownloadProtectZone(12, 1);
                                }
                                else if (ps.caseset[12].bEnabled == true )
                                { 
                                    strContent = "区域组十三保护区边界";
                                    iProgressValue = 56;
                                    serialPortDownloadProtectZone(13, 1);
                                }
                                else if (ps.caseset[13].bEnabled == true) 
                                { 
                                    strContent = "区域组十四保护区边界";
                                    iProgressValue = 59;
                                    serialPortDownloadProtectZone(14, 1);
                                }
                                else if (ps.caseset[14].bEnabled == true)
                                { 
                                    strContent = "区域组十五保护区边界";
                                    iProgressValue = 62;
                                    serialPortDownloadProtectZone(15, 1);
                                }
                                else if (ps.caseset[15].bEnabled == true)
                                {                                    
                                    strContent = "区域组十六保护区边界";
                                    iProgressValue = 65;
                                    serialPortDownloadProtectZone(16, 1);
                                }
                                else
                                {
                                    strContent = "配置完成"; 
                                    iProgressValue = 68; 
                                    CommunicationClose();
                                }
                            }
                            else
                            { 
                                // Repeats group 6's warning zone 2.
                                serialPortDownloadProtectZone(6, 3);
                            }
                            break;
                        // State 38: group 7's protection zone, expecting 0x7e.
                        case 38:
                            if (bResponseArry[1] == 0x7e)
                            {
                                strContent = "区域组七告警区1边界";
                                iProgressValue = 39;
                                serialPortDownloadProtectZone(7, 2);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(7, 1);
                            }
                            break;
                        // State 39: 0x7f confirms group 7's warning zone 1.
                        case 39:
                            if (bResponseArry[1] == 0x7f)
                            {                               
                                strContent = "区域组七告警区2边界";
                                iProgressValue = 40;
                                serialPortDownloadProtectZone(7, 3);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(7, 2);
                            }
                            break;
                        // State 40 closes group 7 on 0x7d. The scan resumes at ps.caseset[7],
                        // whose first possible start is 41.
                        case 40:
                            if (bResponseArry[1] == 0x7d)
                            {
                                strContent = "区域组八保护区边界";
                                if (ps.caseset[7].bEnabled == true)
                                {
                                    iProgressValue = 41;
                                    serialPortDownloadProtectZone(8, 1);
                                }
                                else if (ps.caseset[8].bEnabled == true)
                                {
                                    strContent = "区域组九保护区边界";
                                    iProgressValue = 44;
                                    serialPortDownloadProtectZone(9, 1);
                                }
                                else if (ps.caseset[9].bEnabled == true)
                                {
                                    strContent = "区域组十保护区边界";
                                    iProgressValue = 47;
                                    serialPortDownloadProtectZone(10, 1);
                                } 
                                else if (ps.caseset[10].bEnabled == true)
                                {
                                    strContent = "区域组十一保护区边界";
                                    iProgressValue = 50;
                                    serialPortDownloadProtectZone(11, 1);
                                }
                                else if (ps.caseset[11].bEnabled == true)
                                {
                                    strContent = "区域组十二保护区边界";
                                    iProgressValue = 53;
                                    serialPortDownloadProtectZone(12, 1);
                                }
                                else if (ps.caseset[12].bEnabled == true )
                                { 
                                    strContent = "区域组十三保护区边界";
                                    iProgressValue = 56;
                                    serialPortDownloadProtectZone(13, 1);
                                }
                                else if (ps.caseset[13].bEnabled == true) 
                                { 
                                    strContent = "区域组十四保护区边界";
                                    iProgressValue = 59;
                                    serialPortDownloadProtectZone(14, 1);
                                }
                                else if (ps.caseset[14].bEnabled == true)
                                { 
                                    strContent = "区域组十五保护区边界";
                                    iProgressValue = 62;
                                    serialPortDownloadProtectZone(15, 1);
                                }
                                else if (ps.caseset[15].bEnabled == true)
                                {                                    
                                    strContent = "区域组十六保护区边界";
                                    iProgressValue = 65;
                                    serialPortDownloadProtectZone(16, 1);
                                }
                                else
                                {
                                    strContent = "配置完成"; 
                                    iProgressValue = 68; 
                                    CommunicationClose();
                                }
                            }
                            else
                            { 
                                // Repeats group 7's warning zone 2.
                                serialPortDownloadProtectZone(7, 3);
                            }
                            break;
                        // State 41: group 8's protection zone, expecting 0x8e.
                        case 41:
                            if (bResponseArry[1] == 0x8e)
                            {
                                strContent = "区域组八告警区1边界";
                                iProgressValue = 42;
                                serialPortDownloadProtectZone(8, 2);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(8, 1);
                            }
                            break;
                        // State 42: 0x8f confirms group 8's warning zone 1.
                        case 42:
                            if (bResponseArry[1] == 0x8f)
                            {
                                strContent = "区域组八告警区2边界";
                                iProgressValue = 43;
                                serialPortDownloadProtectZone(8, 3);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(8, 2);
                            }
                            break;
                        // State 43 closes group 8 on 0x8d. The scan resumes at ps.caseset[8].
                        case 43:
                            if (bResponseArry[1] == 0x8d)
                            {
                                strContent = "区域组九保护区边界";
                                if (ps.caseset[8].bEnabled == true)
                                {
                                    iProgressValue = 44;
                                    serialPortDownloadProtectZone(9, 1);
                                }
                                else if (ps.caseset[9].bEnabled == true)
                                {
                                    strContent = "区域组十保护区边界";
                                    iProgressValue = 47;
                                    serialPortDownloadProtectZone(10, 1);
                                }
                                else if (ps.caseset[10].bEnabled == true)
                                {
                                    strContent = "区域组十一保护区边界";
                                    iProgressValue = 50;
                                    serialPortDownloadProtectZone(11, 1);
                                }
                                else if (ps.caseset[11].bEnabled == true)
                                {
                                    strContent = "区域组十二保护区边界";
                                    iProgressValue = 53;
                                    serialPortDownloadProtectZone(12, 1);
                                }
                                else if (ps.caseset[12].bEnabled == true )
                                { 
                                    strContent = "区域组十三保护区边界";
                                    iProgressValue = 56;
                                    serialPortDownloadProtectZone(13, 1);
                                }
                                else if (ps.caseset[13].bEnabled == true) 
                                { 
                                    strContent = "区域组十四保护区边界";
                                    iProgressValue = 59;
                                    serialPortDownloadProtectZone(14, 1);
                                }
                                else if (ps.caseset[14].bEnabled == true)
                                { 
                                    strContent = "区域组十五保护区边界";
                                    iProgressValue = 62;
                                    serialPortDownloadProtectZone(15, 1);
                                }
                                else if (ps.caseset[15].bEnabled == true)
                                {                                    
                                    strContent = "区域组十六保护区边界";
                                    iProgressValue = 65;
                                    serialPortDownloadProtectZone(16, 1);
                                }
                                else
                                {
                                    strContent = "配置完成"; 
                                    iProgressValue = 68; 
                                    CommunicationClose();
                                }
                            }
                            else
                            { 
                                // Repeats group 8's warning zone 2.
                                serialPortDownloadProtectZone(8, 3);
                            }
                            break;
                        // State 44: group 9's protection zone, expecting 0x9e.
                        case 44:
                            if (bResponseArry[1] == 0x9e)
                            {
                                strContent = "区域组九告警区1边界";
                                iProgressValue = 45;
                                serialPortDownloadProtectZone(9, 2);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(9, 1);
                            }
                            break;
                        // State 45: 0x9f confirms group 9's warning zone 1.
                        case 45:
                            if (bResponseArry[1] == 0x9f)
                            {
                                strContent = "区域组九告警区2边界";
                                iProgressValue = 46;
                                serialPortDownloadProtectZone(9, 3);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(9, 2);
                            }
                            break;
                        // State 46 closes group 9 on 0x9d. The scan resumes at ps.caseset[9].
                        case 46:
                            if (bResponseArry[1] == 0x9d)
                            {
                                strContent = "区域组十保护区边界";
                                if (ps.caseset[9].bEnabled == true)
                                {
                                    iProgressValue = 47;
                                    serialPortDownloadProtectZone(10, 1);
                                }
                                else if (ps.caseset[10].bEnabled == true)
                                {
                                    strContent = "区域组十一保护区边界";
                                    iProgressValue = 50;
                                    serialPortDownloadProtectZone(11, 1);
                                }
                                else if (ps.caseset[11].bEnabled == true)
                                {
                                    strContent = "区域组十二保护区边界";
                                    iProgressValue = 53;
                                    serialPortDownloadProtectZone(12, 1);
                                }
                                else if (ps.caseset[12].bEnabled == true )
                                { 
                                    strContent = "区域组十三保护区边界";
                                    iProgressValue = 56;
                                    serialPortDownloadProtectZone(13, 1);
                                }
                                else if (ps.caseset[13].bEnabled == true) 
                                { 
                                    strContent = "区域组十四保护区边界";
                                    iProgressValue = 59;
                                    serialPortDownloadProtectZone(14, 1);
                                }
                                else if (ps.caseset[14].bEnabled == true)
                                { 
                                    strContent = "区域组十五保护区边界";
                                    iProgressValue = 62;
                                    serialPortDownloadProtectZone(15, 1);
                                }
                                else if (ps.caseset[15].bEnabled == true)
                                {                                    
                                    strContent = "区域组十六保护区边界";
                                    iProgressValue = 65;
                                    serialPortDownloadProtectZone(16, 1);
                                }
                                else
                                {
                                    strContent = "配置完成"; 
                                    iProgressValue = 68; 
                                    CommunicationClose();
                                }
                            }
                            else
                            { 
                                // Repeats group 9's warning zone 2.
                                serialPortDownloadProtectZone(9, 3);
                            }
                            break;
                        // State 47: group 10's protection zone. The expected code is 0xa0, not
                        // 0xae, so the high-nibble pattern of the other groups does not apply to
                        // group 10.
                        case 47:
                            if (bResponseArry[1] == 0xa0)
                            {
                                strContent = "区域组十告警区1边界";
                                iProgressValue = 48;
                                serialPortDownloadProtectZone(10, 2);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(10, 1);
                            }
                            break;
                        // State 48: group 10's warning zone 1 is confirmed by 0xaf.
                        case 48:
                            if (bResponseArry[1] == 0xaf)
                            {
                                strContent = "区域组十告警区2边界";
                                iProgressValue = 49;
                                serialPortDownloadProtectZone(10, 3);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(10, 2);
                            }
                            break;
                        // State 49 closes group 10. Its code is 0x9c, which has 9 in the high
                        // nibble even though this is group 10. A reply of 0xad would count as a
                        // wrong code and repeat the step.
                        case 49:
                            if (bResponseArry[1] == 0x9c)
                            {
                                strContent = "区域组十一保护区边界";
                                if (ps.caseset[10].bEnabled == true)
                                {
                                    iProgressValue = 50;
                                    serialPortDownloadProtectZone(11, 1);
                                }
                                else if (ps.caseset[11].bEnabled == true)
                                {
                                    strContent = "区域组十二保护区边界";
                                    iProgressValue = 53;
                                    serialPortDownloadProtectZone(12, 1);
                                }
                                else if (ps.caseset[12].bEnabled == true )
                                { 
                                    strContent = "区域组十三保护区边界";
                                    iProgressValue = 56;
                                    serialPortDownloadProtectZone(13, 1);
                                }
                                else if (ps.caseset[13].bEnabled == true) 
                                { 
                                    strContent = "区域组十四保护区边界";
                                    iProgressValue = 59;
                                    serialPortDownloadProtectZone(14, 1);
                                }
                                else if (ps.caseset[14].bEnabled == true)
                                { 
                                    strContent = "区域组十五保护区边界";
                                    iProgressValue = 62;
                                    serialPortDownloadProtectZone(15, 1);
                                }
                                else if (ps.caseset[15].bEnabled == true)
                                {                                    
                                    strContent = "区域组十六保护区边界";
                                    iProgressValue = 65;
                                    serialPortDownloadProtectZone(16, 1);
                                }
                                else
                                {
                                    strContent = "配置完成"; 
                                    iProgressValue = 68; 
                                    CommunicationClose();
                                }
                            }
                            else
                            { 
                                // Repeats group 10's warning zone 2 until 0x9c arrives.
                                serialPortDownloadProtectZone(10, 3);
                            }
                            break;
                        // State 50: group 11's protection zone. 0xbe follows the usual pattern
                        // again.
                        case 50:
                            if (bResponseArry[1] == 0xbe)
                            {
                                strContent = "区域组十一告警区1边界";
                                iProgressValue = 51;
                                serialPortDownloadProtectZone(11, 2);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(11, 1);
                            }
                            break;
                        // State 51: 0xbf confirms group 11's warning zone 1.
                        case 51:
                            if (bResponseArry[1] == 0xbf)
                            {
                                strContent = "区域组十一告警区2边界";
                                iProgressValue = 52;
                                serialPortDownloadProtectZone(11, 3);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(11, 2);
                            }
                            break;
                        // State 52 closes group 11 on 0xbd. Only groups 12 to 16 are left to test.
                        case 52:
                            if (bResponseArry[1] == 0xbd)
                            {
                                // Group twelve's label is set first, as in every closing state,
                                // and later branches write over it.
                                strContent = "区域组十二保护区边界";
                                
                                if (ps.caseset[11].bEnabled == true)
                                {
                                    iProgressValue = 53;
                                    serialPortDownloadProtectZone(12, 1);
                                }
                                else if (ps.caseset[12].bEnabled == true )
                                { 
                                    strContent = "区域组十三保护区边界";
                                    iProgressValue = 56;
                                    serialPortDownloadProtectZone(13, 1);
                                }
                                else if (ps.caseset[13].bEnabled == true) 
                                { 
                                    strContent = "区域组十四保护区边界";
                                    iProgressValue = 59;
                                    serialPortDownloadProtectZone(14, 1);
                                }
                                else if (ps.caseset[14].bEnabled == true)
                                { 
                                    strContent = "区域组十五保护区边界";
                                    iProgressValue = 62;
                                    serialPortDownloadProtectZone(15, 1);
                                }
                                else if (ps.caseset[15].bEnabled == true)
                                {                                    
                                    strContent = "区域组十六保护区边界";
                                    iProgressValue = 65;
                                    serialPortDownloadProtectZone(16, 1);
                                }
                                else
                                {
                                    strContent = "配置完成"; 
                                    iProgressValue = 68; 
                                    CommunicationClose();
                                }
                            }
                            else
                            { 
                                serialPortDownloadProtectZone(11, 3);
                            }
                            break;
                        // State 53: group 12's protection zone, expecting 0xce.
                        case 53:
                            if (bResponseArry[1] == 0xce)
                            {
                                strContent = "区域组十二告警区1边界";
                                iProgressValue = 54;
                                serialPortDownloadProtectZone(12, 2);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(12, 1);
                            }
                            break;
                        // State 54: 0xcf confirms group 12's warning zone 1.
                        case 54:
                            if (bResponseArry[1] == 0xcf)
                            {
                                strContent = "区域组十二告警区2边界";
                                iProgressValue = 55;
                                serialPortDownloadProtectZone(12, 3);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(12, 2);
                            }
                            break;
                        // State 55 closes group 12 on 0xcd. Groups 13 to 16 are tested in order.
                        case 55:
                            if (bResponseArry[1] == 0xcd)
                            {
                                strContent = "区域组十三保护区边界";
                                if (ps.caseset[12].bEnabled == true)
                                {
                                    iProgressValue = 56;
                                    serialPortDownloadProtectZone(13, 1);
                                }
                                else if (ps.caseset[13].bEnabled == true) 
                                { 
                                    strContent = "区域组十四保护区边界";
                                    iProgressValue = 59;
                                    serialPortDownloadProtectZone(14, 1);
                                }
                                else if (ps.caseset[14].bEnabled == true)
                                { 
                                    strContent = "区域组十五保护区边界";
                                    iProgressValue = 62;
                                    serialPortDownloadProtectZone(15, 1);
                                }
                                else if (ps.caseset[15].bEnabled == true)
                                {                                    
                                    strContent = "区域组十六保护区边界";
                                    iProgressValue = 65;
                                    serialPortDownloadProtectZone(16, 1);
                                }
                                else
                                {
                                    strContent = "配置完成"; 
                                    iProgressValue = 68; 
                                    CommunicationClose();
                                }
                            }
                            else
                            { 
                                // Repeats group 12's warning zone 2.
                                serialPortDownloadProtectZone(12, 3);
                            }
                            break;
                        // State 56: group 13's protection zone, expecting 0xde.
                        case 56:
                            if (bResponseArry[1] == 0xde)
                            {
                                strContent = "区域组十三告警区1边界";
                                iProgressValue = 57;
                                serialPortDownloadProtectZone(13, 2);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(13, 1);
                            }
                            break;
                        // State 57: 0xdf confirms group 13's warning zone 1.
                        case 57:
                            if (bResponseArry[1] == 0xdf)
                            {
                                strContent = "区域组十三告警区2边界";
                                iProgressValue = 58;
                                serialPortDownloadProtectZone(13, 3);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(13, 2);
                            }
                            break;
                        // State 58 closes group 13 on 0xdd. Only groups 14, 15 and 16 are left to
                        // test.
                        case 58:
                            if (bResponseArry[1] == 0xdd)
                            {
                                strContent = "区域组十四保护区边界";
                                if (ps.caseset[13].bEnabled == true)
                                {
                                    iProgressValue = 59;
                                    serialPortDownloadProtectZone(14, 1);
                                }
                                else if (ps.caseset[14].bEnabled == true)
                                { 
                                    strContent = "区域组十五保护区边界";
                                    iProgressValue = 62;
                                    serialPortDownloadProtectZone(15, 1);
                                }
                                else if (ps.caseset[15].bEnabled == true)
                                {                                    
                                    strContent = "区域组十六保护区边界";
                                    iProgressValue = 65;
                                    serialPortDownloadProtectZone(16, 1);
                                }
                                else
                                {
                                    strContent = "配置完成"; 
                                    iProgressValue = 68; 
                                    CommunicationClose();
                                }
                            }
                            else
                            { 
                                // Repeats group 13's warning zone 2.
                                serialPortDownloadProtectZone(13, 3);
                            }
                            break;
                        // State 59: group 14's protection zone. The code is 0xe0, not 0xee,
                        // another exception to the nibble pattern.
                        case 59:
                            if (bResponseArry[1] == 0xe0)
                            {
                                strContent = "区域组十四告警区1边界";
                                iProgressValue = 60;
                                serialPortDownloadProtectZone(14, 2);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(14, 1);
                            }
                            break;
                        // State 60: group 14's warning zone 1 is confirmed by 0xef.
                        case 60:
                            if (bResponseArry[1] == 0xef)
                            {
                                strContent = "区域组十四告警区2边界";
                                iProgressValue = 61;
                                serialPortDownloadProtectZone(14, 3);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(14, 2);
                            }
                            break;
                        // State 61 closes group 14 on 0xed. Only groups 15 and 16 are left to
                        // test.
                        case 61:
                            if (bResponseArry[1] == 0xed)
                            {
                                strContent = "区域组十五保护区边界";
                                if (ps.caseset[14].bEnabled == true)
                                {
                                    iProgressValue = 62;
                                    serialPortDownloadProtectZone(15, 1);
                                }
                                else if (ps.caseset[15].bEnabled == true)
                                {                                    
                                    strContent = "区域组十六保护区边界";
                                    iProgressValue = 65;
                                    serialPortDownloadProtectZone(16, 1);
                                }
                                else
                                {
                                    strContent = "配置完成"; 
                                    iProgressValue = 68; 
                                    CommunicationClose();
                                }
                            }
                            else
                            {  
                                // Repeats group 14's warning zone 2.
                                serialPortDownloadProtectZone(14, 3);
                            }
                            break;
                        // State 62: group 15's protection zone, expecting 0xfe.
                        case 62:
                            if (bResponseArry[1] == 0xfe)
                            {
                                strContent = "区域组十五告警区1边界";
                                iProgressValue = 63;
                                serialPortDownloadProtectZone(15, 2);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(15, 1);
                            }
                            break;
                        // State 63: 0xff confirms group 15's warning zone 1.
                        case 63:
                            if (bResponseArry[1] == 0xff)
                            {
                                strContent = "区域组十五告警区2边界";
                                iProgressValue = 64;
                                serialPortDownloadProtectZone(15, 3);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(15, 2);
                            }
                            break;
                        // State 64 closes group 15 on 0xfd. Only ps.caseset[15] is left, so the
                        // choice is group 16 or the end of the run.
                        case 64:
                            if (bResponseArry[1] == 0xfd)
                            {
                                strContent = "区域组十六保护区边界";
                                // If group 16 is enabled, its states 65 to 67 follow. Otherwise
                                // the run goes straight to state 68.
                                if (ps.caseset[15].bEnabled == true)
                                {                            
                                    iProgressValue = 65;
                                    serialPortDownloadProtectZone(16, 1);
                                }
                                else
                                {
                                    strContent = "配置完成"; 
                                    iProgressValue = 68; 
                                    CommunicationClose();
                                } 
                            }
                            else
                            { 
                                // Repeats group 15's warning zone 2.
                                serialPortDownloadProtectZone(15, 3);
                            }
                            break;
                        // State 65: group 16's protection zone. The code 0x0E keeps the 0xE low
                        // nibble, but its high nibble is 0, not 16.
                        case 65:
                            if (bResponseArry[1] == 0x0E)
                            {
                                strContent = "区域组十六告警区1边界";
                                iProgressValue = 66;
                                serialPortDownloadProtectZone(16, 2);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(16, 1);
                            }
                            break;
                        // State 66: 0x0F confirms group 16's warning zone 1.
                        case 66:
                            if (bResponseArry[1] == 0x0F)
                            {
                                strContent = "区域组十六告警区2边界";
                                iProgressValue = 67;
                                serialPortDownloadProtectZone(16, 3);
                            }
                            else
                            {
                                serialPortDownloadProtectZone(16, 2);
                            }
                            break;
                        // State 67 is the last boundary state. No group follows, so 0x0D leads
                        // straight to state 68 and CommunicationClose, with no bEnabled test.
                        case 67:
                            if (bResponseArry[1] == 0x0D)
                            {
                                strContent = "配置完成";
                                iProgressValue = 68;
                                CommunicationClose();
                            }
                            else
                            {
                                // Repeats group 16's warning zone 2, the last boundary of the
                                // whole run.
                                serialPortDownloadProtectZone(16, 3);
                            }
                            break;
                    }
                }
                else
                {
                    // The rejection path is the same as in the settings phase: both buffers are
                    // cleared, bsnd is written again, and the boundary state stays put.
                    serialPort1.DiscardOutBuffer();
                    serialPort1.DiscardInBuffer();
                    serialPort1.Write(bsnd, 0, iSendBytesCount);
                }

            }
            else
            {
                // Reached at state 68 or above. Nothing in this branch changes iProgressValue, so
                // every later call lands here until something outside this method changes it.
                if (CheckData(bResponseArry))
                {
                    // Only 0x66 ends the run as a success ("configuration succeeded"). No command
                    // is sent on this path.
                    if (bResponseArry[1] == 0x66)
                    {
                        // The success path and the catch path both set iCommunictionMode to 2 and
                        // bDone to true. Only strTranslateResult tells them apart.
                        iCommunictionMode = 2;
                        strTranslateResult = "配置成功！";
                        bDone = true;
                    }
                    else
                    {
                        // Any other valid code calls CommunicationClose again, the same step that
                        // led to state 68. bDone stays false and the state stays at 68, so the
                        // next reply is judged the same way.
                        CommunicationClose();
                    }
                }
                else
                {
                    // The frame was rejected in the final state: buffers are cleared and bsnd is
                    // written again, as in the other two phases.
                    serialPort1.DiscardOutBuffer();
                    serialPort1.DiscardInBuffer();
                    serialPort1.Write(bsnd, 0, iSendBytesCount);
                }

            }
            }
            catch (Exception)
            {
                // Any exception from the try block ends the run with the same mode and bDone as
                // success, plus an error text ("configuration data error"). iProgressValue keeps
                // the state in which the failure happened, and nothing is sent from here.
                iCommunictionMode = 2;
                strTranslateResult = "配置数据异常！";
                bDone = true;
 
            }
        }
    }
}
