/*
 * Lets the user edit per-angle point arrays for three fields (pProtectField, pAlarmField,
 * pProtectZone3) on the picMain picture box, and converts between picture-box pixels and physical
 * coordinates. A mouse position is turned into an angle, then into a slot index; drawing tools
 * either write points into slots or reset slots to PointF.Empty, which marks a slot with no point.
 * Tool state is shared through form fields (pStart, pEnd, pPieStart, pPieEnd, iNoStart, iNoEnd,
 * dAngel), so calls must come in order: a pie needs SetPieStart, then SetPieEnd, then InsertPie,
 * and a line needs two InsertLine calls. Every finished edit runs the same commit sequence
 * (bPointsEdited, SerializeNow, saveRedoOrUndoStep, bSaved = false), which most paths skip when
 * iCurrentFieldSet is -1. All geometry honours iRotateAngle (0, 90, -90 or 180), the center
 * iCenterX/iCenterY and dScale, the number of physical units per 100 pixels.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using System.Drawing.Printing;
using System.Media;
using System.Security.Cryptography;
using PRIVITIA.Properties;
using System.Data.SqlClient;

namespace PRIVITIA
{
    public partial class frmMain : Form
    {
        #region draw graph functions

        // screen angle to sin and cos point on the circle

        private PointF getPoint(double angel, float x, float y)
        {
            try
            {
                // Projects a mouse position onto the ray at angel for the selected field; r is the
                // pixel distance from (iCenterX, iCenterY), and r * dScale / 100 turns it into
                // physical units.
                PointF pf = PointF.Empty;
                double r = Math.Sqrt(Math.Pow(x - iCenterX, 2) + Math.Pow(y - iCenterY, 2));
                // zone 1
                if (iFieldSelected == 0)
                {
                    // The cap keeps the point inside the zone's reach: with dScale 200 and a zone
                    // distance of 4000, r is capped at 4000 * 100 / 200 = 2000 pixels. Field 0
                    // uses zone 1 and field 1 uses zone 2; any other value uses zone 3.
                    if ((r * dScale / 100) > Program.dLaserZone1Distance)
                    {
                        r = Program.dLaserZone1Distance * 100 / dScale;
                    }
                }
                // zone 2
                else if (iFieldSelected == 1)
                {
                    if ((r * dScale / 100) > Program.dLaserZone2Distance)
                    {
                        r = Program.dLaserZone2Distance * 100 / dScale;
                    }
                }
                // zone 3
                else
                {
                    if ((r * dScale / 100) > Program.dLaserZone3Distance)
                    {
                        r = Program.dLaserZone3Distance * 100 / dScale;
                    }
                }

                // The dead radius is converted to pixels the same way, and a position closer to
                // the center yields PointF.Empty, the same value callers treat as no point.
                double dead = ps.dRadiusDead * 100 / dScale;
                if (r < dead)
                {
                    return PointF.Empty;
                }

                // Switch toolType of defense zone
                if (angel >= 275 && angel < 315)
                {
                    // Angles from 275 up to but not including 315 snap to the -45 degree ray, and
                    // angles strictly between 225 and 275 snap to the 225 degree ray; exactly 225
                    // takes the general branch. In these bands the line tool (1) gets Empty, and
                    // tool types outside 0 to 3 also get Empty because pf starts Empty.
                    if (iToolType == 1)
                    {
                        pf = PointF.Empty;
                    }
                    else if (iToolType == 2 || iToolType == 3 || iToolType == 0)
                    {
                        // Each rotation places the same polar point differently: at 0, X follows
                        // cos and Y is flipped so positive angles go up the screen; 90, -90 and
                        // 180 swap or negate the terms. Any other iRotateAngle leaves pf Empty.
                        switch (iRotateAngle)
                        {
                            case 0:
                                pf.X = (float)(r * Math.Cos(-45 * Math.PI / 180) + iCenterX);
                                pf.Y = (float)(iCenterY - r * Math.Sin(-45 * Math.PI / 180));
                                break;
                            case 90:
                                pf.X = (float)(iCenterX + r * Math.Sin(-45 * Math.PI / 180));
                                pf.Y = (float)(iCenterY + r * Math.Cos(-45 * Math.PI / 180));
                                break;
                            case -90:
                                pf.X = (float)(iCenterX - r * Math.Sin(-45 * Math.PI / 180));
                                pf.Y = (float)(iCenterY - r * Math.Cos(-45 * Math.PI / 180));
                                break;
                            case 180:
                                pf.X = (float)(0 - r * Math.Cos(-45 * Math.PI / 180) + iCenterX);
                                pf.Y = (float)(r * Math.Sin(-45 * Math.PI / 180) + iCenterY);
                                break;
                        }
                    }
                }
                else if (angel > 225 && angel < 275)
                {
                    if (iToolType == 1)
                    {
                        pf = PointF.Empty;
                    }
                    else if (iToolType == 0 || iToolType == 2 || iToolType == 3)
                    {
                        switch (iRotateAngle)
                        {
                            case 0:
                                pf.X = (float)(r * Math.Cos(225 * Math.PI / 180) + iCenterX);
                                pf.Y = (float)(iCenterY - r * Math.Sin(225 * Math.PI / 180));
                                break;
                            case 90:
                                pf.X = (float)(iCenterX + r * Math.Sin(225 * Math.PI / 180));
                                pf.Y = (float)(iCenterY + r * Math.Cos(225 * Math.PI / 180));
                                break;
                            case -90:
                                pf.X = (float)(iCenterX - r * Math.Sin(225 * Math.PI / 180));
                                pf.Y = (float)(iCenterY - r * Math.Cos(225 * Math.PI / 180));
                                break;
                            case 180:
                                pf.X = (float)(0 - r * Math.Cos(225 * Math.PI / 180) + iCenterX);
                                pf.Y = (float)(r * Math.Sin(225 * Math.PI / 180) + iCenterY);
                                break;
                        }
                    }
                }
                else
                {
                    // Example at rotation 0 with r = 100 and angel = 90: X = iCenterX + 100 * cos
                    // 90 = iCenterX and Y = iCenterY - 100, straight above the center.
                    switch (iRotateAngle)
                    {
                        case 0:
                            pf.X = (float)(r * Math.Cos(angel * Math.PI / 180) + iCenterX);
                            pf.Y = (float)(iCenterY - r * Math.Sin(angel * Math.PI / 180));
                            break;
                        case 90:
                            pf.X = (float)(iCenterX + r * Math.Sin(angel * Math.PI / 180));
                            pf.Y = (float)(iCenterY + r * Math.Cos(angel * Math.PI / 180));
                            break;
                        case -90:
                            pf.X = (float)(iCenterX - r * Math.Sin(angel * Math.PI / 180));
                            pf.Y = (float)(iCenterY - r * Math.Cos(angel * Math.PI / 180));
                            break;
                        case 180:
                            pf.X = (float)(0 - r * Math.Cos(angel * Math.PI / 180) + iCenterX);
                            pf.Y = (float)(r * Math.Sin(angel * Math.PI / 180) + iCenterY);
                            break;
                    }
                }
                return pf;
            }
            catch (Exception)
            {
                // After a failure an error box is shown and Point.Empty is returned, converted to
                // PointF.Empty, so callers see the same value as for a rejected point.
                MessageBox.Show("计算点坐标错误！");
                return Point.Empty;
            }
        }

        // draw a wire line on target graph
        private void DrawTempLine(Point pS, Point pE, Graphics g)
        {
            try
            {
                // A point at (0,0) counts as empty, so a line anchored at the picture box's
                // top-left corner is not drawn.
                if (pS.IsEmpty || pE.IsEmpty)
                {
                    return;
                }
                g.DrawLine(Pens.DarkGray, pS, pE);
            }
            catch (Exception)
            {
                MessageBox.Show("绘制临时线错误！");
            }
        }

        // move the mouse to end point, insert all points between start and end points
        private void InsertLine(PointF pS, PointF pE, PointF[] pPoints)
        {
            try
            {
                // Both ends are mapped to slot indices, and only the slots strictly between them
                // are reset to Empty; the two end slots are left as they are.
                if (pS.IsEmpty || pE.IsEmpty)
                {
                    return;
                }
                // dAngel is a shared form field, so this overwrites any angle another method left
                // there.
                dAngel = getAngel(pS.X, pS.Y);
                int iNoS = getAngleID(dAngel);
                // An index past the end of the array is clamped to the last slot, iPointCount - 1.
                if (iNoS >= Program.iPointCount)
                {
                    iNoS = Program.iPointCount - 1;
                }
                dAngel = getAngel(pE.X, pE.Y);
                int iNoE = getAngleID(dAngel);
                if (iNoE >= Program.iPointCount)
                {
                    iNoE = Program.iPointCount - 1;
                }
                // Example: iNoS = 10 and iNoE = 14 clears slots 11, 12 and 13; equal or adjacent
                // indices clear nothing. Unlike the two-click overload, there is no half-circle
                // limit here.
                if (Math.Abs(iNoS - iNoE) > 1)
                {
                    if (iNoE > iNoS)
                    {
                        for (int i = iNoS + 1; i < iNoE; i++)
                        {
                            pPoints[i] = PointF.Empty;
                        }
                    }
                    else
                    {
                        for (int i = iNoE + 1; i < iNoS; i++)
                        {
                            pPoints[i] = PointF.Empty;
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("插入直线段数据错误！");
            }
        }



        // move the mouse to end point, insert all points between start and end points
        private void InsertLine(float x, float y, PointF[] pPoints)
        {
            // Handles one click of the line tool. The first call records the start; the second
            // records the end, clears the slots between, resets the shared line state and commits
            // the edit.
            try
            {
                dAngel = getAngel(x, y);
                PointF p = getPoint(dAngel, x, y);

                // The angle is taken again from the projected point because getPoint may have
                // snapped it to an edge ray.
                dAngel = getAngel(p.X, p.Y);
                int no = getAngleID(dAngel);
                // Slot i stands for the angle i * dAngleResolution - 45 degrees, as SetPieStart
                // and InsertPie compute it. An index past the last slot but not above 315 /
                // dAngleResolution clamps to the last slot; a larger one wraps to slot 0.
                if (no >= Program.iPointCount && no <= 315 / Program.dAngleResolution)
                {
                    no = Program.iPointCount - 1;
                }
                else if (no > 315 / Program.dAngleResolution)
                {
                    no = 0;
                }
                // An empty pStart means no line is in progress, so this click becomes the start
                // and is written to its slot at once.
                if (pStart.IsEmpty)
                {
                    bPointsEdited = true;
                    pStart = p;
                    iNoStart = no;
                    pPoints[no] = pStart;
                }
                else
                {
                    pEnd = p;
                    pPoints[no] = pEnd;
                    iNoEnd = no;
                    // Slots between the ends are cleared only when the indices are less than half
                    // a circle apart in slot units. With dAngleResolution 0.5 that limit is 360
                    // slots, so a wider pair keeps the points between them.
                    if (Math.Abs(iNoEnd - iNoStart) < 180 / Program.dAngleResolution)
                    {
                        if (iNoStart < iNoEnd)
                        {
                            for (int i = iNoStart + 1; i < iNoEnd; i++)
                            {
                                pPoints[i] = PointF.Empty;
                            }
                        }
                        else
                        {
                            for (int i = iNoEnd + 1; i < iNoStart; i++)
                            {
                                pPoints[i] = Point.Empty;
                            }
                        }
                    }
                    // All line state is reset before the field-set check, so the next click always
                    // starts a new line.
                    iNoStart = 0;
                    pNow = PointF.Empty;
                    pNext = PointF.Empty;
                    pStart = PointF.Empty;
                    pEnd = PointF.Empty;
                    iNoEnd = 0;

                    // With iCurrentFieldSet at -1 the new points stay in the array, but
                    // SerializeNow and saveRedoOrUndoStep are not called and bSaved is left
                    // unchanged.
                    if (iCurrentFieldSet == -1) return;
                    bPointsEdited = true;
                    SerializeNow();
                    saveRedoOrUndoStep();
                    bSaved = false;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("插入直线段数据错误！");
            }
        }

        /// <summary>
        /// Records the first edge of a pie. The clicked angle becomes slot iNoStart and is snapped
        /// back to that slot's exact angle. pPieStart is then placed 1000 pixels out along the ray,
        /// the guide line DrawTmpArc draws. No array slot is written here.
        /// </summary>
        private void SetPieStart(Point p, PointF[] pPoints)
        {
            try
            {
                dAngel = getAngel(p.X, p.Y);
                int no = getAngleID(dAngel);
                if (no >= Program.iPointCount && no <= 315 / Program.dAngleResolution)
                {
                    no = Program.iPointCount - 1;
                }
                else if (no > 315 / Program.dAngleResolution)
                {
                    no = 0;
                }
                iNoStart = no;
                // Example: with dAngleResolution 0.5, slot 100 snaps to 100 * 0.5 - 45 = 5
                // degrees.
                dAngel = (no * Program.dAngleResolution) - 45;
                switch (iRotateAngle)
                {
                    case 0:
                        pPieStart.X = (float)(1000 * Math.Cos(dAngel * Math.PI / 180) + iCenterX);
                        pPieStart.Y = (float)(iCenterY - 1000 * Math.Sin(dAngel * Math.PI / 180));
                        break;
                    case 90:
                        pPieStart.X = (float)(iCenterX + 1000 * Math.Sin(dAngel * Math.PI / 180));
                        pPieStart.Y = (float)(iCenterY + 1000 * Math.Cos(dAngel * Math.PI / 180));
                        break;
                    case -90:
                        pPieStart.X = (float)(iCenterX - 1000 * Math.Sin(dAngel * Math.PI / 180));
                        pPieStart.Y = (float)(iCenterY - 1000 * Math.Cos(dAngel * Math.PI / 180));
                        break;
                    case 180:
                        pPieStart.X = (float)(0 - 1000 * Math.Cos(dAngel * Math.PI / 180) + iCenterX);
                        pPieStart.Y = (float)(1000 * Math.Sin(dAngel * Math.PI / 180) + iCenterY);
                        break;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("设置扇区起始点错误！");
            }
        }

        /// <summary>
        /// Records the second pie edge like SetPieStart, sets iNoEnd and pPieEnd, and returns the
        /// radius in pixels: the click's distance from the center, capped by the selected zone's
        /// range. InsertPie reads all three, so this must run before it; the dead radius is not
        /// applied here.
        /// </summary>
        private double SetPieEnd(Point p, PointF[] pPoints)
        {
            try
            {

                dAngel = getAngel(p.X, p.Y);
                int no = getAngleID(dAngel);
                if (no >= Program.iPointCount && no <= 315 / Program.dAngleResolution)
                {
                    no = Program.iPointCount - 1;
                    dAngel = 225;
                }
                else if (no > 315 / Program.dAngleResolution)
                {
                    no = 0;
                }
                // iRadiusTmp changes only when the radius is capped; otherwise it keeps its
                // earlier value.
                double r = Math.Sqrt(Math.Pow(p.X - iCenterX, 2) + Math.Pow(p.Y - iCenterY, 2));
                if (iFieldSelected == 0)
                {
                    if ((r * dScale / 100) > Program.dLaserZone1Distance)
                    {
                        r = Program.dLaserZone1Distance * 100 / dScale;
                        iRadiusTmp = (int)(Program.dLaserZone1Distance * 100 / dScale);
                    }
                }
                else if (iFieldSelected == 1)
                {
                    if ((r * dScale / 100) > Program.dLaserZone2Distance)
                    {
                        r = Program.dLaserZone2Distance * 100 / dScale;
                        iRadiusTmp = (int)(Program.dLaserZone2Distance * 100 / dScale);
                    }
                }
                else
                {
                    if ((r * dScale / 100) > Program.dLaserZone3Distance)
                    {
                        r = Program.dLaserZone3Distance * 100 / dScale;
                        iRadiusTmp = (int)(Program.dLaserZone3Distance * 100 / dScale);
                    }
                }
                // The ray angle is computed from the final slot index, so pPieEnd lies exactly on
                // a slot ray.
                dAngel = (no * Program.dAngleResolution) - 45;
                switch (iRotateAngle)
                {
                    case 0:
                        pPieEnd.X = (float)(1000 * Math.Cos(dAngel * Math.PI / 180) + iCenterX);
                        pPieEnd.Y = (float)(iCenterY - 1000 * Math.Sin(dAngel * Math.PI / 180));
                        break;
                    case 90:
                        pPieEnd.X = (float)(iCenterX + 1000 * Math.Sin(dAngel * Math.PI / 180));
                        pPieEnd.Y = (float)(iCenterY + 1000 * Math.Cos(dAngel * Math.PI / 180));
                        break;
                    case -90:
                        pPieEnd.X = (float)(iCenterX - 1000 * Math.Sin(dAngel * Math.PI / 180));
                        pPieEnd.Y = (float)(iCenterY - 1000 * Math.Cos(dAngel * Math.PI / 180));
                        break;
                    case 180:
                        pPieEnd.X = (float)(0 - 1000 * Math.Cos(dAngel * Math.PI / 180) + iCenterX);
                        pPieEnd.Y = (float)(1000 * Math.Sin(dAngel * Math.PI / 180) + iCenterY);
                        break;
                }
                iNoEnd = no;
                return r;
            }
            catch (Exception)
            {
                MessageBox.Show("设置扇区终止点错误！");
                // NaN is returned as the radius after a failure.
                return double.NaN;
            }
        }


        // insert all points of pie shape
        private void InsertPie(double r, PointF[] pPoints)
        {
            // Writes arc points of radius r pixels into the slots from iNoStart to iNoEnd, then
            // commits the edit like the line tool and enables the undo button.
            PointF p;
            try
            {
                // Nothing is written unless both edges are set and their slot indices differ.
                if (pPieStart.IsEmpty || pPieEnd.IsEmpty || (Math.Abs(iNoEnd - iNoStart) < 1))
                {
                    return;
                }
                p = new PointF();
                double dAngle = 0;
                // When the start slot is lower, every slot from start to end inclusive gets a
                // point; otherwise the pie crosses slot 0 and two runs are filled.
                if (iNoStart < iNoEnd)
                {
                    for (int i = iNoStart; i <= iNoEnd; i++)
                    {

                        // Each point's angle comes from its slot index, so the arc points sit
                        // exactly on slot rays; slot 0 is at -45 degrees.
                        dAngle = (i * Program.dAngleResolution) - 45;

                        switch (iRotateAngle)
                        {
                            case 0:
                                p.X = (float)(r * Math.Cos(dAngle * Math.PI / 180) + iCenterX);
                                p.Y = (float)(iCenterY - r * Math.Sin(dAngle * Math.PI / 180));
                                break;
                            case 90:
                                p.X = (float)(iCenterX + r * Math.Sin(dAngle * Math.PI / 180));
                                p.Y = (float)(iCenterY + r * Math.Cos(dAngle * Math.PI / 180));
                                break;
                            case -90:
                                p.X = (float)(iCenterX - r * Math.Sin(dAngle * Math.PI / 180));
                                p.Y = (float)(iCenterY - r * Math.Cos(dAngle * Math.PI / 180));
                                break;
                            case 180:
                                p.X = (float)(0 - r * Math.Cos(dAngle * Math.PI / 180) + iCenterX);
                                p.Y = (float)(r * Math.Sin(dAngle * Math.PI / 180) + iCenterY);
                                break;
                        }
                        // PointF is a struct, so storing p copies its current coordinates into the
                        // slot, and the reuse of p on the next pass does not affect it.
                        pPoints[i] = p;
                    }
                }
                else
                {
                    // Wrapped case, e.g. iNoStart 500 and iNoEnd 20 with 541 slots: this loop
                    // fills slots 0 to 20 and the next fills 500 to 540, leaving 21 to 499
                    // untouched.
                    for (int i = 0; i <= iNoEnd; i++)
                    {
                        dAngle = (i * Program.dAngleResolution) - 45;

                        switch (iRotateAngle)
                        {
                            case 0:
                                p.X = (float)(r * Math.Cos(dAngle * Math.PI / 180) + iCenterX);
                                p.Y = (float)(iCenterY - r * Math.Sin(dAngle * Math.PI / 180));
                                break;
                            case 90:
                                p.X = (float)(iCenterX + r * Math.Sin(dAngle * Math.PI / 180));
                                p.Y = (float)(iCenterY + r * Math.Cos(dAngle * Math.PI / 180));
                                break;
                            case -90:
                                p.X = (float)(iCenterX - r * Math.Sin(dAngle * Math.PI / 180));
                                p.Y = (float)(iCenterY - r * Math.Cos(dAngle * Math.PI / 180));
                                break;
                            case 180:
                                p.X = (float)(0 - r * Math.Cos(dAngle * Math.PI / 180) + iCenterX);
                                p.Y = (float)(r * Math.Sin(dAngle * Math.PI / 180) + iCenterY);
                                break;
                        }
                        pPoints[i] = p;
                    }
                    for (int i = iNoStart; i < Program.iPointCount; i++)
                    {
                        dAngle = (i * Program.dAngleResolution) - 45;
                        switch (iRotateAngle)
                        {
                            case 0:
                                p.X = (float)(r * Math.Cos(dAngle * Math.PI / 180) + iCenterX);
                                p.Y = (float)(iCenterY - r * Math.Sin(dAngle * Math.PI / 180));
                                break;
                            case 90:
                                p.X = (float)(iCenterX + r * Math.Sin(dAngle * Math.PI / 180));
                                p.Y = (float)(iCenterY + r * Math.Cos(dAngle * Math.PI / 180));
                                break;
                            case -90:
                                p.X = (float)(iCenterX - r * Math.Sin(dAngle * Math.PI / 180));
                                p.Y = (float)(iCenterY - r * Math.Cos(dAngle * Math.PI / 180));
                                break;
                            case 180:
                                p.X = (float)(0 - r * Math.Cos(dAngle * Math.PI / 180) + iCenterX);
                                p.Y = (float)(r * Math.Sin(dAngle * Math.PI / 180) + iCenterY);
                                break;
                        }
                        pPoints[i] = p;
                    }
                }


                // On -1 the arc points stay in the array, but no serialization, undo step or
                // undo-button change takes place.
                if (iCurrentFieldSet == -1) return;

                bPointsEdited = true;
                SerializeNow();
                saveRedoOrUndoStep();
                bSaved = false;
                tsbUndo.Enabled = true;
            }
            catch (Exception)
            {
                MessageBox.Show("插入扇区数据错误！");
            }
        }
        /// <summary>
        /// The slot is taken from pEnd, not p; p is only checked for being non-empty. While a
        /// stroke is in progress (pStart set), pEnd is written to its slot and the slots between
        /// pStart and pEnd are cleared, so pStart and pEnd must be current before each call.
        /// </summary>
        private void InsertFreehandPoint(PointF p, PointF[] ps)
        {
            try
            {
                dAngel = getAngel(pEnd.X, pEnd.Y);

                int iNo = getAngleID(dAngel);
                // Same clamping as the line tool: indices past the last slot up to 315 /
                // dAngleResolution go to the last slot, and larger ones go to slot 0.
                if (iNo >= Program.iPointCount && iNo <= 315 / Program.dAngleResolution)
                {
                    iNo = Program.iPointCount - 1;
                }
                if (iNo > 315 / Program.dAngleResolution)
                {
                    iNo = 0;
                }
                if (!p.IsEmpty && !pStart.IsEmpty)
                {
                    ps[iNo] = pEnd;
                    InsertLine(pStart, pEnd, ps);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("插入自由画笔数据错误！");
            }
        }
        #endregion draw graph functions

        #region project menu operators

        /// <summary>
        /// Switches editing to field 0, the pProtectField array in the mouse-up handler, then
        /// clears the selection, calls InitTools and repaints.
        /// </summary>
        private void tsbProtectField_Click(object sender, EventArgs e)
        {
            alSelected.Clear();
            iFieldSelected = 0;
            InitTools();
            picMain.Invalidate();
            return;
        }

        /// <summary>
        /// Same steps as the protect button, for field 1 (pAlarmField); both handlers set
        /// iFieldSelected and clear alSelected before InitTools runs.
        /// </summary>
        private void tsbAlarmField_Click(object sender, EventArgs e)
        {
            iFieldSelected = 1;
            alSelected.Clear();
            InitTools();
            picMain.Invalidate();
            return;
        }

        /// <summary>
        /// Finishes a left-button gesture according to iToolType: 0 ends a point drag or a
        /// rubber-band selection, 1 ends a line, 3 completes a pie, 5 clears the move anchor, and 2
        /// returns at once. Other buttons and tools do nothing here.
        /// </summary>
        private void picMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && iToolType == 0) // select
            {
                // Ending a drag of points: iRight = -1 and iLeft = iPointCount are reset, and the
                // move is committed. Unlike the line and pie paths, this commit does not check
                // iCurrentFieldSet.
                if (bMovePoint)
                {
                    bFirstMove = true;
                    iRight = -1;
                    iLeft = Program.iPointCount;
                    bPointsEdited = true;
                    SerializeNow();
                    saveRedoOrUndoStep();
                    bSaved = false;
                    bMovePoint = false;
                    tsbDelete.Enabled = true;
                }
                else
                {
                    // Finishing a rubber band: width and height are absolute, and the origin moves
                    // to the mouse only when the drag went left or up. Example: pSelRectLeft
                    // (100,100) and mouse up at (60,130) give width 40, height 30, X 60, with Y
                    // unchanged.
                    recSelected.Width = Math.Abs(e.X - pSelRectLeft.X);
                    recSelected.Height = Math.Abs(e.Y - pSelRectLeft.Y);
                    if (e.X < pSelRectLeft.X)
                    {
                        recSelected.X = e.X;
                    }
                    if (e.Y < pSelRectLeft.Y)
                    {
                        recSelected.Y = e.Y;
                    }
                    // The selection test runs on the active field's array; field 2 is
                    // pProtectZone3, and any other value selects nothing.
                    if (iFieldSelected == 0)
                    {
                        GetSelectedPoints(pProtectField);
                    }
                    else if (iFieldSelected == 1)
                    {
                        GetSelectedPoints(pAlarmField);
                    }
                    else if (iFieldSelected == 2)
                    {
                        GetSelectedPoints(pProtectZone3);
                    }
                }
                // The rectangle is reset after use so no band is left on the next repaint.
                recSelected = new RectangleF();
                picMain.Invalidate();
                return;
            }
            else if (e.Button == MouseButtons.Left && iToolType == 2) // free shape pen
            {
                return;
            }
            else if (e.Button == MouseButtons.Left && iToolType == 5)
            {
                pMoveStart = PointF.Empty;
            }
            else if (e.Button == MouseButtons.Left && iToolType == 3
                && !pPieStart.IsEmpty) // pie
            {
                // SetPieEnd runs first as the argument, so iNoEnd and pPieEnd are set before
                // InsertPie reads them. Field 1 is the alarm array, 0 the protect array, and any
                // other value zone 3.
                if (iFieldSelected == 1)
                {
                    InsertPie(SetPieEnd(e.Location, pAlarmField), pAlarmField);
                }
                else if (iFieldSelected == 0)
                {
                    InsertPie(SetPieEnd(e.Location, pProtectField), pProtectField);
                }
                else
                {
                    InsertPie(SetPieEnd(e.Location, pProtectZone3), pProtectZone3);
                }
                // Pie state is reset after insertion so the next press begins a new pie.
                iNoStart = 0;
                iNoEnd = 0;
                pPieStart = PointF.Empty;
                pPieEnd = PointF.Empty;
                picMain.Invalidate();
            }
            else if (e.Button == MouseButtons.Left && iToolType == 1) // line
            {
                // Clearing pStart and pEnd ends the line gesture; the commit then runs only when a
                // field set is active.
                pStart = PointF.Empty;
                pEnd = PointF.Empty;
                if (iCurrentFieldSet == -1) { return; }
                bPointsEdited = true;
                SerializeNow();
                saveRedoOrUndoStep();
                bSaved = false;
                picMain.Invalidate();
            }

        }

        /// <summary>
        /// Previews the pie being set: gray rays from the center to each edge that exists and, once
        /// both exist, the sector outline at radius r pixels.
        /// </summary>
        private void DrawTmpArc(Graphics g, int r)
        {
            try
            {
                if (pPieStart.IsEmpty) { return; }
                // closed angle
                if (!pPieStart.IsEmpty)
                {
                    g.DrawLine(Pens.Gray, new PointF(iCenterX, iCenterY), pPieStart);
                }
                if (!pPieEnd.IsEmpty)
                {
                    g.DrawLine(Pens.Gray, new PointF(iCenterX, iCenterY), pPieEnd);
                }
                // arc of the sector
                if (!pPieStart.IsEmpty && !pPieEnd.IsEmpty)
                {
                    // GDI+ measures DrawPie angles clockwise from +X on a Y-down screen, so a slot
                    // angle i * dAngleResolution - 45 becomes 45 - i * dAngleResolution, shifted
                    // by iRotateAngle.
                    RectangleF rf = new RectangleF(iCenterX - r, iCenterY - r, 2 * r, 2 * r);
                    if (iNoStart > iNoEnd)
                    {
                        // Wrapped case: the first pie starts at 135, i.e. 225 degrees in slot
                        // terms, and sweeps clockwise by (iPointCount - iNoStart - 1) slots toward
                        // iNoStart. The second starts at 45, slot 0, and sweeps counterclockwise
                        // by iNoEnd slots.
                        g.DrawPie(Pens.Gray, rf, 135 + iRotateAngle,
                            (float)((Program.iPointCount - iNoStart - 1) * Program.dAngleResolution));
                        g.DrawPie(Pens.Gray, rf, 45 + iRotateAngle,
                            (float)(-iNoEnd * Program.dAngleResolution));

                    }
                    else
                    {
                        // Example at rotation 0, resolution 0.5, iNoStart 100, iNoEnd 300: the
                        // start is 45 - 150 = -105, slot 300 at 105 degrees, and a 100 degree
                        // clockwise sweep ends at slot 100, at 5 degrees.
                        g.DrawPie(Pens.Gray, rf, (float)((45 + iRotateAngle) - iNoEnd * Program.dAngleResolution),
                            (float)((iNoEnd - iNoStart) * Program.dAngleResolution));
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("绘制临时弧错误！");
            }
        }

        // calculate the intersect point for sector
        private PointF GetIntersectPoint(PointF p1, PointF p2, PointF p3, PointF p4)
        {
            // Intersects the infinite lines through p1-p2 and p3-p4; fenmu is the denominator and
            // fenzi the numerator for each coordinate. Example: p1 (0,0), p2 (2,2), p3 (0,2), p4
            // (2,0) give X = 8 / 8 = 1 and Y = -8 / -8 = 1. Only p3 and p4 are checked for Empty.
            if (p3.IsEmpty || p4.IsEmpty)
            {
                return PointF.Empty;
            }
            PointF p = new PointF();
            try
            {
                // The arithmetic is in double, so parallel lines give a zero denominator and an
                // infinite or NaN quotient rather than an exception.
                double fenmu = (p2.Y - p1.Y) * (p4.X - p3.X) - (p4.Y - p3.Y) * (p2.X - p1.X);
                double fenzi = (p3.Y - p1.Y) * (p2.X - p1.X) * (p4.X - p3.X)
                    + (p2.Y - p1.Y) * (p4.X - p3.X) * p1.X - (p4.Y - p3.Y) * (p2.X - p1.X) * p3.X;
                p.X = (float)(fenzi / fenmu);
                fenmu = (p2.X - p1.X) * (p4.Y - p3.Y) - (p4.X - p3.X) * (p2.Y - p1.Y);
                fenzi = (p3.X - p1.X) * (p2.Y - p1.Y) * (p4.Y - p3.Y) + p1.Y * (p2.X - p1.X) * (p4.Y - p3.Y)
                    - p3.Y * (p4.X - p3.X) * (p2.Y - p1.Y);
                p.Y = (float)(fenzi / fenmu);
                // Results beyond 200000 on either axis, including infinities from parallel lines,
                // are returned as Empty.
                if (p.X > 200000 || p.X < -200000 || p.Y > 200000 || p.Y < -200000)
                {
                    p = PointF.Empty;
                }
                return p;
            }
            catch (Exception)
            {
                MessageBox.Show("直线段交点计算错误！");
                return Point.Empty;
            }

        }

        /// <summary>
        /// Scans from slot iNo down to 0 and returns the first non-empty point, iNo itself
        /// included; if there is none the result is (0,0), which is Empty. An index past the
        /// array's end throws and ends in the message box.
        /// </summary>
        private PointF GetPreviousPoint(int iNo, PointF[] pts)
        {
            try
            {
                PointF pf = new PointF();

                for (int i = iNo; i >= 0; i--) // sector to 0
                {
                    if (!pts[i].IsEmpty)
                    {
                        pf = pts[i];
                        break;
                    }
                }
                return pf;
            }
            catch (Exception)
            {
                MessageBox.Show("寻找前一个像素点错误！");
                return Point.Empty;
            }
        }

        /// <summary>
        /// Mirror of GetPreviousPoint: scans from iNo up to iPointCount - 1, iNo included, and
        /// returns Empty when nothing is found. A negative index throws into the catch, which shows
        /// the same message as GetPreviousPoint.
        /// </summary>
        private PointF GetNextPoint(int iNo, PointF[] pts)
        {
            try
            {
                PointF pf = new PointF();

                for (int i = iNo; i < (Program.iPointCount); i++) // 0 to sector
                {
                    if (!pts[i].IsEmpty)
                    {
                        pf = pts[i];
                        break;
                    }
                }
                return pf;
            }
            catch (Exception)
            {
                MessageBox.Show("寻找前一个像素点错误！");
                return Point.Empty;
            }
        }

        #endregion project menu operators

        #region convert between screen and physics

        // point of picture box -> physics
        public PointF ScreenToPhysics(PointF p)
        {
            // Converts a pixel to physical coordinates: the offset from the center times dScale /
            // 100, with screen Y flipped so physical Y points up, then rotated for iRotateAngle.
            // For each of the four rotations it undoes the first PhysicsToScreen.
            try
            {
                // A point with either coordinate zero counts as no point, so pixels in the left
                // column or top row return Empty.
                if (p.IsEmpty || p.X == 0 || p.Y == 0)
                {
                    return PointF.Empty;
                }
                PointF pf = new PointF();
                // An iRotateAngle other than 0, 90, -90 or 180 leaves pf at (0,0), which callers
                // see as Empty.
                switch (iRotateAngle)
                {
                    case 0:
                        // Example at rotation 0 with dScale 200: pixel (iCenterX + 50, iCenterY -
                        // 25) becomes (100, 50).
                        pf.X = (float)((p.X - iCenterX) * dScale / 100);
                        pf.Y = (float)((iCenterY - p.Y) * dScale / 100);
                        break;
                    case 90:
                        pf.Y = (float)((p.X - iCenterX) * dScale / 100);
                        pf.X = -(float)((iCenterY - p.Y) * dScale / 100);
                        break;
                    case -90:
                        pf.Y = -(float)((p.X - iCenterX) * dScale / 100);
                        pf.X = (float)((iCenterY - p.Y) * dScale / 100);
                        break;
                    case 180:
                        pf.X = -(float)((p.X - iCenterX) * dScale / 100);
                        pf.Y = -(float)((iCenterY - p.Y) * dScale / 100);
                        break;
                }
                return pf;
            }
            catch (Exception)
            {
                MessageBox.Show("像素点转换物理位置错误！");
                return Point.Empty;
            }
        }

        // physics -> point of picture box  
        public PointF PhysicsToScreen(PointF pf)
        {
            // Reverses ScreenToPhysics: physical values times 100 / dScale give pixel offsets from
            // the center, with the same rotation handling, and Empty input stays Empty. Example at
            // rotation 90 with dScale 200: physical (100, 50) becomes pixel (iCenterX + 25,
            // iCenterY + 50).
            try
            {
                if (pf.IsEmpty)
                {
                    return PointF.Empty;
                }
                PointF p = new PointF();
                switch (iRotateAngle)
                {
                    case 0:
                        p.X = (float)((pf.X * 100 / dScale) + iCenterX);
                        p.Y = (float)(iCenterY - (pf.Y * 100 / dScale));
                        break;
                    case 90:
                        p.Y = (float)(iCenterY + (pf.X * 100 / dScale));
                        p.X = (float)(iCenterX + (pf.Y * 100 / dScale));
                        break;
                    case -90:
                        p.Y = (float)(iCenterY - (pf.X * 100 / dScale));
                        p.X = (float)(iCenterX - (pf.Y * 100 / dScale));
                        break;
                    case 180:
                        p.X = (float)(iCenterX - (pf.X * 100 / dScale));
                        p.Y = (float)(iCenterY + (pf.Y * 100 / dScale));
                        break;
                }


                return p;
            }
            catch (Exception)
            {
                MessageBox.Show("物理位置转换像素点错误！");
                return Point.Empty;
            }

        }
        /// <summary>
        /// Same conversion fixed at rotation 0, with the scale and center passed in instead of read
        /// from dScale, iCenterX and iCenterY; iRotateAngle is ignored.
        /// </summary>
        private PointF PhysicsToScreen(PointF pf, double dSl, int iCenterx, int iCentery)
        {
            try
            {
                if (pf.IsEmpty)
                {
                    return PointF.Empty;
                }
                PointF p = new PointF();

                p.X = (float)((pf.X * 100 / dSl) + iCenterx);
                p.Y = (float)(iCentery - (pf.Y * 100 / dSl));


                return p;
            }
            catch (Exception)
            {
                MessageBox.Show("物理位置转换像素点错误！");
                return Point.Empty;
            }

        }
        #endregion convert between screen and physics
    }
}
