/*
 * xUnit tests that open the main form with model 44 and call its handlers by name through Ui,
 * answering each dialog they open by filling fields and pressing its accept button. Afterwards
 * they check fields, list contents, message texts and which tools are on. AnswerEach replaces
 * Ui.Answer, so each test sets its answers before the handler call that opens the dialogs. Tests
 * that use the password store point it at a fresh temp directory and delete its cfg.bin
 * afterwards, and the device-type test writes 44 back to the registry.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PRIVITIA.Tests
{
	public class DialogTests
	{
		// Answers each opening of a dialog of type T with the next entry: fill it, then OK; past the
		// last entry it cancels. Other dialogs and message boxes get the default answer.
		static void AnswerEach<T>(params Action<T>[] fills) where T : Form
		{
			// The counter lives in the closure, so it carries over every opening of T until the
			// next AnswerEach replaces Ui.Answer.
			int n = 0;
			Ui.Answer = d =>
			{
				if (!(d is T)) return Ui.DefaultAnswer(d);
				if (n >= fills.Length) return DialogResult.Cancel;
				fills[n++]((T)d);
				PressOk(d);
				// The click itself decides whether the dialog closes; frmUser, for one, stays open
				// on a wrong password.
				return DialogResult.None;
			};
		}

		// Presses OK as Ui does, with a timer of its own for the message box a refusing dialog
		// opens: under Mono a timer does not tick again inside its own Tick, so Ui's cannot answer it.
		static void PressOk(Form d)
		{
			// Polls every 50 ms for a message box while the accept button's handler runs.
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
			t.Tick += (s, e) =>
			{
				foreach (Form o in Application.OpenForms)
				{
					// Message boxes are found by the type name MessageBoxForm and their text is
					// read by reflection from the private msgbox_text field; the Tag mark keeps
					// one box from being recorded on two ticks.
					if (o.GetType().Name != "MessageBoxForm" || o.Tag as string == "answered") continue;
					o.Tag = "answered";
					Ui.Messages.Add((string)o.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o));
					// Setting DialogResult on a form shown modally closes it, so the box returns
					// OK to the code that showed it.
					o.DialogResult = DialogResult.OK;
					return;
				}
			};
			t.Start();
			// PerformClick runs the handler synchronously, so the timer is disposed only after any
			// message box it opened has been answered.
			d.AcceptButton.PerformClick();
			t.Dispose();
		}

		static Action<frmRectangle> Rect(string length, string left, string right)
		{
			// Arguments map in order to the length ahead, the left width and the right width.
			return r => { r.txtLength.Text = length; r.txtLeft.Text = left; r.txtRight.Text = right; };
		}

		[Fact]
		public void ChangeDeviceTypeSwitchesThePointList()
		{
			frmMain f = Ui.Open(44);
			try
			{
				AnswerEach<changeDeviceType>(d => Ui.Get<ComboBox>(d, "cmbType").SelectedIndex = 3);
				Ui.Call(f, "changeDeviceType_Click");
				// Index 3 of cmbType selects model 15107.
				Assert.Equal(15107, Ui.Get<int>(f, "iDeviceType"));
				ListView lv = Ui.Get<ListView>(f, "listView1");
				Assert.Equal(811, lv.Items.Count);
				// 811 points, so the last row, index 810, shows the angle 225.00.
				Assert.Equal("225.00", lv.Items[810].SubItems[1].Text);
			}
			finally
			{
				Ui.Close(f);
				// Puts iDeviceType 44 back under SoftWare\PRIVITIA of the current user, even after
				// a failed assertion, so the type chosen above does not carry over to later runs.
				Registry.CurrentUser.CreateSubKey("SoftWare\\PRIVITIA").SetValue("iDeviceType", 44, RegistryValueKind.DWord);
			}
		}

		[Fact]
		public void RectangleDrawsWithinTheZoneLimitAndRefusesZeroTextAndTooFar()
		{
			frmMain f = Ui.Open(44);
			// Warning zone 2 (limit 3000): 0 and text are refused, 1000/500/500 draws four corners.
			Ui.Call(f, "tsbProtectZone3_Click");
			AnswerEach(Rect("0", "500", "500"), Rect("1000", "abc", "500"), Rect("1000", "500", "500"));
			Ui.Call(f, "tsbRectangle_Click");
			Assert.Contains("前方长度输入错误，请输入大于0的数值！", Ui.Messages);
			Assert.Contains("左侧宽度输入错误，请输入大于0的数值！", Ui.Messages);
			// An empty PointF marks an unused slot, so counting the non-empty ones counts the
			// corners drawn.
			Assert.Equal(4, Array.FindAll(Ui.Get<PointF[]>(f, "pProtectZone3"), p => !p.IsEmpty).Length);
			// Warning zone 1 (limit 1000): the far corner at 1118 is refused, the zone stays as it was.
			Ui.Call(f, "tsbAlarmField_Click");
			// Cloned so the comparison below uses the values from before the call, even if the
			// handler changes the same array in place.
			PointF[] before = (PointF[])Ui.Get<PointF[]>(f, "pAlarmField").Clone();
			AnswerEach(Rect("1000", "500", "500"));
			Ui.Call(f, "tsbRectangle_Click");
			// With 1000 ahead and 500 to the side, the far corner lies at sqrt(1000² + 500²) ≈
			// 1118, which is above the limit of 1000.
			Assert.Contains("矩形超出区域范围，最远角距离不能大于1000，请重新输入！", Ui.Messages);
			Assert.Equal(before, Ui.Get<PointF[]>(f, "pAlarmField"));
			Ui.Close(f);
		}

		[Fact]
		public void SetupTurnsTheDrawing()
		{
			frmMain f = Ui.Open(44);
			PictureBox pic = Ui.Get<PictureBox>(f, "picMain");
			AnswerEach<frmSetup>(d => Ui.Get<ComboBox>(d, "cmbRotation").SelectedIndex = 1);
			Ui.Call(f, "tsbSetting_Click");
			// Index 1 of cmbRotation gives 90 degrees, with the centre moved to x 200 and half the
			// picture's height.
			Assert.Equal(90, Ui.Get<int>(f, "iRotateAngle"));
			Assert.Equal(200f, Ui.Get<float>(f, "iCenterX"));
			Assert.Equal((float)(pic.Height / 2), Ui.Get<float>(f, "iCenterY"));
			// Straight ahead now points to the right of the scanner.
			PointF ahead = f.PhysicsToScreen(new PointF(0, 1000));
			// A tolerance of one pixel, since the centre row is the integer pic.Height / 2 stored
			// as a float.
			Assert.True(ahead.X > 200f && Math.Abs(ahead.Y - pic.Height / 2) < 1);
			Ui.Close(f);
		}

		[Fact]
		public void PreviewListsTheGroupsAndHelpShowsTheVersions()
		{
			frmMain f = Ui.Open(44);
			int rows = 0; string versions = null;
			Ui.Answer = d =>
			{
				if (d is frmPrv) rows = Ui.Get<ListView>(d, "lvFieldSets").Items.Count;
				if (d is help) versions = Ui.Get<Label>(d, "lblVersion").Text;
				return Ui.DefaultAnswer(d);
			};
			Ui.Call(f, "tsmPreview_Click");
			Ui.Call(f, "tsnmHelp_Click");
			// The preview dialog must list 16 rows without the 项目总览异常！ message.
			Assert.Equal(16, rows);
			Assert.DoesNotContain("项目总览异常！", Ui.Messages);
			Assert.Equal("软件版本：" + Config.strSoftVer + "\n固件版本：" + Config.strFirmVer, versions);
			Ui.Close(f);
		}
		// Points the user store (cfg.bin) at a file of the test's own, so the shared one is left alone.
		static frmMain OpenWithStore(string dir)
		{
			frmMain f = Ui.Open(44);
			// Overwrites the private strResourcePath, so cfg.bin is read and written in dir.
			Ui.Set(f, "strResourcePath", dir);
			return f;
		}

		static Action<frmUser> User(int index, string pwd)
		{
			return u => { u.cmbUser.SelectedIndex = index; u.txtPwd.Text = pwd; };
		}

		[Fact]
		public void UserGroupAdministratorNeedsTheStoredPassword()
		{
			// A Guid makes the directory unique, so no two runs share a cfg.bin.
			string dir = Path.Combine(Path.GetTempPath(), "DialogTests" + Guid.NewGuid().ToString("N"));
			frmMain f = OpenWithStore(dir);
			// No stored user data: the dialog does not open.
			AnswerEach(User(1, "123456"));
			Ui.Call(f, "tsmUserGroup_Click");
			// Before Savefile there is no cfg.bin in dir, so the dialog does not open and strUser
			// stays 操作员.
			Assert.Contains("数据读取错误！", Ui.Messages);
			Assert.Equal("操作员", Ui.Get<string>(f, "strUser"));
			try
			{
				// After Savefile writes cfg.bin, 123456 is accepted as the administrator password,
				// as the assertions below show.
				Ui.Call(f, "Savefile");
				// The wrong password keeps frmUser open with 密码错误, and the second entry then logs
				// in as 管理员.
				AnswerEach(User(1, "wrong"), User(1, "123456"));
				Ui.Call(f, "tsmUserGroup_Click");
				Assert.Contains("密码错误", Ui.Messages);
				Assert.Equal("管理员", Ui.Get<string>(f, "strUser"));
				// Index 0 needs no password, so an empty one switches back to 操作员.
				AnswerEach(User(0, ""));
				Ui.Call(f, "tsmUserGroup_Click");
				Assert.Equal("操作员", Ui.Get<string>(f, "strUser"));
				Ui.Close(f);
			}
			finally { File.Delete(dir + "\\cfg.bin"); }
		}

		[Fact]
		public void ChangedPasswordIsRequiredAfterARestart()
		{
			string dir = Path.Combine(Path.GetTempPath(), "DialogTests" + Guid.NewGuid().ToString("N"));
			frmMain f = OpenWithStore(dir);
			try
			{
				Ui.Call(f, "Savefile");
				AnswerEach(User(1, "123456"));
				Ui.Call(f, "tsmUserGroup_Click");
				Action<frmPassword> pwd(string old, string nw, string confirm) => d =>
				{
					Ui.Get<TextBox>(d, "txtOld").Text = old; d.txtNew.Text = nw; Ui.Get<TextBox>(d, "txtConfirm").Text = confirm;
				};
				// The first three entries are refused, one each for a wrong old password, a blank
				// new one and a mismatched confirmation; the fourth sets the password to abc.
				AnswerEach(pwd("654321", "abc", "abc"), pwd("123456", " ", " "), pwd("123456", "abc", "abd"), pwd("123456", "abc", "abc"));
				Ui.Call(f, "tsmPassword_Click");
				Assert.Contains("原密码错误", Ui.Messages);
				Assert.Contains("新密码不能为空", Ui.Messages);
				Assert.Contains("两次输入的新密码不一致", Ui.Messages);
				Ui.Close(f);
				// Reopening reads the password back from cfg.bin: the old 123456 now fails and abc
				// succeeds.
				f = OpenWithStore(dir);
				AnswerEach(User(1, "123456"), User(1, "abc"));
				Ui.Call(f, "tsmUserGroup_Click");
				Assert.Contains("密码错误", Ui.Messages);
				Assert.Equal("管理员", Ui.Get<string>(f, "strUser"));
				Ui.Close(f);
			}
			finally { File.Delete(dir + "\\cfg.bin"); }
		}

		static bool On(frmMain f, string name)
		{
			object o = Ui.Get<object>(f, name);
			// ToolStripItem is not a Control, so the two kinds are read separately.
			return o is Control c ? c.Enabled : ((ToolStripItem)o).Enabled;
		}

		static string UndoRedo(frmMain f)
		{
			// Two letters: for example, U- means only undo is enabled and -R means only redo.
			return (On(f, "tsbUndo") ? "U" : "-") + (On(f, "tsbRedo") ? "R" : "-");
		}

		[Fact]
		public void InitToolsFollowsToolZoneSelectionHistoryGroupAndConnection()
		{
			frmMain f = Ui.Open(44);
			string[] tools = { "tsbSelect", "tsbFreehand", "tsbLine", "tsbPie", "tsbMove" };
			foreach (string t in tools)
			{
				Ui.Call(f, t + "_Click");
				// Exactly one of the five tools is checked at a time.
				foreach (string o in tools) Assert.Equal(o == t, Ui.Get<ToolStripButton>(f, o).Checked);
			}
			var zones = new[] { ("tsbAlarmField", "告警区1", Color.DarkOrange), ("tsbProtectField", "保护区", Color.Red), ("tsbProtectZone3", "告警区2", Color.Yellow) };
			foreach (var z in zones)
			{
				Ui.Call(f, z.Item1 + "_Click");
				Assert.True(Ui.Get<ToolStripButton>(f, z.Item1).Checked);
				Assert.Equal(z.Item2, Ui.Get<ToolStripStatusLabel>(f, "tsslField").Text);
				Assert.Equal(z.Item3, Ui.Get<ToolStripStatusLabel>(f, "tsslColor").BackColor);
			}
			// Undo/redo over two rectangles in warning zone 2: none, last step, middle, -1.
			Assert.Equal("--", UndoRedo(f));
			AnswerEach(Rect("1000", "500", "500"), Rect("800", "400", "400"));
			Ui.Call(f, "tsbRectangle_Click");
			// One rectangle drawn: undo on, redo off.
			Assert.Equal("U-", UndoRedo(f));
			Ui.Call(f, "tsbRectangle_Click");
			Ui.Call(f, "tsbUndo_Click");
			// After the second rectangle and one undo, both are on; a second undo returns to the
			// start, where only redo is on.
			Assert.Equal("UR", UndoRedo(f));
			Ui.Call(f, "tsbUndo_Click");
			Assert.Equal("-R", UndoRedo(f));
			Ui.Call(f, "tsbRedo_Click");
			Assert.Equal("UR", UndoRedo(f));
			// Selecting a corner enables Copy/Delete, copying enables Paste.
			Ui.Call(f, "tsbSelect_Click");
			Assert.False(On(f, "tsbCopy") || On(f, "tsbDelete") || On(f, "tsbPaste"));
			PointF p = Array.Find(Ui.Get<PointF[]>(f, "pProtectZone3"), q => !q.IsEmpty);
			// Presses at the coordinates of the first drawn corner of warning zone 2, cast to int.
			Ui.Call(f, "picMain_MouseDown", f, new MouseEventArgs(MouseButtons.Left, 1, (int)p.X, (int)p.Y, 0));
			Assert.True(On(f, "tsbCopy") && On(f, "tsbDelete") && !On(f, "tsbPaste"));
			Ui.Call(f, "tsbCopy_Click");
			Assert.True(On(f, "tsbPaste"));
			// Another group: its name, and its own (empty) history.
			Ui.Call(f, "picView2_Click");
			Assert.Equal("区域组二", Ui.Get<ToolStripLabel>(f, "tsTxtName").Text);
			// The new group keeps its own history, so neither undo nor redo is on.
			Assert.Equal("--", UndoRedo(f));
			// Connection modes: which device items are on, and the scan buttons' state.
			string[] items = { "tsbConnect", "tsbDisconnect", "tsbDownload", "tsbUpload", "tsmDownload", "tsmUpLoad", "tsmADC", "tspScan", "tspScanContour", "btConnect", "btDisconnect" };
			// One digit per entry of items, in order; for example, mode 0 turns on only tsbConnect
			// and mode 5 only tspScan.
			var modes = new[] { (0, "10000000000"), (2, "01111111110"), (3, "00000000000"), (8, "00000000001"), (5, "00000001000"), (6, "00000000100") };
			foreach (var m in modes)
			{
				Ui.Set(f, "iCommunictionMode", m.Item1);
				// Called after each mode change so the form recomputes the items' states from the
				// new mode.
				Ui.Call(f, "tsbSelect_Click");
				string on = "";
				foreach (string i in items) on += On(f, i) ? "1" : "0";
				Assert.Equal(m.Item2, on);
				ToolStripButton scan = Ui.Get<ToolStripButton>(f, "tspScan"), contour = Ui.Get<ToolStripButton>(f, "tspScanContour");
				Assert.Equal(m.Item1 == 5 ? "停止扫描" : "扫描最小轮廓", scan.Text);
				Assert.Equal(m.Item1 == 6 ? "停止扫描" : "扫描轮廓线", contour.Text);
				Assert.Equal(m.Item1 == 5, scan.Checked);
				Assert.Equal(m.Item1 == 6, contour.Checked);
				Assert.Equal(m.Item1 == 0 ? "离线！" : "在线！", Ui.Get<ToolStripStatusLabel>(f, "tslConnection").Text);
			}
			Ui.Close(f);
		}
	}
}
