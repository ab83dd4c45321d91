using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PRIVITIA.Tests
{
	// 传输配置到设备 (download) and 读取设备配置 (upload) against the scanner stand-in.
	public class TransferTests
	{
		static readonly string[] Zones = { "tsbProtectField_Click", "tsbAlarmField_Click", "tsbProtectZone3_Click" };

		// Draws the three zones of group g with the rectangle tool and enables the group with zone values z.
		static void Draw(frmMain f, int g, int[] z)
		{
			Ui.Call(f, "picView" + g + "_Click");
			for (int k = 0; k < 3; k++)
			{
				Ui.Call(f, Zones[k]);
				Ui.Answer = d =>
				{
					// k is read when the rectangle dialog is answered during tsbRectangle_Click,
					// before the loop moves on. Lengths grow by 10 per group so the groups differ:
					// group 1 zone 1 gets length 70, left 50, right 40; group 2 zone 3 gets 160,
					// 90, 100.
					if (d is frmRectangle r) { r.txtLength.Text = (60 + 40 * k + 10 * g).ToString(); r.txtLeft.Text = (50 + 20 * k).ToString(); r.txtRight.Text = (40 + 30 * k).ToString(); }
					return Ui.DefaultAnswer(d);
				};
				Ui.Call(f, "tsbRectangle_Click");
			}
			Ui.Answer = Ui.DefaultAnswer;
			// Setting Checked does not raise Click, so the handler is called by hand.
			Ui.Get<CheckBox>(f, "ckbCase" + g).Checked = true;
			Ui.Call(f, "ckbCase" + g + "_Click");
			// Zone values are 1-based: {1, 2, 3, 1} selects indices 0, 1, 2, 0.
			for (int i = 0; i < 4; i++) Ui.Get<ComboBox>(f, "cmbC" + g + "z" + (i + 1)).SelectedIndex = z[i] - 1;
		}

		// The progress dialog stays open while the transfer runs (it closes itself when done).
		static DialogResult Wait(Form d)
		{
			// Returning None leaves the dialog open and, as it stays visible, Ui offers it again
			// on the next tick.
			return d is frmProgress ? DialogResult.None : Ui.DefaultAnswer(d);
		}

		// Radius at each angle step: as the download sends it (truncated), or as read back (rounded).
		static int[] Radii(ProjectSerialize ps, int g, int z, bool sent)
		{
			FieldSet fs = (FieldSet)ps.alFieldSets[g - 1];
			PointF[] p = z == 1 ? fs.pfAllProtectZone1 : z == 2 ? fs.pfAllProtectZone2 : fs.pfAllProtectZone3;
			return Array.ConvertAll(p, q =>
			{
				double d = Math.Sqrt((double)q.X * q.X + (double)q.Y * q.Y);
				// Truncating the sent outline and rounding the read one lets a radius of 70.8,
				// sent as 70, match a read-back point at 69.99, which rounds to 70.
				return (int)(sent ? d : Math.Round(d));
			});
		}

		[Fact]
		public void WriteThenReadBringsBackGroupsSettingsAndOutlines()
		{
			using (new Scanner(44))
			{
				frmMain f = Ui.Open(44);
				Scanner.Connect(f);
				Assert.True(Ui.Until(() => Ui.Messages.Contains("连接成功！")));
				Draw(f, 1, new[] { 1, 2, 3, 1 });
				Draw(f, 2, new[] { 2, 1, 1, 3 });
				Ui.Get<ComboBox>(f, "cmbScanTimes").SelectedIndex = 2;
				Ui.Get<RadioButton>(f, "rbRestart2").Checked = true;
				// Kept before the project is cleared so the written settings can be compared with
				// what comes back.
				ProjectSerialize w = Ui.Get<ProjectSerialize>(f, "ps");
				Ui.Answer = Wait;
				Ui.Call(f, "tsbDownload_Click");
				Assert.True(Ui.Until(() => Ui.Messages.Contains("配置成功！"), 20000), string.Join("|", Ui.Messages));
				Assert.Contains("传输配置到设备", Ui.Messages);
				Assert.Equal(2, Scanner.Mode(f));

				Ui.Answer = d => DialogResult.OK;
				Ui.Call(f, "tsmNew_Click");
				Ui.Answer = Wait;
				Assert.False(Ui.Get<ProjectSerialize>(f, "ps").caseset[0].bEnabled);
				Ui.Call(f, "tsbUpload_Click");
				Assert.Contains("读取设备配置", Ui.Messages);
				ProjectSerialize r = Ui.Get<ProjectSerialize>(f, "ps");
				Assert.Equal(4, r.resolution.iScanTtimes);
				Assert.Equal(2, r.restart.RestartLocal);
				// All 16 groups are compared, so the undrawn ones must also come back disabled
				// with the same zone flags.
				for (int g = 0; g < 16; g++)
				{
					Assert.Equal(w.caseset[g].bEnabled, r.caseset[g].bEnabled);
					Assert.Equal(new[] { w.caseset[g].bZ1, w.caseset[g].bZ2, w.caseset[g].bZ3, w.caseset[g].bZ4 }, new[] { r.caseset[g].bZ1, r.caseset[g].bZ2, r.caseset[g].bZ3, r.caseset[g].bZ4 });
				}
				for (int g = 1; g <= 2; g++)
					for (int z = 1; z <= 3; z++)
					{
						// At least one radius must be positive, so the equality below cannot pass
						// on two empty outlines.
						Assert.Contains(Radii(w, g, z, true), v => v > 0);
						Assert.Equal(Radii(w, g, z, true), Radii(r, g, z, false));
					}
				Assert.True(Ui.Get<CheckBox>(f, "ckbCase2").Checked);
				Assert.Equal(2, Scanner.Mode(f));
				Ui.Close(f);
			}
		}

		[Fact]
		public void NothingEnabledIsNotWrittenAndAFreshScannerHasNoConfiguration()
		{
			using (new Scanner(44))
			{
				frmMain f = Ui.Open(44);
				Scanner.Connect(f);
				Assert.True(Ui.Until(() => Ui.Messages.Contains("连接成功！")));
				Ui.Answer = Wait;
				// With no group enabled the download stops at a message and the transfer dialog
				// never appears.
				Ui.Call(f, "tsbDownload_Click");
				Assert.Contains("请配置有效区域组！", Ui.Messages);
				Assert.DoesNotContain("传输配置到设备", Ui.Messages);
				Ui.Call(f, "tsbUpload_Click");
				Assert.Contains("读取设备配置", Ui.Messages);
				Assert.Equal("设备没有配置！", Ui.Get<string>(f, "strContent"));
				Assert.DoesNotContain(Ui.Get<ProjectSerialize>(f, "ps").caseset, c => c.bEnabled);
				Assert.Equal(2, Scanner.Mode(f));
				Ui.Close(f);
			}
		}

		[Fact]
		public void CancelStopsAReadAndAWriteAndStaysOnLine()
		{
			using (new Scanner(44))
			{
				frmMain f = Ui.Open(44);
				Scanner.Connect(f);
				Assert.True(Ui.Until(() => Ui.Messages.Contains("连接成功！")));
				// Group 1 is enabled with no drawing so the download has something to send.
				Ui.Get<CheckBox>(f, "ckbCase1").Checked = true;
				Ui.Call(f, "ckbCase1_Click");
				Ui.Answer = Wait;
				Ui.Call(f, "tsbDownload_Click");
				Assert.True(Ui.Until(() => Ui.Messages.Contains("配置成功！")));
				// 取消 is pressed once the transfer is under way.
				Ui.Answer = d =>
				{
					if (!(d is frmProgress)) return Ui.DefaultAnswer(d);
					// Cancel is pressed only once progress reaches 5, so the transfer has started;
					// returning None leaves closing to the dialog itself.
					if (Ui.Get<int>(f, "iProgressValue") >= 5) Ui.Get<Button>(d, "btCancel").PerformClick();
					return DialogResult.None;
				};
				Ui.Call(f, "tsbUpload_Click");
				Assert.True(Ui.Until(() => Ui.Messages.Exists(m => m.StartsWith("读取") && m.EndsWith("配置已取消！"))));
				Assert.Equal(2, Scanner.Mode(f));
				Ui.Get<CheckBox>(f, "ckbCase1").Checked = true;
				Ui.Call(f, "ckbCase1_Click");
				// The cancelling answer is still in place, so this download is cancelled as well.
				Ui.Call(f, "tsbDownload_Click");
				Assert.True(Ui.Until(() => Ui.Messages.Exists(m => m.StartsWith("传输配置到") && m.EndsWith("已取消！"))));
				Assert.Equal(2, Scanner.Mode(f));
				// Still on line: the next read runs, and finds the configuration the cancelled write cleared.
				Ui.Answer = Wait;
				Ui.Call(f, "tsbUpload_Click");
				Assert.Equal("设备没有配置！", Ui.Get<string>(f, "strContent"));
				Assert.True(Ui.Get<System.IO.Ports.SerialPort>(f, "serialPort1").IsOpen);
				Ui.Close(f);
			}
		}
	}
}
