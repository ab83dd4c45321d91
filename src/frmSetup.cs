/*
 * Dialog that picks the drawing rotation from 0, 90, -90 or 180 degrees and exposes it in
 * iRotation after OK; a value not in the list preselects 0.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
namespace PRIVITIA
{
	public class frmSetup : Form
	{
		// The only rotations ResetZeroPoint and the coordinate code handle.
		private static readonly int[] iRotations = { 0, 90, -90, 180 };
		private IContainer components;
		private GroupBox groupBox1;
		private ComboBox cmbRotation;
		private Button btOk;
		public int iRotation;

		public frmSetup(int iRotation)
		{
			InitializeComponent();
			this.iRotation = iRotation;
			cmbRotation.SelectedIndex = Math.Max(0, Array.IndexOf(iRotations, iRotation));
		}

		private void btOk_Click(object sender, EventArgs e)
		{
			// The combo items are in the same order as iRotations, so the selected index maps
			// straight to the angle.
			iRotation = iRotations[cmbRotation.SelectedIndex];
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
			groupBox1 = new GroupBox();
			cmbRotation = new ComboBox();
			btOk = new Button();
			groupBox1.SuspendLayout();
			SuspendLayout();
			groupBox1.Controls.Add(cmbRotation);
			groupBox1.Location = new Point(9, 10);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(200, 50);
			groupBox1.TabIndex = 0;
			groupBox1.TabStop = false;
			groupBox1.Text = "绘图旋转角度（度）";
			cmbRotation.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbRotation.Items.AddRange(new object[] { "0", "90", "-90", "180" });
			cmbRotation.Location = new Point(17, 19);
			cmbRotation.Name = "cmbRotation";
			cmbRotation.Size = new Size(166, 20);
			cmbRotation.TabIndex = 0;
			btOk.DialogResult = DialogResult.OK;
			btOk.Location = new Point(222, 29);
			btOk.Name = "btOk";
			btOk.Size = new Size(56, 22);
			btOk.TabIndex = 1;
			btOk.Text = "确定";
			btOk.UseVisualStyleBackColor = true;
			btOk.Click += btOk_Click;
			AcceptButton = btOk;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(292, 72);
			Controls.Add(btOk);
			Controls.Add(groupBox1);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = "frmSetup";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "设置";
			groupBox1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
