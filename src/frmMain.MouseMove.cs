/*
 * Handles mouse movement over the canvas picMain, which edits three per-angle point arrays:
 * pProtectField, pAlarmField and pProtectZone3. Each array is indexed by an angle id from
 * getAngleID, and an unused slot holds PointF.Empty. Every move first refreshes the status bar
 * with the cursor position, radius and angle. Then iToolType and the mouse button pick one
 * behaviour: dragging or box-selecting points (0), freehand drawing (1), previewing the
 * neighbouring point while hovering (2), pie editing (3) or panning (5). iFieldSelected (0, 1 or
 * 2) chooses which array is edited. Dragging and panning share pMoveStart, the last handled cursor
 * position, so their offsets are counted per event.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
namespace PRIVITIA
{
	public partial class frmMain : Form
	{
		private void picMain_MouseMove(object sender, MouseEventArgs e)
		{
			PointF pointF = ScreenToPhysics(e.Location);
			this.iRadiusTmp = (int)Math.Sqrt(Math.Pow((double)((float)e.X - this.iCenterX), 2.0) + Math.Pow((double)((float)e.Y - this.iCenterY), 2.0));
			// This is the same pixel distance from the centre, scaled by dScale/100 into display
			// units. For example, 200 px at dScale 50 gives 100. iRadiusTmp keeps the unscaled
			// pixel value, truncated to int.
			double dRadius = Math.Sqrt(Math.Pow((double)((float)e.X - this.iCenterX), 2.0) + Math.Pow((double)((float)e.Y - this.iCenterY), 2.0)) * this.dScale / 100.0;
			double dAngle = this.getAngel(e.X, e.Y);
			// iUnit 0 labels the values mm and any other value labels them cm. Only the suffix
			// changes, because the numbers shown are the same in both branches.
			if (Program.iUnit == 0)
			{
				this.tsslStatus.Text = string.Concat(new string[]
				{
					"x:",
					pointF.X.ToString(),
					"mm,y:",
					pointF.Y.ToString(),
					"mm,R:",
					Math.Round(dRadius, 2).ToString(),
					"mm,θ:",
					Math.Round(dAngle, 2).ToString("F2")
				});
			}
			else
			{
				this.tsslStatus.Text = string.Concat(new string[]
				{
					"x:",
					pointF.X.ToString(),
					"cm,y:",
					pointF.Y.ToString(),
					"cm,R:",
					Math.Round(dRadius, 2).ToString(),
					"cm,θ:",
					Math.Round(dAngle, 2).ToString("F2")
				});
			}
			// Left-dragging with tool 0 either moves the selected points (bMovePoint) or stretches
			// the selection rectangle.
			if (e.Button == MouseButtons.Left && this.iToolType == 0)
			{
				if (this.bMovePoint)
				{
					// bFirstMove makes findTwoBoundsNumber run once per drag, on the first move,
					// before any comparison against iRight and iLeft below.
					if (this.bFirstMove)
					{
						this.bFirstMove = false;
						this.findTwoBoundsNumber();
					}
					// Cursor angles strictly between 225 and 315 end the handler early, so
					// pMoveStart is not updated either. The next accepted move then applies the
					// whole offset since the last accepted one.
					if (dAngle > 225.0 && dAngle < 315.0)
					{
						return;
					}
					int angleID = this.getAngleID(dAngle);
					// This offset is measured from the previous handled move, not from the start
					// of the drag.
					float fOffsetX = (float)e.X - this.pMoveStart.X;
					float fOffsetY = (float)e.Y - this.pMoveStart.Y;
					int iNewID = 0;
					int iOldID = 0;
					if (this.iFieldSelected == 0)
					{
						// Both tests must pass: the radius must be within the zone 1 limit, and
						// the angle id must lie strictly between iRight and iLeft (the ends are
						// excluded).
						if (dRadius <= (double)Program.dLaserZone1Distance && angleID > this.iRight && angleID < this.iLeft)
						{
							this.pCurrentSelectPoint = this.getPoint(dAngle, (float)e.X, (float)e.Y);
							// The old slot is cleared before the new one is written. When angleID
							// equals the old id, the point is therefore rewritten and not erased.
							this.pProtectField[this.iCurrentSelectPointId] = PointF.Empty;
							this.pProtectField[angleID] = this.pCurrentSelectPoint;
							for (int i = 0; i < this.alSelected.Count; i++)
							{
								Selectedpoint selectedpoint = (Selectedpoint)this.alSelected[i];
								// The dragged point snaps to the cursor position given by
								// getPoint, while the other selected points are shifted by the
								// offset.
								if (selectedpoint.id == this.iCurrentSelectPointId)
								{
									selectedpoint.p = this.pCurrentSelectPoint;
									selectedpoint.id = angleID;
									this.alSelected[i] = selectedpoint;
								}
								else if (Math.Sqrt(Math.Pow((double)selectedpoint.p.X + (double)fOffsetX - (double)this.iCenterX, 2.0) + Math.Pow((double)selectedpoint.p.Y + (double)fOffsetY - (double)this.iCenterY, 2.0)) * this.dScale / 100.0 <= (double)Program.dLaserZone1Distance)
								{
									// Another selected point moves only if its shifted position
									// stays within the zone limit and its new angle id stays
									// inside the bounds. Otherwise it stays put, so the group's
									// shape can change at the edges.
									iNewID = this.getAngleID(this.getAngel(selectedpoint.p.X + fOffsetX, selectedpoint.p.Y + fOffsetY));
									if (iNewID > this.iRight && iNewID < this.iLeft)
									{
										selectedpoint.p.X += fOffsetX;
										selectedpoint.p.Y += fOffsetY;
										iOldID = selectedpoint.id;
										selectedpoint.id = iNewID;
										this.pProtectField[iOldID] = PointF.Empty;
										this.pProtectField[iNewID] = selectedpoint.p;
										this.alSelected[i] = selectedpoint;
									}
								}
							}
							// Later moves find the dragged point by this new id.
							this.iCurrentSelectPointId = angleID;
						}
						else
						{
							// The cursor is outside the zone or the bounds, so the dragged point
							// stays where it is. The id test below excludes it, while the other
							// selected points still follow the offset.
							for (int j = 0; j < this.alSelected.Count; j++)
							{
								Selectedpoint selectedpoint = (Selectedpoint)this.alSelected[j];
								if (selectedpoint.id != this.iCurrentSelectPointId && Math.Sqrt(Math.Pow((double)selectedpoint.p.X + (double)fOffsetX - (double)this.iCenterX, 2.0) + Math.Pow((double)selectedpoint.p.Y + (double)fOffsetY - (double)this.iCenterY, 2.0)) * this.dScale / 100.0 <= (double)Program.dLaserZone1Distance)
								{
									iNewID = this.getAngleID(this.getAngel(selectedpoint.p.X + fOffsetX, selectedpoint.p.Y + fOffsetY));
									if (iNewID > this.iRight && iNewID < this.iLeft)
									{
										iOldID = selectedpoint.id;
										selectedpoint.p.X += fOffsetX;
										selectedpoint.p.Y += fOffsetY;
										selectedpoint.id = iNewID;
										this.pProtectField[iOldID] = PointF.Empty;
										this.pProtectField[iNewID] = selectedpoint.p;
										this.alSelected[j] = selectedpoint;
									}
								}
							}
						}
					}
					else if (this.iFieldSelected == 1)
					{
						// This mirrors the field 0 branch, using pAlarmField and the zone 2
						// distance.
						if (dRadius <= (double)Program.dLaserZone2Distance && angleID > this.iRight && angleID < this.iLeft)
						{
							this.pCurrentSelectPoint = this.getPoint(dAngle, (float)e.X, (float)e.Y);
							this.pAlarmField[this.iCurrentSelectPointId] = PointF.Empty;
							this.pAlarmField[angleID] = this.pCurrentSelectPoint;
							for (int k = 0; k < this.alSelected.Count; k++)
							{
								Selectedpoint selectedpoint = (Selectedpoint)this.alSelected[k];
								if (selectedpoint.id == this.iCurrentSelectPointId)
								{
									selectedpoint.p = this.pCurrentSelectPoint;
									selectedpoint.id = angleID;
									this.alSelected[k] = selectedpoint;
								}
								else if (Math.Sqrt(Math.Pow((double)selectedpoint.p.X + (double)fOffsetX - (double)this.iCenterX, 2.0) + Math.Pow((double)selectedpoint.p.Y + (double)fOffsetY - (double)this.iCenterY, 2.0)) * this.dScale / 100.0 <= (double)Program.dLaserZone2Distance)
								{
									iNewID = this.getAngleID(this.getAngel(selectedpoint.p.X + fOffsetX, selectedpoint.p.Y + fOffsetY));
									if (iNewID > this.iRight && iNewID < this.iLeft)
									{
										iOldID = selectedpoint.id;
										selectedpoint.p.X += fOffsetX;
										selectedpoint.p.Y += fOffsetY;
										selectedpoint.id = iNewID;
										this.pAlarmField[iOldID] = PointF.Empty;
										this.pAlarmField[iNewID] = selectedpoint.p;
										this.alSelected[k] = selectedpoint;
									}
								}
							}
							this.iCurrentSelectPointId = angleID;
						}
						else
						{
							for (int l = 0; l < this.alSelected.Count; l++)
							{
								Selectedpoint selectedpoint = (Selectedpoint)this.alSelected[l];
								if (selectedpoint.id != this.iCurrentSelectPointId && Math.Sqrt(Math.Pow((double)selectedpoint.p.X + (double)fOffsetX - (double)this.iCenterX, 2.0) + Math.Pow((double)selectedpoint.p.Y + (double)fOffsetY - (double)this.iCenterY, 2.0)) * this.dScale / 100.0 <= (double)Program.dLaserZone2Distance)
								{
									iNewID = this.getAngleID(this.getAngel(selectedpoint.p.X + fOffsetX, selectedpoint.p.Y + fOffsetY));
									if (iNewID > this.iRight && iNewID < this.iLeft)
									{
										iOldID = selectedpoint.id;
										selectedpoint.p.X += fOffsetX;
										selectedpoint.p.Y += fOffsetY;
										selectedpoint.id = iNewID;
										this.pAlarmField[iOldID] = PointF.Empty;
										this.pAlarmField[iNewID] = selectedpoint.p;
										this.alSelected[l] = selectedpoint;
									}
								}
							}
						}
					}
					else if (this.iFieldSelected == 2)
					{
						// This mirrors the field 0 branch, using pProtectZone3 and the zone 3
						// distance.
						if (dRadius <= (double)Program.dLaserZone3Distance && angleID > this.iRight && angleID < this.iLeft)
						{
							this.pCurrentSelectPoint = this.getPoint(dAngle, (float)e.X, (float)e.Y);
							this.pProtectZone3[this.iCurrentSelectPointId] = PointF.Empty;
							this.pProtectZone3[angleID] = this.pCurrentSelectPoint;
							for (int m = 0; m < this.alSelected.Count; m++)
							{
								Selectedpoint selectedpoint = (Selectedpoint)this.alSelected[m];
								if (selectedpoint.id == this.iCurrentSelectPointId)
								{
									selectedpoint.p = this.pCurrentSelectPoint;
									selectedpoint.id = angleID;
									this.alSelected[m] = selectedpoint;
								}
								else if (Math.Sqrt(Math.Pow((double)selectedpoint.p.X + (double)fOffsetX - (double)this.iCenterX, 2.0) + Math.Pow((double)selectedpoint.p.Y + (double)fOffsetY - (double)this.iCenterY, 2.0)) * this.dScale / 100.0 <= (double)Program.dLaserZone3Distance)
								{
									iNewID = this.getAngleID(this.getAngel(selectedpoint.p.X + fOffsetX, selectedpoint.p.Y + fOffsetY));
									if (iNewID > this.iRight && iNewID < this.iLeft)
									{
										iOldID = selectedpoint.id;
										selectedpoint.p.X += fOffsetX;
										selectedpoint.p.Y += fOffsetY;
										selectedpoint.id = iNewID;
										this.pProtectZone3[iOldID] = PointF.Empty;
										this.pProtectZone3[iNewID] = selectedpoint.p;
										this.alSelected[m] = selectedpoint;
									}
								}
							}
							this.iCurrentSelectPointId = angleID;
						}
						else
						{
							for (int n = 0; n < this.alSelected.Count; n++)
							{
								Selectedpoint selectedpoint = (Selectedpoint)this.alSelected[n];
								if (selectedpoint.id != this.iCurrentSelectPointId && Math.Sqrt(Math.Pow((double)selectedpoint.p.X + (double)fOffsetX - (double)this.iCenterX, 2.0) + Math.Pow((double)selectedpoint.p.Y + (double)fOffsetY - (double)this.iCenterY, 2.0)) * this.dScale / 100.0 <= (double)Program.dLaserZone3Distance)
								{
									// The old id is read before the new one is computed, which
									// gives the same result as the other branches.
									iOldID = selectedpoint.id;
									iNewID = this.getAngleID(this.getAngel(selectedpoint.p.X + fOffsetX, selectedpoint.p.Y + fOffsetY));
									if (iNewID > this.iRight && iNewID < this.iLeft)
									{
										selectedpoint.p.X += fOffsetX;
										selectedpoint.p.Y += fOffsetY;
										selectedpoint.id = iNewID;
										this.pProtectZone3[iOldID] = PointF.Empty;
										this.pProtectZone3[iNewID] = selectedpoint.p;
										this.alSelected[n] = selectedpoint;
									}
								}
							}
						}
					}
					// pMoveStart advances after every handled move, whether or not any point could
					// move.
					this.pMoveStart.X = (float)e.X;
					this.pMoveStart.Y = (float)e.Y;
				}
				else
				{
					// The rectangle is normalised so X and Y hold the smaller corner. For example,
					// anchor (100,50) and cursor (60,80) give X=60, Y=50, Width=40, Height=30.
					this.recSelected.Width = (float)Math.Abs(e.X - this.pSelRectLeft.X);
					this.recSelected.Height = (float)Math.Abs(e.Y - this.pSelRectLeft.Y);
					if (e.X < this.pSelRectLeft.X)
					{
						this.recSelected.X = (float)e.X;
					}
					else
					{
						this.recSelected.X = (float)this.pSelRectLeft.X;
					}
					if (e.Y < this.pSelRectLeft.Y)
					{
						this.recSelected.Y = (float)e.Y;
					}
					else
					{
						this.recSelected.Y = (float)this.pSelRectLeft.Y;
					}
					// Copy stays disabled while the selection is being redrawn.
					this.tsbCopy.Enabled = false;
				}
				this.picMain.Invalidate();
			}
			// Tool 2 tracks the cursor with no button pressed, once a start point exists, to
			// preview the neighbouring stored point.
			if (this.iToolType == 2 && e.Button == MouseButtons.None && this.pStart != PointF.Empty)
			{
				// The angle is kept in the field dAngel, not in the local dAngle.
				this.dAngel = this.getAngel(e.X, e.Y);
				int iCursorID = this.getAngleID(this.dAngel);
				// An id at or past iPointCount, up to 315/dAngleResolution, clamps to the last
				// slot, and anything higher wraps to 0. For example, with dAngleResolution 0.5 the
				// limit is 630.
				if ((double)iCursorID >= Program.iPointCount && (double)iCursorID <= 315.0 / Program.dAngleResolution)
				{
					iCursorID = Program.iPointCount - 1;
				}
				if ((double)iCursorID > 315.0 / Program.dAngleResolution)
				{
					iCursorID = 0;
				}
				// Ids above iNoStart search upward for the next filled slot, and the others search
				// downward.
				if (iCursorID > this.iNoStart)
				{
					// i is declared outside the loop so that its final value shows whether a
					// filled slot was found.
					int i;
					if (this.iFieldSelected == 0)
					{
						for (i = iCursorID + 1; i < Program.iPointCount; i++)
						{
							if (this.pProtectField[i] != PointF.Empty)
							{
								this.pNext = this.pProtectField[i];
								this.iNext = i;
								break;
							}
						}
					}
					else if (this.iFieldSelected == 1)
					{
						for (i = iCursorID + 1; i < Program.iPointCount; i++)
						{
							if (this.pAlarmField[i] != PointF.Empty)
							{
								this.pNext = this.pAlarmField[i];
								this.iNext = i;
								break;
							}
						}
					}
					else
					{
						for (i = iCursorID + 1; i < Program.iPointCount; i++)
						{
							if (this.pProtectZone3[i] != PointF.Empty)
							{
								this.pNext = this.pProtectZone3[i];
								this.iNext = i;
								break;
							}
						}
					}
					// The loop ran to the end with no filled slot, so the preview links to the
					// centre and iNext is -1.
					if (i == Program.iPointCount)
					{
						this.pNext = new PointF(this.iCenterX, this.iCenterY);
						this.iNext = -1;
					}
				}
				else
				{
					int i;
					if (this.iFieldSelected == 0)
					{
						for (i = iCursorID - 1; i >= 0; i--)
						{
							if (this.pProtectField[i] != PointF.Empty)
							{
								this.pNext = this.pProtectField[i];
								this.iNext = i;
								break;
							}
						}
					}
					else if (this.iFieldSelected == 1)
					{
						for (i = iCursorID - 1; i >= 0; i--)
						{
							if (this.pAlarmField[i] != PointF.Empty)
							{
								this.pNext = this.pAlarmField[i];
								this.iNext = i;
								break;
							}
						}
					}
					else
					{
						for (i = iCursorID - 1; i >= 0; i--)
						{
							if (this.pProtectZone3[i] != PointF.Empty)
							{
								this.pNext = this.pProtectZone3[i];
								this.iNext = i;
								break;
							}
						}
					}
					// The downward search found nothing, so the preview falls back to the centre
					// in the same way.
					if (i == -1)
					{
						this.pNext = new PointF(this.iCenterX, this.iCenterY);
						this.iNext = -1;
					}
				}
				// pNow holds the cursor position for drawing the preview.
				this.pNow = e.Location;
				this.picMain.Invalidate();
			}
			if (e.Button == MouseButtons.Left && this.iToolType == 3)
			{
				if (this.iFieldSelected == 0)
				{
					// SetPieEnd receives the array of the field being edited and updates it from
					// the cursor position.
					this.SetPieEnd(e.Location, this.pProtectField);
				}
				else if (this.iFieldSelected == 1)
				{
					this.SetPieEnd(e.Location, this.pAlarmField);
				}
				else if (this.iFieldSelected == 2)
				{
					this.SetPieEnd(e.Location, this.pProtectZone3);
				}
				this.picMain.Invalidate();
			}
			if (e.Button == MouseButtons.Left && this.iToolType == 1)
			{
				double angel2 = this.getAngel(e.X, e.Y);
				PointF point = this.getPoint(angel2, (float)e.X, (float)e.Y);
				// If getPoint returns Empty for this position, the stroke is reset, and the next
				// valid point starts a new one.
				if (point == PointF.Empty)
				{
					this.pStart = PointF.Empty;
					this.pEnd = PointF.Empty;
					return;
				}
				if (this.pStart == PointF.Empty)
				{
					// The first point of a stroke is written straight into its angle slot. The
					// handler then returns without repainting.
					this.pStart = point;
					int angleID = this.getAngleID(angel2);
					if (this.iFieldSelected == 0)
					{
						this.pProtectField[angleID] = this.pStart;
						return;
					}
					if (this.iFieldSelected == 1)
					{
						this.pAlarmField[angleID] = this.pStart;
						return;
					}
					if (this.iFieldSelected == 2)
					{
						this.pProtectZone3[angleID] = this.pStart;
						return;
					}
				}
				else
				{
					if (this.pEnd == PointF.Empty)
					{
						this.pEnd = point;
					}
					else
					{
						// After the second point, the segment slides forward: the previous end
						// becomes the start and the cursor point becomes the end.
						this.pStart = this.pEnd;
						this.pEnd = point;
					}
					if (this.iFieldSelected == 0)
					{
						// Only pEnd is handed to InsertFreehandPoint, because pStart was already
						// placed on an earlier move.
						this.InsertFreehandPoint(this.pEnd, this.pProtectField);
					}
					else if (this.iFieldSelected == 1)
					{
						this.InsertFreehandPoint(this.pEnd, this.pAlarmField);
					}
					else if (this.iFieldSelected == 2)
					{
						this.InsertFreehandPoint(this.pEnd, this.pProtectZone3);
					}
					this.picMain.Invalidate();
				}
			}
			if (e.Button == MouseButtons.Left && this.iToolType == 5)
			{
				// The first pan move only seeds pMoveStart, and later moves shift the view by the
				// difference.
				if (this.pMoveStart != PointF.Empty)
				{
					float fOffsetX = (float)e.X - this.pMoveStart.X;
					float fOffsetY = (float)e.Y - this.pMoveStart.Y;
					// Each test converts the distance from the shifted centre to one canvas edge
					// into real units with iGridWidthReal/iGridWidth. If any result exceeds
					// iMaxDistDistance, the move is rejected. Because pMoveStart is then left
					// unchanged, the offset keeps growing until a move fits.
					if ((this.iCenterX + fOffsetX) * (float)this.ps.iGridWidthReal / (float)this.ps.iGridWidth > (float)Program.iMaxDistDistance)
					{
						return;
					}
					if ((-this.iCenterX - fOffsetX + (float)this.picMain.Width) * (float)this.ps.iGridWidthReal / (float)this.ps.iGridWidth > (float)Program.iMaxDistDistance)
					{
						return;
					}
					if ((-this.iCenterY - fOffsetY + (float)this.picMain.Height) * (float)this.ps.iGridWidthReal / (float)this.ps.iGridWidth > (float)Program.iMaxDistDistance)
					{
						return;
					}
					if ((this.iCenterY + fOffsetY) * (float)this.ps.iGridWidthReal / (float)this.ps.iGridWidth > (float)Program.iMaxDistDistance)
					{
						return;
					}
					// Points are stored in screen pixels, so panning has to shift every stored point
					// by the same offset as the centre. Copied points are physical and stay.
					this.iCenterX += fOffsetX;
					this.iCenterY += fOffsetY;
					this.pMoveStart.X = (float)e.X;
					this.pMoveStart.Y = (float)e.Y;
					// Empty slots are skipped, so unused entries stay PointF.Empty and are not
					// moved away from it.
					for (int i = 0; i < Program.iPointCount; i++)
					{
						if (this.pProtectField[i] != PointF.Empty)
						{
							this.pProtectField[i].X += fOffsetX;
							this.pProtectField[i].Y += fOffsetY;
						}
						if (this.pAlarmField[i] != PointF.Empty)
						{
							this.pAlarmField[i].X += fOffsetX;
							this.pAlarmField[i].Y += fOffsetY;
						}
						if (this.pProtectZone3[i] != PointF.Empty)
						{
							this.pProtectZone3[i].X += fOffsetX;
							this.pProtectZone3[i].Y += fOffsetY;
						}
					}
					this.picMain.Invalidate();
					return;
				}
				this.pMoveStart.X = (float)e.X;
				this.pMoveStart.Y = (float)e.Y;
			}
		}
		/// <summary>
		/// Clicking gives the canvas focus, so it receives keyboard input.
		/// </summary>
		private void picMain_Click(object sender, EventArgs e)
		{
			this.picMain.Focus();
		}
	}
}
