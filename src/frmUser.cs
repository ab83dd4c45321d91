/*
 * Modal dialog that closes with OK once the chosen user group passes the check in btOk_Click
 * against the password handed to the constructor. A failed check shows 密码错误 and leaves the dialog
 * open for another try. The caller reads the public cmbUser and txtPwd afterwards.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
namespace PRIVITIA
{
	public class frmUser : Form
	{
		private IContainer components;
		private string storedPassword;
		private Label label1;
		private Label label2;
		public ComboBox cmbUser;
		public TextBox txtPwd;
		private Button btOk;

		public frmUser(string storedPassword)
		{
			this.storedPassword = storedPassword;
			InitializeComponent();
			// Starts on index 0 (操作员), so pressing Enter through AcceptButton closes with OK
			// without any password.
			cmbUser.SelectedIndex = 0;
		}

		// 操作员 needs no password; 管理员 only with the stored one.
		private void btOk_Click(object sender, EventArgs e)
		{
			if (cmbUser.SelectedIndex == 1 && txtPwd.Text != storedPassword)
			{
				MessageBox.Show("密码错误");
				txtPwd.Focus();
			}
			else
			{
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
			cmbUser = new ComboBox();
			txtPwd = new TextBox();
			btOk = new Button();
			SuspendLayout();
			label1.Location = new Point(12, 15);
			label1.Name = "label1";
			label1.Size = new Size(60, 18);
			label1.Text = "用户组：";
			label2.Location = new Point(12, 43);
			label2.Name = "label2";
			label2.Size = new Size(60, 18);
			label2.Text = "密码：";
			cmbUser.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbUser.Items.AddRange(new object[] { "操作员", "管理员" });
			cmbUser.Location = new Point(78, 12);
			cmbUser.Name = "cmbUser";
			cmbUser.Size = new Size(130, 20);
			cmbUser.TabIndex = 0;
			txtPwd.Location = new Point(78, 40);
			txtPwd.Name = "txtPwd";
			txtPwd.PasswordChar = '*';
			txtPwd.Size = new Size(130, 21);
			txtPwd.TabIndex = 1;
			btOk.Location = new Point(224, 39);
			btOk.Name = "btOk";
			btOk.Size = new Size(56, 22);
			btOk.TabIndex = 2;
			btOk.Text = "确定";
			btOk.UseVisualStyleBackColor = true;
			btOk.Click += btOk_Click;
			AcceptButton = btOk;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(294, 74);
			Controls.Add(label1);
			Controls.Add(label2);
			Controls.Add(cmbUser);
			Controls.Add(txtPwd);
			Controls.Add(btOk);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = "frmUser";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "用户组";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
