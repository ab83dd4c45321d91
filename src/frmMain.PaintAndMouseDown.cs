/*
 * Paints the main picture box's field editor and turns mouse presses into edits of three per-angle
 * point arrays, with iFieldSelected choosing which one is being edited. Each array holds
 * Program.iPointCount slots indexed by snapped angle, and an empty PointF marks an unused slot.
 * getAngel and getAngleID map a screen position to such a slot. picMain_Paint layers the
 * background, all three field polygons, the edited field's markers, the active tool's preview, the
 * selection and the scan outline, in that order. The toolbar handlers set iToolType and clear the
 * shared anchor fields that picMain_MouseDown and DrawTempLine read, so switching tools starts
 * from a clean state.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PRIVITIA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Runs on every repaint. Any exception from the drawing helpers is shown in a message box
        /// instead of leaving the paint handler, and the steps after the failing one are skipped
        /// for that repaint.
        /// </summary>
        public void picMain_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The tools set by the toolbar handlers below (1 freehand, 2 line, 3 pie) get a
                // crosshair and tool 5 gets a hand. Select mode 0 and any other value get the
                // arrow, so the cursor follows the current tool each time the box repaints.
                if (iToolType == 1 || iToolType == 2 || iToolType == 3)
                    picMain.Cursor = Cursors.Cross;
                else if (iToolType == 5)
                    picMain.Cursor = Cursors.Hand;
                else
                {
                    picMain.Cursor = Cursors.Arrow;
                }

                // Order matters because later drawing covers earlier drawing: background first,
                // then the translucent field fills, then markers, previews, selection and scan
                // data on top.
                DrawBackground(e.Graphics, picMain);
                DrawAllField(e.Graphics);
               
                // iShowAllPoints picks the marker mode for the edited field. 0 draws none and 1
                // marks the slots stored in the field itself. 2 first rebuilds the field's
                // matching ...All array through GetAllPoints and marks that array instead; the
                // rebuilt array is stored back in the form field, not only drawn.
                if (iFieldSelected == 0)
                {
                    switch (iShowAllPoints)
                    {
                        case 0:
                            break;
                        case 1:
                            DrawAllSelected(pProtectField, e.Graphics);
                            break;
                        case 2:
                            pProtectAll = GetAllPoints(pProtectField);
                            DrawAllSelected(pProtectAll, e.Graphics);
                            break;
                    }
                }
                if (iFieldSelected == 1)
                {
                    switch (iShowAllPoints)
                    {
                        case 0:
                            break;
                        case 1:
                            DrawAllSelected(pAlarmField, e.Graphics);
                            break;
                        case 2:
                            {
                                pAlarmAll = GetAllPoints(pAlarmField);
                                DrawAllSelected(pAlarmAll, e.Graphics);
                                break;
                            }
                    }
                }
                if (iFieldSelected == 2)
                {
                    switch (iShowAllPoints)
                    {
                        case 0:
                            break;
                        case 1:
                            DrawAllSelected(pProtectZone3, e.Graphics);
                            break;
                        case 2:
                            {
                                pProtectZone3All = GetAllPoints(pProtectZone3);
                                DrawAllSelected(pProtectZone3All, e.Graphics);
                                break;
                            }
                    }
                }
              
        
                // Tool previews: the pie tool draws a temporary arc using the current radius
                // iRadiusTmp, and the line tool draws the dotted rubber-band lines of
                // DrawTempLine. Freehand and select draw no preview.
                if (iToolType == 3)
                    DrawTmpArc(e.Graphics, iRadiusTmp);
                else if (iToolType == 2)
                    DrawTempLine(e.Graphics);
                DrawSelectedRectangle(e.Graphics);
                DrawSelectedPoints(e.Graphics);
                // Scan data is drawn last so its cyan outline sits above everything else. Its
                // points are converted to screen coordinates again on every paint.
                DrawScanData(ptsScan, e.Graphics);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Draws the dotted preview for the line tool from the hover point pNow to its neighbours,
        /// using the anchors pStart (slot iNoStart) and pNext (slot iNext, -1 when unset). A slot
        /// distance under 360 counts as connected, the same gap rule DrawAllField uses to split
        /// polygons. Where no connected neighbour exists, the preview line goes to the center
        /// instead.
        /// </summary>
        private void DrawTempLine(Graphics gf)
        {
            // The tool buttons leave pNow empty, meaning there is no hover point yet, so nothing
            // is drawn until pNow is set again.
            if (pNow.IsEmpty)
                return;
            var ptCenter = new PointF(iCenterX, iCenterY);
            // A 1-on, 2-off dot pattern sets the preview apart from the solid outlines of stored
            // fields.
            var pen = new Pen(Brushes.Black);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            //线段样式
            pen.DashPattern = new float[] { 1, 2 };
            // Snaps the hover point to its angle slot with the same two helpers the mouse handler
            // uses for placed points, so slot distances compare like with like.
            var dAngel = getAngel(pNow.X, pNow.Y);
            int intTmp = getAngleID(dAngel);
            int i = 0;
            var p = new PointF();
            // When the hover slot is within 360 slots of the start slot, the preview is drawn and
            // the method stops. If a next anchor is also within 360 slots, the line runs pStart to
            // pNow to pNext. If the next anchor is farther away, the line closes to the center.
            // With no next anchor (iNext == -1), it runs center to pNow to pStart.
            if (Math.Abs(intTmp - iNoStart) < 360)
            {
                if (iNext != -1)
                {
                    if (Math.Abs(intTmp - iNext) < 360)
                    {
                        gf.DrawLine(pen, pStart, pNow);
                        gf.DrawLine(pen, pNow, pNext);
                    }
                    else
                    {

                        gf.DrawLine(pen, pStart, pNow);
                        gf.DrawLine(pen, pNow, ptCenter);
                    }
                }
                else
                {
                    gf.DrawLine(pen, ptCenter, pNow);
                    gf.DrawLine(pen, pNow, pStart);
                }
                return;
            }
            else
            {
                // When the hover slot is 360 or more slots from the start, it is linked to pNext.
                // The edited field is then searched for the nearest stored point between the hover
                // slot and the start slot to connect to.
                gf.DrawLine(pen, pNow, pNext);
            }
            // The three branches below are identical except for the array searched: pProtectField
            // for 0, pAlarmField for 1, and pProtectZone3 for any other value of iFieldSelected.
            if (iFieldSelected == 0)
            {
                if (iNext == -1)
                {
                    // With no next anchor, the search steps from the slot beside the hover slot
                    // toward iNoStart, excluding iNoStart itself, and draws only if it finds a
                    // point fewer than 360 slots away. Example: with hover slot 900, iNoStart 200
                    // and points at 850 and 300, the downward scan stops at 850; 900 - 850 = 50,
                    // so a line goes to slot 850.
                    if (intTmp > iNoStart)
                    {
                        i = intTmp - 1;
                        while (i > iNoStart)
                        {
                            // Indexes past the last slot are skipped rather than read while
                            // scanning down.
                            if (i <= Program.iPointCount - 1 && !pProtectField[i].IsEmpty)
                            {
                                p = pProtectField[i];
                                break;
                            }
                            i--;
                        }
                        // If no point was found, i ends at iNoStart, so the i > iNoStart test
                        // stops the default empty p from being used as a line end.
                        if (intTmp - i < 360 && i > iNoStart)
                            gf.DrawLine(pen, pNow, p);
                    }
                    else
                    {
                        // When the hover slot is below the start, the scan runs upward instead and
                        // stops before iNoStart; i reaching iNoStart again means nothing was
                        // found.
                        i = intTmp + 1;
                        while (i < iNoStart)
                        {
                            if (!pProtectField[i].IsEmpty)
                            {
                                p = pProtectField[i];
                                break;
                            }
                            i++;
                        }
                        if ((i < iNoStart) && (i - intTmp < 360))
                            gf.DrawLine(pen, pNow, p);
                    }
                }
                else
                {
                    // With a next anchor, a hover slot at or below iNext searches downward toward
                    // iNoStart, and a higher slot searches upward. A point found under 360 slots
                    // away gets the link; a missing or distant point sends the line to the center
                    // instead.
                    if (intTmp <= iNext)
                    {
                        i = intTmp - 1;
                        while (i > iNoStart)
                        {
                            if (!pProtectField[i].IsEmpty)
                            {
                                p = pProtectField[i];
                                break;
                            }
                            i--;
                        }
                        // The center is the fallback in both cases, so in this branch a second
                        // preview line is always drawn.
                        if (i > iNoStart)
                        {
                            if ((intTmp - i) < 360)
                            {
                                gf.DrawLine(pen, pNow, p);
                            }
                            else
                            {
                                gf.DrawLine(pen, pNow, ptCenter);
                            }
                        }
                        else
                        {
                            gf.DrawLine(pen, pNow, ptCenter);
                        }                     

                    }
                    else
                    {
                        i = intTmp + 1;
                        while (i < iNoStart)
                        {
                            if (!pProtectField[i].IsEmpty)
                            {
                                p = pProtectField[i];
                                break;
                            }
                            i++;
                        }
                        if (i < iNoStart)
                        {
                            if (i - intTmp < 360)
                            {
                                gf.DrawLine(pen, p, pNow);
                            }
                            else
                            {
                                gf.DrawLine(pen, pNow, ptCenter);
                            }
                        }
                        else
                        {
                            gf.DrawLine(pen, pNow, ptCenter);
                        }
                    }
                }
            }
            else if (iFieldSelected == 1)
            {
                // Same searches and fallbacks as above, applied to pAlarmField.
                if (iNext == -1)
                {
                    if (intTmp > iNoStart)
                    {
                        i = intTmp - 1;
                        while (i > iNoStart)
                        {
                            if (i <= Program.iPointCount - 1 && !pAlarmField[i].IsEmpty)
                            {
                                p = pAlarmField[i];
                                break;
                            }
                            i--;
                        }
                        if (intTmp - i < 360 && i > iNoStart)
                            gf.DrawLine(pen, pNow, p);
                    }
                    else
                    {
                        i = intTmp + 1;
                        while (i < iNoStart)
                        {
                            if (!pAlarmField[i].IsEmpty)
                            {
                                p = pAlarmField[i];
                                break;
                            }
                            i++;
                        }
                        if ((i < iNoStart) && (i - intTmp < 360))
                            gf.DrawLine(pen, pNow, p);
                    }
                }
                else
                {
                    if (intTmp <= iNext)
                    {
                        i = intTmp - 1;
                        while (i > iNoStart)
                        {
                            if (!pAlarmField[i].IsEmpty)
                            {
                                p = pAlarmField[i];
                                break;
                            }
                            i--;
                        }
                        if (i > iNoStart)
                        {
                            if ((intTmp - i) < 360)
                            {
                                gf.DrawLine(pen, pNow, p);
                            }
                            else
                            {
                                gf.DrawLine(pen, pNow, ptCenter);
                            }
                        }
                        else
                        {
                            gf.DrawLine(pen, pNow, ptCenter);
                        }

                    }
                    else
                    {
                        i = intTmp + 1;
                        while (i < iNoStart)
                        {
                            if (!pAlarmField[i].IsEmpty)
                            {
                                p = pAlarmField[i];
                                break;
                            }
                            i++;
                        }
                        if (i < iNoStart)
                        {
                            if (i - intTmp < 360)
                            {
                                gf.DrawLine(pen, p, pNow);
                            }
                            else
                            {
                                gf.DrawLine(pen, pNow, ptCenter);
                            }
                        }
                        else
                        {
                            gf.DrawLine(pen, pNow, ptCenter);
                        }
                    }
                }
            }
            else
            {
                // Any iFieldSelected other than 0 and 1 runs the same searches on pProtectZone3.
                if (iNext == -1)
                {
                    if (intTmp > iNoStart)
                    {
                        i = intTmp - 1;
                        while (i > iNoStart)
                        {
                            if (i <= Program.iPointCount - 1 && !pProtectZone3[i].IsEmpty)
                            {
                                p = pProtectZone3[i];
                                break;
                            }
                            i--;
                        }
                        if (intTmp - i < 360 && i > iNoStart)
                            gf.DrawLine(pen, pNow, p);
                    }
                    else
                    {
                        i = intTmp + 1;
                        while (i < iNoStart)
                        {
                            if (!pProtectZone3[i].IsEmpty)
                            {
                                p = pProtectZone3[i];
                                break;
                            }
                            i++;
                        }
                        if ((i < iNoStart) && (i - intTmp < 360))
                            gf.DrawLine(pen, pNow, p);
                    }
                }
                else
                {
                    if (intTmp <= iNext)
                    {
                        i = intTmp - 1;
                        while (i > iNoStart)
                        {
                            if (!pProtectZone3[i].IsEmpty)
                            {
                                p = pProtectZone3[i];
                                break;
                            }
                            i--;
                        }
                        if (i > iNoStart)
                        {
                            if ((intTmp - i) < 360)
                            {
                                gf.DrawLine(pen, pNow, p);
                            }
                            else
                            {
                                gf.DrawLine(pen, pNow, ptCenter);
                            }
                        }
                        else
                        {
                            gf.DrawLine(pen, pNow, ptCenter);
                        }

                    }
                    else
                    {
                        i = intTmp + 1;
                        while (i < iNoStart)
                        {
                            if (!pProtectZone3[i].IsEmpty)
                            {
                                p = pProtectZone3[i];
                                break;
                            }
                            i++;
                        }
                        if (i < iNoStart)
                        {
                            if (i - intTmp < 360)
                            {
                                gf.DrawLine(pen, p, pNow);
                            }
                            else
                            {
                                gf.DrawLine(pen, pNow, ptCenter);
                            }
                        }
                        else
                        {
                            gf.DrawLine(pen, pNow, ptCenter);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Switches to select mode (tool 0) and clears the selection and the move and anchor state.
        /// Unlike the drawing tools it does not invalidate, so the cursor and markers change on the
        /// next repaint.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            alSelected.Clear();
            iToolType = 0;
            InitTools();
            pMoveStart = PointF.Empty;
            iNoStart = 0;
            pEnd = PointF.Empty;
            iNoEnd = 0;
        }
        /// <summary>
        /// 绘制工具
        /// </summary>
        private void tsbFreehand_Click(object sender, EventArgs e)
        {
            // Switches to freehand (tool 1). Every anchor is reset to empty so DrawTempLine and
            // the mouse handler see no leftover start, next, end or pie points from the previous
            // tool. The box is then repainted to remove old previews.
            alSelected.Clear();
            iToolType = 1;
            InitTools();
            pNow = PointF.Empty;
            pNext = PointF.Empty;
            pStart = PointF.Empty;
            pEnd = PointF.Empty;
            iNoEnd = 0;
            iNoStart = 0;
            pMoveStart = PointF.Empty;
            pPieStart = new PointF();
            pPieEnd = new PointF();
            picMain.Invalidate();
        }
        /// <summary>
        /// 绘制工具
        /// </summary>
        private void tsbLine_Click(object sender, EventArgs e)
        {
            // Line tool (2), with the same reset as freehand. That reset is what lets
            // DrawTempLine's empty-pNow check draw nothing until pNow is set again.
            alSelected.Clear();
            iToolType = 2;
            InitTools();
            pNow = PointF.Empty;
            pNext = PointF.Empty;
            pStart = PointF.Empty;
            pEnd = PointF.Empty;
            iNoEnd = 0;
            iNoStart = 0;
            pMoveStart = PointF.Empty;
            pPieStart = new PointF();
            pPieEnd = new PointF();
            picMain.Invalidate();
        }
        /// <summary>
        /// 绘制工具
        /// </summary>
        private void tsbPie_Click(object sender, EventArgs e)
        {
            // Pie tool (3), with the same reset. pPieStart and pPieEnd are set to new PointF(),
            // which equals PointF.Empty.
            alSelected.Clear();
            iToolType = 3;
            InitTools();
            pNow = PointF.Empty;
            pNext = PointF.Empty;
            pStart = PointF.Empty;
            pEnd = PointF.Empty;
            iNoEnd = 0;
            iNoStart = 0;
            pMoveStart = PointF.Empty;
            pPieStart = new PointF();
            pPieEnd = new PointF();
            picMain.Invalidate();
        }

        #region 绘制相关的一些函数

        #region 查找矩形框中的点包围哪2个探测点区段
        /// <summary>
        /// Finds the stored points just outside the current selection in the edited field. iRight
        /// gets the nearest non-empty slot below the lowest selected id, and iLeft the nearest one
        /// above the highest. alSelected must hold at least one Selectedpoint, because element 0 is
        /// read without a check. Example: selected ids 40, 42 and 45 with points stored at 30 and
        /// 50 give iRight = 30 and iLeft = 50. If no point exists on a side, that field keeps its
        /// previous value.
        /// </summary>
        private void findTwoBoundsNumber()
        {
            int lowNum = 0, highNum=0;
            Selectedpoint selp = (Selectedpoint)alSelected[0];
            lowNum = selp.id;
            highNum = selp.id;
            // The loop starts at 1 because element 0 already seeded both bounds. Repeated ids do
            // not change the result.
            for (int i = 1; i < alSelected.Count; i++)
            {
                selp = (Selectedpoint)alSelected[i];
                if (lowNum > selp.id)
                    lowNum = selp.id;
                if (highNum < selp.id)
                    highNum = selp.id;
            }
            if (iFieldSelected == 0)
            {
                for (int i = lowNum - 1; i >= 0; i--)
                {
                    if (pProtectField[i] != PointF.Empty)
                    {
                        iRight = i;
                        break;
                    }
                }
                for (int i = highNum + 1; i < Program.iPointCount; i++)
                {
                    if (pProtectField[i] != PointF.Empty)
                    {
                        iLeft = i;
                        break;
                    }
                }
            }
            else if (iFieldSelected == 1)
            {
                for (int i = lowNum - 1; i >= 0; i--)
                {
                    if (pAlarmField[i] != PointF.Empty)
                    {
                        iRight = i;
                        break;
                    }
                }
                for (int i = highNum + 1; i < Program.iPointCount; i++)
                {
                    if (pAlarmField[i] != PointF.Empty)
                    {
                        iLeft = i;
                        break;
                    }
                }
            }
            else if (iFieldSelected == 2)
            {
                for (int i = lowNum - 1; i >= 0; i--)
                {
                    if (pProtectZone3[i] != PointF.Empty)
                    {
                        iRight = i;
                        break;
                    }
                }
                for (int i = highNum + 1; i < Program.iPointCount; i++)
                {
                    if (pProtectZone3[i] != PointF.Empty)
                    {
                        iLeft = i;
                        break;
                    }
                }
            }
        }
        #endregion

        #region 鼠标相关的一些函数
        /// <summary>
        /// Dispatches a press on the picture box by iToolType. Select mode reacts to any button,
        /// the three drawing tools only to the left button, and other tool values are ignored.
        /// </summary>
        private void picMain_MouseDown(object sender, MouseEventArgs e)
        {
            switch (iToolType)
            {
                case 0:
                    {
                        // Pressing on an already selected point enters move mode (bMovePoint),
                        // with the press location as the drag origin pMoveStart.
                        if (IsInSelectedPoints(e.Location))
                        {
                            bMovePoint = true;
                            pMoveStart = e.Location;
                        }
                        else
                        {
                            // Otherwise the old selection is dropped and a selection rectangle is
                            // anchored at the press, starting with width and height 0.
                            bMovePoint = false;
                            pMoveStart = PointF.Empty;
                            alSelected.Clear();

                            recSelected = new RectangleF();
                            recSelected.X = e.Location.X;
                            recSelected.Y = e.Location.Y;
                            pSelRectLeft = e.Location;
                            // Hit-tests the edited field: a slot matches when the press lies
                            // within 3 pixels of it on both axes. Because of the break, only the
                            // lowest-index match is taken, and it also becomes the current point
                            // (pCurrentSelectPoint, iCurrentSelectPointId).
                            if (iFieldSelected == 0)
                            {
                                for (int i = 0; i < Program.iPointCount; i++)
                                {
                                    if (e.X <= pProtectField[i].X + 3 && e.X >= pProtectField[i].X - 3 &&
                                        e.Y <= pProtectField[i].Y + 3 && e.Y >= pProtectField[i].Y - 3)
                                    {
                                        var pSel = new Selectedpoint();
                                        pSel.id = i;
                                        pSel.p = pProtectField[i];
                                        pCurrentSelectPoint = pSel.p;
                                        iCurrentSelectPointId = pSel.id;
                                        alSelected.Add(pSel);
                                        break;
                                    }
                                }
                            }
                            else if (iFieldSelected == 1)
                            {
                                for (int i = 0; i < Program.iPointCount; i++)
                                {
                                    if (e.X <= pAlarmField[i].X + 3 && e.X >= pAlarmField[i].X - 3 &&
                                        e.Y <= pAlarmField[i].Y + 3 && e.Y >= pAlarmField[i].Y - 3)
                                    {
                                        var pSel = new Selectedpoint();
                                        pSel.id = i;
                                        pSel.p = pAlarmField[i];
                                        pCurrentSelectPoint = pSel.p;
                                        iCurrentSelectPointId = pSel.id;
                                        alSelected.Add(pSel);
                                        break;
                                    }
                                }
                            }
                            else if (iFieldSelected == 2)
                            {
                                for (int i = 0; i < Program.iPointCount; i++)
                                {
                                    if (e.X <= pProtectZone3[i].X + 3 && e.X >= pProtectZone3[i].X - 3 &&
                                        e.Y <= pProtectZone3[i].Y + 3 && e.Y >= pProtectZone3[i].Y - 3)
                                    {
                                        var pSel = new Selectedpoint();
                                        pSel.id = i;
                                        pSel.p = pProtectZone3[i];
                                        pCurrentSelectPoint = pSel.p;
                                        iCurrentSelectPointId = pSel.id;
                                        alSelected.Add(pSel);
                                        break;
                                    }
                                }
                            }
                        }
                        // A hit enters move mode from this press so the clicked point can be
                        // dragged straight away. No hit clears the drag origin, leaving only the
                        // new rectangle anchor.
                        if (alSelected.Count <= 0)
                        {
                            pMoveStart = PointF.Empty;
                        }
                        else
                        {
                            bMovePoint = true;
                            pMoveStart = e.Location;
                        }
                        // InitTools runs after the selection changes, and the box is repainted to
                        // show the new markers.
                        InitTools();
                        picMain.Invalidate();
                        break;
                    }

                case 1:
                    {
                        // Freehand: snaps the press to its angle slot and asks getPoint for the
                        // point at that angle. dAngel here is the form field, so it keeps the
                        // value after this handler returns.
                        if (e.Button == MouseButtons.Left)
                        {
                            pEnd = PointF.Empty;
                            dAngel = getAngel(e.X, e.Y);
                            pStart = getPoint(dAngel, e.X, e.Y);
                            // An empty result from getPoint stores nothing. Otherwise the point
                            // overwrites the slot in the edited field, and iNoStart records that
                            // slot as the start anchor that DrawTempLine compares against.
                            if (!pStart.IsEmpty)
                            {
                                iNoStart = getAngleID(dAngel);
                                if (iFieldSelected == 0)
                                    pProtectField[iNoStart] = pStart;
                                else if (iFieldSelected == 1)
                                    pAlarmField[iNoStart] = pStart;
                                else
                                    pProtectZone3[iNoStart] = pStart;
                            }
                            picMain.Invalidate();
                        }
                        break;
                    }
                case 2:
                    {
                        if (e.Button == MouseButtons.Left)
                        {
                            // Line tool: InsertLine receives the edited array itself, so any slots
                            // it writes change that field directly.
                            if (iFieldSelected == 0)
                                InsertLine(e.X, e.Y, pProtectField);
                            else if (iFieldSelected == 1)
                            {
                                InsertLine(e.X, e.Y, pAlarmField);
                            }
                            else
                            {
                                InsertLine(e.X, e.Y, pProtectZone3);
                            }
                        }
                        break;
                    }
                case 3:
                    {
                        if (e.Button == MouseButtons.Left)
                        {
                            // Pie tool: SetPieStart gets the press location and the edited array,
                            // then the box repaints to show the arc preview.
                            if (iFieldSelected == 0)
                                SetPieStart(e.Location, pProtectField);
                            else if (iFieldSelected == 1)
                            {
                                SetPieStart(e.Location, pAlarmField);
                            }
                            else
                            {
                                SetPieStart(e.Location, pProtectZone3);
                            }
                            picMain.Invalidate();
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
        #endregion
        /// <summary>
        /// Outlines the scan in cyan. Each of the first Program.iPointCount physical points is
        /// converted by PhysicsToScreen and cached in ptsScanScreen. The polygon then runs from the
        /// center through every non-empty screen point in index order. pts and ptsScanScreen must
        /// each hold at least iPointCount entries, otherwise the catch shows the error box.
        /// </summary>
        private void DrawScanData(PointF[] pts, Graphics g)
        {
            try
            {

                // The center seeds the list so the outline fans out from it. The ArrayList is
                // copied into an array below because DrawPolygon takes a PointF[].
                ArrayList alTmp = new ArrayList();
                alTmp.Add(new PointF(iCenterX, iCenterY));
                for (int i = 0; i < Program.iPointCount; i++)
                {
                    ptsScanScreen[i] = PhysicsToScreen(pts[i]);
                    if (!ptsScanScreen[i].IsEmpty)
                        alTmp.Add(ptsScanScreen[i]);
                }
                int k = alTmp.Count;
                // A count below 2 means only the center is in the list, so there is no scan
                // outline to draw.
                if (k < 2) return;
                var tmps = new PointF[k];
                for (int i = 0; i < k; i++)
                    tmps[i] = (PointF)(alTmp[i]);
                g.DrawPolygon(Pens.Cyan, tmps);
            }
            catch (Exception)
            {
                MessageBox.Show("选择点绘制错误！");
            }
        }

        // 绘制所有选择探测点
        private void DrawAllSelected(PointF[] pSelected, Graphics g)
        {
            // Marks every non-empty slot of pSelected with a 6 by 6 blue square centred on the
            // point. A slot lying exactly on the center is left unmarked. pSelected must have at
            // least Program.iPointCount entries or the catch reports an error.
            int i = 0;
            try
            {
                for (i = 0; i < Program.iPointCount; i++)
                {
                    if (!pSelected[i].IsEmpty)
                    {
                        if (pSelected[i].X - iCenterX != 0 || pSelected[i].Y - iCenterY != 0)
                        {
                            var rf = new RectangleF(pSelected[i].X - 3, pSelected[i].Y - 3, 6, 6);
                            g.DrawRectangle(new Pen(new SolidBrush(Color.Blue), 1), rf.X, rf.Y, rf.Width, rf.Height);
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("选择点绘制错误！");
            }
        }
        /// <summary>
        /// Builds up to two polygons for each of the three fields, all starting at the center, then
        /// outlines and fills them. The field chosen by iFieldSelected is painted last, in its own
        /// colour, with the other two in grey underneath. If iFieldSelected is not 0, 1 or 2, the
        /// lists are built but nothing is drawn.
        /// </summary>
        private void DrawAllField(Graphics g)
        {
 
            try
            {
                SolidBrush sb;
                var alField = new ArrayList();
                var alPrtcField = new ArrayList();
                var alPrtcField3 = new ArrayList();


                var alFieldFill = new ArrayList();
                var alPrtcFieldFill = new ArrayList();
                var alPrtcField3Fill = new ArrayList();

                // Each list begins with the center, so a count above 1 means at least one real
                // point and the polygon fans out from the center.
                alField.Add(new PointF(iCenterX, iCenterY));
                alPrtcField.Add(new PointF(iCenterX, iCenterY));
                alPrtcField3.Add(new PointF(iCenterX, iCenterY));

                alFieldFill.Add(new PointF(iCenterX, iCenterY));
                alPrtcFieldFill.Add(new PointF(iCenterX, iCenterY));
                alPrtcField3Fill.Add(new PointF(iCenterX, iCenterY));

        
                // currentP_n is the last slot kept in a field's first polygon (-1 before any).
                // isZeroPoint_n turns true at the first gap of 360 or more slots, and from then on
                // every later point of that field goes to its ...Fill list, whatever gaps follow.
                // Example: points at slots 10, 100 and 500 give a first polygon of center, 10, 100
                // and, since 500 - 100 = 400, a second one of center, 500 and any later points.
                int currentP_1 = -1;
                int currentP_2 = -1;
                int currentP_3 = -1;
                bool isZeroPoint_1 = false;
                bool isZeroPoint_2 = false;
                bool isZeroPoint_3 = false;
 
                for (int i = 0; i < Program.iPointCount; i++)
                {
                    if (!pProtectField[i].IsEmpty)
                    {
                        if (!isZeroPoint_1)
                        {
                            if (currentP_1 == -1)
                            {
                                currentP_1 = i;
                                alPrtcField.Add(pProtectField[i]);
                            }
                            else if (i - currentP_1 < 360)
                            {
                                currentP_1 = i;
                                alPrtcField.Add(pProtectField[i]);
                            }
                            else
                            {
                                isZeroPoint_1 = true;
                                alPrtcFieldFill.Add(pProtectField[i]);
                            }
                        }
                        else
                        {    
                            alPrtcFieldFill.Add(pProtectField[i]);
                        }
                         
                    }

                    if (!pAlarmField[i].IsEmpty)
                    {
                        if (!isZeroPoint_2)
                        {
                            if (currentP_2 == -1)
                            {
                                currentP_2 = i;
                                alField.Add(pAlarmField[i]);
                            }
                            else if (i - currentP_2 < 360)
                            {
                                currentP_2 = i;
                                alField.Add(pAlarmField[i]);
                            }
                            else
                            {                           
                                isZeroPoint_2 = true;  
                                alFieldFill.Add(pAlarmField[i]);
                            }
                        }
                        else
                        {
                             alFieldFill.Add(pAlarmField[i]); 
                        }
                    }
                    if (!pProtectZone3[i].IsEmpty)
                    {
                        if (!isZeroPoint_3)
                        {
                            if (currentP_3 == -1)
                            {
                                currentP_3 = i;
                                alPrtcField3.Add(pProtectZone3[i]);
                            }
                            else if (i - currentP_3 < 360)
                            {
                                currentP_3 = i;
                                alPrtcField3.Add(pProtectZone3[i]);
                            }
                            else
                            {
                                 
                                isZeroPoint_3 = true;
                                alPrtcField3Fill.Add(pProtectZone3[i]);
                              
                            }
                        }
                        else
                        {
                             alPrtcField3Fill.Add(pProtectZone3[i]);
                        }
                    }
                }
             
                // Copies each list into the PointF[] that DrawPolygon and FillPolygon take. The
                // counts j to j5 also decide below which polygons are drawn.
                int j = alField.Count;
                int j1 = alPrtcField.Count;
                int j2 = alPrtcField3.Count;
                int j3 = alPrtcFieldFill.Count;
                int j4 = alFieldFill.Count;
                int j5 = alPrtcField3Fill.Count;
                var ponits = new PointF[j];
                var ponitsPrtc = new PointF[j1];
                var ponitsPrtc3 = new PointF[j2];
                var ponitsPrtc1 = new PointF[j3];
                var ponitsField = new PointF[j4];
                var ponitsPrtc31 = new PointF[j5];

                for (int i = 0; i < j; i++)
                {
                    ponits[i] = (PointF)alField[i];
                }
                for (int i = 0; i < j3; i++)
                {
                    ponitsPrtc1[i] = (PointF)alPrtcFieldFill[i];
                }

                for (int i = 0; i < j1; i++)
                {
                    ponitsPrtc[i] = (PointF)alPrtcField[i];
                }
                for (int i = 0; i < j4; i++)
                {
                    ponitsField[i] = (PointF)alFieldFill[i];
                }
                for (int i = 0; i < j2; i++)
                {
                    ponitsPrtc3[i] = (PointF)alPrtcField3[i];
                }
                for (int i = 0; i < j5; i++)
                {
                    ponitsPrtc31[i] = (PointF)alPrtcField3Fill[i];
                }
                // Anti-aliasing applies to every outline and fill below. Each fill uses alpha 128,
                // so overlapping fields show through one another.
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // The edited field is drawn last so its colour lies on top: dark red for
                // pProtectField (0), dark orange for pAlarmField (1), yellow for pProtectZone3
                // (2). ponits and ponitsField come from pAlarmField, ponitsPrtc and ponitsPrtc1
                // from pProtectField, and ponitsPrtc3 and ponitsPrtc31 from pProtectZone3.
                if (iFieldSelected == 0)
                {
                    if (j2 > 1)
                    {
                        g.DrawPolygon(Pens.DarkGray, ponitsPrtc3);
                        sb = new SolidBrush(Color.FromArgb(128, Color.Gray));
                        g.FillPolygon(sb, ponitsPrtc3);
                    }
                    if (j5 > 1)
                    {
                        g.DrawPolygon(Pens.DarkGray, ponitsPrtc31);
                        sb = new SolidBrush(Color.FromArgb(128, Color.Gray));
                        g.FillPolygon(sb, ponitsPrtc31);
                    }
                    if (j > 1)
                    {
                        g.DrawPolygon(Pens.DarkGray, ponits);
                        sb = new SolidBrush(Color.FromArgb(128, Color.Gray));
                        g.FillPolygon(sb, ponits);
                    }
                    if (j4 > 1)
                    {
                        g.DrawPolygon(Pens.DarkGray, ponitsField);
                        sb = new SolidBrush(Color.FromArgb(128, Color.Gray));
                        g.FillPolygon(sb, ponitsField);
                    }
                    if (j1 > 1)
                    {
                        g.DrawPolygon(Pens.DarkGray, ponitsPrtc);
                        sb = new SolidBrush(Color.FromArgb(128, Color.DarkRed));
                        g.FillPolygon(sb, ponitsPrtc);
                    }
                    if (j3 > 1)
                    {
                        g.DrawPolygon(Pens.DarkGray, ponitsPrtc1);
                        sb = new SolidBrush(Color.FromArgb(128, Color.DarkRed));
                        g.FillPolygon(sb, ponitsPrtc1);
                    }
                }
                else if (iFieldSelected == 1)
                {

                    if (j1 > 1)
                    {
                        g.DrawPolygon(Pens.DarkGray, ponitsPrtc);
                        sb = new SolidBrush(Color.FromArgb(128, Color.Gray));
                        g.FillPolygon(sb, ponitsPrtc);
                    }
                   
                    if (j3 > 1)
                    {
                        g.DrawPolygon(Pens.DarkGray, ponitsPrtc1);
                        sb = new SolidBrush(Color.FromArgb(128, Color.Gray));
                        g.FillPolygon(sb, ponitsPrtc1);
                    }
                   
                    if (j2 > 1)
                    {
                        g.DrawPolygon(Pens.DarkGray, ponitsPrtc3);
                        sb = new SolidBrush(Color.FromArgb(128, Color.Gray));
                        g.FillPolygon(sb, ponitsPrtc3);
                    }
                    if (j5 > 1)
                    {
                        g.DrawPolygon(Pens.DarkGray, ponitsPrtc31);
                        sb = new SolidBrush(Color.FromArgb(128, Color.Gray));
                        g.FillPolygon(sb, ponitsPrtc31);
                    }
                    if (j > 1)
                    {
                        g.DrawPolygon(Pens.DarkGray, ponits);
                        sb = new SolidBrush(Color.FromArgb(128, Color.DarkOrange));
                        g.FillPolygon(sb, ponits);
                    }
                   
                    if (j4 > 1)
                    {
                        g.DrawPolygon(Pens.DarkGray, ponitsField);
                        sb = new SolidBrush(Color.FromArgb(128, Color.DarkOrange));
                        g.FillPolygon(sb, ponitsField);
                    }
                }
                else if (iFieldSelected == 2)
                {
                    if (j1 > 1)
                    {
                        g.DrawPolygon(Pens.DarkGray, ponitsPrtc);
                        sb = new SolidBrush(Color.FromArgb(128, Color.Gray));
                        g.FillPolygon(sb, ponitsPrtc);
                    }
                  
                    if (j3 > 1)
                    {
                        g.DrawPolygon(Pens.DarkGray, ponitsPrtc1);
                        sb = new SolidBrush(Color.FromArgb(128, Color.Gray));
                        g.FillPolygon(sb, ponitsPrtc1);
                    }
                    if (j > 1)
                    {
                        g.DrawPolygon(Pens.DarkGray, ponits);
                        sb = new SolidBrush(Color.FromArgb(128, Color.Gray));
                        g.FillPolygon(sb, ponits);
                    }
                    if (j4 > 1)
                    {
                        g.DrawPolygon(Pens.DarkGray, ponitsField);
                        sb = new SolidBrush(Color.FromArgb(128, Color.Gray));
                        g.FillPolygon(sb, ponitsField);
                    }

                    if (j2 > 1)
                    {
                        g.DrawPolygon(Pens.DarkGray, ponitsPrtc3);
                        sb = new SolidBrush(Color.FromArgb(128, Color.Yellow));
                        g.FillPolygon(sb, ponitsPrtc3);
                    }
                    if (j5 > 1)
                    {
                        g.DrawPolygon(Pens.DarkGray, ponitsPrtc31);
                        sb = new SolidBrush(Color.FromArgb(128, Color.Yellow));
                        g.FillPolygon(sb, ponitsPrtc31);
                    }
                    
                }
            }
            catch (Exception)
            {
                MessageBox.Show("绘制所有区域错误！");
            }

        }

        /// <summary>
        /// Turns a snapped angle from getAngel into a slot index. It shifts the range to start at 0
        /// (angle + 45), divides by Program.dAngleResolution and rounds to the nearest slot, with
        /// an exact half rounding down. So -45 degrees is slot 0, and with a resolution of 0.5 an
        /// angle of 10.5 gives 55.5 / 0.5 = slot 111.
        /// </summary>
        private int getAngleID(double dAngle)
        {
            int id = 0;
            id = (int)((dAngle + 45) / Program.dAngleResolution);
            if ((dAngle + 45 - id * Program.dAngleResolution) > Program.dAngleResolution / 2.0)
            {
                id += 1;
            }
            return id;
        }

        /// <summary>
        /// Returns the angle of screen point (x, y) around the center in degrees, snapped to the
        /// angle grid and kept within [-45, 315). iRotateAngle picks which screen direction counts
        /// as 0 degrees; any value other than 0, 180, 90 and -90 leaves the raw angle at 0.
        /// </summary>
        private double getAngel(float x, float y)
        {
            double dAngleTmp = 0;
            int iTmp = 0;
            try
            {
                switch (iRotateAngle)
                {
                    case 0:
                        {
                            // Screen y grows downward, so iCenterY - y makes angles increase
                            // counterclockwise on screen. With rotation 0, a point straight right
                            // of the center is 0 degrees and a point straight above is 90.
                            dAngleTmp = 180 / Math.PI * Math.Atan2(iCenterY - y, x - iCenterX);
                            break;
                        }
                    case 180:
                        {
                            dAngleTmp = 180 / Math.PI * Math.Atan2(-iCenterY + y, -x + iCenterX);
                            break;
                        }
                    case 90:
                        {
                            dAngleTmp = 180 / Math.PI * Math.Atan2(-iCenterX + x, -iCenterY + y);
                            break;
                        }
                    case -90:
                        {
                            dAngleTmp = 180 / Math.PI * Math.Atan2(iCenterX - x, iCenterY - y);
                            break;
                        }
                }
                // Atan2 gives (-180, 180] in degrees; adding 360 to negatives maps that to [0,
                // 360). Values from 315 up then move to [-45, 0), so the range matches slot
                // numbering that starts at -45.
                if (dAngleTmp < 0)
                    dAngleTmp += 360;
                if (dAngleTmp >= 45 * 7)
                    dAngleTmp -= 360;

                // Snaps to the nearest grid angle with the same rounding as getAngleID. Example
                // with a resolution of 0.5: 10.3 gives 55.3 / 0.5 = 110.6, truncated to 110; the
                // remainder 0.3 exceeds 0.25, so it becomes 111, and the angle becomes 111 * 0.5 -
                // 45 = 10.5.
                iTmp = (int)((dAngleTmp + 45) / Program.dAngleResolution);
                if ((dAngleTmp + 45 - iTmp * Program.dAngleResolution) > Program.dAngleResolution / 2.0)
                {
                    iTmp += 1;
                }
                dAngleTmp = iTmp * Program.dAngleResolution - 45;
                // Rounding up from just below 315 can reach exactly 315, which wraps to -45 so the
                // result stays inside [-45, 315).
                if (dAngleTmp == 45 * 7)
                    dAngleTmp = -45;

                return dAngleTmp;
            }
            catch (Exception)
            {
                // If an exception occurs, the user sees a message box and the caller gets 0
                // degrees.
                MessageBox.Show("角度计算错误！");
                return 0;
            }
        }
        private PointF getCurrentSelectedPointF(Point p)
        {
            return new PointF();
        }
        #endregion
    }
}
