/*
 * Password-change dialog: OK checks the old password against the one given to the constructor,
 * rejects a blank or whitespace-only new password and a mismatched confirmation, and only then
 * sets DialogResult to OK. The caller reads the accepted value from the public txtNew.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
namespace PRIVITIA
{
	public class frmPassword : Form
	{
		private IContainer components;
		private string currentPassword;
		private Label label1;
		private Label label2;
		private Label label3;
		private TextBox txtOld;
		public TextBox txtNew;
		private TextBox txtConfirm;
		private Button btOk;

		public frmPassword(string currentPassword)
		{
			this.currentPassword = currentPassword;
			InitializeComponent();
		}

		private void btOk_Click(object sender, EventArgs e)
		{
			string strError = null;
			if (txtOld.Text != currentPassword)
			{
				strError = "原密码错误";
			}
			else if (txtNew.Text.Trim().Length == 0)
			{
				strError = "新密码不能为空";
			}
			else if (txtNew.Text != txtConfirm.Text)
			{
				strError = "两次输入的新密码不一致";
			}
			if (strError != null)
			{
				MessageBox.Show(strError);
			}
			else
			{
				// On any error the dialog stays open for another try.
				DialogResult = DialogResult.OK;
			}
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
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			txtOld = new TextBox();
			txtNew = new TextBox();
			txtConfirm = new TextBox();
			btOk = new Button();
			SuspendLayout();
			label1.Location = new Point(12, 15);
			label1.Name = "label1";
			label1.Size = new Size(70, 18);
			label1.Text = "原密码：";
			label2.Location = new Point(12, 43);
			label2.Name = "label2";
			label2.Size = new Size(70, 18);
			label2.Text = "新密码：";
			label3.Location = new Point(12, 71);
			label3.Name = "label3";
			label3.Size = new Size(70, 18);
			label3.Text = "确认新密码：";
			txtOld.Location = new Point(88, 12);
			txtOld.Name = "txtOld";
			txtOld.PasswordChar = '*';
			txtOld.Size = new Size(120, 21);
			txtOld.TabIndex = 0;
			txtNew.Location = new Point(88, 40);
			txtNew.Name = "txtNew";
			txtNew.PasswordChar = '*';
			txtNew.Size = new Size(120, 21);
			txtNew.TabIndex = 1;
			txtConfirm.Location = new Point(88, 68);
			txtConfirm.Name = "txtConfirm";
			txtConfirm.PasswordChar = '*';
			txtConfirm.Size = new Size(120, 21);
			txtConfirm.TabIndex = 2;
			btOk.Location = new Point(224, 67);
			btOk.Name = "btOk";
			btOk.Size = new Size(56, 22);
			btOk.TabIndex = 3;
			btOk.Text = "确定";
			btOk.UseVisualStyleBackColor = true;
			btOk.Click += btOk_Click;
			AcceptButton = btOk;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(294, 102);
			Controls.Add(label1);
			Controls.Add(label2);
			Controls.Add(label3);
			Controls.Add(txtOld);
			Controls.Add(txtNew);
			Controls.Add(txtConfirm);
			Controls.Add(btOk);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = "frmPassword";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "修改密码";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
