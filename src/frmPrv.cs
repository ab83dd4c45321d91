/*
 * Read-only overview of a ProjectSerialize: a label with model name, scan count, restart mode and
 * EDM state, and one list row per zone group. An unknown type code is shown as its number.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
namespace PRIVITIA
{
	public class frmPrv : Form
	{
		/// <summary>
		/// Indexed directly by each CaseSet zone value, which must lie between 0 and 3.
		/// </summary>
		private static readonly string[] strZones = { "-", "高", "低", "X" };
		private IContainer components;
		private Label lblInfo;
		private ListView lvFieldSets;
		private Button btOk;

		public frmPrv(ProjectSerialize ps)
		{
			InitializeComponent();
			int iType = Array.IndexOf(changeDeviceType.iTypes, ps.iDeviceType);
			lblInfo.Text = "设备型号：" + (iType >= 0 ? changeDeviceType.strNames[iType] : ps.iDeviceType.ToString())
				+ "\n扫描次数：" + ps.resolution.iScanTtimes
				+ "\n复位方式：" + (ps.restart.RestartLocal == 2 ? "手动复位" : "自动复位")
				+ "\n外部设备监控（EDM）：" + (ps.restart.bExternalMonitorActive ? "启动" : "关闭");
			// One row per zone group: enabled, the four zone values (0 none, 1 高, 2 低, 3 X) and the
			// number of user points in its protective zone and two warning zones.
			for (int i = 0; i < 16; i++)
			{
				// Needs all sixteen groups; with fewer entries in alFieldSets the indexer throws.
				FieldSet fs = (FieldSet)ps.alFieldSets[i];
				CaseSet cs = ps.caseset[i];
				lvFieldSets.Items.Add(new ListViewItem(new string[] { fs.field_Name, cs.bEnabled ? "是" : "否",
					strZones[cs.bZ1], strZones[cs.bZ2], strZones[cs.bZ3], strZones[cs.bZ4],
					CountPoints(fs.pfProtectZone1).ToString(), CountPoints(fs.pfProtectZone2).ToString(), CountPoints(fs.pfProtectZone3).ToString() }));
			}
		}

		/// <summary>
		/// Counts only points that are not (0,0), since PointF.IsEmpty is true exactly when both
		/// coordinates are zero, so a user point at the origin is not counted.
		/// </summary>
		private static int CountPoints(PointF[] pts)
		{
			int n = 0;
			foreach (PointF p in pts)
			{
				if (!p.IsEmpty)
				{
					n++;
				}
			}
			return n;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			lblInfo = new Label();
			lvFieldSets = new ListView();
			btOk = new Button();
			SuspendLayout();
			lblInfo.Location = new Point(12, 9);
			lblInfo.Name = "lblInfo";
			lblInfo.Size = new Size(520, 60);
			lvFieldSets.Columns.Add("区域组", 80);
			lvFieldSets.Columns.Add("启用", 45);
			lvFieldSets.Columns.Add("Z1", 40);
			lvFieldSets.Columns.Add("Z2", 40);
			lvFieldSets.Columns.Add("Z3", 40);
			lvFieldSets.Columns.Add("Z4", 40);
			lvFieldSets.Columns.Add("保护区点数", 80);
			lvFieldSets.Columns.Add("告警区1点数", 80);
			lvFieldSets.Columns.Add("告警区2点数", 80);
			lvFieldSets.FullRowSelect = true;
			lvFieldSets.Location = new Point(12, 72);
			lvFieldSets.Name = "lvFieldSets";
			lvFieldSets.Size = new Size(540, 330);
			lvFieldSets.TabIndex = 0;
			lvFieldSets.View = View.Details;
			btOk.DialogResult = DialogResult.OK;
			btOk.Location = new Point(496, 410);
			btOk.Name = "btOk";
			btOk.Size = new Size(56, 22);
			btOk.TabIndex = 1;
			btOk.Text = "返回";
			btOk.UseVisualStyleBackColor = true;
			AcceptButton = btOk;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(564, 442);
			Controls.Add(lblInfo);
			Controls.Add(lvFieldSets);
			Controls.Add(btOk);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = "frmPrv";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "项目总览";
			ResumeLayout(false);
		}
	}
}
