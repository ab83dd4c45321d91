/*
 * Reads a device's stored configuration over serialPort1 as a state machine driven by replies.
 * Each call to serialPortUpload1 handles one received frame, stores its value in psUpdate or in
 * one of fs1 to fs16, sends the next request and advances iProgressValue, which both selects the
 * step and serves as the progress figure. Values below 67 use 8-byte frames: a configured flag,
 * iScanTtimes, the operating mode and the four zone flags of each of sixteen groups. From 67 on,
 * 1086-byte frames carry two boundary sets per enabled group, and serialPortUploadNextProtectZone
 * picks the next enabled group. Completion sets bDone, strTranslateResult and iCommunictionMode to
 * 2.
 */
namespace PRIVITIA
{
    using System.IO.Ports;
    using System.Windows.Forms;
    using System.Threading;


    /// <summary>
    /// Main form
    /// </summary>
    public partial class frmMain : Form
    {
        #region Read configuration from the device

        /// <summary>
        /// Names of the zone groups as shown in the progress text
        /// </summary>
        private static readonly string[] strCaseGroupNames = { "一", "二", "三", "四", "五", "六", "七", "八", "九", "十", "十一", "十二", "十三", "十四", "十五", "十六" };

        /// <summary>
        /// Starts reading the protect zone boundaries of the first enabled zone group from the given index on
        /// </summary>
        /// <param name="iFirstCase">index of the first zone group to look at</param>
        private void serialPortUploadNextProtectZone(int iFirstCase)
        {
            // Scans forward from iFirstCase and stops at the first group whose bEnabled flag is
            // set. Callers pass the 1-based number of the group they just finished, which is also
            // the 0-based index of the next group, so a finished group is never visited twice. If
            // iFirstCase is 16 or more, or no later group is enabled, the loop ends without
            // sending anything. For that reason every caller in serialPortUpload1 first checks
            // that some later group is enabled.
            for (int iCase = iFirstCase; iCase < 16; iCase++)
            {
                // bEnabled is only set by the short-frame steps once all four zone flags of a
                // group are read, so this method is only called after step 66 has finished.
                if (psUpdate.caseset[iCase].bEnabled)
                {
                    // The boundary stage uses two progress values per group: zone 1 at 67 + 2 ×
                    // index and zone 2 one higher. For example, index 4 gives 75, which is the
                    // step in serialPortUpload1 that expects caseset[4]'s first boundary frame.
                    // The value has to be set before the request goes out, because the reply is
                    // dispatched on it; 67 and above also switches serialPortUpload1 to parsing
                    // long frames.
                    iProgressValue = 67 + iCase * 2;
                    // strCaseGroupNames has exactly sixteen entries, so any index the loop can
                    // reach, 0 to 15, selects a name for the status text.
                    strContent = "读取区域组" + strCaseGroupNames[iCase] + "保护区边界";
                    // The device numbers groups from 1, so the 0-based index is shifted by one:
                    // index 0 becomes group 1. The second argument 1 asks for the first of the
                    // group's two boundary sets; step 67 + 2 × index then waits for it.
                    serialPortUploadProtectZone(iCase + 1, 1);
                    // Only one request is sent per call. The next request comes from
                    // serialPortUpload1 when this one's reply arrives, so returning here keeps
                    // exactly one request in flight.
                    return;
                }
            }
        }

