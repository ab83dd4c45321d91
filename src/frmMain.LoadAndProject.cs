/*
 * Handles form startup, creating and loading projects, mouse-wheel zoom of the two drawing panels
 * and a few view toggles. At startup it makes sure the resource folder exists, sets the shared
 * scan parameters on Program from iDeviceType, then prepares user data, configuration, the angle
 * list and tools. LoadProject reads a project into psOpenFile, checks its marker string, asks
 * before switching to a different device type, replaces ps, and rebuilds the screen-space zone
 * arrays from the lowest enabled field set. The wheel handlers double or halve the grid width
 * within unit-dependent limits. All of these work through shared form state: ps, psScan,
 * fsCurrent, the PointF zone arrays and the Program statics.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Drawing2D;

namespace PRIVITIA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Runs once when the form loads. The Program values must be set before InitPointList,
        /// which reads Program.iPointCount and Program.dAngleResolution. Any exception is shown in
        /// a message box, and every step after the failing one is skipped.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // The resource folder is a PRIVITIA subfolder of the user's Personal (Documents)
                // folder, and it is created on first run.
                strResourcePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\PRIVITIA";
                if (!Directory.Exists(strResourcePath))
                {
                    Directory.CreateDirectory(strResourcePath);
                }
                // Savefile is called only when cfg.bin is not yet in the resource folder.
                if (!File.Exists(strResourcePath + "\\cfg.bin"))
                {
                    Savefile();
                }
                // An iDeviceType that matches no case leaves every Program value as it was. Point
                // count example: 270 / 0.5 = 540, plus 1 gives 541 points. For 1/3, the double
                // just below one third gives a quotient just above 810, which truncates to 810,
                // plus 1 gives 811.
                switch (iDeviceType)
                {
                    // Types 44, 60 and 76 differ only in the zone 1 distance (200, 300, 400). All
                    // three use iUnit 1 and a maximum distance of 10000.
                    case 44:
                        Program.dAngleResolution = 0.5;
                        Program.dAngleResolutionM = 0.5;
                        Program.iMaxDistDistance = 10000;
                        Program.dLaserZone1Distance = 200;
                        Program.dLaserZone2Distance = 1000;
                        Program.dLaserZone3Distance = 3000;
                        Program.iUnit = 1;
                        Program.iPointCount = (int)(270 / Program.dAngleResolution)+1;
                        Program.iPointCountM = (int)(270 / Program.dAngleResolutionM)+1;
                        break;
                    case 60:
                        Program.dAngleResolution = 0.5;
                        Program.dAngleResolutionM = 0.5;
                        Program.iMaxDistDistance = 10000;
                        Program.dLaserZone1Distance = 300;
                        Program.dLaserZone2Distance = 1000;
                        Program.dLaserZone3Distance = 3000;
                        Program.iUnit = 1;
                        Program.iPointCount = (int)(270 / Program.dAngleResolution)+1;
                        Program.iPointCountM = (int)(270 / Program.dAngleResolutionM)+1;
                        break;
                    case 76:
                        Program.dAngleResolution = 0.5;
                        Program.dAngleResolutionM = 0.5;
                        Program.iMaxDistDistance = 10000;
                        Program.dLaserZone1Distance = 400;
                        Program.dLaserZone2Distance = 1000;
                        Program.dLaserZone3Distance = 3000;
                        Program.iUnit = 1;
                        Program.iPointCount = (int)(270 / Program.dAngleResolution)+1;
                        Program.iPointCountM = (int)(270 / Program.dAngleResolutionM)+1;
                        break;
                    // Types 15107 and 15875 are identical. 16042 matches them except for its 0.5
                    // resolution. All three use iUnit 0 and distances ten times larger than the
                    // first group.
                    case 15107:
                        Program.dAngleResolution = 1.0/3.0;
                        Program.dAngleResolutionM = 1.0/3.0;
                        Program.iMaxDistDistance = 100000;
                        Program.dLaserZone1Distance = 3000;
                        Program.dLaserZone2Distance = 10000;
                        Program.dLaserZone3Distance = 30000;
                        Program.iUnit = 0;
                        Program.iPointCount = (int)(270 / Program.dAngleResolution)+1;
                        Program.iPointCountM = (int)(270 / Program.dAngleResolutionM) + 1;
                        break;
                    case 15875:
                        Program.dAngleResolution = 1.0/3.0;
                        Program.dAngleResolutionM = 1.0/3.0;
                        Program.iMaxDistDistance = 100000;
                        Program.dLaserZone1Distance = 3000;
                        Program.dLaserZone2Distance = 10000;
                        Program.dLaserZone3Distance = 30000;
                        Program.iUnit = 0;
                        Program.iPointCount = (int)(270 / Program.dAngleResolution)+1;
                        Program.iPointCountM = (int)(270 / Program.dAngleResolutionM) + 1;
                        break;
                    case 16042:
                        Program.dAngleResolution = 0.5;
                        Program.dAngleResolutionM = 0.5;
                        Program.iMaxDistDistance = 100000;
                        Program.dLaserZone1Distance = 3000;
                        Program.dLaserZone2Distance = 10000;
                        Program.dLaserZone3Distance = 30000;
                        Program.iUnit = 0;
                        Program.iPointCount = (int)(270 / Program.dAngleResolution)+1;
                        Program.iPointCountM = (int)(270 / Program.dAngleResolutionM) + 1;
                        break;
                }
                InitialUserData();
                // The device type is copied into ps before GetConfiguration receives ps.
                ps.iDeviceType = iDeviceType;
                GetConfiguration(ps);
                // The wheel handlers are attached in code. MouseWheel is not offered in the
                // designer's event list for these controls.
                picScan.MouseWheel += new MouseEventHandler(picScan_MouseWheel);
                picMain.MouseWheel += new MouseEventHandler(picMain_MouseWheel);
                InitPointList();
                InitTools();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills the list with one row per angle step. The row number is i + 1, and the angle is
        /// -45 + i * resolution with two decimals. At 0.5 resolution, row 1 shows -45.00 and row
        /// 541 shows 225.00, so the rows span 270 degrees.
        /// </summary>
        private void InitPointList()
        {
            listView1.Items.Clear();
            for (int i = 0; i < Program.iPointCount; i++)
            {
                ListViewItem item = new ListViewItem((i + 1).ToString());
                double dTemp = 0;
                dTemp = -45.0 + 1 * i * Program.dAngleResolution;
                item.SubItems.Add(dTemp.ToString("F2"));
                // Six empty subitems keep a column slot for each later value.
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add("");
                // Even indices, which are rows 1, 3, 5 and so on, get a gray background so that
                // alternate rows stand out.
                if (i % 2 == 0)
                {
                    item.BackColor = Color.Gray;
                }
                listView1.Items.Add(item);
            }
        }

        /// <summary>
        /// Zooms the main panel. SerializeNow runs before anything changes. The selection is
        /// cleared and Copy/Delete are disabled, because the screen positions of selected items
        /// stop matching after the scale changes. A zero Delta changes no scale, but still
        /// serializes, clears the selection and repaints.
        /// </summary>
        private void picMain_MouseWheel(object sender, MouseEventArgs e)
        {
            SerializeNow();
            alSelected.Clear();
            tsbCopy.Enabled = false;
            tsbDelete.Enabled = false;
            PointF pStartBK = PointF.Empty;
            PointF pNextBK = PointF.Empty;
            PointF pNowBK = PointF.Empty;
            // While tool 2 has a started shape, its screen points are saved as physical
            // coordinates. After the rescale they are converted back, so the half-drawn shape
            // stays at the same physical place.
            if (iToolType == 2 && !pStart.IsEmpty)
            {
                pStartBK = ScreenToPhysics(pStart);
                pNextBK = ScreenToPhysics(pNext);
                pNowBK = ScreenToPhysics(pNow);
            }
            if (e.Delta > 0)
            {
                // Zooming in doubles the grid width, for example from 100 to 200. It is capped at
                // 5000 when iUnit is 0 and at 500 otherwise.
                ps.iGridWidthReal*=2;
                if (Program.iUnit == 0)
                {
                    if (ps.iGridWidthReal > 5000)
                    {
                        ps.iGridWidthReal = 5000;
                    }
                }
                else
                {
                    if (ps.iGridWidthReal > 500)
                    {
                        ps.iGridWidthReal = 500;
                    }
                }
                // RebuildPoints must run before GetAllPoints, because the All arrays are derived
                // from pProtectField and pAlarmField.
                RebuildPoints();
                pProtectAll = GetAllPoints(pProtectField);
                pAlarmAll = GetAllPoints(pAlarmField);
            }
            else if (e.Delta < 0)
            {
                // Zooming out halves the width and then applies (x / 5) * 5. With integer values
                // this rounds down to a multiple of 5, so 70 becomes 35 and 30 becomes 15. The
                // floor is 50 when iUnit is 0 (50 becomes 25, which is clamped back to 50) and 5
                // otherwise.
                ps.iGridWidthReal/=2;
                ps.iGridWidthReal = (ps.iGridWidthReal / 5) * 5;
                if (Program.iUnit == 0)
                {
                    if (ps.iGridWidthReal < 50)
                    {
                        ps.iGridWidthReal = 50;
                    }
                }
                else
                {
                    if (ps.iGridWidthReal < 5)
                    {
                        ps.iGridWidthReal = 5;
                    }
                }
                RebuildPoints();
                pProtectAll = GetAllPoints(pProtectField);
                pAlarmAll = GetAllPoints(pAlarmField);
            }
            if (iToolType == 2 && !pStart.IsEmpty)
            {
                pStart = PhysicsToScreen(pStartBK);
                pNext = PhysicsToScreen(pNextBK);
            }
            picMain.Invalidate();
        }

        /// <summary>
        /// Zooms the scan panel with the same doubling, halving and limits as the main panel. It
        /// only changes psScan and repaints, with no rebuild or selection change.
        /// </summary>
        private void picScan_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                psScan.iGridWidthReal*=2;
                if (Program.iUnit == 0)
                {
                    if (psScan.iGridWidthReal > 5000)
                    {
                        psScan.iGridWidthReal = 5000;
                    }
                }
                else
                {
                    if (psScan.iGridWidthReal > 500)
                    {
                        psScan.iGridWidthReal = 500;
                    }
                }
            }
            else if (e.Delta < 0)
            {
                psScan.iGridWidthReal/=2;
                psScan.iGridWidthReal = (psScan.iGridWidthReal / 5) * 5;
                if (Program.iUnit == 0)
                {
                    if (psScan.iGridWidthReal < 50)
                    {
                        psScan.iGridWidthReal = 50;
                    }
                }
                else
                {
                    if (psScan.iGridWidthReal < 5)
                    {
                        psScan.iGridWidthReal = 5;
                    }
                }
            }
            picScan.Invalidate();
        }

        /// <summary>
        /// Starts an empty project while keeping the communication mode. The mode is saved before
        /// InitialUserData and restored after the views refresh. Any failure shows the fixed
        /// message "new project data error".
        /// </summary>
        private void NewProject()
        {
            try
            {
                // The name is reset to the fixed Project.bin in the resource folder, and an old
                // Project.bin there is deleted; the project file the user saved is kept.
                strfile = strResourcePath + "\\" + "Project.bin";
                if (File.Exists(strfile))
                {
                    File.Delete(strfile);
                }
                int iTemp = iCommunictionMode;
                InitialUserData();
                AllViewWindowsRefresh();
                iCommunictionMode = iTemp;
                // The device type and Program settings are not changed, so the new project stays
                // on the current device.
                ps.iDeviceType = iDeviceType;
                GetConfiguration(ps);
                InitTools();
            }
            catch (System.Exception)
            {
                MessageBox.Show("新建项目数据错误！");
            }
        }

        /// <summary>
        /// Loads a project. If DeSerializeNow returns false, the method returns silently. If the
        /// file lacks the PRIVITIA marker, it reports a wrong file type. Any exception shows the
        /// fixed message "project data load error".
        /// </summary>
        private void LoadProject()
        {
            try
            {
                string strE = "";
                psOpenFile = new ProjectSerialize();
                if (!DeSerializeNow())
                {
                    return;

                }
                if (psOpenFile.sDeviceDescription != "PRIVITIA")
                {
                    MessageBox.Show("文件类型错误！");
                    return;
                }

                // strE holds the confirmation question naming the target device model. An unknown
                // device type leaves it empty.
                switch (psOpenFile.iDeviceType)
                {
                    case 44:
                        strE = "是否要切换到LSPDM-0227BP/M05？";
                        break;
                    case 60:
                        strE = "是否要切换到LSPDM-0327BP/M05？";
                        break;
                    case 76:
                        strE = "是否要切换到LSPDM-0427BP/M05？";
                        break;
                    case 15107:
                        strE = "是否要切换到LSPDM-0327BP/H03？";
                        break;
                    case 15875:
                        strE = "是否要切换到LSPDM-0327PE/H03？";
                        break;
                    case 16042:
                        strE = "是否要切换到LSPDM-0327PE/HAA？";
                        break;
                }
                // When the file's device type differs from the current one, the user must confirm.
                // Cancel returns before any Program value or ps is touched, so the open project
                // stays as it was.
                if (ps.iDeviceType != psOpenFile.iDeviceType)
                {
                    string strM = "";
                    strM = strCurDevType + "，" + strE;
                    if (MessageBox.Show(this, strM, "设备类型改变告警",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                    {
                        // Applies the same per-type settings as Form1_Load. After this switch, the
                        // point counts are recomputed from the new resolutions.
                        switch (psOpenFile.iDeviceType)
                        {
                            case 44:
                                Program.dAngleResolution = 0.5;
                                Program.dAngleResolutionM = 0.5;
                                Program.iMaxDistDistance = 10000;
                                Program.dLaserZone1Distance = 200;
                                Program.dLaserZone2Distance = 1000;
                                Program.dLaserZone3Distance = 3000;
                                Program.iUnit = 1;
                                break;
                            case 60:
                                Program.dAngleResolution = 0.5;
                                Program.dAngleResolutionM = 0.5;
                                Program.iMaxDistDistance = 10000;
                                Program.dLaserZone1Distance = 300;
                                Program.dLaserZone2Distance = 1000;
                                Program.dLaserZone3Distance = 3000;
                                Program.iUnit = 1;
                                break;
                            case 76:
                                Program.dAngleResolution = 0.5;
                                Program.dAngleResolutionM = 0.5;
                                Program.iMaxDistDistance = 10000;
                                Program.dLaserZone1Distance = 400;
                                Program.dLaserZone2Distance = 1000;
                                Program.dLaserZone3Distance = 3000;
                                Program.iUnit = 1;
                                break;
                            case 15107:
                                Program.dAngleResolution = 1.0/3.0;
                                Program.dAngleResolutionM = 1.0 / 3.0;
                                Program.iMaxDistDistance = 100000;
                                Program.dLaserZone1Distance = 3000;
                                Program.dLaserZone2Distance = 10000;
                                Program.dLaserZone3Distance = 30000;
                                Program.iUnit = 0;
                                break;
                            case 15875:
                                Program.dAngleResolution = 1.0/3.0;
                                Program.dAngleResolutionM = 1.0 / 3.0;
                                Program.iMaxDistDistance = 100000;
                                Program.dLaserZone1Distance = 3000;
                                Program.dLaserZone2Distance = 10000;
                                Program.dLaserZone3Distance = 30000;
                                Program.iUnit = 0;
                                break;
                            case 16042:
                                Program.dAngleResolution = 0.5;
                                Program.dAngleResolutionM = 0.5;
                                Program.iMaxDistDistance = 100000;
                                Program.dLaserZone1Distance = 3000;
                                Program.dLaserZone2Distance = 10000;
                                Program.dLaserZone3Distance = 30000;
                                Program.iUnit = 0;
                                break;
                        }
                        Program.iPointCount = (int)(270 / Program.dAngleResolution)+1;
                        Program.iPointCountM = (int)(270 / Program.dAngleResolutionM) + 1;
                        InitialUserData();
                        // ps is replaced by the loaded object as a whole, so every setting in it
                        // now comes from the file.
                        ps = psOpenFile;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    InitialUserData();
                    ps = psOpenFile;
                }
                // InitTools runs here before GetConfiguration, the reverse of the order used at
                // startup.
                InitTools();
                GetConfiguration(ps);
                // -1 means no field set is enabled. Otherwise the lowest enabled set becomes
                // fsCurrent. Its three physical zones are converted to screen points: zone 1 to
                // pProtectField, zone 2 to pAlarmField and zone 3 to pProtectZone3.
                iCurrentFieldSet = getMinEnableFieldSetNumber();
                if (iCurrentFieldSet != -1)
                {
                    fsCurrent = (FieldSet)ps.alFieldSets[iCurrentFieldSet];
                    // The loop indexes every array up to Program.iPointCount. An array shorter
                    // than that throws and ends in the load-error message.
                    for (int i = 0; i < Program.iPointCount; i++)
                    {
                        pProtectField[i] = PhysicsToScreen(fsCurrent.pfProtectZone1[i]);
                        pAlarmField[i] = PhysicsToScreen(fsCurrent.pfProtectZone2[i]);
                        pProtectZone3[i] = PhysicsToScreen(fsCurrent.pfProtectZone3[i]);
                    }
                }
                else
                {
                    // With no enabled set, fresh arrays of iPointCount points and an empty field
                    // set named "Filed 0" are created, so painting code still has arrays of the
                    // right length.
                    pProtectField = new PointF[Program.iPointCount];
                    pProtectAll = new PointF[Program.iPointCount];
                    pAlarmField = new PointF[Program.iPointCount];
                    pAlarmAll = new PointF[Program.iPointCount];
                    pProtectZone3 = new PointF[Program.iPointCount];
                    pProtectZone3All = new PointF[Program.iPointCount]; 
                    fsCurrent = new FieldSet();
                    fsCurrent.field_Name = "Filed 0";
                    fsCurrent.pfProtectZone1 = new PointF[Program.iPointCount];
                    fsCurrent.pfProtectZone2 = new PointF[Program.iPointCount];
                    fsCurrent.pfAllProtectZone1 = new PointF[Program.iPointCount];
                    fsCurrent.pfAllProtectZone2 = new PointF[Program.iPointCount];
                    fsCurrent.pfProtectZone3 = new PointF[Program.iPointCount];
                    fsCurrent.pfAllProtectZone3 = new PointF[Program.iPointCount];
                }
                AllViewWindowsRefresh();
                // bSaved is set to true, so the freshly loaded state counts as saved.
                bSaved = true;
            }
            catch (System.Exception)
            {
                MessageBox.Show("项目数据加载错误！");
            }
        }

        /// <summary>
        /// Views 1 to 4 select field set indexes 0 to 3. SerializeNow runs before the index
        /// changes, and any exception is swallowed without a message.
        /// </summary>
        private void picView4_Click(object sender, EventArgs e)
        {
            try
            {
                SerializeNow();
                iCurrentFieldSet = 3;
                smallViewPaint();
            }
            catch
            {
            }
        }

        private void picView3_Click(object sender, EventArgs e)
        {
            try
            {
                SerializeNow();
                iCurrentFieldSet = 2;
                smallViewPaint();
            }
            catch
            {
            }
        }

        private void picView2_Click(object sender, EventArgs e)
        {
            try
            {
                SerializeNow();
                iCurrentFieldSet = 1;
                smallViewPaint();
            }
            catch
            {
            }
        }

        private void picView1_Click(object sender, EventArgs e)
        {
            try
            {
                SerializeNow();
                iCurrentFieldSet = 0;
                smallViewPaint();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps the node captions to tab pages 0 to 5: scan count/response time, reset/EDM, field
        /// set selection, field settings, diagnostics and data logging. Any other caption leaves
        /// the tab unchanged.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            switch (e.Node.Text)
            {
                case "扫描次数/响应时间":
                    tabControl1.SelectedIndex = 0;
                    break;
                case "复位/EDM配置":
                    tabControl1.SelectedIndex = 1;
                    break;
                case "区域组选择":
                    tabControl1.SelectedIndex = 2;
                    break;
                case "区域设置":
                    tabControl1.SelectedIndex = 3;
                    break;
                case "诊断":
                    tabControl1.SelectedIndex = 4;
                    break;
                case "数据记录":
                    tabControl1.SelectedIndex = 5;
                    break;
            }
        }
        private void tsbClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Toggles the device panel. The menu item and the toolbar button mirror its visibility.
        /// </summary>
        private void tsbInfor_Click(object sender, EventArgs e)
        {
            panelDevice.Visible=!panelDevice.Visible;
            tsmInformation.Checked=panelDevice.Visible;
            tsbInfor.Checked = panelDevice.Visible;
        }

        /// <summary>
        /// Toggles the tree pane by collapsing the split panel. The menu check follows the
        /// collapsed flag, and the toolbar check is read from treeView.Visible.
        /// </summary>
        private void tsbTreeview_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
            tsmTreeView.Checked = !splitContainer1.Panel1Collapsed;
            tsbTreeview.Checked = treeView.Visible;
        }

        /// <summary>
        /// Toggles the status bar. The menu and toolbar check states are both set from its new
        /// visibility.
        /// </summary>
        private void tsbStatus_Click(object sender, EventArgs e)
        {
            this.statusSystem.Visible = !this.statusSystem.Visible;
            tsmStatus.Checked = statusSystem.Visible;
            tsbStatus.Checked = statusSystem.Visible;
        }
    }
}
