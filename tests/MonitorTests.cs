using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace PRIVITIA.Tests
{
	// Live monitoring, contour scans and window diagnosis against the stand-in. The
	// stand-in's room for model 44: walls at x = -400 and 180, y = -240 and 800.
	public class MonitorTests
	{
		static frmMain Connected()
		{
			frmMain f = Ui.Open(44);
			Scanner.Connect(f);
			Assert.True(Ui.Until(() => Ui.Messages.Contains("连接成功！")));
			return f;
		}

		static void Rect(frmMain f, string length, string left, string right)
		{
			Ui.Answer = d =>
			{
				if (d is frmRectangle r) { r.txtLength.Text = length; r.txtLeft.Text = left; r.txtRight.Text = right; }
				return Ui.DefaultAnswer(d);
			};
			Ui.Call(f, "tsbRectangle_Click");
			Ui.Answer = Ui.DefaultAnswer;
		}

		static double R(PointF p) { return Math.Sqrt(p.X * p.X + p.Y * p.Y); }

		static DialogResult KeepProgress(Form d) { return d is frmProgress ? DialogResult.None : Ui.DefaultAnswer(d); }

		[Fact]
		public void StartMonitorsTheWrittenGroupAndStopReturnsOnLine()
		{
			using (new Scanner(44))
			{
				frmMain f = Connected();
				// Group 10: a protective zone reaching past the right wall, a warning zone beyond it.
				Ui.Get<CheckBox>(f, "ckbCase10").Checked = true;
				Ui.Call(f, "ckbCase10_Click");
				Ui.Call(f, "picView10_Click");
				Rect(f, "50", "50", "190");
				Ui.Call(f, "tsbAlarmField_Click");
				Rect(f, "300", "200", "200");
				Ui.Answer = KeepProgress;
				Ui.Call(f, "tsbDownload_Click");
				Assert.True(Ui.Until(() => Ui.Messages.Contains("配置成功！"), 20000));

				Ui.Call(f, "btConnect_Click");
				Assert.True(Ui.Until(() => Scanner.Mode(f) == 8 && R(Ui.Get<PointF[]>(f, "ptsReal")[270]) > 0, 20000));
				Assert.Contains("读取设备配置", Ui.Messages);
				PointF[] pts = Ui.Get<PointF[]>(f, "ptsReal");
				Assert.Equal(180, R(pts[90]), 0); // 0°: the right wall
				Assert.Equal(800, R(pts[270]), 0); // 90°: the far wall
				// Group 10 is active (status byte 5, bit 5); the room enters its zone 1 (STOP) and
				// zone 2 (ALARM).
				Assert.True(Ui.Get<bool>(f, "bZone10") && Ui.Get<bool>(f, "bOff") && Ui.Get<bool>(f, "bAlarm") && Ui.Get<bool>(f, "bConfig"));
				Assert.False(Ui.Get<bool>(f, "bOn") || Ui.Get<bool>(f, "bRst") || Ui.Get<bool>(f, "bDirty") || Ui.Get<bool>(f, "bZone1"));
				Assert.Equal(9, Ui.Get<int>(f, "iCurrentMachineActiveFieldSet"));
				// 数据记录 at 0°: the active group's zone distances and the measured distance.
				ListViewItem row = Ui.Get<ListView>(f, "listView1").Items[90];
				Assert.True(Ui.Until(() => row.SubItems[6].Text == "180.0"));
				Assert.Equal(new[] { "190.0", "200.0", "0.0" }, new[] { row.SubItems[3].Text, row.SubItems[4].Text, row.SubItems[5].Text });

				Ui.Call(f, "btDisconnect_Click");
				Assert.Equal(2, Scanner.Mode(f));
				Assert.False(Ui.Get<Timer>(f, "timer1").Enabled);
				Assert.True(Ui.Get<Button>(f, "btConnect").Enabled);
				// A second 开始 polls at once, without reading the configuration again.
				Ui.Until(() => false, 200);
				Ui.Messages.Clear();
				Ui.Call(f, "btConnect_Click");
				Assert.Equal(8, Scanner.Mode(f));
				Assert.True(Ui.Until(() => R(Ui.Get<PointF[]>(f, "ptsReal")[90]) > 0));
				Assert.DoesNotContain("读取设备配置", Ui.Messages);
				Ui.Call(f, "btDisconnect_Click");
				Ui.Close(f);
			}
		}

		[Fact]
		public void StartOnAScannerWithoutConfigurationPollsWithNoActiveGroup()
		{
			using (new Scanner(44))
			{
				frmMain f = Connected();
				Ui.Answer = KeepProgress;
				Ui.Call(f, "btConnect_Click");
				Assert.True(Ui.Until(() => Scanner.Mode(f) == 8 && Ui.Get<bool>(f, "bNoZone"), 20000));
				Assert.Equal(-1, Ui.Get<int>(f, "iCurrentMachineActiveFieldSet"));
				ListViewItem row = Ui.Get<ListView>(f, "listView1").Items[90];
				Assert.True(Ui.Until(() => row.SubItems[6].Text == "180.0"));
				Assert.Equal("0.0", row.SubItems[3].Text);
				Assert.DoesNotContain("通讯错误！", Ui.Messages);
				Ui.Call(f, "btDisconnect_Click");
				Ui.Close(f);
			}
		}

		[Fact]
		public void ContourScanDrawsUntilPressedAgainAndClearEmptiesIt()
		{
			using (new Scanner(44))
			{
				frmMain f = Connected();
				ToolStripButton bt = Ui.Get<ToolStripButton>(f, "tspScanContour");
				Ui.Call(f, "tspScanContour_Click");
				Assert.Equal(6, Scanner.Mode(f));
				Assert.Equal("停止扫描", bt.Text);
				Assert.True(Ui.Until(() => R(Ui.Get<PointF[]>(f, "ptsScan")[90]) > 0));
				PointF[] pts = Ui.Get<PointF[]>(f, "ptsScan");
				Assert.Equal(180, R(pts[90]), 0);
				Assert.Equal(400, R(pts[450]), 0); // 180°: the left wall
				Ui.Until(() => false, 50); // the next request is out, its reply awaited
				Ui.Call(f, "tspScanContour_Click");
				Assert.Equal(2, Scanner.Mode(f));
				Assert.Equal("扫描轮廓线", bt.Text);
				// Cleared at once: the reply on its way is not drawn over the cleared area.
				Ui.Call(f, "tspClearScan_Click");
				Assert.False(Ui.Until(() => Ui.Get<PointF[]>(f, "ptsScan").Any(p => !p.IsEmpty), 1500));
				Ui.Close(f);
			}
		}

		[Fact]
		public void MinimumContourFillsTheSelectedZoneCappedAndStops()
		{
			using (new Scanner(44))
			{
				frmMain f = Connected();
				Ui.Call(f, "tspScan_Click");
				Assert.Equal(5, Scanner.Mode(f));
				Assert.True(Ui.Until(() => R(((FieldSet)f.ps.alFieldSets[0]).pfProtectZone1[90]) > 0));
				// Pressed while the worker sleeps before its next A8 read; pressed while it waits in
				// Invoke(SerializeNow), its next A8 request would replace the A9.
				Ui.Until(() => false, 30);
				Ui.Call(f, "tspScan_Click");
				Assert.True(Ui.Until(() => Scanner.Mode(f) == 2 && Ui.Get<ToolStripButton>(f, "tspScan").Text == "扫描最小轮廓"));
				PointF[] z = ((FieldSet)f.ps.alFieldSets[0]).pfProtectZone1;
				Assert.Equal(180, R(z[90]), 0);  // 0°: the wall at 180, inside the limit
				Assert.Equal(200, R(z[270]), 0); // 90°: the wall at 800, capped at zone 1's 200
				Assert.Equal(200, R(z[0]), 0);  // -45°: the corner at 255, capped
				Ui.Close(f);
			}
		}

		static string[] Labels(frmAdcShow d, string series)
		{
			var points = Ui.Get<List<KeyValuePair<string, double>>>(Ui.Get<Series>(d, series).Points, "points");
			return points.Select(p => p.Key).ToArray();
		}

		[Fact]
		public void WindowDiagnosisShowsSignalsOverBasesAndCalibrationBringsThemTo100()
		{
			using (new Scanner(44))
			{
				frmMain f = Connected();
				// The handlers wait for bReadAdcDone without a time limit; a guard ends the wait.
				bool late = false;
				Timer guard = new Timer { Interval = 30000 };
				guard.Tick += (s, e) => { late = true; f.bReadAdcDone = true; };
				guard.Start();
				string[] shown = null, read = null, calibrated = null, bases = null;
				int[] a = Ui.Get<int[]>(f, "iADC");
				Ui.Answer = d =>
				{
					if (!(d is frmAdcShow w)) return Ui.DefaultAnswer(d);
					if (shown != null) return DialogResult.None;
					shown = Labels(w, "sADC");
					bases = Labels(w, "sADCBase");
					// The buttons are pressed from the window's own message loop, which answers
					// their message boxes.
					w.BeginInvoke(new Action(() =>
					{
						try
						{
							Array.Clear(a, 0, 8);
							Ui.Call(w, "btRead_Click");
							read = Labels(w, "sADC");
							Ui.Call(w, "btJiaozhun_Click");
							calibrated = Labels(w, "sADC");
						}
						catch (Exception ex) { Ui.Messages.Add(ex.ToString()); }
						Ui.Get<Button>(w, "btBack").PerformClick();
					}));
					return DialogResult.None;
				};
				Ui.Call(f, "tsmADC_Click");
				guard.Stop();
				Assert.False(late, string.Join("|", Ui.Messages));
				Assert.Equal(new[] { 180, 188, 196, 204, 212, 220, 228, 236 }, Ui.Get<int[]>(f, "iADCBase"));
				string[] expected = { "1(95%)", "2(93%)", "3(92%)", "4(91%)", "5(90%)", "6(90%)", "7(88%)" };
				Assert.Equal(expected, shown);
				Assert.Equal(expected, bases);
				Assert.Equal(expected, read); // 读取 asked the scanner again
				Assert.Equal(Enumerable.Range(1, 7).Select(i => i + "(100%)"), calibrated);
				Assert.Contains("窗口校准成功！", Ui.Messages);
				Assert.Equal(2, Scanner.Mode(f));
				Ui.Close(f);
			}
		}

		[Fact]
		public void WindowDiagnosisGivesUpWhenTheScannerIsSilent()
		{
			using (Scanner s = new Scanner(44))
			{
				frmMain f = Connected();
				bool late = false;
				Timer guard = new Timer { Interval = 20000 };
				guard.Tick += (o, e) => { late = true; f.bReadAdcDone = true; };
				guard.Start();
				int windows = 0;
				Form window = null;
				Ui.Answer = d =>
				{
					if (!(d is frmAdcShow w)) return Ui.DefaultAnswer(d);
					if (w == window) return DialogResult.None;
					window = w;
					windows++;
					w.BeginInvoke(new Action(() =>
					{
						s.Hold(true);
						Ui.Call(w, "btRead_Click");
						Ui.Call(w, "btJiaozhun_Click");
						s.Hold(false);
						Ui.Get<Button>(w, "btBack").PerformClick();
					}));
					return DialogResult.None;
				};
				// 窗口诊断 with no answer: the wait ends with 窗口检测失败！ and no window.
				s.Hold(true);
				Ui.Call(f, "tsmADC_Click");
				Assert.False(late);
				Assert.Equal(0, windows);
				Assert.Contains("窗口检测失败！", Ui.Messages);
				s.Hold(false);
				Ui.Until(() => false, 1000);
				// 读取 and 校准 in the window with no answer end the same way; no success is claimed.
				Ui.Call(f, "tsmADC_Click");
				guard.Stop();
				Assert.False(late);
				Assert.Equal(1, windows);
				Assert.Equal(3, Ui.Messages.Count(m => m == "窗口检测失败！"));
				Assert.DoesNotContain("窗口校准成功！", Ui.Messages);
				Assert.Equal(2, Scanner.Mode(f));
				Ui.Close(f);
			}
		}
	}
}