        /// <summary>
        /// Handles a reply frame while reading the configuration
        /// </summary> 
        /// <param name="bDatasHaveRead">received bytes</param>
        private void serialPortUpload1(byte[] bDatasHaveRead)
        {
            // iDohave holds the 16-bit register address echoed in a short reply. Each short step
            // compares it with the address it asked for before trusting byte 5.
            int iDohave;
            byte[] bSort;
            // Each handled step ends in one of three ways: it sends one further request, it
            // resends the last command, or it marks the read as done. The sequence therefore moves
            // only as fast as replies come in, one frame per call. Everything runs inside the try,
            // so a throw anywhere skips the rest of the step and reaches the catch at the end.
            try
            {
                // Values 0 to 66 mean an 8-byte reply is expected. 67 and above mean a 1086-byte
                // boundary frame. The split matches the lowest value
                // serialPortUploadNextProtectZone sets, 67 for index 0, so moving into the
                // boundary stage also switches the parsing here.
                if (iProgressValue < 67)
                {
                    // A new zero-filled array on each call keeps bytes from an earlier reply out
                    // of this frame's copy.
                    bSort = new byte[8];
                    // The bound Length - 7 keeps the 8-byte copy inside the buffer. For a 10-byte
                    // buffer the frame may start at index 0, 1 or 2, and index 2 copies bytes 2 to
                    // 9. A buffer shorter than eight bytes skips the loop entirely, so bSort is
                    // passed to CheckData as it was allocated.
                    for (int Index1 = 0; Index1 < bDatasHaveRead.Length - 7; Index1++)
                    {
                        // 0xaa marks the start of a frame. Only the first 0xaa found is used,
                        // because the break ends the search, so the copied frame is whatever eight
                        // bytes follow that first match.
                        if (bDatasHaveRead[Index1] == 0xaa)
                        {
                            for (int Index2 = 0; Index2 < 8; Index2++)
                            {
                                bSort[Index2] = bDatasHaveRead[Index1 + Index2];
                            }
                            break;
                        }
                    }

                    // frame is valid and is a read reply
                    if (CheckData(bSort) && bSort[1] == 0xa5)
                    {
                        // Bytes 2 and 3 form the register address, high byte first. For example,
                        // 0x00 and 0x44 give 0 × 256 + 68 = 68, the address step 2 waits for. The
                        // value read from that address is in byte 5.
                        iDohave = bSort[2] * 256 + bSort[3];


                        // The current step decides which address is expected. In steps 1 to 66, a
                        // reply for any other address makes the step send its own request again
                        // without advancing, so a late or repeated reply costs one more round trip
                        // rather than landing in the wrong field. No retry count is kept, so a
                        // device that keeps answering the wrong address keeps this step repeating.
                        switch (iProgressValue)
                        {
                            // Step 0 does not look at the address. Byte 5 equal to 1 lets the read
                            // go on, and any other value ends the whole read at once.
                            case 0:

                                if (bSort[5] == 1)
                                {
                                    // Progress moves to 1 before ReadSample sends its request, so
                                    // the reply is matched against address 16 in step 1.
                                    strContent = "读取采用次数配置";
                                    iProgressValue = 1;
                                    ReadSample();
                                }
                                else
                                {
                                    // Nothing more is read on this path. bDone and
                                    // strTranslateResult report completion and mode 2 is set
                                    // before the tools are initialised. psUpdate keeps whatever it
                                    // held before, because no values were stored.
                                    strContent = "设备没有配置！";
                                    strTranslateResult = "读取配置成功！";
                                    bDone = true;
                                    iCommunictionMode = 2;
                                    // Invoke runs InitTools on the thread that owns the form and
                                    // blocks until it returns. An exception thrown inside
                                    // InitTools comes back through Invoke and lands in the catch
                                    // below.
                                    myDedegateControl myUpdata = new myDedegateControl(() => { this.InitTools(); });
                                    this.Invoke(myUpdata);
                                }
                                break;
                            case 1:
                                // Step 1 expects address 16. Byte 5 becomes
                                // resolution.iScanTtimes, and the operating-mode request follows
                                // with progress 2.
                                if (iDohave == 16)
                                {
                                    psUpdate.resolution.iScanTtimes = bSort[5];
                                    iProgressValue = 2;
                                    strContent = "读取操作模式";
                                    serialPortReadOperateMode();
                                }
                                else
                                {
                                    // A reply for any address other than 16 sends the same request
                                    // again, and progress stays at 1.
                                    ReadSample();
                                }
                                break;
                            case 2:
                                // Step 2 expects address 68.
                                if (iDohave == 68)
                                {
                                    // The device value is shifted by two, modulo four, before it
                                    // is stored: 0 becomes 2, 1 becomes 3, 2 becomes 0 and 3
                                    // becomes 1. Larger bytes still end up in 0 to 3; for example,
                                    // 5 gives 7 % 4 = 3.
                                    psUpdate.iOperateMode = (bSort[5] + 2) % 4;

                                    iProgressValue = 3;
                                    strContent = "读取区域组一Z1配置";
                                    // From here each zone flag is read on its own. For steps 3 to
                                    // 66, the group index is (step - 3) / 4 and the zone is (step
                                    // - 3) % 4 + 1. For example, step 3 is caseset[0] Z1 and step
                                    // 66 is 63 / 4 = 15 with zone 63 % 4 + 1 = 4, so caseset[15]
                                    // Z4.
                                    ReadCaseSet(0);
                                }
                                else
                                {
                                    serialPortReadOperateMode();
                                }
                                break;
                            case 3:
                                // Steps 3 to 18 expect address step - 3, so step 3 waits for
                                // address 0 and step 18 for address 15. caseset[0] therefore uses
                                // addresses 0 to 3.
                                if (iDohave == 0)
                                {
                                    // Byte 5 is stored as read. Later steps only check whether the
                                    // four flags of a group add up to more than zero.
                                    psUpdate.caseset[0].bZ1 = bSort[5];
                                    iProgressValue = 4;
                                    strContent = "读取区域组一Z2配置";
                                    // The request for the next zone goes out only after the
                                    // current value is stored and progress has moved to 4. This
                                    // way the reply, whenever it comes, is handled by the step
                                    // that expects address 1.
                                    ReadCaseSet(1);

                                }
                                else
                                {
                                    // Address 0 is requested again, and progress stays at 3 until
                                    // a reply echoes address 0.
                                    ReadCaseSet(0);
                                }

                                break;

                            case 4:

                                if (iDohave == 1)
                                {
                                    // Step 4 has confirmed address 1, so byte 5 is caseset[0]'s
                                    // Z2.
                                    psUpdate.caseset[0].bZ2 = bSort[5];
                                    iProgressValue = 5;
                                    strContent = "读取区域组一Z3配置";
                                    ReadCaseSet(2);

                                }
                                else
                                {

                                    ReadCaseSet(1);
                                }


                                break;
                            case 5:

                                if (iDohave == 2)
                                {
                                    // Step 5 has confirmed address 2, so byte 5 is caseset[0]'s
                                    // Z3. Z4 at address 3 is the last flag of this group.
                                    psUpdate.caseset[0].bZ3 = bSort[5];
                                    iProgressValue = 6;
                                    strContent = "读取区域组一Z4配置";
                                    ReadCaseSet(3);

                                }
                                else
                                {

                                    ReadCaseSet(2);
                                }


                                break;
                            case 6:

                                if (iDohave == 3)
                                {
                                    psUpdate.caseset[0].bZ4 = bSort[5];
                                    // Once Z4 is stored, bEnabled is true when any of Z1 to Z4 is
                                    // non-zero. The flags come from bytes, so none is negative and
                                    // a sum above zero means at least one is set. For example,
                                    // flags 0, 0, 2, 0 add up to 2 and enable the group, while 0,
                                    // 0, 0, 0 leaves it disabled.
                                    psUpdate.caseset[0].bEnabled = ((psUpdate.caseset[0].bZ1 + psUpdate.caseset[0].bZ2 + psUpdate.caseset[0].bZ3 + psUpdate.caseset[0].bZ4) > 0 ? true : false);
                                    iProgressValue = 7;
                                    strContent = "读取区域组二Z1配置";
                                    // caseset[1]'s flags sit at addresses 4 to 7, right after
                                    // caseset[0]'s four addresses, and are read in steps 7 to 10.
                                    ReadCaseSet(4);

                                }
                                else
                                {

                                    ReadCaseSet(3);
                                }
                                break;
                            case 7:

                                if (iDohave == 4)
                                {
                                    // Step 7 has confirmed address 4, the first flag of
                                    // caseset[1]. The pattern of step 3 repeats with both the
                                    // address and the group index moved on by four and one.
                                    psUpdate.caseset[1].bZ1 = bSort[5];
                                    iProgressValue = 8;
                                    strContent = "读取区域组二Z2配置";
                                    ReadCaseSet(5);

                                }
                                else
                                {

                                    ReadCaseSet(4);
                                }


                                break;
                            case 8:

                                if (iDohave == 5)
                                {
                                    psUpdate.caseset[1].bZ2 = bSort[5];
                                    iProgressValue = 9;
                                    strContent = "读取区域组二Z3配置";
                                    ReadCaseSet(6);

                                }
                                else
                                {

                                    ReadCaseSet(5);
                                }


                                break;
                            case 9:

                                if (iDohave == 6)
                                {
                                    psUpdate.caseset[1].bZ3 = bSort[5];
                                    iProgressValue = 10;
                                    strContent = "读取区域组二Z4配置";
                                    ReadCaseSet(7);

                                }
                                else
                                {

                                    ReadCaseSet(6);
                                }


                                break;
                            case 10:

                                if (iDohave == 7)
                                {
                                    psUpdate.caseset[1].bZ4 = bSort[5];
                                    // caseset[1] is complete once address 7 is answered in step
                                    // 10. Its bEnabled later decides whether
                                    // serialPortUploadNextProtectZone stops at index 1.
                                    psUpdate.caseset[1].bEnabled = ((psUpdate.caseset[1].bZ1 + psUpdate.caseset[1].bZ2 + psUpdate.caseset[1].bZ3 + psUpdate.caseset[1].bZ4) > 0 ? true : false);
                                    iProgressValue = 11;
                                    strContent = "读取区域组三Z1配置";
                                    ReadCaseSet(8);

                                }
                                else
                                {

                                    ReadCaseSet(7);
                                }


                                break;
                            case 11:

                                if (iDohave == 8)
                                {
                                    // caseset[2] takes addresses 8 to 11 in steps 11 to 14. Step
                                    // 11 confirms address 8 here.
                                    psUpdate.caseset[2].bZ1 = bSort[5];
                                    iProgressValue = 12;
                                    strContent = "读取区域组三Z2配置";
                                    ReadCaseSet(9);

                                }
                                else
                                {

                                    ReadCaseSet(8);
                                }


                                break;
                            case 12:

                                if (iDohave == 9)
                                {
                                    psUpdate.caseset[2].bZ2 = bSort[5];
                                    iProgressValue = 13;
                                    strContent = "读取区域组三Z3配置";
                                    ReadCaseSet(10);

                                }
                                else
                                {

                                    ReadCaseSet(9);
                                }


                                break;
                            case 13:

                                if (iDohave == 10)
                                {
                                    psUpdate.caseset[2].bZ3 = bSort[5];
                                    iProgressValue = 14;
                                    strContent = "读取区域组三Z4配置";
                                    ReadCaseSet(11);

                                }
                                else
                                {

                                    ReadCaseSet(10);
                                }


                                break;
                            case 14:

                                if (iDohave == 11)
                                {
                                    psUpdate.caseset[2].bZ4 = bSort[5];
                                    // caseset[2]'s flag is final once address 11 is answered in
                                    // step 14. It is derived from the same four-way sum as the
                                    // other groups.
                                    psUpdate.caseset[2].bEnabled = ((psUpdate.caseset[2].bZ1 + psUpdate.caseset[2].bZ2 + psUpdate.caseset[2].bZ3 + psUpdate.caseset[2].bZ4) > 0 ? true : false);
                                    iProgressValue = 15;
                                    strContent = "读取区域组四Z1配置";
                                    ReadCaseSet(12);

                                }
                                else
                                {

                                    ReadCaseSet(11);
                                }


                                break;
                            case 15:

                                if (iDohave == 12)
                                {
                                    // caseset[3] takes addresses 12 to 15 in steps 15 to 18, still
                                    // with address = step - 3.
                                    psUpdate.caseset[3].bZ1 = bSort[5];
                                    iProgressValue = 16;
                                    strContent = "读取区域组四Z2配置";
                                    ReadCaseSet(13);

                                }
                                else
                                {

                                    ReadCaseSet(12);
                                }


                                break;
                            case 16:

                                if (iDohave == 13)
                                {
                                    psUpdate.caseset[3].bZ2 = bSort[5];
                                    iProgressValue = 17;
                                    strContent = "读取区域组四Z3配置";
                                    ReadCaseSet(14);

                                }
                                else
                                {

                                    ReadCaseSet(13);
                                }


                                break;
                            case 17:

                                if (iDohave == 14)
                                {
                                    psUpdate.caseset[3].bZ3 = bSort[5];
                                    iProgressValue = 18;
                                    strContent = "读取区域组四Z4配置";
                                    ReadCaseSet(15);

                                }
                                else
                                {

                                    ReadCaseSet(14);
                                }


                                break;
                            case 18:

                                if (iDohave == 15)
                                {
                                    psUpdate.caseset[3].bZ4 = bSort[5];
                                    // Address 15 completes caseset[3]. It is the last address read
                                    // with the step - 3 rule.
                                    psUpdate.caseset[3].bEnabled = ((psUpdate.caseset[3].bZ1 + psUpdate.caseset[3].bZ2 + psUpdate.caseset[3].bZ3 + psUpdate.caseset[3].bZ4) > 0 ? true : false);
                                    iProgressValue = 19;
                                    strContent = "读取区域组五Z1配置";
                                    // After address 15 the next request is address 19. From step
                                    // 19 on, the expected address equals the step number, and
                                    // addresses 16 to 18 are not requested in this sequence.
                                    ReadCaseSet(19);

                                }
                                else
                                {

                                    ReadCaseSet(15);
                                }

                                break;
                            case 19:

                                // Steps 19 to 59 expect an address equal to the step. Step 19 is
                                // caseset[4] Z1 at address 19, and the group index is still (19 -
                                // 3) / 4 = 4.
                                if (iDohave == 19)
                                {
                                    psUpdate.caseset[4].bZ1 = bSort[5];
                                    iProgressValue = 20;
                                    strContent = "读取区域组五Z2配置";
                                    ReadCaseSet(20);

                                }
                                else
                                {

                                    // A mismatch repeats address 19, the address this step asked
                                    // for, not 15 from the previous step.
                                    ReadCaseSet(19);
                                }


                                break;
                            case 20:

                                if (iDohave == 20)
                                {
                                    psUpdate.caseset[4].bZ2 = bSort[5];
                                    iProgressValue = 21;
                                    strContent = "读取区域组五Z3配置";
                                    ReadCaseSet(21);

                                }
                                else
                                {

                                    ReadCaseSet(20);
                                }


                                break;
                            case 21:

                                if (iDohave == 21)
                                {
                                    psUpdate.caseset[4].bZ3 = bSort[5];
                                    iProgressValue = 22;
                                    strContent = "读取区域组五Z4配置";
                                    ReadCaseSet(22);

                                }
                                else
                                {

                                    ReadCaseSet(21);
                                }


                                break;
                            case 22:

                                if (iDohave == 22)
                                {
                                    psUpdate.caseset[4].bZ4 = bSort[5];
                                    // caseset[4] uses addresses 19 to 22. Its flag is final here,
                                    // at step 22.
                                    psUpdate.caseset[4].bEnabled = ((psUpdate.caseset[4].bZ1 + psUpdate.caseset[4].bZ2 + psUpdate.caseset[4].bZ3 + psUpdate.caseset[4].bZ4) > 0 ? true : false);
                                    iProgressValue = 23;
                                    strContent = "读取区域组六Z1配置";
                                    ReadCaseSet(23);

                                }
                                else
                                {

                                    ReadCaseSet(22);
                                }

                                break;
                            case 23:

                                if (iDohave == 23)
                                {
                                    // caseset[5] takes addresses and steps 23 to 26.
                                    psUpdate.caseset[5].bZ1 = bSort[5];
                                    iProgressValue = 24;
                                    strContent = "读取区域组六Z2配置";
                                    ReadCaseSet(24);

                                }
                                else
                                {

                                    ReadCaseSet(23);
                                }


                                break;
                            case 24:

                                if (iDohave == 24)
                                {
                                    psUpdate.caseset[5].bZ2 = bSort[5];
                                    iProgressValue = 25;
                                    strContent = "读取区域组六Z3配置";
                                    ReadCaseSet(25);

                                }
                                else
                                {

                                    ReadCaseSet(24);
                                }


                                break;
                            case 25:

                                if (iDohave == 25)
                                {
                                    psUpdate.caseset[5].bZ3 = bSort[5];
                                    iProgressValue = 26;
                                    strContent = "读取区域组六Z4配置";
                                    ReadCaseSet(26);

                                }
                                else
                                {

                                    ReadCaseSet(25);
                                }


                                break;
                            case 26:

                                if (iDohave == 26)
                                {
                                    psUpdate.caseset[5].bZ4 = bSort[5];
                                    // caseset[5] completes at address 26. The blank gap before the
                                    // progress update does not change the order of stores, which
                                    // still precedes the next request.
                                    psUpdate.caseset[5].bEnabled = ((psUpdate.caseset[5].bZ1 + psUpdate.caseset[5].bZ2 + psUpdate.caseset[5].bZ3 + psUpdate.caseset[5].bZ4) > 0 ? true : false);

                                    iProgressValue = 27;
                                    strContent = "读取区域组七Z1配置";
                                    ReadCaseSet(27);

                                }
                                else
                                {

                                    ReadCaseSet(26);
                                }

                                break;
                            case 27:

                                if (iDohave == 27)
                                {
                                    // caseset[6] takes addresses and steps 27 to 30.
                                    psUpdate.caseset[6].bZ1 = bSort[5];
                                    iProgressValue = 28;
                                    strContent = "读取区域组七Z2配置";
                                    ReadCaseSet(28);

                                }
                                else
                                {

                                    ReadCaseSet(27);
                                }


                                break;
                            case 28:

                                if (iDohave == 28)
                                {
                                    psUpdate.caseset[6].bZ2 = bSort[5];
                                    iProgressValue = 29;
                                    strContent = "读取区域组七Z3配置";
                                    ReadCaseSet(29);

                                }
                                else
                                {

                                    ReadCaseSet(28);
                                }


                                break;
                            case 29:

                                if (iDohave == 29)
                                {
                                    psUpdate.caseset[6].bZ3 = bSort[5];
                                    iProgressValue = 30;
                                    strContent = "读取区域组七Z4配置";
                                    ReadCaseSet(30);

                                }
                                else
                                {

                                    ReadCaseSet(29);
                                }


                                break;
                            case 30:

                                if (iDohave == 30)
                                {
                                    psUpdate.caseset[6].bZ4 = bSort[5];
                                    // caseset[6] is complete at address 30.
                                    psUpdate.caseset[6].bEnabled = ((psUpdate.caseset[6].bZ1 + psUpdate.caseset[6].bZ2 + psUpdate.caseset[6].bZ3 + psUpdate.caseset[6].bZ4) > 0 ? true : false);
                                    iProgressValue = 31;
                                    strContent = "读取区域组八Z1配置";
                                    ReadCaseSet(31);

                                }
                                else
                                {

                                    ReadCaseSet(30);
                                }
                                break;
                            case 31:

                                if (iDohave == 31)
                                {
                                    // caseset[7] takes addresses and steps 31 to 34.
                                    psUpdate.caseset[7].bZ1 = bSort[5];
                                    iProgressValue = 32;
                                    strContent = "读取区域组八Z2配置";
                                    ReadCaseSet(32);

                                }
                                else
                                {

                                    ReadCaseSet(31);
                                }


                                break;
                            case 32:

                                if (iDohave == 32)
                                {
                                    psUpdate.caseset[7].bZ2 = bSort[5];
                                    iProgressValue = 33;
                                    strContent = "读取区域组八Z3配置";
                                    ReadCaseSet(33);

                                }
                                else
                                {

                                    ReadCaseSet(32);
                                }


                                break;
                            case 33:

                                if (iDohave == 33)
                                {
                                    psUpdate.caseset[7].bZ3 = bSort[5];
                                    iProgressValue = 34;
                                    strContent = "读取区域组八Z4配置";
                                    ReadCaseSet(34);

                                }
                                else
                                {

                                    ReadCaseSet(33);
                                }


                                break;
                            case 34:

                                if (iDohave == 34)
                                {
                                    psUpdate.caseset[7].bZ4 = bSort[5];
                                    // caseset[7] is complete at address 34.
                                    psUpdate.caseset[7].bEnabled = ((psUpdate.caseset[7].bZ1 + psUpdate.caseset[7].bZ2 + psUpdate.caseset[7].bZ3 + psUpdate.caseset[7].bZ4) > 0 ? true : false);
                                    iProgressValue = 35;
                                    strContent = "读取区域组九Z1配置";
                                    ReadCaseSet(35);

                                }
                                else
                                {

                                    ReadCaseSet(34);
                                }

                                break;
                            case 35:

                                if (iDohave == 35)
                                {
                                    // caseset[8] takes addresses and steps 35 to 38.
                                    psUpdate.caseset[8].bZ1 = bSort[5];
                                    iProgressValue = 36;
                                    strContent = "读取区域组九Z2配置";
                                    ReadCaseSet(36);

                                }
                                else
                                {

                                    ReadCaseSet(35);
                                }


                                break;
                            case 36:

                                if (iDohave == 36)
                                {
                                    psUpdate.caseset[8].bZ2 = bSort[5];
                                    iProgressValue = 37;
                                    strContent = "读取区域组九Z3配置";
                                    ReadCaseSet(37);

                                }
                                else
                                {

                                    ReadCaseSet(36);
                                }


                                break;
                            case 37:

                                if (iDohave == 37)
                                {
                                    psUpdate.caseset[8].bZ3 = bSort[5];
                                    iProgressValue = 38;
                                    strContent = "读取区域组九Z4配置";
                                    ReadCaseSet(38);

                                }
                                else
                                {

                                    ReadCaseSet(37);
                                }

                                break;
                            case 38:
                                if (iDohave == 38)
                                {
                                    psUpdate.caseset[8].bZ4 = bSort[5];
                                    // caseset[8] is complete at address 38.
                                    psUpdate.caseset[8].bEnabled = ((psUpdate.caseset[8].bZ1 + psUpdate.caseset[8].bZ2 + psUpdate.caseset[8].bZ3 + psUpdate.caseset[8].bZ4) > 0 ? true : false);
                                    iProgressValue = 39;
                                    strContent = "读取区域组十Z1配置";
                                    ReadCaseSet(39);

                                }
                                else
                                {

                                    ReadCaseSet(38);
                                }

                                break;
                            case 39:
                                if (iDohave == 39)
                                {
                                    // caseset[9] takes addresses and steps 39 to 42.
                                    psUpdate.caseset[9].bZ1 = bSort[5];
                                    iProgressValue = 40;
                                    strContent = "读取区域组十Z2配置";
                                    ReadCaseSet(40);

                                }
                                else
                                {

                                    ReadCaseSet(39);
                                }

                                break;
                            case 40:

                                if (iDohave == 40)
                                {
                                    psUpdate.caseset[9].bZ2 = bSort[5];
                                    iProgressValue = 41;
                                    strContent = "读取区域组十Z3配置";
                                    ReadCaseSet(41);

                                }
                                else
                                {

                                    ReadCaseSet(40);
                                }


                                break;
                            case 41:

                                if (iDohave == 41)
                                {
                                    psUpdate.caseset[9].bZ3 = bSort[5];
                                    iProgressValue = 42;
                                    strContent = "读取区域组十Z4配置";
                                    ReadCaseSet(42);

                                }
                                else
                                {

                                    ReadCaseSet(41);
                                }


                                break;
                            case 42:

                                if (iDohave == 42)
                                {
                                    psUpdate.caseset[9].bZ4 = bSort[5];
                                    // caseset[9] is complete at address 42.
                                    psUpdate.caseset[9].bEnabled = ((psUpdate.caseset[9].bZ1 + psUpdate.caseset[9].bZ2 + psUpdate.caseset[9].bZ3 + psUpdate.caseset[9].bZ4) > 0 ? true : false);
                                    iProgressValue = 43;
                                    strContent = "读取区域组十一Z1配置";
                                    ReadCaseSet(43);

                                }
                                else
                                {

                                    ReadCaseSet(42);
                                }

                                break;
                            case 43:

                                if (iDohave == 43)
                                {
                                    // caseset[10] takes addresses and steps 43 to 46.
                                    psUpdate.caseset[10].bZ1 = bSort[5];
                                    iProgressValue = 44;
                                    strContent = "读取区域组十一Z2配置";
                                    ReadCaseSet(44);

                                }
                                else
                                {

                                    ReadCaseSet(43);
                                }

                                break;
                            case 44:

                                if (iDohave == 44)
                                {
                                    psUpdate.caseset[10].bZ2 = bSort[5];
                                    iProgressValue = 45;
                                    strContent = "读取区域组十一Z3配置";
                                    ReadCaseSet(45);

                                }
                                else
                                {

                                    ReadCaseSet(44);
                                }


                                break;
                            case 45:

                                if (iDohave == 45)
                                {
                                    psUpdate.caseset[10].bZ3 = bSort[5];
                                    iProgressValue = 46;
                                    strContent = "读取区域组十一Z4配置";
                                    ReadCaseSet(46);

                                }
                                else
                                {

                                    ReadCaseSet(45);
                                }


                                break;
                            case 46:

                                if (iDohave == 46)
                                {
                                    psUpdate.caseset[10].bZ4 = bSort[5];
                                    // caseset[10] is complete at address 46.
                                    psUpdate.caseset[10].bEnabled = ((psUpdate.caseset[10].bZ1 + psUpdate.caseset[10].bZ2 + psUpdate.caseset[10].bZ3 + psUpdate.caseset[10].bZ4) > 0 ? true : false);
                                    iProgressValue = 47;
                                    strContent = "读取区域组十二Z1配置";
                                    ReadCaseSet(47);

                                }
                                else
                                {

                                    ReadCaseSet(46);
                                }

                                break;
                            case 47:

                                if (iDohave == 47)
                                {
                                    // caseset[11] takes addresses and steps 47 to 50.
                                    psUpdate.caseset[11].bZ1 = bSort[5];
                                    iProgressValue = 48;
                                    strContent = "读取区域组十二Z2配置";
                                    ReadCaseSet(48);

                                }
                                else
                                {

                                    ReadCaseSet(47);
                                }


                                break;
                            case 48:

                                if (iDohave == 48)
                                {
                                    psUpdate.caseset[11].bZ2 = bSort[5];
                                    iProgressValue = 49;
                                    strContent = "读取区域组十二Z3配置";
                                    ReadCaseSet(49);

                                }
                                else
                                {

                                    ReadCaseSet(48);
                                }


                                break;
                            case 49:

                                if (iDohave == 49)
                                {
                                    psUpdate.caseset[11].bZ3 = bSort[5];
                                    iProgressValue = 50;
                                    strContent = "读取区域组十二Z4配置";
                                    ReadCaseSet(50);

                                }
                                else
                                {

                                    ReadCaseSet(49);
                                }


                                break;
                            case 50:

                                if (iDohave == 50)
                                {
                                    psUpdate.caseset[11].bZ4 = bSort[5];
                                    // caseset[11] is complete at address 50.
                                    psUpdate.caseset[11].bEnabled = ((psUpdate.caseset[11].bZ1 + psUpdate.caseset[11].bZ2 + psUpdate.caseset[11].bZ3 + psUpdate.caseset[11].bZ4) > 0 ? true : false);
                                    iProgressValue = 51;
                                    strContent = "读取区域组十三Z1配置";
                                    ReadCaseSet(51);

                                }
                                else
                                {

                                    ReadCaseSet(50);
                                }

                                break;
                            case 51:

                                if (iDohave == 51)
                                {
                                    // caseset[12] takes addresses and steps 51 to 54.
                                    psUpdate.caseset[12].bZ1 = bSort[5];
                                    iProgressValue = 52;
                                    strContent = "读取区域组十三Z2配置";
                                    ReadCaseSet(52);

                                }
                                else
                                {

                                    ReadCaseSet(51);
                                }


                                break;
                            case 52:

                                if (iDohave == 52)
                                {
                                    psUpdate.caseset[12].bZ2 = bSort[5];
                                    iProgressValue = 53;
                                    strContent = "读取区域组十三Z3配置";
                                    ReadCaseSet(53);

                                }
                                else
                                {

                                    ReadCaseSet(52);
                                }


                                break;
                            case 53:

                                if (iDohave == 53)
                                {
                                    psUpdate.caseset[12].bZ3 = bSort[5];
                                    iProgressValue = 54;
                                    strContent = "读取区域组十三Z4配置";
                                    ReadCaseSet(54);

                                }
                                else
                                {

                                    ReadCaseSet(53);
                                }


                                break;
                            case 54:

                                if (iDohave == 54)
                                {
                                    psUpdate.caseset[12].bZ4 = bSort[5];
                                    // caseset[12] is complete at address 54.
                                    psUpdate.caseset[12].bEnabled = ((psUpdate.caseset[12].bZ1 + psUpdate.caseset[12].bZ2 + psUpdate.caseset[12].bZ3 + psUpdate.caseset[12].bZ4) > 0 ? true : false);
                                    iProgressValue = 55;
                                    strContent = "读取区域组十四Z1配置";
                                    ReadCaseSet(55);

                                }
                                else
                                {

                                    ReadCaseSet(54);
                                }

                                break;
                            case 55:

                                if (iDohave == 55)
                                {
                                    // caseset[13] takes addresses and steps 55 to 58.
                                    psUpdate.caseset[13].bZ1 = bSort[5];
                                    iProgressValue = 56;
                                    strContent = "读取区域组十四Z2配置";
                                    ReadCaseSet(56);

                                }
                                else
                                {

                                    ReadCaseSet(55);
                                }


                                break;
                            case 56:

                                if (iDohave == 56)
                                {
                                    psUpdate.caseset[13].bZ2 = bSort[5];
                                    iProgressValue = 57;
                                    strContent = "读取区域组十四Z3配置";
                                    ReadCaseSet(57);

                                }
                                else
                                {

                                    ReadCaseSet(56);
                                }


                                break;
                            case 57:

                                if (iDohave == 57)
                                {
                                    psUpdate.caseset[13].bZ3 = bSort[5];
                                    iProgressValue = 58;
                                    strContent = "读取区域组十四Z4配置";
                                    ReadCaseSet(58);

                                }
                                else
                                {

                                    ReadCaseSet(57);
                                }


                                break;
                            case 58:

                                if (iDohave == 58)
                                {
                                    psUpdate.caseset[13].bZ4 = bSort[5];
                                    // caseset[13] is complete at address 58.
                                    psUpdate.caseset[13].bEnabled = ((psUpdate.caseset[13].bZ1 + psUpdate.caseset[13].bZ2 + psUpdate.caseset[13].bZ3 + psUpdate.caseset[13].bZ4) > 0 ? true : false);
                                    iProgressValue = 59;
                                    strContent = "读取区域组十五Z1配置";
                                    ReadCaseSet(59);

                                }
                                else
                                {

                                    ReadCaseSet(58);
                                }

                                break;
                            case 59:

                                if (iDohave == 59)
                                {
                                    // Step 59 confirms address 59, caseset[14] Z1.
                                    psUpdate.caseset[14].bZ1 = bSort[5];
                                    iProgressValue = 60;
                                    strContent = "读取区域组十五Z2配置";
                                    // After address 59 the next request is address 61. Steps 60 to
                                    // 66 therefore expect address step + 1, and address 60 is not
                                    // requested here. caseset[14] uses addresses 59, 61, 62 and
                                    // 63.
                                    ReadCaseSet(61);

                                }
                                else
                                {

                                    ReadCaseSet(59);
                                }


                                break;
                            case 60:

                                // Step 60 waits for address 61, caseset[14] Z2. A mismatch repeats
                                // address 61, not 60.
                                if (iDohave == 61)
                                {
                                    psUpdate.caseset[14].bZ2 = bSort[5];
                                    iProgressValue = 61;
                                    strContent = "读取区域组十五Z3配置";
                                    ReadCaseSet(62);

                                }
                                else
                                {

                                    ReadCaseSet(61);
                                }


                                break;
                            case 61:

                                if (iDohave == 62)
                                {
                                    psUpdate.caseset[14].bZ3 = bSort[5];
                                    iProgressValue = 62;
                                    strContent = "读取区域组十五Z4配置";
                                    ReadCaseSet(63);

                                }
                                else
                                {

                                    ReadCaseSet(62);
                                }


                                break;
                            case 62:

                                if (iDohave == 63)
                                {
                                    psUpdate.caseset[14].bZ4 = bSort[5];
                                    // caseset[14] is complete at address 63 in step 62.
                                    psUpdate.caseset[14].bEnabled = ((psUpdate.caseset[14].bZ1 + psUpdate.caseset[14].bZ2 + psUpdate.caseset[14].bZ3 + psUpdate.caseset[14].bZ4) > 0 ? true : false);
                                    iProgressValue = 63;
                                    strContent = "读取区域组十六Z1配置";
                                    ReadCaseSet(64);

                                }
                                else
                                {

                                    ReadCaseSet(63);
                                }

                                break;
                            case 63:

                                if (iDohave == 64)
                                {
                                    // caseset[15] takes addresses 64 to 67 in steps 63 to 66.
                                    psUpdate.caseset[15].bZ1 = bSort[5];
                                    iProgressValue = 64;
                                    strContent = "读取区域组十六Z2配置";
                                    ReadCaseSet(65);

                                }
                                else
                                {

                                    ReadCaseSet(64);
                                }


                                break;
                            case 64:

                                if (iDohave == 65)
                                {
                                    psUpdate.caseset[15].bZ2 = bSort[5];
                                    iProgressValue = 65;
                                    strContent = "读取区域组十六Z3配置";
                                    ReadCaseSet(66);

                                }
                                else
                                {

                                    ReadCaseSet(65);
                                }


                                break;
                            case 65:

                                if (iDohave == 66)
                                {
                                    psUpdate.caseset[15].bZ3 = bSort[5];
                                    iProgressValue = 66;
                                    strContent = "读取区域组十六Z4配置";
                                    ReadCaseSet(67);

                                }
                                else
                                {

                                    ReadCaseSet(66);
                                }


                                break;
                            case 66:

                                // Step 66 waits for address 67, the last flag of caseset[15]. This
                                // ends the short-frame stage.
                                if (iDohave == 67)
                                {
                                    psUpdate.caseset[15].bZ4 = bSort[5];
                                    // caseset[15]'s flag is computed before the check below, which
                                    // needs all sixteen bEnabled values to be current.
                                    psUpdate.caseset[15].bEnabled = ((psUpdate.caseset[15].bZ1 + psUpdate.caseset[15].bZ2 + psUpdate.caseset[15].bZ3 + psUpdate.caseset[15].bZ4) > 0 ? true : false);


                                    // no zone group enabled: reading is finished
                                    if (psUpdate.caseset[0].bEnabled == false
                                        && psUpdate.caseset[1].bEnabled == false
                                        && psUpdate.caseset[2].bEnabled == false
                                        && psUpdate.caseset[3].bEnabled == false
                                        && psUpdate.caseset[4].bEnabled == false
                                        && psUpdate.caseset[5].bEnabled == false
                                        && psUpdate.caseset[6].bEnabled == false
                                        && psUpdate.caseset[7].bEnabled == false
                                        && psUpdate.caseset[8].bEnabled == false
                                        && psUpdate.caseset[9].bEnabled == false
                                        && psUpdate.caseset[10].bEnabled == false
                                        && psUpdate.caseset[11].bEnabled == false
                                        && psUpdate.caseset[12].bEnabled == false
                                        && psUpdate.caseset[13].bEnabled == false
                                        && psUpdate.caseset[14].bEnabled == false
                                        && psUpdate.caseset[15].bEnabled == false)
                                    {
                                        // With no group enabled there are no boundaries to read,
                                        // so reading ends at step 66, with progress shown as 98.
                                        strContent = "读取配置完成！";
                                        strTranslateResult = "读取配置完成！";
                                        iProgressValue = 98;
                                        bDone = true;
                                        // The 500 ms pause blocks this thread after bDone is set
                                        // and before iCommunictionMode becomes 2 and InitTools
                                        // runs.
                                        Thread.Sleep(500);
                                        iCommunictionMode = 2;
                                        myDedegateControl myUpdata = new myDedegateControl(() => { this.InitTools(); });
                                        this.Invoke(myUpdata);
                                    }
                                    else
                                    {
                                        // Otherwise the boundary stage starts at the first enabled
                                        // group from index 0. Progress moves to 67 or higher, so
                                        // the next reply goes through the long-frame branch. The
                                        // check above guarantees the search finds a group.
                                        serialPortUploadNextProtectZone(0);
                                    }

                                }
                                else
                                {

                                    ReadCaseSet(67);
                                }

                                break;


                        }
                    }
                    else
                    {
                        // resend the last command
                        serialPort1.DiscardOutBuffer();
                        // Both buffers are emptied so that stale bytes are not mixed into the
                        // retry. Then the 8-byte request kept in bsnd is written again, and
                        // progress is left as it was. bsnd must hold at least eight bytes, or
                        // Write throws and the catch reports it.
                        serialPort1.DiscardInBuffer();
                        serialPort1.Write(this.bsnd, 0, 8);
                    }
                }
                else
                {
                    // Long frames are 1086 bytes. They are found the same way as short ones: the
                    // first 0xaa starts the frame, and the bound Length - 1085 keeps the copy
                    // inside the buffer.
                    byte[] bSort1 = new byte[1086];
                    // A buffer of exactly 1086 bytes allows only index 0 as a start. Anything
                    // shorter skips the loop, and bSort1 stays as allocated when CheckDataLong
                    // sees it.
                    for (int Index1 = 0; Index1 < bDatasHaveRead.Length - 1085; Index1++)
                    {
                        if (bDatasHaveRead[Index1] == 0xaa)
                        {
                            for (int Index2 = 0; Index2 < 1086; Index2++)
                            {
                                bSort1[Index2] = bDatasHaveRead[Index1 + Index2];
                            }
                            break;
                        }
                    }

                    // frame is valid
                    if (CheckDataLong(bSort1))
                    {
                        // Each enabled group takes two steps here: zone 1 at 65 + 2g and zone 2 at
                        // 66 + 2g, for group number g from 1 to 16. Byte 1 of the frame says which
                        // boundary set it carries. Each step accepts only its own marker and
                        // otherwise asks for its own set again, keeping progress unchanged.
                        switch (iProgressValue)
                        {
                            case 67:
                                // Group 1 (caseset[0]) is at steps 67 and 68. Its first set is
                                // marked by byte 1 equal to 0x17.
                                if (bSort1[1] == 0x17)
                                {
                                    {
                                        // serialPortGetProtectBoundary receives the whole frame,
                                        // starting at its 0xaa byte, and fills the first zone of
                                        // fs1.
                                        this.serialPortGetProtectBoundary(bSort1, fs1.pfProtectZone1);
                                    }

                                    iProgressValue = 68;
                                    strContent = "读取区域组一告警区1边界";
                                    // Progress 68 now waits for group 1's second set, which is
                                    // requested with zone argument 2.
                                    serialPortUploadProtectZone(1, 2);
                                }
                                else
                                {
                                    // A frame with another marker is not group 1's first set, so
                                    // that set is requested again.
                                    serialPortUploadProtectZone(1, 1);
                                }
                                break;
                            case 68:
                                // 0x18 marks group 1's second set, which is stored in fs1's second
                                // zone.
                                if (bSort1[1] == 0x18)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs1.pfProtectZone2);
                                    }
                                    // no further zone group enabled          
                                    if (psUpdate.caseset[1].bEnabled == false
                                        && psUpdate.caseset[2].bEnabled == false
                                        && psUpdate.caseset[3].bEnabled == false
                                        && psUpdate.caseset[4].bEnabled == false
                              && psUpdate.caseset[5].bEnabled == false
                              && psUpdate.caseset[6].bEnabled == false
                              && psUpdate.caseset[7].bEnabled == false
                              && psUpdate.caseset[8].bEnabled == false
                              && psUpdate.caseset[9].bEnabled == false
                              && psUpdate.caseset[10].bEnabled == false
                              && psUpdate.caseset[11].bEnabled == false
                              && psUpdate.caseset[12].bEnabled == false
                              && psUpdate.caseset[13].bEnabled == false
                              && psUpdate.caseset[14].bEnabled == false
                              && psUpdate.caseset[15].bEnabled == false)
                                    {
                                        // When caseset[1] to caseset[15] are all disabled, the
                                        // read ends after group 1. After a 500 ms pause it sets
                                        // progress 98, bDone and mode 2. This path leaves
                                        // InitTools alone.
                                        strContent = "读取配置完成！";
                                        strTranslateResult = "读取配置完成！";
                                        iProgressValue = 98;
                                        bDone = true;
                                        Thread.Sleep(500);
                                        iCommunictionMode = 2;
                                    }
                                    else
                                    {
                                        // Passing 1 starts the search at index 1, the group right
                                        // after this one. The check above guarantees a group is
                                        // found, so a request always goes out.
                                        serialPortUploadNextProtectZone(1);
                                    }

                                }
                                else
                                {
                                    serialPortUploadProtectZone(1, 2);
                                }
                                break;
                            case 69:
                                // Group 2 is at steps 69 and 70, which is 67 + 2 × index 1. Its
                                // sets are marked 0x27 and 0x28 and go into fs2.
                                if (bSort1[1] == 0x27)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs2.pfProtectZone1);
                                    }

