using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace PRIVITIA
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Picking the rectangle tool resets every drawing anchor and selection, so a half-finished
		/// line or arc from another tool cannot attach to the new shape.
		/// </summary>
		private void tsbRectangle_Click(object sender, EventArgs e)
		{
			this.iToolType = 4;
			this.alSelected.Clear();
			this.InitTools();
			this.pNow = PointF.Empty;
			this.pNext = PointF.Empty;
			this.pStart = PointF.Empty;
			this.pEnd = PointF.Empty;
			this.iNoEnd = 0;
			this.iNoStart = 0;
			this.pMoveStart = PointF.Empty;
			this.pPieStart = PointF.Empty;
			this.pPieEnd = PointF.Empty;
			this.picMain.Invalidate();
			frmRectangle frmRect = new frmRectangle(this.iFieldSelected, this.iDeviceType);
			if (frmRect.ShowDialog() == DialogResult.OK)
			{
				double dLength = Convert.ToDouble(frmRect.txtLength.Text);
				double dLeft = Convert.ToDouble(frmRect.txtLeft.Text);
				double dRight = Convert.ToDouble(frmRect.txtRight.Text);
				PointF[] pCorners = new PointF[4];
				// Corners run from the right edge at the origin line, up to the far edge, across
				// to the left and back, in device units. The left width is negated so it lies on
				// the negative X side.
				pCorners[0] = this.PhysicsToScreen(new PointF((float)dRight, 0f));
				pCorners[1] = this.PhysicsToScreen(new PointF((float)dRight, (float)dLength));
				pCorners[2] = this.PhysicsToScreen(new PointF((float)(-dLeft), (float)dLength));
				pCorners[3] = this.PhysicsToScreen(new PointF((float)(-dLeft), 0f));
				if (this.iFieldSelected == 0)
				{
					// A fresh array replaces the zone, so the rectangle discards every point
					// previously drawn in this zone rather than merging with it.
					this.pProtectField = new PointF[Program.iPointCount];
					for (int i = 0; i < 4; i++)
					{
						// Index = (angle + 45) / resolution; with a resolution of 0.5, a corner at
						// 90 degrees lands in slot 270. The other slots stay PointF.Empty, so the
						// array holds only the four corners at their angular positions.
						int iID = (int)((this.getAngel(pCorners[i].X, pCorners[i].Y) + 45.0) * 100.0 / (Program.dAngleResolution * 100.0));
						this.pProtectField[iID] = pCorners[i];
					}
				}
				else if (this.iFieldSelected == 1)
				{
					this.pAlarmField = new PointF[Program.iPointCount];
					for (int i = 0; i < 4; i++)
					{
						int iID = (int)((this.getAngel(pCorners[i].X, pCorners[i].Y) + 45.0) * 100.0 / (Program.dAngleResolution * 100.0));
						this.pAlarmField[iID] = pCorners[i];
					}
				}
				else if (this.iFieldSelected == 2)
				{
					this.pProtectZone3 = new PointF[Program.iPointCount];
					for (int i = 0; i < 4; i++)
					{
						int iID = (int)((this.getAngel(pCorners[i].X, pCorners[i].Y) + 45.0) * 100.0 / (Program.dAngleResolution * 100.0));
						this.pProtectZone3[iID] = pCorners[i];
					}
				}
				// With no field set active, the method returns before the toolbar button is
				// unchecked, and no undo step is recorded.
				if (this.iCurrentFieldSet == -1)
				{
					return;
				}
				// The rectangle is recorded as one undo step. It is serialized into the current
				// field set first so the saved step holds the new shape.
				this.bPointsEdited = true;
				this.SerializeNow();
				this.saveRedoOrUndoStep();
				this.bSaved = false;
			}
			this.tsbRectangle.Checked = false;
		}

		/// <summary>
		/// Opens the point editor on the selected zone. The dialog gets physical coordinates plus
		/// the live screen array, and its own undo steps are spliced into the history of the active
		/// field set.
		/// </summary>
		private void tsbEdit_Click(object sender, EventArgs e)
		{
			PointF[] pField = new PointF[Program.iPointCount];
			PointF[] pField2;
			if (this.iFieldSelected == 0)
			{
				for (int i = 0; i < Program.iPointCount; i++)
				{
					pField[i] = this.ScreenToPhysics(this.pProtectField[i]);
				}
				pField2 = this.pProtectField;
			}
			else if (this.iFieldSelected == 1)
			{
				for (int i = 0; i < Program.iPointCount; i++)
				{
					pField[i] = this.ScreenToPhysics(this.pAlarmField[i]);
				}
				pField2 = this.pAlarmField;
			}
			else
			{
				for (int i = 0; i < Program.iPointCount; i++)
				{
					pField[i] = this.ScreenToPhysics(this.pProtectZone3[i]);
				}
				pField2 = this.pProtectZone3;
			}
			frmMain.EditStep editStep = default(frmMain.EditStep);
			editStep.pProtect = new PointF[Program.iPointCount];
			frmEdit frmEdit = new frmEdit(ref pField, ref pField2, this);
			if (frmEdit.ShowDialog() == DialogResult.OK && frmEdit.bEdited)
			{
				this.bPointsEdited = true;
				// Leaving here skips the cleanup below, so the selection stays and the Edit button
				// stays checked.
				if (this.iCurrentFieldSet == -1)
				{
					return;
				}
				if (this.iCurrentFieldSet == 0)
				{
					// Steps after the current position are discarded first, as in any linear undo
					// history, so the editor's steps follow the point the user had reached.
					for (int i = this.alEdit1.Count - 1; i > this.iCurrentStep1; i--)
					{
						this.alEdit1.RemoveAt(i);
					}
					this.alEdit1.AddRange(frmEdit.alEdit);
					// The editor's current step is taken relative to the start of its appended
					// block. For example, 5 entries, 3 appended and iCurstep 1 give 5 - 3 + 1 = 3.
					this.iCurrentStep1 = this.alEdit1.Count - frmEdit.alEdit.Count + frmEdit.iCurstep;
					// Button states: nothing recorded disables both; position -1 means all undone,
					// so only redo is possible; the last index means only undo; anywhere between
					// enables both.
					if (this.alEdit1.Count == 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = false;
					}
					else if (this.iCurrentStep1 == -1 && this.alEdit1.Count > 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = true;
					}
					else if (this.iCurrentStep1 == this.alEdit1.Count - 1 && this.alEdit1.Count > 0)
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = false;
					}
					else
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = true;
					}
				}
				else if (this.iCurrentFieldSet == 1)
				{
					for (int i = this.alEdit2.Count - 1; i > this.iCurrentStep2; i--)
					{
						this.alEdit2.RemoveAt(i);
					}
					this.alEdit2.AddRange(frmEdit.alEdit);
					this.iCurrentStep2 = this.alEdit2.Count - frmEdit.alEdit.Count + frmEdit.iCurstep;
					if (this.alEdit2.Count == 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = false;
					}
					else if (this.iCurrentStep2 == -1 && this.alEdit2.Count > 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = true;
					}
					else if (this.iCurrentStep2 == this.alEdit2.Count - 1 && this.alEdit2.Count > 0)
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = false;
					}
					else
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = true;
					}
				}
				else if (this.iCurrentFieldSet == 2)
				{
					for (int i = this.alEdit3.Count - 1; i > this.iCurrentStep3; i--)
					{
						this.alEdit3.RemoveAt(i);
					}
					this.alEdit3.AddRange(frmEdit.alEdit);
					this.iCurrentStep3 = this.alEdit3.Count - frmEdit.alEdit.Count + frmEdit.iCurstep;
					if (this.alEdit3.Count == 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = false;
					}
					else if (this.iCurrentStep3 == -1 && this.alEdit3.Count > 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = true;
					}
					else if (this.iCurrentStep3 == this.alEdit3.Count - 1 && this.alEdit3.Count > 0)
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = false;
					}
					else
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = true;
					}
				}
				else if (this.iCurrentFieldSet == 3)
				{
					for (int i = this.alEdit4.Count - 1; i > this.iCurrentStep4; i--)
					{
						this.alEdit4.RemoveAt(i);
					}
					this.alEdit4.AddRange(frmEdit.alEdit);
					this.iCurrentStep4 = this.alEdit4.Count - frmEdit.alEdit.Count + frmEdit.iCurstep;
					if (this.alEdit4.Count == 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = false;
					}
					else if (this.iCurrentStep4 == -1 && this.alEdit4.Count > 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = true;
					}
					else if (this.iCurrentStep4 == this.alEdit4.Count - 1 && this.alEdit4.Count > 0)
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = false;
					}
					else
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = true;
					}
				}
				else if (this.iCurrentFieldSet == 4)
				{
					for (int i = this.alEdit5.Count - 1; i > this.iCurrentStep5; i--)
					{
						this.alEdit5.RemoveAt(i);
					}
					this.alEdit5.AddRange(frmEdit.alEdit);
					this.iCurrentStep5 = this.alEdit5.Count - frmEdit.alEdit.Count + frmEdit.iCurstep;
					if (this.alEdit5.Count == 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = false;
					}
					else if (this.iCurrentStep5 == -1 && this.alEdit5.Count > 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = true;
					}
					else if (this.iCurrentStep5 == this.alEdit5.Count - 1 && this.alEdit5.Count > 0)
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = false;
					}
					else
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = true;
					}
				}
				else if (this.iCurrentFieldSet == 5)
				{
					for (int i = this.alEdit6.Count - 1; i > this.iCurrentStep6; i--)
					{
						this.alEdit6.RemoveAt(i);
					}
					this.alEdit6.AddRange(frmEdit.alEdit);
					this.iCurrentStep6 = this.alEdit6.Count - frmEdit.alEdit.Count + frmEdit.iCurstep;
					if (this.alEdit6.Count == 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = false;
					}
					else if (this.iCurrentStep6 == -1 && this.alEdit6.Count > 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = true;
					}
					else if (this.iCurrentStep6 == this.alEdit6.Count - 1 && this.alEdit6.Count > 0)
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = false;
					}
					else
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = true;
					}
				}
				// Field sets 6 to 15 follow the same splice-and-enable rule as 0 to 5, one history
				// list and step counter per set.
				switch (this.iCurrentFieldSet)
				{
				case 6:
					for (int i = this.alEdit7.Count - 1; i > this.iCurrentStep7; i--)
					{
						this.alEdit7.RemoveAt(i);
					}
					this.alEdit7.AddRange(frmEdit.alEdit);
					this.iCurrentStep7 = this.alEdit7.Count - frmEdit.alEdit.Count + frmEdit.iCurstep;
					if (this.alEdit7.Count == 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = false;
					}
					else if (this.iCurrentStep7 == -1 && this.alEdit7.Count > 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = true;
					}
					else if (this.iCurrentStep7 == this.alEdit7.Count - 1 && this.alEdit7.Count > 0)
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = false;
					}
					else
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = true;
					}
					break;
				case 7:
					for (int i = this.alEdit8.Count - 1; i > this.iCurrentStep8; i--)
					{
						this.alEdit8.RemoveAt(i);
					}
					this.alEdit8.AddRange(frmEdit.alEdit);
					this.iCurrentStep8 = this.alEdit8.Count - frmEdit.alEdit.Count + frmEdit.iCurstep;
					if (this.alEdit8.Count == 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = false;
					}
					else if (this.iCurrentStep8 == -1 && this.alEdit8.Count > 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = true;
					}
					else if (this.iCurrentStep8 == this.alEdit8.Count - 1 && this.alEdit8.Count > 0)
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = false;
					}
					else
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = true;
					}
					break;
				case 8:
					for (int i = this.alEdit9.Count - 1; i > this.iCurrentStep9; i--)
					{
						this.alEdit9.RemoveAt(i);
					}
					this.alEdit9.AddRange(frmEdit.alEdit);
					this.iCurrentStep9 = this.alEdit9.Count - frmEdit.alEdit.Count + frmEdit.iCurstep;
					if (this.alEdit9.Count == 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = false;
					}
					else if (this.iCurrentStep9 == -1 && this.alEdit9.Count > 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = true;
					}
					else if (this.iCurrentStep9 == this.alEdit9.Count - 1 && this.alEdit9.Count > 0)
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = false;
					}
					else
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = true;
					}
					break;
				case 9:
					for (int i = this.alEdit10.Count - 1; i > this.iCurrentStep10; i--)
					{
						this.alEdit10.RemoveAt(i);
					}
					this.alEdit10.AddRange(frmEdit.alEdit);
					this.iCurrentStep10 = this.alEdit10.Count - frmEdit.alEdit.Count + frmEdit.iCurstep;
					if (this.alEdit10.Count == 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = false;
					}
					else if (this.iCurrentStep10 == -1 && this.alEdit10.Count > 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = true;
					}
					else if (this.iCurrentStep10 == this.alEdit10.Count - 1 && this.alEdit10.Count > 0)
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = false;
					}
					else
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = true;
					}
					break;
				case 10:
					for (int i = this.alEdit11.Count - 1; i > this.iCurrentStep11; i--)
					{
						this.alEdit11.RemoveAt(i);
					}
					this.alEdit11.AddRange(frmEdit.alEdit);
					this.iCurrentStep11 = this.alEdit11.Count - frmEdit.alEdit.Count + frmEdit.iCurstep;
					if (this.alEdit11.Count == 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = false;
					}
					else if (this.iCurrentStep11 == -1 && this.alEdit11.Count > 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = true;
					}
					else if (this.iCurrentStep11 == this.alEdit11.Count - 1 && this.alEdit11.Count > 0)
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = false;
					}
					else
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = true;
					}
					break;
				case 11:
					for (int i = this.alEdit12.Count - 1; i > this.iCurrentStep12; i--)
					{
						this.alEdit12.RemoveAt(i);
					}
					this.alEdit12.AddRange(frmEdit.alEdit);
					this.iCurrentStep12 = this.alEdit12.Count - frmEdit.alEdit.Count + frmEdit.iCurstep;
					if (this.alEdit12.Count == 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = false;
					}
					else if (this.iCurrentStep12 == -1 && this.alEdit12.Count > 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = true;
					}
					else if (this.iCurrentStep12 == this.alEdit12.Count - 1 && this.alEdit12.Count > 0)
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = false;
					}
					else
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = true;
					}
					break;
				case 12:
					for (int i = this.alEdit13.Count - 1; i > this.iCurrentStep13; i--)
					{
						this.alEdit13.RemoveAt(i);
					}
					this.alEdit13.AddRange(frmEdit.alEdit);
					this.iCurrentStep13 = this.alEdit13.Count - frmEdit.alEdit.Count + frmEdit.iCurstep;
					if (this.alEdit13.Count == 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = false;
					}
					else if (this.iCurrentStep13 == -1 && this.alEdit13.Count > 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = true;
					}
					else if (this.iCurrentStep13 == this.alEdit13.Count - 1 && this.alEdit13.Count > 0)
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = false;
					}
					else
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = true;
					}
					break;
				case 13:
					for (int i = this.alEdit14.Count - 1; i > this.iCurrentStep14; i--)
					{
						this.alEdit14.RemoveAt(i);
					}
					this.alEdit14.AddRange(frmEdit.alEdit);
					this.iCurrentStep14 = this.alEdit14.Count - frmEdit.alEdit.Count + frmEdit.iCurstep;
					if (this.alEdit14.Count == 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = false;
					}
					else if (this.iCurrentStep14 == -1 && this.alEdit14.Count > 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = true;
					}
					else if (this.iCurrentStep14 == this.alEdit14.Count - 1 && this.alEdit14.Count > 0)
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = false;
					}
					else
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = true;
					}
					break;
				case 14:
					for (int i = this.alEdit15.Count - 1; i > this.iCurrentStep15; i--)
					{
						this.alEdit15.RemoveAt(i);
					}
					this.alEdit15.AddRange(frmEdit.alEdit);
					this.iCurrentStep15 = this.alEdit15.Count - frmEdit.alEdit.Count + frmEdit.iCurstep;
					if (this.alEdit15.Count == 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = false;
					}
					else if (this.iCurrentStep15 == -1 && this.alEdit15.Count > 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = true;
					}
					else if (this.iCurrentStep15 == this.alEdit15.Count - 1 && this.alEdit15.Count > 0)
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = false;
					}
					else
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = true;
					}
					break;
				case 15:
					for (int i = this.alEdit16.Count - 1; i > this.iCurrentStep16; i--)
					{
						this.alEdit16.RemoveAt(i);
					}
					this.alEdit16.AddRange(frmEdit.alEdit);
					this.iCurrentStep16 = this.alEdit16.Count - frmEdit.alEdit.Count + frmEdit.iCurstep;
					if (this.alEdit16.Count == 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = false;
					}
					else if (this.iCurrentStep16 == -1 && this.alEdit16.Count > 0)
					{
						this.tsbUndo.Enabled = false;
						this.tsbRedo.Enabled = true;
					}
					else if (this.iCurrentStep16 == this.alEdit16.Count - 1 && this.alEdit16.Count > 0)
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = false;
					}
					else
					{
						this.tsbUndo.Enabled = true;
						this.tsbRedo.Enabled = true;
					}
					break;
				}
			}
			this.alSelected.Clear();
			this.picMain.Invalidate();
			this.tsbEdit.Checked = false;
		}

		/// <summary>
		/// Returns the bounding box of all three zones together. Unset points are PointF.Empty,
		/// which is (0,0), and the bounds start at zero, so the box always contains the origin.
		/// </summary>
		private RectangleF GetMaxRectangle(PointF[] pProtect, PointF[] pAlarm, PointF[] pProtect3)
		{
			RectangleF result;
			try
			{
				float fMinX = 0f;
				float fMaxX = 0f;
				float fMinY = 0f;
				float fMaxY = 0f;
				// All three arrays must hold at least Program.iPointCount points. A shorter or
				// null array lands in the catch and yields an empty rectangle.
				for (int i = 0; i < Program.iPointCount; i++)
				{
					if (fMinX > pProtect[i].X)
					{
						fMinX = pProtect[i].X;
					}
					if (fMinX > pAlarm[i].X)
					{
						fMinX = pAlarm[i].X;
					}
					if (fMinX > pProtect3[i].X)
					{
						fMinX = pProtect3[i].X;
					}
					if (fMaxX < pProtect[i].X)
					{
						fMaxX = pProtect[i].X;
					}
					if (fMaxX < pAlarm[i].X)
					{
						fMaxX = pAlarm[i].X;
					}
					if (fMaxX < pProtect3[i].X)
					{
						fMaxX = pProtect3[i].X;
					}
					if (fMinY > pProtect[i].Y)
					{
						fMinY = pProtect[i].Y;
					}
					if (fMinY > pAlarm[i].Y)
					{
						fMinY = pAlarm[i].Y;
					}
					if (fMinY > pProtect3[i].Y)
					{
						fMinY = pProtect3[i].Y;
					}
					if (fMaxY < pProtect[i].Y)
					{
						fMaxY = pProtect[i].Y;
					}
					if (fMaxY < pAlarm[i].Y)
					{
						fMaxY = pAlarm[i].Y;
					}
					if (fMaxY < pProtect3[i].Y)
					{
						fMaxY = pProtect3[i].Y;
					}
				}
				result = new RectangleF(fMinX, fMinY, fMaxX - fMinX, fMaxY - fMinY);
			}
			catch (Exception)
			{
				MessageBox.Show("获得最大显示区域错误！");
				result = default(RectangleF);
			}
			return result;
		}

		/// <summary>
		/// Fits the view to every zone of the current field set. The set is serialized first so the
		/// bounds include edits not yet stored.
		/// </summary>
		private void tsbShowAll_Click(object sender, EventArgs e)
		{
			try
			{
				this.SerializeNow();
				RectangleF maxRectangle = this.GetMaxRectangle(this.fsCurrent.pfProtectZone1, this.fsCurrent.pfProtectZone2, this.fsCurrent.pfProtectZone3);
				// The origin is reset before scaling, because adjustScale fits the rectangle
				// relative to it, and RebuildPoints then maps the stored points to the new screen
				// scale.
				this.ResetZeroPoint();
				this.adjustScale(maxRectangle);
				this.RebuildPoints();
				// An in-progress polyline has screen-space anchors. Re-reading them from the
				// rebuilt arrays keeps the rubber-band line attached to the right vertices after
				// rescaling.
				if (this.iToolType == 2 && !this.pStart.IsEmpty)
				{
					if (this.iFieldSelected == 0)
					{
						this.pNext = this.iNext == -1 ? new PointF(this.iCenterX, this.iCenterY) : this.pProtectField[this.iNext];
						this.pStart = this.pProtectField[this.iNoStart];
					}
					else if (this.iFieldSelected == 1)
					{
						this.pNext = this.iNext == -1 ? new PointF(this.iCenterX, this.iCenterY) : this.pAlarmField[this.iNext];
						this.pStart = this.pAlarmField[this.iNoStart];
					}
					else if (this.iFieldSelected == 2)
					{
						this.pNext = this.iNext == -1 ? new PointF(this.iCenterX, this.iCenterY) : this.pProtectZone3[this.iNext];
						this.pStart = this.pProtectZone3[this.iNoStart];
					}
				}
				this.picMain.Invalidate();
			}
			catch (Exception)
			{
				MessageBox.Show("全部显示出现错误!");
			}
		}

		/// <summary>
		/// The preview is drawn at a fixed scale of 120, with the origin at the horizontal centre
		/// and 20 pixels above the bottom edge. The blue frame marks the active set only while its
		/// case is enabled.
		/// </summary>
		private void picView1_Paint(object sender, PaintEventArgs e)
		{
			this.DrawPreview(e.Graphics, 120.0, 0, this.picView1.Width / 2, this.picView1.Height - 20);
			if (this.iCurrentFieldSet == 0 && this.ckbCase1.Checked)
			{
				// The frame is inset 2 pixels and shrunk by 9 so the right and bottom edges stay
				// inside the control's client area.
				Rectangle rect = new Rectangle(2, 2, this.picView1.Width - 9, this.picView1.Height - 9);
				e.Graphics.DrawRectangle(Pens.Blue, rect);
			}
		}

		private void picView2_Paint(object sender, PaintEventArgs e)
		{
			this.DrawPreview(e.Graphics, 120.0, 1, this.picView2.Width / 2, this.picView2.Height - 20);
			if (this.iCurrentFieldSet == 1 && this.ckbCase2.Checked)
			{
				Rectangle rect = new Rectangle(2, 2, this.picView2.Width - 9, this.picView2.Height - 9);
				e.Graphics.DrawRectangle(Pens.Blue, rect);
			}
		}

		private void picView3_Paint(object sender, PaintEventArgs e)
		{
			this.DrawPreview(e.Graphics, 120.0, 2, this.picView3.Width / 2, this.picView3.Height - 20);
			if (this.iCurrentFieldSet == 2 && this.ckbCase3.Checked)
			{
				Rectangle rect = new Rectangle(2, 2, this.picView3.Width - 9, this.picView3.Height - 9);
				e.Graphics.DrawRectangle(Pens.Blue, rect);
			}
		}

		private void picView4_Paint(object sender, PaintEventArgs e)
		{
			this.DrawPreview(e.Graphics, 120.0, 3, this.picView4.Width / 2, this.picView4.Height - 20);
			if (this.iCurrentFieldSet == 3 && this.ckbCase4.Checked)
			{
				Rectangle rect = new Rectangle(2, 2, this.picView4.Width - 9, this.picView4.Height - 9);
				e.Graphics.DrawRectangle(Pens.Blue, rect);
			}
		}

		/// <summary>
		/// Clears set 1 completely: its undo history, all three screen zones, and the stored field
		/// set, which is replaced by an empty one named by its 1-based index.
		/// </summary>
		private void btClear1_Click(object sender, EventArgs e)
		{
			this.alSelected.Clear();
			this.alEdit1.Clear();
			this.pProtectField = new PointF[Program.iPointCount];
			this.pAlarmField = new PointF[Program.iPointCount];
			this.pProtectZone3 = new PointF[Program.iPointCount];
			this.bSaved = false;
			// This clear marks the points as unedited, unlike the other clear buttons, which mark
			// them as edited.
			this.bPointsEdited = false;
			this.fsCurrent = default(FieldSet);
			this.fsCurrent.field_Name = (this.iCurrentFieldSet + 1).ToString();
			this.fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
			this.fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
			this.fsCurrent.pfAllProtectZone1 = new PointF[Program.iPointCount];
			this.fsCurrent.pfAllProtectZone2 = new PointF[Program.iPointCount];
			this.fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
			this.fsCurrent.pfAllProtectZone3 = new PointF[Program.iPointCount];
			// The cleared set is written back into ps.alFieldSets at the current index, so that
			// index must match this button's set for the right slot to be emptied.
			this.ps.alFieldSets[this.iCurrentFieldSet] = this.fsCurrent;
			this.InitTools();
			this.pStart = PointF.Empty;
			this.pNow = PointF.Empty;
			this.picMain.Invalidate();
			this.picView1.Invalidate();
		}

		/// <summary>
		/// Same as the set-1 clear but for set 4. It marks the points as edited and repaints only
		/// the fourth preview.
		/// </summary>
		private void btClear4_Click(object sender, EventArgs e)
		{
			this.alSelected.Clear();
			this.alEdit4.Clear();
			this.pProtectField = new PointF[Program.iPointCount];
			this.pAlarmField = new PointF[Program.iPointCount];
			this.pProtectZone3 = new PointF[Program.iPointCount];
			this.bSaved = false;
			this.bPointsEdited = true;
			this.fsCurrent = default(FieldSet);
			this.fsCurrent.field_Name = (this.iCurrentFieldSet + 1).ToString();
			this.fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
			this.fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
			this.fsCurrent.pfAllProtectZone1 = new PointF[Program.iPointCount];
			this.fsCurrent.pfAllProtectZone2 = new PointF[Program.iPointCount];
			this.fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
			this.fsCurrent.pfAllProtectZone3 = new PointF[Program.iPointCount];
			this.ps.alFieldSets[this.iCurrentFieldSet] = this.fsCurrent;
			this.InitTools();
			this.pStart = PointF.Empty;
			this.pNow = PointF.Empty;
			this.picMain.Invalidate();
			this.picView4.Invalidate();
		}

		private void btClear3_Click(object sender, EventArgs e)
		{
			this.alSelected.Clear();
			this.alEdit3.Clear();
			this.pProtectField = new PointF[Program.iPointCount];
			this.pAlarmField = new PointF[Program.iPointCount];
			this.pProtectZone3 = new PointF[Program.iPointCount];
			this.bSaved = false;
			this.bPointsEdited = true;
			this.fsCurrent = default(FieldSet);
			this.fsCurrent.field_Name = (this.iCurrentFieldSet + 1).ToString();
			this.fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
			this.fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
			this.fsCurrent.pfAllProtectZone1 = new PointF[Program.iPointCount];
			this.fsCurrent.pfAllProtectZone2 = new PointF[Program.iPointCount];
			this.fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
			this.fsCurrent.pfAllProtectZone3 = new PointF[Program.iPointCount];
			this.ps.alFieldSets[this.iCurrentFieldSet] = this.fsCurrent;
			this.InitTools();
			this.pStart = PointF.Empty;
			this.pNow = PointF.Empty;
			this.picMain.Invalidate();
			this.picView3.Invalidate();
		}

		private void btClear2_Click(object sender, EventArgs e)
		{
			this.alSelected.Clear();
			this.alEdit2.Clear();
			this.pProtectField = new PointF[Program.iPointCount];
			this.pAlarmField = new PointF[Program.iPointCount];
			this.pProtectZone3 = new PointF[Program.iPointCount];
			this.bSaved = false;
			this.bPointsEdited = true;
			this.fsCurrent = default(FieldSet);
			this.fsCurrent.field_Name = (this.iCurrentFieldSet + 1).ToString();
			this.fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
			this.fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
			this.fsCurrent.pfAllProtectZone1 = new PointF[Program.iPointCount];
			this.fsCurrent.pfAllProtectZone2 = new PointF[Program.iPointCount];
			this.fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
			this.fsCurrent.pfAllProtectZone3 = new PointF[Program.iPointCount];
			this.ps.alFieldSets[this.iCurrentFieldSet] = this.fsCurrent;
			this.InitTools();
			this.pStart = PointF.Empty;
			this.pNow = PointF.Empty;
			this.picMain.Invalidate();
			this.picView2.Invalidate();
		}

		/// <summary>
		/// Keeps the four pan buttons centred on the edges of the drawing area. The vertical
		/// offsets add the toolbar height because picMain sits below tspDraw.
		/// </summary>
		private void picMain_Resize(object sender, EventArgs e)
		{
			this.btUp.Top = this.tspDraw.Height;
			this.btUp.Left = (this.picMain.Width - this.btUp.Width) / 2;
			this.btLeft.Left = 0;
			this.btLeft.Top = (this.picMain.Height - this.btLeft.Height) / 2;
			this.btDown.Top = this.picMain.Height - this.btDown.Height + this.tspDraw.Height;
			this.btDown.Left = (this.picMain.Width - this.btDown.Width) / 2;
			this.btRight.Left = this.picMain.Width - this.btRight.Width;
			this.btRight.Top = (this.picMain.Height - this.btRight.Width) / 2;
		}

		private void picScan_Paint(object sender, PaintEventArgs e)
		{
			this.ScanDrawBackground(e.Graphics, this.picScan);
			this.ScanDrawAllField(e.Graphics);
			// Live scan points are drawn only in communication mode 8; in other modes only the
			// background and fields are shown.
			if (this.iCommunictionMode == 8)
			{
				this.ScanDrawRealdata(this.ptsReal, e.Graphics);
			}
		}

		/// <summary>
		/// Sends the configuration to the device. The current set is serialized first so unstored
		/// edits are included, and at least one of the sixteen cases must be enabled.
		/// </summary>
		private void tsbDownload_Click(object sender, EventArgs e)
		{
			this.bHaveRead = false;
			this.SerializeNow();
			if (!this.ps.caseset[0].bEnabled && !this.ps.caseset[1].bEnabled && !this.ps.caseset[2].bEnabled && !this.ps.caseset[3].bEnabled && !this.ps.caseset[4].bEnabled && !this.ps.caseset[5].bEnabled && !this.ps.caseset[6].bEnabled && !this.ps.caseset[7].bEnabled && !this.ps.caseset[8].bEnabled && !this.ps.caseset[9].bEnabled && !this.ps.caseset[10].bEnabled && !this.ps.caseset[11].bEnabled && !this.ps.caseset[12].bEnabled && !this.ps.caseset[13].bEnabled && !this.ps.caseset[14].bEnabled && !this.ps.caseset[15].bEnabled)
			{
				MessageBox.Show("请配置有效区域组！");
			}
			else
			{
				// Progress and status flags are reset before the worker thread starts, because
				// ThreadFun and the transfer dialog read them while running.
				this.strTitle = "传输配置到设备";
				this.iCommunictionMode = 3;
				this.strContent = "开始清除配置";
				this.strTranslateResult = "";
				this.iProgressValue = 0;
				this.iCount = 0;
				this.bUsbOut = false;
				this.bCancel = false;
				this.bDone = false;
				this.bShow = false;
				this.bOverTime = false;
				// The transfer runs on its own thread so the UI stays responsive; TransferStart
				// runs on the UI thread right after the worker starts.
				this.thdSub = new Thread(new ThreadStart(this.ThreadFun));
				this.thdSub.Start();
				this.TransferStart();
				this.InitTools();
			}
		}
	}
}
