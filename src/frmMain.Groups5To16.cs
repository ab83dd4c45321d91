/*
 * Keeps the per-case settings in ps.caseset and the preview panels for cases 5 to 16 in step with
 * the form's controls. Clicking the case 15 or 16 checkbox turns that case's four zone combo boxes
 * and its preview panel on or off, and rewrites the case's enabled flag and four zone codes. Each
 * zone combo handler stores its own code as the selected index plus one, or 0 while the case is
 * disabled, and every one of these edits clears bSaved. Clicking a preview calls SerializeNow,
 * moves iCurrentFieldSet to that panel's field set and calls smallViewPaint, which reloads the
 * editing state and repaints the main picture and all sixteen previews. Each preview's Paint
 * handler draws its own set, plus a blue frame when that set is current and its case is checked.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PRIVITIA
{
    /// <summary>
    /// frmMain 的摘要说明。
    /// </summary>
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region 4
        /// <summary>
        /// 4通道所有事件实现
        /// </summary>
        private void ckbCase15_Click(object sender, System.EventArgs e)
        {
            // The four zone combo boxes follow the checkbox, so the user can only pick zone codes
            // for case 15 while it is checked.
            cmbC15z1.Enabled = ckbCase15.Checked;
            cmbC15z2.Enabled = ckbCase15.Checked;
            cmbC15z3.Enabled = ckbCase15.Checked;
            cmbC15z4.Enabled = ckbCase15.Checked;
            // The preview is disabled along with the case, which in WinForms also stops
            // picView15_Click from firing, and its background turns WhiteSmoke so a switched-off
            // case looks greyed.
            picView15.Enabled = ckbCase15.Checked;
            picView15.BackColor = picView15.Enabled ? Color.White : Color.WhiteSmoke;
            // Resetting each combo to index 2 raises its SelectedIndexChanged handler when the
            // index actually changes. Those handlers read ps.caseset[14].bEnabled before the next
            // assignment updates it, so they act on the old enabled state, and the explicit zone
            // writes below settle the final values. Index 2 needs each combo to hold at least
            // three items, or WinForms throws ArgumentOutOfRangeException.
            cmbC15z1.SelectedIndex = 2;
            cmbC15z2.SelectedIndex = 2;
            cmbC15z3.SelectedIndex = 2;
            cmbC15z4.SelectedIndex = 2;
            // Case numbers are one-based on the form and zero-based in ps.caseset, so case 15 is
            // element 14.
            ps.caseset[14].bEnabled = ckbCase15.Checked;
            if (ckbCase15.Checked)
            {
                // 3 is the reset index 2 plus one, the same rule the combo handlers use, so the
                // stored codes agree with what the four combos now show: cmbC15z1 at index 2 maps
                // to bZ1 = 3.
                ps.caseset[14].bZ1 = 3;
                ps.caseset[14].bZ2 = 3;
                ps.caseset[14].bZ3 = 3;
                ps.caseset[14].bZ4 = 3;
            }
            else
            {
                // 0 is the code the zone handlers store for a disabled case, so an unchecked case
                // carries no zone codes whatever its combos show. This must run after the
                // SelectedIndex resets, because those may have stored 3 while bEnabled still read
                // true.
                ps.caseset[14].bZ1 = 0;
                ps.caseset[14].bZ2 = 0;
                ps.caseset[14].bZ3 = 0;
                ps.caseset[14].bZ4 = 0;
            }
            // Any change to the case table marks the settings as unsaved.
            bSaved = false;
        }

        private void ckbCase16_Click(object sender, System.EventArgs e)
        {
            // The same sequence as ckbCase15_Click, applied to case 16, its controls and
            // ps.caseset[15].
            cmbC16z1.Enabled = ckbCase16.Checked;
            cmbC16z2.Enabled = ckbCase16.Checked;
            cmbC16z3.Enabled = ckbCase16.Checked;
            cmbC16z4.Enabled = ckbCase16.Checked;
            picView16.Enabled = ckbCase16.Checked;
            picView16.BackColor = picView16.Enabled ? Color.White : Color.WhiteSmoke;
            // As with case 15, these resets may run the cmbC16 handlers while bEnabled still holds
            // its old value. The zone assignments below must therefore stay after this block and
            // after the bEnabled update.
            cmbC16z1.SelectedIndex = 2;
            cmbC16z2.SelectedIndex = 2;
            cmbC16z3.SelectedIndex = 2;
            cmbC16z4.SelectedIndex = 2;
            ps.caseset[15].bEnabled = ckbCase16.Checked;
            if (ckbCase16.Checked)
            {
                // Checked: every zone becomes 3, matching combo index 2 plus one.
                ps.caseset[15].bZ1 = 3;
                ps.caseset[15].bZ2 = 3;
                ps.caseset[15].bZ3 = 3;
                ps.caseset[15].bZ4 = 3;
            }
            else
            {
                // Unchecked: every zone becomes 0, the disabled code, overriding anything the
                // reset handlers stored.
                ps.caseset[15].bZ1 = 0;
                ps.caseset[15].bZ2 = 0;
                ps.caseset[15].bZ3 = 0;
                ps.caseset[15].bZ4 = 0;
            }
            // Marks the settings unsaved, as every edit in this region does.
            bSaved = false;
        }

        /// <summary>
        /// Stores zone 1 of case 5 as SelectedIndex plus one, so index 0 becomes code 1 and code 0
        /// stays free to mean no zone. With no selection (index -1) the sum is also 0. The same
        /// pattern repeats for zones 1 to 4 of cases 5 to 16, and each handler writes only its own
        /// field of ps.caseset[case - 1].
        /// </summary>
        private void cmbC5z1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[4].bEnabled)
            {
                // The byte cast keeps codes exact only while the combo holds at most 255 items;
                // index 255 plus one would wrap to 0.
                ps.caseset[4].bZ1 = (byte)(cmbC5z1.SelectedIndex + 1);
            }
            else
            {
                // While the case is disabled, any selection change is recorded as 0, so the stored
                // code stays 0 until the case is enabled again.
                ps.caseset[4].bZ1 = 0;
            }
            // Set even when the stored value does not change, e.g. when a disabled case writes 0
            // over 0.
            bSaved = false;
        }

        private void cmbC5z2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[4].bEnabled)
            {
                ps.caseset[4].bZ2 = (byte)(cmbC5z2.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[4].bZ2 = 0;
            }
            bSaved = false;
        }

        private void cmbC5z3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[4].bEnabled)
            {
                ps.caseset[4].bZ3 = (byte)(cmbC5z3.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[4].bZ3 = 0;
            }
            bSaved = false;
        }

        private void cmbC5z4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[4].bEnabled)
            {
                ps.caseset[4].bZ4 = (byte)(cmbC5z4.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[4].bZ4 = 0;
            }
            bSaved = false;
        }

        /// <summary>
        /// Case 6 zones go to ps.caseset[5] by the same index-plus-one rule; for example, index 1
        /// stores 2.
        /// </summary>
        private void cmbC6z1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[5].bEnabled)
            {
                ps.caseset[5].bZ1 = (byte)(cmbC6z1.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[5].bZ1 = 0;
            }
            bSaved = false;
        }

        private void cmbC6z2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[5].bEnabled)
            {
                ps.caseset[5].bZ2 = (byte)(cmbC6z2.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[5].bZ2 = 0;
            }
            bSaved = false;
        }

        private void cmbC6z3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[5].bEnabled)
            {
                ps.caseset[5].bZ3 = (byte)(cmbC6z3.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[5].bZ3 = 0;
            }
            bSaved = false;
        }

        private void cmbC6z4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[5].bEnabled)
            {
                ps.caseset[5].bZ4 = (byte)(cmbC6z4.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[5].bZ4 = 0;
            }
            bSaved = false;
        }

        /// <summary>
        /// Case 7 zones go to ps.caseset[6], storing 0 while that case is disabled.
        /// </summary>
        private void cmbC7z1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[6].bEnabled)
            {
                ps.caseset[6].bZ1 = (byte)(cmbC7z1.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[6].bZ1 = 0;
            }
            bSaved = false;
        }

        private void cmbC7z2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[6].bEnabled)
            {
                ps.caseset[6].bZ2 = (byte)(cmbC7z2.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[6].bZ2 = 0;
            }
            bSaved = false;
        }

        private void cmbC7z3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[6].bEnabled)
            {
                ps.caseset[6].bZ3 = (byte)(cmbC7z3.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[6].bZ3 = 0;
            }
            bSaved = false;
        }

        private void cmbC7z4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[6].bEnabled)
            {
                ps.caseset[6].bZ4 = (byte)(cmbC7z4.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[6].bZ4 = 0;
            }
            bSaved = false;
        }

        /// <summary>
        /// Case 8 zones go to ps.caseset[7] under the same rule.
        /// </summary>
        private void cmbC8z1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[7].bEnabled)
            {
                ps.caseset[7].bZ1 = (byte)(cmbC8z1.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[7].bZ1 = 0;
            }
            bSaved = false;
        }

        private void cmbC8z2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[7].bEnabled)
            {
                ps.caseset[7].bZ2 = (byte)(cmbC8z2.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[7].bZ2 = 0;
            }
            bSaved = false;
        }

        private void cmbC8z3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[7].bEnabled)
            {
                ps.caseset[7].bZ3 = (byte)(cmbC8z3.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[7].bZ3 = 0;
            }
            bSaved = false;
        }

        private void cmbC8z4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[7].bEnabled)
            {
                ps.caseset[7].bZ4 = (byte)(cmbC8z4.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[7].bZ4 = 0;
            }
            bSaved = false;
        }

        /// <summary>
        /// Case 9 zones go to ps.caseset[8] under the same rule.
        /// </summary>
        private void cmbC9z1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[8].bEnabled)
            {
                ps.caseset[8].bZ1 = (byte)(cmbC9z1.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[8].bZ1 = 0;
            }
            bSaved = false;
        }

        private void cmbC9z2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[8].bEnabled)
            {
                ps.caseset[8].bZ2 = (byte)(cmbC9z2.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[8].bZ2 = 0;
            }
            bSaved = false;
        }

        private void cmbC9z3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[8].bEnabled)
            {
                ps.caseset[8].bZ3 = (byte)(cmbC9z3.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[8].bZ3 = 0;
            }
            bSaved = false;
        }

        private void cmbC9z4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[8].bEnabled)
            {
                ps.caseset[8].bZ4 = (byte)(cmbC9z4.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[8].bZ4 = 0;
            }
            bSaved = false;
        }

        /// <summary>
        /// Case 10 zones go to ps.caseset[9] under the same rule.
        /// </summary>
        private void cmbC10z1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[9].bEnabled)
            {
                ps.caseset[9].bZ1 = (byte)(cmbC10z1.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[9].bZ1 = 0;
            }
            bSaved = false;
        }

        private void cmbC10z2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[9].bEnabled)
            {
                ps.caseset[9].bZ2 = (byte)(cmbC10z2.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[9].bZ2 = 0;
            }
            bSaved = false;
        }

        private void cmbC10z3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[9].bEnabled)
            {
                ps.caseset[9].bZ3 = (byte)(cmbC10z3.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[9].bZ3 = 0;
            }
            bSaved = false;
        }

        private void cmbC10z4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[9].bEnabled)
            {
                ps.caseset[9].bZ4 = (byte)(cmbC10z4.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[9].bZ4 = 0;
            }
            bSaved = false;
        }

        /// <summary>
        /// Case 11 zones go to ps.caseset[10] under the same rule.
        /// </summary>
        private void cmbC11z1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[10].bEnabled)
            {
                ps.caseset[10].bZ1 = (byte)(cmbC11z1.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[10].bZ1 = 0;
            }
            bSaved = false;
        }

        private void cmbC11z2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[10].bEnabled)
            {
                ps.caseset[10].bZ2 = (byte)(cmbC11z2.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[10].bZ2 = 0;
            }
            bSaved = false;
        }

        private void cmbC11z3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[10].bEnabled)
            {
                ps.caseset[10].bZ3 = (byte)(cmbC11z3.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[10].bZ3 = 0;
            }
            bSaved = false;
        }

        private void cmbC11z4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[10].bEnabled)
            {
                ps.caseset[10].bZ4 = (byte)(cmbC11z4.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[10].bZ4 = 0;
            }
            bSaved = false;
        }

        /// <summary>
        /// Case 12 zones go to ps.caseset[11] under the same rule.
        /// </summary>
        private void cmbC12z1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[11].bEnabled)
            {
                ps.caseset[11].bZ1 = (byte)(cmbC12z1.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[11].bZ1 = 0;
            }
            bSaved = false;
        }

        private void cmbC12z2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[11].bEnabled)
            {
                ps.caseset[11].bZ2 = (byte)(cmbC12z2.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[11].bZ2 = 0;
            }
            bSaved = false;
        }

        private void cmbC12z3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[11].bEnabled)
            {
                ps.caseset[11].bZ3 = (byte)(cmbC12z3.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[11].bZ3 = 0;
            }
            bSaved = false;
        }

        private void cmbC12z4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[11].bEnabled)
            {
                ps.caseset[11].bZ4 = (byte)(cmbC12z4.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[11].bZ4 = 0;
            }
            bSaved = false;
        }

        /// <summary>
        /// Case 13 zones go to ps.caseset[12] under the same rule.
        /// </summary>
        private void cmbC13z1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[12].bEnabled)
            {
                ps.caseset[12].bZ1 = (byte)(cmbC13z1.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[12].bZ1 = 0;
            }
            bSaved = false;
        }

        private void cmbC13z2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[12].bEnabled)
            {
                ps.caseset[12].bZ2 = (byte)(cmbC13z2.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[12].bZ2 = 0;
            }
            bSaved = false;
        }

        private void cmbC13z3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[12].bEnabled)
            {
                ps.caseset[12].bZ3 = (byte)(cmbC13z3.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[12].bZ3 = 0;
            }
            bSaved = false;
        }

        private void cmbC13z4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[12].bEnabled)
            {
                ps.caseset[12].bZ4 = (byte)(cmbC13z4.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[12].bZ4 = 0;
            }
            bSaved = false;
        }

        /// <summary>
        /// Case 14 zones go to ps.caseset[13] under the same rule.
        /// </summary>
        private void cmbC14z1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[13].bEnabled)
            {
                ps.caseset[13].bZ1 = (byte)(cmbC14z1.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[13].bZ1 = 0;
            }
            bSaved = false;
        }

        private void cmbC14z2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[13].bEnabled)
            {
                ps.caseset[13].bZ2 = (byte)(cmbC14z2.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[13].bZ2 = 0;
            }
            bSaved = false;
        }

        private void cmbC14z3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[13].bEnabled)
            {
                ps.caseset[13].bZ3 = (byte)(cmbC14z3.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[13].bZ3 = 0;
            }
            bSaved = false;
        }

        private void cmbC14z4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[13].bEnabled)
            {
                ps.caseset[13].bZ4 = (byte)(cmbC14z4.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[13].bZ4 = 0;
            }
            bSaved = false;
        }

        /// <summary>
        /// Case 15 handlers are also reached from ckbCase15_Click when its reset to index 2 changes
        /// a selection. The click handler then overwrites whatever they stored with 3 or 0.
        /// </summary>
        private void cmbC15z1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[14].bEnabled)
            {
                ps.caseset[14].bZ1 = (byte)(cmbC15z1.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[14].bZ1 = 0;
            }
            bSaved = false;
        }

        private void cmbC15z2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[14].bEnabled)
            {
                ps.caseset[14].bZ2 = (byte)(cmbC15z2.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[14].bZ2 = 0;
            }
            bSaved = false;
        }

        private void cmbC15z3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[14].bEnabled)
            {
                ps.caseset[14].bZ3 = (byte)(cmbC15z3.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[14].bZ3 = 0;
            }
            bSaved = false;
        }

        private void cmbC15z4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[14].bEnabled)
            {
                ps.caseset[14].bZ4 = (byte)(cmbC15z4.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[14].bZ4 = 0;
            }
            bSaved = false;
        }

        /// <summary>
        /// Case 16 handlers can likewise be triggered by ckbCase16_Click, which overwrites their
        /// result afterwards.
        /// </summary>
        private void cmbC16z1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[15].bEnabled)
            {
                ps.caseset[15].bZ1 = (byte)(cmbC16z1.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[15].bZ1 = 0;
            }
            bSaved = false;
        }

        private void cmbC16z2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[15].bEnabled)
            {
                ps.caseset[15].bZ2 = (byte)(cmbC16z2.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[15].bZ2 = 0;
            }
            bSaved = false;
        }

        private void cmbC16z3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[15].bEnabled)
            {
                ps.caseset[15].bZ3 = (byte)(cmbC16z3.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[15].bZ3 = 0;
            }
            bSaved = false;
        }

        private void cmbC16z4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ps.caseset[15].bEnabled)
            {
                ps.caseset[15].bZ4 = (byte)(cmbC16z4.SelectedIndex + 1);
            }
            else
            {
                ps.caseset[15].bZ4 = 0;
            }
            bSaved = false;
        }

        private void picView5_Click(object sender, System.EventArgs e)
        {
            // Any exception is swallowed. If SerializeNow throws, the current field set stays as
            // it was. If smallViewPaint throws, iCurrentFieldSet has already moved and the repaint
            // may be partial.
            try
            {
                // SerializeNow runs while iCurrentFieldSet still names the set being left, so
                // whatever it does applies to that set before the switch.
                SerializeNow();
                // Field sets are zero-based, so picView5 shows set 4.
                iCurrentFieldSet = 4;
                smallViewPaint();
            }
            catch { }
        }

        /// <summary>
        /// Reloads the editor for ps.alFieldSets[iCurrentFieldSet], so callers set iCurrentFieldSet
        /// first. It drops the selection and the stored points and counters, converts the set's
        /// three zone outlines to screen coordinates, and asks every picture box to repaint.
        /// </summary>
        private void smallViewPaint()
        {
            // Clearing the selection and zeroing the start, end, move, next and now points and the
            // iNext, iNoStart and iNoEnd counters returns this shared state to empty. Values left
            // from the set just shown are therefore not applied to the new one.
            alSelected.Clear();
            this.pStart = PointF.Empty;
            this.pEnd = PointF.Empty;
            this.iNext = 0;
            this.iNoStart = 0;
            this.iNoEnd = 0;
            this.pMoveStart = PointF.Empty;
            this.pNext = PointF.Empty;
            this.pNow = PointF.Empty;
            // The cast throws InvalidCastException if the entry is not a FieldSet, and the index
            // must lie within alFieldSets. When called from a preview click, either failure is
            // swallowed by that handler's catch.
            this.fsCurrent = (FieldSet)ps.alFieldSets[iCurrentFieldSet];
            // Each of Program.iPointCount points is converted, so the three screen arrays and the
            // three zone arrays of fsCurrent must each hold at least that many entries.
            for (int i = 0; i < Program.iPointCount; i++)
            {
                // Zone 1 lands in pProtectField and zone 2 in pAlarmField. Points are copied by
                // position, so point i of each zone keeps index i on screen.
                pProtectField[i] = PhysicsToScreen(fsCurrent.pfProtectZone1[i]);
                pAlarmField[i] = PhysicsToScreen(fsCurrent.pfProtectZone2[i]);
                pProtectZone3[i] = PhysicsToScreen(fsCurrent.pfProtectZone3[i]);
            }
            // InitTools runs only after fsCurrent and the screen arrays hold the new set.
            InitTools();

            // picMain repaints with the newly loaded set. Every preview is invalidated, not only
            // the clicked one, because the blue frame must be erased from the previously current
            // panel and drawn on the new one.
            picMain.Invalidate();
            picView1.Invalidate();
            picView2.Invalidate();
            picView3.Invalidate();
            picView4.Invalidate();
            picView5.Invalidate();
            picView6.Invalidate();
            picView7.Invalidate();
            picView8.Invalidate();
            picView9.Invalidate();
            picView10.Invalidate();
            picView11.Invalidate();
            picView12.Invalidate();
            picView13.Invalidate();
            picView14.Invalidate();
            picView15.Invalidate();
            picView16.Invalidate();
        }

        /// <summary>
        /// Each remaining preview click follows picView5_Click and sets iCurrentFieldSet to its
        /// panel number minus one; for picView6 that is 5.
        /// </summary>
        private void picView6_Click(object sender, System.EventArgs e)
        {
            try
            {
                SerializeNow();
                iCurrentFieldSet = 5;
                smallViewPaint();
            }
            catch { }
        }

        /// <summary>
        /// picView7 selects field set 6.
        /// </summary>
        private void picView7_Click(object sender, System.EventArgs e)
        {
            try
            {
                SerializeNow();
                iCurrentFieldSet = 6;
                smallViewPaint();
            }
            catch { }
        }

        /// <summary>
        /// picView8 selects field set 7.
        /// </summary>
        private void picView8_Click(object sender, System.EventArgs e)
        {
            try
            {
                SerializeNow();
                iCurrentFieldSet = 7;
                smallViewPaint();
            }
            catch { }
        }

        /// <summary>
        /// picView9 selects field set 8.
        /// </summary>
        private void picView9_Click(object sender, System.EventArgs e)
        {
            try
            {
                SerializeNow();
                iCurrentFieldSet = 8;
                smallViewPaint();
            }
            catch { }
        }
        /// <summary>
        /// picView10 selects field set 9.
        /// </summary>
        private void picView10_Click(object sender, System.EventArgs e)
        {
            try
            {
                SerializeNow();
                iCurrentFieldSet = 9;
                smallViewPaint();
            }
            catch { }
        }
        /// <summary>
        /// picView11 selects field set 10.
        /// </summary>
        private void picView11_Click(object sender, System.EventArgs e)
        {
            try
            {
                SerializeNow();
                iCurrentFieldSet = 10;
                smallViewPaint();
            }
            catch { }
        }

        /// <summary>
        /// picView12 selects field set 11.
        /// </summary>
        private void picView12_Click(object sender, System.EventArgs e)
        {
            try
            {
                SerializeNow();
                iCurrentFieldSet = 11;
                smallViewPaint();
            }
            catch { }
        }

        /// <summary>
        /// picView13 selects field set 12.
        /// </summary>
        private void picView13_Click(object sender, System.EventArgs e)
        {
            try
            {
                SerializeNow();
                iCurrentFieldSet = 12;
                smallViewPaint();
            }
            catch { }
        }

        /// <summary>
        /// picView14 selects field set 13.
        /// </summary>
        private void picView14_Click(object sender, System.EventArgs e)
        {
            try
            {
                SerializeNow();
                iCurrentFieldSet = 13;
                smallViewPaint();
            }
            catch { }
        }

        /// <summary>
        /// picView15 selects field set 14. This handler does not run while ckbCase15 is unchecked,
        /// because the panel is then disabled.
        /// </summary>
        private void picView15_Click(object sender, System.EventArgs e)
        {
            try
            {
                SerializeNow();
                iCurrentFieldSet = 14;
                smallViewPaint();
            }
            catch { }
        }

        /// <summary>
        /// picView16 selects field set 15, and is likewise blocked while ckbCase16 is unchecked.
        /// </summary>
        private void picView16_Click(object sender, System.EventArgs e)
        {
            try
            {
                SerializeNow();
                iCurrentFieldSet = 15;
                smallViewPaint();
            }
            catch { }
        }

        private void picView5_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Draws field set 4 into picView5. The last two arguments are half the panel width, by
            // integer division, and 20 pixels above its bottom; a 120 by 90 panel gives 60 and 70,
            // and a width of 121 still gives 60.
            DrawPreview(e.Graphics, 120, 4, picView5.Width / 2, picView5.Height - 20);

            // The frame marks the current field set only while its case is checked, so selecting a
            // set whose case is unchecked leaves every preview unframed.
            if (iCurrentFieldSet == 4 && ckbCase5.Checked)
            {
                // The rectangle starts 2 pixels in and is 9 pixels narrower and shorter than the
                // panel. On a 120 by 90 panel it spans x 2 to 113 and y 2 to 83, since
                // DrawRectangle's outline includes the right and bottom edges.
                Rectangle r = new Rectangle(2, 2, picView5.Width - 9, picView5.Height - 9);
                e.Graphics.DrawRectangle(Pens.Blue, r);
            }
        }

        private void picView6_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The same drawing as picView5_Paint, for field set 5 sized from picView6.
            DrawPreview(e.Graphics, 120, 5, picView6.Width / 2, picView6.Height - 20);

            // Framed only when set 5 is current and ckbCase6 is checked.
            if (iCurrentFieldSet == 5 && ckbCase6.Checked)
            {
                Rectangle r = new Rectangle(2, 2, picView6.Width - 9, picView6.Height - 9);
                e.Graphics.DrawRectangle(Pens.Blue, r);
            }
        }

        private void picView7_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Field set 6 drawn into picView7 with the same size rule.
            DrawPreview(e.Graphics, 120, 6, picView7.Width / 2, picView7.Height - 20);

            if (iCurrentFieldSet == 6 && ckbCase7.Checked)
            {
                Rectangle r = new Rectangle(2, 2, picView7.Width - 9, picView7.Height - 9);
                e.Graphics.DrawRectangle(Pens.Blue, r);
            }
        }

        private void picView8_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Field set 7 drawn into picView8 with the same size rule.
            DrawPreview(e.Graphics, 120, 7, picView8.Width / 2, picView8.Height - 20);

            if (iCurrentFieldSet == 7 && ckbCase8.Checked)
            {
                Rectangle r = new Rectangle(2, 2, picView8.Width - 9, picView8.Height - 9);
                e.Graphics.DrawRectangle(Pens.Blue, r);
            }
        }

        private void picView9_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Field set 8 drawn into picView9 with the same size rule.
            DrawPreview(e.Graphics, 120, 8, picView9.Width / 2, picView9.Height - 20);

            if (iCurrentFieldSet == 8 && ckbCase9.Checked)
            {
                Rectangle r = new Rectangle(2, 2, picView9.Width - 9, picView9.Height - 9);
                e.Graphics.DrawRectangle(Pens.Blue, r);
            }
        }

        private void picView10_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Field set 9 drawn into picView10 with the same size rule.
            DrawPreview(e.Graphics, 120, 9, picView10.Width / 2, picView10.Height - 20);

            if (iCurrentFieldSet == 9 && ckbCase10.Checked)
            {
                Rectangle r = new Rectangle(2, 2, picView10.Width - 9, picView10.Height - 9);
                e.Graphics.DrawRectangle(Pens.Blue, r);
            }
        }

        private void picView11_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Field set 10 drawn into picView11 with the same size rule.
            DrawPreview(e.Graphics, 120, 10, picView11.Width / 2, picView11.Height - 20);

            if (iCurrentFieldSet == 10 && ckbCase11.Checked)
            {
                Rectangle r = new Rectangle(2, 2, picView11.Width - 9, picView11.Height - 9);
                e.Graphics.DrawRectangle(Pens.Blue, r);
            }
        }

        private void picView12_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Field set 11 drawn into picView12 with the same size rule.
            DrawPreview(e.Graphics, 120, 11, picView12.Width / 2, picView12.Height - 20);

            if (iCurrentFieldSet == 11 && ckbCase12.Checked)
            {
                Rectangle r = new Rectangle(2, 2, picView12.Width - 9, picView12.Height - 9);
                e.Graphics.DrawRectangle(Pens.Blue, r);
            }
        }

        private void picView13_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Field set 12 drawn into picView13 with the same size rule.
            DrawPreview(e.Graphics, 120, 12, picView13.Width / 2, picView13.Height - 20);

            if (iCurrentFieldSet == 12 && ckbCase13.Checked)
            {
                Rectangle r = new Rectangle(2, 2, picView13.Width - 9, picView13.Height - 9);
                e.Graphics.DrawRectangle(Pens.Blue, r);
            }
        }

        private void picView14_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Field set 13 drawn into picView14 with the same size rule.
            DrawPreview(e.Graphics, 120, 13, picView14.Width / 2, picView14.Height - 20);

            if (iCurrentFieldSet == 13 && ckbCase14.Checked)
            {
                Rectangle r = new Rectangle(2, 2, picView14.Width - 9, picView14.Height - 9);
                e.Graphics.DrawRectangle(Pens.Blue, r);
            }
        }

        private void picView15_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Field set 14 drawn into picView15. The panel paints even while disabled; only its
            // background colour changes.
            DrawPreview(e.Graphics, 120, 14, picView15.Width / 2, picView15.Height - 20);

            if (iCurrentFieldSet == 14 && ckbCase15.Checked)
            {
                Rectangle r = new Rectangle(2, 2, picView15.Width - 9, picView15.Height - 9);
                e.Graphics.DrawRectangle(Pens.Blue, r);
            }
        }

        private void picView16_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Field set 15 drawn into picView16, framed only when it is current and ckbCase16 is
            // checked.
            DrawPreview(e.Graphics, 120, 15, picView16.Width / 2, picView16.Height - 20);

            if (iCurrentFieldSet == 15 && ckbCase16.Checked)
            {
                Rectangle r = new Rectangle(2, 2, picView16.Width - 9, picView16.Height - 9);
                e.Graphics.DrawRectangle(Pens.Blue, r);
            }
        }
        #endregion
    }
}