                                    iProgressValue = 70;
                                    strContent = "读取区域组二告警区1边界";
                                    serialPortUploadProtectZone(2, 2);
                                }
                                else
                                {
                                    serialPortUploadProtectZone(2, 1);
                                }
                                break;
                            case 70:
                                if (bSort1[1] == 0x28)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs2.pfProtectZone2);
                                    }
                                    // no further zone group enabled          
                                    if (psUpdate.caseset[2].bEnabled == false
                                         && psUpdate.caseset[3].bEnabled == false
                              && psUpdate.caseset[4].bEnabled == false
                              && psUpdate.caseset[5].bEnabled == false
                              && psUpdate.caseset[6].bEnabled == false
                              && psUpdate.caseset[7].bEnabled == false
                              && psUpdate.caseset[8].bEnabled == false
                              && psUpdate.caseset[9].bEnabled == false
                              && psUpdate.caseset[10].bEnabled == false
                              && psUpdate.caseset[11].bEnabled == false
                              && psUpdate.caseset[12].bEnabled == false
                              && psUpdate.caseset[13].bEnabled == false
                              && psUpdate.caseset[14].bEnabled == false
                              && psUpdate.caseset[15].bEnabled == false)
                                    {
                                        strContent = "读取配置完成！";
                                        strTranslateResult = "读取配置完成！";
                                        iProgressValue = 98;
                                        bDone = true;
                                        Thread.Sleep(500);
                                        iCommunictionMode = 2;
                                    }
                                    else
                                    {
                                        // The search resumes at index 2.
                                        serialPortUploadNextProtectZone(2);
                                    }

                                }
                                else
                                {
                                    serialPortUploadProtectZone(2, 2);
                                }
                                break;
                            case 71:
                                // Group 3 is at steps 71 and 72. Its sets are marked 0x37 and 0x38
                                // and stored in fs3.
                                if (bSort1[1] == 0x37)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs3.pfProtectZone1);
                                    }

                                    iProgressValue = 72;
                                    strContent = "读取区域组三告警区1边界";
                                    serialPortUploadProtectZone(3, 2);
                                }
                                else
                                {
                                    serialPortUploadProtectZone(3, 1);
                                }
                                break;
                            case 72:
                                if (bSort1[1] == 0x38)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs3.pfProtectZone2);
                                    }
                                    // no further zone group enabled          
                                    if (psUpdate.caseset[3].bEnabled == false
                              && psUpdate.caseset[4].bEnabled == false
                              && psUpdate.caseset[5].bEnabled == false
                              && psUpdate.caseset[6].bEnabled == false
                              && psUpdate.caseset[7].bEnabled == false
                              && psUpdate.caseset[8].bEnabled == false
                              && psUpdate.caseset[9].bEnabled == false
                              && psUpdate.caseset[10].bEnabled == false
                              && psUpdate.caseset[11].bEnabled == false
                              && psUpdate.caseset[12].bEnabled == false
                              && psUpdate.caseset[13].bEnabled == false
                              && psUpdate.caseset[14].bEnabled == false
                              && psUpdate.caseset[15].bEnabled == false)
                                    {
                                        strContent = "读取配置完成！";
                                        strTranslateResult = "读取配置完成！";
                                        iProgressValue = 98;
                                        bDone = true;
                                        Thread.Sleep(500);
                                        iCommunictionMode = 2;
                                    }
                                    else
                                    {
                                        // The search resumes at index 3, one past caseset[2].
                                        serialPortUploadNextProtectZone(3);
                                    }

                                }
                                else
                                {
                                    serialPortUploadProtectZone(3, 2);
                                }
                                break;
                            case 73:
                                // Group 4 is at steps 73 and 74. Its sets are marked 0x47 and 0x48
                                // and stored in fs4.
                                if (bSort1[1] == 0x47)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs4.pfProtectZone1);
                                    }

                                    iProgressValue = 74;
                                    strContent = "读取区域组四告警区1边界";
                                    serialPortUploadProtectZone(4, 2);
                                }
                                else
                                {
                                    serialPortUploadProtectZone(4, 1);
                                }
                                break;
                            case 74:
                                if (bSort1[1] == 0x48)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs4.pfProtectZone2);
                                    }
                                    // no further zone group enabled          
                                    if (psUpdate.caseset[4].bEnabled == false
                              && psUpdate.caseset[5].bEnabled == false
                              && psUpdate.caseset[6].bEnabled == false
                              && psUpdate.caseset[7].bEnabled == false
                              && psUpdate.caseset[8].bEnabled == false
                              && psUpdate.caseset[9].bEnabled == false
                              && psUpdate.caseset[10].bEnabled == false
                              && psUpdate.caseset[11].bEnabled == false
                              && psUpdate.caseset[12].bEnabled == false
                              && psUpdate.caseset[13].bEnabled == false
                              && psUpdate.caseset[14].bEnabled == false
                              && psUpdate.caseset[15].bEnabled == false)
                                    {
                                        strContent = "读取配置完成！";
                                        strTranslateResult = "读取配置完成！";
                                        iProgressValue = 98;
                                        bDone = true;
                                        Thread.Sleep(500);
                                        iCommunictionMode = 2;
                                    }
                                    else
                                    {
                                        // The search resumes at index 4.
                                        serialPortUploadNextProtectZone(4);
                                    }

                                }
                                else
                                {
                                    serialPortUploadProtectZone(4, 2);
                                }
                                break;
                            case 75:
                                // Group 5 is at steps 75 and 76. Its sets are marked 0x57 and 0x58
                                // and stored in fs5.
                                if (bSort1[1] == 0x57)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs5.pfProtectZone1);
                                    }

                                    iProgressValue = 76;
                                    strContent = "读取区域组五告警区1边界";
                                    serialPortUploadProtectZone(5, 2);
                                }
                                else
                                {
                                    serialPortUploadProtectZone(5, 1);
                                }
                                break;
                            case 76:
                                if (bSort1[1] == 0x58)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs5.pfProtectZone2);
                                    }
                                    // no further zone group enabled          
                                    if (psUpdate.caseset[5].bEnabled == false
                              && psUpdate.caseset[6].bEnabled == false
                              && psUpdate.caseset[7].bEnabled == false
                              && psUpdate.caseset[8].bEnabled == false
                              && psUpdate.caseset[9].bEnabled == false
                              && psUpdate.caseset[10].bEnabled == false
                              && psUpdate.caseset[11].bEnabled == false
                              && psUpdate.caseset[12].bEnabled == false
                              && psUpdate.caseset[13].bEnabled == false
                              && psUpdate.caseset[14].bEnabled == false
                              && psUpdate.caseset[15].bEnabled == false)
                                    {
                                        strContent = "读取配置完成！";
                                        strTranslateResult = "读取配置完成！";
                                        iProgressValue = 98;
                                        bDone = true;
                                        Thread.Sleep(500);
                                        iCommunictionMode = 2;
                                    }
                                    else
                                    {
                                        // The search resumes at index 5.
                                        serialPortUploadNextProtectZone(5);
                                    }

                                }
                                else
                                {
                                    serialPortUploadProtectZone(5, 2);
                                }
                                break;
                            case 77:
                                // Group 6 is at steps 77 and 78. Its sets are marked 0x67 and 0x68
                                // and stored in fs6.
                                if (bSort1[1] == 0x67)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs6.pfProtectZone1);
                                    }

                                    iProgressValue = 78;
                                    strContent = "读取区域组六告警区1边界";
                                    serialPortUploadProtectZone(6, 2);
                                }
                                else
                                {
                                    serialPortUploadProtectZone(6, 1);
                                }

                                break;
                            case 78:
                                if (bSort1[1] == 0x68)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs6.pfProtectZone2);
                                    }
                                    // no further zone group enabled          
                                    if (psUpdate.caseset[6].bEnabled == false
                              && psUpdate.caseset[7].bEnabled == false
                              && psUpdate.caseset[8].bEnabled == false
                              && psUpdate.caseset[9].bEnabled == false
                              && psUpdate.caseset[10].bEnabled == false
                              && psUpdate.caseset[11].bEnabled == false
                              && psUpdate.caseset[12].bEnabled == false
                              && psUpdate.caseset[13].bEnabled == false
                              && psUpdate.caseset[14].bEnabled == false
                              && psUpdate.caseset[15].bEnabled == false)
                                    {
                                        strContent = "读取配置完成！";
                                        strTranslateResult = "读取配置完成！";
                                        iProgressValue = 98;
                                        bDone = true;
                                        Thread.Sleep(500);
                                        iCommunictionMode = 2;
                                    }
                                    else
                                    {
                                        // The search resumes at index 6.
                                        serialPortUploadNextProtectZone(6);
                                    }

                                }
                                else
                                {
                                    serialPortUploadProtectZone(6, 2);
                                }
                                break;
                            case 79:
                                // Group 7 is at steps 79 and 80. Step 79 accepts only 0x76 as the
                                // first set and step 80 only 0x78 as the second, and both go into
                                // fs7.
                                if (bSort1[1] == 0x76)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs7.pfProtectZone1);
                                    }

                                    iProgressValue = 80;
                                    strContent = "读取区域组七告警区1边界";
                                    serialPortUploadProtectZone(7, 2);
                                }
                                else
                                {
                                    serialPortUploadProtectZone(7, 1);
                                }
                                break;
                            case 80:
                                if (bSort1[1] == 0x78)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs7.pfProtectZone2);
                                    }
                                    // no further zone group enabled          
                                    if (psUpdate.caseset[7].bEnabled == false
                        && psUpdate.caseset[8].bEnabled == false
                        && psUpdate.caseset[9].bEnabled == false
                        && psUpdate.caseset[10].bEnabled == false
                        && psUpdate.caseset[11].bEnabled == false
                        && psUpdate.caseset[12].bEnabled == false
                        && psUpdate.caseset[13].bEnabled == false
                        && psUpdate.caseset[14].bEnabled == false
                        && psUpdate.caseset[15].bEnabled == false)
                                    {
                                        strContent = "读取配置完成！";
                                        strTranslateResult = "读取配置完成！";
                                        iProgressValue = 98;
                                        bDone = true;
                                        Thread.Sleep(500);
                                        iCommunictionMode = 2;
                                    }
                                    else
                                    {
                                        // The search resumes at index 7.
                                        serialPortUploadNextProtectZone(7);
                                    }

                                }
                                else
                                {
                                    serialPortUploadProtectZone(7, 2);
                                }
                                break;
                            case 81:
                                // Group 8 is at steps 81 and 82. Its sets are marked 0x87 and 0x88
                                // and stored in fs8.
                                if (bSort1[1] == 0x87)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs8.pfProtectZone1);
                                    }

                                    iProgressValue = 82;
                                    strContent = "读取区域组八告警区1边界";
                                    serialPortUploadProtectZone(8, 2);
                                }
                                else
                                {
                                    serialPortUploadProtectZone(8, 1);
                                }
                                break;
                            case 82:
                                if (bSort1[1] == 0x88)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs8.pfProtectZone2);
                                    }
                                    // no further zone group enabled          
                                    if (psUpdate.caseset[8].bEnabled == false
                                      && psUpdate.caseset[9].bEnabled == false
                              && psUpdate.caseset[10].bEnabled == false
                              && psUpdate.caseset[11].bEnabled == false
                              && psUpdate.caseset[12].bEnabled == false
                              && psUpdate.caseset[13].bEnabled == false
                              && psUpdate.caseset[14].bEnabled == false
                              && psUpdate.caseset[15].bEnabled == false)
                                    {
                                        strContent = "读取配置完成！";
                                        strTranslateResult = "读取配置完成！";
                                        iProgressValue = 98;
                                        bDone = true;
                                        Thread.Sleep(500);
                                        iCommunictionMode = 2;
                                    }
                                    else
                                    {
                                        // The search resumes at index 8.
                                        serialPortUploadNextProtectZone(8);
                                    }

                                }
                                else
                                {
                                    serialPortUploadProtectZone(8, 2);
                                }
                                break;
                            case 83:
                                // Group 9 is at steps 83 and 84. Its sets are marked 0x97 and 0x98
                                // and stored in fs9.
                                if (bSort1[1] == 0x97)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs9.pfProtectZone1);
                                    }

                                    iProgressValue = 84;
                                    strContent = "读取区域组九告警区1边界";
                                    serialPortUploadProtectZone(9, 2);
                                }
                                else
                                {
                                    serialPortUploadProtectZone(9, 1);
                                }
                                break;
                            case 84:
                                if (bSort1[1] == 0x98)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs9.pfProtectZone2);
                                    }
                                    // no further zone group enabled          
                                    if (psUpdate.caseset[9].bEnabled == false
                              && psUpdate.caseset[10].bEnabled == false
                              && psUpdate.caseset[11].bEnabled == false
                              && psUpdate.caseset[12].bEnabled == false
                              && psUpdate.caseset[13].bEnabled == false
                              && psUpdate.caseset[14].bEnabled == false
                              && psUpdate.caseset[15].bEnabled == false)
                                    {
                                        strContent = "读取配置完成！";
                                        strTranslateResult = "读取配置完成！";
                                        iProgressValue = 98;
                                        bDone = true;
                                        Thread.Sleep(500);
                                        iCommunictionMode = 2;
                                    }
                                    else
                                    {
                                        // The search resumes at index 9.
                                        serialPortUploadNextProtectZone(9);
                                    }

                                }
                                else
                                {
                                    serialPortUploadProtectZone(9, 2);
                                }
                                break;
                            case 85:
                                // Group 10 is at steps 85 and 86. Step 85 accepts 0x93 and step 86
                                // accepts 0x94, and both sets go into fs10.
                                if (bSort1[1] == 0x93)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs10.pfProtectZone1);
                                    }

                                    iProgressValue = 86;
                                    strContent = "读取区域组十告警区1边界";
                                    serialPortUploadProtectZone(10, 2);
                                }
                                else
                                {
                                    serialPortUploadProtectZone(10, 1);
                                }
                                break;
                            case 86:
                                if (bSort1[1] == 0x94)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs10.pfProtectZone2);
                                    }
                                    // no further zone group enabled          
                                    if (psUpdate.caseset[10].bEnabled == false
                              && psUpdate.caseset[11].bEnabled == false
                              && psUpdate.caseset[12].bEnabled == false
                              && psUpdate.caseset[13].bEnabled == false
                              && psUpdate.caseset[14].bEnabled == false
                              && psUpdate.caseset[15].bEnabled == false)
                                    {
                                        strContent = "读取配置完成！";
                                        strTranslateResult = "读取配置完成！";
                                        iProgressValue = 98;
                                        bDone = true;
                                        Thread.Sleep(500);
                                        iCommunictionMode = 2;
                                    }
                                    else
                                    {
                                        // The search resumes at index 10.
                                        serialPortUploadNextProtectZone(10);
                                    }

                                }
                                else
                                {
                                    serialPortUploadProtectZone(10, 2);
                                }
                                break;
                            case 87:
                                // Group 11 is at steps 87 and 88. Its sets are marked 0xb7 and
                                // 0xb8 and stored in fs11.
                                if (bSort1[1] == 0xb7)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs11.pfProtectZone1);
                                    }

                                    iProgressValue = 88;
                                    strContent = "读取区域组十一告警区1边界";
                                    serialPortUploadProtectZone(11, 2);
                                }
                                else
                                {
                                    serialPortUploadProtectZone(11, 1);
                                }
                                break;
                            case 88:
                                if (bSort1[1] == 0xb8)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs11.pfProtectZone2);
                                    }
                                    // no further zone group enabled          
                                    if (psUpdate.caseset[11].bEnabled == false
                              && psUpdate.caseset[12].bEnabled == false
                              && psUpdate.caseset[13].bEnabled == false
                              && psUpdate.caseset[14].bEnabled == false
                              && psUpdate.caseset[15].bEnabled == false)
                                    {
                                        strContent = "读取配置完成！";
                                        strTranslateResult = "读取配置完成！";
                                        iProgressValue = 98;
                                        bDone = true;
                                        Thread.Sleep(500);
                                        iCommunictionMode = 2;
                                    }
                                    else
                                    {
                                        // The search resumes at index 11.
                                        serialPortUploadNextProtectZone(11);
                                    }

                                }
                                else
                                {
                                    serialPortUploadProtectZone(11, 2);
                                }
                                break;
                            case 89:
                                // Group 12 is at steps 89 and 90. Its sets are marked 0xc7 and
                                // 0xc8 and stored in fs12.
                                if (bSort1[1] == 0xc7)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs12.pfProtectZone1);
                                    }

                                    iProgressValue = 90;
                                    strContent = "读取区域组十二告警区1边界";
                                    serialPortUploadProtectZone(12, 2);
                                }
                                else
                                {
                                    serialPortUploadProtectZone(12, 1);
                                }
                                break;
                            case 90:
                                if (bSort1[1] == 0xc8)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs12.pfProtectZone2);
                                    }
                                    // no further zone group enabled          
                                    if (psUpdate.caseset[12].bEnabled == false
                              && psUpdate.caseset[13].bEnabled == false
                              && psUpdate.caseset[14].bEnabled == false
                              && psUpdate.caseset[15].bEnabled == false)
                                    {
                                        strContent = "读取配置完成！";
                                        strTranslateResult = "读取配置完成！";
                                        iProgressValue = 98;
                                        bDone = true;
                                        Thread.Sleep(500);
                                        iCommunictionMode = 2;
                                    }
                                    else
                                    {
                                        // The search resumes at index 12.
                                        serialPortUploadNextProtectZone(12);
                                    }

                                }
                                else
                                {
                                    serialPortUploadProtectZone(12, 2);
                                }
                                break;
                            case 91:
                                // Group 13 is at steps 91 and 92. Its sets are marked 0xd7 and
                                // 0xd8 and stored in fs13.
                                if (bSort1[1] == 0xd7)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs13.pfProtectZone1);
                                    }

                                    iProgressValue = 92;
                                    strContent = "读取区域组十三告警区1边界";
                                    serialPortUploadProtectZone(13, 2);
                                }
                                else
                                {
                                    serialPortUploadProtectZone(13, 1);
                                }
                                break;
                            case 92:
                                if (bSort1[1] == 0xd8)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs13.pfProtectZone2);
                                    }
                                    // no further zone group enabled          
                                    if (psUpdate.caseset[13].bEnabled == false
                              && psUpdate.caseset[14].bEnabled == false
                              && psUpdate.caseset[15].bEnabled == false)
                                    {
                                        strContent = "读取配置完成！";
                                        strTranslateResult = "读取配置完成！";
                                        iProgressValue = 98;
                                        bDone = true;
                                        Thread.Sleep(500);
                                        iCommunictionMode = 2;
                                    }
                                    else
                                    {
                                        // The search resumes at index 13.
                                        serialPortUploadNextProtectZone(13);
                                    }

                                }
                                else
                                {
                                    serialPortUploadProtectZone(13, 2);
                                }
                                break;
                            case 93:
                                // Group 14 is at steps 93 and 94. Its sets are marked 0xe7 and
                                // 0xe8 and stored in fs14.
                                if (bSort1[1] == 0xe7)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs14.pfProtectZone1);
                                    }

                                    iProgressValue = 94;
                                    strContent = "读取区域组十四告警区1边界";
                                    serialPortUploadProtectZone(14, 2);
                                }
                                else
                                {
                                    serialPortUploadProtectZone(14, 1);
                                }
                                break;
                            case 94:
                                if (bSort1[1] == 0xe8)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs14.pfProtectZone2);
                                    }
                                    // no further zone group enabled          
                                    if (psUpdate.caseset[14].bEnabled == false
                              && psUpdate.caseset[15].bEnabled == false)
                                    {
                                        strContent = "读取配置完成！";
                                        strTranslateResult = "读取配置完成！";
                                        iProgressValue = 98;
                                        bDone = true;
                                        Thread.Sleep(500);
                                        iCommunictionMode = 2;
                                    }
                                    else
                                    {
                                        // The search resumes at index 14, and only caseset[14] or
                                        // caseset[15] can still be found.
                                        serialPortUploadNextProtectZone(14);
                                    }

                                }
                                else
                                {
                                    serialPortUploadProtectZone(14, 2);
                                }
                                break;
                            case 95:
                                // Group 15 is at steps 95 and 96. Its sets are marked 0xf7 and
                                // 0xf8 and stored in fs15.
                                if (bSort1[1] == 0xf7)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs15.pfProtectZone1);
                                    }

                                    iProgressValue = 96;
                                    strContent = "读取区域组十五告警区1边界";
                                    serialPortUploadProtectZone(15, 2);
                                }
                                else
                                {
                                    serialPortUploadProtectZone(15, 1);
                                }
                                break;
                            case 96:
                                if (bSort1[1] == 0xf8)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs15.pfProtectZone2);
                                    }
                                    // no further zone group enabled          
                                    if (psUpdate.caseset[15].bEnabled == false)
                                    {
                                        strContent = "读取配置完成！";
                                        strTranslateResult = "读取配置完成！";
                                        iProgressValue = 98;
                                        bDone = true;
                                        Thread.Sleep(500);
                                        iCommunictionMode = 2;
                                    }
                                    else
                                    {
                                        // Here the request for group 16 is sent directly, without
                                        // going through serialPortUploadNextProtectZone. 97 is 67
                                        // + 2 × 15, the same value that method would set for index
                                        // 15.
                                        iProgressValue = 97;
                                        strContent = "读取区域组十六保护区边界";
                                        serialPortUploadProtectZone(16, 1);
                                    }

                                }
                                else
                                {
                                    serialPortUploadProtectZone(15, 2);
                                }
                                break;
                            case 97:
                                // Group 16 (caseset[15]) is marked 0x07 for its first set and 0x08
                                // for its second, and both go into fs16.
                                if (bSort1[1] == 0x07)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs16.pfProtectZone1);
                                    }

                                    // Progress 98 makes the next reply wait for group 16's second
                                    // set. 98 is also the value the completion branches leave
                                    // behind once reading has ended.
                                    iProgressValue = 98;
                                    strContent = "读取区域组十六告警区1边界";
                                    serialPortUploadProtectZone(16, 2);
                                }
                                else
                                {
                                    serialPortUploadProtectZone(16, 1);
                                }
                                break;
                            case 98:
                                if (bSort1[1] == 0x08)
                                {
                                    {
                                        this.serialPortGetProtectBoundary(bSort1, fs16.pfProtectZone2);
                                    }
                                    // Group 16 is the last possible group, so reading ends here
                                    // with no further request and no 500 ms pause.
                                    bDone = true;
                                    strContent = "读取配置完成";
                                    strTranslateResult = "读取配置完成！";
                                    iCommunictionMode = 2;
                                }
                                else
                                {
                                    serialPortUploadProtectZone(16, 2);
                                }
                                break;
                        }
                    }
                    else
                    {
                        // resend the last command
                        serialPort1.DiscardInBuffer();
                        // Both buffers are cleared before the retry, as in the short stage.
                        serialPort1.DiscardOutBuffer();
                        // The long request is resent in full from bsnd, 1086 bytes, so bsnd must
                        // be at least that long at this point.
                        serialPort1.Write(this.bsnd, 0, 1086);
                    }

                }


            }
            catch
            {
                // Any exception lands here, for example from a port write, one of the boundary
                // parsers or InitTools through Invoke. A message box is shown, progress keeps
                // whatever value it had reached, and this call sends no further request. The read
                // then stays at that step until another reply arrives.
                MessageBox.Show("读取配置异常！");
            }



        }
        #endregion

    }
}
