/*
 * Dialog that lets the user pick one of six device models from a drop-down and exposes the
 * matching type code in iDevTypeAfterChanged. The OK button's DialogResult closes the dialog with
 * OK, and Program.Main reads the field only in that case.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
namespace PRIVITIA
{
	public class changeDeviceType : Form
	{
		// Type codes and the model names LoadProject's prompts give them; frmPrv shows the same names.
		internal static readonly int[] iTypes = { 44, 60, 76, 15107, 15875, 16042 };
		/// <summary>
		/// Must keep the same length and order as iTypes, because one combo index is used to look
		/// up both arrays.
		/// </summary>
		internal static readonly string[] strNames = { "LSPDM-0227BP/M05", "LSPDM-0327BP/M05", "LSPDM-0427BP/M05", "LSPDM-0327BP/H03", "LSPDM-0327PE/H03", "LSPDM-0327PE/HAA" };
		private IContainer components;
		private GroupBox groupBox1;
		private ComboBox cmbType;
		private Button btOk;
		public int iDevTypeAfterChanged;

		public changeDeviceType(int iCurrentType)
		{
			InitializeComponent();
			iDevTypeAfterChanged = iCurrentType;
			cmbType.Items.AddRange(strNames);
			// An unknown code preselects the first model.
			cmbType.SelectedIndex = Math.Max(0, Array.IndexOf(iTypes, iCurrentType));
		}

		private void btOk_Click(object sender, EventArgs e)
		{
			iDevTypeAfterChanged = iTypes[cmbType.SelectedIndex];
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
			cmbType = new ComboBox();
			btOk = new Button();
			groupBox1.SuspendLayout();
			SuspendLayout();
			groupBox1.Controls.Add(cmbType);
			groupBox1.Location = new Point(9, 10);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(273, 50);
			groupBox1.TabIndex = 0;
			groupBox1.TabStop = false;
			groupBox1.Text = "选择设备类型";
			cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbType.Location = new Point(17, 19);
			cmbType.Name = "cmbType";
			cmbType.Size = new Size(242, 20);
			cmbType.TabIndex = 0;
			btOk.DialogResult = DialogResult.OK;
			btOk.Location = new Point(298, 29);
			btOk.Name = "btOk";
			btOk.Size = new Size(56, 22);
			btOk.TabIndex = 1;
			btOk.Text = "确定";
			btOk.UseVisualStyleBackColor = true;
			btOk.Click += btOk_Click;
			AcceptButton = btOk;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(375, 72);
			Controls.Add(btOk);
			Controls.Add(groupBox1);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = "changeDeviceType";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "设备类型";
			groupBox1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
