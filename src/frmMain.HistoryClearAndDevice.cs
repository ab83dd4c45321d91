/*
 * Keeps an undo history for each of sixteen field sets, resets one field set's zone points, stores
 * a start-page flag and the device type in the current user's registry, and switches the device
 * model. saveRedoOrUndoStep copies the three zone arrays of fsCurrent into an EditStep and appends
 * it to the history list chosen by iCurrentFieldSet, first cutting off any redo steps. Each
 * numbered clear handler empties its own history list and puts a fresh, empty FieldSet into
 * ps.alFieldSets at iCurrentFieldSet. changeDeviceType_Click updates the static scan parameters in
 * Program, derives the point counts from them, and only then reinitializes data, configuration,
 * point list and tools. Many arrays here are sized from Program.iPointCount, so that value must be
 * set before new field data is built.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;

namespace PRIVITIA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Records the current zone geometry of fsCurrent as a new history step for the active
        /// field set, so later undo and redo can restore it. Each of the sixteen field sets has its
        /// own history list alEditN and its own cursor iCurrentStepN, which holds the index of the
        /// latest step applied.
        /// </summary>
        private void saveRedoOrUndoStep()
        {
            // The snapshot gets new arrays, not references to fsCurrent's arrays, so later edits
            // to the live zones do not change the recorded step.
            EditStep dui = new EditStep();
            // Arrays are sized from the current Program.iPointCount. Array.CopyTo throws if the
            // destination is shorter than the source, so the zone arrays of fsCurrent must not be
            // longer than this count.
            dui.pProtect = new PointF[Program.iPointCount];
            dui.pAlarm = new PointF[Program.iPointCount];
            dui.pProtect3 = new PointF[Program.iPointCount];
            // PointF is a value type, so CopyTo copies the coordinates themselves. The snapshot
            // stays independent even if fsCurrent is later replaced or its arrays are changed.
            fsCurrent.pfProtectZone1.CopyTo(dui.pProtect, 0);
            // pfProtectZone2 is stored in the field named pAlarm. Code that reads a step back must
            // use the same pairing: zone 1 to pProtect, zone 2 to pAlarm, zone 3 to pProtect3.
            fsCurrent.pfProtectZone2.CopyTo(dui.pAlarm, 0);
            fsCurrent.pfProtectZone3.CopyTo(dui.pProtect3, 0);
            // Each branch below does the same work on its own list and cursor. Any
            // iCurrentFieldSet that matches none of FSI01 to FSI15 ends up in the final else
            // branch, which uses alEdit16.
            if (iCurrentFieldSet == (int)FieldSetIdentity.FSI01)
            {
                // An enabled Redo button means steps after the cursor are still in the list.
                // Recording a new step starts a new branch of history, so those later steps are
                // removed first.
                if (tsbRedo.Enabled == true)
                {
                    // Removes from the end backwards, so every index still to be visited stays
                    // valid. Example: Count 5 and iCurrentStep1 2 remove indices 4 and 3, leaving
                    // steps 0 to 2.
                    for (int i = alEdit1.Count - 1; i > iCurrentStep1; i--)
                    {
                        alEdit1.RemoveAt(i);
                    }
                    // No steps follow the cursor any more, so there is nothing left to redo.
                    tsbRedo.Enabled = false;
                }
                // ArrayList.Add returns the index of the appended item, so the cursor now points
                // at this snapshot. Continuing the example, Add returns 3 and iCurrentStep1
                // becomes 3.
                iCurrentStep1 = alEdit1.Add(dui);
            }
            else if (iCurrentFieldSet == (int)FieldSetIdentity.FSI02)
            {
                if (tsbRedo.Enabled == true)
                {
                    for (int i = alEdit2.Count - 1; i > iCurrentStep2; i--)
                    {
                        alEdit2.RemoveAt(i);
                    }
                    tsbRedo.Enabled = false;
                }
                // Same pattern for the second field set: truncate after iCurrentStep2 if redo was
                // possible, then point the cursor at the new entry.
                iCurrentStep2 = alEdit2.Add(dui);
            }
            else if (iCurrentFieldSet == (int)FieldSetIdentity.FSI03)
            {
                if (tsbRedo.Enabled == true)
                {
                    for (int i = alEdit3.Count - 1; i > iCurrentStep3; i--)
                    {
                        alEdit3.RemoveAt(i);
                    }
                    tsbRedo.Enabled = false;
                }
                iCurrentStep3 = alEdit3.Add(dui);
            }
            else if (iCurrentFieldSet == (int)FieldSetIdentity.FSI04)
            {
                if (tsbRedo.Enabled == true)
                {
                    for (int i = alEdit4.Count - 1; i > iCurrentStep4; i--)
                    {
                        alEdit4.RemoveAt(i);
                    }
                    tsbRedo.Enabled = false;
                }
                iCurrentStep4 = alEdit4.Add(dui);
            }
            else if (iCurrentFieldSet == (int)FieldSetIdentity.FSI05)
            {
                if (tsbRedo.Enabled == true)
                {
                    for (int i = alEdit5.Count - 1; i > iCurrentStep5; i--)
                    {
                        alEdit5.RemoveAt(i);
                    }
                    tsbRedo.Enabled = false;
                }
                iCurrentStep5 = alEdit5.Add(dui);
            }
            else if (iCurrentFieldSet == (int)FieldSetIdentity.FSI06)
            {
                if (tsbRedo.Enabled == true)
                {
                    for (int i = alEdit6.Count - 1; i > iCurrentStep6; i--)
                    {
                        alEdit6.RemoveAt(i);
                    }
                    tsbRedo.Enabled = false;
                }
                iCurrentStep6 = alEdit6.Add(dui);
            }
            else if (iCurrentFieldSet == (int)FieldSetIdentity.FSI07)
            {
                if (tsbRedo.Enabled == true)
                {
                    for (int i = alEdit7.Count - 1; i > iCurrentStep7; i--)
                    {
                        alEdit7.RemoveAt(i);
                    }
                    tsbRedo.Enabled = false;
                }
                iCurrentStep7 = alEdit7.Add(dui);
            }
            else if (iCurrentFieldSet == (int)FieldSetIdentity.FSI08)
            {
                if (tsbRedo.Enabled == true)
                {
                    for (int i = alEdit8.Count - 1; i > iCurrentStep8; i--)
                    {
                        alEdit8.RemoveAt(i);
                    }
                    tsbRedo.Enabled = false;
                }
                iCurrentStep8 = alEdit8.Add(dui);
            }
            else if (iCurrentFieldSet == (int)FieldSetIdentity.FSI09)
            {
                if (tsbRedo.Enabled == true)
                {
                    for (int i = alEdit9.Count - 1; i > iCurrentStep9; i--)
                    {
                        alEdit9.RemoveAt(i);
                    }
                    tsbRedo.Enabled = false;
                }
                iCurrentStep9 = alEdit9.Add(dui);
            }
            else if (iCurrentFieldSet == (int)FieldSetIdentity.FSI10)
            {
                if (tsbRedo.Enabled == true)
                {
                    for (int i = alEdit10.Count - 1; i > iCurrentStep10; i--)
                    {
                        alEdit10.RemoveAt(i);
                    }
                    tsbRedo.Enabled = false;
                }
                // When redo is disabled, nothing is removed, and the step is appended after
                // whatever the list already holds.
                iCurrentStep10 = alEdit10.Add(dui);

            }
            else if (iCurrentFieldSet == (int)FieldSetIdentity.FSI11)
            {
                if (tsbRedo.Enabled == true)
                {
                    for (int i = alEdit11.Count - 1; i > iCurrentStep11; i--)
                    {
                        alEdit11.RemoveAt(i);
                    }
                    tsbRedo.Enabled = false;
                }
                iCurrentStep11 = alEdit11.Add(dui);
            }
            else if (iCurrentFieldSet == (int)FieldSetIdentity.FSI12)
            {
                if (tsbRedo.Enabled == true)
                {
                    for (int i = alEdit12.Count - 1; i > iCurrentStep12; i--)
                    {
                        alEdit12.RemoveAt(i);
                    }
                    tsbRedo.Enabled = false;
                }
                iCurrentStep12 = alEdit12.Add(dui);
            }
            else if (iCurrentFieldSet == (int)FieldSetIdentity.FSI13)
            {
                if (tsbRedo.Enabled == true)
                {
                    for (int i = alEdit13.Count - 1; i > iCurrentStep13; i--)
                    {
                        alEdit13.RemoveAt(i);
                    }
                    tsbRedo.Enabled = false;
                }
                iCurrentStep13 = alEdit13.Add(dui);
            }
            else if (iCurrentFieldSet == (int)FieldSetIdentity.FSI14)
            {
                if (tsbRedo.Enabled == true)
                {
                    for (int i = alEdit14.Count - 1; i > iCurrentStep14; i--)
                    {
                        alEdit14.RemoveAt(i);
                    }
                    tsbRedo.Enabled = false;
                }
                iCurrentStep14 = alEdit14.Add(dui);
            }
            else if (iCurrentFieldSet == (int)FieldSetIdentity.FSI15)
            {
                if (tsbRedo.Enabled == true)
                {
                    for (int i = alEdit15.Count - 1; i > iCurrentStep15; i--)
                    {
                        alEdit15.RemoveAt(i);
                    }
                    tsbRedo.Enabled = false;
                }
                iCurrentStep15 = alEdit15.Add(dui);
            }
            else
            {
                if (tsbRedo.Enabled == true)
                {
                    for (int i = alEdit16.Count - 1; i > iCurrentStep16; i--)
                    {
                        alEdit16.RemoveAt(i);
                    }
                    tsbRedo.Enabled = false;
                }
                iCurrentStep16 = alEdit16.Add(dui);
            }
            // After any recorded step there is at least one entry to go back to, so Undo becomes
            // available whichever branch ran.
            tsbUndo.Enabled = true;
        }

        /// <summary>
        /// Resets field set 5 to an empty state. It drops its edit history, the working zone arrays
        /// and the point selection, and marks the document as changed.
        /// </summary>
        private void btClear5_Click(object sender, EventArgs eArgs)
        {
            // Clears the selection first, so no selected entries remain for the empty zones that
            // follow.
            alSelected.Clear();
            // Clears alEdit5 without touching iCurrentStep5. The cursor keeps its old value while
            // the list is empty until saveRedoOrUndoStep assigns it again.
            alEdit5.Clear();
            // New arrays of Program.iPointCount elements hold only PointF.Empty values, since
            // PointF is a struct and new arrays are zero-filled.
            pProtectField = new PointF[Program.iPointCount];
            pAlarmField = new PointF[Program.iPointCount];
            pProtectZone3 = new PointF[Program.iPointCount];
            // bSaved false marks unsaved changes; bPointsEdited true records that the point data
            // changed.
            bSaved = false;
            bPointsEdited = true;
            // A fresh FieldSet replaces fsCurrent rather than clearing the old one in place. Any
            // older references to the previous object, such as history snapshots, keep their data.
            fsCurrent = new FieldSet();
            // The name is the one-based number of the current set. Example: iCurrentFieldSet 4
            // gives the name "5".
            fsCurrent.field_Name = (iCurrentFieldSet + 1).ToString();
            // Every zone array, both the pfProtectZone and the pfAllProtectZone variants, is
            // created at the current point count. Code that indexes them by point number does not
            // meet a null array after the clear.
            fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone3 = new PointF[Program.iPointCount];
            // Writes the new object into the project's list at the active index, so fsCurrent and
            // ps.alFieldSets refer to the same FieldSet again.
            ps.alFieldSets[iCurrentFieldSet] = fsCurrent;
            InitTools();
            // Resets the drag start and current points, so no leftover rubber-band shape from an
            // earlier mouse action is drawn.
            pStart = PointF.Empty;
            pNow = PointF.Empty;
            // Repaints both the main drawing area and this set's preview box, picView5.
            picMain.Invalidate();
            picView5.Invalidate();
        }

        /// <summary>
        /// Same reset as btClear5_Click, but for set 6: it empties alEdit6 and repaints picView6.
        /// The new FieldSet is still stored at iCurrentFieldSet.
        /// </summary>
        private void btClear6_Click(object sender, EventArgs eArgs)
        {
            alSelected.Clear();
            alEdit6.Clear();
            pProtectField = new PointF[Program.iPointCount];
            pAlarmField = new PointF[Program.iPointCount];
            pProtectZone3 = new PointF[Program.iPointCount];
            bSaved = false;
            bPointsEdited = true;
            fsCurrent = new FieldSet();
            fsCurrent.field_Name = (iCurrentFieldSet + 1).ToString();
            fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets[iCurrentFieldSet] = fsCurrent;
            InitTools();
            pStart = PointF.Empty;
            pNow = PointF.Empty;
            picMain.Invalidate();
            picView6.Invalidate();
        }

        /// <summary>
        /// Clears set 7 in the same way. History list alEdit7 is emptied and preview picView7 is
        /// repainted.
        /// </summary>
        private void btClear7_Click(object sender, EventArgs eArgs)
        {
            alSelected.Clear();
            alEdit7.Clear();
            pProtectField = new PointF[Program.iPointCount];
            pAlarmField = new PointF[Program.iPointCount];
            pProtectZone3 = new PointF[Program.iPointCount];
            bSaved = false;
            bPointsEdited = true;
            fsCurrent = new FieldSet();
            fsCurrent.field_Name = (iCurrentFieldSet + 1).ToString();
            fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets[iCurrentFieldSet] = fsCurrent;
            InitTools();
            pStart = PointF.Empty;
            pNow = PointF.Empty;
            picMain.Invalidate();
            picView7.Invalidate();
        }

        /// <summary>
        /// Clears set 8: empties alEdit8, replaces the active FieldSet with an empty one and
        /// repaints picView8.
        /// </summary>
        private void btClear8_Click(object sender, EventArgs eArgs)
        {
            alSelected.Clear();
            alEdit8.Clear();
            pProtectField = new PointF[Program.iPointCount];
            pAlarmField = new PointF[Program.iPointCount];
            pProtectZone3 = new PointF[Program.iPointCount];
            bSaved = false;
            bPointsEdited = true;
            fsCurrent = new FieldSet();
            fsCurrent.field_Name = (iCurrentFieldSet + 1).ToString();
            fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets[iCurrentFieldSet] = fsCurrent;
            InitTools();
            pStart = PointF.Empty;
            pNow = PointF.Empty;
            picMain.Invalidate();
            picView8.Invalidate();
        }

        /// <summary>
        /// Clears set 9 with the same sequence, using alEdit9 and picView9.
        /// </summary>
        private void btClear9_Click(object sender, EventArgs eArgs)
        {
            alSelected.Clear();
            alEdit9.Clear();
            pProtectField = new PointF[Program.iPointCount];
            pAlarmField = new PointF[Program.iPointCount];
            pProtectZone3 = new PointF[Program.iPointCount];
            bSaved = false;
            bPointsEdited = true;
            fsCurrent = new FieldSet();
            fsCurrent.field_Name = (iCurrentFieldSet + 1).ToString();
            fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets[iCurrentFieldSet] = fsCurrent;
            InitTools();
            pStart = PointF.Empty;
            pNow = PointF.Empty;
            picMain.Invalidate();
            picView9.Invalidate();
        }

        /// <summary>
        /// Clears set 10 with the same sequence. The name written into the new FieldSet comes from
        /// iCurrentFieldSet, not from the button number.
        /// </summary>
        private void btClear10_Click(object sender, EventArgs eArgs)
        {
            alSelected.Clear();
            alEdit10.Clear();
            pProtectField = new PointF[Program.iPointCount];
            pAlarmField = new PointF[Program.iPointCount];
            pProtectZone3 = new PointF[Program.iPointCount];
            bSaved = false;
            bPointsEdited = true;
            fsCurrent = new FieldSet();
            fsCurrent.field_Name = (iCurrentFieldSet + 1).ToString();
            fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets[iCurrentFieldSet] = fsCurrent;
            InitTools();
            pStart = PointF.Empty;
            pNow = PointF.Empty;
            picMain.Invalidate();
            picView10.Invalidate();
        }

        /// <summary>
        /// Clears set 11 with the same sequence, using alEdit11 and picView11.
        /// </summary>
        private void btClear11_Click(object sender, EventArgs eArgs)
        {
            alSelected.Clear();
            alEdit11.Clear();
            pProtectField = new PointF[Program.iPointCount];
            pAlarmField = new PointF[Program.iPointCount];
            pProtectZone3 = new PointF[Program.iPointCount];
            bSaved = false;
            bPointsEdited = true;
            fsCurrent = new FieldSet();
            fsCurrent.field_Name = (iCurrentFieldSet + 1).ToString();
            fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets[iCurrentFieldSet] = fsCurrent;
            InitTools();
            pStart = PointF.Empty;
            pNow = PointF.Empty;
            picMain.Invalidate();
            picView11.Invalidate();
        }

        /// <summary>
        /// Clears set 12 with the same sequence, using alEdit12 and picView12.
        /// </summary>
        private void btClear12_Click(object sender, EventArgs eArgs)
        {
            alSelected.Clear();
            alEdit12.Clear();
            pProtectField = new PointF[Program.iPointCount];
            pAlarmField = new PointF[Program.iPointCount];
            pProtectZone3 = new PointF[Program.iPointCount];
            bSaved = false;
            bPointsEdited = true;
            fsCurrent = new FieldSet();
            fsCurrent.field_Name = (iCurrentFieldSet + 1).ToString();
            fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets[iCurrentFieldSet] = fsCurrent;
            InitTools();
            pStart = PointF.Empty;
            pNow = PointF.Empty;
            picMain.Invalidate();
            picView12.Invalidate();
        }

        /// <summary>
        /// Clears set 13 with the same sequence, using alEdit13 and picView13.
        /// </summary>
        private void btClear13_Click(object sender, EventArgs eArgs)
        {
            alSelected.Clear();
            alEdit13.Clear();
            pProtectField = new PointF[Program.iPointCount];
            pAlarmField = new PointF[Program.iPointCount];
            pProtectZone3 = new PointF[Program.iPointCount];
            bSaved = false;
            bPointsEdited = true;
            fsCurrent = new FieldSet();
            fsCurrent.field_Name = (iCurrentFieldSet + 1).ToString();
            fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets[iCurrentFieldSet] = fsCurrent;
            InitTools();
            pStart = PointF.Empty;
            pNow = PointF.Empty;
            picMain.Invalidate();
            picView13.Invalidate();
        }

        /// <summary>
        /// Clears set 14 with the same sequence, using alEdit14 and picView14.
        /// </summary>
        private void btClear14_Click(object sender, EventArgs eArgs)
        {
            alSelected.Clear();
            alEdit14.Clear();
            pProtectField = new PointF[Program.iPointCount];
            pAlarmField = new PointF[Program.iPointCount];
            pProtectZone3 = new PointF[Program.iPointCount];
            bSaved = false;
            bPointsEdited = true;
            fsCurrent = new FieldSet();
            fsCurrent.field_Name = (iCurrentFieldSet + 1).ToString();
            fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets[iCurrentFieldSet] = fsCurrent;
            InitTools();
            pStart = PointF.Empty;
            pNow = PointF.Empty;
            picMain.Invalidate();
            picView14.Invalidate();
        }

        /// <summary>
        /// Clears set 15 with the same sequence, using alEdit15 and picView15.
        /// </summary>
        private void btClear15_Click(object sender, EventArgs eArgs)
        {
            alSelected.Clear();
            alEdit15.Clear();
            pProtectField = new PointF[Program.iPointCount];
            pAlarmField = new PointF[Program.iPointCount];
            pProtectZone3 = new PointF[Program.iPointCount];
            bSaved = false;
            bPointsEdited = true;
            fsCurrent = new FieldSet();
            fsCurrent.field_Name = (iCurrentFieldSet + 1).ToString();
            fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets[iCurrentFieldSet] = fsCurrent;
            InitTools();
            pStart = PointF.Empty;
            pNow = PointF.Empty;
            picMain.Invalidate();
            picView15.Invalidate();
        }

        /// <summary>
        /// Clears set 16 with the same sequence, using alEdit16 and picView16.
        /// </summary>
        private void btClear16_Click(object sender, EventArgs eArgs)
        {
            alSelected.Clear();
            alEdit16.Clear();
            pProtectField = new PointF[Program.iPointCount];
            pAlarmField = new PointF[Program.iPointCount];
            pProtectZone3 = new PointF[Program.iPointCount];
            bSaved = false;
            bPointsEdited = true;
            fsCurrent = new FieldSet();
            fsCurrent.field_Name = (iCurrentFieldSet + 1).ToString();
            fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone1 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone2 = new PointF[Program.iPointCount];
            fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
            fsCurrent.pfAllProtectZone3 = new PointF[Program.iPointCount];
            ps.alFieldSets[iCurrentFieldSet] = fsCurrent;
            InitTools();
            pStart = PointF.Empty;
            pNow = PointF.Empty;
            picMain.Invalidate();
            picView16.Invalidate();
        }

        /// <summary>
        /// 查找当前最小可用的域集
        /// </summary>
        /// <returns>当前最小可用的域集，查找不到时返回-1</returns>
        private int getMinEnableFieldSetNumber()
        {
            // -1 is the result when the list is empty or no enabled entry is found.
            int iResult = -1;
            // The loop is bounded by alFieldSets.Count but reads caseset, so caseset must have at
            // least as many entries as alFieldSets. Example: entries 0 and 1 disabled and entry 2
            // enabled returns 2.
            for (int i = 0; i < this.ps.alFieldSets.Count; i++)
            {
                if (ps.caseset[i].bEnabled == true)
                {
                    iResult = i;
                    // Stops at the first match, which gives the lowest enabled index.
                    break;
                }
            }
            return iResult;
        }
        /// <summary>
        /// 从注册表中读取起始页设置，更新菜单勾选状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmDevice_DropDownOpened(object sender, EventArgs e)
        {
            // Opens HKCU\Software for writing and opens or creates the PRIVITIA subkey. GetValue
            // returns null when startPage was never written, and a null string is not equal to
            // "True", so the item then appears unchecked.
            string startPage = (string)Registry.CurrentUser.OpenSubKey("SoftWare", true).CreateSubKey("PRIVITIA").GetValue("startPage");
            // startPopWindow_Click writes a bool, which the registry stores as the text "True" or
            // "False", so the comparison is with that exact text.
            if (startPage == "True")
            {
                startPopWindow.Checked = true;
            }
            else
            {
                startPopWindow.Checked = false;
            }
        }
        /// <summary>
        /// 是否显示起始页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startPopWindow_Click(object sender, EventArgs e)
        {
            RegistryKey tmpRegistry = Registry.CurrentUser.OpenSubKey("SoftWare", true);
            RegistryKey registrykey = tmpRegistry.CreateSubKey("PRIVITIA");
            // The stored flag is the opposite of the item's state before the click, so each click
            // flips it. The menu check mark is updated to match.
            if (this.startPopWindow.Checked)
            {
                registrykey.SetValue("startPage", false);
                // Writes the current device type as a DWORD each time as well, so the registry has
                // a type value even if the type was never changed.
                registrykey.SetValue("iDeviceType", this.iDeviceType, RegistryValueKind.DWord);
                this.startPopWindow.Checked = false;
            }
            else
            {
                registrykey.SetValue("startPage", true);
                registrykey.SetValue("iDeviceType", this.iDeviceType, RegistryValueKind.DWord);
                this.startPopWindow.Checked = true;
            }
            // Both keys are closed after the writes, the parent key as well as the PRIVITIA subkey
            // created from it.
            tmpRegistry.Close();
            registrykey.Close();
        }
        /// <summary>
        /// 修改设备类型
        /// 思路：①打开修改窗口所有设备type，并选中当前使用type
        ///       ②当前选中的type与修改前的type不同则进行数据修改（定义角度分辨率）
        ///         2.①　1、数据修改
        ///         　　   2、写入注册表
        ///         　　   3、初始化
        ///                4、绘图区、点集窗口复位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void changeDeviceType_Click(object sender, EventArgs e)
        {
            // The dialog is given the current type so it can preselect it; the chosen type is read
            // from iDevTypeAfterChanged.
            changeDeviceType ctype = new changeDeviceType(this.iDeviceType);
            if (ctype.ShowDialog() == DialogResult.OK)
            {
                // Cancel, or confirming the same type, leaves every setting and all existing data
                // unchanged.
                if (this.iDeviceType != ctype.iDevTypeAfterChanged)
                {
                    this.iDeviceType = ctype.iDevTypeAfterChanged;
                    // Each case sets the angle step, the maximum distance and three default zone
                    // distances for one model. A type that matches no case keeps the previous
                    // model's values, but the reset steps below still run.
                    switch (this.iDeviceType)
                    {
                        // The 0.5 models with maximum distance 10000 differ only in
                        // dLaserZone1Distance: 200, 300 or 400. All of them set iUnit to 1.
                        case (int)TypeDevice.L_R0905:
                            {
                                Program.dAngleResolution = 0.5;
                                Program.dAngleResolutionM = 0.5;
                                Program.iMaxDistDistance = 10000;
                                Program.dLaserZone1Distance = 200;
                                Program.dLaserZone2Distance = 1000;
                                Program.dLaserZone3Distance = 3000;
                                Program.iUnit = 1;
                            } break;
                        case (int)TypeDevice.L_R1512:
                            {
                                Program.dAngleResolution = 0.5;
                                Program.dAngleResolutionM = 0.5;
                                Program.iMaxDistDistance = 10000;
                                Program.dLaserZone1Distance = 300;
                                Program.dLaserZone2Distance = 1000;
                                Program.dLaserZone3Distance = 3000;
                                Program.iUnit = 1;
                            } break;
                        case (int)TypeDevice.L_R1519:
                            {
                                Program.dAngleResolution = 0.5;
                                Program.dAngleResolutionM = 0.5;
                                Program.iMaxDistDistance = 10000;
                                Program.dLaserZone1Distance = 400;
                                Program.dLaserZone2Distance = 1000;
                                Program.dLaserZone3Distance = 3000;
                                Program.iUnit = 1;
                            } break;
                        case (int)TypeDevice.L_R3007:
                            {
                                // The value 0.3333333333333333 is just under one third. 270
                                // divided by it is therefore at least 810, and the point count
                                // below becomes 811.
                                Program.dAngleResolution = 0.3333333333333333;
                                Program.dAngleResolutionM = 0.3333333333333333;
                                Program.iMaxDistDistance = 100000;
                                Program.dLaserZone1Distance = 3000;
                                Program.dLaserZone2Distance = 10000;
                                Program.dLaserZone3Distance = 30000;
                                Program.iUnit = 0;
                            } break;
                        case (int)TypeDevice.L_R3009:
                            {
                                Program.dAngleResolution = 0.3333333333333333;
                                Program.dAngleResolutionM = 0.3333333333333333;
                                Program.iMaxDistDistance = 100000;
                                Program.dLaserZone1Distance = 3000;
                                Program.dLaserZone2Distance = 10000;
                                Program.dLaserZone3Distance = 30000;
                                Program.iUnit = 0;
                            } break;
                        // L_R3012 has the long-range distances of the other 30xx models but the
                        // 0.5 step, so it ends up with 541 points.
                        case (int)TypeDevice.L_R3012:
                            {
                                Program.dAngleResolution = 0.5;
                                Program.dAngleResolutionM = 0.5;
                                Program.iMaxDistDistance = 100000;
                                Program.dLaserZone1Distance = 3000;
                                Program.dLaserZone2Distance = 10000;
                                Program.dLaserZone3Distance = 30000;
                                Program.iUnit = 0;
                            } break;
                    }
                    // Points span 270 degrees, and the +1 counts both end points. Example: 270 /
                    // 0.5 = 540, plus 1 gives 541. This runs before the reinitialization so the
                    // arrays built afterwards from Program.iPointCount get the new length.
                    Program.iPointCount = (int)((270 / Program.dAngleResolution) + 1);
                    Program.iPointCountM = (int)((270 / Program.dAngleResolutionM) + 1);
                    InitialUserData();
                    // The project object takes the new type before it is passed to
                    // GetConfiguration.
                    ps.iDeviceType = this.iDeviceType;
                    GetConfiguration(ps);
                    // The point list gets one row per scan point of the new model.
                    InitPointList();
                    // Saves the new type so the registry matches the model now in use.
                    Registry.CurrentUser.OpenSubKey("SoftWare", true).CreateSubKey("PRIVITIA").SetValue("iDeviceType", this.iDeviceType, RegistryValueKind.DWord);
                    InitTools();
                    // Repaints the main drawing area and refreshes all preview windows so they
                    // show the data after reinitialization.
                    picMain.Invalidate(); //绘图区复位
                    this.AllViewWindowsRefresh();  //图标窗口复位
                }
            }
        }

        /// <summary>
        /// Makes the third protection zone the active edit target. Points selected in another zone
        /// are cleared first, so later edits do not apply to points of the wrong zone. The tools
        /// are then reset and the drawing is repainted.
        /// </summary>
        private void tsbProtectZone3_Click(object sender, EventArgs e)
        {
            iFieldSelected = (int)FieldSelect.Protect3;
            alSelected.Clear();
            InitTools();
            picMain.Invalidate();
        }
    }
}
