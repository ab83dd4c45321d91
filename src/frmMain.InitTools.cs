/*
 * Recomputes the checked, enabled and text state of the drawing tools, zone buttons, clipboard
 * buttons, undo/redo and connection controls from frmMain's fields. It only reads those fields and
 * writes control properties, so it can be called as often as needed.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace PRIVITIA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Brings the toolbar, menus and status strip in line with the form's state. Callers set the
        /// state first; UI thread only.
        /// </summary>
        private void InitTools()
        {
            // 绘图工具
            tsbSelect.Checked = iToolType == 0;
            tsbFreehand.Checked = iToolType == 1;
            tsbLine.Checked = iToolType == 2;
            tsbPie.Checked = iToolType == 3;
            tsbRectangle.Checked = iToolType == 4;
            tsbMove.Checked = iToolType == 5;
            // 防区
            tsbProtectField.Checked = iFieldSelected == 0;
            tsbAlarmField.Checked = iFieldSelected == 1;
            tsbProtectZone3.Checked = iFieldSelected == 2;
            // Any value other than 1 or 2 shows the protective zone label and red colour, even
            // when no zone button is checked.
            tsslField.Text = iFieldSelected == 1 ? "告警区1" : iFieldSelected == 2 ? "告警区2" : "保护区";
            tsslColor.BackColor = iFieldSelected == 1 ? Color.DarkOrange : iFieldSelected == 2 ? Color.Yellow : Color.Red;
            // 复制、粘贴、删除
            tsbCopy.Enabled = tsbDelete.Enabled = alSelected.Count > 0;
            tsbPaste.Enabled = alCopied.Count > 0;
            // 区域组名称与撤销/恢复：每组有自己的 alEditN / iCurrentStepN
            ArrayList[] alEdits = { alEdit1, alEdit2, alEdit3, alEdit4, alEdit5, alEdit6, alEdit7, alEdit8, alEdit9, alEdit10, alEdit11, alEdit12, alEdit13, alEdit14, alEdit15, alEdit16 };
            // The step counters are copied into this array by value, so nothing here changes them;
            // index 0 is group one.
            int[] iSteps = { iCurrentStep1, iCurrentStep2, iCurrentStep3, iCurrentStep4, iCurrentStep5, iCurrentStep6, iCurrentStep7, iCurrentStep8, iCurrentStep9, iCurrentStep10, iCurrentStep11, iCurrentStep12, iCurrentStep13, iCurrentStep14, iCurrentStep15, iCurrentStep16 };
            // An out-of-range group index leaves the name box as it was and disables both undo and
            // redo.
            bool bGroup = iCurrentFieldSet >= 0 && iCurrentFieldSet < alEdits.Length;
            int iEditCount = bGroup ? alEdits[iCurrentFieldSet].Count : 0;
            int iStep = bGroup ? iSteps[iCurrentFieldSet] : -1;
            if (bGroup)
            {
                tsTxtName.Text = "区域组" + strCaseGroupNames[iCurrentFieldSet];
            }
            // For example, with 3 edits, step 2 enables only undo and step -1 enables only redo.
            tsbUndo.Enabled = iEditCount > 0 && iStep != -1;
            tsbRedo.Enabled = iEditCount > 0 && iStep != iEditCount - 1;
            // 通讯状态：0 离线，2 在线空闲，5/6 扫描中，8 实时监测，其余为传输中
            bool bIdle = iCommunictionMode == 2;
            tsbConnect.Enabled = iCommunictionMode == 0;
            tsbDisconnect.Enabled = tsbDownload.Enabled = tsbUpload.Enabled = bIdle;
            tsmDownload.Enabled = tsmUpLoad.Enabled = tsmADC.Enabled = btConnect.Enabled = bIdle;
            btDisconnect.Enabled = iCommunictionMode == 8;
            // Each scan button stays enabled while its own scan runs and then reads as a stop
            // button, but is disabled during the other scan.
            tspScan.Enabled = bIdle || iCommunictionMode == 5;
            tspScan.Checked = iCommunictionMode == 5;
            tspScan.Text = iCommunictionMode == 5 ? "停止扫描" : "扫描最小轮廓";
            tspScanContour.Enabled = bIdle || iCommunictionMode == 6;
            tspScanContour.Checked = iCommunictionMode == 6;
            tspScanContour.Text = iCommunictionMode == 6 ? "停止扫描" : "扫描轮廓线";
            // Every mode other than 0, including transfers, is shown as online.
            tslConnection.Text = iCommunictionMode == 0 ? "离线！" : "在线！";
        }
    }
}
