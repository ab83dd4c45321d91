/*
 * Copies a loaded project's settings into the main form's controls and shared fields, keeps the
 * tree view in step with the selected tab, asks before closing with unsaved edits, writes edited
 * field points back into the project, reads a project file from disk, and paints the grid
 * background of a picture box. The methods share the project object ps, the scale factor dScale
 * and the per-field editing state (fsCurrent, iCurrentFieldSet, iFieldSelected, bPointsEdited).
 * dScale is recomputed from the same two grid fields in GetConfiguration and in DrawBackground, so
 * both must be kept in agreement. DeSerializeNow fills psOpenFile only; turning that into ps
 * happens elsewhere.
 */
namespace PRIVITIA
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.IO.Ports;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Timers;
    using System.Windows.Forms;

    public partial class frmMain : Form
    {
        /// <summary>
        /// Pushes every value of ps into the controls in a fixed order: scan times, device type,
        /// restart mode, external monitor, device captions, the static Config copies, the scale,
        /// then the sixteen case blocks. Because it all sits in one try, a bad value stops the
        /// loading at that point and leaves the later controls with their previous contents.
        /// </summary>
        private bool GetConfiguration(ProjectSerialize ps)
        {
            try
            {
                // changed is never set to true below, so the value returned is false on success
                // and on failure alike; only the message box tells the two apart.
                bool changed = false;
                // The stored scan count is offset by two to get a list index: iScanTtimes 2
                // selects the first entry and 3 the second. A value below 2 or past the end of the
                // list throws, which lands in the catch below.
                this.cmbScanTimes.SelectedIndex = ps.resolution.iScanTtimes - 2;
                this.iDeviceType = ps.iDeviceType;
                // Only the values 1 and 2 select a radio button; any other value leaves both
                // buttons as they already were.
                switch (ps.restart.RestartLocal)
                {
                    case 1:
                        this.rbRestart1.Checked = true;
                        break;

                    case 2:
                        this.rbRestart2.Checked = true;
                        break;

                    default:
                        break;
                }
                this.ckbExternalActive.Checked = ps.restart.bExternalMonitorActive;
                // Expands all nodes of the tree view; tabControl1_Selected matches tabs against
                // nodes two levels below the root.
                this.treeView.ExpandAll();
                // The device name caption is fixed and does not depend on the device type code.
                this.strCurDevName = "设备名称：LSPDM型安全激光扫描仪";
                // Each recognised code sets both the type caption and the description caption.
                // There is no default branch, so an unrecognised code keeps whatever captions were
                // set before, from an earlier load or from form setup.
                switch (ps.iDeviceType)
                {
                    case 0x2c:
                        this.strCurDevType = "当前设备类型：PRIVITIA-0227BP/M05-C";
                        this.strCurDevDescription = "当前设备描述：实现半径2米、16区域组、角度270度二维区域防护";
                        break;

                    case 60:
                        this.strCurDevType = "当前设备类型：PRIVITIA-0327BP/M05-C";
                        this.strCurDevDescription = "当前设备描述：实现半径3米、16区域组、角度270度二维区域防护";
                        break;

                    case 0x4c:
                        this.strCurDevType = "当前设备类型：PRIVITIA-0427BP/M05-C";
                        this.strCurDevDescription = "当前设备描述：实现半径4米、16区域组、角度270度二维区域防护";
                        break;

                    case 0x3b03:
                        this.strCurDevType = "当前设备类型：PRIVITIA-0327BP/H03-C";
                        this.strCurDevDescription = "当前设备描述：实现半径3米、16区域组、角度270度二维区域防护";
                        break;

                    case 0x3e03:
                        this.strCurDevType = "当前设备类型：PRIVITIA-0327PE/H03-C";
                        this.strCurDevDescription = "当前设备描述：实现半径3米、16区域组、角度270度二维区域防护";
                        break;

                    case 0x3eaa:
                        this.strCurDevType = "当前设备类型：PRIVITIA-0327PE/HAA-C";
                        this.strCurDevDescription = "当前设备描述：实现半径3米、16区域组、角度270度二维区域防护";
                        break;
                }
                // The three labels display the captions chosen above.
                this.label6.Text = this.strCurDevName;
                this.label7.Text = this.strCurDevType;
                this.label15.Text = this.strCurDevDescription;
                // The same captions are also copied into static Config fields so code outside this
                // form can read them; the software and firmware version strings are fixed
                // literals, the same for every device type.
                Config.strDeviceName = this.strCurDevName;
                Config.strDeviceType = this.strCurDevType;
                Config.strSoftVer = "1.1";
                Config.strFirmVer = "1.0";
                Config.strDeviceText = this.strCurDevDescription;
                // dScale is real distance per grid cell times 100, divided by the cell size in
                // pixels. For a real width of 200 and a pixel width of 50 this gives 200 * 100 /
                // 50 = 400. No default is substituted here, so a zero pixel width gives a
                // non-finite scale until DrawBackground replaces the zero and recomputes it.
                this.dScale = ((ps.iGridWidthReal * 100.0) / ((double)ps.iGridWidth));
                // Case k (0 to 15) in ps.caseset drives checkbox ckbCase(k+1), preview
                // picView(k+1) and the four combos cmbC(k+1)z1 to z4, and the same steps repeat
                // for each of the sixteen blocks below. ps.caseset must therefore hold at least
                // sixteen entries, or the indexer throws into the catch.
                this.ckbCase1.Checked = ps.caseset[0].bEnabled;
                this.picView1.Enabled = ps.caseset[0].bEnabled;
                // Disabled previews get a light grey background so they read as inactive; enabled
                // ones are white.
                this.picView1.BackColor = this.picView1.Enabled ? Color.White : Color.WhiteSmoke;
                if (ps.caseset[0].bEnabled)
                {
                    // Zone values are stored 1-based and the combos are 0-based: a stored 1
                    // selects the first entry and a stored 4 the fourth. A stored 0 gives -1,
                    // which clears the selection.
                    this.cmbC1z1.SelectedIndex = ps.caseset[0].bZ1 - 1;
                    this.cmbC1z2.SelectedIndex = ps.caseset[0].bZ2 - 1;
                    this.cmbC1z3.SelectedIndex = ps.caseset[0].bZ3 - 1;
                    this.cmbC1z4.SelectedIndex = ps.caseset[0].bZ4 - 1;
                }
                else
                {
                    // A disabled case shows the third entry in all four combos, whatever ps holds
                    // for it.
                    this.cmbC1z1.SelectedIndex = 2;
                    this.cmbC1z2.SelectedIndex = 2;
                    this.cmbC1z3.SelectedIndex = 2;
                    this.cmbC1z4.SelectedIndex = 2;
                }
                // The combos follow the checkbox just set, so they are editable only when the case
                // is enabled.
                this.cmbC1z1.Enabled = this.ckbCase1.Checked;
                this.cmbC1z2.Enabled = this.ckbCase1.Checked;
                this.cmbC1z3.Enabled = this.ckbCase1.Checked;
                this.cmbC1z4.Enabled = this.ckbCase1.Checked;
                // Case 2, same pattern as case 1, reading caseset[1].
                this.ckbCase2.Checked = ps.caseset[1].bEnabled;
                this.picView2.Enabled = ps.caseset[1].bEnabled;
                this.picView2.BackColor = this.picView2.Enabled ? Color.White : Color.WhiteSmoke;
                if (ps.caseset[1].bEnabled)
                {
                    this.cmbC2z1.SelectedIndex = ps.caseset[1].bZ1 - 1;
                    this.cmbC2z2.SelectedIndex = ps.caseset[1].bZ2 - 1;
                    this.cmbC2z3.SelectedIndex = ps.caseset[1].bZ3 - 1;
                    this.cmbC2z4.SelectedIndex = ps.caseset[1].bZ4 - 1;
                }
                else
                {
                    this.cmbC2z1.SelectedIndex = 2;
                    this.cmbC2z2.SelectedIndex = 2;
                    this.cmbC2z3.SelectedIndex = 2;
                    this.cmbC2z4.SelectedIndex = 2;
                }
                this.cmbC2z1.Enabled = this.ckbCase2.Checked;
                this.cmbC2z2.Enabled = this.ckbCase2.Checked;
                this.cmbC2z3.Enabled = this.ckbCase2.Checked;
                this.cmbC2z4.Enabled = this.ckbCase2.Checked;
                this.ckbCase3.Checked = ps.caseset[2].bEnabled;
                this.picView3.Enabled = ps.caseset[2].bEnabled;
                this.picView3.BackColor = this.picView3.Enabled ? Color.White : Color.WhiteSmoke;
                if (ps.caseset[2].bEnabled)
                {
                    this.cmbC3z1.SelectedIndex = ps.caseset[2].bZ1 - 1;
                    this.cmbC3z2.SelectedIndex = ps.caseset[2].bZ2 - 1;
                    this.cmbC3z3.SelectedIndex = ps.caseset[2].bZ3 - 1;
                    this.cmbC3z4.SelectedIndex = ps.caseset[2].bZ4 - 1;
                }
                else
                {
                    this.cmbC3z1.SelectedIndex = 2;
                    this.cmbC3z2.SelectedIndex = 2;
                    this.cmbC3z3.SelectedIndex = 2;
                    this.cmbC3z4.SelectedIndex = 2;
                }
                this.cmbC3z1.Enabled = this.ckbCase3.Checked;
                this.cmbC3z2.Enabled = this.ckbCase3.Checked;
                this.cmbC3z3.Enabled = this.ckbCase3.Checked;
                this.cmbC3z4.Enabled = this.ckbCase3.Checked;
                this.ckbCase4.Checked = ps.caseset[3].bEnabled;
                this.picView4.Enabled = ps.caseset[3].bEnabled;
                this.picView4.BackColor = this.picView4.Enabled ? Color.White : Color.WhiteSmoke;
                if (ps.caseset[3].bEnabled)
                {
                    this.cmbC4z1.SelectedIndex = ps.caseset[3].bZ1 - 1;
                    this.cmbC4z2.SelectedIndex = ps.caseset[3].bZ2 - 1;
                    this.cmbC4z3.SelectedIndex = ps.caseset[3].bZ3 - 1;
                    this.cmbC4z4.SelectedIndex = ps.caseset[3].bZ4 - 1;
                }
                else
                {
                    this.cmbC4z1.SelectedIndex = 2;
                    this.cmbC4z2.SelectedIndex = 2;
                    this.cmbC4z3.SelectedIndex = 2;
                    this.cmbC4z4.SelectedIndex = 2;
                }
                this.cmbC4z1.Enabled = this.ckbCase4.Checked;
                this.cmbC4z2.Enabled = this.ckbCase4.Checked;
                this.cmbC4z3.Enabled = this.ckbCase4.Checked;
                this.cmbC4z4.Enabled = this.ckbCase4.Checked;
                this.ckbCase5.Checked = ps.caseset[4].bEnabled;
                this.picView5.Enabled = ps.caseset[4].bEnabled;
                this.picView5.BackColor = this.picView5.Enabled ? Color.White : Color.WhiteSmoke;
                if (ps.caseset[4].bEnabled)
                {
                    this.cmbC5z1.SelectedIndex = ps.caseset[4].bZ1 - 1;
                    this.cmbC5z2.SelectedIndex = ps.caseset[4].bZ2 - 1;
                    this.cmbC5z3.SelectedIndex = ps.caseset[4].bZ3 - 1;
                    this.cmbC5z4.SelectedIndex = ps.caseset[4].bZ4 - 1;
                }
                else
                {
                    this.cmbC5z1.SelectedIndex = 2;
                    this.cmbC5z2.SelectedIndex = 2;
                    this.cmbC5z3.SelectedIndex = 2;
                    this.cmbC5z4.SelectedIndex = 2;
                }
                this.cmbC5z1.Enabled = this.ckbCase5.Checked;
                this.cmbC5z2.Enabled = this.ckbCase5.Checked;
                this.cmbC5z3.Enabled = this.ckbCase5.Checked;
                this.cmbC5z4.Enabled = this.ckbCase5.Checked;
                this.ckbCase6.Checked = ps.caseset[5].bEnabled;
                this.picView6.Enabled = ps.caseset[5].bEnabled;
                this.picView6.BackColor = this.picView6.Enabled ? Color.White : Color.WhiteSmoke;
                if (ps.caseset[5].bEnabled)
                {
                    this.cmbC6z1.SelectedIndex = ps.caseset[5].bZ1 - 1;
                    this.cmbC6z2.SelectedIndex = ps.caseset[5].bZ2 - 1;
                    this.cmbC6z3.SelectedIndex = ps.caseset[5].bZ3 - 1;
                    this.cmbC6z4.SelectedIndex = ps.caseset[5].bZ4 - 1;
                }
                else
                {
                    this.cmbC6z1.SelectedIndex = 2;
                    this.cmbC6z2.SelectedIndex = 2;
                    this.cmbC6z3.SelectedIndex = 2;
                    this.cmbC6z4.SelectedIndex = 2;
                }
                this.cmbC6z1.Enabled = this.ckbCase6.Checked;
                this.cmbC6z2.Enabled = this.ckbCase6.Checked;
                this.cmbC6z3.Enabled = this.ckbCase6.Checked;
                this.cmbC6z4.Enabled = this.ckbCase6.Checked;
                // Case 7, reading caseset[6]; the structure repeats unchanged through case 16.
                this.ckbCase7.Checked = ps.caseset[6].bEnabled;
                this.picView7.Enabled = ps.caseset[6].bEnabled;
                this.picView7.BackColor = this.picView7.Enabled ? Color.White : Color.WhiteSmoke;
                if (ps.caseset[6].bEnabled)
                {
                    this.cmbC7z1.SelectedIndex = ps.caseset[6].bZ1 - 1;
                    this.cmbC7z2.SelectedIndex = ps.caseset[6].bZ2 - 1;
                    this.cmbC7z3.SelectedIndex = ps.caseset[6].bZ3 - 1;
                    this.cmbC7z4.SelectedIndex = ps.caseset[6].bZ4 - 1;
                }
                else
                {
                    this.cmbC7z1.SelectedIndex = 2;
                    this.cmbC7z2.SelectedIndex = 2;
                    this.cmbC7z3.SelectedIndex = 2;
                    this.cmbC7z4.SelectedIndex = 2;
                }
                this.cmbC7z1.Enabled = this.ckbCase7.Checked;
                this.cmbC7z2.Enabled = this.ckbCase7.Checked;
                this.cmbC7z3.Enabled = this.ckbCase7.Checked;
                this.cmbC7z4.Enabled = this.ckbCase7.Checked;
                this.ckbCase8.Checked = ps.caseset[7].bEnabled;
                this.picView8.Enabled = ps.caseset[7].bEnabled;
                this.picView8.BackColor = this.picView8.Enabled ? Color.White : Color.WhiteSmoke;
                if (ps.caseset[7].bEnabled)
                {
                    this.cmbC8z1.SelectedIndex = ps.caseset[7].bZ1 - 1;
                    this.cmbC8z2.SelectedIndex = ps.caseset[7].bZ2 - 1;
                    this.cmbC8z3.SelectedIndex = ps.caseset[7].bZ3 - 1;
                    this.cmbC8z4.SelectedIndex = ps.caseset[7].bZ4 - 1;
                }
                else
                {
                    this.cmbC8z1.SelectedIndex = 2;
                    this.cmbC8z2.SelectedIndex = 2;
                    this.cmbC8z3.SelectedIndex = 2;
                    this.cmbC8z4.SelectedIndex = 2;
                }
                this.cmbC8z1.Enabled = this.ckbCase8.Checked;
                this.cmbC8z2.Enabled = this.ckbCase8.Checked;
                this.cmbC8z3.Enabled = this.ckbCase8.Checked;
                this.cmbC8z4.Enabled = this.ckbCase8.Checked;
                this.ckbCase9.Checked = ps.caseset[8].bEnabled;
                this.picView9.Enabled = ps.caseset[8].bEnabled;
                this.picView9.BackColor = this.picView9.Enabled ? Color.White : Color.WhiteSmoke;
                if (ps.caseset[8].bEnabled)
                {
                    this.cmbC9z1.SelectedIndex = ps.caseset[8].bZ1 - 1;
                    this.cmbC9z2.SelectedIndex = ps.caseset[8].bZ2 - 1;
                    this.cmbC9z3.SelectedIndex = ps.caseset[8].bZ3 - 1;
                    this.cmbC9z4.SelectedIndex = ps.caseset[8].bZ4 - 1;
                }
                else
                {
                    this.cmbC9z1.SelectedIndex = 2;
                    this.cmbC9z2.SelectedIndex = 2;
                    this.cmbC9z3.SelectedIndex = 2;
                    this.cmbC9z4.SelectedIndex = 2;
                }
                this.cmbC9z1.Enabled = this.ckbCase9.Checked;
                this.cmbC9z2.Enabled = this.ckbCase9.Checked;
                this.cmbC9z3.Enabled = this.ckbCase9.Checked;
                this.cmbC9z4.Enabled = this.ckbCase9.Checked;
                this.ckbCase10.Checked = ps.caseset[9].bEnabled;
                this.picView10.Enabled = ps.caseset[9].bEnabled;
                this.picView10.BackColor = this.picView10.Enabled ? Color.White : Color.WhiteSmoke;
                if (ps.caseset[9].bEnabled)
                {
                    this.cmbC10z1.SelectedIndex = ps.caseset[9].bZ1 - 1;
                    this.cmbC10z2.SelectedIndex = ps.caseset[9].bZ2 - 1;
                    this.cmbC10z3.SelectedIndex = ps.caseset[9].bZ3 - 1;
                    this.cmbC10z4.SelectedIndex = ps.caseset[9].bZ4 - 1;
                }
                else
                {
                    this.cmbC10z1.SelectedIndex = 2;
                    this.cmbC10z2.SelectedIndex = 2;
                    this.cmbC10z3.SelectedIndex = 2;
                    this.cmbC10z4.SelectedIndex = 2;
                }
                this.cmbC10z1.Enabled = this.ckbCase10.Checked;
                this.cmbC10z2.Enabled = this.ckbCase10.Checked;
                this.cmbC10z3.Enabled = this.ckbCase10.Checked;
                this.cmbC10z4.Enabled = this.ckbCase10.Checked;
                this.ckbCase11.Checked = ps.caseset[10].bEnabled;
                this.picView11.Enabled = ps.caseset[10].bEnabled;
                this.picView11.BackColor = this.picView11.Enabled ? Color.White : Color.WhiteSmoke;
                if (ps.caseset[10].bEnabled)
                {
                    this.cmbC11z1.SelectedIndex = ps.caseset[10].bZ1 - 1;
                    this.cmbC11z2.SelectedIndex = ps.caseset[10].bZ2 - 1;
                    this.cmbC11z3.SelectedIndex = ps.caseset[10].bZ3 - 1;
                    this.cmbC11z4.SelectedIndex = ps.caseset[10].bZ4 - 1;
                }
                else
                {
                    this.cmbC11z1.SelectedIndex = 2;
                    this.cmbC11z2.SelectedIndex = 2;
                    this.cmbC11z3.SelectedIndex = 2;
                    this.cmbC11z4.SelectedIndex = 2;
                }
                this.cmbC11z1.Enabled = this.ckbCase11.Checked;
                this.cmbC11z2.Enabled = this.ckbCase11.Checked;
                this.cmbC11z3.Enabled = this.ckbCase11.Checked;
                this.cmbC11z4.Enabled = this.ckbCase11.Checked;
                this.ckbCase12.Checked = ps.caseset[11].bEnabled;
                this.picView12.Enabled = ps.caseset[11].bEnabled;
                this.picView12.BackColor = this.picView12.Enabled ? Color.White : Color.WhiteSmoke;
                if (ps.caseset[11].bEnabled)
                {
                    this.cmbC12z1.SelectedIndex = ps.caseset[11].bZ1 - 1;
                    this.cmbC12z2.SelectedIndex = ps.caseset[11].bZ2 - 1;
                    this.cmbC12z3.SelectedIndex = ps.caseset[11].bZ3 - 1;
                    this.cmbC12z4.SelectedIndex = ps.caseset[11].bZ4 - 1;
                }
                else
                {
                    this.cmbC12z1.SelectedIndex = 2;
                    this.cmbC12z2.SelectedIndex = 2;
                    this.cmbC12z3.SelectedIndex = 2;
                    this.cmbC12z4.SelectedIndex = 2;
                }
                this.cmbC12z1.Enabled = this.ckbCase12.Checked;
                this.cmbC12z2.Enabled = this.ckbCase12.Checked;
                this.cmbC12z3.Enabled = this.ckbCase12.Checked;
                this.cmbC12z4.Enabled = this.ckbCase12.Checked;
                this.ckbCase13.Checked = ps.caseset[12].bEnabled;
                this.picView13.Enabled = ps.caseset[12].bEnabled;
                this.picView13.BackColor = this.picView13.Enabled ? Color.White : Color.WhiteSmoke;
                if (ps.caseset[12].bEnabled)
                {
                    this.cmbC13z1.SelectedIndex = ps.caseset[12].bZ1 - 1;
                    this.cmbC13z2.SelectedIndex = ps.caseset[12].bZ2 - 1;
                    this.cmbC13z3.SelectedIndex = ps.caseset[12].bZ3 - 1;
                    this.cmbC13z4.SelectedIndex = ps.caseset[12].bZ4 - 1;
                }
                else
                {
                    this.cmbC13z1.SelectedIndex = 2;
                    this.cmbC13z2.SelectedIndex = 2;
                    this.cmbC13z3.SelectedIndex = 2;
                    this.cmbC13z4.SelectedIndex = 2;
                }
                this.cmbC13z1.Enabled = this.ckbCase13.Checked;
                this.cmbC13z2.Enabled = this.ckbCase13.Checked;
                this.cmbC13z3.Enabled = this.ckbCase13.Checked;
                this.cmbC13z4.Enabled = this.ckbCase13.Checked;
                this.ckbCase14.Checked = ps.caseset[13].bEnabled;
                this.picView14.Enabled = ps.caseset[13].bEnabled;
                this.picView14.BackColor = this.picView14.Enabled ? Color.White : Color.WhiteSmoke;
                if (ps.caseset[13].bEnabled)
                {
                    this.cmbC14z1.SelectedIndex = ps.caseset[13].bZ1 - 1;
                    this.cmbC14z2.SelectedIndex = ps.caseset[13].bZ2 - 1;
                    this.cmbC14z3.SelectedIndex = ps.caseset[13].bZ3 - 1;
                    this.cmbC14z4.SelectedIndex = ps.caseset[13].bZ4 - 1;
                }
                else
                {
                    this.cmbC14z1.SelectedIndex = 2;
                    this.cmbC14z2.SelectedIndex = 2;
                    this.cmbC14z3.SelectedIndex = 2;
                    this.cmbC14z4.SelectedIndex = 2;
                }
                this.cmbC14z1.Enabled = this.ckbCase14.Checked;
                this.cmbC14z2.Enabled = this.ckbCase14.Checked;
                this.cmbC14z3.Enabled = this.ckbCase14.Checked;
                this.cmbC14z4.Enabled = this.ckbCase14.Checked;
                this.ckbCase15.Checked = ps.caseset[14].bEnabled;
                this.picView15.Enabled = ps.caseset[14].bEnabled;
                this.picView15.BackColor = this.picView15.Enabled ? Color.White : Color.WhiteSmoke;
                if (ps.caseset[14].bEnabled)
                {
                    this.cmbC15z1.SelectedIndex = ps.caseset[14].bZ1 - 1;
                    this.cmbC15z2.SelectedIndex = ps.caseset[14].bZ2 - 1;
                    this.cmbC15z3.SelectedIndex = ps.caseset[14].bZ3 - 1;
                    this.cmbC15z4.SelectedIndex = ps.caseset[14].bZ4 - 1;
                }
                else
                {
                    this.cmbC15z1.SelectedIndex = 2;
                    this.cmbC15z2.SelectedIndex = 2;
                    this.cmbC15z3.SelectedIndex = 2;
                    this.cmbC15z4.SelectedIndex = 2;
                }
                this.cmbC15z1.Enabled = this.ckbCase15.Checked;
                this.cmbC15z2.Enabled = this.ckbCase15.Checked;
                this.cmbC15z3.Enabled = this.ckbCase15.Checked;
                this.cmbC15z4.Enabled = this.ckbCase15.Checked;
                // Case 16 reads caseset[15], the last index this method touches.
                this.ckbCase16.Checked = ps.caseset[15].bEnabled;
                this.picView16.Enabled = ps.caseset[15].bEnabled;
                this.picView16.BackColor = this.picView16.Enabled ? Color.White : Color.WhiteSmoke;
                if (ps.caseset[15].bEnabled)
                {
                    this.cmbC16z1.SelectedIndex = ps.caseset[15].bZ1 - 1;
                    this.cmbC16z2.SelectedIndex = ps.caseset[15].bZ2 - 1;
                    this.cmbC16z3.SelectedIndex = ps.caseset[15].bZ3 - 1;
                    this.cmbC16z4.SelectedIndex = ps.caseset[15].bZ4 - 1;
                }
                else
                {
                    this.cmbC16z1.SelectedIndex = 2;
                    this.cmbC16z2.SelectedIndex = 2;
                    this.cmbC16z3.SelectedIndex = 2;
                    this.cmbC16z4.SelectedIndex = 2;
                }
                this.cmbC16z1.Enabled = this.ckbCase16.Checked;
                this.cmbC16z2.Enabled = this.ckbCase16.Checked;
                this.cmbC16z3.Enabled = this.ckbCase16.Checked;
                this.cmbC16z4.Enabled = this.ckbCase16.Checked;
                // Reached only when every case block loaded without an exception.
                return changed;
            }
            catch (Exception)
            {
                // Any exception in the block above ends here. The controls set before the failing
                // line keep their new values, and the rest keep their old ones.
                MessageBox.Show("系统配置错误！");
                return false;
            }
        }

        /// <summary>
        /// Copies the stored device name into the group box caption; strDeviceName must already be
        /// set by the caller.
        /// </summary>
        private void ChangeDeviceName()
        {
            this.gbDeviceName.Text = this.strDeviceName;
        }



        /// <summary>
        /// Selects the tree node whose trimmed text equals the trimmed caption of the newly
        /// selected tab. The root's direct children are searched first, then the children of its
        /// first child, then the children of its second child. A match in a later search overrides
        /// an earlier one, because the first two loops only break out of their own loop. The tree
        /// must have a root with at least two children for the later loops to index into.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // A match here is kept only if neither of the following two searches also matches.
            foreach (TreeNode tn in this.treeView.Nodes[0].Nodes)
            {
                if (tn.Text.Trim() == e.TabPage.Text.Trim())
                {
                    this.treeView.SelectedNode = tn;
                    break;
                }
            }
            // Searches the children of the root's first child.
            foreach (TreeNode tn in this.treeView.Nodes[0].Nodes[0].Nodes)
            {
                if (tn.Text.Trim() == e.TabPage.Text.Trim())
                {
                    this.treeView.SelectedNode = tn;
                    break;
                }
            }
            // A match here wins outright and ends the handler.
            foreach (TreeNode tn in this.treeView.Nodes[0].Nodes[1].Nodes)
            {
                if (tn.Text.Trim() == e.TabPage.Text.Trim())
                {
                    this.treeView.SelectedNode = tn;
                    return;
                }
            }
        }

        /// <summary>
        /// Lets the form close without asking when bSaved is true. Otherwise the user is asked, and
        /// any answer but OK cancels the close, so the unsaved edits stay open.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.bSaved && (MessageBox.Show(this, "当前编辑没有保存，是否不保存退出！", "警告！", MessageBoxButtons.OKCancel) != DialogResult.OK))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Commits the points being edited on screen into the current field set of ps, then
        /// repaints the main view and that set's preview. It does nothing unless there is a
        /// project, the set index is inside ps.alFieldSets and bPointsEdited is true.
        /// </summary>
        public void SerializeNow()
        {
            // The range check guards the write into alFieldSets below; an index of -1 means no set
            // is selected.
            if (ps != null && (iCurrentFieldSet < ps.alFieldSets.Count && iCurrentFieldSet > -1 && bPointsEdited))
            {
                // Only the zone being edited is converted: iFieldSelected 0 copies pProtectField
                // into zone 1, 1 copies pAlarmField into zone 2, and any other value copies
                // pProtectZone3 into zone 3. Each of the Program.iPointCount screen points goes
                // through ScreenToPhysics, so the three screen arrays must each hold at least that
                // many points.
                for (int i = 0; i < Program.iPointCount; i++)
                {
                    if (iFieldSelected == 0) fsCurrent.pfProtectZone1[i] = ScreenToPhysics(pProtectField[i]);
                    else if (iFieldSelected == 1) fsCurrent.pfProtectZone2[i] = ScreenToPhysics(pAlarmField[i]);
                    else fsCurrent.pfProtectZone3[i] = ScreenToPhysics(pProtectZone3[i]);
                }
                // All three full point lists are rebuilt from the three zone arrays, not just the
                // one converted above, so each list matches its zone array after every commit.
                fsCurrent.pfAllProtectZone1 = GetAllPhysicsPoints(fsCurrent.pfProtectZone1);
                fsCurrent.pfAllProtectZone2 = GetAllPhysicsPoints(fsCurrent.pfProtectZone2);
                fsCurrent.pfAllProtectZone3 = GetAllPhysicsPoints(fsCurrent.pfProtectZone3);

                // fsCurrent is stored back at its index in the project's list.
                ps.alFieldSets[iCurrentFieldSet] = fsCurrent;
                // Clearing the flag makes a second call do nothing until more edits are made.
                bPointsEdited = false;
                // Repaints the main view so it draws the committed points.
                picMain.Invalidate();
                // Set indexes 0 to 15 map to previews picView1 to picView16; a higher index
                // repaints only the main view.
                switch (iCurrentFieldSet)
                {
                    case 0: picView1.Invalidate(); break;
                    case 1: picView2.Invalidate(); break;
                    case 2: picView3.Invalidate(); break;
                    case 3: picView4.Invalidate(); break;
                    case 4: picView5.Invalidate(); break;
                    case 5: picView6.Invalidate(); break;
                    case 6: picView7.Invalidate(); break;
                    case 7: picView8.Invalidate(); break;
                    case 8: picView9.Invalidate(); break;
                    case 9: picView10.Invalidate(); break;
                    case 10: picView11.Invalidate(); break;
                    case 11: picView12.Invalidate(); break;
                    case 12: picView13.Invalidate(); break;
                    case 13: picView14.Invalidate(); break;
                    case 14: picView15.Invalidate(); break;
                    case 15: picView16.Invalidate(); break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// Reads the project file named by strfile into psOpenFile. It returns false only when the
        /// file does not exist; an existing file returns true even when it is empty or fails to
        /// deserialize, so callers must check psOpenFile itself.
        /// </summary>
        public bool DeSerializeNow()
        {
            if (File.Exists(strfile))
            {
                // FileShare.Read lets other readers open the file while it is being read here.
                FileStream fs = new FileStream(strfile, FileMode.Open, FileAccess.Read, FileShare.Read);
                // An empty file skips deserialization and leaves psOpenFile as it was.
                if (fs.Length > 0L)
                {
                    // The binder decides which type names in the stream may be bound to types
                    // while the project graph is rebuilt.
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Binder = new ProjectBinder();
                    // A file that is no serialized project, or names a type no project holds, keeps the
                    // empty description, so LoadProject says 文件类型错误！
                    try { psOpenFile = (ProjectSerialize)bf.Deserialize(fs); } catch (System.Runtime.Serialization.SerializationException) { psOpenFile.sDeviceDescription = ""; }
                }
                // Closes the stream on every path that reaches here, including after a
                // SerializationException.
                fs.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Paints the background of a view into g: a dashed grid with distance labels, a shaded
        /// disc around the centre, three reference circles for the laser zones and a light grey
        /// wedge. Everything is placed relative to iCenterX and iCenterY and scaled by the
        /// project's grid settings, and the later shapes are drawn over the earlier ones.
        /// </summary>
        private void DrawBackground(Graphics g, PictureBox pic)
        {
            try
            {
                // A zero pixel width is replaced by 50 and a zero real width by 200. These
                // defaults are written into ps, so they stay in the project and also keep the
                // divisions below from dividing by zero.
                if (ps.iGridWidth == 0)
                {
                    this.ps.iGridWidth = 50;
                }
                if (ps.iGridWidthReal == 0)
                {
                    this.ps.iGridWidthReal = 200;
                }
                // Recomputed here so dScale matches the grid even if the widths were just
                // defaulted; with 200 and 50 it is 400.
                this.dScale = ((ps.iGridWidthReal * 100.0) / ((double)ps.iGridWidth));
                // One dashed pen in the project's grid colour is used for all grid lines.
                Pen pen = new Pen(ps.colorGrid);
                pen.DashStyle = DashStyle.Dash;
                // Step i places grid lines i cells from the centre on all four sides until the
                // maximum distance is covered. For example, with a real width of 200 and a maximum
                // distance of 400, i runs 0, 1, 2, giving lines at 0, 50 and 100 pixels from the
                // centre labelled 200 and 400.
                for (int i = 0; i <= (Program.iMaxDistDistance / this.ps.iGridWidthReal); i++)
                {
                    // Horizontal lines span the whole picture width, one below and one above the
                    // centre; at i = 0 both fall on the centre line.
                    g.DrawLine(pen, (float)0f, (float)(this.iCenterY + (i * this.ps.iGridWidth)), (float)pic.Width, (float)(this.iCenterY + (i * this.ps.iGridWidth)));
                    g.DrawLine(pen, (float)0f, (float)(this.iCenterY - (i * this.ps.iGridWidth)), (float)pic.Width, (float)(this.iCenterY - (i * this.ps.iGridWidth)));
                    // Labels are skipped at i = 0, so the centre carries no 0 label. The
                    // horizontal line labels sit on the vertical axis.
                    if (i != 0)
                    {
                        g.DrawString((i * this.ps.iGridWidthReal).ToString(), this.Font, new SolidBrush(this.ps.colorGrid), (float)this.iCenterX, (float)(this.iCenterY + (i * this.ps.iGridWidth)));
                        g.DrawString((i * this.ps.iGridWidthReal).ToString(), this.Font, new SolidBrush(this.ps.colorGrid), (float)this.iCenterX, (float)(this.iCenterY - (i * this.ps.iGridWidth)));
                    }
                    // Vertical lines span the whole picture height, right and left of the centre.
                    g.DrawLine(pen, (float)(this.iCenterX + (i * this.ps.iGridWidth)), (float)0f, (float)(this.iCenterX + (i * this.ps.iGridWidth)), (float)pic.Height);
                    g.DrawLine(pen, (float)(this.iCenterX - (i * this.ps.iGridWidth)), (float)0f, (float)(this.iCenterX - (i * this.ps.iGridWidth)), (float)pic.Height);
                    if (i != 0)
                    {
                        // The vertical line labels sit two pixels below the horizontal axis.
                        g.DrawString((i * this.ps.iGridWidthReal).ToString(), this.Font, new SolidBrush(this.ps.colorGrid), (float)(this.iCenterX + (i * this.ps.iGridWidth)), (float)(this.iCenterY + 2));
                        g.DrawString((i * this.ps.iGridWidthReal).ToString(), this.Font, new SolidBrush(this.ps.colorGrid), (float)(this.iCenterX - (i * this.ps.iGridWidth)), (float)(this.iCenterY + 2));
                    }
                }
                // Converts the dead radius from real units to pixels with the same ratio as the
                // grid. For example, a dead radius of 40 with widths 50 and 200 gives 40 * 50 /
                // 200 = 10 pixels.
                float fDeadRadius = (float)((this.ps.dRadiusDead * this.ps.iGridWidth) / this.ps.iGridWidthReal);
                // The square that bounds the dead-zone circle, centred on the view centre.
                RectangleF rect = new RectangleF((float)(this.iCenterX - fDeadRadius), (float)(this.iCenterY - fDeadRadius), (float)(fDeadRadius * 2f), (float)(fDeadRadius * 2f));
                // Alpha 0x80 makes the dead-zone fill half transparent, so the grid shows through
                // it.
                SolidBrush brush = new SolidBrush(Color.FromArgb(0x80, this.ps.colorGrid));
                // Anti-aliasing is set only after the grid, so the shapes from here on are
                // smoothed. The setting stays on g after this method returns.
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // A zero or negative radius draws no dead zone.
                if (fDeadRadius > 0f)
                {
                    // GDI+ measures angles clockwise from the positive x axis, and y grows
                    // downward. Starting at 135 degrees and sweeping 270 covers everything but the
                    // downward quarter from 45 to 135 degrees, all shifted by iRotateAngle.
                    g.FillPie(brush, rect.X, rect.Y, rect.Width, rect.Height, (float)(135.0 + this.iRotateAngle), (float)270.0f);
                }
                // The square bounding the circle of maximum distance, in pixels by the grid ratio;
                // it is used for the grey wedge drawn last.
                RectangleF recMaxDistance = new RectangleF(this.iCenterX - Program.iMaxDistDistance * this.ps.iGridWidth / this.ps.iGridWidthReal, this.iCenterY - Program.iMaxDistDistance * this.ps.iGridWidth / this.ps.iGridWidthReal, (float)(2 * Program.iMaxDistDistance * this.ps.iGridWidth / this.ps.iGridWidthReal), (float)(2 * Program.iMaxDistDistance * this.ps.iGridWidth / this.ps.iGridWidthReal));
                brush = new SolidBrush(Color.FromArgb(0x80, Color.LightGray));
                // Each zone circle has a pixel radius of distance * 100 / dScale, which reduces to
                // distance * iGridWidth / iGridWidthReal. For example, a distance of 300 with the
                // default widths gives 75 pixels. The circles are drawn in full, not cut to the
                // scanned angle.
                RectangleF recZone = new RectangleF((float)(this.iCenterX - ((Program.dLaserZone1Distance * 100.0) / this.dScale)), (float)(this.iCenterY - ((Program.dLaserZone1Distance * 100.0) / this.dScale)), (float)((Program.dLaserZone1Distance * 200.0) / this.dScale), (float)((Program.dLaserZone1Distance * 200.0) / this.dScale));
                // Zone 1 is outlined dark red, zone 2 dark orange and zone 3 yellow.
                g.DrawEllipse(Pens.DarkRed, recZone);
                recZone = new RectangleF((float)(this.iCenterX - ((Program.dLaserZone2Distance * 100.0) / this.dScale)), (float)(this.iCenterY - ((Program.dLaserZone2Distance * 100.0) / this.dScale)), (float)((Program.dLaserZone2Distance * 200.0) / this.dScale), (float)((Program.dLaserZone2Distance * 200.0) / this.dScale));
                g.DrawEllipse(Pens.DarkOrange, recZone);
                recZone = new RectangleF((float)(this.iCenterX - ((Program.dLaserZone3Distance * 100.0) / this.dScale)), (float)(this.iCenterY - ((Program.dLaserZone3Distance * 100.0) / this.dScale)), (float)((Program.dLaserZone3Distance * 200.0) / this.dScale), (float)((Program.dLaserZone3Distance * 200.0) / this.dScale));
                g.DrawEllipse(Pens.Yellow, recZone);
                // Fills the 90 degree quarter from 45 to 135 degrees, plus iRotateAngle, which is
                // exactly the part the dead-zone pie leaves out. It reaches to the maximum
                // distance and is drawn last, so it covers the grid lines and circles within it.
                g.FillPie(Brushes.LightGray, recMaxDistance.X, recMaxDistance.Y, recMaxDistance.Width, recMaxDistance.Height, 45f + this.iRotateAngle, 90f);
            }
            catch (Exception)
            {
                // Any drawing failure, such as a null ps, shows a message box and leaves the
                // background partly drawn.
                MessageBox.Show("背景绘制出错！");
            }
        }
    }
}
