/*
 * Reads the device's stored configuration over serialPort1 one register at a time and copies it
 * into the form's psScan settings and the fsc1 to fsc16 boundary objects. The sequence is a state
 * machine inside the form. Each time a buffer arrives, serialPortRealTimeDetectReadConfig cuts one
 * frame out of it and judges it against the step held in iProgressValue. It then sends the next
 * request through ReadSample, ReadReset, ReadEDM, ReadCaseSet or serialPortUploadProtectZone. All
 * progress lives in shared form fields (iProgressValue, strContent, bsnd, bDone, bHaveRead,
 * iCommunictionMode), so nothing else may change them while the read runs. When the read ends,
 * InitTools and timer1 are run on the form's thread through Invoke, the counter goes back to 0 and
 * ReadScanWord is called.
 */
namespace PRIVITIA {
    public partial class frmMain : System.Windows.Forms.Form {
        /// <summary>
        /// Handles one received buffer while the configuration is being read. Each accepted reply
        /// stores one value and then sends exactly one next request, so at most one request is
        /// outstanding at a time. A rejected reply sends the same request again. iProgressValue is
        /// both the step counter and the progress-bar value. Steps 0–67 read the scan count, the
        /// restart and EDM settings and the sixty-four zone-group selections, each matched by
        /// address. Steps 68–115 read three boundaries for every enabled group, each matched by the
        /// code in bReply[1].
        /// </summary>
        private void serialPortRealTimeDetectReadConfig(byte[] bDatasHaveRead) {
            // Everything below sits in one try block. An exception from frame extraction, from any
            // serial write or from the Invoke calls lands in the catch at the end. That catch
            // leaves iProgressValue at whatever step it had reached and sends no new request, so
            // after an exception the sequence does not move on by itself.
            try {
                // bReply always has exactly iReceiveBytesCount bytes and starts zeroed. If the
                // search below finds no usable frame start, it stays all zeros and still goes on
                // to CheckData and the phase tests unchanged.
                byte[] bReply = new byte[iReceiveBytesCount];
                // The last start index tried is Length - iReceiveBytesCount, the last position
                // that still leaves room for a whole frame, so the inner copy cannot read past the
                // buffer. For example, a 10-byte buffer with 8-byte replies tries g = 0, 1 and 2.
                // If the buffer is shorter than one reply, the bound is zero or negative and the
                // loop does not run at all.
                for (int g = 0; g < bDatasHaveRead.Length - iReceiveBytesCount + 1; g++) {
                    // A byte of 170 is taken as the first byte of a frame. The earliest such
                    // position with a full frame after it wins, and any further frame in the same
                    // buffer is not looked at in this call.
                    if (bDatasHaveRead[g] == 170) {
                        for (int i = 0; i < iReceiveBytesCount; i++) {
                            // The frame is copied as it stands from the 170 onward. bReply[0] is
                            // therefore that 170, bReply[1] is the byte both phases test,
                            // bReply[2] and bReply[3] form the address used below 68, and
                            // bReply[5] is the value byte stored in the setting phase.
                            bReply[i] = bDatasHaveRead[g + i];
                        }
                        // Leaving the search after the first copy keeps bReply tied to one frame.
                        // Without this break, a later 170 would overwrite it with a second frame.
                        break;
                    }
                }
                // Below 68 a reply answers a setting read and is matched by the address in bReply[2]
                // and bReply[3]. From 68 on it answers a boundary read and is matched by the code in
                // bReply[1] alone. The boundary phase begins exactly at 68, the base of group one, so
                // moving this limit means renumbering every boundary case with it.
                if (iProgressValue < 68) {
                    // A setting reply must pass CheckData and carry 165 in bReply[1]. A reply that
                    // fails either test goes to the raw resend below, not to the per-address retry
                    // in the cases.
                    if (CheckData(bReply) && bReply[1] == 165) {
                        // This is the register address, high byte first. For example, bReply[2] = 0 and
                        // bReply[3] = 19 give 19, and bReply[2] = 1 and bReply[3] = 2 give 256 + 2 = 258.
                        int iAddress = bReply[2] * 256 + bReply[3];
                        // Each case from 1 to 67 waits for the reply to the request the previous
                        // step sent. On a matching address it stores bReply[5], moves the counter
                        // up by one and sends the next read. On a mismatched address it resends
                        // its own read through the same helper without touching the counter. A
                        // counter value not listed here, such as a negative one, matches no case,
                        // so nothing is stored or sent and the read stalls until the counter is
                        // changed elsewhere.
                        switch (iProgressValue) {
                        // Step 0 is the only setting step that does not compare the address. Its
                        // reply decides whether the rest of the sequence runs at all.
                        case 0:
                            // The first reply is not checked against an address. If bReply[5] equals 1
                            // the sequence starts; any other value, including 0, ends the read at
                            // once.
                            if (bReply[5] == 1) {
                                // In every step strContent is set together with the counter and
                                // just before the request goes out. It names the item that the
                                // next reply will complete.
                                strContent = "读取采用次数配置";
                                // The counter moves to 1 before ReadSample sends. The reply that
                                // this request provokes is therefore handled by case 1 and not by
                                // case 0 again. The same order, counter first and request second,
                                // is kept in every step below.
                                iProgressValue = 1;
                                ReadSample();
                            }
                            else {
                                // Any value other than 1 ends the read at once, with nothing
                                // stored in psScan. bDone and bHaveRead are set and
                                // iCommunictionMode becomes 8, the same mode every finishing path
                                // below sets. No boundary or zone data is read on this path.
                                strContent = "设备没有配置！";
                                bDone = true;
                                bHaveRead = true;
                                iCommunictionMode = 8;
                                // Unlike the finishing paths further down, this delegate resets
                                // the counter and calls ReadScanWord itself. Those two calls
                                // therefore run on the form's thread inside the Invoke, before
                                // InitTools, rather than after Invoke has returned.
                                myDelegateWithoutParameter = delegate {
                                    iProgressValue = 0;
                                    ReadScanWord();
                                    timer1.Enabled = true;
                                    InitTools();
                                };
                                // Control.Invoke runs the delegate on the thread that owns the
                                // form and waits until it has finished, so the form's state is
                                // updated before this handler returns.
                                Invoke(myDelegateWithoutParameter);
                            }
                            break;
                        case 1:
                            // Address 16 carries the scan count. A reply with any other address is
                            // not the one awaited, so ReadSample goes out again and the counter
                            // stays at 1.
                            if (iAddress == 16) {
                                // The scan count is stored as the raw byte from bReply[5], so its range
                                // is 0 to 255.
                                psScan.resolution.iScanTtimes = bReply[5];
                                // Step 2 is armed before ReadReset sends, so the restart reply is
                                // judged by the address 17 test in case 2.
                                iProgressValue = 2;
                                strContent = "读取复位配置";
                                ReadReset();
                            }
                            else {
                                // This is the retry path. The same request goes out and the
                                // counter is unchanged, so every mismatched reply that arrives
                                // causes one more ReadSample. No limit on these retries appears in
                                // this method.
                                ReadSample();
                            }
                            break;
                        case 2:
                            // Address 17 carries the restart setting. Its raw byte goes into
                            // RestartLocal unchanged, so any value from 0 to 255 is accepted.
                            if (iAddress == 17) {
                                psScan.restart.RestartLocal = bReply[5];
                                iProgressValue = 3;
                                strContent = "读取EDM";
                                ReadEDM();
                            }
                            else {
                                // A mismatch repeats ReadReset, which keeps the
                                // one-request-at-a-time rhythm while step 2 waits for address 17.
                                ReadReset();
                            }
                            break;
                        case 3:
                            // Address 18 is the last of the three single settings, read before any
                            // zone group. It is followed by address 0, the first zone byte.
                            if (iAddress == 18) {
                                // The flag is true only when bReply[5] is exactly 1. A value of 0,
                                // 2 or anything else gives false, so no other value turns the
                                // external monitor on.
                                psScan.restart.bExternalMonitorActive = ((bReply[5] == 1) ? true : false);
                                iProgressValue = 4;
                                strContent = "读取区域组一Z1配置";
                                // ReadCaseSet takes the register address of one zone byte. Group
                                // one's Z1 to Z4 are at addresses 0 to 3, so step 4 asks for 0 and
                                // expects that address back.
                                ReadCaseSet(0);
                            }
                            else {
                                ReadEDM();
                            }
                            break;
                        case 4:
                            // From here on, step number and awaited address differ by a fixed
                            // offset in three runs. Steps 4 to 19 await addresses 0 to 15, so the
                            // address is the step minus 4. Steps 20 to 60 await 19 to 59, the step
                            // minus 1. Steps 61 to 67 await their own number. For example, step 9
                            // awaits address 5 and step 40 awaits 39.
                            if (iAddress == 0) {
                                // caseset[0] is group one. Its zone bytes are stored raw as they
                                // arrive, and bEnabled for the group is worked out only once Z4 is
                                // in.
                                psScan.caseset[0].bZ1 = bReply[5];
                                iProgressValue = 5;
                                strContent = "读取区域组一Z2配置";
                                ReadCaseSet(1);
                            }
                            else {
                                // The retry request repeats address 0, matching what case 4 is
                                // waiting for. Every retry below likewise repeats the address its
                                // own case tests.
                                ReadCaseSet(0);
                            }
                            break;
                        case 5:
                            // Z2 of group one is at address 1, one above Z1. Within a group the
                            // four zone bytes are always consecutive addresses in the setting
                            // phase, except across the skip in group fifteen.
                            if (iAddress == 1) {
                                psScan.caseset[0].bZ2 = bReply[5];
                                iProgressValue = 6;
                                strContent = "读取区域组一Z3配置";
                                ReadCaseSet(2);
                            }
                            else {
                                ReadCaseSet(1);
                            }
                            break;
                        case 6:
                            // Z3 of group one is at address 2. After this step only Z4 remains
                            // before the group's enabled flag is settled.
                            if (iAddress == 2) {
                                psScan.caseset[0].bZ3 = bReply[5];
                                iProgressValue = 7;
                                strContent = "读取区域组一Z4配置";
                                ReadCaseSet(3);
                            }
                            else {
                                ReadCaseSet(2);
                            }
                            break;
                        case 7:
                            // Address 3 is group one's last zone byte. Matching it both stores Z4
                            // and settles the group's enabled flag in the same step.
                            if (iAddress == 3) {
                                psScan.caseset[0].bZ4 = bReply[5];
                                // Group one counts as enabled when its four zone bytes add up to
                                // more than zero, so any one non-zero byte is enough. The bytes
                                // are added as int, so even four values of 255 give 1020 without
                                // overflow. For example, Z1 = 0, Z2 = 2, Z3 = 0, Z4 = 0 sums to 2
                                // and enables the group. All four at 0 leave it disabled, and then
                                // its boundaries are never requested.
                                psScan.caseset[0].bEnabled = ((psScan.caseset[0].bZ1 + psScan.caseset[0].bZ2 + psScan.caseset[0].bZ3 + psScan.caseset[0].bZ4 > 0) ? true : false);
                                iProgressValue = 8;
                                strContent = "读取区域组二Z1配置";
                                // Group two's Z1 is at address 4, directly after group one's Z4 at
                                // 3, so the request moves straight into the next group with no
                                // gap.
                                ReadCaseSet(4);
                            }
                            else {
                                ReadCaseSet(3);
                            }
                            break;
                        case 8:
                            // Steps 8 to 11 read group two, caseset[1], from addresses 4 to 7,
                            // with the same store-then-advance pattern as group one.
                            if (iAddress == 4) {
                                psScan.caseset[1].bZ1 = bReply[5];
                                iProgressValue = 9;
                                strContent = "读取区域组二Z2配置";
                                ReadCaseSet(5);
                            }
                            else {
                                ReadCaseSet(4);
                            }
                            break;
                        case 9:
                            if (iAddress == 5) {
                                psScan.caseset[1].bZ2 = bReply[5];
                                iProgressValue = 10;
                                strContent = "读取区域组二Z3配置";
                                ReadCaseSet(6);
                            }
                            else {
                                ReadCaseSet(5);
                            }
                            break;
                        case 10:
                            if (iAddress == 6) {
                                psScan.caseset[1].bZ3 = bReply[5];
                                iProgressValue = 11;
                                strContent = "读取区域组二Z4配置";
                                ReadCaseSet(7);
                            }
                            else {
                                ReadCaseSet(6);
                            }
                            break;
                        case 11:
                            if (iAddress == 7) {
                                psScan.caseset[1].bZ4 = bReply[5];
                                // Group two's flag is built from the four values stored in steps 8
                                // to 11. The boundary phase reads only these bEnabled flags, so
                                // each must be set before step 67 ends.
                                psScan.caseset[1].bEnabled = ((psScan.caseset[1].bZ1 + psScan.caseset[1].bZ2 + psScan.caseset[1].bZ3 + psScan.caseset[1].bZ4 > 0) ? true : false);
                                iProgressValue = 12;
                                strContent = "读取区域组三Z1配置";
                                ReadCaseSet(8);
                            }
                            else {
                                ReadCaseSet(7);
                            }
                            break;
                        case 12:
                            // Steps 12 to 15 read group three, caseset[2], from addresses 8 to 11.
                            // For example, step 13 stores Z2 from address 9.
                            if (iAddress == 8) {
                                psScan.caseset[2].bZ1 = bReply[5];
                                iProgressValue = 13;
                                strContent = "读取区域组三Z2配置";
                                ReadCaseSet(9);
                            }
                            else {
                                ReadCaseSet(8);
                            }
                            break;
                        case 13:
                            if (iAddress == 9) {
                                psScan.caseset[2].bZ2 = bReply[5];
                                iProgressValue = 14;
                                strContent = "读取区域组三Z3配置";
                                ReadCaseSet(10);
                            }
                            else {
                                ReadCaseSet(9);
                            }
                            break;
                        case 14:
                            if (iAddress == 10) {
                                psScan.caseset[2].bZ3 = bReply[5];
                                iProgressValue = 15;
                                strContent = "读取区域组三Z4配置";
                                ReadCaseSet(11);
                            }
                            else {
                                ReadCaseSet(10);
                            }
                            break;
                        case 15:
                            if (iAddress == 11) {
                                psScan.caseset[2].bZ4 = bReply[5];
                                // Group three is enabled if any of addresses 8 to 11 returned a
                                // non-zero byte. For example, Z4 = 1 alone is enough.
                                psScan.caseset[2].bEnabled = ((psScan.caseset[2].bZ1 + psScan.caseset[2].bZ2 + psScan.caseset[2].bZ3 + psScan.caseset[2].bZ4 > 0) ? true : false);
                                iProgressValue = 16;
                                strContent = "读取区域组四Z1配置";
                                ReadCaseSet(12);
                            }
                            else {
                                ReadCaseSet(11);
                            }
                            break;
                        case 16:
                            // Steps 16 to 19 read group four, caseset[3], from addresses 12 to 15.
                            // These are the last groups whose address is the step minus 4.
                            if (iAddress == 12) {
                                psScan.caseset[3].bZ1 = bReply[5];
                                iProgressValue = 17;
                                strContent = "读取区域组四Z2配置";
                                ReadCaseSet(13);
                            }
                            else {
                                ReadCaseSet(12);
                            }
                            break;
                        case 17:
                            if (iAddress == 13) {
                                psScan.caseset[3].bZ2 = bReply[5];
                                iProgressValue = 18;
                                strContent = "读取区域组四Z3配置";
                                ReadCaseSet(14);
                            }
                            else {
                                ReadCaseSet(13);
                            }
                            break;
                        case 18:
                            if (iAddress == 14) {
                                psScan.caseset[3].bZ3 = bReply[5];
                                iProgressValue = 19;
                                strContent = "读取区域组四Z4配置";
                                ReadCaseSet(15);
                            }
                            else {
                                ReadCaseSet(14);
                            }
                            break;
                        case 19:
                            if (iAddress == 15) {
                                psScan.caseset[3].bZ4 = bReply[5];
                                // Group four's flag is settled here. Groups one to four now have
                                // their flags, and the next group's addresses start after the
                                // single settings.
                                psScan.caseset[3].bEnabled = ((psScan.caseset[3].bZ1 + psScan.caseset[3].bZ2 + psScan.caseset[3].bZ3 + psScan.caseset[3].bZ4 > 0) ? true : false);
                                iProgressValue = 20;
                                strContent = "读取区域组五Z1配置";
                                // The next request jumps to address 19. Addresses 16, 17 and 18
                                // were already read in steps 1 to 3 for the scan count, restart
                                // and EDM settings, so group five starts just after them. From
                                // here the awaited address is the step minus 1. For example, step
                                // 20 awaits 19 and step 23 awaits 22.
                                ReadCaseSet(19);
                            }
                            else {
                                ReadCaseSet(15);
                            }
                            break;
                        case 20:
                            // Steps 20 to 23 read group five, caseset[4], from addresses 19 to 22.
                            if (iAddress == 19) {
                                psScan.caseset[4].bZ1 = bReply[5];
                                iProgressValue = 21;
                                strContent = "读取区域组五Z2配置";
                                ReadCaseSet(20);
                            }
                            else {
                                ReadCaseSet(19);
                            }
                            break;
                        case 21:
                            if (iAddress == 20) {
                                psScan.caseset[4].bZ2 = bReply[5];
                                iProgressValue = 22;
                                strContent = "读取区域组五Z3配置";
                                ReadCaseSet(21);
                            }
                            else {
                                ReadCaseSet(20);
                            }
                            break;
                        case 22:
                            if (iAddress == 21) {
                                psScan.caseset[4].bZ3 = bReply[5];
                                iProgressValue = 23;
                                strContent = "读取区域组五Z4配置";
                                ReadCaseSet(22);
                            }
                            else {
                                ReadCaseSet(21);
                            }
                            break;
                        case 23:
                            if (iAddress == 22) {
                                psScan.caseset[4].bZ4 = bReply[5];
                                // Group five's flag is worked out from addresses 19 to 22, which
                                // were stored in steps 20 to 23.
                                psScan.caseset[4].bEnabled = ((psScan.caseset[4].bZ1 + psScan.caseset[4].bZ2 + psScan.caseset[4].bZ3 + psScan.caseset[4].bZ4 > 0) ? true : false);
                                iProgressValue = 24;
                                strContent = "读取区域组六Z1配置";
                                ReadCaseSet(23);
                            }
                            else {
                                ReadCaseSet(22);
                            }
                            break;
                        case 24:
                            // Steps 24 to 27 read group six, caseset[5], from addresses 23 to 26.
                            if (iAddress == 23) {
                                psScan.caseset[5].bZ1 = bReply[5];
                                iProgressValue = 25;
                                strContent = "读取区域组六Z2配置";
                                ReadCaseSet(24);
                            }
                            else {
                                ReadCaseSet(23);
                            }
                            break;
                        case 25:
                            if (iAddress == 24) {
                                psScan.caseset[5].bZ2 = bReply[5];
                                iProgressValue = 26;
                                strContent = "读取区域组六Z3配置";
                                ReadCaseSet(25);
                            }
                            else {
                                ReadCaseSet(24);
                            }
                            break;
                        case 26:
                            if (iAddress == 25) {
                                psScan.caseset[5].bZ3 = bReply[5];
                                iProgressValue = 27;
                                strContent = "读取区域组六Z4配置";
                                ReadCaseSet(26);
                            }
                            else {
                                ReadCaseSet(25);
                            }
                            break;
                        case 27:
                            if (iAddress == 26) {
                                psScan.caseset[5].bZ4 = bReply[5];
                                // Group six's flag is settled here. Its zero or non-zero sum
                                // decides whether steps 83 to 85 ever run.
                                psScan.caseset[5].bEnabled = ((psScan.caseset[5].bZ1 + psScan.caseset[5].bZ2 + psScan.caseset[5].bZ3 + psScan.caseset[5].bZ4 > 0) ? true : false);
                                iProgressValue = 28;
                                strContent = "读取区域组七Z1配置";
                                ReadCaseSet(27);
                            }
                            else {
                                ReadCaseSet(26);
                            }
                            break;
                        case 28:
                            // Steps 28 to 31 read group seven, caseset[6], from addresses 27 to
                            // 30.
                            if (iAddress == 27) {
                                psScan.caseset[6].bZ1 = bReply[5];
                                iProgressValue = 29;
                                strContent = "读取区域组七Z2配置";
                                ReadCaseSet(28);
                            }
                            else {
                                ReadCaseSet(27);
                            }
                            break;
                        case 29:
                            if (iAddress == 28) {
                                psScan.caseset[6].bZ2 = bReply[5];
                                iProgressValue = 30;
                                strContent = "读取区域组七Z3配置";
                                ReadCaseSet(29);
                            }
                            else {
                                ReadCaseSet(28);
                            }
                            break;
                        case 30:
                            if (iAddress == 29) {
                                psScan.caseset[6].bZ3 = bReply[5];
                                iProgressValue = 31;
                                strContent = "读取区域组七Z4配置";
                                ReadCaseSet(30);
                            }
                            else {
                                ReadCaseSet(29);
                            }
                            break;
                        case 31:
                            if (iAddress == 30) {
                                psScan.caseset[6].bZ4 = bReply[5];
                                // Group seven's flag decides whether steps 86 to 88 run in the
                                // boundary phase.
                                psScan.caseset[6].bEnabled = ((psScan.caseset[6].bZ1 + psScan.caseset[6].bZ2 + psScan.caseset[6].bZ3 + psScan.caseset[6].bZ4 > 0) ? true : false);
                                iProgressValue = 32;
                                strContent = "读取区域组八Z1配置";
                                ReadCaseSet(31);
                            }
                            else {
                                ReadCaseSet(30);
                            }
                            break;
                        case 32:
                            // Steps 32 to 35 read group eight, caseset[7], from addresses 31 to
                            // 34.
                            if (iAddress == 31) {
                                psScan.caseset[7].bZ1 = bReply[5];
                                iProgressValue = 33;
                                strContent = "读取区域组八Z2配置";
                                ReadCaseSet(32);
                            }
                            else {
                                ReadCaseSet(31);
                            }
                            break;
                        case 33:
                            if (iAddress == 32) {
                                psScan.caseset[7].bZ2 = bReply[5];
                                iProgressValue = 34;
                                strContent = "读取区域组八Z3配置";
                                ReadCaseSet(33);
                            }
                            else {
                                ReadCaseSet(32);
                            }
                            break;
                        case 34:
                            if (iAddress == 33) {
                                psScan.caseset[7].bZ3 = bReply[5];
                                iProgressValue = 35;
                                strContent = "读取区域组八Z4配置";
                                ReadCaseSet(34);
                            }
                            else {
                                ReadCaseSet(33);
                            }
                            break;
                        case 35:
                            if (iAddress == 34) {
                                psScan.caseset[7].bZ4 = bReply[5];
                                // Group eight's flag decides whether steps 89 to 91 run.
                                psScan.caseset[7].bEnabled = ((psScan.caseset[7].bZ1 + psScan.caseset[7].bZ2 + psScan.caseset[7].bZ3 + psScan.caseset[7].bZ4 > 0) ? true : false);
                                iProgressValue = 36;
                                strContent = "读取区域组九Z1配置";
                                ReadCaseSet(35);
                            }
                            else {
                                ReadCaseSet(34);
                            }
                            break;
                        case 36:
                            // Steps 36 to 39 read group nine, caseset[8], from addresses 35 to 38.
                            if (iAddress == 35) {
                                psScan.caseset[8].bZ1 = bReply[5];
                                iProgressValue = 37;
                                strContent = "读取区域组九Z2配置";
                                ReadCaseSet(36);
                            }
                            else {
                                ReadCaseSet(35);
                            }
                            break;
                        case 37:
                            if (iAddress == 36) {
                                psScan.caseset[8].bZ2 = bReply[5];
                                iProgressValue = 38;
                                strContent = "读取区域组九Z3配置";
                                ReadCaseSet(37);
                            }
                            else {
                                ReadCaseSet(36);
                            }
                            break;
                        case 38:
                            if (iAddress == 37) {
                                psScan.caseset[8].bZ3 = bReply[5];
                                iProgressValue = 39;
                                strContent = "读取区域组九Z4配置";
                                ReadCaseSet(38);
                            }
                            else {
                                ReadCaseSet(37);
                            }
                            break;
                        case 39:
                            if (iAddress == 38) {
                                psScan.caseset[8].bZ4 = bReply[5];
                                // Group nine's flag decides whether steps 92 to 94 run.
                                psScan.caseset[8].bEnabled = ((psScan.caseset[8].bZ1 + psScan.caseset[8].bZ2 + psScan.caseset[8].bZ3 + psScan.caseset[8].bZ4 > 0) ? true : false);
                                iProgressValue = 40;
                                strContent = "读取区域组十Z1配置";
                                ReadCaseSet(39);
                            }
                            else {
                                ReadCaseSet(38);
                            }
                            break;
                        case 40:
                            // Steps 40 to 43 read group ten, caseset[9], from addresses 39 to 42.
                            if (iAddress == 39) {
                                psScan.caseset[9].bZ1 = bReply[5];
                                iProgressValue = 41;
                                strContent = "读取区域组十Z2配置";
                                ReadCaseSet(40);
                            }
                            else {
                                ReadCaseSet(39);
                            }
                            break;
                        case 41:
                            if (iAddress == 40) {
                                psScan.caseset[9].bZ2 = bReply[5];
                                iProgressValue = 42;
                                strContent = "读取区域组十Z3配置";
                                ReadCaseSet(41);
                            }
                            else {
                                ReadCaseSet(40);
                            }
                            break;
                        case 42:
                            if (iAddress == 41) {
                                psScan.caseset[9].bZ3 = bReply[5];
                                iProgressValue = 43;
                                strContent = "读取区域组十Z4配置";
                                ReadCaseSet(42);
                            }
                            else {
                                ReadCaseSet(41);
                            }
                            break;
                        case 43:
                            if (iAddress == 42) {
                                psScan.caseset[9].bZ4 = bReply[5];
                                // Group ten's flag decides whether steps 95 to 97 run.
                                psScan.caseset[9].bEnabled = ((psScan.caseset[9].bZ1 + psScan.caseset[9].bZ2 + psScan.caseset[9].bZ3 + psScan.caseset[9].bZ4 > 0) ? true : false);
                                iProgressValue = 44;
                                strContent = "读取区域组十一Z1配置";
                                ReadCaseSet(43);
                            }
                            else {
                                ReadCaseSet(42);
                            }
                            break;
                        case 44:
                            // Steps 44 to 47 read group eleven, caseset[10], from addresses 43 to
                            // 46.
                            if (iAddress == 43) {
                                psScan.caseset[10].bZ1 = bReply[5];
                                iProgressValue = 45;
                                strContent = "读取区域组十一Z2配置";
                                ReadCaseSet(44);
                            }
                            else {
                                ReadCaseSet(43);
                            }
                            break;
                        case 45:
                            if (iAddress == 44) {
                                psScan.caseset[10].bZ2 = bReply[5];
                                iProgressValue = 46;
                                strContent = "读取区域组十一Z3配置";
                                ReadCaseSet(45);
                            }
                            else {
                                ReadCaseSet(44);
                            }
                            break;
                        case 46:
                            if (iAddress == 45) {
                                psScan.caseset[10].bZ3 = bReply[5];
                                iProgressValue = 47;
                                strContent = "读取区域组十一Z4配置";
                                ReadCaseSet(46);
                            }
                            else {
                                ReadCaseSet(45);
                            }
                            break;
                        case 47:
                            if (iAddress == 46) {
                                psScan.caseset[10].bZ4 = bReply[5];
                                // Group eleven's flag decides whether steps 98 to 100 run.
                                psScan.caseset[10].bEnabled = ((psScan.caseset[10].bZ1 + psScan.caseset[10].bZ2 + psScan.caseset[10].bZ3 + psScan.caseset[10].bZ4 > 0) ? true : false);
                                iProgressValue = 48;
                                strContent = "读取区域组十二Z1配置";
                                ReadCaseSet(47);
                            }
                            else {
                                ReadCaseSet(46);
                            }
                            break;
                        case 48:
                            // Steps 48 to 51 read group twelve, caseset[11], from addresses 47 to
                            // 50.
                            if (iAddress == 47) {
                                psScan.caseset[11].bZ1 = bReply[5];
                                iProgressValue = 49;
                                strContent = "读取区域组十二Z2配置";
                                ReadCaseSet(48);
                            }
                            else {
                                ReadCaseSet(47);
                            }
                            break;
                        case 49:
                            if (iAddress == 48) {
                                psScan.caseset[11].bZ2 = bReply[5];
                                iProgressValue = 50;
                                strContent = "读取区域组十二Z3配置";
                                ReadCaseSet(49);
                            }
                            else {
                                ReadCaseSet(48);
                            }
                            break;
                        case 50:
                            if (iAddress == 49) {
                                psScan.caseset[11].bZ3 = bReply[5];
                                iProgressValue = 51;
                                strContent = "读取区域组十二Z4配置";
                                ReadCaseSet(50);
                            }
                            else {
                                ReadCaseSet(49);
                            }
                            break;
                        case 51:
                            if (iAddress == 50) {
                                psScan.caseset[11].bZ4 = bReply[5];
                                // Group twelve's flag decides whether steps 101 to 103 run.
                                psScan.caseset[11].bEnabled = ((psScan.caseset[11].bZ1 + psScan.caseset[11].bZ2 + psScan.caseset[11].bZ3 + psScan.caseset[11].bZ4 > 0) ? true : false);
                                iProgressValue = 52;
                                strContent = "读取区域组十三Z1配置";
                                ReadCaseSet(51);
                            }
                            else {
                                ReadCaseSet(50);
                            }
                            break;
                        case 52:
                            // Steps 52 to 55 read group thirteen, caseset[12], from addresses 51
                            // to 54.
                            if (iAddress == 51) {
                                psScan.caseset[12].bZ1 = bReply[5];
                                iProgressValue = 53;
                                strContent = "读取区域组十三Z2配置";
                                ReadCaseSet(52);
                            }
                            else {
                                ReadCaseSet(51);
                            }
                            break;
                        case 53:
                            if (iAddress == 52) {
                                psScan.caseset[12].bZ2 = bReply[5];
                                iProgressValue = 54;
                                strContent = "读取区域组十三Z3配置";
                                ReadCaseSet(53);
                            }
                            else {
                                ReadCaseSet(52);
                            }
                            break;
                        case 54:
                            if (iAddress == 53) {
                                psScan.caseset[12].bZ3 = bReply[5];
                                iProgressValue = 55;
                                strContent = "读取区域组十三Z4配置";
                                ReadCaseSet(54);
                            }
                            else {
                                ReadCaseSet(53);
                            }
                            break;
                        case 55:
                            if (iAddress == 54) {
                                psScan.caseset[12].bZ4 = bReply[5];
                                // Group thirteen's flag decides whether steps 104 to 106 run.
                                psScan.caseset[12].bEnabled = ((psScan.caseset[12].bZ1 + psScan.caseset[12].bZ2 + psScan.caseset[12].bZ3 + psScan.caseset[12].bZ4 > 0) ? true : false);
                                iProgressValue = 56;
                                strContent = "读取区域组十四Z1配置";
                                ReadCaseSet(55);
                            }
                            else {
                                ReadCaseSet(54);
                            }
                            break;
                        case 56:
                            // Steps 56 to 59 read group fourteen, caseset[13], from addresses 55
                            // to 58.
                            if (iAddress == 55) {
                                psScan.caseset[13].bZ1 = bReply[5];
                                iProgressValue = 57;
                                strContent = "读取区域组十四Z2配置";
                                ReadCaseSet(56);
                            }
                            else {
                                ReadCaseSet(55);
                            }
                            break;
                        case 57:
                            if (iAddress == 56) {
                                psScan.caseset[13].bZ2 = bReply[5];
                                iProgressValue = 58;
                                strContent = "读取区域组十四Z3配置";
                                ReadCaseSet(57);
                            }
                            else {
                                ReadCaseSet(56);
                            }
                            break;
                        case 58:
                            if (iAddress == 57) {
                                psScan.caseset[13].bZ3 = bReply[5];
                                iProgressValue = 59;
                                strContent = "读取区域组十四Z4配置";
                                ReadCaseSet(58);
                            }
                            else {
                                ReadCaseSet(57);
                            }
                            break;
                        case 59:
                            if (iAddress == 58) {
                                psScan.caseset[13].bZ4 = bReply[5];
                                // Group fourteen's flag decides whether steps 107 to 109 run.
                                psScan.caseset[13].bEnabled = ((psScan.caseset[13].bZ1 + psScan.caseset[13].bZ2 + psScan.caseset[13].bZ3 + psScan.caseset[13].bZ4 > 0) ? true : false);
                                iProgressValue = 60;
                                strContent = "读取区域组十五Z1配置";
                                ReadCaseSet(59);
                            }
                            else {
                                ReadCaseSet(58);
                            }
                            break;
                        case 60:
                            // Step 60 reads group fifteen's Z1, caseset[14], from address 59. This
                            // is the last step where the address is the step minus 1.
                            if (iAddress == 59) {
                                psScan.caseset[14].bZ1 = bReply[5];
                                iProgressValue = 61;
                                strContent = "读取区域组十五Z2配置";
                                // The request after address 59 asks for address 61, so address 60
                                // is never read in this sequence. From step 61 the awaited address
                                // equals the step number, and steps 61 to 67 await addresses 61 to
                                // 67.
                                ReadCaseSet(61);
                            }
                            else {
                                ReadCaseSet(59);
                            }
                            break;
                        case 61:
                            // Step 61 awaits address 61, the first case where step and address are
                            // equal. If this request is changed, the test here must change with
                            // it.
                            if (iAddress == 61) {
                                psScan.caseset[14].bZ2 = bReply[5];
                                iProgressValue = 62;
                                strContent = "读取区域组十五Z3配置";
                                ReadCaseSet(62);
                            }
                            else {
                                ReadCaseSet(61);
                            }
                            break;
                        case 62:
                            if (iAddress == 62) {
                                psScan.caseset[14].bZ3 = bReply[5];
                                iProgressValue = 63;
                                strContent = "读取区域组十五Z4配置";
                                ReadCaseSet(63);
                            }
                            else {
                                ReadCaseSet(62);
                            }
                            break;
                        case 63:
                            if (iAddress == 63) {
                                psScan.caseset[14].bZ4 = bReply[5];
                                // Group fifteen's flag is built from addresses 59, 61, 62 and 63.
                                psScan.caseset[14].bEnabled = ((psScan.caseset[14].bZ1 + psScan.caseset[14].bZ2 + psScan.caseset[14].bZ3 + psScan.caseset[14].bZ4 > 0) ? true : false);
                                iProgressValue = 64;
                                strContent = "读取区域组十六Z1配置";
                                ReadCaseSet(64);
                            }
                            else {
                                ReadCaseSet(63);
                            }
                            break;
                        case 64:
                            // Steps 64 to 67 read group sixteen, caseset[15], from addresses 64 to
                            // 67. This is the last group of the setting phase.
                            if (iAddress == 64) {
                                psScan.caseset[15].bZ1 = bReply[5];
                                iProgressValue = 65;
                                strContent = "读取区域组十六Z2配置";
                                ReadCaseSet(65);
                            }
                            else {
                                ReadCaseSet(64);
                            }
                            break;
                        case 65:
                            if (iAddress == 65) {
                                psScan.caseset[15].bZ2 = bReply[5];
                                iProgressValue = 66;
                                strContent = "读取区域组十六Z3配置";
                                ReadCaseSet(66);
                            }
                            else {
                                ReadCaseSet(65);
                            }
                            break;
                        case 66:
                            if (iAddress == 66) {
                                psScan.caseset[15].bZ3 = bReply[5];
                                iProgressValue = 67;
                                strContent = "读取区域组十六Z4配置";
                                ReadCaseSet(67);
                            }
                            else {
                                ReadCaseSet(66);
                            }
                            break;
                        case 67:
                            // Address 67 is the last setting read. Matching it both finishes group
                            // sixteen and decides where the boundary phase starts, or whether it
                            // runs at all.
                            if (iAddress == 67) {
                                psScan.caseset[15].bZ4 = bReply[5];
                                // Group sixteen's flag must be set before the chain below, which
                                // tests all sixteen flags in order.
                                psScan.caseset[15].bEnabled = ((psScan.caseset[15].bZ1 + psScan.caseset[15].bZ2 + psScan.caseset[15].bZ3 + psScan.caseset[15].bZ4 > 0) ? true : false);
                                // The nested tests look for the first enabled group, starting at
                                // group one and going up, and begin the boundary phase there with
                                // serialPortUploadProtectZone(group, 1). Each group's first
                                // boundary step is 68 + 3 × (group - 1), so group one starts at
                                // 68, group two at 71, group five at 80 and group sixteen at 113.
                                // For example, groups one and two disabled and group three enabled
                                // gives counter 74 and a request for (3, 1).
                                if (!psScan.caseset[0].bEnabled) {
                                    if (!psScan.caseset[1].bEnabled) {
                                        if (!psScan.caseset[2].bEnabled) {
                                            if (!psScan.caseset[3].bEnabled) {
                                                if (!psScan.caseset[4].bEnabled) {
                                                    if (!psScan.caseset[5].bEnabled) {
                                                        if (!psScan.caseset[6].bEnabled) {
                                                            if (!psScan.caseset[7].bEnabled) {
                                                                if (!psScan.caseset[8].bEnabled) {
                                                                    if (!psScan.caseset[9].bEnabled) {
                                                                        if (!psScan.caseset[10].bEnabled) {
                                                                            if (!psScan.caseset[11].bEnabled) {
                                                                                if (!psScan.caseset[12].bEnabled) {
                                                                                    if (!psScan.caseset[13].bEnabled) {
                                                                                        if (!psScan.caseset[14].bEnabled) {
                                                                                            if (!psScan.caseset[15].bEnabled) {
                                                                                                // With no group enabled, the read finishes straight
                                                                                                // from the setting phase and no boundary request is
                                                                                                // ever sent.
                                                                                                strContent = "读取配置完成！";
                                                                                                // The counter is first set to 115, the highest step
                                                                                                // value, and it holds that value while the
                                                                                                // form-thread delegate runs. It is set back to 0
                                                                                                // only after Invoke returns.
                                                                                                iProgressValue = 115;
                                                                                                // Mode 8 and bDone are set before the UI delegate
                                                                                                // runs. Every finishing path sets these same two in
                                                                                                // this same order.
                                                                                                iCommunictionMode = 8;
                                                                                                bDone = true;
                                                                                                // InitTools and the re-enabling of timer1 must touch
                                                                                                // the form, so they run inside the delegate passed
                                                                                                // to Invoke rather than directly here.
                                                                                                myDelegateWithoutParameter = delegate {
                                                                                                    InitTools();
                                                                                                    timer1.Enabled = true;
                                                                                                };
                                                                                                Invoke(myDelegateWithoutParameter);
                                                                                                // After Invoke returns, the counter goes back to 0,
                                                                                                // ReadScanWord is called and bHaveRead is set last.
                                                                                                // Every finishing path in this method uses this same
                                                                                                // order.
                                                                                                iProgressValue = 0;
                                                                                                ReadScanWord();
                                                                                                bHaveRead = true;
                                                                                            } else {
                                                                                                // This branch is reached only when groups one to
                                                                                                // fifteen are all disabled and group sixteen is
                                                                                                // enabled, so the boundary phase begins at group
                                                                                                // sixteen's first step, 113.
                                                                                                iProgressValue = 113;
                                                                                                strContent = "读取区域组十六保护区边界";
                                                                                                serialPortUploadProtectZone(16, 1);
                                                                                            }
                                                                                        } else {
                                                                                            // Groups one to fourteen disabled and group fifteen
                                                                                            // enabled: the first boundary step is 68 + 3 × 14 =
                                                                                            // 110.
                                                                                            iProgressValue = 110;
                                                                                            strContent = "读取区域组十五保护区边界";
                                                                                            serialPortUploadProtectZone(15, 1);
                                                                                        }
                                                                                    } else {
                                                                                        // Group fourteen is the first enabled group: 68 + 3
                                                                                        // × 13 = 107.
                                                                                        iProgressValue = 107;
                                                                                        strContent = "读取区域组十四保护区边界";
                                                                                        serialPortUploadProtectZone(14, 1);
                                                                                    }
                                                                                } else {
                                                                                    // Group thirteen is the first enabled group: 68 + 3
                                                                                    // × 12 = 104.
                                                                                    iProgressValue = 104;
                                                                                    strContent = "读取区域组十三保护区边界";
                                                                                    serialPortUploadProtectZone(13, 1);
                                                                                }
                                                                            } else {
                                                                                // Group twelve is the first enabled group: 68 + 3 ×
                                                                                // 11 = 101.
                                                                                iProgressValue = 101;
                                                                                strContent = "读取区域组十二保护区边界";
                                                                                serialPortUploadProtectZone(12, 1);
                                                                            }
                                                                        } else {
                                                                            // Group eleven is the first enabled group: 68 + 3 ×
                                                                            // 10 = 98.
                                                                            iProgressValue = 98;
                                                                            strContent = "读取区域组十一保护区边界";
                                                                            serialPortUploadProtectZone(11, 1);
                                                                        }
                                                                    } else {
                                                                        // Group ten is the first enabled group: 68 + 3 × 9 =
                                                                        // 95.
                                                                        iProgressValue = 95;
                                                                        strContent = "读取区域组十保护区边界";
                                                                        serialPortUploadProtectZone(10, 1);
                                                                    }
                                                                } else {
                                                                    // Group nine is the first enabled group: 68 + 3 × 8
                                                                    // = 92.
                                                                    iProgressValue = 92;
                                                                    strContent = "读取区域组九保护区边界";
                                                                    serialPortUploadProtectZone(9, 1);
                                                                }
                                                            } else {
                                                                // Group eight is the first enabled group: 68 + 3 × 7
                                                                // = 89.
                                                                iProgressValue = 89;
                                                                strContent = "读取区域组八保护区边界";
                                                                serialPortUploadProtectZone(8, 1);
                                                            }
                                                        } else {
                                                            // Group seven is the first enabled group: 68 + 3 × 6
                                                            // = 86.
                                                            iProgressValue = 86;
                                                            strContent = "读取区域组七保护区边界";
                                                            serialPortUploadProtectZone(7, 1);
                                                        }
                                                    } else {
                                                        // Group six is the first enabled group: 68 + 3 × 5 =
                                                        // 83.
                                                        iProgressValue = 83;
                                                        strContent = "读取区域组六保护区边界";
                                                        serialPortUploadProtectZone(6, 1);
                                                    }
                                                } else {
                                                    // Group five is the first enabled group: 68 + 3 × 4
                                                    // = 80.
                                                    iProgressValue = 80;
                                                    strContent = "读取区域组五保护区边界";
                                                    serialPortUploadProtectZone(5, 1);
                                                }
                                            } else {
                                                // Group four is the first enabled group: 68 + 3 × 3
                                                // = 77.
                                                iProgressValue = 77;
                                                strContent = "读取区域组四保护区边界";
                                                serialPortUploadProtectZone(4, 1);
                                            }
                                        } else {
                                            // Group three is the first enabled group: 68 + 3 × 2 =
                                            // 74.
                                            iProgressValue = 74;
                                            strContent = "读取区域组三保护区边界";
                                            serialPortUploadProtectZone(3, 1);
                                        }
                                    } else {
                                        // Group two is the first enabled group: 68 + 3 × 1 = 71.
                                        iProgressValue = 71;
                                        strContent = "读取区域组二保护区边界";
                                        serialPortUploadProtectZone(2, 1);
                                    }
                                } else {
                                    // Group one is enabled, so the boundary phase starts at its
                                    // own first step, 68, and asks for its first part.
                                    iProgressValue = 68;
                                    strContent = "读取区域组一保护区边界";
                                    serialPortUploadProtectZone(1, 1);
                                }
                            }
                            else {
                                // This retries group sixteen's Z4 read. The boundary phase is
                                // entered only after address 67 has matched, so a mismatch here
                                // keeps the counter at 67.
                                ReadCaseSet(67);
                            }
                            break;
                        }
                    }
                    else {
                        // A reply that fails CheckData or lacks 165 in bReply[1] is dropped. Both port
                        // buffers are emptied, so leftover bytes are not taken as the next reply.
                        // Then bsnd is written again unchanged and the counter stays where it was.
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        // Only the first iSendBytesCount bytes of bsnd are written. Whatever
                        // request bsnd holds at this moment is what the device receives again.
                        serialPort1.Write(bsnd, 0, iSendBytesCount);
                    }
                } else {
                    // Boundary replies are matched only by CheckData and the code in bReply[1]. Unlike
                    // the setting phase, there is no 165 test and no address.
                    if (CheckData(bReply)) {
                        // Each boundary step expects one fixed code in bReply[1]. On a match,
                        // serialPortGetProtectBoundary fills one pfProtectZone of that group's
                        // fscN object from the frame, and the next part of the same group is
                        // requested. After a group's third part, the next enabled group is chosen.
                        // On a mismatch, the same (group, part) request goes out again with the
                        // counter unchanged.
                        switch (iProgressValue) {
                        // Steps 68, 69 and 70 are group one's three parts, stored in
                        // fsc1.pfProtectZone1 to 3 and requested as (1, 1), (1, 2) and (1, 3). The
                        // counter rises by one per part.
                        case 68:
                            // Group one's parts answer with codes 23, 24 and 25. For most groups
                            // the codes rise by 16 per group, so group two uses 39 to 41 and group
                            // three 55 to 57. Cases 86 to 88, 95 to 97 and 113 to 115 list codes
                            // of their own, so each code must be read from its case and not
                            // derived.
                            if (bReply[1] == 23) {
                                serialPortGetProtectBoundary(bReply, fsc1.pfProtectZone1);
                                iProgressValue = 69;
                                strContent = "读取区域组一告警区1边界";
                                serialPortUploadProtectZone(1, 2);
                            } else {
                                // A frame that passes CheckData but carries another code repeats
                                // the (1, 1) request. Both parts of the request call must keep
                                // matching the case.
                                serialPortUploadProtectZone(1, 1);
                            }
                            break;
                        case 69:
                            // The second part of group one is matched by 24 and goes into
                            // fsc1.pfProtectZone2. Only then is the third part, (1, 3), asked for.
                            if (bReply[1] == 24) {
                                serialPortGetProtectBoundary(bReply, fsc1.pfProtectZone2);
                                iProgressValue = 70;
                                strContent = "读取区域组一告警区2边界";
                                serialPortUploadProtectZone(1, 3);
                            } else {
                                serialPortUploadProtectZone(1, 2);
                            }
                            break;
                        case 70:
                            // The third part of group one is matched by 25. After storing it, the
                            // code no longer requests within group one and moves on to the next
                            // enabled group.
                            if (bReply[1] == 25) {
                                serialPortGetProtectBoundary(bReply, fsc1.pfProtectZone3);
                                // After group one's last part, the search for the next enabled
                                // group starts at caseset[1], because group one is done. The
                                // chosen step is again 68 + 3 × (group - 1). For example,
                                // caseset[1] and caseset[2] disabled and caseset[3] enabled gives
                                // 77 and a request for (4, 1).
                                if (!psScan.caseset[1].bEnabled) {
                                    if (!psScan.caseset[2].bEnabled) {
                                        if (!psScan.caseset[3].bEnabled) {
                                            if (!psScan.caseset[4].bEnabled) {
                                                if (!psScan.caseset[5].bEnabled) {
                                                    if (!psScan.caseset[6].bEnabled) {
                                                        if (!psScan.caseset[7].bEnabled) {
                                                            if (!psScan.caseset[8].bEnabled) {
                                                                if (!psScan.caseset[9].bEnabled) {
                                                                    if (!psScan.caseset[10].bEnabled) {
                                                                        if (!psScan.caseset[11].bEnabled) {
                                                                            if (!psScan.caseset[12].bEnabled) {
                                                                                if (!psScan.caseset[13].bEnabled) {
                                                                                    if (!psScan.caseset[14].bEnabled) {
                                                                                        if (!psScan.caseset[15].bEnabled) {
                                                                                            // Reached when groups two to sixteen are all
                                                                                            // disabled. Group one was the only enabled group, so
                                                                                            // the read ends after its third part.
                                                                                            strContent = "读取配置完成！";
                                                                                            iProgressValue = 115;
                                                                                            iCommunictionMode = 8;
                                                                                            bDone = true;
                                                                                            myDelegateWithoutParameter = delegate {
                                                                                                InitTools();
                                                                                                timer1.Enabled = true;
                                                                                            };
                                                                                            Invoke(myDelegateWithoutParameter);
                                                                                            iProgressValue = 0;
                                                                                            ReadScanWord();
                                                                                            bHaveRead = true;
                                                                                        } else {
                                                                                            iProgressValue = 113;
                                                                                            strContent = "读取区域组十六保护区边界";
                                                                                            serialPortUploadProtectZone(16, 1);
                                                                                        }
                                                                                    } else {
                                                                                        iProgressValue = 110;
                                                                                        strContent = "读取区域组十五保护区边界";
                                                                                        serialPortUploadProtectZone(15, 1);
                                                                                    }
                                                                                } else {
                                                                                    iProgressValue = 107;
                                                                                    strContent = "读取区域组十四保护区边界";
                                                                                    serialPortUploadProtectZone(14, 1);
                                                                                }
                                                                            } else {
                                                                                iProgressValue = 104;
                                                                                strContent = "读取区域组十三保护区边界";
                                                                                serialPortUploadProtectZone(13, 1);
                                                                            }
                                                                        } else {
                                                                            iProgressValue = 101;
                                                                            strContent = "读取区域组十二保护区边界";
                                                                            serialPortUploadProtectZone(12, 1);
                                                                        }
                                                                    } else {
                                                                        iProgressValue = 98;
                                                                        strContent = "读取区域组十一保护区边界";
                                                                        serialPortUploadProtectZone(11, 1);
                                                                    }
                                                                } else {
                                                                    iProgressValue = 95;
                                                                    strContent = "读取区域组十保护区边界";
                                                                    serialPortUploadProtectZone(10, 1);
                                                                }
                                                            } else {
                                                                iProgressValue = 92;
                                                                strContent = "读取区域组九保护区边界";
                                                                serialPortUploadProtectZone(9, 1);
                                                            }
                                                        } else {
                                                            iProgressValue = 89;
                                                            strContent = "读取区域组八保护区边界";
                                                            serialPortUploadProtectZone(8, 1);
                                                        }
                                                    } else {
                                                        iProgressValue = 86;
                                                        strContent = "读取区域组七保护区边界";
                                                        serialPortUploadProtectZone(7, 1);
                                                    }
                                                } else {
                                                    iProgressValue = 83;
                                                    strContent = "读取区域组六保护区边界";
                                                    serialPortUploadProtectZone(6, 1);
                                                }
                                            } else {
                                                iProgressValue = 80;
                                                strContent = "读取区域组五保护区边界";
                                                serialPortUploadProtectZone(5, 1);
                                            }
                                        } else {
                                            iProgressValue = 77;
                                            strContent = "读取区域组四保护区边界";
                                            serialPortUploadProtectZone(4, 1);
                                        }
                                    } else {
                                        iProgressValue = 74;
                                        strContent = "读取区域组三保护区边界";
                                        serialPortUploadProtectZone(3, 1);
                                    }
                                } else {
                                    iProgressValue = 71;
                                    strContent = "读取区域组二保护区边界";
                                    serialPortUploadProtectZone(2, 1);
                                }
                            } else {
                                // A wrong code repeats group one's third-part request. The search
                                // for the next group runs only after code 25 has matched.
                                serialPortUploadProtectZone(1, 3);
                            }
                            break;
                        case 71:
                            // Steps 71 to 73 are group two, stored in fsc2 and matched by codes
                            // 39, 40 and 41, which are group one's codes plus 16.
                            if (bReply[1] == 39) {
                                serialPortGetProtectBoundary(bReply, fsc2.pfProtectZone1);
                                iProgressValue = 72;
                                strContent = "读取区域组二告警区1边界";
                                serialPortUploadProtectZone(2, 2);
                            } else {
                                serialPortUploadProtectZone(2, 1);
                            }
                            break;
                        case 72:
                            if (bReply[1] == 40) {
                                serialPortGetProtectBoundary(bReply, fsc2.pfProtectZone2);
                                iProgressValue = 73;
                                strContent = "读取区域组二告警区2边界";
                                serialPortUploadProtectZone(2, 3);
                            } else {
                                serialPortUploadProtectZone(2, 2);
                            }
                            break;
                        case 73:
                            if (bReply[1] == 41) {
                                serialPortGetProtectBoundary(bReply, fsc2.pfProtectZone3);
                                // The search for the next enabled group starts at caseset[2]. Each
                                // later third-part case starts one group further on, so these
                                // chains get one level shorter per group.
                                if (!psScan.caseset[2].bEnabled) {
                                    if (!psScan.caseset[3].bEnabled) {
                                        if (!psScan.caseset[4].bEnabled) {
                                            if (!psScan.caseset[5].bEnabled) {
                                                if (!psScan.caseset[6].bEnabled) {
                                                    if (!psScan.caseset[7].bEnabled) {
                                                        if (!psScan.caseset[8].bEnabled) {
                                                            if (!psScan.caseset[9].bEnabled) {
                                                                if (!psScan.caseset[10].bEnabled) {
                                                                    if (!psScan.caseset[11].bEnabled) {
                                                                        if (!psScan.caseset[12].bEnabled) {
                                                                            if (!psScan.caseset[13].bEnabled) {
                                                                                if (!psScan.caseset[14].bEnabled) {
                                                                                    if (!psScan.caseset[15].bEnabled) {
                                                                                        // Reached when groups three to sixteen are disabled,
                                                                                        // so group two was the last enabled group and the
                                                                                        // read ends here.
                                                                                        strContent = "读取配置完成！";
                                                                                        iProgressValue = 115;
                                                                                        iCommunictionMode = 8;
                                                                                        bDone = true;
                                                                                        myDelegateWithoutParameter = delegate {
                                                                                            InitTools();
                                                                                            timer1.Enabled = true;
                                                                                        };
                                                                                        Invoke(myDelegateWithoutParameter);
                                                                                        iProgressValue = 0;
                                                                                        ReadScanWord();
                                                                                        bHaveRead = true;
                                                                                    } else {
                                                                                        iProgressValue = 113;
                                                                                        strContent = "读取区域组十六保护区边界";
                                                                                        serialPortUploadProtectZone(16, 1);
                                                                                    }
                                                                                } else {
                                                                                    iProgressValue = 110;
                                                                                    strContent = "读取区域组十五保护区边界";
                                                                                    serialPortUploadProtectZone(15, 1);
                                                                                }
                                                                            } else {
                                                                                iProgressValue = 107;
                                                                                strContent = "读取区域组十四保护区边界";
                                                                                serialPortUploadProtectZone(14, 1);
                                                                            }
                                                                        } else {
                                                                            iProgressValue = 104;
                                                                            strContent = "读取区域组十三保护区边界";
                                                                            serialPortUploadProtectZone(13, 1);
                                                                        }
                                                                    } else {
                                                                        iProgressValue = 101;
                                                                        strContent = "读取区域组十二保护区边界";
                                                                        serialPortUploadProtectZone(12, 1);
                                                                    }
                                                                } else {
                                                                    iProgressValue = 98;
                                                                    strContent = "读取区域组十一保护区边界";
                                                                    serialPortUploadProtectZone(11, 1);
                                                                }
                                                            } else {
                                                                iProgressValue = 95;
                                                                strContent = "读取区域组十保护区边界";
                                                                serialPortUploadProtectZone(10, 1);
                                                            }
                                                        } else {
                                                            iProgressValue = 92;
                                                            strContent = "读取区域组九保护区边界";
                                                            serialPortUploadProtectZone(9, 1);
                                                        }
                                                    } else {
                                                        iProgressValue = 89;
                                                        strContent = "读取区域组八保护区边界";
                                                        serialPortUploadProtectZone(8, 1);
                                                    }
                                                } else {
                                                    iProgressValue = 86;
                                                    strContent = "读取区域组七保护区边界";
                                                    serialPortUploadProtectZone(7, 1);
                                                }
                                            } else {
                                                iProgressValue = 83;
                                                strContent = "读取区域组六保护区边界";
                                                serialPortUploadProtectZone(6, 1);
                                            }
                                        } else {
                                            iProgressValue = 80;
                                            strContent = "读取区域组五保护区边界";
                                            serialPortUploadProtectZone(5, 1);
                                        }
                                    } else {
                                        iProgressValue = 77;
                                        strContent = "读取区域组四保护区边界";
                                        serialPortUploadProtectZone(4, 1);
                                    }
                                } else {
                                    iProgressValue = 74;
                                    strContent = "读取区域组三保护区边界";
                                    serialPortUploadProtectZone(3, 1);
                                }
                            } else {
                                // A wrong code repeats (2, 3) and leaves the counter at 73.
                                serialPortUploadProtectZone(2, 3);
                            }
                            break;
                        case 74:
                            // Steps 74 to 76 are group three, stored in fsc3 and matched by codes
                            // 55, 56 and 57.
                            if (bReply[1] == 55) {
                                serialPortGetProtectBoundary(bReply, fsc3.pfProtectZone1);
                                iProgressValue = 75;
                                strContent = "读取区域组三告警区1边界";
                                serialPortUploadProtectZone(3, 2);
                            } else {
                                serialPortUploadProtectZone(3, 1);
                            }
                            break;
                        case 75:
                            if (bReply[1] == 56) {
                                serialPortGetProtectBoundary(bReply, fsc3.pfProtectZone2);
                                iProgressValue = 76;
                                strContent = "读取区域组三告警区2边界";
                                serialPortUploadProtectZone(3, 3);
                            } else {
                                serialPortUploadProtectZone(3, 2);
                            }
                            break;
                        case 76:
                            if (bReply[1] == 57) {
                                serialPortGetProtectBoundary(bReply, fsc3.pfProtectZone3);
                                // After group three, the search starts at caseset[3]. For example,
                                // caseset[3] disabled and caseset[4] enabled gives 80 and (5, 1).
                                if (!psScan.caseset[3].bEnabled) {
                                    if (!psScan.caseset[4].bEnabled) {
                                        if (!psScan.caseset[5].bEnabled) {
                                            if (!psScan.caseset[6].bEnabled) {
                                                if (!psScan.caseset[7].bEnabled) {
                                                    if (!psScan.caseset[8].bEnabled) {
                                                        if (!psScan.caseset[9].bEnabled) {
                                                            if (!psScan.caseset[10].bEnabled) {
                                                                if (!psScan.caseset[11].bEnabled) {
                                                                    if (!psScan.caseset[12].bEnabled) {
                                                                        if (!psScan.caseset[13].bEnabled) {
                                                                            if (!psScan.caseset[14].bEnabled) {
                                                                                if (!psScan.caseset[15].bEnabled) {
                                                                                    strContent = "读取配置完成！";
                                                                                    iProgressValue = 115;
                                                                                    iCommunictionMode = 8;
                                                                                    bDone = true;
                                                                                    myDelegateWithoutParameter = delegate {
                                                                                        InitTools();
                                                                                        timer1.Enabled = true;
                                                                                    };
                                                                                    Invoke(myDelegateWithoutParameter);
                                                                                    iProgressValue = 0;
                                                                                    ReadScanWord();
                                                                                    bHaveRead = true;
                                                                                } else {
                                                                                    iProgressValue = 113;
                                                                                    strContent = "读取区域组十六保护区边界";
                                                                                    serialPortUploadProtectZone(16, 1);
                                                                                }
                                                                            } else {
                                                                                iProgressValue = 110;
                                                                                strContent = "读取区域组十五保护区边界";
                                                                                serialPortUploadProtectZone(15, 1);
                                                                            }
                                                                        } else {
                                                                            iProgressValue = 107;
                                                                            strContent = "读取区域组十四保护区边界";
                                                                            serialPortUploadProtectZone(14, 1);
                                                                        }
                                                                    } else {
                                                                        iProgressValue = 104;
                                                                        strContent = "读取区域组十三保护区边界";
                                                                        serialPortUploadProtectZone(13, 1);
                                                                    }
                                                                } else {
                                                                    iProgressValue = 101;
                                                                    strContent = "读取区域组十二保护区边界";
                                                                    serialPortUploadProtectZone(12, 1);
                                                                }
                                                            } else {
                                                                iProgressValue = 98;
                                                                strContent = "读取区域组十一保护区边界";
                                                                serialPortUploadProtectZone(11, 1);
                                                            }
                                                        } else {
                                                            iProgressValue = 95;
                                                            strContent = "读取区域组十保护区边界";
                                                            serialPortUploadProtectZone(10, 1);
                                                        }
                                                    } else {
                                                        iProgressValue = 92;
                                                        strContent = "读取区域组九保护区边界";
                                                        serialPortUploadProtectZone(9, 1);
                                                    }
                                                } else {
                                                    iProgressValue = 89;
                                                    strContent = "读取区域组八保护区边界";
                                                    serialPortUploadProtectZone(8, 1);
                                                }
                                            } else {
                                                iProgressValue = 86;
                                                strContent = "读取区域组七保护区边界";
                                                serialPortUploadProtectZone(7, 1);
                                            }
                                        } else {
                                            iProgressValue = 83;
                                            strContent = "读取区域组六保护区边界";
                                            serialPortUploadProtectZone(6, 1);
                                        }
                                    } else {
                                        iProgressValue = 80;
                                        strContent = "读取区域组五保护区边界";
                                        serialPortUploadProtectZone(5, 1);
                                    }
                                } else {
                                    iProgressValue = 77;
                                    strContent = "读取区域组四保护区边界";
                                    serialPortUploadProtectZone(4, 1);
                                }
                            } else {
                                // A wrong code repeats (3, 3) and leaves the counter at 76.
                                serialPortUploadProtectZone(3, 3);
                            }
                            break;
                        case 77:
                            // Steps 77 to 79 are group four, stored in fsc4 and matched by codes
                            // 71, 72 and 73.
                            if (bReply[1] == 71) {
                                serialPortGetProtectBoundary(bReply, fsc4.pfProtectZone1);
                                iProgressValue = 78;
                                strContent = "读取区域组四告警区1边界";
                                serialPortUploadProtectZone(4, 2);
                            } else {
                                serialPortUploadProtectZone(4, 1);
                            }
                            break;
                        case 78:
                            if (bReply[1] == 72) {
                                serialPortGetProtectBoundary(bReply, fsc4.pfProtectZone2);
                                iProgressValue = 79;
                                strContent = "读取区域组四告警区2边界";
                                serialPortUploadProtectZone(4, 3);
                            } else {
                                serialPortUploadProtectZone(4, 2);
                            }
                            break;
                        case 79:
                            if (bReply[1] == 73) {
                                serialPortGetProtectBoundary(bReply, fsc4.pfProtectZone3);
                                // After group four, the search starts at caseset[4], group five.
                                if (!psScan.caseset[4].bEnabled) {
                                    if (!psScan.caseset[5].bEnabled) {
                                        if (!psScan.caseset[6].bEnabled) {
                                            if (!psScan.caseset[7].bEnabled) {
                                                if (!psScan.caseset[8].bEnabled) {
                                                    if (!psScan.caseset[9].bEnabled) {
                                                        if (!psScan.caseset[10].bEnabled) {
                                                            if (!psScan.caseset[11].bEnabled) {
                                                                if (!psScan.caseset[12].bEnabled) {
                                                                    if (!psScan.caseset[13].bEnabled) {
                                                                        if (!psScan.caseset[14].bEnabled) {
                                                                            if (!psScan.caseset[15].bEnabled) {
                                                                                strContent = "读取配置完成！";
                                                                                iProgressValue = 115;
                                                                                iCommunictionMode = 8;
                                                                                bDone = true;
                                                                                myDelegateWithoutParameter = delegate {
                                                                                    InitTools();
                                                                                    timer1.Enabled = true;
                                                                                };
                                                                                Invoke(myDelegateWithoutParameter);
                                                                                iProgressValue = 0;
                                                                                ReadScanWord();
                                                                                bHaveRead = true;
                                                                            } else {
                                                                                iProgressValue = 113;
                                                                                strContent = "读取区域组十六保护区边界";
                                                                                serialPortUploadProtectZone(16, 1);
                                                                            }
                                                                        } else {
                                                                            iProgressValue = 110;
                                                                            strContent = "读取区域组十五保护区边界";
                                                                            serialPortUploadProtectZone(15, 1);
                                                                        }
                                                                    } else {
                                                                        iProgressValue = 107;
                                                                        strContent = "读取区域组十四保护区边界";
                                                                        serialPortUploadProtectZone(14, 1);
                                                                    }
                                                                } else {
                                                                    iProgressValue = 104;
                                                                    strContent = "读取区域组十三保护区边界";
                                                                    serialPortUploadProtectZone(13, 1);
                                                                }
                                                            } else {
                                                                iProgressValue = 101;
                                                                strContent = "读取区域组十二保护区边界";
                                                                serialPortUploadProtectZone(12, 1);
                                                            }
                                                        } else {
                                                            iProgressValue = 98;
                                                            strContent = "读取区域组十一保护区边界";
                                                            serialPortUploadProtectZone(11, 1);
                                                        }
                                                    } else {
                                                        iProgressValue = 95;
                                                        strContent = "读取区域组十保护区边界";
                                                        serialPortUploadProtectZone(10, 1);
                                                    }
                                                } else {
                                                    iProgressValue = 92;
                                                    strContent = "读取区域组九保护区边界";
                                                    serialPortUploadProtectZone(9, 1);
                                                }
                                            } else {
                                                iProgressValue = 89;
                                                strContent = "读取区域组八保护区边界";
                                                serialPortUploadProtectZone(8, 1);
                                            }
                                        } else {
                                            iProgressValue = 86;
                                            strContent = "读取区域组七保护区边界";
                                            serialPortUploadProtectZone(7, 1);
                                        }
                                    } else {
                                        iProgressValue = 83;
                                        strContent = "读取区域组六保护区边界";
                                        serialPortUploadProtectZone(6, 1);
                                    }
                                } else {
                                    iProgressValue = 80;
                                    strContent = "读取区域组五保护区边界";
                                    serialPortUploadProtectZone(5, 1);
                                }
                            } else {
                                serialPortUploadProtectZone(4, 3);
                            }
                            break;
                        case 80:
                            // Steps 80 to 82 are group five, stored in fsc5 and matched by codes
                            // 87, 88 and 89.
                            if (bReply[1] == 87) {
                                serialPortGetProtectBoundary(bReply, fsc5.pfProtectZone1);
                                iProgressValue = 81;
                                strContent = "读取区域组五告警区1边界";
                                serialPortUploadProtectZone(5, 2);
                            } else {
                                serialPortUploadProtectZone(5, 1);
                            }
                            break;
                        case 81:
                            if (bReply[1] == 88) {
                                serialPortGetProtectBoundary(bReply, fsc5.pfProtectZone2);
                                iProgressValue = 82;
                                strContent = "读取区域组五告警区2边界";
                                serialPortUploadProtectZone(5, 3);
                            } else {
                                serialPortUploadProtectZone(5, 2);
                            }
                            break;
                        case 82:
                            if (bReply[1] == 89) {
                                serialPortGetProtectBoundary(bReply, fsc5.pfProtectZone3);
                                // After group five, the search starts at caseset[5], group six.
                                if (!psScan.caseset[5].bEnabled) {
                                    if (!psScan.caseset[6].bEnabled) {
                                        if (!psScan.caseset[7].bEnabled) {
                                            if (!psScan.caseset[8].bEnabled) {
                                                if (!psScan.caseset[9].bEnabled) {
                                                    if (!psScan.caseset[10].bEnabled) {
                                                        if (!psScan.caseset[11].bEnabled) {
                                                            if (!psScan.caseset[12].bEnabled) {
                                                                if (!psScan.caseset[13].bEnabled) {
                                                                    if (!psScan.caseset[14].bEnabled) {
                                                                        if (!psScan.caseset[15].bEnabled) {
                                                                            strContent = "读取配置完成！";
                                                                            iProgressValue = 115;
                                                                            iCommunictionMode = 8;
                                                                            bDone = true;
                                                                            myDelegateWithoutParameter = delegate {
                                                                                InitTools();
                                                                                timer1.Enabled = true;
                                                                            };
                                                                            Invoke(myDelegateWithoutParameter);
                                                                            iProgressValue = 0;
                                                                            ReadScanWord();
                                                                            bHaveRead = true;
                                                                        } else {
                                                                            iProgressValue = 113;
                                                                            strContent = "读取区域组十六保护区边界";
                                                                            serialPortUploadProtectZone(16, 1);
                                                                        }
                                                                    } else {
                                                                        iProgressValue = 110;
                                                                        strContent = "读取区域组十五保护区边界";
                                                                        serialPortUploadProtectZone(15, 1);
                                                                    }
                                                                } else {
                                                                    iProgressValue = 107;
                                                                    strContent = "读取区域组十四保护区边界";
                                                                    serialPortUploadProtectZone(14, 1);
                                                                }
                                                            } else {
                                                                iProgressValue = 104;
                                                                strContent = "读取区域组十三保护区边界";
                                                                serialPortUploadProtectZone(13, 1);
                                                            }
                                                        } else {
                                                            iProgressValue = 101;
                                                            strContent = "读取区域组十二保护区边界";
                                                            serialPortUploadProtectZone(12, 1);
                                                        }
                                                    } else {
                                                        iProgressValue = 98;
                                                        strContent = "读取区域组十一保护区边界";
                                                        serialPortUploadProtectZone(11, 1);
                                                    }
                                                } else {
                                                    iProgressValue = 95;
                                                    strContent = "读取区域组十保护区边界";
                                                    serialPortUploadProtectZone(10, 1);
                                                }
                                            } else {
                                                iProgressValue = 92;
                                                strContent = "读取区域组九保护区边界";
                                                serialPortUploadProtectZone(9, 1);
                                            }
                                        } else {
                                            iProgressValue = 89;
                                            strContent = "读取区域组八保护区边界";
                                            serialPortUploadProtectZone(8, 1);
                                        }
                                    } else {
                                        iProgressValue = 86;
                                        strContent = "读取区域组七保护区边界";
                                        serialPortUploadProtectZone(7, 1);
                                    }
                                } else {
                                    iProgressValue = 83;
                                    strContent = "读取区域组六保护区边界";
                                    serialPortUploadProtectZone(6, 1);
                                }
                            } else {
                                serialPortUploadProtectZone(5, 3);
                            }
                            break;
                        case 83:
                            // Steps 83 to 85 are group six, stored in fsc6 and matched by codes
                            // 103, 104 and 105.
                            if (bReply[1] == 103) {
                                serialPortGetProtectBoundary(bReply, fsc6.pfProtectZone1);
                                iProgressValue = 84;
                                strContent = "读取区域组六告警区1边界";
                                serialPortUploadProtectZone(6, 2);
                            } else {
                                serialPortUploadProtectZone(6, 1);
                            }
                            break;
                        case 84:
                            if (bReply[1] == 104) {
                                serialPortGetProtectBoundary(bReply, fsc6.pfProtectZone2);
                                iProgressValue = 85;
                                strContent = "读取区域组六告警区2边界";
                                serialPortUploadProtectZone(6, 3);
                            } else {
                                serialPortUploadProtectZone(6, 2);
                            }
                            break;
                        case 85:
                            if (bReply[1] == 105) {
                                serialPortGetProtectBoundary(bReply, fsc6.pfProtectZone3);
                                // After group six, the search starts at caseset[6], group seven.
                                if (!psScan.caseset[6].bEnabled) {
                                    if (!psScan.caseset[7].bEnabled) {
                                        if (!psScan.caseset[8].bEnabled) {
                                            if (!psScan.caseset[9].bEnabled) {
                                                if (!psScan.caseset[10].bEnabled) {
                                                    if (!psScan.caseset[11].bEnabled) {
                                                        if (!psScan.caseset[12].bEnabled) {
                                                            if (!psScan.caseset[13].bEnabled) {
                                                                if (!psScan.caseset[14].bEnabled) {
                                                                    if (!psScan.caseset[15].bEnabled) {
                                                                        strContent = "读取配置完成！";
                                                                        iProgressValue = 115;
                                                                        iCommunictionMode = 8;
                                                                        bDone = true;
                                                                        myDelegateWithoutParameter = delegate {
                                                                            InitTools();
                                                                            timer1.Enabled = true;
                                                                        };
                                                                        Invoke(myDelegateWithoutParameter);
                                                                        iProgressValue = 0;
                                                                        ReadScanWord();
                                                                        bHaveRead = true;
                                                                    } else {
                                                                        iProgressValue = 113;
                                                                        strContent = "读取区域组十六保护区边界";
                                                                        serialPortUploadProtectZone(16, 1);
                                                                    }
                                                                } else {
                                                                    iProgressValue = 110;
                                                                    strContent = "读取区域组十五保护区边界";
                                                                    serialPortUploadProtectZone(15, 1);
                                                                }
                                                            } else {
                                                                iProgressValue = 107;
                                                                strContent = "读取区域组十四保护区边界";
                                                                serialPortUploadProtectZone(14, 1);
                                                            }
                                                        } else {
                                                            iProgressValue = 104;
                                                            strContent = "读取区域组十三保护区边界";
                                                            serialPortUploadProtectZone(13, 1);
                                                        }
                                                    } else {
                                                        iProgressValue = 101;
                                                        strContent = "读取区域组十二保护区边界";
                                                        serialPortUploadProtectZone(12, 1);
                                                    }
                                                } else {
                                                    iProgressValue = 98;
                                                    strContent = "读取区域组十一保护区边界";
                                                    serialPortUploadProtectZone(11, 1);
                                                }
                                            } else {
                                                iProgressValue = 95;
                                                strContent = "读取区域组十保护区边界";
                                                serialPortUploadProtectZone(10, 1);
                                            }
                                        } else {
                                            iProgressValue = 92;
                                            strContent = "读取区域组九保护区边界";
                                            serialPortUploadProtectZone(9, 1);
                                        }
                                    } else {
                                        iProgressValue = 89;
                                        strContent = "读取区域组八保护区边界";
                                        serialPortUploadProtectZone(8, 1);
                                    }
                                } else {
                                    iProgressValue = 86;
                                    strContent = "读取区域组七保护区边界";
                                    serialPortUploadProtectZone(7, 1);
                                }
                            } else {
                                serialPortUploadProtectZone(6, 3);
                            }
                            break;
                        case 86:
                            // Steps 86 to 88 are group seven, stored in fsc7. Its codes, 118, 120
                            // and 121, are not consecutive, so each one has to be taken from its
                            // own case.
                            if (bReply[1] == 118) {
                                serialPortGetProtectBoundary(bReply, fsc7.pfProtectZone1);
                                iProgressValue = 87;
                                strContent = "读取区域组七告警区1边界";
                                serialPortUploadProtectZone(7, 2);
                            } else {
                                serialPortUploadProtectZone(7, 1);
                            }
                            break;
                        case 87:
                            // Group seven's second part is matched by 120. Any other code,
                            // including 119, repeats the (7, 2) request.
                            if (bReply[1] == 120) {
                                serialPortGetProtectBoundary(bReply, fsc7.pfProtectZone2);
                                iProgressValue = 88;
                                strContent = "读取区域组七告警区2边界";
                                serialPortUploadProtectZone(7, 3);
                            } else {
                                serialPortUploadProtectZone(7, 2);
                            }
                            break;
                        case 88:
                            if (bReply[1] == 121) {
                                serialPortGetProtectBoundary(bReply, fsc7.pfProtectZone3);
                                // After group seven, the search starts at caseset[7], group eight.
                                if (!psScan.caseset[7].bEnabled) {
                                    if (!psScan.caseset[8].bEnabled) {
                                        if (!psScan.caseset[9].bEnabled) {
                                            if (!psScan.caseset[10].bEnabled) {
                                                if (!psScan.caseset[11].bEnabled) {
                                                    if (!psScan.caseset[12].bEnabled) {
                                                        if (!psScan.caseset[13].bEnabled) {
                                                            if (!psScan.caseset[14].bEnabled) {
                                                                if (!psScan.caseset[15].bEnabled) {
                                                                    strContent = "读取配置完成！";
                                                                    iProgressValue = 115;
                                                                    iCommunictionMode = 8;
                                                                    bDone = true;
                                                                    myDelegateWithoutParameter = delegate {
                                                                        InitTools();
                                                                        timer1.Enabled = true;
                                                                    };
                                                                    Invoke(myDelegateWithoutParameter);
                                                                    iProgressValue = 0;
                                                                    ReadScanWord();
                                                                    bHaveRead = true;
                                                                } else {
                                                                    iProgressValue = 113;
                                                                    strContent = "读取区域组十六保护区边界";
                                                                    serialPortUploadProtectZone(16, 1);
                                                                }
                                                            } else {
                                                                iProgressValue = 110;
                                                                strContent = "读取区域组十五保护区边界";
                                                                serialPortUploadProtectZone(15, 1);
                                                            }
                                                        } else {
                                                            iProgressValue = 107;
                                                            strContent = "读取区域组十四保护区边界";
                                                            serialPortUploadProtectZone(14, 1);
                                                        }
                                                    } else {
                                                        iProgressValue = 104;
                                                        strContent = "读取区域组十三保护区边界";
                                                        serialPortUploadProtectZone(13, 1);
                                                    }
                                                } else {
                                                    iProgressValue = 101;
                                                    strContent = "读取区域组十二保护区边界";
                                                    serialPortUploadProtectZone(12, 1);
                                                }
                                            } else {
                                                iProgressValue = 98;
                                                strContent = "读取区域组十一保护区边界";
                                                serialPortUploadProtectZone(11, 1);
                                            }
                                        } else {
                                            iProgressValue = 95;
                                            strContent = "读取区域组十保护区边界";
                                            serialPortUploadProtectZone(10, 1);
                                        }
                                    } else {
                                        iProgressValue = 92;
                                        strContent = "读取区域组九保护区边界";
                                        serialPortUploadProtectZone(9, 1);
                                    }
                                } else {
                                    iProgressValue = 89;
                                    strContent = "读取区域组八保护区边界";
                                    serialPortUploadProtectZone(8, 1);
                                }
                            } else {
                                serialPortUploadProtectZone(7, 3);
                            }
                            break;
                        case 89:
                            // Steps 89 to 91 are group eight, stored in fsc8 and matched by codes
                            // 135, 136 and 137.
                            if (bReply[1] == 135) {
                                serialPortGetProtectBoundary(bReply, fsc8.pfProtectZone1);
                                iProgressValue = 90;
                                strContent = "读取区域组八告警区1边界";
                                serialPortUploadProtectZone(8, 2);
                            } else {
                                serialPortUploadProtectZone(8, 1);
                            }
                            break;
                        case 90:
                            if (bReply[1] == 136) {
                                serialPortGetProtectBoundary(bReply, fsc8.pfProtectZone2);
                                iProgressValue = 91;
                                strContent = "读取区域组八告警区2边界";
                                serialPortUploadProtectZone(8, 3);
                            } else {
                                serialPortUploadProtectZone(8, 2);
                            }
                            break;
                        case 91:
                            if (bReply[1] == 137) {
                                serialPortGetProtectBoundary(bReply, fsc8.pfProtectZone3);
                                // After group eight, the search starts at caseset[8], group nine.
                                if (!psScan.caseset[8].bEnabled) {
                                    if (!psScan.caseset[9].bEnabled) {
                                        if (!psScan.caseset[10].bEnabled) {
                                            if (!psScan.caseset[11].bEnabled) {
                                                if (!psScan.caseset[12].bEnabled) {
                                                    if (!psScan.caseset[13].bEnabled) {
                                                        if (!psScan.caseset[14].bEnabled) {
                                                            if (!psScan.caseset[15].bEnabled) {
                                                                strContent = "读取配置完成！";
                                                                iProgressValue = 115;
                                                                iCommunictionMode = 8;
                                                                bDone = true;
                                                                myDelegateWithoutParameter = delegate {
                                                                    InitTools();
                                                                    timer1.Enabled = true;
                                                                };
                                                                Invoke(myDelegateWithoutParameter);
                                                                iProgressValue = 0;
                                                                ReadScanWord();
                                                                bHaveRead = true;
                                                            } else {
                                                                iProgressValue = 113;
                                                                strContent = "读取区域组十六保护区边界";
                                                                serialPortUploadProtectZone(16, 1);
                                                            }
                                                        } else {
                                                            iProgressValue = 110;
                                                            strContent = "读取区域组十五保护区边界";
                                                            serialPortUploadProtectZone(15, 1);
                                                        }
                                                    } else {
                                                        iProgressValue = 107;
                                                        strContent = "读取区域组十四保护区边界";
                                                        serialPortUploadProtectZone(14, 1);
                                                    }
                                                } else {
                                                    iProgressValue = 104;
                                                    strContent = "读取区域组十三保护区边界";
                                                    serialPortUploadProtectZone(13, 1);
                                                }
                                            } else {
                                                iProgressValue = 101;
                                                strContent = "读取区域组十二保护区边界";
                                                serialPortUploadProtectZone(12, 1);
                                            }
                                        } else {
                                            iProgressValue = 98;
                                            strContent = "读取区域组十一保护区边界";
                                            serialPortUploadProtectZone(11, 1);
                                        }
                                    } else {
                                        iProgressValue = 95;
                                        strContent = "读取区域组十保护区边界";
                                        serialPortUploadProtectZone(10, 1);
                                    }
                                } else {
                                    iProgressValue = 92;
                                    strContent = "读取区域组九保护区边界";
                                    serialPortUploadProtectZone(9, 1);
                                }
                            } else {
                                serialPortUploadProtectZone(8, 3);
                            }
                            break;
                        case 92:
                            // Steps 92 to 94 are group nine, stored in fsc9 and matched by codes
                            // 151, 152 and 153.
                            if (bReply[1] == 151) {
                                serialPortGetProtectBoundary(bReply, fsc9.pfProtectZone1);
                                iProgressValue = 93;
                                strContent = "读取区域组九告警区1边界";
                                serialPortUploadProtectZone(9, 2);
                            } else {
                                serialPortUploadProtectZone(9, 1);
                            }
                            break;
                        case 93:
                            if (bReply[1] == 152) {
                                serialPortGetProtectBoundary(bReply, fsc9.pfProtectZone2);
                                iProgressValue = 94;
                                strContent = "读取区域组九告警区2边界";
                                serialPortUploadProtectZone(9, 3);
                            } else {
                                serialPortUploadProtectZone(9, 2);
                            }
                            break;
                        case 94:
                            if (bReply[1] == 153) {
                                serialPortGetProtectBoundary(bReply, fsc9.pfProtectZone3);
                                // After group nine, the search starts at caseset[9], group ten.
                                if (!psScan.caseset[9].bEnabled) {
                                    if (!psScan.caseset[10].bEnabled) {
                                        if (!psScan.caseset[11].bEnabled) {
                                            if (!psScan.caseset[12].bEnabled) {
                                                if (!psScan.caseset[13].bEnabled) {
                                                    if (!psScan.caseset[14].bEnabled) {
                                                        if (!psScan.caseset[15].bEnabled) {
                                                            strContent = "读取配置完成！";
                                                            iProgressValue = 115;
                                                            iCommunictionMode = 8;
                                                            bDone = true;
                                                            myDelegateWithoutParameter = delegate {
                                                                InitTools();
                                                                timer1.Enabled = true;
                                                            };
                                                            Invoke(myDelegateWithoutParameter);
                                                            iProgressValue = 0;
                                                            ReadScanWord();
                                                            bHaveRead = true;
                                                        } else {
                                                            iProgressValue = 113;
                                                            strContent = "读取区域组十六保护区边界";
                                                            serialPortUploadProtectZone(16, 1);
                                                        }
                                                    } else {
                                                        iProgressValue = 110;
                                                        strContent = "读取区域组十五保护区边界";
                                                        serialPortUploadProtectZone(15, 1);
                                                    }
                                                } else {
                                                    iProgressValue = 107;
                                                    strContent = "读取区域组十四保护区边界";
                                                    serialPortUploadProtectZone(14, 1);
                                                }
                                            } else {
                                                iProgressValue = 104;
                                                strContent = "读取区域组十三保护区边界";
                                                serialPortUploadProtectZone(13, 1);
                                            }
                                        } else {
                                            iProgressValue = 101;
                                            strContent = "读取区域组十二保护区边界";
                                            serialPortUploadProtectZone(12, 1);
                                        }
                                    } else {
                                        iProgressValue = 98;
                                        strContent = "读取区域组十一保护区边界";
                                        serialPortUploadProtectZone(11, 1);
                                    }
                                } else {
                                    iProgressValue = 95;
                                    strContent = "读取区域组十保护区边界";
                                    serialPortUploadProtectZone(10, 1);
                                }
                            } else {
                                serialPortUploadProtectZone(9, 3);
                            }
                            break;
                        case 95:
                            // Steps 95 to 97 are group ten, stored in fsc10 and matched by codes
                            // 147, 148 and 150. These are lower than group nine's codes, and 149
                            // is not among them.
                            if (bReply[1] == 147) {
                                serialPortGetProtectBoundary(bReply, fsc10.pfProtectZone1);
                                iProgressValue = 96;
                                strContent = "读取区域组十告警区1边界";
                                serialPortUploadProtectZone(10, 2);
                            } else {
                                serialPortUploadProtectZone(10, 1);
                            }
                            break;
                        case 96:
                            if (bReply[1] == 148) {
                                serialPortGetProtectBoundary(bReply, fsc10.pfProtectZone2);
                                iProgressValue = 97;
                                strContent = "读取区域组十告警区2边界";
                                serialPortUploadProtectZone(10, 3);
                            } else {
                                serialPortUploadProtectZone(10, 2);
                            }
                            break;
                        case 97:
                            // The third part of group ten is matched by 150. A reply with 149
                            // counts as a mismatch and repeats (10, 3).
                            if (bReply[1] == 150) {
                                serialPortGetProtectBoundary(bReply, fsc10.pfProtectZone3);
                                // After group ten, the search starts at caseset[10], group eleven.
                                if (!psScan.caseset[10].bEnabled) {
                                    if (!psScan.caseset[11].bEnabled) {
                                        if (!psScan.caseset[12].bEnabled) {
                                            if (!psScan.caseset[13].bEnabled) {
                                                if (!psScan.caseset[14].bEnabled) {
                                                    if (!psScan.caseset[15].bEnabled) {
                                                        strContent = "读取配置完成！";
                                                        iProgressValue = 115;
                                                        iCommunictionMode = 8;
                                                        bDone = true;
                                                        myDelegateWithoutParameter = delegate {
                                                            InitTools();
                                                            timer1.Enabled = true;
                                                        };
                                                        Invoke(myDelegateWithoutParameter);
                                                        iProgressValue = 0;
                                                        ReadScanWord();
                                                        bHaveRead = true;
                                                    } else {
                                                        iProgressValue = 113;
                                                        strContent = "读取区域组十六保护区边界";
                                                        serialPortUploadProtectZone(16, 1);
                                                    }
                                                } else {
                                                    iProgressValue = 110;
                                                    strContent = "读取区域组十五保护区边界";
                                                    serialPortUploadProtectZone(15, 1);
                                                }
                                            } else {
                                                iProgressValue = 107;
                                                strContent = "读取区域组十四保护区边界";
                                                serialPortUploadProtectZone(14, 1);
                                            }
                                        } else {
                                            iProgressValue = 104;
                                            strContent = "读取区域组十三保护区边界";
                                            serialPortUploadProtectZone(13, 1);
                                        }
                                    } else {
                                        iProgressValue = 101;
                                        strContent = "读取区域组十二保护区边界";
                                        serialPortUploadProtectZone(12, 1);
                                    }
                                } else {
                                    iProgressValue = 98;
                                    strContent = "读取区域组十一保护区边界";
                                    serialPortUploadProtectZone(11, 1);
                                }
                            } else {
                                serialPortUploadProtectZone(10, 3);
                            }
                            break;
                        case 98:
                            // Steps 98 to 100 are group eleven, stored in fsc11 and matched by
                            // codes 183, 184 and 185.
                            if (bReply[1] == 183) {
                                serialPortGetProtectBoundary(bReply, fsc11.pfProtectZone1);
                                iProgressValue = 99;
                                strContent = "读取区域组十一告警区1边界";
                                serialPortUploadProtectZone(11, 2);
                            } else {
                                serialPortUploadProtectZone(11, 1);
                            }
                            break;
                        case 99:
                            if (bReply[1] == 184) {
                                serialPortGetProtectBoundary(bReply, fsc11.pfProtectZone2);
                                iProgressValue = 100;
                                strContent = "读取区域组十一告警区2边界";
                                serialPortUploadProtectZone(11, 3);
                            } else {
                                serialPortUploadProtectZone(11, 2);
                            }
                            break;
                        case 100:
                            if (bReply[1] == 185) {
                                serialPortGetProtectBoundary(bReply, fsc11.pfProtectZone3);
                                // After group eleven, the search starts at caseset[11], group
                                // twelve.
                                if (!psScan.caseset[11].bEnabled) {
                                    if (!psScan.caseset[12].bEnabled) {
                                        if (!psScan.caseset[13].bEnabled) {
                                            if (!psScan.caseset[14].bEnabled) {
                                                if (!psScan.caseset[15].bEnabled) {
                                                    strContent = "读取配置完成！";
                                                    iProgressValue = 115;
                                                    iCommunictionMode = 8;
                                                    bDone = true;
                                                    myDelegateWithoutParameter = delegate {
                                                        InitTools();
                                                        timer1.Enabled = true;
                                                    };
                                                    Invoke(myDelegateWithoutParameter);
                                                    iProgressValue = 0;
                                                    ReadScanWord();
                                                    bHaveRead = true;
                                                } else {
                                                    iProgressValue = 113;
                                                    strContent = "读取区域组十六保护区边界";
                                                    serialPortUploadProtectZone(16, 1);
                                                }
                                            } else {
                                                iProgressValue = 110;
                                                strContent = "读取区域组十五保护区边界";
                                                serialPortUploadProtectZone(15, 1);
                                            }
                                        } else {
                                            iProgressValue = 107;
                                            strContent = "读取区域组十四保护区边界";
                                            serialPortUploadProtectZone(14, 1);
                                        }
                                    } else {
                                        iProgressValue = 104;
                                        strContent = "读取区域组十三保护区边界";
                                        serialPortUploadProtectZone(13, 1);
                                    }
                                } else {
                                    iProgressValue = 101;
                                    strContent = "读取区域组十二保护区边界";
                                    serialPortUploadProtectZone(12, 1);
                                }
                            } else {
                                serialPortUploadProtectZone(11, 3);
                            }
                            break;
                        case 101:
                            // Steps 101 to 103 are group twelve, stored in fsc12 and matched by
                            // codes 199, 200 and 201.
                            if (bReply[1] == 199) {
                                serialPortGetProtectBoundary(bReply, fsc12.pfProtectZone1);
                                iProgressValue = 102;
                                strContent = "读取区域组十二告警区1边界";
                                serialPortUploadProtectZone(12, 2);
                            } else {
                                serialPortUploadProtectZone(12, 1);
                            }
                            break;
                        case 102:
                            if (bReply[1] == 200) {
                                serialPortGetProtectBoundary(bReply, fsc12.pfProtectZone2);
                                iProgressValue = 103;
                                strContent = "读取区域组十二告警区2边界";
                                serialPortUploadProtectZone(12, 3);
                            } else {
                                serialPortUploadProtectZone(12, 2);
                            }
                            break;
                        case 103:
                            if (bReply[1] == 201) {
                                serialPortGetProtectBoundary(bReply, fsc12.pfProtectZone3);
                                // After group twelve, four groups remain to test, starting with
                                // caseset[12].
                                if (!psScan.caseset[12].bEnabled) {
                                    if (!psScan.caseset[13].bEnabled) {
                                        if (!psScan.caseset[14].bEnabled) {
                                            if (!psScan.caseset[15].bEnabled) {
                                                strContent = "读取配置完成！";
                                                iProgressValue = 115;
                                                iCommunictionMode = 8;
                                                bDone = true;
                                                myDelegateWithoutParameter = delegate {
                                                    InitTools();
                                                    timer1.Enabled = true;
                                                };
                                                Invoke(myDelegateWithoutParameter);
                                                iProgressValue = 0;
                                                ReadScanWord();
                                                bHaveRead = true;
                                            } else {
                                                iProgressValue = 113;
                                                strContent = "读取区域组十六保护区边界";
                                                serialPortUploadProtectZone(16, 1);
                                            }
                                        } else {
                                            iProgressValue = 110;
                                            strContent = "读取区域组十五保护区边界";
                                            serialPortUploadProtectZone(15, 1);
                                        }
                                    } else {
                                        iProgressValue = 107;
                                        strContent = "读取区域组十四保护区边界";
                                        serialPortUploadProtectZone(14, 1);
                                    }
                                } else {
                                    iProgressValue = 104;
                                    strContent = "读取区域组十三保护区边界";
                                    serialPortUploadProtectZone(13, 1);
                                }
                            } else {
                                serialPortUploadProtectZone(12, 3);
                            }
                            break;
                        case 104:
                            // Steps 104 to 106 are group thirteen, stored in fsc13 and matched by
                            // codes 215, 216 and 217.
                            if (bReply[1] == 215) {
                                serialPortGetProtectBoundary(bReply, fsc13.pfProtectZone1);
                                iProgressValue = 105;
                                strContent = "读取区域组十三告警区1边界";
                                serialPortUploadProtectZone(13, 2);
                            } else {
                                serialPortUploadProtectZone(13, 1);
                            }
                            break;
                        case 105:
                            if (bReply[1] == 216) {
                                serialPortGetProtectBoundary(bReply, fsc13.pfProtectZone2);
                                iProgressValue = 106;
                                strContent = "读取区域组十三告警区2边界";
                                serialPortUploadProtectZone(13, 3);
                            } else {
                                serialPortUploadProtectZone(13, 2);
                            }
                            break;
                        case 106:
                            if (bReply[1] == 217) {
                                serialPortGetProtectBoundary(bReply, fsc13.pfProtectZone3);
                                // After group thirteen, three groups remain to test: caseset[13]
                                // to caseset[15].
                                if (!psScan.caseset[13].bEnabled) {
                                    if (!psScan.caseset[14].bEnabled) {
                                        if (!psScan.caseset[15].bEnabled) {
                                            strContent = "读取配置完成！";
                                            iProgressValue = 115;
                                            iCommunictionMode = 8;
                                            bDone = true;
                                            myDelegateWithoutParameter = delegate {
                                                InitTools();
                                                timer1.Enabled = true;
                                            };
                                            Invoke(myDelegateWithoutParameter);
                                            iProgressValue = 0;
                                            ReadScanWord();
                                            bHaveRead = true;
                                        } else {
                                            iProgressValue = 113;
                                            strContent = "读取区域组十六保护区边界";
                                            serialPortUploadProtectZone(16, 1);
                                        }
                                    } else {
                                        iProgressValue = 110;
                                        strContent = "读取区域组十五保护区边界";
                                        serialPortUploadProtectZone(15, 1);
                                    }
                                } else {
                                    iProgressValue = 107;
                                    strContent = "读取区域组十四保护区边界";
                                    serialPortUploadProtectZone(14, 1);
                                }
                            } else {
                                serialPortUploadProtectZone(13, 3);
                            }
                            break;
                        case 107:
                            // Steps 107 to 109 are group fourteen, stored in fsc14 and matched by
                            // codes 231, 232 and 233.
                            if (bReply[1] == 231) {
                                serialPortGetProtectBoundary(bReply, fsc14.pfProtectZone1);
                                iProgressValue = 108;
                                strContent = "读取区域组十四告警区1边界";
                                serialPortUploadProtectZone(14, 2);
                            } else {
                                serialPortUploadProtectZone(14, 1);
                            }
                            break;
                        case 108:
                            if (bReply[1] == 232) {
                                serialPortGetProtectBoundary(bReply, fsc14.pfProtectZone2);
                                iProgressValue = 109;
                                strContent = "读取区域组十四告警区2边界";
                                serialPortUploadProtectZone(14, 3);
                            } else {
                                serialPortUploadProtectZone(14, 2);
                            }
                            break;
                        case 109:
                            if (bReply[1] == 233) {
                                serialPortGetProtectBoundary(bReply, fsc14.pfProtectZone3);
                                // After group fourteen, only groups fifteen and sixteen remain to
                                // test.
                                if (!psScan.caseset[14].bEnabled) {
                                    if (!psScan.caseset[15].bEnabled) {
                                        strContent = "读取配置完成！";
                                        iProgressValue = 115;
                                        iCommunictionMode = 8;
                                        bDone = true;
                                        myDelegateWithoutParameter = delegate {
                                            InitTools();
                                            timer1.Enabled = true;
                                        };
                                        Invoke(myDelegateWithoutParameter);
                                        iProgressValue = 0;
                                        ReadScanWord();
                                        bHaveRead = true;
                                    } else {
                                        iProgressValue = 113;
                                        strContent = "读取区域组十六保护区边界";
                                        serialPortUploadProtectZone(16, 1);
                                    }
                                } else {
                                    iProgressValue = 110;
                                    strContent = "读取区域组十五保护区边界";
                                    serialPortUploadProtectZone(15, 1);
                                }
                            } else {
                                serialPortUploadProtectZone(14, 3);
                            }
                            break;
                        case 110:
                            // Steps 110 to 112 are group fifteen, stored in fsc15 and matched by
                            // codes 247, 248 and 249, the highest codes used.
                            if (bReply[1] == 247) {
                                serialPortGetProtectBoundary(bReply, fsc15.pfProtectZone1);
                                iProgressValue = 111;
                                strContent = "读取区域组十五告警区1边界";
                                serialPortUploadProtectZone(15, 2);
                            } else {
                                serialPortUploadProtectZone(15, 1);
                            }
                            break;
                        case 111:
                            if (bReply[1] == 248) {
                                serialPortGetProtectBoundary(bReply, fsc15.pfProtectZone2);
                                iProgressValue = 112;
                                strContent = "读取区域组十五告警区2边界";
                                serialPortUploadProtectZone(15, 3);
                            } else {
                                serialPortUploadProtectZone(15, 2);
                            }
                            break;
                        case 112:
                            if (bReply[1] == 249) {
                                serialPortGetProtectBoundary(bReply, fsc15.pfProtectZone3);
                                // After group fifteen, only group sixteen is left. If it is
                                // disabled the read ends here, and otherwise its boundaries start
                                // at 113.
                                if (!psScan.caseset[15].bEnabled) {
                                    strContent = "读取配置完成！";
                                    iProgressValue = 115;
                                    iCommunictionMode = 8;
                                    bDone = true;
                                    myDelegateWithoutParameter = delegate {
                                        InitTools();
                                        timer1.Enabled = true;
                                    };
                                    Invoke(myDelegateWithoutParameter);
                                    iProgressValue = 0;
                                    ReadScanWord();
                                    bHaveRead = true;
                                } else {
                                    iProgressValue = 113;
                                    strContent = "读取区域组十六保护区边界";
                                    serialPortUploadProtectZone(16, 1);
                                }
                            } else {
                                serialPortUploadProtectZone(15, 3);
                            }
                            break;
                        case 113:
                            // Steps 113 to 115 are group sixteen, stored in fsc16 and matched by
                            // codes 7, 8 and 9. These equal the rise-by-16 pattern taken past one
                            // byte: 23 + 15 × 16 = 263, and 263 - 256 = 7.
                            if (bReply[1] == 7) {
                                serialPortGetProtectBoundary(bReply, fsc16.pfProtectZone1);
                                iProgressValue = 114;
                                strContent = "读取区域组十六告警区1边界";
                                serialPortUploadProtectZone(16, 2);
                            } else {
                                serialPortUploadProtectZone(16, 1);
                            }
                            break;
                        case 114:
                            if (bReply[1] == 8) {
                                serialPortGetProtectBoundary(bReply, fsc16.pfProtectZone2);
                                // Step 114 moves the counter to 115. That is both the last
                                // boundary step and the value every finishing path writes, so the
                                // counter reaches its highest value before the last part has
                                // arrived.
                                iProgressValue = 115;
                                strContent = "读取区域组十六告警区2边界";
                                serialPortUploadProtectZone(16, 3);
                            } else {
                                serialPortUploadProtectZone(16, 2);
                            }
                            break;
                        case 115:
                            // This is the last part of the last group. No later group exists, so a
                            // match always finishes the read here without any enabled-group
                            // search.
                            if (bReply[1] == 9) {
                                serialPortGetProtectBoundary(bReply, fsc16.pfProtectZone3);
                                strContent = "读取配置完成！";
                                iProgressValue = 115;
                                iCommunictionMode = 8;
                                bDone = true;
                                myDelegateWithoutParameter = delegate {
                                    InitTools();
                                    timer1.Enabled = true;
                                };
                                Invoke(myDelegateWithoutParameter);
                                iProgressValue = 0;
                                ReadScanWord();
                                bHaveRead = true;
                            } else {
                                // A wrong code repeats (16, 3). The counter stays at 115 and the
                                // read stays unfinished until code 9 arrives.
                                serialPortUploadProtectZone(16, 3);
                            }
                            break;
                        }
                    } else {
                        // A boundary frame that fails CheckData is handled like a rejected setting
                        // reply. Both port buffers are emptied, bsnd is written again as it stands
                        // and the counter keeps its step. Here the input buffer is cleared before
                        // the output buffer.
                        serialPort1.DiscardInBuffer();
                        serialPort1.DiscardOutBuffer();
                        serialPort1.Write(bsnd, 0, iSendBytesCount);
                    }
                }
            }
            catch {
                // Any exception ends the read with iCommunictionMode 2 instead of 8 and bDone set.
                // The failure text goes to strTranslateResult rather than strContent. bHaveRead is
                // left as it was, and no delegate is invoked, so InitTools, timer1 and
                // ReadScanWord are not called on this path.
                iCommunictionMode = 2;
                strTranslateResult = "读取配置异常！";
                bDone = true;
            }
        }
    }
}
