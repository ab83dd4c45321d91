/*
 * Handles editing of the laser zone outlines and the settings of four case sets on the main form.
 * Redo steps one field set forward through its own history list and copies the stored step into
 * fsCurrent. It then fills in the points between the user points, rebuilds the screen arrays and
 * writes the set back into ps.alFieldSets. GetAllPhysicsPoints and GetAllPoints share one
 * gap-filling walk: index i stands for the angle i * dAngleResolution - 45 degrees, and a
 * PointF.Empty entry is a gap. Copy stores the selected screen points in physical units; paste
 * clamps them to the zone's distance limit, writes them back by index and records an undo/redo
 * step. DoCheckSum computes a two-byte CRC16, and the combo-box handlers store 1-based choices
 * into ps.caseset.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO.Ports;
using System.Drawing;
using System.Windows.Forms;
using PRIVITIA;

namespace PRIVITIA
{
    public partial class frmMain : Form
    {
        //设置redo函数
        private void tsbRedo_Click(object sender, EventArgs e)
        {
            // Any exception inside redo is caught and only shows a message box, for example an
            // index past the end of a history list or a failed cast of a history entry.
            try
            {
                // The selection and every drag or drawing anchor are reset to PointF.Empty, the
                // "unset" marker, so none of them can refer to points that are about to be
                // replaced; new PointF() is the same (0,0) value as PointF.Empty.
                alSelected.Clear();
                pNow = PointF.Empty;
                pNext = PointF.Empty;
                pStart = PointF.Empty;
                pEnd = PointF.Empty;
                iNoEnd = 0;
                iNoStart = 0;
                pMoveStart = PointF.Empty;
                pPieStart = new PointF();
                pPieEnd = new PointF(); ;
           
                // 按当前区读取对应的历史记录集合，步数加一
                // 步数到达集合最后一条时将tsbRedo变为灰色
                // 取该步的历史记录复制到当前区的点
                if (iCurrentFieldSet == 0)
                {
                    // The step counter moves forward before it is used as an index. When it
                    // reaches the last index of the list the redo button is disabled: with Count
                    // 5, a counter that becomes 4 restores the last step and leaves no further
                    // redo.
                    iCurrentStep1++;
                    if (alEdit1.Count - 1 == iCurrentStep1)
                    {
                        tsbRedo.Enabled = false;
                    }
                    // The stored arrays are copied element by element into fsCurrent's existing
                    // arrays, so fsCurrent never shares array instances with the history entry and
                    // later edits of the current zones don't alter the stored step. pAlarm goes to
                    // zone 2 and pProtect3 to zone 3. CopyTo throws if a destination array is
                    // shorter than the stored one.
                    EditStep tempStep = (EditStep)alEdit1[iCurrentStep1];
                    tempStep.pProtect.CopyTo(fsCurrent.pfProtectZone1, 0);
                    tempStep.pAlarm.CopyTo(fsCurrent.pfProtectZone2, 0);
                    tempStep.pProtect3.CopyTo(fsCurrent.pfProtectZone3, 0);
                }
                else if (iCurrentFieldSet == 1)
                {
                    // Field sets 1 to 15 repeat the same pattern, each with its own counter and
                    // history list. An iCurrentFieldSet outside 0 to 15 matches no branch, so no
                    // step changes, but the code after the chain still recomputes and stores the
                    // current set.
                    iCurrentStep2++;
                    if (alEdit2.Count - 1 == iCurrentStep2)
                    {
                        tsbRedo.Enabled = false;
                    }
                    EditStep tempStep = (EditStep)alEdit2[iCurrentStep2];
                    tempStep.pProtect.CopyTo(fsCurrent.pfProtectZone1, 0);
                    tempStep.pAlarm.CopyTo(fsCurrent.pfProtectZone2, 0);
                    tempStep.pProtect3.CopyTo(fsCurrent.pfProtectZone3, 0);
                }
                else if (iCurrentFieldSet == 2)
                {
                    iCurrentStep3++;
                    if (alEdit3.Count - 1 == iCurrentStep3)
                    {
                        tsbRedo.Enabled = false;
                    }
                    EditStep tempStep = (EditStep)alEdit3[iCurrentStep3];
                    tempStep.pProtect.CopyTo(fsCurrent.pfProtectZone1, 0);
                    tempStep.pAlarm.CopyTo(fsCurrent.pfProtectZone2, 0);
                    tempStep.pProtect3.CopyTo(fsCurrent.pfProtectZone3, 0);
                }
                else if (iCurrentFieldSet == 3)
                {
                    iCurrentStep4++;
                    if (alEdit4.Count - 1 == iCurrentStep4)
                    {
                        tsbRedo.Enabled = false;
                    }
                    EditStep tempStep = (EditStep)alEdit4[iCurrentStep4];
                    tempStep.pProtect.CopyTo(fsCurrent.pfProtectZone1, 0);
                    tempStep.pAlarm.CopyTo(fsCurrent.pfProtectZone2, 0);
                    tempStep.pProtect3.CopyTo(fsCurrent.pfProtectZone3, 0);        
                }
                else if (iCurrentFieldSet == 4)
                {
                    iCurrentStep5++;
                    if (alEdit5.Count - 1 == iCurrentStep5)
                    {
                        tsbRedo.Enabled = false;
                    }
                    EditStep tempStep = (EditStep)alEdit5[iCurrentStep5];
                    tempStep.pProtect.CopyTo(fsCurrent.pfProtectZone1, 0);
                    tempStep.pAlarm.CopyTo(fsCurrent.pfProtectZone2, 0);
                    tempStep.pProtect3.CopyTo(fsCurrent.pfProtectZone3, 0);       
                }
                else if (iCurrentFieldSet == 5)
                {
                    iCurrentStep6++;
                    if (alEdit6.Count - 1 == iCurrentStep6)
                    {
                        tsbRedo.Enabled = false;
                    }
                    EditStep tempStep = (EditStep)alEdit6[iCurrentStep6];
                    tempStep.pProtect.CopyTo(fsCurrent.pfProtectZone1, 0);
                    tempStep.pAlarm.CopyTo(fsCurrent.pfProtectZone2, 0);
                    tempStep.pProtect3.CopyTo(fsCurrent.pfProtectZone3, 0);
                }
                else if (iCurrentFieldSet == 6)
                {
                    iCurrentStep7++;
                    if (alEdit7.Count - 1 == iCurrentStep7)
                    {
                        tsbRedo.Enabled = false;
                    }
                    EditStep tempStep = (EditStep)alEdit7[iCurrentStep7];
                    tempStep.pProtect.CopyTo(fsCurrent.pfProtectZone1, 0);
                    tempStep.pAlarm.CopyTo(fsCurrent.pfProtectZone2, 0);
                    tempStep.pProtect3.CopyTo(fsCurrent.pfProtectZone3, 0);

                }
                else if (iCurrentFieldSet == 7)
                {
                    iCurrentStep8++;
                    if (alEdit8.Count - 1 == iCurrentStep8)
                    {
                        tsbRedo.Enabled = false;
                    }
                    EditStep tempStep = (EditStep)alEdit8[iCurrentStep8];
                    tempStep.pProtect.CopyTo(fsCurrent.pfProtectZone1, 0);
                    tempStep.pAlarm.CopyTo(fsCurrent.pfProtectZone2, 0);
                    tempStep.pProtect3.CopyTo(fsCurrent.pfProtectZone3, 0);
                }
                else if (iCurrentFieldSet == 8)
                {
                    iCurrentStep9++;
                    if (alEdit9.Count - 1 == iCurrentStep9)
                    {
                        tsbRedo.Enabled = false;
                    }
                    EditStep tempStep = (EditStep)alEdit9[iCurrentStep9];
                    tempStep.pProtect.CopyTo(fsCurrent.pfProtectZone1, 0);
                    tempStep.pAlarm.CopyTo(fsCurrent.pfProtectZone2, 0);
                    tempStep.pProtect3.CopyTo(fsCurrent.pfProtectZone3, 0);
                }
                else if (iCurrentFieldSet == 9)
                {
                    iCurrentStep10++;
                    if (alEdit10.Count - 1 == iCurrentStep10)
                    {
                        tsbRedo.Enabled = false;
                    }
                    EditStep tempStep = (EditStep)alEdit10[iCurrentStep10];
                    tempStep.pProtect.CopyTo(fsCurrent.pfProtectZone1, 0);
                    tempStep.pAlarm.CopyTo(fsCurrent.pfProtectZone2, 0);
                    tempStep.pProtect3.CopyTo(fsCurrent.pfProtectZone3, 0);
                }
                else if (iCurrentFieldSet == 10)
                {
                    iCurrentStep11++;
                    if (alEdit11.Count - 1 == iCurrentStep11)
                    {
                        tsbRedo.Enabled = false;
                    }
                    EditStep tempStep = (EditStep)alEdit11[iCurrentStep11];
                    tempStep.pProtect.CopyTo(fsCurrent.pfProtectZone1, 0);
                    tempStep.pAlarm.CopyTo(fsCurrent.pfProtectZone2, 0);
                    tempStep.pProtect3.CopyTo(fsCurrent.pfProtectZone3, 0);
                }
                else if (iCurrentFieldSet == 11)
                {
                    iCurrentStep12++;
                    if (alEdit12.Count - 1 == iCurrentStep12)
                    {
                        tsbRedo.Enabled = false;
                    }
                    EditStep tempStep = (EditStep)alEdit12[iCurrentStep12];
                    tempStep.pProtect.CopyTo(fsCurrent.pfProtectZone1, 0);
                    tempStep.pAlarm.CopyTo(fsCurrent.pfProtectZone2, 0);
                    tempStep.pProtect3.CopyTo(fsCurrent.pfProtectZone3, 0);
                }
                else if (iCurrentFieldSet == 12)
                {
                    iCurrentStep13++;
                    if (alEdit13.Count - 1 == iCurrentStep13)
                    {
                        tsbRedo.Enabled = false;
                    }
                    EditStep tempStep = (EditStep)alEdit13[iCurrentStep13];
                    tempStep.pProtect.CopyTo(fsCurrent.pfProtectZone1, 0);
                    tempStep.pAlarm.CopyTo(fsCurrent.pfProtectZone2, 0);
                    tempStep.pProtect3.CopyTo(fsCurrent.pfProtectZone3, 0);
                }
                else if (iCurrentFieldSet == 13)
                {
                    iCurrentStep14++;
                    if (alEdit14.Count - 1 == iCurrentStep14)
                    {
                        tsbRedo.Enabled = false;
                    }
                    EditStep tempStep = (EditStep)alEdit14[iCurrentStep14];
                    tempStep.pProtect.CopyTo(fsCurrent.pfProtectZone1, 0);
                    tempStep.pAlarm.CopyTo(fsCurrent.pfProtectZone2, 0);
                    tempStep.pProtect3.CopyTo(fsCurrent.pfProtectZone3, 0);
                }
                else if (iCurrentFieldSet == 14)
                {
                    iCurrentStep15++;
                    if (alEdit15.Count - 1 == iCurrentStep15)
                    {
                        tsbRedo.Enabled = false;
                    }
                    EditStep tempStep = (EditStep)alEdit15[iCurrentStep15];
                    tempStep.pProtect.CopyTo(fsCurrent.pfProtectZone1, 0);
                    tempStep.pAlarm.CopyTo(fsCurrent.pfProtectZone2, 0);
                    tempStep.pProtect3.CopyTo(fsCurrent.pfProtectZone3, 0);
                }
                else if (iCurrentFieldSet == 15)
                {
                    iCurrentStep16++;
                    if (alEdit16.Count - 1 == iCurrentStep16)
                    {
                        tsbRedo.Enabled = false;
                    }
                    EditStep tempStep = (EditStep)alEdit16[iCurrentStep16];
                    tempStep.pProtect.CopyTo(fsCurrent.pfProtectZone1, 0);
                    tempStep.pAlarm.CopyTo(fsCurrent.pfProtectZone2, 0);
                    tempStep.pProtect3.CopyTo(fsCurrent.pfProtectZone3, 0);
                }

//取到对应点数组后，同样解析出来反射到point数组中
                fsCurrent.pfAllProtectZone1 = GetAllPhysicsPoints(fsCurrent.pfProtectZone1);
                // The filled outlines are derived from the user points just restored.
                // GetAllPhysicsPoints returns null on any exception, and that null is then stored
                // as the filled array.
                fsCurrent.pfAllProtectZone2 = GetAllPhysicsPoints(fsCurrent.pfProtectZone2);
                fsCurrent.pfAllProtectZone3 = GetAllPhysicsPoints(fsCurrent.pfProtectZone3);
                // The flag is cleared because the zone arrays now equal a stored history step.
                // Paste, by contrast, sets it before saving a new step.
                bPointsEdited = false;
//画图区解析数组，同上
                for (int i = 0; i < Program.iPointCount; i++)
                {
                    // The screen arrays are rebuilt from the user points, not the filled ones, for
                    // indices 0 to Program.iPointCount - 1. The three screen arrays and the zone
                    // arrays must hold at least that many entries.
                    pProtectField[i] = this.PhysicsToScreen(fsCurrent.pfProtectZone1[i]);
                    pAlarmField[i] = this.PhysicsToScreen(fsCurrent.pfProtectZone2[i]);
                    pProtectZone3[i] = this.PhysicsToScreen(fsCurrent.pfProtectZone3[i]);
                }
                //对应点数组反射
                ps.alFieldSets[iCurrentFieldSet] = fsCurrent;

                //这里需要初始化编辑工具
                InitTools();

                // Only the thumbnail of the set being edited is repainted; picMain is always
                // repainted afterwards.
                switch (iCurrentFieldSet)
                {
                    case 0:
                        picView1.Invalidate();
                        break;
                    case 1:
                        picView2.Invalidate();
                        break;
                    case 2:
                        picView3.Invalidate();
                        break;
                    case 3:
                        picView4.Invalidate();
                        break;
                    case 4:
                        picView5.Invalidate();
                        break;
                    case 5:
                        picView6.Invalidate();
                        break;
                    case 6:
                        picView7.Invalidate();
                        break;
                    case 7:
                        picView8.Invalidate();
                        break;
                    case 8:
                        picView9.Invalidate();
                        break;
                    case 9:
                        picView10.Invalidate();
                        break;
                    case 10:
                        picView11.Invalidate();
                        break;
                    case 11:
                        picView12.Invalidate();
                        break;
                    case 12:
                        picView13.Invalidate();
                        break;
                    case 13:
                        picView14.Invalidate();
                        break;
                    case 14:
                        picView15.Invalidate();
                        break;
                    case 15:
                        picView16.Invalidate();
                        break;
                    default:
                        break;
                }//对主界面刷新
                picMain.Invalidate();
            }
            catch (Exception)
            {
                MessageBox.Show("前进错误！");
            }
        }

        //计算数据包的CRC16校验，返回两字节，低字节在前
        private byte[] DoCheckSum(byte[] packet)
        {
            try
            {
                // Standard reflected CRC16: start at 0xFFFF and XOR each byte into the low byte.
                // Then shift right eight times, XORing 0xA001 whenever the bit shifted out was 1.
                ushort crc = 0xFFFF;
                for (int i = 0; i < packet.Length; i++)
                {
                    crc ^= packet[i];
                    for (int j = 0; j < 8; j++)
                    {
                        ushort lowBit = (ushort)(crc & 1);
                        // The shift works on crc promoted to int, so bit 15 is already zero; the
                        // 0x7FFF mask keeps the result in 15 bits before the optional XOR.
                        crc = (ushort)((crc >> 1) & 0x7FFF);
                        if (lowBit == 1)
                        {
                            crc ^= 0xA001;
                        }
                    }
                }
                // The low byte comes first: a CRC of 0x1234 gives {0x34, 0x12}. An empty packet
                // skips the loop and returns {0xFF, 0xFF}.
                byte[] checkSum = new byte[2];
                checkSum[1] = (byte)((crc >> 8) & 0xFF);
                checkSum[0] = (byte)(crc & 0xFF);
                return checkSum;
            }
            catch (Exception)
            {
                // A null packet fails at packet.Length, and the exception is rethrown to the
                // caller unchanged.
                throw;
            }
        }

        //与工具栏下载相同
        private void tsmDownload_Click(object sender, EventArgs e)
        {
            // The menu item and the toolbar button run the same download path.
            tsbDownload_Click(sender, e);
        }

        //与工具栏上传相同
        private void tsmUpLoad_Click(object sender, EventArgs e)
        {
            // The menu item and the toolbar button run the same upload path.
            tsbUpload_Click(sender, e);
        }

        //直接按选择项设置第二组的第四项
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike cmbC2z4_SelectedIndexChanged, this handler stores the raw index of cmbC2z4
            // with no +1 and no bEnabled check, and it leaves bSaved as it is. With nothing
            // selected, SelectedIndex -1 casts unchecked to 255.
            ps.caseset[1].bZ4 = (byte)(this.cmbC2z4.SelectedIndex);
        }

        //转弯标志设置
        private void cmbC1z1_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Stored values are 1-based so that 0 can mean "case set disabled": combo index 0 is
            // stored as 1. With no selection, SelectedIndex -1 also yields 0.
            if (ps.caseset[0].bEnabled)
            {
                ps.caseset[0].bZ1 = (byte)(this.cmbC1z1.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[0].bZ1 = 0;
            }
            // Any change marks the parameters as unsaved, even when the disabled branch wrote 0.
            bSaved = false;
        }
        
        //转弯减速比设置
        private void cmbC1z2_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (ps.caseset[0].bEnabled)
            {
                ps.caseset[0].bZ2 = (byte)(this.cmbC1z2.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[0].bZ2 = 0;
            }
            bSaved = false;
        }

        //爬坡转弯减速比
        private void cmbC1z3_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (ps.caseset[0].bEnabled)
            {
                ps.caseset[0].bZ3 = (byte)(this.cmbC1z3.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[0].bZ3 = 0;
            }
            bSaved = false;
        }

        //恢复原减速比
        private void cmbC1z4_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (ps.caseset[0].bEnabled)
            {
                ps.caseset[0].bZ4 = (byte)(this.cmbC1z4.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[0].bZ4 = 0;
            }
            bSaved = false;
        }
        //以下类似，都为对集合的操作

        private void cmbC2z1_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Case set 1 uses the same scheme: value index + 1 when enabled, 0 otherwise, and
            // bSaved cleared.
            if (ps.caseset[1].bEnabled)
            {
                ps.caseset[1].bZ1 = (byte)(this.cmbC2z1.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[1].bZ1 = 0;
            }
            bSaved = false;
        }

        /// <summary>
        /// The second field of case set 1 follows the same enabled/0 rule.
        /// </summary>
        private void cmbC2z2_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (ps.caseset[1].bEnabled)
            {
                ps.caseset[1].bZ2 = (byte)(this.cmbC2z2.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[1].bZ2 = 0;
            }
            bSaved = false;
        }

        private void cmbC2z3_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (ps.caseset[1].bEnabled)
            {
                ps.caseset[1].bZ3 = (byte)(this.cmbC2z3.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[1].bZ3 = 0;
            }
            bSaved = false;
        }

        private void cmbC2z4_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (ps.caseset[1].bEnabled)
            {
                ps.caseset[1].bZ4 = (byte)(this.cmbC2z4.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[1].bZ4 = 0;
            }
            bSaved = false;
        }

        /// <summary>
        /// Case set 2 repeats the scheme for its four combo boxes.
        /// </summary>
        private void cmbC3z1_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (ps.caseset[2].bEnabled)
            {
                ps.caseset[2].bZ1 = (byte)(this.cmbC3z1.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[2].bZ1 = 0;
            }
            bSaved = false;
        }

        private void cmbC3z2_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (ps.caseset[2].bEnabled)
            {
                ps.caseset[2].bZ2 = (byte)(this.cmbC3z2.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[2].bZ2 = 0;
            }
            bSaved = false;
        }

        private void cmbC3z3_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (ps.caseset[2].bEnabled)
            {
                ps.caseset[2].bZ3 = (byte)(this.cmbC3z3.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[2].bZ3 = 0;
            }
            bSaved = false;
        }

        private void cmbC3z4_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (ps.caseset[2].bEnabled)
            {
                ps.caseset[2].bZ4 = (byte)(this.cmbC3z4.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[2].bZ4 = 0;
            }
            bSaved = false;
        }

        /// <summary>
        /// Case set 3 repeats the scheme; each handler only touches its own field, so the enabled
        /// state is read at the moment of the change.
        /// </summary>
        private void cmbC4z1_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (ps.caseset[3].bEnabled)
            {
                ps.caseset[3].bZ1 = (byte)(this.cmbC4z1.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[3].bZ1 = 0;
            }
            bSaved = false;
        }

        private void cmbC4z2_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (ps.caseset[3].bEnabled)
            {
                ps.caseset[3].bZ2 = (byte)(this.cmbC4z2.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[3].bZ2 = 0;
            }
            bSaved = false;
        }

        private void cmbC4z3_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (ps.caseset[3].bEnabled)
            {
                ps.caseset[3].bZ3 = (byte)(this.cmbC4z3.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[3].bZ3 = 0;
            }
            bSaved = false;
        }

        private void cmbC4z4_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (ps.caseset[3].bEnabled)
            {
                ps.caseset[3].bZ4 = (byte)(this.cmbC4z4.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[3].bZ4 = 0;
            }
            bSaved = false;
        }

        //这个函数功能为：以原点为中心，对pts集合中相邻两个有效点之间的每个角度，用该角度的射线与两点连线求交点，补全中间的点
        //相邻两点的序号差不小于180度对应的点数时，不在两点之间补点
        private PointF[] GetAllPhysicsPoints(PointF[] pts)
        {
            // Any exception returns null. That includes a null pts, a pts longer than iPointCount
            // (CopyTo throws) and a pts shorter than iPointCount (pts[i] throws).
            try
            {
                // The result starts as a copy of the input, so user points and gaps that are never
                // filled keep their original values; only indices strictly between two linked user
                // points are overwritten.
                PointF[] ptsReturn = new PointF[Program.iPointCount];
                //将传入集合赋值给返回集合
                pts.CopyTo(ptsReturn, 0);
                // These locals hide the form's pStart and pEnd fields inside this method, so the
                // walk leaves the form's drawing anchors untouched.
                PointF pStart = PointF.Empty ;
                PointF pEnd = PointF.Empty;
                // Rays start at the physical origin. A user point that is exactly (0,0) equals
                // PointF.Empty and is treated as a gap.
                PointF pCenter = new PointF(0, 0);
                int iStart = 0;
                int iEnd = 0;
                // The walk has two phases. The first links consecutive user points only while
                // their index distance is under 180 degrees' worth of points. After the first
                // larger gap it links every later pair with no distance check.
                bool bFirsttoEnd = false;
//遍历所有点
                for (int i = 0; i < Program.iPointCount; i++)
                {
                    if (!bFirsttoEnd)
                    {
                        if (pts[i] != PointF.Empty)
                        {
                            // The first non-empty point only becomes the start; nothing is filled
                            // before it.
                            if (pStart == PointF.Empty)
                            {
                                pStart = pts[i];
                                iStart = i;
                            }
                            else if (i - iStart < (double)180 / Program.dAngleResolution)
                            {
                                pEnd = pts[i];
                                iEnd = i;
                                // Worked example with a resolution of 0.5: user points at 10 and
                                // 14 fill indices 11, 12 and 13, along rays at -39.5, -39 and
                                // -38.5 degrees.
                                for (int j = iStart + 1; j < iEnd; j++)
                                {
                                    double dRadius = 2000;
                                    double dAngle = j * Program.dAngleResolution - 45;
                                    PointF p1 = new PointF();
                                    // The far end of each ray lies 2000 units from the origin at
                                    // that index's angle, in the physical frame (cosine on X, sine
                                    // on Y). Whatever GetIntersectPoint returns for the ray and
                                    // the segment is stored at that index.
                                    p1.X = (float)(dRadius * Math.Cos((dAngle) * Math.PI / 180));
                                    p1.Y = (float)(dRadius * Math.Sin((dAngle) * Math.PI / 180));
                                    PointF p2 = GetIntersectPoint(pCenter, p1, pStart, pEnd);
                                    ptsReturn[j] = p2;
                                }
                                // The end point becomes the next start, so each segment is filled
                                // only between consecutive user points.
                                pStart = pEnd;
                                iStart = iEnd;
                            }
                            else
                            {
                                // The point after a wide gap becomes the new start with nothing
                                // filled across the gap, and the walk switches to the unchecked
                                // phase.
                                pStart = pts[i];
                                iStart = i;
                                bFirsttoEnd = true;
                            }
                        }
                    }
                    else if (pts[i] != PointF.Empty)
                    {
                        // In the second phase each non-empty point is linked to the previous one,
                        // whatever the index distance.
                        pEnd = pts[i];
                        iEnd = i;
                        for (int j = iStart + 1; j < iEnd; j++)
                        {
                            double dRadius = 2000;
                            double dAngle = j * Program.dAngleResolution - 45;
                            PointF p1 = new PointF();
                            p1.X = (float)(dRadius * Math.Cos((dAngle) * Math.PI / 180));
                            p1.Y = (float)(dRadius * Math.Sin((dAngle) * Math.PI / 180));
                            PointF p2 = GetIntersectPoint(pCenter, p1, pStart, pEnd);
                            ptsReturn[j] = p2;
                        }
                        pStart = pEnd;
                        iStart = iEnd;
                    }
                }
                // Gaps after the last user point, and gaps before the first, stay as copied from
                // the input.
                return ptsReturn;
            }
            catch (Exception)
            {
                return null;
            }
        }

        //同上，不同为对屏幕点计算，以屏幕中心为原点并按旋转角度求射线
        private PointF[] GetAllPoints(PointF[] pts)
        {
            try
            {
                // The walk and its thresholds are those of GetAllPhysicsPoints; only the ray
                // construction differs, because pts here are screen points.
                PointF[] ptsReturn = new PointF[Program.iPointCount];
                pts.CopyTo(ptsReturn, 0);
                PointF pStart = PointF.Empty ;
                PointF pEnd = PointF.Empty;
                // Rays start at the drawing centre (iCenterX, iCenterY) instead of the physical
                // origin.
                PointF pCenter = new PointF(this.iCenterX, this.iCenterY);
                int iStart = 0;
                int iEnd = 0;
                bool bFirsttoEnd = false;
                for (int i = 0; i < Program.iPointCount; i++)
                {
                    if (!bFirsttoEnd)
                    {
                        if (pts[i] != PointF.Empty)
                        {
                            if (pStart == PointF.Empty)
                            {
                                pStart = pts[i];
                                iStart = i;
                            }
                            else if (i - iStart < (double)180 / Program.dAngleResolution)
                            {
                                pEnd = pts[i];
                                iEnd = i;
                                for (int j = iStart + 1; j < iEnd; j++)
                                {
                                    double dRadius = 2000;
                                    double dAngle = j * Program.dAngleResolution - 45;
                                    PointF p1 = new PointF();
                                    // The ray's end point depends on the view rotation. At 0 the
                                    // sine is negated because screen Y grows downward. At 90 and
                                    // -90 sine and cosine swap, with the signs flipped for -90,
                                    // and at 180 the X term is negated. For any other iRotateAngle
                                    // no case matches and p1 stays (0,0).
                                    switch (this.iRotateAngle)
                                    {
                                        case 0:
                                            p1.X = (float)(dRadius * Math.Cos((dAngle) * Math.PI / 180)) + this.iCenterX;
                                            p1.Y = -(float)(dRadius * Math.Sin((dAngle) * Math.PI / 180)) + this.iCenterY;
                                            break;
                                        case 90:
                                            p1.X = (float)(dRadius * Math.Sin((dAngle) * Math.PI / 180)) + this.iCenterX;
                                            p1.Y = (float)(dRadius * Math.Cos((dAngle) * Math.PI / 180)) + this.iCenterY;
                                            break;
                                        case -90:
                                            p1.X = -(float)(dRadius * Math.Sin((dAngle) * Math.PI / 180)) + this.iCenterX;
                                            p1.Y = -(float)(dRadius * Math.Cos((dAngle) * Math.PI / 180)) + this.iCenterY;
                                            break;
                                        case 180:
                                            p1.X = -(float)(dRadius * Math.Cos((dAngle) * Math.PI / 180)) + this.iCenterX;
                                            p1.Y = (float)(dRadius * Math.Sin((dAngle) * Math.PI / 180)) + this.iCenterY;
                                            break;
                                    }
                                    PointF p2 = GetIntersectPoint(pCenter, p1, pStart, pEnd);
                                    ptsReturn[j] = p2;
                                }
                                pStart = pEnd;
                                iStart = iEnd;
                            }
                            else
                            {
                                pStart = pts[i];
                                iStart = i;
                                bFirsttoEnd = true;
                            }
                        }
                    }
                    else if (pts[i] != PointF.Empty)
                    {
                        // The second phase is the same as in GetAllPhysicsPoints, with the same
                        // rotation-dependent ray.
                        pEnd = pts[i];
                        iEnd = i;
                        for (int j = iStart + 1; j < iEnd; j++)
                        {
                            double dRadius = 2000;
                            double dAngle = j * Program.dAngleResolution - 45;
                            PointF p1 = new PointF();
                            switch (this.iRotateAngle)
                            {
                                case 0:
                                    p1.X = (float)(dRadius * Math.Cos((dAngle) * Math.PI / 180)) + this.iCenterX;
                                    p1.Y = -(float)(dRadius * Math.Sin((dAngle) * Math.PI / 180)) + this.iCenterY;
                                    break;
                                case 90:
                                    p1.X = (float)(dRadius * Math.Sin((dAngle) * Math.PI / 180)) + this.iCenterX;
                                    p1.Y = (float)(dRadius * Math.Cos((dAngle) * Math.PI / 180)) + this.iCenterY;
                                    break;
                                case -90:
                                    p1.X = -(float)(dRadius * Math.Sin((dAngle) * Math.PI / 180)) + this.iCenterX;
                                    p1.Y = -(float)(dRadius * Math.Cos((dAngle) * Math.PI / 180)) + this.iCenterY;
                                    break;
                                case 180:
                                    p1.X = -(float)(dRadius * Math.Cos((dAngle) * Math.PI / 180)) + this.iCenterX;
                                    p1.Y = (float)(dRadius * Math.Sin((dAngle) * Math.PI / 180)) + this.iCenterY;
                                    break;
                            }
                            PointF p2 = GetIntersectPoint(pCenter, p1, pStart, pEnd);
                            ptsReturn[j] = p2;
                        }
                        pStart = pEnd;
                        iStart = iEnd;
                    }
                }
                return ptsReturn;
            }
            catch (Exception)
            {
                return null;
            }
        }

        //全部点按钮的单击事件，iShowAllPoints赋值为2
        //保护区和报警区的点经GetAllPoints（）补全后显示
        private void tsbAllPoints_Click(object sender, EventArgs e)
        {
            // Only this mode precomputes filled outlines, for the protect and alarm screen arrays
            // as they are at the moment of the click. The zone 3 screen array is not filled here.
            iShowAllPoints = 2;
            this.pProtectAll = GetAllPoints(this.pProtectField);
            this.pAlarmAll = GetAllPoints(this.pAlarmField);
            tsbAllPoints.Checked = true;
            tsbUserDefined.Checked = false;
            tsbNoPoint.Checked = false;
            picMain.Invalidate();
        }

        //同上，不点
        void tsbNoPoint_Click(object sender, EventArgs e)
        {
            // Mode 0 only switches the display and repaints; no arrays are recomputed.
            iShowAllPoints = 0;
            tsbAllPoints.Checked = false;
            tsbUserDefined.Checked = false;
            tsbNoPoint.Checked = true;
            picMain.Invalidate();
        }

        //同上，用户点
        void tsbUserDefined_Click(object sender, EventArgs e)
        {
            // Mode 1 only switches the display and repaints; the three toolbar buttons are kept
            // mutually exclusive by hand.
            iShowAllPoints = 1;
            tsbAllPoints.Checked = false;
            tsbUserDefined.Checked = true;
            tsbNoPoint.Checked = false;
            picMain.Invalidate();
        }

        //判断是否在选中点中
        //方法为遍历选中点数组，x，y均在±3范围内时记下该点及id，循环中止返回T，否则循环完毕返回F
        private bool IsInSelectedPoints(Point p)
        {
            try
            {
                // The hit test uses an inclusive box of ±3 pixels: a selected point at (100,50) is
                // hit by (103,47) but not by (104,50). An empty selection returns false at once.
                bool bReturn = false;
                if (alSelected.Count <= 0)
                {
                    return bReturn;
                }
                for (int i = 0; i < alSelected.Count; i++)
                {
                    Selectedpoint selectpoint = (Selectedpoint)alSelected[i];
                    // The first matching entry wins and records its point and id as the current
                    // selection. When nothing matches, both fields keep their earlier values.
                    if (p.X <= selectpoint.p.X + 3 && p.X >= selectpoint.p.X - 3 && p.Y >= selectpoint.p.Y - 3 && p.Y <= selectpoint.p.Y + 3)
                    {
                        bReturn = true;
                        pCurrentSelectPoint = selectpoint.p;
                        iCurrentSelectPointId = selectpoint.id;
                        break;
                    }
                }
                return bReturn;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //复制粘贴功能区
        //同时将选中的点由屏幕转化为相应物理点进行封装
        private void tsbCopy_Click(object sender, EventArgs e)
        {
            // Clone copies the list itself, not the elements. Each entry is converted to physical
            // units and stored back at its index, which lets paste measure distances against the
            // physical zone limits.
            alCopied = (ArrayList)alSelected.Clone();
            for (int i = 0; i < alCopied.Count; i++)
            {
                Selectedpoint sp = (Selectedpoint)alCopied[i];
                sp.p = this.ScreenToPhysics(sp.p);
                alCopied[i] = sp;
            }
            InitTools();
        }

        //粘贴功能区
        // 根据判断点到原点的距离是否大于该区的最大距离，如果大于则按最大距离在该点角度上生成点
        //如果不大于直接使用该点
        //粘贴完成后标记已编辑，并保存编辑步骤
        private void tsbPaste_Click(object sender, EventArgs e)
        {
            
            // iFieldSelected chooses the target: 0 writes the protect screen array with the zone 1
            // limit, 1 writes the alarm array with the zone 2 limit, and any other value writes
            // zone 3 with the zone 3 limit.
            Selectedpoint tempPoint;
            double dRadius;
            PointF p; 
            p = new PointF();
            if (iFieldSelected == 0)
            {
                for (int i = 0; i < alCopied.Count; i++)
                {
                    tempPoint = (Selectedpoint)alCopied[i];
                    // The radius is measured from the physical origin, where the copied
                    // coordinates are centred.
                    dRadius = Math.Sqrt(tempPoint.p.X * tempPoint.p.X + tempPoint.p.Y * tempPoint.p.Y);
                    // A point beyond the limit is rebuilt on the ray of its own index angle, not
                    // along its own direction. With a limit of 3000, a point at (3000,4000) has a
                    // radius of 5000 and is placed 3000 units out at id * dAngleResolution - 45
                    // degrees.
                    if (dRadius > Program.dLaserZone1Distance)
                    {
                        dRadius = Program.dLaserZone1Distance;
                        p.X = (float)(dRadius * Math.Cos((tempPoint.id * Program.dAngleResolution - 45) * Math.PI / 180));
                        p.Y = (float)(dRadius * Math.Sin((tempPoint.id * Program.dAngleResolution - 45) * Math.PI / 180));
                        // Points are written by their stored id, so pasting into another zone
                        // replaces the entries at the same angles. Points are converted back to
                        // screen units for the current view.
                        this.pProtectField[tempPoint.id] = this.PhysicsToScreen(p);
                    }
                    else
                    {
                        this.pProtectField[tempPoint.id] = this.PhysicsToScreen(tempPoint.p);
                    }
                }
            }
            else if (iFieldSelected == 1)
            {
                for (int i = 0; i < alCopied.Count; i++)
                {
                    tempPoint = (Selectedpoint)alCopied[i];
                    dRadius = Math.Sqrt(tempPoint.p.X * tempPoint.p.X + tempPoint.p.Y * tempPoint.p.Y);
                    if (dRadius > Program.dLaserZone2Distance)
                    {
                        dRadius = Program.dLaserZone2Distance;
                        p.X = (float)(dRadius * Math.Cos((tempPoint.id * Program.dAngleResolution - 45) * Math.PI / 180));
                        p.Y = (float)(dRadius * Math.Sin((tempPoint.id * Program.dAngleResolution - 45) * Math.PI / 180));
                        this.pAlarmField[tempPoint.id] = this.PhysicsToScreen(p);
                    }
                    else
                    {
                        this.pAlarmField[tempPoint.id] = this.PhysicsToScreen(tempPoint.p);
                    }
                }
            }
            else
            {
                for (int i = 0; i < alCopied.Count; i++)
                {
                    tempPoint = (Selectedpoint)alCopied[i];
                    dRadius = Math.Sqrt(tempPoint.p.X * tempPoint.p.X + tempPoint.p.Y * tempPoint.p.Y);
                    if (dRadius > Program.dLaserZone3Distance)
                    {
                        dRadius = Program.dLaserZone3Distance;
                        p.X = (float)(dRadius * Math.Cos((tempPoint.id * Program.dAngleResolution - 45) * Math.PI / 180));
                        p.Y = (float)(dRadius * Math.Sin((tempPoint.id * Program.dAngleResolution - 45) * Math.PI / 180));
                        this.pProtectZone3[tempPoint.id] = this.PhysicsToScreen(p);
                    }
                    else
                    {
                        this.pProtectZone3[tempPoint.id] = this.PhysicsToScreen(tempPoint.p);
                    }
                }
            }
            // The paste is marked as edited, then passed to SerializeNow and recorded as a new
            // undo/redo step. An empty copy list changes no point but still records a step.
            bPointsEdited = true;
            SerializeNow();
            saveRedoOrUndoStep();
            bSaved = false;
        }
        
    }
}
