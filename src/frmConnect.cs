/*
 * Lists the system's serial ports for selection. cmbPort is public so the caller can read the
 * choice, and the OK button's DialogResult closes the dialog.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
namespace PRIVITIA
{
	public class frmConnect : Form
	{
		private IContainer components;
		private GroupBox groupBox1;
		public ComboBox cmbPort;
		private Button btOk;

		public frmConnect()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Text is set on every pass, so the last listed port ends up selected. With no ports the
		/// box stays empty.
		/// </summary>
		private void frmConnect_Load(object sender, EventArgs e)
		{
			string[] portNames = SerialPort.GetPortNames();
			foreach (string text in portNames)
			{
				cmbPort.Items.Add((object)text);
				cmbPort.Text = text;
			}
		}

		private void btOk_Click(object sender, EventArgs e)
		{
			if (cmbPort.Text.Length > 0)
			{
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
			groupBox1 = new GroupBox();
			cmbPort = new ComboBox();
			btOk = new Button();
			groupBox1.SuspendLayout();
			SuspendLayout();
			groupBox1.Controls.Add(cmbPort);
			groupBox1.Location = new Point(9, 10);
			groupBox1.Margin = new Padding(2);
			groupBox1.Name = "groupBox1";
			groupBox1.Padding = new Padding(2);
			groupBox1.Size = new Size(273, 50);
			groupBox1.TabIndex = 0;
			groupBox1.TabStop = false;
			groupBox1.Text = "选择串口";
			cmbPort.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbPort.FormattingEnabled = true;
			cmbPort.Location = new Point(17, 19);
			cmbPort.Margin = new Padding(2);
			cmbPort.Name = "cmbPort";
			cmbPort.Size = new Size(242, 20);
			cmbPort.TabIndex = 0;
			btOk.DialogResult = DialogResult.OK;
			btOk.Location = new Point(298, 29);
			btOk.Margin = new Padding(2);
			btOk.Name = "btOk";
			btOk.Size = new Size(56, 18);
			btOk.TabIndex = 1;
			btOk.Text = "确定";
			btOk.UseVisualStyleBackColor = true;
			btOk.Click += btOk_Click;
			AcceptButton = btOk;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(375, 82);
			Controls.Add(btOk);
			Controls.Add(groupBox1);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Margin = new Padding(2);
			MaximumSize = new Size(381, 108);
			MinimumSize = new Size(381, 108);
			Name = "frmConnect";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "建立设备连接";
			Load += frmConnect_Load;
			groupBox1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
