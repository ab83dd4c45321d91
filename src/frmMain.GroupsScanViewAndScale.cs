/*
 * Handles part of the main form: it sends per-case zone settings to the device over the serial
 * port, runs the scan view and its arrow buttons, sets the display scale for the main view, and
 * handles the user, password, setup, preview and help dialogs. The case checkbox handlers and
 * CaseAvtice share the ps.caseset array, so what a checkbox writes for a case is what CaseAvtice
 * later puts into that case's frame. InitialUserData resets the project objects, the point
 * buffers, the view centres and the status flags that the other handlers read. The view handlers
 * only change state and call Invalidate, which leaves drawing to the Paint handlers.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using PRIVITIA.Properties;

namespace PRIVITIA
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Builds one 8-byte command frame for the 1-based case number iCase and writes it to the
		/// serial port. It returns true once the write has been issued and false if any step
		/// throws, for example an iCase outside caseset or a port that is not open. Before the
		/// call, bsnd must hold at least 8 bytes.
		/// </summary>
		private bool CaseAvtice(int iCase)
		{
			try
			{
				// Both counters are reset before each send, so reply handling for this frame
				// starts from zero.
				this.iSendCount = 0;
				this.iTimesToBreak = 0;
				byte[] checksum = new byte[2];
				byte[] frame = new byte[6];
				// Bytes 0 to 5 are the payload: the fixed 170 header, a command byte that encodes
				// the case number, then the four zone values of that case.
				frame[0] = 170;
				if (iCase == 16)
				{
					// 16 * 16 + 10 = 266 does not fit in a byte, so case 16 gets 10 directly, the
					// low byte of 266.
					frame[1] = 10;
				}
				else
				{
					// The case number goes in the high nibble and 10 in the low nibble; for
					// example iCase 3 gives 3 * 16 + 10 = 58.
					frame[1] = (byte)(iCase * 16 + 10);
				}
				// caseset is 0-based while iCase starts at 1, hence the iCase - 1 index.
				frame[2] = (byte)this.ps.caseset[iCase - 1].bZ1;
				frame[3] = (byte)this.ps.caseset[iCase - 1].bZ2;
				frame[4] = (byte)this.ps.caseset[iCase - 1].bZ3;
				frame[5] = (byte)this.ps.caseset[iCase - 1].bZ4;
				frame.CopyTo(this.bsnd, 0);
				// The checksum is computed over the 6 payload bytes only and then fills bytes 6
				// and 7 of bsnd.
				checksum = this.DoCheckSum(frame);
				this.bsnd[6] = checksum[0];
				this.bsnd[7] = checksum[1];
				// Both buffers are cleared before the write, so stale bytes from an earlier
				// exchange are not read as the reply to this frame.
				this.serialPort1.DiscardInBuffer();
				this.serialPort1.DiscardOutBuffer();
				// The expected counts are set before Write so they are already in place when reply
				// handling compares against them: 8 bytes out and 8 bytes back.
				this.iSendBytesCount = 8;
				this.iReceiveBytesCount = 8;
				this.serialPort1.Write(this.bsnd, 0, 8);
				return true;
			}
			catch (Exception)
			{
			}
			return false;
		}

		private void picScan_MouseEnter(object sender, EventArgs e)
		{
			this.picScan.Focus();
		}

		/// <summary>
		/// Places the four pan buttons along the edges of picScan, each centred on its edge. Only
		/// the vertical positions of the up and down buttons add panelStatus.Height; the left and
		/// right buttons are positioned from picScan alone.
		/// </summary>
		private void picScan_Resize(object sender, EventArgs e)
		{
			this.btScanMoveUp.Top = this.panelStatus.Height;
			this.btScanMoveUp.Left = (this.picScan.Width - this.btScanMoveUp.Width) / 2;
			this.btScanMoveLeft.Left = 0;
			this.btScanMoveLeft.Top = (this.picScan.Height - this.btScanMoveLeft.Height) / 2;
			this.btScanMoveDown.Top = this.picScan.Height - this.btScanMoveDown.Height + this.panelStatus.Height;
			this.btScanMoveDown.Left = (this.picScan.Width - this.btScanMoveDown.Width) / 2;
			this.btScanMoveRight.Left = this.picScan.Width - this.btScanMoveRight.Width;
			this.btScanMoveRight.Top = (this.picScan.Height - this.btScanMoveRight.Height) / 2;
		}

		private void btScanMoveUp_Click(object sender, EventArgs e)
		{
			// Each pan step moves the scan view centre by one psScan grid cell, in pixels. Screen
			// Y grows downward, so up subtracts; Invalidate makes picScan repaint around the new
			// centre.
			this.iScanCenterY -= this.psScan.iGridWidth;
			this.picScan.Invalidate();
		}

		private void btScanMoveDown_Click(object sender, EventArgs e)
		{
			this.iScanCenterY += this.psScan.iGridWidth;
			this.picScan.Invalidate();
		}

		private void btScanMoveLeft_Click(object sender, EventArgs e)
		{
			this.iScanCenterX -= this.psScan.iGridWidth;
			this.picScan.Invalidate();
		}

		private void btScanMoveRight_Click(object sender, EventArgs e)
		{
			this.iScanCenterX += this.psScan.iGridWidth;
			this.picScan.Invalidate();
		}

		/// <summary>
		/// Switches between boundary-scan mode and the normal mode, using the button caption as the
		/// state. When the caption is the scan caption, it sets communication mode 6, enables the
		/// clear button and starts the boundary scan. Otherwise it restores the scan caption and
		/// goes back to mode 2.
		/// </summary>
		private void tspScanContour_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.tspScanContour.Text == "扫描轮廓线")
				{
					this.iCommunictionMode = 6;
					this.tspClearScan.Enabled = true;
					this.serialPortBoundaryScan();
					// InitTools runs after the mode change in both branches, so the toolbar is
					// rebuilt with the new iCommunictionMode.
					this.InitTools();
				}
				else
				{
					this.tspScanContour.Text = "扫描轮廓线";
					this.iCommunictionMode = 2;
					this.InitTools();
				}
			}
			catch (Exception ex)
			{
				// Any exception from the port setup or from InitTools ends up here; the mode may
				// already have been changed by then.
				MessageBox.Show("串口初始化错误！" + ex.Message);
			}
		}

		private void tspClearScan_Click(object sender, EventArgs e)
		{
			try
			{
				// Replacing ptsScan with a fresh array of Program.iPointCount points sets every
				// scanned point back to (0,0). picMain is then repainted without the old contour.
				this.ptsScan = new PointF[Program.iPointCount];
				this.picMain.Invalidate();
			}
			catch (Exception)
			{
			}
		}

		private void picMain_MouseEnter(object sender, EventArgs e)
		{
			this.picMain.Focus();
		}

		/// <summary>
		/// Chooses the cursor for picMain from the active tool: tools 1, 2 and 3 get a crosshair
		/// and tool 5 gets a hand. Every other value, including the -1 set by InitialUserData, gets
		/// the arrow.
		/// </summary>
		private void picMain_MouseEnter_1(object sender, EventArgs e)
		{
			this.picMain.Focus();
			if (this.iToolType == 1 || this.iToolType == 2 || this.iToolType == 3)
			{
				this.picMain.Cursor = Cursors.Cross;
				return;
			}
			if (this.iToolType == 5)
			{
				this.picMain.Cursor = Cursors.Hand;
				return;
			}
			this.picMain.Cursor = Cursors.Arrow;
		}

		/// <summary>
		/// Opens the user dialog only if loadfromfile succeeds, because the dialog is built from
		/// the aduser password that the load provides. On OK it keeps the trimmed user name and
		/// password and rebuilds the tools for that user.
		/// </summary>
		private void tsbUsergroup_Click(object sender, EventArgs e)
		{
			if (this.loadfromfile())
			{
				frmUser frmUser = new frmUser(this.aduser.password);
				if (frmUser.ShowDialog() == DialogResult.OK)
				{
					this.strUser = frmUser.cmbUser.Text.Trim();
					this.strPwd = frmUser.txtPwd.Text.Trim();
					this.InitTools();
				}
			}
		}

		/// <summary>
		/// On OK, the trimmed new password replaces both the session copy and aduser.password, and
		/// Savefile stores it. Cancel leaves both unchanged.
		/// </summary>
		private void tsmPassword_Click(object sender, EventArgs e)
		{
			frmPassword frmPassword = new frmPassword(this.strPwd);
			if (frmPassword.ShowDialog() == DialogResult.OK)
			{
				this.strPwd = frmPassword.txtNew.Text.Trim();
				this.aduser.password = this.strPwd;
				this.Savefile();
			}
		}

		/// <summary>
		/// Does the same as tsbUsergroup_Click for the menu entry: it loads the user data, shows
		/// the dialog, and on OK takes the user and password and rebuilds the tools.
		/// </summary>
		private void tsmUserGroup_Click(object sender, EventArgs e)
		{
			if (this.loadfromfile())
			{
				frmUser frmUser = new frmUser(this.aduser.password);
				if (frmUser.ShowDialog() == DialogResult.OK)
				{
					this.strUser = frmUser.cmbUser.Text.Trim();
					this.strPwd = frmUser.txtPwd.Text.Trim();
					this.InitTools();
				}
			}
		}

		/// <summary>
		/// SerializeNow runs before the setup dialog opens, so the project state is captured
		/// whatever the dialog result. On OK, the new rotation is applied, then ResetZeroPoint and
		/// RebuildPoints run in that order so the points are rebuilt against the new zero point.
		/// </summary>
		private void tsbSetting_Click(object sender, EventArgs e)
		{
			this.SerializeNow();
			frmSetup frmSetup = new frmSetup(this.iRotateAngle);
			if (frmSetup.ShowDialog() == DialogResult.OK)
			{
				this.iRotateAngle = frmSetup.iRotation;
				this.ResetZeroPoint();
				this.RebuildPoints();
			}
			// The button is unchecked and picMain repainted on both OK and Cancel.
			this.tsbSetting.Checked = false;
			this.picMain.Invalidate();
		}

		/// <summary>
		/// Turns case 1 on or off and resets its four zone combos and its preview. The handlers for
		/// cases 2 to 14 below follow the same pattern, each on its own controls and on caseset
		/// index n - 1.
		/// </summary>
		private void ckbCase1_Click(object sender, EventArgs e)
		{
			this.cmbC1z1.Enabled = this.ckbCase1.Checked;
			this.cmbC1z2.Enabled = this.ckbCase1.Checked;
			this.cmbC1z3.Enabled = this.ckbCase1.Checked;
			this.cmbC1z4.Enabled = this.ckbCase1.Checked;
			this.picView1.Enabled = this.ckbCase1.Checked;
			this.picView1.BackColor = (this.picView1.Enabled ? Color.White : Color.WhiteSmoke);
			// The combos are set to index 2 whether the case was checked or unchecked.
			this.cmbC1z1.SelectedIndex = 2;
			this.cmbC1z2.SelectedIndex = 2;
			this.cmbC1z3.SelectedIndex = 2;
			this.cmbC1z4.SelectedIndex = 2;
			// The zone values written here come after the combo reset, so they are what caseset[0]
			// holds when the handler returns: 3 for each zone when enabled and 0 when disabled.
			// CaseAvtice sends these values.
			this.ps.caseset[0].bEnabled = this.ckbCase1.Checked;
			if (this.ckbCase1.Checked)
			{
				this.ps.caseset[0].bZ1 = 3;
				this.ps.caseset[0].bZ2 = 3;
				this.ps.caseset[0].bZ3 = 3;
				this.ps.caseset[0].bZ4 = 3;
			}
			else
			{
				this.ps.caseset[0].bZ1 = 0;
				this.ps.caseset[0].bZ2 = 0;
				this.ps.caseset[0].bZ3 = 0;
				this.ps.caseset[0].bZ4 = 0;
			}
			// Clearing bSaved marks the project as changed after any case toggle.
			this.bSaved = false;
		}

		/// <summary>
		/// Same steps as case 1, on the case 2 controls and caseset[1].
		/// </summary>
		private void ckbCase2_Click(object sender, EventArgs e)
		{
			this.cmbC2z1.Enabled = this.ckbCase2.Checked;
			this.cmbC2z2.Enabled = this.ckbCase2.Checked;
			this.cmbC2z3.Enabled = this.ckbCase2.Checked;
			this.cmbC2z4.Enabled = this.ckbCase2.Checked;
			this.picView2.Enabled = this.ckbCase2.Checked;
			this.picView2.BackColor = (this.picView2.Enabled ? Color.White : Color.WhiteSmoke);
			this.cmbC2z1.SelectedIndex = 2;
			this.cmbC2z2.SelectedIndex = 2;
			this.cmbC2z3.SelectedIndex = 2;
			this.cmbC2z4.SelectedIndex = 2;
			this.ps.caseset[1].bEnabled = this.ckbCase2.Checked;
			if (this.ckbCase2.Checked)
			{
				this.ps.caseset[1].bZ1 = 3;
				this.ps.caseset[1].bZ2 = 3;
				this.ps.caseset[1].bZ3 = 3;
				this.ps.caseset[1].bZ4 = 3;
			}
			else
			{
				this.ps.caseset[1].bZ1 = 0;
				this.ps.caseset[1].bZ2 = 0;
				this.ps.caseset[1].bZ3 = 0;
				this.ps.caseset[1].bZ4 = 0;
			}
			this.bSaved = false;
		}

		/// <summary>
		/// Same steps as case 1, on the case 3 controls and caseset[2].
		/// </summary>
		private void ckbCase3_Click(object sender, EventArgs e)
		{
			this.cmbC3z1.Enabled = this.ckbCase3.Checked;
			this.cmbC3z2.Enabled = this.ckbCase3.Checked;
			this.cmbC3z3.Enabled = this.ckbCase3.Checked;
			this.cmbC3z4.Enabled = this.ckbCase3.Checked;
			this.picView3.Enabled = this.ckbCase3.Checked;
			this.picView3.BackColor = (this.picView3.Enabled ? Color.White : Color.WhiteSmoke);
			this.cmbC3z1.SelectedIndex = 2;
			this.cmbC3z2.SelectedIndex = 2;
			this.cmbC3z3.SelectedIndex = 2;
			this.cmbC3z4.SelectedIndex = 2;
			this.ps.caseset[2].bEnabled = this.ckbCase3.Checked;
			if (this.ckbCase3.Checked)
			{
				this.ps.caseset[2].bZ1 = 3;
				this.ps.caseset[2].bZ2 = 3;
				this.ps.caseset[2].bZ3 = 3;
				this.ps.caseset[2].bZ4 = 3;
			}
			else
			{
				this.ps.caseset[2].bZ1 = 0;
				this.ps.caseset[2].bZ2 = 0;
				this.ps.caseset[2].bZ3 = 0;
				this.ps.caseset[2].bZ4 = 0;
			}
			this.bSaved = false;
		}

		/// <summary>
		/// Same steps as case 1, on the case 4 controls and caseset[3].
		/// </summary>
		private void ckbCase4_Click(object sender, EventArgs e)
		{
			this.cmbC4z1.Enabled = this.ckbCase4.Checked;
			this.cmbC4z2.Enabled = this.ckbCase4.Checked;
			this.cmbC4z3.Enabled = this.ckbCase4.Checked;
			this.cmbC4z4.Enabled = this.ckbCase4.Checked;
			this.picView4.Enabled = this.ckbCase4.Checked;
			this.picView4.BackColor = (this.picView4.Enabled ? Color.White : Color.WhiteSmoke);
			this.cmbC4z1.SelectedIndex = 2;
			this.cmbC4z2.SelectedIndex = 2;
			this.cmbC4z3.SelectedIndex = 2;
			this.cmbC4z4.SelectedIndex = 2;
			this.ps.caseset[3].bEnabled = this.ckbCase4.Checked;
			if (this.ckbCase4.Checked)
			{
				this.ps.caseset[3].bZ1 = 3;
				this.ps.caseset[3].bZ2 = 3;
				this.ps.caseset[3].bZ3 = 3;
				this.ps.caseset[3].bZ4 = 3;
			}
			else
			{
				this.ps.caseset[3].bZ1 = 0;
				this.ps.caseset[3].bZ2 = 0;
				this.ps.caseset[3].bZ3 = 0;
				this.ps.caseset[3].bZ4 = 0;
			}
			this.bSaved = false;
		}

		/// <summary>
		/// Shows the project overview dialog built from ps; any exception while building or showing
		/// it is reported in a message box.
		/// </summary>
		private void tsmPreview_Click(object sender, EventArgs e)
		{
			try
			{
				frmPrv frmPrv = new frmPrv(this.ps);
				frmPrv.ShowDialog();
			}
			catch
			{
				MessageBox.Show("项目总览异常！");
			}
		}

		/// <summary>
		/// Sets ps.iGridWidthReal, the real-world size of one grid cell, so that rec fits in
		/// picMain for the current rotation. The horizontal scale is the larger absolute X extent
		/// divided by half the view span minus a 50-pixel margin. The vertical scale depends on
		/// where rec lies relative to zero. The larger of the two scales multiplies ps.iGridWidth.
		/// </summary>
		public void adjustScale(RectangleF rec)
		{
			double dMaxX;
			// dMaxX is the larger of |Left| and |Right|, so the horizontal fit is symmetric about
			// the centre. For example, Left -2000 and Right 1600 give 2000.
			if (Math.Abs((double)rec.Left) > Math.Abs((double)rec.Right))
			{
				dMaxX = (double)Math.Abs(rec.Left);
			}
			else
			{
				dMaxX = (double)Math.Abs(rec.Right);
			}

			double dScaleX;
			double dScaleY;
			int iAngle = this.iRotateAngle;
			// At 90 and -90 degrees, the X extent is fitted to picMain.Height and the Y extent to
			// picMain.Width; at 0 and 180 degrees it is the other way round. For any other angle
			// no branch runs, and iGridWidthReal keeps its earlier value before the rounding
			// below.
			switch (iAngle)
			{
				case 90:
					dScaleX = dMaxX / (double)(this.picMain.Height / 2 - 50);
					// There are three vertical cases. If rec lies wholly at or below zero, |Top|
					// is fitted to 180 pixels. If it spans zero, the larger of |Bottom| over the
					// view span minus 250 and |Top| over 180 is used. Otherwise |Bottom| alone
					// over the view span minus 250 is used.
					if ((double)rec.Bottom <= 0.0 && (double)rec.Top < 0.0)
					{
						dScaleY = Math.Abs(rec.Top) / 180f;
					}
					else if ((double)rec.Bottom > 0.0 && (double)rec.Top <= 0.0)
					{
						dScaleY = Math.Abs(rec.Bottom) / (this.picMain.Width - 250);
						if (dScaleY < Math.Abs(rec.Top) / 180f)
						{
							dScaleY = Math.Abs(rec.Top) / 180f;
						}
					}
					else
					{
						dScaleY = Math.Abs(rec.Bottom) / (this.picMain.Width - 250);
					}
					if (dScaleX < dScaleY)
					{
						dScaleX = dScaleY;
					}
					this.ps.iGridWidthReal = (int)((double)this.ps.iGridWidth * dScaleX);
					break;
				case 180:
					dScaleX = dMaxX / (double)(this.picMain.Width / 2 - 50);
					if ((double)rec.Bottom <= 0.0 && (double)rec.Top < 0.0)
					{
						dScaleY = Math.Abs(rec.Top) / 180f;
					}
					else if ((double)rec.Bottom > 0.0 && (double)rec.Top <= 0.0)
					{
						dScaleY = Math.Abs(rec.Bottom) / (this.picMain.Height - 250);
						if (dScaleY < Math.Abs(rec.Top) / 180f)
						{
							dScaleY = Math.Abs(rec.Top) / 180f;
						}
					}
					else
					{
						dScaleY = Math.Abs(rec.Bottom) / (this.picMain.Height - 250);
					}
					if (dScaleX < dScaleY)
					{
						dScaleX = dScaleY;
					}
					this.ps.iGridWidthReal = (int)((double)this.ps.iGridWidth * dScaleX);
					break;
				case -90:
					dScaleX = dMaxX / (double)(this.picMain.Height / 2 - 50);
					if ((double)rec.Bottom <= 0.0 && (double)rec.Top < 0.0)
					{
						dScaleY = Math.Abs(rec.Top) / 180f;
					}
					else if ((double)rec.Bottom > 0.0 && (double)rec.Top <= 0.0)
					{
						dScaleY = Math.Abs(rec.Bottom) / (this.picMain.Width - 250);
						if (dScaleY < Math.Abs(rec.Top) / 180f)
						{
							dScaleY = Math.Abs(rec.Top) / 180f;
						}
					}
					else
					{
						dScaleY = Math.Abs(rec.Bottom) / (this.picMain.Width - 250);
					}
					if (dScaleX < dScaleY)
					{
						dScaleX = dScaleY;
					}
					this.ps.iGridWidthReal = (int)((double)this.ps.iGridWidth * dScaleX);
					break;
				// Worked example at 0 degrees, with picMain 900 by 650 and rec from X -2000..1600
				// and Y -500..3000. dScaleX = 2000 / 400 = 5. rec spans zero, so dScaleY =
				// max(3000 / 400, 500 / 180) = 7.5. The larger value, 7.5, times an iGridWidth of
				// 100 gives 750.
				case 0:
					dScaleX = dMaxX / (double)(this.picMain.Width / 2 - 50);
					if ((double)rec.Bottom <= 0.0 && (double)rec.Top < 0.0)
					{
						dScaleY = Math.Abs(rec.Top) / 180.0;
					}
					else if ((double)rec.Bottom > 0.0 && (double)rec.Top <= 0.0)
					{
						dScaleY = Math.Abs(rec.Bottom) / (this.picMain.Height - 250);
						if (dScaleY < Math.Abs(rec.Top) / 180f)
						{
							dScaleY = Math.Abs(rec.Top) / 180f;
						}
					}
					else
					{
						dScaleY = Math.Abs(rec.Bottom) / (this.picMain.Height - 250);
					}
					if (dScaleX < dScaleY)
					{
						dScaleX = dScaleY;
					}
					this.ps.iGridWidthReal = (int)((double)this.ps.iGridWidth * dScaleX);
					break;
			}
			// Integer division rounds the result down to a multiple of 5, for example 748 becomes
			// 745. A result below 5 would become 0, so 5 is used as the minimum.
			this.ps.iGridWidthReal = this.ps.iGridWidthReal / 5 * 5;
			if (this.ps.iGridWidthReal == 0)
			{
				this.ps.iGridWidthReal = 5;
			}
		}

		/// <summary>
		/// Entering a pan button sets picMain's cursor back to the arrow, whatever the active tool;
		/// the next three handlers do the same for the other buttons.
		/// </summary>
		private void btLeft_MouseEnter(object sender, EventArgs e)
		{
			this.picMain.Cursor = Cursors.Arrow;
		}

		private void btUp_MouseEnter(object sender, EventArgs e)
		{
			this.picMain.Cursor = Cursors.Arrow;
		}

		private void btRight_MouseEnter(object sender, EventArgs e)
		{
			this.picMain.Cursor = Cursors.Arrow;
		}

		private void btDown_MouseEnter(object sender, EventArgs e)
		{
			this.picMain.Cursor = Cursors.Arrow;
		}

		/// <summary>
		/// Shows the help window modally.
		/// </summary>
		private void tsnmHelp_Click(object sender, EventArgs e)
		{
			help help = new help();
			help.ShowDialog();
		}

		/// <summary>
		/// Resets all per-session state: new project objects, field set 0 as the current one, empty
		/// point buffers, the tool, the view centres, the status flags and the edit lists.
		/// ps.alFieldSets must hold at least one entry. The alSelected, alCopied and alEdit lists
		/// must already exist, because they are cleared rather than created here.
		/// </summary>
		private void InitialUserData()
		{
			this.ps = new ProjectSerialize();
			this.psUpdate = new ProjectSerialize();
			this.psScan = new ProjectSerialize();
			this.iCurrentFieldSet = 0;
			this.fsCurrent = (FieldSet)this.ps.alFieldSets[this.iCurrentFieldSet];
			// Every point buffer has Program.iPointCount entries, so code that walks them in
			// parallel can use one index for all of them.
			this.pProtectField = new PointF[Program.iPointCount];
			this.pProtectAll = new PointF[Program.iPointCount];
			this.pAlarmField = new PointF[Program.iPointCount];
			this.pAlarmAll = new PointF[Program.iPointCount];
			this.pProtectZone3 = new PointF[Program.iPointCount];
			this.pProtectZone3All = new PointF[Program.iPointCount];
			this.ptsReal = new PointF[Program.iPointCount];
			this.ptsScan = new PointF[Program.iPointCount];
			this.ptsScanScreen = new PointF[Program.iPointCount];
			this.recSelected = default(RectangleF);
			this.iFieldSelected = 0;
			this.iCommunictionMode = 0;
			// Tool -1 matches none of the tool cases, so picMain shows the arrow cursor until a
			// tool is chosen.
			this.iToolType = -1;
			this.iShowAllPoints = 1;
			// Both view origins come from the control sizes at the time of the call: horizontally
			// centred and 200 pixels above the bottom edge. A later resize does not move them.
			this.iScanCenterX = this.picScan.Width / 2;
			this.iScanCenterY = this.picScan.Height - 200;
			this.iCenterX = this.picMain.Width / 2;
			this.iCenterY = this.picMain.Height - 200; 
			this.bSaved = false;
			this.bHaveRead = false;
			this.bPointsEdited = false;
			this.bOn = false;
			this.bOff = false;
			this.bAlarm = false;
			this.bRst = false;
			this.bNoZone = false;
			this.bZone1 = false;
			this.bZone2 = false;
			this.bZone3 = false;
			this.bZone4 = false;
			this.bZone5 = false;
			this.bZone6 = false;
			this.bZone7 = false;
			this.bZone8 = false;
			this.bZone9 = false;
			this.bZone10 = false;
			this.bZone11 = false;
			this.bZone12 = false;
			this.bZone13 = false;
			this.bZone14 = false;
			this.bZone15 = false;
			this.bZone16 = false;
			this.bOSSDerr = false;
			this.bCommunicating = false;
			this.bConfig = false;
			this.bEDMerr = false;
			this.bSystemErr = false;
			this.bDirty = false;
			this.bDone = false;
			this.bShow = false;
			this.bOverTime = false;
			this.bUsbOut = false;
			this.bCancel = false;
			this.iProgressValue = 0;
			this.strContent = "";
			this.strTranslateResult = "";
			this.iCount = 0;
			this.iSendCount = 0;
			this.iTimesToBreak = 0;
			this.strCurDevName = "";
			this.strCurDevType = "";
			this.strCurDevDescription = "";
			this.alSelected.Clear();
			this.alCopied.Clear();
			this.alEdit1.Clear();
			this.alEdit2.Clear();
			this.alEdit3.Clear();
			this.alEdit4.Clear();
			this.alEdit5.Clear();
			this.alEdit6.Clear();
			this.alEdit7.Clear();
			this.alEdit8.Clear();
			this.alEdit9.Clear();
			this.alEdit10.Clear();
			this.alEdit11.Clear();
			this.alEdit12.Clear();
			this.alEdit13.Clear();
			this.alEdit14.Clear();
			this.alEdit15.Clear();
			this.alEdit16.Clear();
			// Each of the 16 edit step cursors starts at -1, matching the emptied alEdit lists
			// with no current step.
			this.iCurrentStep1 = -1;
			this.iCurrentStep2 = -1;
			this.iCurrentStep3 = -1;
			this.iCurrentStep4 = -1;
			this.iCurrentStep5 = -1;
			this.iCurrentStep6 = -1;
			this.iCurrentStep7 = -1;
			this.iCurrentStep8 = -1;
			this.iCurrentStep9 = -1;
			this.iCurrentStep10 = -1;
			this.iCurrentStep11 = -1;
			this.iCurrentStep12 = -1;
			this.iCurrentStep13 = -1;
			this.iCurrentStep14 = -1;
			this.iCurrentStep15 = -1;
			this.iCurrentStep16 = -1;
		}

		/// <summary>
		/// Marks all 16 case previews plus the main and scan views for repaint; each control
		/// redraws in its own Paint handler.
		/// </summary>
		private void AllViewWindowsRefresh()
		{
			this.picView1.Invalidate();
			this.picView2.Invalidate();
			this.picView3.Invalidate();
			this.picView4.Invalidate();
			this.picView5.Invalidate();
			this.picView6.Invalidate();
			this.picView7.Invalidate();
			this.picView8.Invalidate();
			this.picView9.Invalidate();
			this.picView10.Invalidate();
			this.picView11.Invalidate();
			this.picView12.Invalidate();
			this.picView13.Invalidate();
			this.picView14.Invalidate();
			this.picView15.Invalidate();
			this.picView16.Invalidate();
			this.picMain.Invalidate();
			this.picScan.Invalidate();
		}

		/// <summary>
		/// Same steps as case 1, on the case 5 controls and caseset[4].
		/// </summary>
		private void ckbCase5_Click(object sender, EventArgs e)
		{
			this.cmbC5z1.Enabled = this.ckbCase5.Checked;
			this.cmbC5z2.Enabled = this.ckbCase5.Checked;
			this.cmbC5z3.Enabled = this.ckbCase5.Checked;
			this.cmbC5z4.Enabled = this.ckbCase5.Checked;
			this.picView5.Enabled = this.ckbCase5.Checked;
			this.picView5.BackColor = (this.picView5.Enabled ? Color.White : Color.WhiteSmoke);
			this.cmbC5z1.SelectedIndex = 2;
			this.cmbC5z2.SelectedIndex = 2;
			this.cmbC5z3.SelectedIndex = 2;
			this.cmbC5z4.SelectedIndex = 2;
			this.ps.caseset[4].bEnabled = this.ckbCase5.Checked;
			if (this.ckbCase5.Checked)
			{
				this.ps.caseset[4].bZ1 = 3;
				this.ps.caseset[4].bZ2 = 3;
				this.ps.caseset[4].bZ3 = 3;
				this.ps.caseset[4].bZ4 = 3;
			}
			else
			{
				this.ps.caseset[4].bZ1 = 0;
				this.ps.caseset[4].bZ2 = 0;
				this.ps.caseset[4].bZ3 = 0;
				this.ps.caseset[4].bZ4 = 0;
			}
			this.bSaved = false;
		}

		/// <summary>
		/// Same steps as case 1, on the case 6 controls and caseset[5].
		/// </summary>
		private void ckbCase6_Click(object sender, EventArgs e)
		{
			this.cmbC6z1.Enabled = this.ckbCase6.Checked;
			this.cmbC6z2.Enabled = this.ckbCase6.Checked;
			this.cmbC6z3.Enabled = this.ckbCase6.Checked;
			this.cmbC6z4.Enabled = this.ckbCase6.Checked;
			this.picView6.Enabled = this.ckbCase6.Checked;
			this.picView6.BackColor = (this.picView6.Enabled ? Color.White : Color.WhiteSmoke);
			this.cmbC6z1.SelectedIndex = 2;
			this.cmbC6z2.SelectedIndex = 2;
			this.cmbC6z3.SelectedIndex = 2;
			this.cmbC6z4.SelectedIndex = 2;
			this.ps.caseset[5].bEnabled = this.ckbCase6.Checked;
			if (this.ckbCase6.Checked)
			{
				this.ps.caseset[5].bZ1 = 3;
				this.ps.caseset[5].bZ2 = 3;
				this.ps.caseset[5].bZ3 = 3;
				this.ps.caseset[5].bZ4 = 3;
			}
			else
			{
				this.ps.caseset[5].bZ1 = 0;
				this.ps.caseset[5].bZ2 = 0;
				this.ps.caseset[5].bZ3 = 0;
				this.ps.caseset[5].bZ4 = 0;
			}
			this.bSaved = false;
		}

		/// <summary>
		/// Same steps as case 1, on the case 7 controls and caseset[6].
		/// </summary>
		private void ckbCase7_Click(object sender, EventArgs e)
		{
			this.cmbC7z1.Enabled = this.ckbCase7.Checked;
			this.cmbC7z2.Enabled = this.ckbCase7.Checked;
			this.cmbC7z3.Enabled = this.ckbCase7.Checked;
			this.cmbC7z4.Enabled = this.ckbCase7.Checked;
			this.picView7.Enabled = this.ckbCase7.Checked;
			this.picView7.BackColor = (this.picView7.Enabled ? Color.White : Color.WhiteSmoke);
			this.cmbC7z1.SelectedIndex = 2;
			this.cmbC7z2.SelectedIndex = 2;
			this.cmbC7z3.SelectedIndex = 2;
			this.cmbC7z4.SelectedIndex = 2;
			this.ps.caseset[6].bEnabled = this.ckbCase7.Checked;
			if (this.ckbCase7.Checked)
			{
				this.ps.caseset[6].bZ1 = 3;
				this.ps.caseset[6].bZ2 = 3;
				this.ps.caseset[6].bZ3 = 3;
				this.ps.caseset[6].bZ4 = 3;
			}
			else
			{
				this.ps.caseset[6].bZ1 = 0;
				this.ps.caseset[6].bZ2 = 0;
				this.ps.caseset[6].bZ3 = 0;
				this.ps.caseset[6].bZ4 = 0;
			}
			this.bSaved = false;
		}

		/// <summary>
		/// Same steps as case 1, on the case 8 controls and caseset[7].
		/// </summary>
		private void ckbCase8_Click(object sender, EventArgs e)
		{
			this.cmbC8z1.Enabled = this.ckbCase8.Checked;
			this.cmbC8z2.Enabled = this.ckbCase8.Checked;
			this.cmbC8z3.Enabled = this.ckbCase8.Checked;
			this.cmbC8z4.Enabled = this.ckbCase8.Checked;
			this.picView8.Enabled = this.ckbCase8.Checked;
			this.picView8.BackColor = (this.picView8.Enabled ? Color.White : Color.WhiteSmoke);
			this.cmbC8z1.SelectedIndex = 2;
			this.cmbC8z2.SelectedIndex = 2;
			this.cmbC8z3.SelectedIndex = 2;
			this.cmbC8z4.SelectedIndex = 2;
			this.ps.caseset[7].bEnabled = this.ckbCase8.Checked;
			if (this.ckbCase8.Checked)
			{
				this.ps.caseset[7].bZ1 = 3;
				this.ps.caseset[7].bZ2 = 3;
				this.ps.caseset[7].bZ3 = 3;
				this.ps.caseset[7].bZ4 = 3;
			}
			else
			{
				this.ps.caseset[7].bZ1 = 0;
				this.ps.caseset[7].bZ2 = 0;
				this.ps.caseset[7].bZ3 = 0;
				this.ps.caseset[7].bZ4 = 0;
			}
			this.bSaved = false;
		}

		/// <summary>
		/// Same steps as case 1, on the case 9 controls and caseset[8].
		/// </summary>
		private void ckbCase9_Click(object sender, EventArgs e)
		{
			this.cmbC9z1.Enabled = this.ckbCase9.Checked;
			this.cmbC9z2.Enabled = this.ckbCase9.Checked;
			this.cmbC9z3.Enabled = this.ckbCase9.Checked;
			this.cmbC9z4.Enabled = this.ckbCase9.Checked;
			this.picView9.Enabled = this.ckbCase9.Checked;
			this.picView9.BackColor = (this.picView9.Enabled ? Color.White : Color.WhiteSmoke);
			this.cmbC9z1.SelectedIndex = 2;
			this.cmbC9z2.SelectedIndex = 2;
			this.cmbC9z3.SelectedIndex = 2;
			this.cmbC9z4.SelectedIndex = 2;
			this.ps.caseset[8].bEnabled = this.ckbCase9.Checked;
			if (this.ckbCase9.Checked)
			{
				this.ps.caseset[8].bZ1 = 3;
				this.ps.caseset[8].bZ2 = 3;
				this.ps.caseset[8].bZ3 = 3;
				this.ps.caseset[8].bZ4 = 3;
			}
			else
			{
				this.ps.caseset[8].bZ1 = 0;
				this.ps.caseset[8].bZ2 = 0;
				this.ps.caseset[8].bZ3 = 0;
				this.ps.caseset[8].bZ4 = 0;
			}
			this.bSaved = false;
		}

		/// <summary>
		/// Same steps as case 1, on the case 10 controls and caseset[9].
		/// </summary>
		private void ckbCase10_Click(object sender, EventArgs e)
		{
			this.cmbC10z1.Enabled = this.ckbCase10.Checked;
			this.cmbC10z2.Enabled = this.ckbCase10.Checked;
			this.cmbC10z3.Enabled = this.ckbCase10.Checked;
			this.cmbC10z4.Enabled = this.ckbCase10.Checked;
			this.picView10.Enabled = this.ckbCase10.Checked;
			this.picView10.BackColor = (this.picView10.Enabled ? Color.White : Color.WhiteSmoke);
			this.cmbC10z1.SelectedIndex = 2;
			this.cmbC10z2.SelectedIndex = 2;
			this.cmbC10z3.SelectedIndex = 2;
			this.cmbC10z4.SelectedIndex = 2;
			this.ps.caseset[9].bEnabled = this.ckbCase10.Checked;
			if (this.ckbCase10.Checked)
			{
				this.ps.caseset[9].bZ1 = 3;
				this.ps.caseset[9].bZ2 = 3;
				this.ps.caseset[9].bZ3 = 3;
				this.ps.caseset[9].bZ4 = 3;
			}
			else
			{
				this.ps.caseset[9].bZ1 = 0;
				this.ps.caseset[9].bZ2 = 0;
				this.ps.caseset[9].bZ3 = 0;
				this.ps.caseset[9].bZ4 = 0;
			}
			this.bSaved = false;
		}

		/// <summary>
		/// Same steps as case 1, on the case 11 controls and caseset[10].
		/// </summary>
		private void ckbCase11_Click(object sender, EventArgs e)
		{
			this.cmbC11z1.Enabled = this.ckbCase11.Checked;
			this.cmbC11z2.Enabled = this.ckbCase11.Checked;
			this.cmbC11z3.Enabled = this.ckbCase11.Checked;
			this.cmbC11z4.Enabled = this.ckbCase11.Checked;
			this.picView11.Enabled = this.ckbCase11.Checked;
			this.picView11.BackColor = (this.picView11.Enabled ? Color.White : Color.WhiteSmoke);
			this.cmbC11z1.SelectedIndex = 2;
			this.cmbC11z2.SelectedIndex = 2;
			this.cmbC11z3.SelectedIndex = 2;
			this.cmbC11z4.SelectedIndex = 2;
			this.ps.caseset[10].bEnabled = this.ckbCase11.Checked;
			if (this.ckbCase11.Checked)
			{
				this.ps.caseset[10].bZ1 = 3;
				this.ps.caseset[10].bZ2 = 3;
				this.ps.caseset[10].bZ3 = 3;
				this.ps.caseset[10].bZ4 = 3;
			}
			else
			{
				this.ps.caseset[10].bZ1 = 0;
				this.ps.caseset[10].bZ2 = 0;
				this.ps.caseset[10].bZ3 = 0;
				this.ps.caseset[10].bZ4 = 0;
			}
			this.bSaved = false;
		}

		/// <summary>
		/// Same steps as case 1, on the case 12 controls and caseset[11].
		/// </summary>
		private void ckbCase12_Click(object sender, EventArgs e)
		{
			this.cmbC12z1.Enabled = this.ckbCase12.Checked;
			this.cmbC12z2.Enabled = this.ckbCase12.Checked;
			this.cmbC12z3.Enabled = this.ckbCase12.Checked;
			this.cmbC12z4.Enabled = this.ckbCase12.Checked;
			this.picView12.Enabled = this.ckbCase12.Checked;
			this.picView12.BackColor = (this.picView12.Enabled ? Color.White : Color.WhiteSmoke);
			this.cmbC12z1.SelectedIndex = 2;
			this.cmbC12z2.SelectedIndex = 2;
			this.cmbC12z3.SelectedIndex = 2;
			this.cmbC12z4.SelectedIndex = 2;
			this.ps.caseset[11].bEnabled = this.ckbCase12.Checked;
			if (this.ckbCase12.Checked)
			{
				this.ps.caseset[11].bZ1 = 3;
				this.ps.caseset[11].bZ2 = 3;
				this.ps.caseset[11].bZ3 = 3;
				this.ps.caseset[11].bZ4 = 3;
			}
			else
			{
				this.ps.caseset[11].bZ1 = 0;
				this.ps.caseset[11].bZ2 = 0;
				this.ps.caseset[11].bZ3 = 0;
				this.ps.caseset[11].bZ4 = 0;
			}
			this.bSaved = false;
		}

		/// <summary>
		/// Same steps as case 1, on the case 13 controls and caseset[12].
		/// </summary>
		private void ckbCase13_Click(object sender, EventArgs e)
		{
			this.cmbC13z1.Enabled = this.ckbCase13.Checked;
			this.cmbC13z2.Enabled = this.ckbCase13.Checked;
			this.cmbC13z3.Enabled = this.ckbCase13.Checked;
			this.cmbC13z4.Enabled = this.ckbCase13.Checked;
			this.picView13.Enabled = this.ckbCase13.Checked;
			this.picView13.BackColor = (this.picView13.Enabled ? Color.White : Color.WhiteSmoke);
			this.cmbC13z1.SelectedIndex = 2;
			this.cmbC13z2.SelectedIndex = 2;
			this.cmbC13z3.SelectedIndex = 2;
			this.cmbC13z4.SelectedIndex = 2;
			this.ps.caseset[12].bEnabled = this.ckbCase13.Checked;
			if (this.ckbCase13.Checked)
			{
				this.ps.caseset[12].bZ1 = 3;
				this.ps.caseset[12].bZ2 = 3;
				this.ps.caseset[12].bZ3 = 3;
				this.ps.caseset[12].bZ4 = 3;
			}
			else
			{
				this.ps.caseset[12].bZ1 = 0;
				this.ps.caseset[12].bZ2 = 0;
				this.ps.caseset[12].bZ3 = 0;
				this.ps.caseset[12].bZ4 = 0;
			}
			this.bSaved = false;
		}

		/// <summary>
		/// Same steps as case 1, on the case 14 controls and caseset[13].
		/// </summary>
		private void ckbCase14_Click(object sender, EventArgs e)
		{
			this.cmbC14z1.Enabled = this.ckbCase14.Checked;
			this.cmbC14z2.Enabled = this.ckbCase14.Checked;
			this.cmbC14z3.Enabled = this.ckbCase14.Checked;
			this.cmbC14z4.Enabled = this.ckbCase14.Checked;
			this.picView14.Enabled = this.ckbCase14.Checked;
			this.picView14.BackColor = (this.picView14.Enabled ? Color.White : Color.WhiteSmoke);
			this.cmbC14z1.SelectedIndex = 2;
			this.cmbC14z2.SelectedIndex = 2;
			this.cmbC14z3.SelectedIndex = 2;
			this.cmbC14z4.SelectedIndex = 2;
			this.ps.caseset[13].bEnabled = this.ckbCase14.Checked;
			if (this.ckbCase14.Checked)
			{
				this.ps.caseset[13].bZ1 = 3;
				this.ps.caseset[13].bZ2 = 3;
				this.ps.caseset[13].bZ3 = 3;
				this.ps.caseset[13].bZ4 = 3;
			}
			else
			{
				this.ps.caseset[13].bZ1 = 0;
				this.ps.caseset[13].bZ2 = 0;
				this.ps.caseset[13].bZ3 = 0;
				this.ps.caseset[13].bZ4 = 0;
			}
			this.bSaved = false;
		}
	}
}
