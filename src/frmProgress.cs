/*
 * Progress dialog tied to a frmMain through shared flags: it sets bShow once it is first shown and
 * bCancel when the user cancels. Increase closes it and returns false as soon as any of the done,
 * cancel, overtime or USB-out flags is set.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
namespace PRIVITIA
{
	public class frmProgress : Form
	{
		private IContainer components;
		private frmMain f;
		private ProgressBar pbProgress;
		private Label lblContent;
		private Button btCancel;

		public frmProgress(frmMain f)
		{
			this.f = f;
			InitializeComponent();
		}

		// ThreadFun and the serial worker wait for bShow before they drive the dialog.
		private void frmProgress_Shown(object sender, EventArgs e)
		{
			f.bShow = true;
		}

		public bool Increase(int nValue)
		{
			if (f.bDone || f.bCancel || f.bOverTime || f.bUsbOut)
			{
				Close();
				return false;
			}
			// The bar's Maximum is 115, so a value outside 0 to 115 throws.
			pbProgress.Value = nValue;
			return true;
		}

		public void ChangeTitle(string s)
		{
			lblContent.Text = s;
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			f.bCancel = true;
			Close();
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
			pbProgress = new ProgressBar();
			lblContent = new Label();
			btCancel = new Button();
			SuspendLayout();
			pbProgress.Location = new Point(12, 34);
			pbProgress.Maximum = 115;
			pbProgress.Name = "pbProgress";
			pbProgress.Size = new Size(280, 18);
			pbProgress.TabIndex = 0;
			lblContent.Location = new Point(12, 10);
			lblContent.Name = "lblContent";
			lblContent.Size = new Size(280, 18);
			lblContent.TabIndex = 1;
			btCancel.Location = new Point(236, 62);
			btCancel.Name = "btCancel";
			btCancel.Size = new Size(56, 22);
			btCancel.TabIndex = 2;
			btCancel.Text = "取消";
			btCancel.UseVisualStyleBackColor = true;
			btCancel.Click += btCancel_Click;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(304, 94);
			Controls.Add(pbProgress);
			Controls.Add(lblContent);
			Controls.Add(btCancel);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = "frmProgress";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "进度";
			Shown += frmProgress_Shown;
			ResumeLayout(false);
		}
	}
}
