/*
 * Handles one serial reply per call and uses iProgressValue as a step counter to read a device
 * configuration into psUpdate and the fs1 to fs16 boundary arrays. Each call takes the frame
 * starting at the first byte equal to 170 and checks it with CheckData. It stores the value the
 * current step waits for, advances iProgressValue, updates strContent and sends the next request
 * through ReadSample, ReadReset, ReadEDM, ReadCaseSet or serialPortUploadProtectZone. Steps 0 to
 * 67 read single values and steps 68 to 115 read three boundary blocks per enabled group. Every
 * finishing path sets bDone and iCommunictionMode to 2.
 */
using System;
using System.Windows.Forms;

namespace PRIVITIA
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Receives the raw bytes read from the port and treats them as the answer to the request
		/// sent for the current iProgressValue. It never returns data; its results are side effects
		/// on psUpdate, the fsN objects, strContent, strTranslateResult, bDone and
		/// iCommunictionMode, plus the next request written to the port. It expects to be called
		/// once per reply, after a request has been sent for the step iProgressValue currently
		/// names, so the step value and the outstanding request must stay in agreement.
		/// </summary>
		private void serialPortUpload(byte[] bDatasHaveRead)
		{
			// Everything, including the serial writes and the array copies, runs inside this try,
			// so any exception ends the whole read through the catch block instead of leaving the
			// step sequence half advanced with no request outstanding.
			try
			{
				// The frame buffer always has iReceiveBytesCount bytes and starts zero-filled, so
				// if no start byte is found the checks below run on an all-zero frame. Later code
				// reads bReply[5], so a count below six throws and ends in the catch block.
				byte[] bReply = new byte[this.iReceiveBytesCount];
				// The upper bound keeps a whole frame inside the input: with 20 bytes read and
				// iReceiveBytesCount 8, i runs from 0 to 12, and a start byte at index 12 copies
				// indexes 12 to 19. If fewer bytes than one frame arrive, the loop does not run at
				// all.
				for (int i = 0; i < bDatasHaveRead.Length - this.iReceiveBytesCount + 1; i++)
				{
					// Only the first byte equal to 170 is used as the frame start; a 170 appearing
					// inside data before the real frame would be taken instead, and CheckData is
					// then what rejects the misaligned frame.
					if (bDatasHaveRead[i] == 170)
					{
						// Copies exactly one frame's worth of bytes from the found start position,
						// so bytes before the start byte and any bytes after the frame are
						// ignored.
						for (int j = 0; j < this.iReceiveBytesCount; j++)
						{
							bReply[j] = bDatasHaveRead[i + j];
						}
						// Stops at the first match, so a second frame arriving in the same read is
						// dropped and has to be answered again by a resend.
						break;
					}
				}
				// Values below 68 are the register-read phase, where replies are accepted only
				// with bReply[1] equal to 165 and matched by the address in bytes 2 and 3. Values
				// 68 and above are the boundary phase, where bReply[1] itself identifies which
				// block arrived.
				if (this.iProgressValue < 68)
				{
					// Both conditions are required before any value is stored; a frame that fails
					// CheckData or carries a different second byte goes to the resend branch below
					// and iProgressValue is left unchanged, so the same step waits again.
					if (this.CheckData(bReply) && bReply[1] == 165)
					{
						// Address is big-endian across bytes 2 and 3: bytes 0x00 and 0x10 give 0 *
						// 256 + 16 = 16, the address step 1 waits for. The value itself is always
						// taken from bReply[5].
						int iAddress = bReply[2] * 256 + bReply[3];
						// Each case waits for one address. On a match it stores bReply[5], moves
						// to the next step and sends that step's request; on a mismatch it calls
						// the same read method with the argument that started this step, so a
						// stale or out-of-order reply does not advance the sequence.
						switch (this.iProgressValue)
						{
						// Step 0 looks at bReply[5] without checking the address, and that byte
						// decides whether there is any configuration to read at all.
						case 0:
							// A value of 1 starts the register reads at step 1; every other value,
							// including 0, takes the finishing branch below.
							if (bReply[5] == 1)
							{
								this.strContent = "读取采用次数配置";
								this.iProgressValue = 1;
								this.ReadSample();
							}
							else
							{
								// Ends the read at this step without touching psUpdate. strContent
								// gets the no-configuration text while strTranslateResult gets the
								// success text, so callers see a completed read rather than an
								// error.
								this.strContent = "设备没有配置！";
								this.strTranslateResult = "读取配置成功！";
								// bDone and iCommunictionMode 2 are always set together on every
								// exit path in this method; code polling for completion can rely
								// on both having changed.
								this.bDone = true;
								this.iCommunictionMode = 2;
							}
							break;
						// Step 1 waits for address 16 and keeps the raw byte as the scan count in
						// psUpdate.resolution.
						case 1:
							if (iAddress == 16)
							{
								// The byte is stored as it is, so any value from 0 to 255 is
								// accepted without range checking.
								this.psUpdate.resolution.iScanTtimes = bReply[5];
								this.iProgressValue = 2;
								this.strContent = "读取复位设置";
								this.ReadReset();
							}
							else
							{
								// Address did not match, so the scan-count request is made again
								// and the step stays at 1.
								this.ReadSample();
							}
							break;
						// Step 2 waits for address 17 and keeps the byte as the restart setting.
						case 2:
							if (iAddress == 17)
							{
								// The byte is widened to int without checks; the meaning of each
								// value is left to the code that uses RestartLocal.
								this.psUpdate.restart.RestartLocal = (int)bReply[5];
								this.iProgressValue = 3;
								this.strContent = "读取EDM";
								this.ReadEDM();
							}
							else
							{
								this.ReadReset();
							}
							break;
						// Step 3 waits for address 18 and turns the byte into the external monitor
						// flag.
						case 3:
							if (iAddress == 18)
							{
								// Only a value of exactly 1 gives true; 0, 2 or any other byte
								// gives false.
								this.psUpdate.restart.bExternalMonitorActive = (bReply[5] == 1);
								this.iProgressValue = 4;
								this.strContent = "读取区域组一Z1配置";
								// Index 0 starts the case-set reads; the argument passed here is
								// the address that step 4 compares against, and this pairing holds
								// for every ReadCaseSet call in this switch.
								this.ReadCaseSet(0);
							}
							else
							{
								this.ReadEDM();
							}
							break;
						// Steps 4 to 67 read sixteen groups of four Z values. Step n fills
						// caseset[(n - 4) / 4] and Z index (n - 4) % 4 + 1; step 37, for example,
						// gives (33 / 4) = 8 and 33 % 4 + 1 = 2, so caseset[8].bZ2. Group 0 uses
						// addresses 0 to 3.
						case 4:
							if (iAddress == 0)
							{
								// Each Z value is the raw reply byte widened to int, so it is
								// always between 0 and 255.
								this.psUpdate.caseset[0].bZ1 = (int)bReply[5];
								this.iProgressValue = 5;
								this.strContent = "读取区域组一Z2配置";
								this.ReadCaseSet(1);
							}
							else
							{
								// The expected address was not seen, so address 0 is requested
								// again and the step stays at 4.
								this.ReadCaseSet(0);
							}
							break;
						case 5:
							if (iAddress == 1)
							{
								this.psUpdate.caseset[0].bZ2 = (int)bReply[5];
								this.iProgressValue = 6;
								this.strContent = "读取区域组一Z3配置";
								this.ReadCaseSet(2);
							}
							else
							{
								this.ReadCaseSet(1);
							}
							break;
						// Group 0 Z3 arrives at address 2; reading the groups strictly in order
						// keeps each step's expected address one above the last within a group.
						case 6:
							if (iAddress == 2)
							{
								this.psUpdate.caseset[0].bZ3 = (int)bReply[5];
								this.iProgressValue = 7;
								this.strContent = "读取区域组一Z4配置";
								this.ReadCaseSet(3);
							}
							else
							{
								this.ReadCaseSet(2);
							}
							break;
						// Last value of group 0; once stored, the group's enabled flag can be
						// computed because all four Z values are now known.
						case 7:
							if (iAddress == 3)
							{
								this.psUpdate.caseset[0].bZ4 = (int)bReply[5];
								// A group counts as enabled when any Z value is non-zero: Z values
								// 0, 0, 3, 0 give a sum of 3 and true, and all zeros give false.
								// The sum of four bytes is at most 1020, so it cannot overflow.
								this.psUpdate.caseset[0].bEnabled = (this.psUpdate.caseset[0].bZ1 + this.psUpdate.caseset[0].bZ2 + this.psUpdate.caseset[0].bZ3 + this.psUpdate.caseset[0].bZ4 > 0);
								this.iProgressValue = 8;
								this.strContent = "读取区域组二Z1配置";
								this.ReadCaseSet(4);
							}
							else
							{
								this.ReadCaseSet(3);
							}
							break;
						// Group 1 uses addresses 4 to 7 and fills caseset[1].
						case 8:
							if (iAddress == 4)
							{
								this.psUpdate.caseset[1].bZ1 = (int)bReply[5];
								this.iProgressValue = 9;
								this.strContent = "读取区域组二Z2配置";
								this.ReadCaseSet(5);
							}
							else
							{
								this.ReadCaseSet(4);
							}
							break;
						case 9:
							if (iAddress == 5)
							{
								this.psUpdate.caseset[1].bZ2 = (int)bReply[5];
								this.iProgressValue = 10;
								this.strContent = "读取区域组二Z3配置";
								this.ReadCaseSet(6);
							}
							else
							{
								this.ReadCaseSet(5);
							}
							break;
						case 10:
							if (iAddress == 6)
							{
								this.psUpdate.caseset[1].bZ3 = (int)bReply[5];
								this.iProgressValue = 11;
								this.strContent = "读取区域组二Z4配置";
								this.ReadCaseSet(7);
							}
							else
							{
								this.ReadCaseSet(6);
							}
							break;
						case 11:
							if (iAddress == 7)
							{
								this.psUpdate.caseset[1].bZ4 = (int)bReply[5];
								// Group 1's flag is set only here, after its fourth value, in the
								// same way as group 0.
								this.psUpdate.caseset[1].bEnabled = (this.psUpdate.caseset[1].bZ1 + this.psUpdate.caseset[1].bZ2 + this.psUpdate.caseset[1].bZ3 + this.psUpdate.caseset[1].bZ4 > 0);
								this.iProgressValue = 12;
								this.strContent = "读取区域组三Z1配置";
								this.ReadCaseSet(8);
							}
							else
							{
								this.ReadCaseSet(7);
							}
							break;
						// Group 2 uses addresses 8 to 11 and fills caseset[2].
						case 12:
							if (iAddress == 8)
							{
								this.psUpdate.caseset[2].bZ1 = (int)bReply[5];
								this.iProgressValue = 13;
								this.strContent = "读取区域组三Z2配置";
								this.ReadCaseSet(9);
							}
							else
							{
								this.ReadCaseSet(8);
							}
							break;
						case 13:
							if (iAddress == 9)
							{
								this.psUpdate.caseset[2].bZ2 = (int)bReply[5];
								this.iProgressValue = 14;
								this.strContent = "读取区域组三Z3配置";
								this.ReadCaseSet(10);
							}
							else
							{
								this.ReadCaseSet(9);
							}
							break;
						case 14:
							if (iAddress == 10)
							{
								this.psUpdate.caseset[2].bZ3 = (int)bReply[5];
								this.iProgressValue = 15;
								this.strContent = "读取区域组三Z4配置";
								this.ReadCaseSet(11);
							}
							else
							{
								this.ReadCaseSet(10);
							}
							break;
						case 15:
							if (iAddress == 11)
							{
								this.psUpdate.caseset[2].bZ4 = (int)bReply[5];
								// Group 2 is complete; its flag decides later whether steps 74 to
								// 76 run.
								this.psUpdate.caseset[2].bEnabled = (this.psUpdate.caseset[2].bZ1 + this.psUpdate.caseset[2].bZ2 + this.psUpdate.caseset[2].bZ3 + this.psUpdate.caseset[2].bZ4 > 0);
								this.iProgressValue = 16;
								this.strContent = "读取区域组四Z1配置";
								this.ReadCaseSet(12);
							}
							else
							{
								this.ReadCaseSet(11);
							}
							break;
						// Group 3 uses addresses 12 to 15 and fills caseset[3].
						case 16:
							if (iAddress == 12)
							{
								this.psUpdate.caseset[3].bZ1 = (int)bReply[5];
								this.iProgressValue = 17;
								this.strContent = "读取区域组四Z2配置";
								this.ReadCaseSet(13);
							}
							else
							{
								this.ReadCaseSet(12);
							}
							break;
						case 17:
							if (iAddress == 13)
							{
								this.psUpdate.caseset[3].bZ2 = (int)bReply[5];
								this.iProgressValue = 18;
								this.strContent = "读取区域组四Z3配置";
								this.ReadCaseSet(14);
							}
							else
							{
								this.ReadCaseSet(13);
							}
							break;
						case 18:
							if (iAddress == 14)
							{
								this.psUpdate.caseset[3].bZ3 = (int)bReply[5];
								this.iProgressValue = 19;
								this.strContent = "读取区域组四Z4配置";
								this.ReadCaseSet(15);
							}
							else
							{
								this.ReadCaseSet(14);
							}
							break;
						// Last value of group 3. The next request goes to address 19, not 16,
						// because addresses 16 to 18 were already read in steps 1 to 3.
						case 19:
							if (iAddress == 15)
							{
								this.psUpdate.caseset[3].bZ4 = (int)bReply[5];
								this.psUpdate.caseset[3].bEnabled = (this.psUpdate.caseset[3].bZ1 + this.psUpdate.caseset[3].bZ2 + this.psUpdate.caseset[3].bZ3 + this.psUpdate.caseset[3].bZ4 > 0);
								this.iProgressValue = 20;
								this.strContent = "读取区域组五Z1配置";
								// From group 4 on, the address for step n is n - 1 until group 14,
								// so the argument here and the expected address in the next case
								// are both 19.
								this.ReadCaseSet(19);
							}
							else
							{
								this.ReadCaseSet(15);
							}
							break;
						// Group 4 uses addresses 19 to 22 and fills caseset[4].
						case 20:
							if (iAddress == 19)
							{
								this.psUpdate.caseset[4].bZ1 = (int)bReply[5];
								this.iProgressValue = 21;
								this.strContent = "读取区域组五Z2配置";
								this.ReadCaseSet(20);
							}
							else
							{
								this.ReadCaseSet(19);
							}
							break;
						case 21:
							if (iAddress == 20)
							{
								this.psUpdate.caseset[4].bZ2 = (int)bReply[5];
								this.iProgressValue = 22;
								this.strContent = "读取区域组五Z3配置";
								this.ReadCaseSet(21);
							}
							else
							{
								this.ReadCaseSet(20);
							}
							break;
						case 22:
							if (iAddress == 21)
							{
								this.psUpdate.caseset[4].bZ3 = (int)bReply[5];
								this.iProgressValue = 23;
								this.strContent = "读取区域组五Z4配置";
								this.ReadCaseSet(22);
							}
							else
							{
								this.ReadCaseSet(21);
							}
							break;
						case 23:
							if (iAddress == 22)
							{
								this.psUpdate.caseset[4].bZ4 = (int)bReply[5];
								// Group 4 is complete; its flag selects stage 80 later.
								this.psUpdate.caseset[4].bEnabled = (this.psUpdate.caseset[4].bZ1 + this.psUpdate.caseset[4].bZ2 + this.psUpdate.caseset[4].bZ3 + this.psUpdate.caseset[4].bZ4 > 0);
								this.iProgressValue = 24;
								this.strContent = "读取区域组六Z1配置";
								this.ReadCaseSet(23);
							}
							else
							{
								this.ReadCaseSet(22);
							}
							break;
						// Group 5 uses addresses 23 to 26 and fills caseset[5].
						case 24:
							if (iAddress == 23)
							{
								this.psUpdate.caseset[5].bZ1 = (int)bReply[5];
								this.iProgressValue = 25;
								this.strContent = "读取区域组六Z2配置";
								this.ReadCaseSet(24);
							}
							else
							{
								this.ReadCaseSet(23);
							}
							break;
						case 25:
							if (iAddress == 24)
							{
								this.psUpdate.caseset[5].bZ2 = (int)bReply[5];
								this.iProgressValue = 26;
								this.strContent = "读取区域组六Z3配置";
								this.ReadCaseSet(25);
							}
							else
							{
								this.ReadCaseSet(24);
							}
							break;
						case 26:
							if (iAddress == 25)
							{
								this.psUpdate.caseset[5].bZ3 = (int)bReply[5];
								this.iProgressValue = 27;
								this.strContent = "读取区域组六Z4配置";
								this.ReadCaseSet(26);
							}
							else
							{
								this.ReadCaseSet(25);
							}
							break;
						case 27:
							if (iAddress == 26)
							{
								this.psUpdate.caseset[5].bZ4 = (int)bReply[5];
								// Group 5 is complete; its flag selects stage 83 later.
								this.psUpdate.caseset[5].bEnabled = (this.psUpdate.caseset[5].bZ1 + this.psUpdate.caseset[5].bZ2 + this.psUpdate.caseset[5].bZ3 + this.psUpdate.caseset[5].bZ4 > 0);
								this.iProgressValue = 28;
								this.strContent = "读取区域组七Z1配置";
								this.ReadCaseSet(27);
							}
							else
							{
								this.ReadCaseSet(26);
							}
							break;
						// Group 6 uses addresses 27 to 30 and fills caseset[6].
						case 28:
							if (iAddress == 27)
							{
								this.psUpdate.caseset[6].bZ1 = (int)bReply[5];
								this.iProgressValue = 29;
								this.strContent = "读取区域组七Z2配置";
								this.ReadCaseSet(28);
							}
							else
							{
								this.ReadCaseSet(27);
							}
							break;
						case 29:
							if (iAddress == 28)
							{
								this.psUpdate.caseset[6].bZ2 = (int)bReply[5];
								this.iProgressValue = 30;
								this.strContent = "读取区域组七Z3配置";
								this.ReadCaseSet(29);
							}
							else
							{
								this.ReadCaseSet(28);
							}
							break;
						case 30:
							if (iAddress == 29)
							{
								this.psUpdate.caseset[6].bZ3 = (int)bReply[5];
								this.iProgressValue = 31;
								this.strContent = "读取区域组七Z4配置";
								this.ReadCaseSet(30);
							}
							else
							{
								this.ReadCaseSet(29);
							}
							break;
						case 31:
							if (iAddress == 30)
							{
								this.psUpdate.caseset[6].bZ4 = (int)bReply[5];
								// Group 6 is complete; its flag selects stage 86 later.
								this.psUpdate.caseset[6].bEnabled = (this.psUpdate.caseset[6].bZ1 + this.psUpdate.caseset[6].bZ2 + this.psUpdate.caseset[6].bZ3 + this.psUpdate.caseset[6].bZ4 > 0);
								this.iProgressValue = 32;
								this.strContent = "读取区域组八Z1配置";
								this.ReadCaseSet(31);
							}
							else
							{
								this.ReadCaseSet(30);
							}
							break;
						// Group 7 uses addresses 31 to 34 and fills caseset[7].
						case 32:
							if (iAddress == 31)
							{
								this.psUpdate.caseset[7].bZ1 = (int)bReply[5];
								this.iProgressValue = 33;
								this.strContent = "读取区域组八Z2配置";
								this.ReadCaseSet(32);
							}
							else
							{
								this.ReadCaseSet(31);
							}
							break;
						case 33:
							if (iAddress == 32)
							{
								this.psUpdate.caseset[7].bZ2 = (int)bReply[5];
								this.iProgressValue = 34;
								this.strContent = "读取区域组八Z3配置";
								this.ReadCaseSet(33);
							}
							else
							{
								this.ReadCaseSet(32);
							}
							break;
						case 34:
							if (iAddress == 33)
							{
								this.psUpdate.caseset[7].bZ3 = (int)bReply[5];
								this.iProgressValue = 35;
								this.strContent = "读取区域组八Z4配置";
								this.ReadCaseSet(34);
							}
							else
							{
								this.ReadCaseSet(33);
							}
							break;
						case 35:
							if (iAddress == 34)
							{
								this.psUpdate.caseset[7].bZ4 = (int)bReply[5];
								// Group 7 is complete; its flag selects stage 89 later.
								this.psUpdate.caseset[7].bEnabled = (this.psUpdate.caseset[7].bZ1 + this.psUpdate.caseset[7].bZ2 + this.psUpdate.caseset[7].bZ3 + this.psUpdate.caseset[7].bZ4 > 0);
								this.iProgressValue = 36;
								this.strContent = "读取区域组九Z1配置";
								this.ReadCaseSet(35);
							}
							else
							{
								this.ReadCaseSet(34);
							}
							break;
						// Group 8 uses addresses 35 to 38 and fills caseset[8].
						case 36:
							if (iAddress == 35)
							{
								this.psUpdate.caseset[8].bZ1 = (int)bReply[5];
								this.iProgressValue = 37;
								this.strContent = "读取区域组九Z2配置";
								this.ReadCaseSet(36);
							}
							else
							{
								this.ReadCaseSet(35);
							}
							break;
						case 37:
							if (iAddress == 36)
							{
								this.psUpdate.caseset[8].bZ2 = (int)bReply[5];
								this.iProgressValue = 38;
								this.strContent = "读取区域组九Z3配置";
								this.ReadCaseSet(37);
							}
							else
							{
								this.ReadCaseSet(36);
							}
							break;
						case 38:
							if (iAddress == 37)
							{
								this.psUpdate.caseset[8].bZ3 = (int)bReply[5];
								this.iProgressValue = 39;
								this.strContent = "读取区域组九Z4配置";
								this.ReadCaseSet(38);
							}
							else
							{
								this.ReadCaseSet(37);
							}
							break;
						case 39:
							if (iAddress == 38)
							{
								this.psUpdate.caseset[8].bZ4 = (int)bReply[5];
								// Group 8 is complete; its flag selects stage 92 later.
								this.psUpdate.caseset[8].bEnabled = (this.psUpdate.caseset[8].bZ1 + this.psUpdate.caseset[8].bZ2 + this.psUpdate.caseset[8].bZ3 + this.psUpdate.caseset[8].bZ4 > 0);
								this.iProgressValue = 40;
								this.strContent = "读取区域组十Z1配置";
								this.ReadCaseSet(39);
							}
							else
							{
								this.ReadCaseSet(38);
							}
							break;
						// Group 9 uses addresses 39 to 42 and fills caseset[9].
						case 40:
							if (iAddress == 39)
							{
								this.psUpdate.caseset[9].bZ1 = (int)bReply[5];
								this.iProgressValue = 41;
								this.strContent = "读取区域组十Z2配置";
								this.ReadCaseSet(40);
							}
							else
							{
								this.ReadCaseSet(39);
							}
							break;
						case 41:
							if (iAddress == 40)
							{
								this.psUpdate.caseset[9].bZ2 = (int)bReply[5];
								this.iProgressValue = 42;
								this.strContent = "读取区域组十Z3配置";
								this.ReadCaseSet(41);
							}
							else
							{
								this.ReadCaseSet(40);
							}
							break;
						case 42:
							if (iAddress == 41)
							{
								this.psUpdate.caseset[9].bZ3 = (int)bReply[5];
								this.iProgressValue = 43;
								this.strContent = "读取区域组十Z4配置";
								this.ReadCaseSet(42);
							}
							else
							{
								this.ReadCaseSet(41);
							}
							break;
						case 43:
							if (iAddress == 42)
							{
								this.psUpdate.caseset[9].bZ4 = (int)bReply[5];
								// Group 9 is complete; its flag selects stage 95 later.
								this.psUpdate.caseset[9].bEnabled = (this.psUpdate.caseset[9].bZ1 + this.psUpdate.caseset[9].bZ2 + this.psUpdate.caseset[9].bZ3 + this.psUpdate.caseset[9].bZ4 > 0);
								this.iProgressValue = 44;
								this.strContent = "读取区域组十一Z1配置";
								this.ReadCaseSet(43);
							}
							else
							{
								this.ReadCaseSet(42);
							}
							break;
						// Group 10 uses addresses 43 to 46 and fills caseset[10].
						case 44:
							if (iAddress == 43)
							{
								this.psUpdate.caseset[10].bZ1 = (int)bReply[5];
								this.iProgressValue = 45;
								this.strContent = "读取区域组十一Z2配置";
								this.ReadCaseSet(44);
							}
							else
							{
								this.ReadCaseSet(43);
							}
							break;
						case 45:
							if (iAddress == 44)
							{
								this.psUpdate.caseset[10].bZ2 = (int)bReply[5];
								this.iProgressValue = 46;
								this.strContent = "读取区域组十一Z3配置";
								this.ReadCaseSet(45);
							}
							else
							{
								this.ReadCaseSet(44);
							}
							break;
						case 46:
							if (iAddress == 45)
							{
								this.psUpdate.caseset[10].bZ3 = (int)bReply[5];
								this.iProgressValue = 47;
								this.strContent = "读取区域组十一Z4配置";
								this.ReadCaseSet(46);
							}
							else
							{
								this.ReadCaseSet(45);
							}
							break;
						case 47:
							if (iAddress == 46)
							{
								this.psUpdate.caseset[10].bZ4 = (int)bReply[5];
								// Group 10 is complete; its flag selects stage 98 later.
								this.psUpdate.caseset[10].bEnabled = (this.psUpdate.caseset[10].bZ1 + this.psUpdate.caseset[10].bZ2 + this.psUpdate.caseset[10].bZ3 + this.psUpdate.caseset[10].bZ4 > 0);
								this.iProgressValue = 48;
								this.strContent = "读取区域组十二Z1配置";
								this.ReadCaseSet(47);
							}
							else
							{
								this.ReadCaseSet(46);
							}
							break;
						// Group 11 uses addresses 47 to 50 and fills caseset[11].
						case 48:
							if (iAddress == 47)
							{
								this.psUpdate.caseset[11].bZ1 = (int)bReply[5];
								this.iProgressValue = 49;
								this.strContent = "读取区域组十二Z2配置";
								this.ReadCaseSet(48);
							}
							else
							{
								this.ReadCaseSet(47);
							}
							break;
						case 49:
							if (iAddress == 48)
							{
								this.psUpdate.caseset[11].bZ2 = (int)bReply[5];
								this.iProgressValue = 50;
								this.strContent = "读取区域组十二Z3配置";
								this.ReadCaseSet(49);
							}
							else
							{
								this.ReadCaseSet(48);
							}
							break;
						case 50:
							if (iAddress == 49)
							{
								this.psUpdate.caseset[11].bZ3 = (int)bReply[5];
								this.iProgressValue = 51;
								this.strContent = "读取区域组十二Z4配置";
								this.ReadCaseSet(50);
							}
							else
							{
								this.ReadCaseSet(49);
							}
							break;
						case 51:
							if (iAddress == 50)
							{
								this.psUpdate.caseset[11].bZ4 = (int)bReply[5];
								// Group 11 is complete; its flag selects stage 101 later.
								this.psUpdate.caseset[11].bEnabled = (this.psUpdate.caseset[11].bZ1 + this.psUpdate.caseset[11].bZ2 + this.psUpdate.caseset[11].bZ3 + this.psUpdate.caseset[11].bZ4 > 0);
								this.iProgressValue = 52;
								this.strContent = "读取区域组十三Z1配置";
								this.ReadCaseSet(51);
							}
							else
							{
								this.ReadCaseSet(50);
							}
							break;
						// Group 12 uses addresses 51 to 54 and fills caseset[12].
						case 52:
							if (iAddress == 51)
							{
								this.psUpdate.caseset[12].bZ1 = (int)bReply[5];
								this.iProgressValue = 53;
								this.strContent = "读取区域组十三Z2配置";
								this.ReadCaseSet(52);
							}
							else
							{
								this.ReadCaseSet(51);
							}
							break;
						case 53:
							if (iAddress == 52)
							{
								this.psUpdate.caseset[12].bZ2 = (int)bReply[5];
								this.iProgressValue = 54;
								this.strContent = "读取区域组十三Z3配置";
								this.ReadCaseSet(53);
							}
							else
							{
								this.ReadCaseSet(52);
							}
							break;
						case 54:
							if (iAddress == 53)
							{
								this.psUpdate.caseset[12].bZ3 = (int)bReply[5];
								this.iProgressValue = 55;
								this.strContent = "读取区域组十三Z4配置";
								this.ReadCaseSet(54);
							}
							else
							{
								this.ReadCaseSet(53);
							}
							break;
						case 55:
							if (iAddress == 54)
							{
								this.psUpdate.caseset[12].bZ4 = (int)bReply[5];
								// Group 12 is complete; its flag selects stage 104 later.
								this.psUpdate.caseset[12].bEnabled = (this.psUpdate.caseset[12].bZ1 + this.psUpdate.caseset[12].bZ2 + this.psUpdate.caseset[12].bZ3 + this.psUpdate.caseset[12].bZ4 > 0);
								this.iProgressValue = 56;
								this.strContent = "读取区域组十四Z1配置";
								this.ReadCaseSet(55);
							}
							else
							{
								this.ReadCaseSet(54);
							}
							break;
						// Group 13 uses addresses 55 to 58 and fills caseset[13].
						case 56:
							if (iAddress == 55)
							{
								this.psUpdate.caseset[13].bZ1 = (int)bReply[5];
								this.iProgressValue = 57;
								this.strContent = "读取区域组十四Z2配置";
								this.ReadCaseSet(56);
							}
							else
							{
								this.ReadCaseSet(55);
							}
							break;
						case 57:
							if (iAddress == 56)
							{
								this.psUpdate.caseset[13].bZ2 = (int)bReply[5];
								this.iProgressValue = 58;
								this.strContent = "读取区域组十四Z3配置";
								this.ReadCaseSet(57);
							}
							else
							{
								this.ReadCaseSet(56);
							}
							break;
						case 58:
							if (iAddress == 57)
							{
								this.psUpdate.caseset[13].bZ3 = (int)bReply[5];
								this.iProgressValue = 59;
								this.strContent = "读取区域组十四Z4配置";
								this.ReadCaseSet(58);
							}
							else
							{
								this.ReadCaseSet(57);
							}
							break;
						case 59:
							if (iAddress == 58)
							{
								this.psUpdate.caseset[13].bZ4 = (int)bReply[5];
								// Group 13 is complete; its flag selects stage 107 later.
								this.psUpdate.caseset[13].bEnabled = (this.psUpdate.caseset[13].bZ1 + this.psUpdate.caseset[13].bZ2 + this.psUpdate.caseset[13].bZ3 + this.psUpdate.caseset[13].bZ4 > 0);
								this.iProgressValue = 60;
								this.strContent = "读取区域组十五Z1配置";
								this.ReadCaseSet(59);
							}
							else
							{
								this.ReadCaseSet(58);
							}
							break;
						// Group 14 Z1 waits for address 59; the following request and the next
						// case both use 61, so address 60 is never requested in this sequence.
						case 60:
							if (iAddress == 59)
							{
								this.psUpdate.caseset[14].bZ1 = (int)bReply[5];
								this.iProgressValue = 61;
								this.strContent = "读取区域组十五Z2配置";
								// The argument and the address awaited by step 61 must stay equal;
								// changing one without the other leaves step 61 retrying forever.
								this.ReadCaseSet(61);
							}
							else
							{
								this.ReadCaseSet(59);
							}
							break;
						// From here the step number and the address are the same value, running 61
						// to 67.
						case 61:
							if (iAddress == 61)
							{
								this.psUpdate.caseset[14].bZ2 = (int)bReply[5];
								this.iProgressValue = 62;
								this.strContent = "读取区域组十五Z3配置";
								this.ReadCaseSet(62);
							}
							else
							{
								this.ReadCaseSet(61);
							}
							break;
						case 62:
							if (iAddress == 62)
							{
								this.psUpdate.caseset[14].bZ3 = (int)bReply[5];
								this.iProgressValue = 63;
								this.strContent = "读取区域组十五Z4配置";
								this.ReadCaseSet(63);
							}
							else
							{
								this.ReadCaseSet(62);
							}
							break;
						case 63:
							if (iAddress == 63)
							{
								this.psUpdate.caseset[14].bZ4 = (int)bReply[5];
								// Group 14 is complete; its flag selects stage 110 later.
								this.psUpdate.caseset[14].bEnabled = (this.psUpdate.caseset[14].bZ1 + this.psUpdate.caseset[14].bZ2 + this.psUpdate.caseset[14].bZ3 + this.psUpdate.caseset[14].bZ4 > 0);
								this.iProgressValue = 64;
								this.strContent = "读取区域组十六Z1配置";
								this.ReadCaseSet(64);
							}
							else
							{
								this.ReadCaseSet(63);
							}
							break;
						// Group 15 uses addresses 64 to 67 and fills caseset[15].
						case 64:
							if (iAddress == 64)
							{
								this.psUpdate.caseset[15].bZ1 = (int)bReply[5];
								this.iProgressValue = 65;
								this.strContent = "读取区域组十六Z2配置";
								this.ReadCaseSet(65);
							}
							else
							{
								this.ReadCaseSet(64);
							}
							break;
						case 65:
							if (iAddress == 65)
							{
								this.psUpdate.caseset[15].bZ2 = (int)bReply[5];
								this.iProgressValue = 66;
								this.strContent = "读取区域组十六Z3配置";
								this.ReadCaseSet(66);
							}
							else
							{
								this.ReadCaseSet(65);
							}
							break;
						case 66:
							if (iAddress == 66)
							{
								this.psUpdate.caseset[15].bZ3 = (int)bReply[5];
								this.iProgressValue = 67;
								this.strContent = "读取区域组十六Z4配置";
								this.ReadCaseSet(67);
							}
							else
							{
								this.ReadCaseSet(66);
							}
							break;
						// Last register read; after it, all sixteen enabled flags are known and
						// the boundary phase can be planned.
						case 67:
							if (iAddress == 67)
							{
								this.psUpdate.caseset[15].bZ4 = (int)bReply[5];
								this.psUpdate.caseset[15].bEnabled = (this.psUpdate.caseset[15].bZ1 + this.psUpdate.caseset[15].bZ2 + this.psUpdate.caseset[15].bZ3 + this.psUpdate.caseset[15].bZ4 > 0);
								// When no group has any non-zero Z value there are no boundaries
								// to read, so the whole read finishes here and the boundary phase
								// is skipped.
								if (!this.psUpdate.caseset[0].bEnabled && !this.psUpdate.caseset[1].bEnabled && !this.psUpdate.caseset[2].bEnabled && !this.psUpdate.caseset[3].bEnabled && !this.psUpdate.caseset[4].bEnabled && !this.psUpdate.caseset[5].bEnabled && !this.psUpdate.caseset[6].bEnabled && !this.psUpdate.caseset[7].bEnabled && !this.psUpdate.caseset[8].bEnabled && !this.psUpdate.caseset[9].bEnabled && !this.psUpdate.caseset[10].bEnabled && !this.psUpdate.caseset[11].bEnabled && !this.psUpdate.caseset[12].bEnabled && !this.psUpdate.caseset[13].bEnabled && !this.psUpdate.caseset[14].bEnabled && !this.psUpdate.caseset[15].bEnabled)
								{
									this.strContent = "读取配置完成！";
									this.strTranslateResult = "读取配置完成！";
									// 115 is the value every finishing branch of the boundary
									// phase writes, so a finished read always shows the same
									// progress value whatever route it took.
									this.iProgressValue = 115;
									this.bDone = true;
									this.iCommunictionMode = 2;
								}
								else if (this.psUpdate.caseset[0].bEnabled)
								{
									this.iProgressValue = 68;
									this.strContent = "读取区域组一保护区边界";
									// The first argument is the group number counted from 1 and
									// the second is the block within the group, 1 to 3; the
									// following step checks bReply[1] to recognise that block's
									// reply.
									this.serialPortUploadProtectZone(1, 1);
								}
								else if (this.psUpdate.caseset[1].bEnabled)
								{
									this.iProgressValue = 71;
									this.strContent = "读取区域组二保护区边界";
									this.serialPortUploadProtectZone(2, 1);
								}
								else if (this.psUpdate.caseset[2].bEnabled)
								{
									this.iProgressValue = 74;
									this.strContent = "读取区域组三保护区边界";
									this.serialPortUploadProtectZone(3, 1);
								}
								else if (this.psUpdate.caseset[3].bEnabled)
								{
									this.iProgressValue = 77;
									this.strContent = "读取区域组四保护区边界";
									this.serialPortUploadProtectZone(4, 1);
								}
								else if (this.psUpdate.caseset[4].bEnabled)
								{
									this.iProgressValue = 80;
									this.strContent = "读取区域组五保护区边界";
									this.serialPortUploadProtectZone(5, 1);
								}
								else if (this.psUpdate.caseset[5].bEnabled)
								{
									this.iProgressValue = 83;
									this.strContent = "读取区域组六保护区边界";
									this.serialPortUploadProtectZone(6, 1);
								}
								else if (this.psUpdate.caseset[6].bEnabled)
								{
									this.iProgressValue = 86;
									this.strContent = "读取区域组七保护区边界";
									this.serialPortUploadProtectZone(7, 1);
								}
								else if (this.psUpdate.caseset[7].bEnabled)
								{
									this.iProgressValue = 89;
									this.strContent = "读取区域组八保护区边界";
									this.serialPortUploadProtectZone(8, 1);
								}
								else if (this.psUpdate.caseset[8].bEnabled)
								{
									this.iProgressValue = 92;
									this.strContent = "读取区域组九保护区边界";
									this.serialPortUploadProtectZone(9, 1);
								}
								else if (this.psUpdate.caseset[9].bEnabled)
								{
									this.iProgressValue = 95;
									this.strContent = "读取区域组十保护区边界";
									this.serialPortUploadProtectZone(10, 1);
								}
								else if (this.psUpdate.caseset[10].bEnabled)
								{
									this.iProgressValue = 98;
									this.strContent = "读取区域组十一保护区边界";
									this.serialPortUploadProtectZone(11, 1);
								}
								else if (this.psUpdate.caseset[11].bEnabled)
								{
									this.iProgressValue = 101;
									this.strContent = "读取区域组十二保护区边界";
									this.serialPortUploadProtectZone(12, 1);
								}
								else if (this.psUpdate.caseset[12].bEnabled)
								{
									this.iProgressValue = 104;
									this.strContent = "读取区域组十三保护区边界";
									this.serialPortUploadProtectZone(13, 1);
								}
								else if (this.psUpdate.caseset[13].bEnabled)
								{
									this.iProgressValue = 107;
									this.strContent = "读取区域组十四保护区边界";
									this.serialPortUploadProtectZone(14, 1);
								}
								else if (this.psUpdate.caseset[14].bEnabled)
								{
									this.iProgressValue = 110;
									this.strContent = "读取区域组十五保护区边界";
									this.serialPortUploadProtectZone(15, 1);
								}
								else if (this.psUpdate.caseset[15].bEnabled)
								{
									this.iProgressValue = 113;
									this.strContent = "读取区域组十六保护区边界";
									this.serialPortUploadProtectZone(16, 1);
								}
							}
							else
							{
								// Address 67 was not seen, so the last Z value of group 15 is
								// requested again.
								this.ReadCaseSet(67);
							}
							break;
						}
					}
					else
					{
						// Reached when the frame fails CheckData or its second byte is not 165.
						// Both port buffers are cleared so leftover bytes cannot be read as the
						// next reply, then the first iSendBytesCount bytes of bsnd are written
						// without changing iProgressValue.
						this.serialPort1.DiscardOutBuffer();
						this.serialPort1.DiscardInBuffer();
						this.serialPort1.Write(this.bsnd, 0, this.iSendBytesCount);
					}
				}
				else if (this.CheckData(bReply))
				{
					// Each enabled group has three consecutive stages starting at 68 + 3 * index.
					// The expected second byte for the first block is 16 * group number + 7, taken
					// modulo 256, for most groups: group 3 gives 55 and group 16 gives 263 - 256 =
					// 7. Groups seven and ten use the values written in their own cases.
					switch (this.iProgressValue)
					{
					// Group 1, first block: the reply must carry 23 in its second byte.
					case 68:
						if (bReply[1] == 23)
						{
							// serialPortGetProtectBoundary fills pfProtectZone1 from the frame,
							// and only after that is the copy made, so the copy always holds this
							// reply's data.
							this.serialPortGetProtectBoundary(bReply, this.fs1.pfProtectZone1);
							// Array.CopyTo copies the whole source starting at index 0 of the
							// destination; it throws if the destination is shorter, which would
							// end the read through the catch block.
							this.fs1.pfProtectZone1.CopyTo(this.fs1.pfAllProtectZone1, 0);
							this.iProgressValue = 69;
							this.strContent = "读取区域组一告警区1边界";
							// Asks for block 2 of the same group; the step number and this request
							// are advanced together.
							this.serialPortUploadProtectZone(1, 2);
						}
						else
						{
							// Wrong block code, so block 1 of group 1 is requested again and the
							// stage stays at 68.
							this.serialPortUploadProtectZone(1, 1);
						}
						break;
					// Group 1, second block, expected code 24; fills pfProtectZone2 and its copy.
					case 69:
						if (bReply[1] == 24)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs1.pfProtectZone2);
							this.fs1.pfProtectZone2.CopyTo(this.fs1.pfAllProtectZone2, 0);
							this.iProgressValue = 70;
							this.strContent = "读取区域组一告警区2边界";
							this.serialPortUploadProtectZone(1, 3);
						}
						else
						{
							this.serialPortUploadProtectZone(1, 2);
						}
						break;
					// Group 1, third block, expected code 25. After storing it, the next enabled
					// group is chosen from index 1 upward, since group 1 is now done.
					case 70:
						if (bReply[1] == 25)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs1.pfProtectZone3);
							this.fs1.pfProtectZone3.CopyTo(this.fs1.pfAllProtectZone3, 0);
							// Only later groups are tested here; if none is enabled, the read ends
							// after group 1's boundaries.
							if (!this.psUpdate.caseset[1].bEnabled && !this.psUpdate.caseset[2].bEnabled && !this.psUpdate.caseset[3].bEnabled && !this.psUpdate.caseset[4].bEnabled && !this.psUpdate.caseset[5].bEnabled && !this.psUpdate.caseset[6].bEnabled && !this.psUpdate.caseset[7].bEnabled && !this.psUpdate.caseset[8].bEnabled && !this.psUpdate.caseset[9].bEnabled && !this.psUpdate.caseset[10].bEnabled && !this.psUpdate.caseset[11].bEnabled && !this.psUpdate.caseset[12].bEnabled && !this.psUpdate.caseset[13].bEnabled && !this.psUpdate.caseset[14].bEnabled && !this.psUpdate.caseset[15].bEnabled)
							{
								this.strContent = "读取配置完成！";
								this.strTranslateResult = "读取配置完成！";
								this.iProgressValue = 115;
								this.iCommunictionMode = 2;
								this.bDone = true;
								// Among the finishing branches in this method, only this one also
								// disables timer4.
								this.timer4.Enabled = false;
							}
							else if (this.psUpdate.caseset[1].bEnabled)
							{
								this.iProgressValue = 71;
								this.strContent = "读取区域组二保护区边界";
								this.serialPortUploadProtectZone(2, 1);
							}
							else if (this.psUpdate.caseset[2].bEnabled)
							{
								this.iProgressValue = 74;
								this.strContent = "读取区域组三保护区边界";
								this.serialPortUploadProtectZone(3, 1);
							}
							else if (this.psUpdate.caseset[3].bEnabled)
							{
								this.iProgressValue = 77;
								this.strContent = "读取区域组四保护区边界";
								this.serialPortUploadProtectZone(4, 1);
							}
							else if (this.psUpdate.caseset[4].bEnabled)
							{
								this.iProgressValue = 80;
								this.strContent = "读取区域组五保护区边界";
								this.serialPortUploadProtectZone(5, 1);
							}
							else if (this.psUpdate.caseset[5].bEnabled)
							{
								this.iProgressValue = 83;
								this.strContent = "读取区域组六保护区边界";
								this.serialPortUploadProtectZone(6, 1);
							}
							else if (this.psUpdate.caseset[6].bEnabled)
							{
								this.iProgressValue = 86;
								this.strContent = "读取区域组七保护区边界";
								this.serialPortUploadProtectZone(7, 1);
							}
							else if (this.psUpdate.caseset[7].bEnabled)
							{
								this.iProgressValue = 89;
								this.strContent = "读取区域组八保护区边界";
								this.serialPortUploadProtectZone(8, 1);
							}
							else if (this.psUpdate.caseset[8].bEnabled)
							{
								this.iProgressValue = 92;
								this.strContent = "读取区域组九保护区边界";
								this.serialPortUploadProtectZone(9, 1);
							}
							else if (this.psUpdate.caseset[9].bEnabled)
							{
								this.iProgressValue = 95;
								this.strContent = "读取区域组十保护区边界";
								this.serialPortUploadProtectZone(10, 1);
							}
							else if (this.psUpdate.caseset[10].bEnabled)
							{
								this.iProgressValue = 98;
								this.strContent = "读取区域组十一保护区边界";
								this.serialPortUploadProtectZone(11, 1);
							}
							else if (this.psUpdate.caseset[11].bEnabled)
							{
								this.iProgressValue = 101;
								this.strContent = "读取区域组十二保护区边界";
								this.serialPortUploadProtectZone(12, 1);
							}
							else if (this.psUpdate.caseset[12].bEnabled)
							{
								this.iProgressValue = 104;
								this.strContent = "读取区域组十三保护区边界";
								this.serialPortUploadProtectZone(13, 1);
							}
							else if (this.psUpdate.caseset[13].bEnabled)
							{
								this.iProgressValue = 107;
								this.strContent = "读取区域组十四保护区边界";
								this.serialPortUploadProtectZone(14, 1);
							}
							else if (this.psUpdate.caseset[14].bEnabled)
							{
								this.iProgressValue = 110;
								this.strContent = "读取区域组十五保护区边界";
								this.serialPortUploadProtectZone(15, 1);
							}
							else if (this.psUpdate.caseset[15].bEnabled)
							{
								this.iProgressValue = 113;
								this.strContent = "读取区域组十六保护区边界";
								this.serialPortUploadProtectZone(16, 1);
							}
						}
						else
						{
							this.serialPortUploadProtectZone(1, 3);
						}
						break;
					// Group 2 begins at stage 71; expected codes for its three blocks are 39, 40
					// and 41, stored into fs2.
					case 71:
						if (bReply[1] == 39)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs2.pfProtectZone1);
							this.fs2.pfProtectZone1.CopyTo(this.fs2.pfAllProtectZone1, 0);
							this.iProgressValue = 72;
							this.strContent = "读取区域组二告警区1边界";
							this.serialPortUploadProtectZone(2, 2);
						}
						else
						{
							this.serialPortUploadProtectZone(2, 1);
						}
						break;
					case 72:
						if (bReply[1] == 40)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs2.pfProtectZone2);
							this.fs2.pfProtectZone2.CopyTo(this.fs2.pfAllProtectZone2, 0);
							this.iProgressValue = 73;
							this.strContent = "读取区域组二告警区2边界";
							this.serialPortUploadProtectZone(2, 3);
						}
						else
						{
							this.serialPortUploadProtectZone(2, 2);
						}
						break;
					// Group 2 third block; the search for the next group starts at caseset[2].
					case 73:
						if (bReply[1] == 41)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs2.pfProtectZone3);
							this.fs2.pfProtectZone3.CopyTo(this.fs2.pfAllProtectZone3, 0);
							// If no later group is enabled, the read is finished at progress 115.
							if (!this.psUpdate.caseset[2].bEnabled && !this.psUpdate.caseset[3].bEnabled && !this.psUpdate.caseset[4].bEnabled && !this.psUpdate.caseset[5].bEnabled && !this.psUpdate.caseset[6].bEnabled && !this.psUpdate.caseset[7].bEnabled && !this.psUpdate.caseset[8].bEnabled && !this.psUpdate.caseset[9].bEnabled && !this.psUpdate.caseset[10].bEnabled && !this.psUpdate.caseset[11].bEnabled && !this.psUpdate.caseset[12].bEnabled && !this.psUpdate.caseset[13].bEnabled && !this.psUpdate.caseset[14].bEnabled && !this.psUpdate.caseset[15].bEnabled)
							{
								this.strContent = "读取配置完成！";
								this.strTranslateResult = "读取配置完成！";
								this.iProgressValue = 115;
								this.bDone = true;
								this.iCommunictionMode = 2;
							}
							else if (this.psUpdate.caseset[2].bEnabled)
							{
								this.iProgressValue = 74;
								this.strContent = "读取区域组三保护区边界";
								this.serialPortUploadProtectZone(3, 1);
							}
							else if (this.psUpdate.caseset[3].bEnabled)
							{
								this.iProgressValue = 77;
								this.strContent = "读取区域组四保护区边界";
								this.serialPortUploadProtectZone(4, 1);
							}
							else if (this.psUpdate.caseset[4].bEnabled)
							{
								this.iProgressValue = 80;
								this.strContent = "读取区域组五保护区边界";
								this.serialPortUploadProtectZone(5, 1);
							}
							else if (this.psUpdate.caseset[5].bEnabled)
							{
								this.iProgressValue = 83;
								this.strContent = "读取区域组六保护区边界";
								this.serialPortUploadProtectZone(6, 1);
							}
							else if (this.psUpdate.caseset[6].bEnabled)
							{
								this.iProgressValue = 86;
								this.strContent = "读取区域组七保护区边界";
								this.serialPortUploadProtectZone(7, 1);
							}
							else if (this.psUpdate.caseset[7].bEnabled)
							{
								this.iProgressValue = 89;
								this.strContent = "读取区域组八保护区边界";
								this.serialPortUploadProtectZone(8, 1);
							}
							else if (this.psUpdate.caseset[8].bEnabled)
							{
								this.iProgressValue = 92;
								this.strContent = "读取区域组九保护区边界";
								this.serialPortUploadProtectZone(9, 1);
							}
							else if (this.psUpdate.caseset[9].bEnabled)
							{
								this.iProgressValue = 95;
								this.strContent = "读取区域组十保护区边界";
								this.serialPortUploadProtectZone(10, 1);
							}
							else if (this.psUpdate.caseset[10].bEnabled)
							{
								this.iProgressValue = 98;
								this.strContent = "读取区域组十一保护区边界";
								this.serialPortUploadProtectZone(11, 1);
							}
							else if (this.psUpdate.caseset[11].bEnabled)
							{
								this.iProgressValue = 101;
								this.strContent = "读取区域组十二保护区边界";
								this.serialPortUploadProtectZone(12, 1);
							}
							else if (this.psUpdate.caseset[12].bEnabled)
							{
								this.iProgressValue = 104;
								this.strContent = "读取区域组十三保护区边界";
								this.serialPortUploadProtectZone(13, 1);
							}
							else if (this.psUpdate.caseset[13].bEnabled)
							{
								this.iProgressValue = 107;
								this.strContent = "读取区域组十四保护区边界";
								this.serialPortUploadProtectZone(14, 1);
							}
							else if (this.psUpdate.caseset[14].bEnabled)
							{
								this.iProgressValue = 110;
								this.strContent = "读取区域组十五保护区边界";
								this.serialPortUploadProtectZone(15, 1);
							}
							else if (this.psUpdate.caseset[15].bEnabled)
							{
								this.iProgressValue = 113;
								this.strContent = "读取区域组十六保护区边界";
								this.serialPortUploadProtectZone(16, 1);
							}
						}
						else
						{
							this.serialPortUploadProtectZone(2, 3);
						}
						break;
					// Group 3 begins at stage 74 with codes 55, 56 and 57, stored into fs3.
					case 74:
						if (bReply[1] == 55)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs3.pfProtectZone1);
							this.fs3.pfProtectZone1.CopyTo(this.fs3.pfAllProtectZone1, 0);
							this.iProgressValue = 75;
							this.strContent = "读取区域组三告警区1边界";
							this.serialPortUploadProtectZone(3, 2);
						}
						else
						{
							this.serialPortUploadProtectZone(3, 1);
						}
						break;
					case 75:
						if (bReply[1] == 56)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs3.pfProtectZone2);
							this.fs3.pfProtectZone2.CopyTo(this.fs3.pfAllProtectZone2, 0);
							this.iProgressValue = 76;
							this.strContent = "读取区域组三告警区2边界";
							this.serialPortUploadProtectZone(3, 3);
						}
						else
						{
							this.serialPortUploadProtectZone(3, 2);
						}
						break;
					// Group 3 third block; groups from caseset[3] onward are considered next.
					case 76:
						if (bReply[1] == 57)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs3.pfProtectZone3);
							this.fs3.pfProtectZone3.CopyTo(this.fs3.pfAllProtectZone3, 0);
							if (!this.psUpdate.caseset[3].bEnabled && !this.psUpdate.caseset[4].bEnabled && !this.psUpdate.caseset[5].bEnabled && !this.psUpdate.caseset[6].bEnabled && !this.psUpdate.caseset[7].bEnabled && !this.psUpdate.caseset[8].bEnabled && !this.psUpdate.caseset[9].bEnabled && !this.psUpdate.caseset[10].bEnabled && !this.psUpdate.caseset[11].bEnabled && !this.psUpdate.caseset[12].bEnabled && !this.psUpdate.caseset[13].bEnabled && !this.psUpdate.caseset[14].bEnabled && !this.psUpdate.caseset[15].bEnabled)
							{
								this.strContent = "读取配置完成！";
								this.strTranslateResult = "读取配置完成！";
								this.iProgressValue = 115;
								this.bDone = true;
								this.iCommunictionMode = 2;
							}
							else if (this.psUpdate.caseset[3].bEnabled)
							{
								this.iProgressValue = 77;
								this.strContent = "读取区域组四保护区边界";
								this.serialPortUploadProtectZone(4, 1);
							}
							else if (this.psUpdate.caseset[4].bEnabled)
							{
								this.iProgressValue = 80;
								this.strContent = "读取区域组五保护区边界";
								this.serialPortUploadProtectZone(5, 1);
							}
							else if (this.psUpdate.caseset[5].bEnabled)
							{
								this.iProgressValue = 83;
								this.strContent = "读取区域组六保护区边界";
								this.serialPortUploadProtectZone(6, 1);
							}
							else if (this.psUpdate.caseset[6].bEnabled)
							{
								this.iProgressValue = 86;
								this.strContent = "读取区域组七保护区边界";
								this.serialPortUploadProtectZone(7, 1);
							}
							else if (this.psUpdate.caseset[7].bEnabled)
							{
								this.iProgressValue = 89;
								this.strContent = "读取区域组八保护区边界";
								this.serialPortUploadProtectZone(8, 1);
							}
							else if (this.psUpdate.caseset[8].bEnabled)
							{
								this.iProgressValue = 92;
								this.strContent = "读取区域组九保护区边界";
								this.serialPortUploadProtectZone(9, 1);
							}
							else if (this.psUpdate.caseset[9].bEnabled)
							{
								this.iProgressValue = 95;
								this.strContent = "读取区域组十保护区边界";
								this.serialPortUploadProtectZone(10, 1);
							}
							else if (this.psUpdate.caseset[10].bEnabled)
							{
								this.iProgressValue = 98;
								this.strContent = "读取区域组十一保护区边界";
								this.serialPortUploadProtectZone(11, 1);
							}
							else if (this.psUpdate.caseset[11].bEnabled)
							{
								this.iProgressValue = 101;
								this.strContent = "读取区域组十二保护区边界";
								this.serialPortUploadProtectZone(12, 1);
							}
							else if (this.psUpdate.caseset[12].bEnabled)
							{
								this.iProgressValue = 104;
								this.strContent = "读取区域组十三保护区边界";
								this.serialPortUploadProtectZone(13, 1);
							}
							else if (this.psUpdate.caseset[13].bEnabled)
							{
								this.iProgressValue = 107;
								this.strContent = "读取区域组十四保护区边界";
								this.serialPortUploadProtectZone(14, 1);
							}
							else if (this.psUpdate.caseset[14].bEnabled)
							{
								this.iProgressValue = 110;
								this.strContent = "读取区域组十五保护区边界";
								this.serialPortUploadProtectZone(15, 1);
							}
							else if (this.psUpdate.caseset[15].bEnabled)
							{
								this.iProgressValue = 113;
								this.strContent = "读取区域组十六保护区边界";
								this.serialPortUploadProtectZone(16, 1);
							}
						}
						else
						{
							this.serialPortUploadProtectZone(3, 3);
						}
						break;
					// Group 4 begins at stage 77 with codes 71, 72 and 73, stored into fs4.
					case 77:
						if (bReply[1] == 71)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs4.pfProtectZone1);
							this.fs4.pfProtectZone1.CopyTo(this.fs4.pfAllProtectZone1, 0);
							this.iProgressValue = 78;
							this.strContent = "读取区域组四告警区1边界";
							this.serialPortUploadProtectZone(4, 2);
						}
						else
						{
							this.serialPortUploadProtectZone(4, 1);
						}
						break;
					case 78:
						if (bReply[1] == 72)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs4.pfProtectZone2);
							this.fs4.pfProtectZone2.CopyTo(this.fs4.pfAllProtectZone2, 0);
							this.iProgressValue = 79;
							this.strContent = "读取区域组四告警区2边界";
							this.serialPortUploadProtectZone(4, 3);
						}
						else
						{
							this.serialPortUploadProtectZone(4, 2);
						}
						break;
					// Group 4 third block; the next candidate group starts at caseset[4].
					case 79:
						if (bReply[1] == 73)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs4.pfProtectZone3);
							this.fs4.pfProtectZone3.CopyTo(this.fs4.pfAllProtectZone3, 0);
							if (!this.psUpdate.caseset[4].bEnabled && !this.psUpdate.caseset[5].bEnabled && !this.psUpdate.caseset[6].bEnabled && !this.psUpdate.caseset[7].bEnabled && !this.psUpdate.caseset[8].bEnabled && !this.psUpdate.caseset[9].bEnabled && !this.psUpdate.caseset[10].bEnabled && !this.psUpdate.caseset[11].bEnabled && !this.psUpdate.caseset[12].bEnabled && !this.psUpdate.caseset[13].bEnabled && !this.psUpdate.caseset[14].bEnabled && !this.psUpdate.caseset[15].bEnabled)
							{
								this.strContent = "读取配置完成！";
								this.strTranslateResult = "读取配置完成！";
								this.iProgressValue = 115;
								this.bDone = true;
								this.iCommunictionMode = 2;
							}
							else if (this.psUpdate.caseset[4].bEnabled)
							{
								this.iProgressValue = 80;
								this.strContent = "读取区域组五保护区边界";
								this.serialPortUploadProtectZone(5, 1);
							}
							else if (this.psUpdate.caseset[5].bEnabled)
							{
								this.iProgressValue = 83;
								this.strContent = "读取区域组六保护区边界";
								this.serialPortUploadProtectZone(6, 1);
							}
							else if (this.psUpdate.caseset[6].bEnabled)
							{
								this.iProgressValue = 86;
								this.strContent = "读取区域组七保护区边界";
								this.serialPortUploadProtectZone(7, 1);
							}
							else if (this.psUpdate.caseset[7].bEnabled)
							{
								this.iProgressValue = 89;
								this.strContent = "读取区域组八保护区边界";
								this.serialPortUploadProtectZone(8, 1);
							}
							else if (this.psUpdate.caseset[8].bEnabled)
							{
								this.iProgressValue = 92;
								this.strContent = "读取区域组九保护区边界";
								this.serialPortUploadProtectZone(9, 1);
							}
							else if (this.psUpdate.caseset[9].bEnabled)
							{
								this.iProgressValue = 95;
								this.strContent = "读取区域组十保护区边界";
								this.serialPortUploadProtectZone(10, 1);
							}
							else if (this.psUpdate.caseset[10].bEnabled)
							{
								this.iProgressValue = 98;
								this.strContent = "读取区域组十一保护区边界";
								this.serialPortUploadProtectZone(11, 1);
							}
							else if (this.psUpdate.caseset[11].bEnabled)
							{
								this.iProgressValue = 101;
								this.strContent = "读取区域组十二保护区边界";
								this.serialPortUploadProtectZone(12, 1);
							}
							else if (this.psUpdate.caseset[12].bEnabled)
							{
								this.iProgressValue = 104;
								this.strContent = "读取区域组十三保护区边界";
								this.serialPortUploadProtectZone(13, 1);
							}
							else if (this.psUpdate.caseset[13].bEnabled)
							{
								this.iProgressValue = 107;
								this.strContent = "读取区域组十四保护区边界";
								this.serialPortUploadProtectZone(14, 1);
							}
							else if (this.psUpdate.caseset[14].bEnabled)
							{
								this.iProgressValue = 110;
								this.strContent = "读取区域组十五保护区边界";
								this.serialPortUploadProtectZone(15, 1);
							}
							else if (this.psUpdate.caseset[15].bEnabled)
							{
								this.iProgressValue = 113;
								this.strContent = "读取区域组十六保护区边界";
								this.serialPortUploadProtectZone(16, 1);
							}
						}
						else
						{
							this.serialPortUploadProtectZone(4, 3);
						}
						break;
					// Group 5 begins at stage 80 with codes 87, 88 and 89, stored into fs5.
					case 80:
						if (bReply[1] == 87)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs5.pfProtectZone1);
							this.fs5.pfProtectZone1.CopyTo(this.fs5.pfAllProtectZone1, 0);
							this.iProgressValue = 81;
							this.strContent = "读取区域组五告警区1边界";
							this.serialPortUploadProtectZone(5, 2);
						}
						else
						{
							this.serialPortUploadProtectZone(5, 1);
						}
						break;
					case 81:
						if (bReply[1] == 88)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs5.pfProtectZone2);
							this.fs5.pfProtectZone2.CopyTo(this.fs5.pfAllProtectZone2, 0);
							this.iProgressValue = 82;
							this.strContent = "读取区域组五告警区2边界";
							this.serialPortUploadProtectZone(5, 3);
						}
						else
						{
							this.serialPortUploadProtectZone(5, 2);
						}
						break;
					// Group 5 third block; the next candidate group starts at caseset[5].
					case 82:
						if (bReply[1] == 89)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs5.pfProtectZone3);
							this.fs5.pfProtectZone3.CopyTo(this.fs5.pfAllProtectZone3, 0);
							if (!this.psUpdate.caseset[5].bEnabled && !this.psUpdate.caseset[6].bEnabled && !this.psUpdate.caseset[7].bEnabled && !this.psUpdate.caseset[8].bEnabled && !this.psUpdate.caseset[9].bEnabled && !this.psUpdate.caseset[10].bEnabled && !this.psUpdate.caseset[11].bEnabled && !this.psUpdate.caseset[12].bEnabled && !this.psUpdate.caseset[13].bEnabled && !this.psUpdate.caseset[14].bEnabled && !this.psUpdate.caseset[15].bEnabled)
							{
								this.strContent = "读取配置完成！";
								this.strTranslateResult = "读取配置完成！";
								this.iProgressValue = 115;
								this.bDone = true;
								this.iCommunictionMode = 2;
							}
							else if (this.psUpdate.caseset[5].bEnabled)
							{
								this.iProgressValue = 83;
								this.strContent = "读取区域组六保护区边界";
								this.serialPortUploadProtectZone(6, 1);
							}
							else if (this.psUpdate.caseset[6].bEnabled)
							{
								this.iProgressValue = 86;
								this.strContent = "读取区域组七保护区边界";
								this.serialPortUploadProtectZone(7, 1);
							}
							else if (this.psUpdate.caseset[7].bEnabled)
							{
								this.iProgressValue = 89;
								this.strContent = "读取区域组八保护区边界";
								this.serialPortUploadProtectZone(8, 1);
							}
							else if (this.psUpdate.caseset[8].bEnabled)
							{
								this.iProgressValue = 92;
								this.strContent = "读取区域组九保护区边界";
								this.serialPortUploadProtectZone(9, 1);
							}
							else if (this.psUpdate.caseset[9].bEnabled)
							{
								this.iProgressValue = 95;
								this.strContent = "读取区域组十保护区边界";
								this.serialPortUploadProtectZone(10, 1);
							}
							else if (this.psUpdate.caseset[10].bEnabled)
							{
								this.iProgressValue = 98;
								this.strContent = "读取区域组十一保护区边界";
								this.serialPortUploadProtectZone(11, 1);
							}
							else if (this.psUpdate.caseset[11].bEnabled)
							{
								this.iProgressValue = 101;
								this.strContent = "读取区域组十二保护区边界";
								this.serialPortUploadProtectZone(12, 1);
							}
							else if (this.psUpdate.caseset[12].bEnabled)
							{
								this.iProgressValue = 104;
								this.strContent = "读取区域组十三保护区边界";
								this.serialPortUploadProtectZone(13, 1);
							}
							else if (this.psUpdate.caseset[13].bEnabled)
							{
								this.iProgressValue = 107;
								this.strContent = "读取区域组十四保护区边界";
								this.serialPortUploadProtectZone(14, 1);
							}
							else if (this.psUpdate.caseset[14].bEnabled)
							{
								this.iProgressValue = 110;
								this.strContent = "读取区域组十五保护区边界";
								this.serialPortUploadProtectZone(15, 1);
							}
							else if (this.psUpdate.caseset[15].bEnabled)
							{
								this.iProgressValue = 113;
								this.strContent = "读取区域组十六保护区边界";
								this.serialPortUploadProtectZone(16, 1);
							}
						}
						else
						{
							this.serialPortUploadProtectZone(5, 3);
						}
						break;
					// Group 6 begins at stage 83 with codes 103, 104 and 105, stored into fs6.
					case 83:
						if (bReply[1] == 103)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs6.pfProtectZone1);
							this.fs6.pfProtectZone1.CopyTo(this.fs6.pfAllProtectZone1, 0);
							this.iProgressValue = 84;
							this.strContent = "读取区域组六告警区1边界";
							this.serialPortUploadProtectZone(6, 2);
						}
						else
						{
							this.serialPortUploadProtectZone(6, 1);
						}
						break;
					case 84:
						if (bReply[1] == 104)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs6.pfProtectZone2);
							this.fs6.pfProtectZone2.CopyTo(this.fs6.pfAllProtectZone2, 0);
							this.iProgressValue = 85;
							this.strContent = "读取区域组六告警区2边界";
							this.serialPortUploadProtectZone(6, 3);
						}
						else
						{
							this.serialPortUploadProtectZone(6, 2);
						}
						break;
					// Group 6 third block; the next candidate group starts at caseset[6].
					case 85:
						if (bReply[1] == 105)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs6.pfProtectZone3);
							this.fs6.pfProtectZone3.CopyTo(this.fs6.pfAllProtectZone3, 0);
							if (!this.psUpdate.caseset[6].bEnabled && !this.psUpdate.caseset[7].bEnabled && !this.psUpdate.caseset[8].bEnabled && !this.psUpdate.caseset[9].bEnabled && !this.psUpdate.caseset[10].bEnabled && !this.psUpdate.caseset[11].bEnabled && !this.psUpdate.caseset[12].bEnabled && !this.psUpdate.caseset[13].bEnabled && !this.psUpdate.caseset[14].bEnabled && !this.psUpdate.caseset[15].bEnabled)
							{
								this.strContent = "读取配置完成！";
								this.strTranslateResult = "读取配置完成！";
								this.iProgressValue = 115;
								this.bDone = true;
								this.iCommunictionMode = 2;
							}
							else if (this.psUpdate.caseset[6].bEnabled)
							{
								this.iProgressValue = 86;
								this.strContent = "读取区域组七保护区边界";
								this.serialPortUploadProtectZone(7, 1);
							}
							else if (this.psUpdate.caseset[7].bEnabled)
							{
								this.iProgressValue = 89;
								this.strContent = "读取区域组八保护区边界";
								this.serialPortUploadProtectZone(8, 1);
							}
							else if (this.psUpdate.caseset[8].bEnabled)
							{
								this.iProgressValue = 92;
								this.strContent = "读取区域组九保护区边界";
								this.serialPortUploadProtectZone(9, 1);
							}
							else if (this.psUpdate.caseset[9].bEnabled)
							{
								this.iProgressValue = 95;
								this.strContent = "读取区域组十保护区边界";
								this.serialPortUploadProtectZone(10, 1);
							}
							else if (this.psUpdate.caseset[10].bEnabled)
							{
								this.iProgressValue = 98;
								this.strContent = "读取区域组十一保护区边界";
								this.serialPortUploadProtectZone(11, 1);
							}
							else if (this.psUpdate.caseset[11].bEnabled)
							{
								this.iProgressValue = 101;
								this.strContent = "读取区域组十二保护区边界";
								this.serialPortUploadProtectZone(12, 1);
							}
							else if (this.psUpdate.caseset[12].bEnabled)
							{
								this.iProgressValue = 104;
								this.strContent = "读取区域组十三保护区边界";
								this.serialPortUploadProtectZone(13, 1);
							}
							else if (this.psUpdate.caseset[13].bEnabled)
							{
								this.iProgressValue = 107;
								this.strContent = "读取区域组十四保护区边界";
								this.serialPortUploadProtectZone(14, 1);
							}
							else if (this.psUpdate.caseset[14].bEnabled)
							{
								this.iProgressValue = 110;
								this.strContent = "读取区域组十五保护区边界";
								this.serialPortUploadProtectZone(15, 1);
							}
							else if (this.psUpdate.caseset[15].bEnabled)
							{
								this.iProgressValue = 113;
								this.strContent = "读取区域组十六保护区边界";
								this.serialPortUploadProtectZone(16, 1);
							}
						}
						else
						{
							this.serialPortUploadProtectZone(6, 3);
						}
						break;
					// Group 7 begins at stage 86; its expected codes are 118, then 120 and 121,
					// stored into fs7.
					case 86:
						if (bReply[1] == 118)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs7.pfProtectZone1);
							this.fs7.pfProtectZone1.CopyTo(this.fs7.pfAllProtectZone1, 0);
							this.iProgressValue = 87;
							this.strContent = "读取区域组七告警区1边界";
							this.serialPortUploadProtectZone(7, 2);
						}
						else
						{
							this.serialPortUploadProtectZone(7, 1);
						}
						break;
					case 87:
						if (bReply[1] == 120)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs7.pfProtectZone2);
							this.fs7.pfProtectZone2.CopyTo(this.fs7.pfAllProtectZone2, 0);
							this.iProgressValue = 88;
							this.strContent = "读取区域组七告警区2边界";
							this.serialPortUploadProtectZone(7, 3);
						}
						else
						{
							this.serialPortUploadProtectZone(7, 2);
						}
						break;
					// Group 7 third block; the next candidate group starts at caseset[7].
					case 88:
						if (bReply[1] == 121)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs7.pfProtectZone3);
							this.fs7.pfProtectZone3.CopyTo(this.fs7.pfAllProtectZone3, 0);
							if (!this.psUpdate.caseset[7].bEnabled && !this.psUpdate.caseset[8].bEnabled && !this.psUpdate.caseset[9].bEnabled && !this.psUpdate.caseset[10].bEnabled && !this.psUpdate.caseset[11].bEnabled && !this.psUpdate.caseset[12].bEnabled && !this.psUpdate.caseset[13].bEnabled && !this.psUpdate.caseset[14].bEnabled && !this.psUpdate.caseset[15].bEnabled)
							{
								this.strContent = "读取配置完成！";
								this.strTranslateResult = "读取配置完成！";
								this.iProgressValue = 115;
								this.bDone = true;
								this.iCommunictionMode = 2;
							}
							else if (this.psUpdate.caseset[7].bEnabled)
							{
								this.iProgressValue = 89;
								this.strContent = "读取区域组八保护区边界";
								this.serialPortUploadProtectZone(8, 1);
							}
							else if (this.psUpdate.caseset[8].bEnabled)
							{
								this.iProgressValue = 92;
								this.strContent = "读取区域组九保护区边界";
								this.serialPortUploadProtectZone(9, 1);
							}
							else if (this.psUpdate.caseset[9].bEnabled)
							{
								this.iProgressValue = 95;
								this.strContent = "读取区域组十保护区边界";
								this.serialPortUploadProtectZone(10, 1);
							}
							else if (this.psUpdate.caseset[10].bEnabled)
							{
								this.iProgressValue = 98;
								this.strContent = "读取区域组十一保护区边界";
								this.serialPortUploadProtectZone(11, 1);
							}
							else if (this.psUpdate.caseset[11].bEnabled)
							{
								this.iProgressValue = 101;
								this.strContent = "读取区域组十二保护区边界";
								this.serialPortUploadProtectZone(12, 1);
							}
							else if (this.psUpdate.caseset[12].bEnabled)
							{
								this.iProgressValue = 104;
								this.strContent = "读取区域组十三保护区边界";
								this.serialPortUploadProtectZone(13, 1);
							}
							else if (this.psUpdate.caseset[13].bEnabled)
							{
								this.iProgressValue = 107;
								this.strContent = "读取区域组十四保护区边界";
								this.serialPortUploadProtectZone(14, 1);
							}
							else if (this.psUpdate.caseset[14].bEnabled)
							{
								this.iProgressValue = 110;
								this.strContent = "读取区域组十五保护区边界";
								this.serialPortUploadProtectZone(15, 1);
							}
							else if (this.psUpdate.caseset[15].bEnabled)
							{
								this.iProgressValue = 113;
								this.strContent = "读取区域组十六保护区边界";
								this.serialPortUploadProtectZone(16, 1);
							}
						}
						else
						{
							this.serialPortUploadProtectZone(7, 3);
						}
						break;
					// Group 8 begins at stage 89 with codes 135, 136 and 137, stored into fs8.
					case 89:
						if (bReply[1] == 135)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs8.pfProtectZone1);
							this.fs8.pfProtectZone1.CopyTo(this.fs8.pfAllProtectZone1, 0);
							this.iProgressValue = 90;
							this.strContent = "读取区域组八告警区1边界";
							this.serialPortUploadProtectZone(8, 2);
						}
						else
						{
							this.serialPortUploadProtectZone(8, 1);
						}
						break;
					case 90:
						if (bReply[1] == 136)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs8.pfProtectZone2);
							this.fs8.pfProtectZone2.CopyTo(this.fs8.pfAllProtectZone2, 0);
							this.iProgressValue = 91;
							this.strContent = "读取区域组八告警区2边界";
							this.serialPortUploadProtectZone(8, 3);
						}
						else
						{
							this.serialPortUploadProtectZone(8, 2);
						}
						break;
					// Group 8 third block; the next candidate group starts at caseset[8].
					case 91:
						if (bReply[1] == 137)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs8.pfProtectZone3);
							this.fs8.pfProtectZone3.CopyTo(this.fs8.pfAllProtectZone3, 0);
							if (!this.psUpdate.caseset[8].bEnabled && !this.psUpdate.caseset[9].bEnabled && !this.psUpdate.caseset[10].bEnabled && !this.psUpdate.caseset[11].bEnabled && !this.psUpdate.caseset[12].bEnabled && !this.psUpdate.caseset[13].bEnabled && !this.psUpdate.caseset[14].bEnabled && !this.psUpdate.caseset[15].bEnabled)
							{
								this.strContent = "读取配置完成！";
								this.strTranslateResult = "读取配置完成！";
								this.iProgressValue = 115;
								this.bDone = true;
								this.iCommunictionMode = 2;
							}
							else if (this.psUpdate.caseset[8].bEnabled)
							{
								this.iProgressValue = 92;
								this.strContent = "读取区域组九保护区边界";
								this.serialPortUploadProtectZone(9, 1);
							}
							else if (this.psUpdate.caseset[9].bEnabled)
							{
								this.iProgressValue = 95;
								this.strContent = "读取区域组十保护区边界";
								this.serialPortUploadProtectZone(10, 1);
							}
							else if (this.psUpdate.caseset[10].bEnabled)
							{
								this.iProgressValue = 98;
								this.strContent = "读取区域组十一保护区边界";
								this.serialPortUploadProtectZone(11, 1);
							}
							else if (this.psUpdate.caseset[11].bEnabled)
							{
								this.iProgressValue = 101;
								this.strContent = "读取区域组十二保护区边界";
								this.serialPortUploadProtectZone(12, 1);
							}
							else if (this.psUpdate.caseset[12].bEnabled)
							{
								this.iProgressValue = 104;
								this.strContent = "读取区域组十三保护区边界";
								this.serialPortUploadProtectZone(13, 1);
							}
							else if (this.psUpdate.caseset[13].bEnabled)
							{
								this.iProgressValue = 107;
								this.strContent = "读取区域组十四保护区边界";
								this.serialPortUploadProtectZone(14, 1);
							}
							else if (this.psUpdate.caseset[14].bEnabled)
							{
								this.iProgressValue = 110;
								this.strContent = "读取区域组十五保护区边界";
								this.serialPortUploadProtectZone(15, 1);
							}
							else if (this.psUpdate.caseset[15].bEnabled)
							{
								this.iProgressValue = 113;
								this.strContent = "读取区域组十六保护区边界";
								this.serialPortUploadProtectZone(16, 1);
							}
						}
						else
						{
							this.serialPortUploadProtectZone(8, 3);
						}
						break;
					// Group 9 begins at stage 92 with codes 151, 152 and 153, stored into fs9.
					case 92:
						if (bReply[1] == 151)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs9.pfProtectZone1);
							this.fs9.pfProtectZone1.CopyTo(this.fs9.pfAllProtectZone1, 0);
							this.iProgressValue = 93;
							this.strContent = "读取区域组九告警区1边界";
							this.serialPortUploadProtectZone(9, 2);
						}
						else
						{
							this.serialPortUploadProtectZone(9, 1);
						}
						break;
					case 93:
						if (bReply[1] == 152)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs9.pfProtectZone2);
							this.fs9.pfProtectZone2.CopyTo(this.fs9.pfAllProtectZone2, 0);
							this.iProgressValue = 94;
							this.strContent = "读取区域组九告警区2边界";
							this.serialPortUploadProtectZone(9, 3);
						}
						else
						{
							this.serialPortUploadProtectZone(9, 2);
						}
						break;
					// Group 9 third block; the next candidate group starts at caseset[9].
					case 94:
						if (bReply[1] == 153)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs9.pfProtectZone3);
							this.fs9.pfProtectZone3.CopyTo(this.fs9.pfAllProtectZone3, 0);
							if (!this.psUpdate.caseset[9].bEnabled && !this.psUpdate.caseset[10].bEnabled && !this.psUpdate.caseset[11].bEnabled && !this.psUpdate.caseset[12].bEnabled && !this.psUpdate.caseset[13].bEnabled && !this.psUpdate.caseset[14].bEnabled && !this.psUpdate.caseset[15].bEnabled)
							{
								this.strContent = "读取配置完成！";
								this.strTranslateResult = "读取配置完成！";
								this.iProgressValue = 115;
								this.bDone = true;
								this.iCommunictionMode = 2;
							}
							else if (this.psUpdate.caseset[9].bEnabled)
							{
								this.iProgressValue = 95;
								this.strContent = "读取区域组十保护区边界";
								this.serialPortUploadProtectZone(10, 1);
							}
							else if (this.psUpdate.caseset[10].bEnabled)
							{
								this.iProgressValue = 98;
								this.strContent = "读取区域组十一保护区边界";
								this.serialPortUploadProtectZone(11, 1);
							}
							else if (this.psUpdate.caseset[11].bEnabled)
							{
								this.iProgressValue = 101;
								this.strContent = "读取区域组十二保护区边界";
								this.serialPortUploadProtectZone(12, 1);
							}
							else if (this.psUpdate.caseset[12].bEnabled)
							{
								this.iProgressValue = 104;
								this.strContent = "读取区域组十三保护区边界";
								this.serialPortUploadProtectZone(13, 1);
							}
							else if (this.psUpdate.caseset[13].bEnabled)
							{
								this.iProgressValue = 107;
								this.strContent = "读取区域组十四保护区边界";
								this.serialPortUploadProtectZone(14, 1);
							}
							else if (this.psUpdate.caseset[14].bEnabled)
							{
								this.iProgressValue = 110;
								this.strContent = "读取区域组十五保护区边界";
								this.serialPortUploadProtectZone(15, 1);
							}
							else if (this.psUpdate.caseset[15].bEnabled)
							{
								this.iProgressValue = 113;
								this.strContent = "读取区域组十六保护区边界";
								this.serialPortUploadProtectZone(16, 1);
							}
						}
						else
						{
							this.serialPortUploadProtectZone(9, 3);
						}
						break;
					// Group 10 begins at stage 95; its expected codes are 147, 148 and then 150,
					// stored into fs10.
					case 95:
						if (bReply[1] == 147)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs10.pfProtectZone1);
							this.fs10.pfProtectZone1.CopyTo(this.fs10.pfAllProtectZone1, 0);
							this.iProgressValue = 96;
							this.strContent = "读取区域组十告警区1边界";
							this.serialPortUploadProtectZone(10, 2);
						}
						else
						{
							this.serialPortUploadProtectZone(10, 1);
						}
						break;
					case 96:
						if (bReply[1] == 148)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs10.pfProtectZone2);
							this.fs10.pfProtectZone2.CopyTo(this.fs10.pfAllProtectZone2, 0);
							this.iProgressValue = 97;
							this.strContent = "读取区域组十告警区2边界";
							this.serialPortUploadProtectZone(10, 3);
						}
						else
						{
							this.serialPortUploadProtectZone(10, 2);
						}
						break;
					// Group 10 third block; the next candidate group starts at caseset[10].
					case 97:
						if (bReply[1] == 150)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs10.pfProtectZone3);
							this.fs10.pfProtectZone3.CopyTo(this.fs10.pfAllProtectZone3, 0);
							if (!this.psUpdate.caseset[10].bEnabled && !this.psUpdate.caseset[11].bEnabled && !this.psUpdate.caseset[12].bEnabled && !this.psUpdate.caseset[13].bEnabled && !this.psUpdate.caseset[14].bEnabled && !this.psUpdate.caseset[15].bEnabled)
							{
								this.strContent = "读取配置完成！";
								this.strTranslateResult = "读取配置完成！";
								this.iProgressValue = 115;
								this.bDone = true;
								this.iCommunictionMode = 2;
							}
							else if (this.psUpdate.caseset[10].bEnabled)
							{
								this.iProgressValue = 98;
								this.strContent = "读取区域组十一保护区边界";
								this.serialPortUploadProtectZone(11, 1);
							}
							else if (this.psUpdate.caseset[11].bEnabled)
							{
								this.iProgressValue = 101;
								this.strContent = "读取区域组十二保护区边界";
								this.serialPortUploadProtectZone(12, 1);
							}
							else if (this.psUpdate.caseset[12].bEnabled)
							{
								this.iProgressValue = 104;
								this.strContent = "读取区域组十三保护区边界";
								this.serialPortUploadProtectZone(13, 1);
							}
							else if (this.psUpdate.caseset[13].bEnabled)
							{
								this.iProgressValue = 107;
								this.strContent = "读取区域组十四保护区边界";
								this.serialPortUploadProtectZone(14, 1);
							}
							else if (this.psUpdate.caseset[14].bEnabled)
							{
								this.iProgressValue = 110;
								this.strContent = "读取区域组十五保护区边界";
								this.serialPortUploadProtectZone(15, 1);
							}
							else if (this.psUpdate.caseset[15].bEnabled)
							{
								this.iProgressValue = 113;
								this.strContent = "读取区域组十六保护区边界";
								this.serialPortUploadProtectZone(16, 1);
							}
						}
						else
						{
							this.serialPortUploadProtectZone(10, 3);
						}
						break;
					// Group 11 begins at stage 98 with codes 183, 184 and 185, stored into fs11.
					case 98:
						if (bReply[1] == 183)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs11.pfProtectZone1);
							this.fs11.pfProtectZone1.CopyTo(this.fs11.pfAllProtectZone1, 0);
							this.iProgressValue = 99;
							this.strContent = "读取区域组十一告警区1边界";
							this.serialPortUploadProtectZone(11, 2);
						}
						else
						{
							this.serialPortUploadProtectZone(11, 1);
						}
						break;
					case 99:
						if (bReply[1] == 184)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs11.pfProtectZone2);
							this.fs11.pfProtectZone2.CopyTo(this.fs11.pfAllProtectZone2, 0);
							this.iProgressValue = 100;
							this.strContent = "读取区域组十一告警区2边界";
							this.serialPortUploadProtectZone(11, 3);
						}
						else
						{
							this.serialPortUploadProtectZone(11, 2);
						}
						break;
					// Group 11 third block; the next candidate group starts at caseset[11].
					case 100:
						if (bReply[1] == 185)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs11.pfProtectZone3);
							this.fs11.pfProtectZone3.CopyTo(this.fs11.pfAllProtectZone3, 0);
							if (!this.psUpdate.caseset[11].bEnabled && !this.psUpdate.caseset[12].bEnabled && !this.psUpdate.caseset[13].bEnabled && !this.psUpdate.caseset[14].bEnabled && !this.psUpdate.caseset[15].bEnabled)
							{
								this.strContent = "读取配置完成！";
								this.strTranslateResult = "读取配置完成！";
								this.iProgressValue = 115;
								this.bDone = true;
								this.iCommunictionMode = 2;
							}
							else if (this.psUpdate.caseset[11].bEnabled)
							{
								this.iProgressValue = 101;
								this.strContent = "读取区域组十二保护区边界";
								this.serialPortUploadProtectZone(12, 1);
							}
							else if (this.psUpdate.caseset[12].bEnabled)
							{
								this.iProgressValue = 104;
								this.strContent = "读取区域组十三保护区边界";
								this.serialPortUploadProtectZone(13, 1);
							}
							else if (this.psUpdate.caseset[13].bEnabled)
							{
								this.iProgressValue = 107;
								this.strContent = "读取区域组十四保护区边界";
								this.serialPortUploadProtectZone(14, 1);
							}
							else if (this.psUpdate.caseset[14].bEnabled)
							{
								this.iProgressValue = 110;
								this.strContent = "读取区域组十五保护区边界";
								this.serialPortUploadProtectZone(15, 1);
							}
							else if (this.psUpdate.caseset[15].bEnabled)
							{
								this.iProgressValue = 113;
								this.strContent = "读取区域组十六保护区边界";
								this.serialPortUploadProtectZone(16, 1);
							}
						}
						else
						{
							this.serialPortUploadProtectZone(11, 3);
						}
						break;
					// Group 12 begins at stage 101 with codes 199, 200 and 201, stored into fs12.
					case 101:
						if (bReply[1] == 199)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs12.pfProtectZone1);
							this.fs12.pfProtectZone1.CopyTo(this.fs12.pfAllProtectZone1, 0);
							this.iProgressValue = 102;
							this.strContent = "读取区域组十二告警区1边界";
							this.serialPortUploadProtectZone(12, 2);
						}
						else
						{
							this.serialPortUploadProtectZone(12, 1);
						}
						break;
					case 102:
						if (bReply[1] == 200)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs12.pfProtectZone2);
							this.fs12.pfProtectZone2.CopyTo(this.fs12.pfAllProtectZone2, 0);
							this.iProgressValue = 103;
							this.strContent = "读取区域组十二告警区2边界";
							this.serialPortUploadProtectZone(12, 3);
						}
						else
						{
							this.serialPortUploadProtectZone(12, 2);
						}
						break;
					// Group 12 third block; only groups 13 to 16 remain to be considered.
					case 103:
						if (bReply[1] == 201)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs12.pfProtectZone3);
							this.fs12.pfProtectZone3.CopyTo(this.fs12.pfAllProtectZone3, 0);
							if (!this.psUpdate.caseset[12].bEnabled && !this.psUpdate.caseset[13].bEnabled && !this.psUpdate.caseset[14].bEnabled && !this.psUpdate.caseset[15].bEnabled)
							{
								this.strContent = "读取配置完成！";
								this.strTranslateResult = "读取配置完成！";
								this.iProgressValue = 115;
								this.bDone = true;
								this.iCommunictionMode = 2;
							}
							else if (this.psUpdate.caseset[12].bEnabled)
							{
								this.iProgressValue = 104;
								this.strContent = "读取区域组十三保护区边界";
								this.serialPortUploadProtectZone(13, 1);
							}
							else if (this.psUpdate.caseset[13].bEnabled)
							{
								this.iProgressValue = 107;
								this.strContent = "读取区域组十四保护区边界";
								this.serialPortUploadProtectZone(14, 1);
							}
							else if (this.psUpdate.caseset[14].bEnabled)
							{
								this.iProgressValue = 110;
								this.strContent = "读取区域组十五保护区边界";
								this.serialPortUploadProtectZone(15, 1);
							}
							else if (this.psUpdate.caseset[15].bEnabled)
							{
								this.iProgressValue = 113;
								this.strContent = "读取区域组十六保护区边界";
								this.serialPortUploadProtectZone(16, 1);
							}
						}
						else
						{
							this.serialPortUploadProtectZone(12, 3);
						}
						break;
					// Group 13 begins at stage 104 with codes 215, 216 and 217, stored into fs13.
					case 104:
						if (bReply[1] == 215)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs13.pfProtectZone1);
							this.fs13.pfProtectZone1.CopyTo(this.fs13.pfAllProtectZone1, 0);
							this.iProgressValue = 105;
							this.strContent = "读取区域组十三告警区1边界";
							this.serialPortUploadProtectZone(13, 2);
						}
						else
						{
							this.serialPortUploadProtectZone(13, 1);
						}
						break;
					case 105:
						if (bReply[1] == 216)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs13.pfProtectZone2);
							this.fs13.pfProtectZone2.CopyTo(this.fs13.pfAllProtectZone2, 0);
							this.iProgressValue = 106;
							this.strContent = "读取区域组十三告警区2边界";
							this.serialPortUploadProtectZone(13, 3);
						}
						else
						{
							this.serialPortUploadProtectZone(13, 2);
						}
						break;
					// Group 13 third block; only groups 14 to 16 remain.
					case 106:
						if (bReply[1] == 217)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs13.pfProtectZone3);
							this.fs13.pfProtectZone3.CopyTo(this.fs13.pfAllProtectZone3, 0);
							if (!this.psUpdate.caseset[13].bEnabled && !this.psUpdate.caseset[14].bEnabled && !this.psUpdate.caseset[15].bEnabled)
							{
								this.strContent = "读取配置完成！";
								this.strTranslateResult = "读取配置完成！";
								this.iProgressValue = 115;
								this.bDone = true;
								this.iCommunictionMode = 2;
							}
							else if (this.psUpdate.caseset[13].bEnabled)
							{
								this.iProgressValue = 107;
								this.strContent = "读取区域组十四保护区边界";
								this.serialPortUploadProtectZone(14, 1);
							}
							else if (this.psUpdate.caseset[14].bEnabled)
							{
								this.iProgressValue = 110;
								this.strContent = "读取区域组十五保护区边界";
								this.serialPortUploadProtectZone(15, 1);
							}
							else if (this.psUpdate.caseset[15].bEnabled)
							{
								this.iProgressValue = 113;
								this.strContent = "读取区域组十六保护区边界";
								this.serialPortUploadProtectZone(16, 1);
							}
						}
						else
						{
							this.serialPortUploadProtectZone(13, 3);
						}
						break;
					// Group 14 begins at stage 107 with codes 231, 232 and 233, stored into fs14.
					case 107:
						if (bReply[1] == 231)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs14.pfProtectZone1);
							this.fs14.pfProtectZone1.CopyTo(this.fs14.pfAllProtectZone1, 0);
							this.iProgressValue = 108;
							this.strContent = "读取区域组十四告警区1边界";
							this.serialPortUploadProtectZone(14, 2);
						}
						else
						{
							this.serialPortUploadProtectZone(14, 1);
						}
						break;
					case 108:
						if (bReply[1] == 232)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs14.pfProtectZone2);
							this.fs14.pfProtectZone2.CopyTo(this.fs14.pfAllProtectZone2, 0);
							this.iProgressValue = 109;
							this.strContent = "读取区域组十四告警区2边界";
							this.serialPortUploadProtectZone(14, 3);
						}
						else
						{
							this.serialPortUploadProtectZone(14, 2);
						}
						break;
					// Group 14 third block; only groups 15 and 16 remain.
					case 109:
						if (bReply[1] == 233)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs14.pfProtectZone3);
							this.fs14.pfProtectZone3.CopyTo(this.fs14.pfAllProtectZone3, 0);
							if (!this.psUpdate.caseset[14].bEnabled && !this.psUpdate.caseset[15].bEnabled)
							{
								this.strContent = "读取配置完成！";
								this.strTranslateResult = "读取配置完成！";
								this.iProgressValue = 115;
								this.bDone = true;
								this.iCommunictionMode = 2;
							}
							else if (this.psUpdate.caseset[14].bEnabled)
							{
								this.iProgressValue = 110;
								this.strContent = "读取区域组十五保护区边界";
								this.serialPortUploadProtectZone(15, 1);
							}
							else if (this.psUpdate.caseset[15].bEnabled)
							{
								this.iProgressValue = 113;
								this.strContent = "读取区域组十六保护区边界";
								this.serialPortUploadProtectZone(16, 1);
							}
						}
						else
						{
							this.serialPortUploadProtectZone(14, 3);
						}
						break;
					// Group 15 begins at stage 110 with codes 247, 248 and 249, stored into fs15.
					case 110:
						if (bReply[1] == 247)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs15.pfProtectZone1);
							this.fs15.pfProtectZone1.CopyTo(this.fs15.pfAllProtectZone1, 0);
							this.iProgressValue = 111;
							this.strContent = "读取区域组十五告警区1边界";
							this.serialPortUploadProtectZone(15, 2);
						}
						else
						{
							this.serialPortUploadProtectZone(15, 1);
						}
						break;
					case 111:
						if (bReply[1] == 248)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs15.pfProtectZone2);
							this.fs15.pfProtectZone2.CopyTo(this.fs15.pfAllProtectZone2, 0);
							this.iProgressValue = 112;
							this.strContent = "读取区域组十五告警区2边界";
							this.serialPortUploadProtectZone(15, 3);
						}
						else
						{
							this.serialPortUploadProtectZone(15, 2);
						}
						break;
					// Group 15 third block; only group 16 is left, so a single flag decides
					// between finishing and stage 113.
					case 112:
						if (bReply[1] == 249)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs15.pfProtectZone3);
							this.fs15.pfProtectZone3.CopyTo(this.fs15.pfAllProtectZone3, 0);
							if (!this.psUpdate.caseset[15].bEnabled)
							{
								this.strContent = "读取配置完成！";
								this.strTranslateResult = "读取配置完成！";
								this.iProgressValue = 115;
								this.bDone = true;
								this.iCommunictionMode = 2;
							}
							else
							{
								this.iProgressValue = 113;
								this.strContent = "读取区域组十六保护区边界";
								this.serialPortUploadProtectZone(16, 1);
							}
						}
						else
						{
							this.serialPortUploadProtectZone(15, 3);
						}
						break;
					// Group 16 begins at stage 113; its codes 7, 8 and 9 follow the modulo 256
					// pattern, stored into fs16.
					case 113:
						if (bReply[1] == 7)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs16.pfProtectZone1);
							this.fs16.pfProtectZone1.CopyTo(this.fs16.pfAllProtectZone1, 0);
							this.iProgressValue = 114;
							this.strContent = "读取区域组十六告警区1边界";
							this.serialPortUploadProtectZone(16, 2);
						}
						else
						{
							this.serialPortUploadProtectZone(16, 1);
						}
						break;
					// Group 16 second block, expected code 8.
					case 114:
						if (bReply[1] == 8)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs16.pfProtectZone2);
							this.fs16.pfProtectZone2.CopyTo(this.fs16.pfAllProtectZone2, 0);
							// 115 is both the value the finishing branches write and the stage
							// that waits for group 16's third block; at this point it means the
							// latter, and the read is not done until bDone is set in step 115.
							this.iProgressValue = 115;
							this.strContent = "读取区域组十六告警区2边界";
							this.serialPortUploadProtectZone(16, 3);
						}
						else
						{
							this.serialPortUploadProtectZone(16, 2);
						}
						break;
					// Final stage: the third block of group 16 arrives with code 9. iProgressValue
					// is already 115, so it is not written again here.
					case 115:
						if (bReply[1] == 9)
						{
							this.serialPortGetProtectBoundary(bReply, this.fs16.pfProtectZone3);
							this.fs16.pfProtectZone3.CopyTo(this.fs16.pfAllProtectZone3, 0);
							// The status text here differs slightly from the other finishing
							// branches, while strTranslateResult carries the same completion text
							// as theirs.
							this.strContent = "读取配置完毕";
							this.strTranslateResult = "读取配置完成！";
							this.bDone = true;
							this.iCommunictionMode = 2;
						}
						else
						{
							this.serialPortUploadProtectZone(16, 3);
						}
						break;
					}
				}
				else
				{
					// Boundary-phase frame failed CheckData: the buffers are cleared in the
					// opposite order to the register phase, then bsnd is written again with the
					// stage left unchanged so the same block is awaited.
					this.serialPort1.DiscardInBuffer();
					this.serialPort1.DiscardOutBuffer();
					this.serialPort1.Write(this.bsnd, 0, this.iSendBytesCount);
				}
			}
			catch
			{
				// Any exception, such as an index error from a frame shorter than six bytes or a
				// failed port write, ends the read as finished with the error text in
				// strTranslateResult; iProgressValue and the partly filled data keep whatever they
				// held when it was thrown.
				this.bDone = true;
				this.strTranslateResult = "读取配置异常！";
				this.iCommunictionMode = 2;
			}
		}
	}
}
