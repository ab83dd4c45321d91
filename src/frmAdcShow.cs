/*
 * Plots per-channel base and signal amplitudes as two chart series, one category per channel, for
 * channels 1 to 7. The constructor copies the first readings, and Load creates the series and
 * fills them. The Calibrate and Read buttons ask the owning main form to start a transfer, then
 * poll its flags until the transfer ends, and replot from the main form's arrays. The main form
 * holds the shared state: this form clears bReadAdcDone, calls the start method, sets
 * iCommunictionMode and iProgressValue, then waits on bReadAdcDone, bUsbOut and the mode.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
namespace PRIVITIA
{
	public class frmAdcShow : Form
	{
		/// <summary>
		/// True only while a wait loop runs. Both button handlers check it first, because
		/// Application.DoEvents inside the loop can deliver another click, which would otherwise
		/// start a nested transfer and a second wait loop.
		/// </summary>
		private bool bReading;

		/// <summary>
		/// Owning main form. It runs the transfer and holds the flags and result arrays polled
		/// here, so it must be non-null before either button is clicked.
		/// </summary>
		private frmMain frmParent;
		private IContainer components;
		private Button btBack;
		private Chart chart1;
		private Button btJiaozhun;
		private Button btRead;
		/// <summary>
		/// Has eight slots, but only indices 0 to 6 are plotted. The constructor copies into these
		/// arrays, so the caller's arrays may not be longer than eight, or Array.CopyTo throws
		/// ArgumentException. Shorter arrays leave the remaining slots at zero.
		/// </summary>
		private int[] iADCBase = new int[8];
		private int[] iADC = new int[8];
		/// <summary>
		/// Replaced in Load by the series that chart1.Series.Add creates. The button handlers clear
		/// and refill whatever Load assigned, so Load must have run first.
		/// </summary>
		private Series sADCBase = new Series();
		private Series sADC = new Series();

		/// <summary>
		/// Copies the element values instead of keeping the caller's arrays, so later changes by
		/// the caller do not alter what Load plots.
		/// </summary>
		public frmAdcShow(int[] iBase, int[] iADC1, frmMain fm)
		{
			InitializeComponent();
			iBase.CopyTo(iADCBase, 0);
			iADC1.CopyTo(iADC, 0);
			frmParent = fm;
		}

		private void btBack_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void frmAdcShow_Load(object sender, EventArgs e)
		{
			// Any exception while building points shows one message box and leaves whatever points
			// were already added. The chart is then partly filled rather than empty.
			try
			{
				// Series.Add registers each named series in chart1 and returns it. Load runs once
				// per form, so each name is added once; the buttons reuse these series instead of
				// adding new ones.
				sADCBase = chart1.Series.Add("基准幅值");
				sADC = chart1.Series.Add("信号幅值");
				sADC.IsValueShownAsLabel = true;
				sADCBase.IsValueShownAsLabel = true;
				// Both series get identical X labels, so each channel's base and signal values
				// share one category. A label is the channel number plus the signal as a whole
				// percent of the base. When the base is zero, the label carries the zero-base note
				// instead, which avoids dividing by zero. Example: base 180, signal 45 gives 4500
				// / 180 = 25 and the label "1(25%)". Base 150, signal 37 gives 3700 / 150 = 24.67,
				// which integer division truncates to "1(24%)".
				if (iADCBase[0] != 0)
				{
					// unchecked makes iADC * 100 wrap silently rather than throw, even in a
					// checked build. A signal above 21,474,836 therefore yields a meaningless
					// percent rather than an exception.
					sADCBase.Points.AddXY(unchecked(1.ToString() + "(" + (iADC[0] * 100 / iADCBase[0]) + "%)"), iADCBase[0]);
					sADC.Points.AddXY(unchecked(1.ToString() + "(" + (iADC[0] * 100 / iADCBase[0]) + "%)"), iADC[0]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(1.ToString() + "(基信号为零)"), iADCBase[0]);
					sADC.Points.AddXY(unchecked(1.ToString() + "(基信号为零)"), iADC[0]);
				}
				if (iADCBase[1] != 0)
				{
					sADCBase.Points.AddXY(unchecked(2.ToString() + "(" + (iADC[1] * 100 / iADCBase[1]) + "%)"), iADCBase[1]);
					sADC.Points.AddXY(unchecked(2.ToString() + "(" + (iADC[1] * 100 / iADCBase[1]) + "%)"), iADC[1]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(2.ToString() + "(基信号为零)"), iADCBase[1]);
					sADC.Points.AddXY(unchecked(2.ToString() + "(基信号为零)"), iADC[1]);
				}
				if (iADCBase[2] != 0)
				{
					sADCBase.Points.AddXY(unchecked(3.ToString() + "(" + (iADC[2] * 100 / iADCBase[2]) + "%)"), iADCBase[2]);
					sADC.Points.AddXY(unchecked(3.ToString() + "(" + (iADC[2] * 100 / iADCBase[2]) + "%)"), iADC[2]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(3.ToString() + "(基信号为零)"), iADCBase[2]);
					sADC.Points.AddXY(unchecked(3.ToString() + "(基信号为零)"), iADC[2]);
				}
				if (iADCBase[3] != 0)
				{
					sADCBase.Points.AddXY(unchecked(4.ToString() + "(" + (iADC[3] * 100 / iADCBase[3]) + "%)"), iADCBase[3]);
					sADC.Points.AddXY(unchecked(4.ToString() + "(" + (iADC[3] * 100 / iADCBase[3]) + "%)"), iADC[3]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(4.ToString() + "(基信号为零)"), iADCBase[3]);
					sADC.Points.AddXY(unchecked(4.ToString() + "(基信号为零)"), iADC[3]);
				}
				if (iADCBase[4] != 0)
				{
					sADCBase.Points.AddXY(unchecked(5.ToString() + "(" + (iADC[4] * 100 / iADCBase[4]) + "%)"), iADCBase[4]);
					sADC.Points.AddXY(unchecked(5.ToString() + "(" + (iADC[4] * 100 / iADCBase[4]) + "%)"), iADC[4]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(5.ToString() + "(基信号为零)"), iADCBase[4]);
					sADC.Points.AddXY(unchecked(5.ToString() + "(基信号为零)"), iADC[4]);
				}
				if (iADCBase[5] != 0)
				{
					sADCBase.Points.AddXY(unchecked(6.ToString() + "(" + (iADC[5] * 100 / iADCBase[5]) + "%)"), iADCBase[5]);
					sADC.Points.AddXY(unchecked(6.ToString() + "(" + (iADC[5] * 100 / iADCBase[5]) + "%)"), iADC[5]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(6.ToString() + "(基信号为零)"), iADCBase[5]);
					sADC.Points.AddXY(unchecked(6.ToString() + "(基信号为零)"), iADC[5]);
				}
				if (iADCBase[6] != 0)
				{
					sADCBase.Points.AddXY(unchecked(7.ToString() + "(" + (iADC[6] * 100 / iADCBase[6]) + "%)"), iADCBase[6]);
					sADC.Points.AddXY(unchecked(7.ToString() + "(" + (iADC[6] * 100 / iADCBase[6]) + "%)"), iADC[6]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(7.ToString() + "(基信号为零)"), iADCBase[6]);
					sADC.Points.AddXY(unchecked(7.ToString() + "(基信号为零)"), iADC[6]);
				}
			}
			catch (Exception)
			{
				MessageBox.Show("读取信号赋值错误！");
			}
		}

		/// <summary>
		/// Calibration handshake with frmParent: clear the done flag, start the window calibration,
		/// set the mode and progress, then wait until the transfer ends.
		/// </summary>
		private void btJiaozhun_Click(object sender, EventArgs e)
		{
			if (!bReading)
			{
				bReading = true;
				// Cleared before the start call, so a true left over from an earlier transfer
				// cannot end the wait loop at once.
				frmParent.bReadAdcDone = false;
				frmParent.WindowJiaozhun();
				// The wait loop runs only while the mode stays 10, so the mode is set before
				// entering the loop.
				frmParent.iCommunictionMode = 10;
				frmParent.iProgressValue = 0;
				// The loop ends when frmParent sets bReadAdcDone, the link is lost or the scanner
				// gives no answer (frmParent leaves mode 10). Sleep with
				// DoEvents keeps the form painting and responding in the meantime.
				while (!frmParent.bReadAdcDone && !frmParent.bUsbOut && frmParent.iCommunictionMode == 10)
				{
					System.Threading.Thread.Sleep(10);
					Application.DoEvents();
				}
				bReading = false;
				// If the loop ended because the link dropped or the mode changed, the handler
				// returns without touching the chart or showing the success message.
				if (!frmParent.bReadAdcDone)
				{
					return;
				}
				// Results are read from frmParent only after the loop. The chart is cleared and
				// rebuilt with the same labelling and zero-base handling as Load.
				iADCBase = frmParent.iADCBase;
				iADC = frmParent.iADC;
				sADCBase.Points.Clear();
				sADC.Points.Clear();
				if (iADCBase[0] != 0)
				{
					sADCBase.Points.AddXY(unchecked(1.ToString() + "(" + (iADC[0] * 100 / iADCBase[0]) + "%)"), iADCBase[0]);
					sADC.Points.AddXY(unchecked(1.ToString() + "(" + (iADC[0] * 100 / iADCBase[0]) + "%)"), iADC[0]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(1.ToString() + "(基信号为零)"), iADCBase[0]);
					sADC.Points.AddXY(unchecked(1.ToString() + "(基信号为零)"), iADC[0]);
				}
				if (iADCBase[1] != 0)
				{
					sADCBase.Points.AddXY(unchecked(2.ToString() + "(" + (iADC[1] * 100 / iADCBase[1]) + "%)"), iADCBase[1]);
					sADC.Points.AddXY(unchecked(2.ToString() + "(" + (iADC[1] * 100 / iADCBase[1]) + "%)"), iADC[1]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(2.ToString() + "(基信号为零)"), iADCBase[1]);
					sADC.Points.AddXY(unchecked(2.ToString() + "(基信号为零)"), iADC[1]);
				}
				if (iADCBase[2] != 0)
				{
					sADCBase.Points.AddXY(unchecked(3.ToString() + "(" + (iADC[2] * 100 / iADCBase[2]) + "%)"), iADCBase[2]);
					sADC.Points.AddXY(unchecked(3.ToString() + "(" + (iADC[2] * 100 / iADCBase[2]) + "%)"), iADC[2]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(3.ToString() + "(基信号为零)"), iADCBase[2]);
					sADC.Points.AddXY(unchecked(3.ToString() + "(基信号为零)"), iADC[2]);
				}
				if (iADCBase[3] != 0)
				{
					sADCBase.Points.AddXY(unchecked(4.ToString() + "(" + (iADC[3] * 100 / iADCBase[3]) + "%)"), iADCBase[3]);
					sADC.Points.AddXY(unchecked(4.ToString() + "(" + (iADC[3] * 100 / iADCBase[3]) + "%)"), iADC[3]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(4.ToString() + "(基信号为零)"), iADCBase[3]);
					sADC.Points.AddXY(unchecked(4.ToString() + "(基信号为零)"), iADC[3]);
				}
				if (iADCBase[4] != 0)
				{
					sADCBase.Points.AddXY(unchecked(5.ToString() + "(" + (iADC[4] * 100 / iADCBase[4]) + "%)"), iADCBase[4]);
					sADC.Points.AddXY(unchecked(5.ToString() + "(" + (iADC[4] * 100 / iADCBase[4]) + "%)"), iADC[4]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(5.ToString() + "(基信号为零)"), iADCBase[4]);
					sADC.Points.AddXY(unchecked(5.ToString() + "(基信号为零)"), iADC[4]);
				}
				if (iADCBase[5] != 0)
				{
					sADCBase.Points.AddXY(unchecked(6.ToString() + "(" + (iADC[5] * 100 / iADCBase[5]) + "%)"), iADCBase[5]);
					sADC.Points.AddXY(unchecked(6.ToString() + "(" + (iADC[5] * 100 / iADCBase[5]) + "%)"), iADC[5]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(6.ToString() + "(基信号为零)"), iADCBase[5]);
					sADC.Points.AddXY(unchecked(6.ToString() + "(基信号为零)"), iADC[5]);
				}
				if (iADCBase[6] != 0)
				{
					sADCBase.Points.AddXY(unchecked(7.ToString() + "(" + (iADC[6] * 100 / iADCBase[6]) + "%)"), iADCBase[6]);
					sADC.Points.AddXY(unchecked(7.ToString() + "(" + (iADC[6] * 100 / iADCBase[6]) + "%)"), iADC[6]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(7.ToString() + "(基信号为零)"), iADCBase[6]);
					sADC.Points.AddXY(unchecked(7.ToString() + "(基信号为零)"), iADC[6]);
				}
				// Cleared after use, so the flag does not stay true into the next transfer started
				// from this form.
				frmParent.bReadAdcDone = false;
				MessageBox.Show("窗口校准成功！");
			}
		}

		/// <summary>
		/// Read handshake, the same as calibration except that it calls StartReadADC and sets
		/// progress to 1.
		/// </summary>
		private void btRead_Click(object sender, EventArgs e)
		{
			if (!bReading)
			{
				bReading = true;
				frmParent.bReadAdcDone = false;
				frmParent.StartReadADC();
				frmParent.iCommunictionMode = 10;
				frmParent.iProgressValue = 1;
				// Polls every 10 ms and pumps messages between checks, exiting on the same three
				// conditions as the calibration loop.
				while (!frmParent.bReadAdcDone && !frmParent.bUsbOut && frmParent.iCommunictionMode == 10)
				{
					System.Threading.Thread.Sleep(10);
					Application.DoEvents();
				}
				// Unlike calibration, bReadAdcDone is not checked here. The chart is rebuilt from
				// frmParent's arrays however the loop ended, and no message is shown.
				bReading = false;
				iADCBase = frmParent.iADCBase;
				iADC = frmParent.iADC;
				sADCBase.Points.Clear();
				sADC.Points.Clear();
				if (iADCBase[0] != 0)
				{
					sADCBase.Points.AddXY(unchecked(1.ToString() + "(" + (iADC[0] * 100 / iADCBase[0]) + "%)"), iADCBase[0]);
					sADC.Points.AddXY(unchecked(1.ToString() + "(" + (iADC[0] * 100 / iADCBase[0]) + "%)"), iADC[0]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(1.ToString() + "(基信号为零)"), iADCBase[0]);
					sADC.Points.AddXY(unchecked(1.ToString() + "(基信号为零)"), iADC[0]);
				}
				if (iADCBase[1] != 0)
				{
					sADCBase.Points.AddXY(unchecked(2.ToString() + "(" + (iADC[1] * 100 / iADCBase[1]) + "%)"), iADCBase[1]);
					sADC.Points.AddXY(unchecked(2.ToString() + "(" + (iADC[1] * 100 / iADCBase[1]) + "%)"), iADC[1]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(2.ToString() + "(基信号为零)"), iADCBase[1]);
					sADC.Points.AddXY(unchecked(2.ToString() + "(基信号为零)"), iADC[1]);
				}
				if (iADCBase[2] != 0)
				{
					sADCBase.Points.AddXY(unchecked(3.ToString() + "(" + (iADC[2] * 100 / iADCBase[2]) + "%)"), iADCBase[2]);
					sADC.Points.AddXY(unchecked(3.ToString() + "(" + (iADC[2] * 100 / iADCBase[2]) + "%)"), iADC[2]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(3.ToString() + "(基信号为零)"), iADCBase[2]);
					sADC.Points.AddXY(unchecked(3.ToString() + "(基信号为零)"), iADC[2]);
				}
				if (iADCBase[3] != 0)
				{
					sADCBase.Points.AddXY(unchecked(4.ToString() + "(" + (iADC[3] * 100 / iADCBase[3]) + "%)"), iADCBase[3]);
					sADC.Points.AddXY(unchecked(4.ToString() + "(" + (iADC[3] * 100 / iADCBase[3]) + "%)"), iADC[3]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(4.ToString() + "(基信号为零)"), iADCBase[3]);
					sADC.Points.AddXY(unchecked(4.ToString() + "(基信号为零)"), iADC[3]);
				}
				if (iADCBase[4] != 0)
				{
					sADCBase.Points.AddXY(unchecked(5.ToString() + "(" + (iADC[4] * 100 / iADCBase[4]) + "%)"), iADCBase[4]);
					sADC.Points.AddXY(unchecked(5.ToString() + "(" + (iADC[4] * 100 / iADCBase[4]) + "%)"), iADC[4]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(5.ToString() + "(基信号为零)"), iADCBase[4]);
					sADC.Points.AddXY(unchecked(5.ToString() + "(基信号为零)"), iADC[4]);
				}
				if (iADCBase[5] != 0)
				{
					sADCBase.Points.AddXY(unchecked(6.ToString() + "(" + (iADC[5] * 100 / iADCBase[5]) + "%)"), iADCBase[5]);
					sADC.Points.AddXY(unchecked(6.ToString() + "(" + (iADC[5] * 100 / iADCBase[5]) + "%)"), iADC[5]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(6.ToString() + "(基信号为零)"), iADCBase[5]);
					sADC.Points.AddXY(unchecked(6.ToString() + "(基信号为零)"), iADC[5]);
				}
				if (iADCBase[6] != 0)
				{
					sADCBase.Points.AddXY(unchecked(7.ToString() + "(" + (iADC[6] * 100 / iADCBase[6]) + "%)"), iADCBase[6]);
					sADC.Points.AddXY(unchecked(7.ToString() + "(" + (iADC[6] * 100 / iADCBase[6]) + "%)"), iADC[6]);
				}
				else
				{
					sADCBase.Points.AddXY(unchecked(7.ToString() + "(基信号为零)"), iADCBase[6]);
					sADC.Points.AddXY(unchecked(7.ToString() + "(基信号为零)"), iADC[6]);
				}
				// Reset after every read, including one that ended without the flag being set.
				frmParent.bReadAdcDone = false;
			}
		}

		/// <summary>
		/// Disposes the designer's components container only when called with disposing true.
		/// Either way, it then hands off to the base Form for its own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the chart docked along the top at 849 by 283 and the Read, Calibrate and Back
		/// buttons beneath it, in a fixed tool window centred on screen. It also wires the three
		/// click handlers and Load. BeginInit and EndInit around the chart setup defer its
		/// initialisation until all properties are assigned.
		/// </summary>
		private void InitializeComponent()
		{
			ChartArea chartArea1 = new ChartArea();
			Legend legend1 = new Legend();
			btBack = new Button();
			chart1 = new Chart();
			btJiaozhun = new Button();
			btRead = new Button();
			((ISupportInitialize)chart1).BeginInit();
			SuspendLayout();
			btBack.Location = new Point(531, 287);
			btBack.Margin = new Padding(2);
			btBack.Name = "btBack";
			btBack.Size = new Size(66, 24);
			btBack.TabIndex = 4;
			btBack.Text = "返回";
			btBack.UseVisualStyleBackColor = true;
			btBack.Click += btBack_Click;
			chart1.BorderlineColor = Color.Blue;
			chart1.BorderlineDashStyle = ChartDashStyle.DashDotDot;
			chart1.BorderSkin.BackColor = Color.FromArgb(192, 255, 192);
			chart1.BorderSkin.BackGradientStyle = GradientStyle.HorizontalCenter;
			chartArea1.Name = "ChartArea1";
			chart1.ChartAreas.Add(chartArea1);
			chart1.Dock = DockStyle.Top;
			legend1.Name = "Legend1";
			chart1.Legends.Add(legend1);
			chart1.Location = new Point(0, 0);
			chart1.Margin = new Padding(2);
			chart1.Name = "chart1";
			chart1.Size = new Size(849, 283);
			chart1.TabIndex = 3;
			chart1.Text = "chart1";
			btJiaozhun.Location = new Point(391, 288);
			btJiaozhun.Name = "btJiaozhun";
			btJiaozhun.Size = new Size(75, 23);
			btJiaozhun.TabIndex = 5;
			btJiaozhun.Text = "校准";
			btJiaozhun.UseVisualStyleBackColor = true;
			btJiaozhun.Click += btJiaozhun_Click;
			btRead.Location = new Point(251, 287);
			btRead.Name = "btRead";
			btRead.Size = new Size(75, 23);
			btRead.TabIndex = 6;
			btRead.Text = "读取";
			btRead.UseVisualStyleBackColor = true;
			btRead.Click += btRead_Click;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(849, 319);
			Controls.Add(btRead);
			Controls.Add(btJiaozhun);
			Controls.Add(btBack);
			Controls.Add(chart1);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Margin = new Padding(2);
			Name = "frmAdcShow";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "信号幅值";
			Load += frmAdcShow_Load;
			((ISupportInitialize)chart1).EndInit();
			ResumeLayout(false);
		}
	}
}
