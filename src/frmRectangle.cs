/*
 * Dialog that takes a rectangle's forward length and its left and right widths. It accepts them
 * only if each parses as a number above zero and the farthest corner lies within the range for the
 * selected field. After an OK result the caller reads the values back from the public text boxes.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
namespace PRIVITIA
{
	public class frmRectangle : Form
	{
		private IContainer components;
		private int iFieldSelected;
		private Label label1;
		private Label label2;
		private Label label3;
		public TextBox txtLength;
		public TextBox txtLeft;
		public TextBox txtRight;
		private Button btOk;

		public frmRectangle(int iFieldSelected, int iDeviceType)
		{
			this.iFieldSelected = iFieldSelected;
			InitializeComponent();
		}

		private bool GetValue(TextBox txt, string strName, out double d)
		{
			// Parsing uses the current culture; input such as "0" or "-5" fails the above-zero
			// test and moves focus back to that box.
			if (double.TryParse(txt.Text, out d) && d > 0)
			{
				return true;
			}
			MessageBox.Show(strName + "输入错误，请输入大于0的数值！");
			txt.Focus();
			return false;
		}

		private void btOk_Click(object sender, EventArgs e)
		{
			double dLength, dLeft, dRight;
			// Evaluation stops at the first bad box, so only one message is shown.
			if (!GetValue(txtLength, "前方长度", out dLength) || !GetValue(txtLeft, "左侧宽度", out dLeft) || !GetValue(txtRight, "右侧宽度", out dRight))
			{
				return;
			}
			// The corners are (right, 0), (right, length), (-left, length) and (-left, 0), so the
			// farthest lies on the far edge at the wider side. Its radius is checked as frmEdit
			// checks a point: field 0 against zone 1, 1 against zone 2, any other against zone 3.
			double dLimit = iFieldSelected == 0 ? Program.dLaserZone1Distance : (iFieldSelected == 1 ? Program.dLaserZone2Distance : Program.dLaserZone3Distance);
			double dWidth = Math.Max(dLeft, dRight);
			// For example, length 150 with widths 80 and 120 gives sqrt(150² + 120²) ≈ 192.1,
			// inside the default zone 1 limit of 200.
			if (Math.Sqrt(dLength * dLength + dWidth * dWidth) > dLimit)
			{
				MessageBox.Show("矩形超出区域范围，最远角距离不能大于" + dLimit + "，请重新输入！");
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
			label3 = new Label();
			txtLength = new TextBox();
			txtLeft = new TextBox();
			txtRight = new TextBox();
			btOk = new Button();
			SuspendLayout();
			label1.Location = new Point(12, 15);
			label1.Name = "label1";
			label1.Size = new Size(70, 18);
			label1.Text = "前方长度：";
			label2.Location = new Point(12, 43);
			label2.Name = "label2";
			label2.Size = new Size(70, 18);
			label2.Text = "左侧宽度：";
			label3.Location = new Point(12, 71);
			label3.Name = "label3";
			label3.Size = new Size(70, 18);
			label3.Text = "右侧宽度：";
			txtLength.Location = new Point(88, 12);
			txtLength.Name = "txtLength";
			txtLength.Size = new Size(120, 21);
			txtLength.TabIndex = 0;
			txtLeft.Location = new Point(88, 40);
			txtLeft.Name = "txtLeft";
			txtLeft.Size = new Size(120, 21);
			txtLeft.TabIndex = 1;
			txtRight.Location = new Point(88, 68);
			txtRight.Name = "txtRight";
			txtRight.Size = new Size(120, 21);
			txtRight.TabIndex = 2;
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
			Controls.Add(txtLength);
			Controls.Add(txtLeft);
			Controls.Add(txtRight);
			Controls.Add(btOk);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = "frmRectangle";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "矩形框";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
