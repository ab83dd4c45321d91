/*
 * About box that shows a fixed title and, filled in after InitializeComponent, the software and
 * firmware versions from Config on two lines; its single button closes it with OK.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
namespace PRIVITIA
{
	public class help : Form
	{
		private IContainer components;
		private Label lblTitle;
		private Label lblVersion;
		private Button btOk;

		public help()
		{
			InitializeComponent();
			lblVersion.Text = "软件版本：" + Config.strSoftVer + "\n固件版本：" + Config.strFirmVer;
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
			lblTitle = new Label();
			lblVersion = new Label();
			btOk = new Button();
			SuspendLayout();
			lblTitle.Location = new Point(12, 12);
			lblTitle.Name = "lblTitle";
			lblTitle.Size = new Size(300, 18);
			lblTitle.Text = "科力LSPDM型安全激光扫描仪配置软件";
			lblVersion.Location = new Point(12, 38);
			lblVersion.Name = "lblVersion";
			lblVersion.Size = new Size(300, 36);
			btOk.DialogResult = DialogResult.OK;
			btOk.Location = new Point(256, 80);
			btOk.Name = "btOk";
			btOk.Size = new Size(56, 22);
			btOk.TabIndex = 0;
			btOk.Text = "确定";
			btOk.UseVisualStyleBackColor = true;
			AcceptButton = btOk;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(324, 112);
			Controls.Add(lblTitle);
			Controls.Add(lblVersion);
			Controls.Add(btOk);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = "help";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "帮助";
			ResumeLayout(false);
		}
	}
}
