using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace PRIVITIA
{
    partial class frmMain
    {
        #region 绘制区域图

        /// <summary>
        /// 绘制区域图
        /// </summary>
        private void DrawPreview(Graphics g, double dS, int iCur, int iCtx, int iCty)
        {
            // Draws one zone set into a preview box: the three protect zones go through
            // PhysicsToScreen with their own scale dS0, and iCtx/iCty is the preview's origin on
            // screen. The dS parameter is never read; the scale always comes from the zone
            // extents.
            try
            {
                // Throws if iCur is outside alFieldSets or the cast fails; the catch below turns
                // any error into a message box.
                FieldSet fs = ((FieldSet)ps.alFieldSets[iCur]);

                #region 获取缩放ds
                RectangleF rAll = GetMaxRectangle(fs.pfProtectZone1, fs.pfProtectZone2, fs.pfProtectZone3);
                double d = 0;
                if (Math.Abs(rAll.Left) > Math.Abs(rAll.Right))
                {
                    d = Math.Abs(rAll.Left);
                }
                else
                {
                    d = Math.Abs(rAll.Right);
                }
                // dS0 is physical units per preview pixel, times 100. The widest absolute X fits
                // into iCtx - 20 pixels. Example: d = 4000 and iCtx = 70 give dS0 = 4000 * 100 /
                // 50 = 8000.
                double dS0 = d * 100.0 / (iCtx - 20);
                // The scale is only ever raised, so the side needing the most room wins. When
                // every point has negative Y, |Top| * 100 must fit in 18 pixels.
                if (rAll.Bottom <= 0 && rAll.Top < 0)
                {
                    if (dS0 < Math.Abs(rAll.Top) * 100 / 18)
                    {
                        dS0 = Math.Abs(rAll.Top) * 100 / 18;
                    }
                }
                else if (rAll.Bottom > 0 && rAll.Top >= 0)
                {
                    // In this branch and the next, |Bottom| * 100 must fit in the iCty - 5 pixels
                    // above the preview's origin.
                    if (dS0 < Math.Abs(rAll.Bottom) * 100 / (iCty - 5))
                    {
                        dS0 = Math.Abs(rAll.Bottom) * 100 / (iCty - 5);
                    }

                }
                else
                {
                    if (dS0 < Math.Abs(rAll.Bottom) * 100 / (iCty - 5))
                    {
                        dS0 = Math.Abs(rAll.Bottom) * 100 / (iCty - 5);
                    }
                    if (dS0 < Math.Abs(rAll.Top) * 100 / 18)
                    {
                        dS0 = Math.Abs(rAll.Top) * 100 / 18;
                    }
                }
                #endregion

                ArrayList alP1 = new ArrayList();
                ArrayList alP2 = new ArrayList();
                ArrayList alP3 = new ArrayList();
                ArrayList alP1b = new ArrayList();
                ArrayList alP2b = new ArrayList();
                ArrayList alP3b = new ArrayList();
                PointF[] pP1, pP2, pP3, pP1b, pP2b, pP3b;
                int iP1,iP2,iP3,iP1b,iP2b,iP3b;
                int iP1_OutRange = -1;
                int iP2_OutRange = -1;
                int iP3_OutRange = -1;
                bool bP1End = false;
                bool bP2End = false;
                bool bP3End = false;
                // Every list starts with the preview origin, so each filled polygon is a fan from
                // the scanner centre. A zone with no points keeps a count of 1, and the "> 1"
                // tests below skip drawing it.
                alP1.Add(new PointF(iCtx, iCty));
                alP2.Add(new PointF(iCtx, iCty));
                alP3.Add(new PointF(iCtx, iCty));
                alP1b.Add(new PointF(iCtx, iCty));
                alP2b.Add(new PointF(iCtx, iCty));
                alP3b.Add(new PointF(iCtx, iCty));
                #region 计算范围点

                // Assumes each pfProtectZone array holds at least Program.iPointCount entries.
                // Points equal to PointF.Empty mark unset angles and are skipped.
                for (int i = 0; i < Program.iPointCount; i++)
                {
                    if (!fs.pfProtectZone1[i].IsEmpty)
                    {
                        if (!bP1End)
                        {
                            // A zone runs in one polygon until the index jumps by 180 /
                            // dAngleResolution or more from the last point kept, meaning half a
                            // turn of angle steps. Example: a resolution of 0.5 gives a gap of 360
                            // indices. From then on every later point goes into the "b" polygon,
                            // so the second arc is drawn as its own fan rather than bridging the
                            // gap.
                            if (iP1_OutRange == -1 || i - iP1_OutRange <
                                180.0 /Program.dAngleResolution)
                            {
                                iP1_OutRange = i;
                                alP1.Add(PhysicsToScreen(fs.pfProtectZone1[i], dS0, iCtx,iCty));
                            }
                            else
                            {
                                bP1End = true;
                                alP1b.Add(PhysicsToScreen(fs.pfProtectZone1[i], dS0, iCtx, iCty));
                            }
                        }
                        else
                        {
                            alP1b.Add(PhysicsToScreen(fs.pfProtectZone1[i], dS0, iCtx,iCty));
                        }

                    }
                    if (!fs.pfProtectZone2[i].IsEmpty)
                    {
                        if (!bP2End)
                        {
                            if (iP2_OutRange == -1 || i - iP2_OutRange < 180.0 / Program.dAngleResolution)
                            {
                                iP2_OutRange = i;
                                alP2.Add(PhysicsToScreen(fs.pfProtectZone2[i], dS0,iCtx,iCty));
                            }
                            else
                            {
                                bP2End = true;
                                alP2b.Add(PhysicsToScreen(fs.pfProtectZone2[i], dS0, iCtx, iCty));
                            }
                        }
                        else
                        {
                            alP2b.Add(PhysicsToScreen(fs.pfProtectZone2[i], dS0, iCtx, iCty));
                        }
                    }
                    if (!fs.pfProtectZone3[i].IsEmpty)
                    {
                        if (!bP3End)
                        {
                            if (iP3_OutRange == -1 || i - iP3_OutRange < 180.0 / Program.dAngleResolution)
                            {
                                iP3_OutRange = i;
                                alP3.Add(PhysicsToScreen(fs.pfProtectZone3[i], dS0,iCtx,iCty));
                            }
                            else
                            {
                                bP3End = true;
                                alP3b.Add(PhysicsToScreen(fs.pfProtectZone3[i], dS0, iCtx, iCty));
                            }
                        }
                        else
                        {
                            alP3b.Add(PhysicsToScreen(fs.pfProtectZone3[i], dS0, iCtx, iCty));
                        }
                    }
                }
                #endregion
                iP1 = alP1.Count;
                iP2 = alP2.Count;
                iP3 = alP3.Count;
                iP1b = alP1b.Count;
                iP2b = alP2b.Count;
                iP3b = alP3b.Count;
                #region 数据点由ArrayList转换为PointF[],方便后面的绘图操作
                pP1 = new PointF[iP1];
                pP2 = new PointF[iP2];
                pP3 = new PointF[iP3];
                pP1b = new PointF[iP1b];
                pP2b = new PointF[iP2b];
                pP3b = new PointF[iP3b];
                for (int i = 0; i < iP1; i++)
                {
                    pP1[i] = (PointF)alP1[i];
                }
                for (int i = 0; i < iP1b; i++)
                {
                    pP1b[i] = (PointF)alP1b[i];
                }
                for (int i = 0; i < iP2; i++)
                {
                    pP2[i] = (PointF)alP2[i];
                }
                for (int i = 0; i < iP2b; i++)
                {
                    pP2b[i] = (PointF)alP2b[i];
                }
                for (int i = 0; i < iP3; i++)
                {
                    pP3[i] = (PointF)alP3[i];
                }
                for (int i = 0; i < iP3b; i++)
                {
                    pP3b[i] = (PointF)alP3b[i];
                }
                #endregion
                #region 根据绘图,主区域->愿意区域->副区域->启动区域,未设置的区域依次合并
                // Drawing order is zone 3, then zone 2, then zone 1, so the half-transparent zone
                // 1 ends up on top. Each polygon is outlined before it is filled.
                if (iP3 > 1)
                {
                    g.DrawPolygon(Pens.DarkGray, pP3);
                    // Antialiasing is switched on only after the first outline, so the first
                    // polygon drawn on a fresh Graphics has an aliased border.
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    SolidBrush sb2 = new SolidBrush(Color.FromArgb(128, Color.Yellow));
                    g.FillPolygon(sb2, pP3);
                }
                if (iP3b > 1)
                {
                    g.DrawPolygon(Pens.DarkGray, pP3b);
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    SolidBrush sb2 = new SolidBrush(Color.FromArgb(128, Color.Yellow));
                    g.FillPolygon(sb2, pP3b);
                }
                if (iP2 > 1)
                {
                    g.DrawPolygon(Pens.DarkGray, pP2);
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    SolidBrush sb2 = new SolidBrush(Color.FromArgb(128, Color.DarkOrange));
                    g.FillPolygon(sb2, pP2);
                }
                if (iP2b > 1)
                {
                    g.DrawPolygon(Pens.DarkGray, pP2b);
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    SolidBrush sb2 = new SolidBrush(Color.FromArgb(128, Color.DarkOrange));
                    g.FillPolygon(sb2, pP2b);
                }
                if (iP1 > 1)
                {
                    g.DrawPolygon(Pens.DarkGray, pP1);
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    SolidBrush sb2 = new SolidBrush(Color.FromArgb(128, Color.DarkRed));
                    g.FillPolygon(sb2, pP1);
                }
                if (iP1b > 1)
                {
                    g.DrawPolygon(Pens.DarkGray, pP1b);
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    SolidBrush sb2 = new SolidBrush(Color.FromArgb(128, Color.DarkRed));
                    g.FillPolygon(sb2, pP1b);
                }
                #endregion

                //绘制X,Y轴
                g.DrawLine(Pens.Black, new Point(iCtx, picView1.Height- 5), new Point(iCtx,5));
                g.DrawLine(Pens.Black, new Point(5, iCty), new Point(picView1.Width - 5, iCty));
            }
            catch (Exception)
            {
                MessageBox.Show("绘制缩略图错误！");
            }
        }
        #endregion

        #region 切换工作区

        /// <summary>
        /// 切换工作区
        /// </summary>
        private void tsbChange_Click(object sender, EventArgs e)
        {

            // Selection ids index the field array of the current zone, so the selection is dropped
            // before iFieldSelected moves on.
            alSelected.Clear();
            // Cycles 0 -> 1 -> 2 -> 0. Any other value also returns to 0.
            if (iFieldSelected == 0)
            {
                iFieldSelected = 1;

            }
            else if (iFieldSelected == 1)
            {
                iFieldSelected = 2;

            }
            else
            {
                iFieldSelected = 0;

            }
            InitTools();
            picMain.Invalidate();
        }
        #endregion

        #region 方向键切换坐标原点位置
        /// <summary>
        /// 相当于设置绘图屏幕负坐标
        /// </summary>
        private void btUp_Click(object sender, EventArgs e)
        {
            alSelected.Clear();
            // Checks the physical point one grid step below the bottom edge. If it lies beyond
            // iMaxDistDistance, the step is cut so that the limit lands exactly at the bottom
            // edge, with no overshoot.
            PointF p = new Point(10, picMain.Height + ps.iGridWidth);
            PointF pp = ScreenToPhysics(p);
            double d = 0;
            if (Math.Abs(pp.Y) > Program.iMaxDistDistance)
            {
                PointF p1 = new PointF(10, -Program.iMaxDistDistance);
                d = PhysicsToScreen(p1).Y - picMain.Height;

            }
            else
            {
                d = ps.iGridWidth;
            }
            // The origin offset, iCenterY and every cached screen point shift by the same d, so
            // nothing has to be projected again. Any point set that is left out here ends up out
            // of place on screen.
            ps.iY0 -= (int)d;
            iCenterY -= (float)d;
            // Empty entries are not shifted, so PointF.Empty keeps meaning an unset angle. A real
            // point that happens to sit at screen (0,0) is treated as empty too.
            for (int i = 0; i < Program.iPointCount; i++)
            {
                if (!pAlarmField[i].IsEmpty)
                {
                    pAlarmField[i].Y -= (float)d;
                }
                if (!pProtectField[i].IsEmpty)
                {
                    pProtectField[i].Y -= (float)d;
                }
                if (!pProtectZone3[i].IsEmpty)
                {
                    pProtectZone3[i].Y -= (float)d;
                }
            }
            // The start and next markers are screen coordinates and only exist for tool 2. They
            // move with the view so they stay on their points.
            if (iToolType == 2)
            {
                if (!pStart.IsEmpty)
                {
                    pStart.Y -= (float)d;
                    pNext.Y -= (float)d;
                }

            }
            picMain.Invalidate();
        }

        private void btDown_Click(object sender, EventArgs e)
        {
            alSelected.Clear();
            // Unlike the other directions, a down move that would cross the limit is refused
            // outright instead of being clipped to it.
            PointF p = new PointF(10, -ps.iGridWidth);
            PointF pp = ScreenToPhysics(p);
            if (Math.Abs(pp.Y) > Program.iMaxDistDistance)
            {
                MessageBox.Show("到达最大边界！");
                return;
            }

            ps.iY0 += ps.iGridWidth;
            iCenterY += ps.iGridWidth;
            for (int i = 0; i < Program.iPointCount; i++)
            {
                if (!pAlarmField[i].IsEmpty)
                {
                    pAlarmField[i].Y += ps.iGridWidth;
                }
                if (!pProtectField[i].IsEmpty)
                {
                    pProtectField[i].Y += ps.iGridWidth;
                }
                if (!pProtectZone3[i].IsEmpty)
                {
                    pProtectZone3[i].Y += ps.iGridWidth;
                }
            }
            if (iToolType == 2)
            {
                if (!pStart.IsEmpty)
                {
                    pStart.Y += ps.iGridWidth;
                    pNext.Y += ps.iGridWidth;
                }
            }
            // The pan up handler does not rebuild these "All" arrays, while down, left and right
            // do.
            pProtectAll = GetAllPoints(pProtectField);
            pAlarmAll = GetAllPoints(pAlarmField);
            pProtectZone3All = GetAllPoints(pProtectZone3);
            picMain.Invalidate();
        }

        private void btRight_Click(object sender, EventArgs e)
        {
            alSelected.Clear();
            // Pan right probes one grid step past the left edge, and a clipped step places
            // -iMaxDistDistance at screen X 0.
            PointF p = new Point(-ps.iGridWidth, 10);
            PointF pp = ScreenToPhysics(p);
            double d = 0;
            if (Math.Abs(pp.X) > Program.iMaxDistDistance)
            {
                PointF p1 = new PointF(-Program.iMaxDistDistance, 10);
                d = -PhysicsToScreen(p1).X;
            }
            else
            {
                d = ps.iGridWidth;
            }
            ps.iX0 += (int)d;
            iCenterX += (float)d;
            for (int i = 0; i < Program.iPointCount; i++)
            {
                if (!pAlarmField[i].IsEmpty)
                {
                    pAlarmField[i].X += (float)d;
                }
                if (!pProtectField[i].IsEmpty)
                {
                    pProtectField[i].X += (float)d;
                }
                if (!pProtectZone3[i].IsEmpty)
                {
                    pProtectZone3[i].X += (float)d;
                }
            }
            if (iToolType == 2)
            {
                if (!pStart.IsEmpty)
                {
                    pStart.X += (float)d;
                    pNext.X += (float)d;
                }
            }
            pProtectAll = GetAllPoints(pProtectField);
            pAlarmAll = GetAllPoints(pAlarmField);
            pProtectZone3All = GetAllPoints(pProtectZone3);
            picMain.Invalidate();
        }

        private void btLeft_Click(object sender, EventArgs e)
        {
            alSelected.Clear();
            // Pan left probes one grid step past the right edge, and a clipped step places
            // +iMaxDistDistance at the right edge.
            PointF p = new Point(picMain.Width + ps.iGridWidth, 10);
            PointF pp = ScreenToPhysics(p);
            double d = 0;
            if (Math.Abs(pp.X) > Program.iMaxDistDistance)
            {
                PointF p1 = new PointF(Program.iMaxDistDistance, 10);
                d = PhysicsToScreen(p1).X - picMain.Width;

            }
            else
            {
                d = ps.iGridWidth;
            }
            ps.iX0 -= (int)d;
            iCenterX -= (float)d;
            for (int i = 0; i < Program.iPointCount; i++)
            {
                if (!pAlarmField[i].IsEmpty)
                {
                    pAlarmField[i].X -= (float)d;
                }
                if (!pProtectField[i].IsEmpty)
                {
                    pProtectField[i].X -= (float)d;
                }
                if (!pProtectZone3[i].IsEmpty)
                {
                    pProtectZone3[i].X -= (float)d;
                }
            }
            if (iToolType == 2)
            {
                if (!pStart.IsEmpty)
                {
                    pStart.X -= (float)d;
                    pNext.X -= (float)d;
                }
            }
            pProtectAll = GetAllPoints(pProtectField);
            pAlarmAll = GetAllPoints(pAlarmField);
            pProtectZone3All = GetAllPoints(pProtectZone3);
            picMain.Invalidate();
        }

        private void CenterChanged()
        {
            try
            {
                // Sets the origin from the offsets: horizontally it is the panel centre plus iX0,
                // vertically it is iY0 up from the bottom. Both are integer divisions.
                iCenterX = picMain.Width / 2 + ps.iX0;
                iCenterY = picMain.Height - ps.iY0;

                // Alarm and protect points move by one grid width in X, while zone 3 and the
                // selection are not moved here.
                for (int i = 0; i < Program.iPointCount; i++)
                {
                    if (!pAlarmField[i].IsEmpty)
                    {
                        pAlarmField[i].X += ps.iGridWidth;
                    }
                    if (!pProtectField[i].IsEmpty)
                    {
                        pProtectField[i].X += ps.iGridWidth;
                    }
                }
                picMain.Invalidate();
            }
            catch (Exception)
            {
                MessageBox.Show("中心点偏移计算错误");
            }
        }
        #endregion

        #region 放大缩小
        /// <summary>
        /// 镜头缩小
        /// </summary>
        private void tsbZoomout_Click(object sender, EventArgs e)
        {
            // Saves the current edits before rebuilding the screen points, so the rebuild projects
            // from the latest physical data.
            SerializeNow();

            // Halves the real grid size and rounds it down to a multiple of 5, with a minimum of
            // 5. Example: 35 -> 17 -> 15, and 8 -> 4 -> 0 -> 5.
            ps.iGridWidthReal /= 2;
            ps.iGridWidthReal = ps.iGridWidthReal / 5 * 5;
            if (ps.iGridWidthReal < 5)
            {
                ps.iGridWidthReal = 5;
            }
            RebuildPoints();
            if (iToolType == 2)
            {
                if (!pStart.IsEmpty)
                {
                    if (iFieldSelected == 0)
                    {
                        // After a rebuild, the markers are read again from the new screen arrays
                        // by index. iNext and iNoStart must still point at the same angles; an iNext
                        // of -1 means the link runs to the sensor.
                        pNext = iNext == -1 ? new PointF(iCenterX, iCenterY) : pProtectField[iNext];
                        pStart = pProtectField[iNoStart];

                    }
                    else if (iFieldSelected == 1)
                    {
                        pNext = iNext == -1 ? new PointF(iCenterX, iCenterY) : pAlarmField[iNext];
                        pStart = pAlarmField[iNoStart];
                    }
                    else if (iFieldSelected == 2)
                    {
                        pNext = iNext == -1 ? new PointF(iCenterX, iCenterY) : pProtectZone3[iNext];
                        pStart = pProtectZone3[iNoStart];
                    }
                }
            }
            picMain.Invalidate();
        }

        /// <summary>
        /// 镜头放大
        /// </summary>
        private void tsbZoomin_Click(object sender, EventArgs e)
        {
            SerializeNow();

            // Doubles the real grid size up to a cap of 500. This does not round to a multiple of
            // 5, so a value like 15 is kept as it is.
            ps.iGridWidthReal *= 2;
            if (ps.iGridWidthReal > 500)
            {
                ps.iGridWidthReal = 500;
            }
            RebuildPoints();
            if (iToolType == 2)
            {
                if (!pStart.IsEmpty)
                {
                    if (iFieldSelected == 0)
                    {
                        pNext = iNext == -1 ? new PointF(iCenterX, iCenterY) : pProtectField[iNext];
                        pStart = pProtectField[iNoStart];

                    }
                    else if (iFieldSelected == 1)
                    {
                        pNext = iNext == -1 ? new PointF(iCenterX, iCenterY) : pAlarmField[iNext];
                        pStart = pAlarmField[iNoStart];
                    }
                    else if (iFieldSelected == 2)
                    {
                        pNext = iNext == -1 ? new PointF(iCenterX, iCenterY) : pProtectZone3[iNext];
                        pStart = pProtectZone3[iNoStart];
                    }
                }
            }
            picMain.Invalidate();
        }
        /// <summary>
        /// 镜头绘制偏移后需要重绘点集
        /// </summary>
        private void RebuildPoints()
        {
            alSelected.Clear();
            // Integer arithmetic: iGridWidthReal * 100 is divided by the pixel grid width and
            // truncated before it is assigned, so dScale ends up physical units per pixel times
            // 100.
            dScale = ps.iGridWidthReal * 100 / ps.iGridWidth;
            // New arrays are allocated here, so the old screen arrays are dropped. This is why the
            // selection, which indexes into them, is cleared first.
            pAlarmField = new PointF[Program.iPointCount];
            pProtectField = new PointF[Program.iPointCount];
            pProtectZone3 = new PointF[Program.iPointCount];

            for (int i = 0; i < Program.iPointCount; i++)
            {
                pProtectField[i] = PhysicsToScreen(fsCurrent.pfProtectZone1[i]);
                pAlarmField[i] = PhysicsToScreen(fsCurrent.pfProtectZone2[i]);
                pProtectZone3[i] = PhysicsToScreen(fsCurrent.pfProtectZone3[i]);
            }
        }
        #endregion

        #region 绘制点选择区域

        /// <summary>
        /// 绘制点选择区域
        /// </summary>
        private void DrawSelectedRectangle(Graphics g)
        {
            try
            {
                // The dashed pen is created on each paint and is not disposed.
                Pen p = new Pen(Color.Blue, 1);
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                g.DrawRectangle(p, recSelected.X, recSelected.Y, recSelected.Width, recSelected.Height);

            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 绘制已选择点
        /// <summary>
        /// 绘制已选择点
        /// </summary>
        private void DrawSelectedPoints(Graphics g)
        {
            try
            {
                for (int i = 0; i < alSelected.Count; i++)
                {
                    PointF p = ((Selectedpoint)(alSelected[i])).p;
                    // Each selected point is marked with a 6x6 square centred on its stored screen
                    // position. That position does not follow later pans or zooms; those handlers
                    // clear the selection.
                    RectangleF r = new RectangleF(p.X - 3, p.Y - 3, 6, 6);
                    SolidBrush sb = new SolidBrush(Color.Green);
                    g.DrawRectangle(new Pen(sb, 3), r.X, r.Y, r.Width, r.Height);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 获取已选择点 
        /// <summary>
        /// 获取已选择点 
        /// </summary>
        private int GetSelectedPoints(PointF[] pts)
        {
            try
            {
                // Adds to alSelected without clearing it first, so calling it twice adds the
                // points twice. The rectangle test includes its edges. The Delete and Copy buttons
                // follow the selection count.
                for (int i = 0; i < Program.iPointCount; i++)
                {
                    if (pts[i].X >= recSelected.Left && pts[i].X <= recSelected.Right &&
                            pts[i].Y >= recSelected.Top && pts[i].Y <= recSelected.Bottom)
                    {
                        Selectedpoint sp;
                        sp.id = i;
                        sp.p = pts[i];
                        alSelected.Add(sp);
                    }
                }
                tsbDelete.Enabled = alSelected.Count > 0 ? true : false;
                tsbCopy.Enabled = tsbDelete.Enabled;

                return alSelected.Count;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        #endregion

        private void tsbRemove_Click(object sender, EventArgs e)
        {

        }

        #region 点删除

        /// <summary>
        /// 点删除
        /// </summary>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            // Deleting sets the selected angles to PointF.Empty in the screen array of the current
            // zone. The ids index all three zones the same way.
            if (alSelected.Count > 0)
            {
                for (int i = 0; i < alSelected.Count; i++)
                {
                    Selectedpoint sp = (Selectedpoint)alSelected[i];
                    if (iFieldSelected == 0)
                    {
                        pProtectField[sp.id] = PointF.Empty;
                    }
                    else if (iFieldSelected == 1)
                    {
                        pAlarmField[sp.id] = PointF.Empty;
                    }
                    else
                    {
                        pProtectZone3[sp.id] = PointF.Empty;

                    }

                }
                bPointsEdited = true;

                #region 保存编辑 
                // SerializeNow must run before the snapshot, so that the deletion reaches
                // fsCurrent and the undo step copies the updated physical arrays rather than the
                // older ones.
                SerializeNow();
                EditStep es = new EditStep();
                es.iFieldSelected = iFieldSelected;
                es.pProtect = new PointF[Program.iPointCount];
                es.pAlarm = new PointF[Program.iPointCount];
                es.pProtect3 = new PointF[Program.iPointCount];
                fsCurrent.pfProtectZone1.CopyTo(es.pProtect, 0);
                fsCurrent.pfProtectZone2.CopyTo(es.pAlarm, 0);
                fsCurrent.pfProtectZone3.CopyTo(es.pProtect3, 0);
                // Each of field sets 0 to 3 keeps its own undo list. A new step after an undo
                // first drops the redo tail past the current step. Sets 4 to 15 record theirs
                // through saveRedoOrUndoStep.
                if (iCurrentFieldSet == 0)
                {
                    if (tsbRedo.Enabled)
                    {
                        for (int i = alEdit1.Count - 1; i > iCurrentStep1; i--)
                        {
                            alEdit1.RemoveAt(i);
                        }
                        tsbRedo.Enabled = false;
                    }
                    // ArrayList.Add returns the new index, which becomes the current step.
                    iCurrentStep1 = alEdit1.Add(es);
                }
                else if (iCurrentFieldSet == 1)
                {
                    if (tsbRedo.Enabled)
                    {
                        for (int i = alEdit2.Count - 1; i > iCurrentStep2; i--)
                        {
                            alEdit2.RemoveAt(i);
                        }
                        tsbRedo.Enabled = false;
                    }
                    iCurrentStep2 = alEdit2.Add(es);
                }
                else if (iCurrentFieldSet == 2)
                {
                    if (tsbRedo.Enabled)
                    {
                        for (int i = alEdit3.Count - 1; i > iCurrentStep3; i--)
                        {
                            alEdit3.RemoveAt(i);
                        }
                        tsbRedo.Enabled = false;
                    }
                    iCurrentStep3 = alEdit3.Add(es);
                }
                else if (iCurrentFieldSet == 3)
                {
                    if (tsbRedo.Enabled)
                    {
                        for (int i = alEdit4.Count - 1; i > iCurrentStep4; i--)
                        {
                            alEdit4.RemoveAt(i);
                        }
                        tsbRedo.Enabled = false;
                    }
                    iCurrentStep4 = alEdit4.Add(es);
                }
                else
                {
                    saveRedoOrUndoStep();
                }
                #endregion

                bPointsEdited = true;
                bSaved = false;
                alSelected.Clear();
                tsbCopy.Enabled = false;
                picMain.Invalidate();
            }
            tsbDelete.Enabled = false;

        }
        #endregion
        #region 工作组切换
        /// <summary>
        /// 切换工作组
        /// </summary>
        private void tsTxtName_SelectedIndexChanged(object sender, EventArgs e)
        {
            SerializeNow();
            // Matching is by name. If names repeat, the last match wins, and with no match the
            // current set stays as it is.
            for (int i = 0; i < ps.alFieldSets.Count; i++)
            {
                if (((FieldSet)(ps.alFieldSets[i])).field_Name == this.tsTxtName.Text)
                {
                    iCurrentFieldSet = i;
                    fsCurrent = (FieldSet)(ps.alFieldSets[i]);
                    for (int j = 0; j < Program.iPointCount; j++)
                    {
                        pAlarmField[j] = PhysicsToScreen(fsCurrent.pfProtectZone2[j]);
                        pProtectField[j] = PhysicsToScreen(fsCurrent.pfProtectZone1[j]);
                        pProtectZone3[j] = PhysicsToScreen(fsCurrent.pfProtectZone3[j]);
                    }
                }
            }

            InitTools();
            picMain.Invalidate();
            picView1.Invalidate();
            picView2.Invalidate();
            picView3.Invalidate();
            picView4.Invalidate();

        }
        #endregion
    }

}
