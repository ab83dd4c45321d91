/*
 * Steps the zone editor back one entry in the edit history of whichever of sixteen field sets is
 * active. Each field set has its own list of EditStep snapshots (alEdit1 to alEdit16) and its own
 * cursor (iCurrentStep1 to iCurrentStep16). The handler lowers that cursor and loads the snapshot
 * it now points to, or blanks all three zones once the cursor moves before the first entry. The
 * restored physical points in fsCurrent are then projected to screen arrays with PhysicsToScreen
 * and expanded with GetAllPhysicsPoints. They are written back into ps.alFieldSets, and the
 * matching thumbnail and the main view are repainted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace PRIVITIA
{
    public partial class frmMain : System.Windows.Forms.Form
    {


        /// <summary>
        /// Click handler for the Undo toolbar button. It expects the active cursor to be 0 or more
        /// on entry; turning Undo off once a cursor reaches -1 keeps a further click from arriving
        /// through the toolbar. Any exception is shown in a message box, and steps done before the
        /// failure, such as the cursor decrement, are not rolled back.
        /// </summary>
        private void tsbUndo_Click(object sender, EventArgs e)
        {
            //撤销上一步操作
            try
            {
                // The selection is cleared first, so no selected point index refers into zone
                // arrays that are about to be replaced or overwritten.
                this.alSelected.Clear();
                // Clears the in-progress drawing, moving and pie-sector points, so a drag or edit
                // started before the undo does not carry on against the restored geometry.
                this.pNow = PointF.Empty;
                this.pNext = PointF.Empty;
                this.pStart = PointF.Empty;
                this.pEnd = PointF.Empty;
                // The start and end indices are reset to 0 along with the points they belong to.
                this.iNoEnd = 0;
                this.iNoStart = 0;
                this.pMoveStart = PointF.Empty;
                // new PointF() gives the same (0,0) value that PointF.Empty gives the fields
                // above.
                this.pPieStart = new PointF();
                this.pPieEnd = new PointF();
                // Picks the history list and cursor of the active field set: index 0 maps to
                // alEdit1 and iCurrentStep1, up to index 15 for alEdit16 and iCurrentStep16. A
                // value outside 0 to 15 matches no case, so the zones stay unchanged but are still
                // projected, stored and repainted below.
                switch (this.iCurrentFieldSet)
                {
                    // Field set 0 works on alEdit1 and iCurrentStep1; every later case repeats
                    // these steps on its own list and cursor.
                    case 0:
                        // The cursor marks the snapshot currently shown, and lowering it by one
                        // selects the previous snapshot. For example, with snapshots at indices 0,
                        // 1 and 2 and the cursor at 2, undo moves it to 1 and loads snapshot 1.
                        this.iCurrentStep1--;
                        // At -1 there is no earlier snapshot in the list, so nothing is loaded and
                        // the zones are emptied instead.
                        if (this.iCurrentStep1 == -1)
                        {
                            // New arrays of Program.iPointCount elements hold default PointF
                            // values, so every vertex of all three physical zones becomes (0,0).
                            this.fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
                            // The screen arrays are replaced too. The projection loop after the
                            // switch then refills them.
                            this.pAlarmField = new PointF[Program.iPointCount];
                            this.pProtectField = new PointF[Program.iPointCount];
                            this.pProtectZone3 = new PointF[Program.iPointCount];
                            // With no earlier snapshot left, Undo is turned off. Redo is turned on
                            // so the step just left can be taken forward again.
                            this.tsbUndo.Enabled = false;
                            this.tsbRedo.Enabled = true;
                            // This break leaves the switch and not only the if, so the copy lines
                            // below are skipped.
                            break;
                        }
                        ((EditStep)(this.alEdit1[this.iCurrentStep1])).pProtect.CopyTo(this.fsCurrent.pfProtectZone1, 0);
                        ((EditStep)(this.alEdit1[this.iCurrentStep1])).pAlarm.CopyTo(this.fsCurrent.pfProtectZone2, 0);
                        ((EditStep)(this.alEdit1[this.iCurrentStep1])).pProtect3.CopyTo(this.fsCurrent.pfProtectZone3, 0);
                        // Undo stays on even when the cursor is now 0. One more click takes it to
                        // -1 and the blank state above.
                        this.tsbUndo.Enabled = true;
                        this.tsbRedo.Enabled = true;
                        break;
                    // Field set 1 runs the same steps with alEdit2 and iCurrentStep2.
                    case 1:
                        this.iCurrentStep2--;
                        // If iCurrentStep2 was 0 before the click, the decrement gives -1 and this
                        // branch blanks the zones.
                        if (this.iCurrentStep2 == -1)
                        {
                            this.fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
                            this.pAlarmField = new PointF[Program.iPointCount];
                            this.pProtectField = new PointF[Program.iPointCount];
                            this.pProtectZone3 = new PointF[Program.iPointCount];
                            this.tsbUndo.Enabled = false;
                            this.tsbRedo.Enabled = true;
                            break;
                        }
                        ((EditStep)(this.alEdit2[this.iCurrentStep2])).pProtect.CopyTo(this.fsCurrent.pfProtectZone1, 0);
                        ((EditStep)(this.alEdit2[this.iCurrentStep2])).pAlarm.CopyTo(this.fsCurrent.pfProtectZone2, 0);
                        ((EditStep)(this.alEdit2[this.iCurrentStep2])).pProtect3.CopyTo(this.fsCurrent.pfProtectZone3, 0);
                        this.tsbUndo.Enabled = true;
                        this.tsbRedo.Enabled = true;
                        break;
                    // Field set 2 works on alEdit3 and iCurrentStep3.
                    case 2:
                        this.iCurrentStep3--;
                        if (this.iCurrentStep3 == -1)
                        {
                            this.fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
                            this.pAlarmField = new PointF[Program.iPointCount];
                            this.pProtectField = new PointF[Program.iPointCount];
                            this.pProtectZone3 = new PointF[Program.iPointCount];
                            this.tsbUndo.Enabled = false;
                            this.tsbRedo.Enabled = true;
                            break;
                        }
                        ((EditStep)(this.alEdit3[this.iCurrentStep3])).pProtect.CopyTo(this.fsCurrent.pfProtectZone1, 0);
                        ((EditStep)(this.alEdit3[this.iCurrentStep3])).pAlarm.CopyTo(this.fsCurrent.pfProtectZone2, 0);
                        ((EditStep)(this.alEdit3[this.iCurrentStep3])).pProtect3.CopyTo(this.fsCurrent.pfProtectZone3, 0);
                        this.tsbUndo.Enabled = true;
                        this.tsbRedo.Enabled = true;
                        break;
                    // Field set 3 works on alEdit4 and iCurrentStep4.
                    case 3:
                        this.iCurrentStep4--;
                        if (this.iCurrentStep4 == -1)
                        {
                            this.fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
                            this.pAlarmField = new PointF[Program.iPointCount];
                            this.pProtectField = new PointF[Program.iPointCount];
                            this.pProtectZone3 = new PointF[Program.iPointCount];
                            this.tsbUndo.Enabled = false;
                            this.tsbRedo.Enabled = true;
                            break;
                        }
                        ((EditStep)(this.alEdit4[this.iCurrentStep4])).pProtect.CopyTo(this.fsCurrent.pfProtectZone1, 0);
                        ((EditStep)(this.alEdit4[this.iCurrentStep4])).pAlarm.CopyTo(this.fsCurrent.pfProtectZone2, 0);
                        ((EditStep)(this.alEdit4[this.iCurrentStep4])).pProtect3.CopyTo(this.fsCurrent.pfProtectZone3, 0);
                        this.tsbUndo.Enabled = true;
                        this.tsbRedo.Enabled = true;
                        break;
                    // Field set 4 works on alEdit5 and iCurrentStep5.
                    case 4:
                        this.iCurrentStep5--;
                        if (this.iCurrentStep5 == -1)
                        {
                            this.fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
                            this.pAlarmField = new PointF[Program.iPointCount];
                            this.pProtectField = new PointF[Program.iPointCount];
                            this.pProtectZone3 = new PointF[Program.iPointCount];
                            this.tsbUndo.Enabled = false;
                            this.tsbRedo.Enabled = true;
                            break;
                        }
                        ((EditStep)(this.alEdit5[this.iCurrentStep5])).pProtect.CopyTo(this.fsCurrent.pfProtectZone1, 0);
                        ((EditStep)(this.alEdit5[this.iCurrentStep5])).pAlarm.CopyTo(this.fsCurrent.pfProtectZone2, 0);
                        ((EditStep)(this.alEdit5[this.iCurrentStep5])).pProtect3.CopyTo(this.fsCurrent.pfProtectZone3, 0);
                        this.tsbUndo.Enabled = true;
                        this.tsbRedo.Enabled = true;
                        break;
                    // Field set 5 works on alEdit6 and iCurrentStep6.
                    case 5:
                        this.iCurrentStep6--;
                        if (this.iCurrentStep6 == -1)
                        {
                            this.fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
                            this.pAlarmField = new PointF[Program.iPointCount];
                            this.pProtectField = new PointF[Program.iPointCount];
                            this.pProtectZone3 = new PointF[Program.iPointCount];
                            this.tsbUndo.Enabled = false;
                            this.tsbRedo.Enabled = true;
                            break;
                        }
                        ((EditStep)(this.alEdit6[this.iCurrentStep6])).pProtect.CopyTo(this.fsCurrent.pfProtectZone1, 0);
                        ((EditStep)(this.alEdit6[this.iCurrentStep6])).pAlarm.CopyTo(this.fsCurrent.pfProtectZone2, 0);
                        ((EditStep)(this.alEdit6[this.iCurrentStep6])).pProtect3.CopyTo(this.fsCurrent.pfProtectZone3, 0);
                        this.tsbUndo.Enabled = true;
                        this.tsbRedo.Enabled = true;
                        break;
                    // Field set 6 works on alEdit7 and iCurrentStep7.
                    case 6:
                        this.iCurrentStep7--;
                        if (this.iCurrentStep7 == -1)
                        {
                            this.fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
                            this.pAlarmField = new PointF[Program.iPointCount];
                            this.pProtectField = new PointF[Program.iPointCount];
                            this.pProtectZone3 = new PointF[Program.iPointCount];
                            this.tsbUndo.Enabled = false;
                            this.tsbRedo.Enabled = true;
                            break;
                        }
                        ((EditStep)(this.alEdit7[this.iCurrentStep7])).pProtect.CopyTo(this.fsCurrent.pfProtectZone1, 0);
                        ((EditStep)(this.alEdit7[this.iCurrentStep7])).pAlarm.CopyTo(this.fsCurrent.pfProtectZone2, 0);
                        ((EditStep)(this.alEdit7[this.iCurrentStep7])).pProtect3.CopyTo(this.fsCurrent.pfProtectZone3, 0);
                        this.tsbUndo.Enabled = true;
                        this.tsbRedo.Enabled = true;
                        break;
                    // Field set 7 works on alEdit8 and iCurrentStep8.
                    case 7:
                        this.iCurrentStep8--;
                        if (this.iCurrentStep8 == -1)
                        {
                            this.fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
                            this.pAlarmField = new PointF[Program.iPointCount];
                            this.pProtectField = new PointF[Program.iPointCount];
                            this.pProtectZone3 = new PointF[Program.iPointCount];
                            this.tsbUndo.Enabled = false;
                            this.tsbRedo.Enabled = true;
                            break;
                        }
                        ((EditStep)(this.alEdit8[this.iCurrentStep8])).pProtect.CopyTo(this.fsCurrent.pfProtectZone1, 0);
                        ((EditStep)(this.alEdit8[this.iCurrentStep8])).pAlarm.CopyTo(this.fsCurrent.pfProtectZone2, 0);
                        ((EditStep)(this.alEdit8[this.iCurrentStep8])).pProtect3.CopyTo(this.fsCurrent.pfProtectZone3, 0);
                        this.tsbUndo.Enabled = true;
                        this.tsbRedo.Enabled = true;
                        break;
                    // Field set 8 works on alEdit9 and iCurrentStep9.
                    case 8:
                        this.iCurrentStep9--;
                        if (this.iCurrentStep9 == -1)
                        {
                            this.fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
                            this.pAlarmField = new PointF[Program.iPointCount];
                            this.pProtectField = new PointF[Program.iPointCount];
                            this.pProtectZone3 = new PointF[Program.iPointCount];
                            this.tsbUndo.Enabled = false;
                            this.tsbRedo.Enabled = true;
                            break;
                        }
                        ((EditStep)(this.alEdit9[this.iCurrentStep9])).pProtect.CopyTo(this.fsCurrent.pfProtectZone1, 0);
                        ((EditStep)(this.alEdit9[this.iCurrentStep9])).pAlarm.CopyTo(this.fsCurrent.pfProtectZone2, 0);
                        ((EditStep)(this.alEdit9[this.iCurrentStep9])).pProtect3.CopyTo(this.fsCurrent.pfProtectZone3, 0);
                        this.tsbUndo.Enabled = true;
                        this.tsbRedo.Enabled = true;
                        break;
                    // Field set 9 works on alEdit10 and iCurrentStep10.
                    case 9:
                        this.iCurrentStep10--;
                        if (this.iCurrentStep10 == -1)
                        {
                            this.fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
                            this.pAlarmField = new PointF[Program.iPointCount];
                            this.pProtectField = new PointF[Program.iPointCount];
                            this.pProtectZone3 = new PointF[Program.iPointCount];
                            this.tsbUndo.Enabled = false;
                            this.tsbRedo.Enabled = true;
                            break;
                        }
                        ((EditStep)(this.alEdit10[this.iCurrentStep10])).pProtect.CopyTo(this.fsCurrent.pfProtectZone1, 0);
                        ((EditStep)(this.alEdit10[this.iCurrentStep10])).pAlarm.CopyTo(this.fsCurrent.pfProtectZone2, 0);
                        ((EditStep)(this.alEdit10[this.iCurrentStep10])).pProtect3.CopyTo(this.fsCurrent.pfProtectZone3, 0);
                        this.tsbUndo.Enabled = true;
                        this.tsbRedo.Enabled = true;
                        break;
                    // Field set 10 works on alEdit11 and iCurrentStep11.
                    case 10:
                        this.iCurrentStep11--;
                        if (this.iCurrentStep11 == -1)
                        {
                            this.fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
                            this.pAlarmField = new PointF[Program.iPointCount];
                            this.pProtectField = new PointF[Program.iPointCount];
                            this.pProtectZone3 = new PointF[Program.iPointCount];
                            this.tsbUndo.Enabled = false;
                            this.tsbRedo.Enabled = true;
                            break;
                        }
                        ((EditStep)(this.alEdit11[this.iCurrentStep11])).pProtect.CopyTo(this.fsCurrent.pfProtectZone1, 0);
                        ((EditStep)(this.alEdit11[this.iCurrentStep11])).pAlarm.CopyTo(this.fsCurrent.pfProtectZone2, 0);
                        ((EditStep)(this.alEdit11[this.iCurrentStep11])).pProtect3.CopyTo(this.fsCurrent.pfProtectZone3, 0);
                        this.tsbUndo.Enabled = true;
                        this.tsbRedo.Enabled = true;
                        break;
                    // Field set 11 works on alEdit12 and iCurrentStep12.
                    case 11:
                        this.iCurrentStep12--;
                        if (this.iCurrentStep12 == -1)
                        {
                            this.fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
                            this.pAlarmField = new PointF[Program.iPointCount];
                            this.pProtectField = new PointF[Program.iPointCount];
                            this.pProtectZone3 = new PointF[Program.iPointCount];
                            this.tsbUndo.Enabled = false;
                            this.tsbRedo.Enabled = true;
                            break;
                        }
                        ((EditStep)(this.alEdit12[this.iCurrentStep12])).pProtect.CopyTo(this.fsCurrent.pfProtectZone1, 0);
                        ((EditStep)(this.alEdit12[this.iCurrentStep12])).pAlarm.CopyTo(this.fsCurrent.pfProtectZone2, 0);
                        ((EditStep)(this.alEdit12[this.iCurrentStep12])).pProtect3.CopyTo(this.fsCurrent.pfProtectZone3, 0);
                        this.tsbUndo.Enabled = true;
                        this.tsbRedo.Enabled = true;
                        break;
                    // Field set 12 works on alEdit13 and iCurrentStep13.
                    case 12:
                        this.iCurrentStep13--;
                        if (this.iCurrentStep13 == -1)
                        {
                            this.fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
                            this.pAlarmField = new PointF[Program.iPointCount];
                            this.pProtectField = new PointF[Program.iPointCount];
                            this.pProtectZone3 = new PointF[Program.iPointCount];
                            this.tsbUndo.Enabled = false;
                            this.tsbRedo.Enabled = true;
                            break;
                        }
                        ((EditStep)(this.alEdit13[this.iCurrentStep13])).pProtect.CopyTo(this.fsCurrent.pfProtectZone1, 0);
                        ((EditStep)(this.alEdit13[this.iCurrentStep13])).pAlarm.CopyTo(this.fsCurrent.pfProtectZone2, 0);
                        ((EditStep)(this.alEdit13[this.iCurrentStep13])).pProtect3.CopyTo(this.fsCurrent.pfProtectZone3, 0);
                        this.tsbUndo.Enabled = true;
                        this.tsbRedo.Enabled = true;
                        break;
                    // Field set 13 works on alEdit14 and iCurrentStep14.
                    case 13:
                        this.iCurrentStep14--;
                        if (this.iCurrentStep14 == -1)
                        {
                            this.fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
                            this.pAlarmField = new PointF[Program.iPointCount];
                            this.pProtectField = new PointF[Program.iPointCount];
                            this.pProtectZone3 = new PointF[Program.iPointCount];
                            this.tsbUndo.Enabled = false;
                            this.tsbRedo.Enabled = true;
                            break;
                        }
                        ((EditStep)(this.alEdit14[this.iCurrentStep14])).pProtect.CopyTo(this.fsCurrent.pfProtectZone1, 0);
                        ((EditStep)(this.alEdit14[this.iCurrentStep14])).pAlarm.CopyTo(this.fsCurrent.pfProtectZone2, 0);
                        ((EditStep)(this.alEdit14[this.iCurrentStep14])).pProtect3.CopyTo(this.fsCurrent.pfProtectZone3, 0);
                        this.tsbUndo.Enabled = true;
                        this.tsbRedo.Enabled = true;
                        break;
                    // Field set 14 works on alEdit15 and iCurrentStep15.
                    case 14:
                        this.iCurrentStep15--;
                        if (this.iCurrentStep15 == -1)
                        {
                            this.fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
                            this.pAlarmField = new PointF[Program.iPointCount];
                            this.pProtectField = new PointF[Program.iPointCount];
                            this.pProtectZone3 = new PointF[Program.iPointCount];
                            this.tsbUndo.Enabled = false;
                            this.tsbRedo.Enabled = true;
                            break;
                        }
                        ((EditStep)(this.alEdit15[this.iCurrentStep15])).pProtect.CopyTo(this.fsCurrent.pfProtectZone1, 0);
                        ((EditStep)(this.alEdit15[this.iCurrentStep15])).pAlarm.CopyTo(this.fsCurrent.pfProtectZone2, 0);
                        ((EditStep)(this.alEdit15[this.iCurrentStep15])).pProtect3.CopyTo(this.fsCurrent.pfProtectZone3, 0);
                        this.tsbUndo.Enabled = true;
                        this.tsbRedo.Enabled = true;
                        break;
                    // Field set 15, the last one, works on alEdit16 and iCurrentStep16.
                    case 15:
                        this.iCurrentStep16--;
                        if (this.iCurrentStep16 == -1)
                        {
                            this.fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
                            this.fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
                            this.pAlarmField = new PointF[Program.iPointCount];
                            this.pProtectField = new PointF[Program.iPointCount];
                            this.pProtectZone3 = new PointF[Program.iPointCount];
                            this.tsbUndo.Enabled = false;
                            this.tsbRedo.Enabled = true;
                            break;
                        }
                        ((EditStep)(this.alEdit16[this.iCurrentStep16])).pProtect.CopyTo(this.fsCurrent.pfProtectZone1, 0);
                        ((EditStep)(this.alEdit16[this.iCurrentStep16])).pAlarm.CopyTo(this.fsCurrent.pfProtectZone2, 0);
                        ((EditStep)(this.alEdit16[this.iCurrentStep16])).pProtect3.CopyTo(this.fsCurrent.pfProtectZone3, 0);
                        this.tsbUndo.Enabled = true;
                        this.tsbRedo.Enabled = true;
                        break;
                }
                // Projects every physical vertex to screen coordinates, whichever branch ran.
                // After a reset, the screen arrays hold the projection of (0,0) for each of the
                // Program.iPointCount points. The loop reads and writes Program.iPointCount
                // entries, so all six arrays must have at least that many.
                for (int i = 0; i < Program.iPointCount; i++)
                {
                    // Zone 1 feeds pProtectField, zone 2 feeds pAlarmField and zone 3 feeds
                    // pProtectZone3, the same pairing the snapshot copy uses.
                    this.pProtectField[i] = this.PhysicsToScreen(this.fsCurrent.pfProtectZone1[i]);
                    this.pAlarmField[i] = this.PhysicsToScreen(this.fsCurrent.pfProtectZone2[i]);
                    this.pProtectZone3[i] = this.PhysicsToScreen(this.fsCurrent.pfProtectZone3[i]);
                }
                // InitTools runs after the zones have been replaced and projected, and before the
                // expanded point lists are rebuilt.
                this.InitTools();
                // The expanded point lists are rebuilt from the restored vertices, so they do not
                // keep points from the undone edit. After a reset, they are built from all-(0,0)
                // arrays.
                fsCurrent.pfAllProtectZone1 = GetAllPhysicsPoints(fsCurrent.pfProtectZone1);
                fsCurrent.pfAllProtectZone2 = GetAllPhysicsPoints(fsCurrent.pfProtectZone2);
                fsCurrent.pfAllProtectZone3 = GetAllPhysicsPoints(fsCurrent.pfProtectZone3);
                // Stores fsCurrent back in the active field set's slot of ps.alFieldSets, using
                // the same index that chose the history list, so the collection holds the undone
                // zones as well.
                ps.alFieldSets[this.iCurrentFieldSet] = this.fsCurrent;
                // Repaints only the thumbnail of the active field set: index 0 goes to picView1
                // and index 15 to picView16, matching the history lists chosen above.
                switch (this.iCurrentFieldSet)
                {
                    case 0:
                        this.picView1.Invalidate();
                        break;
                    case 1:
                        this.picView2.Invalidate();
                        break;
                    case 2:
                        this.picView3.Invalidate();
                        break;
                    case 3:
                        this.picView4.Invalidate();
                        break;
                    case 4:
                        this.picView5.Invalidate();
                        break;
                    case 5:
                        this.picView6.Invalidate();
                        break;
                    case 6:
                        this.picView7.Invalidate();
                        break;
                    case 7:
                        this.picView8.Invalidate();
                        break;
                    case 8:
                        this.picView9.Invalidate();
                        break;
                    case 9:
                        this.picView10.Invalidate();
                        break;
                    case 10:
                        this.picView11.Invalidate();
                        break;
                    case 11:
                        this.picView12.Invalidate();
                        break;
                    case 12:
                        this.picView13.Invalidate();
                        break;
                    case 13:
                        this.picView14.Invalidate();
                        break;
                    case 14:
                        this.picView15.Invalidate();
                        break;
                    case 15:
                        this.picView16.Invalidate();
                        break;
                }
                // Invalidate only queues a repaint. The main view is redrawn on the next paint
                // pass from the screen arrays filled above, so it must come after the projection
                // loop.
                this.picMain.Invalidate();
            }
            catch (Exception exception)
            {
                // Only the stack trace is shown, not the exception message. Anything changed
                // before the failure, including the cursor and any partly copied zones, stays as
                // it is.
                MessageBox.Show(exception.StackTrace);
            }
        }
    }
}
