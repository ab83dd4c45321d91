/*
 * Drives frmMain the way a person would, by calling its private click handlers through Ui.Call and
 * answering each modal form through the Ui.Answer delegate, which is replaced before every action
 * that opens one. Draw builds the same two-group project for each test, Zone and Count read
 * outlines back out of f.ps, and FileOf and Answer supply fresh file paths and fill them into
 * Mono's file dialog. Each test then saves, opens, exports or imports that project and checks that
 * the outlines, settings and device model come back or stay unchanged.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace PRIVITIA.Tests
{
	// 新建项目, 保存/另存为, 打开, 导出/导入区域设置, 项目总览 and leaving with unsaved changes.
	public class FileTests
	{
		/// <summary>
		/// Every test file lives in one shared temp folder; deleting any earlier file of that name
		/// means File.Exists checks only pass if this run wrote the file. File.Delete does not
		/// throw when the file is absent.
		/// </summary>
		static string FileOf(string name)
		{
			string dir = Path.Combine(Path.GetTempPath(), "privitia-file-tests");
			Directory.CreateDirectory(dir);
			string p = Path.Combine(dir, name);
			File.Delete(p);
			return p;
		}

		// Answers Mono's file dialog (a modal form) by typing the name and pressing Open/Save,
		// message boxes by their text (OK by default), and lets frmImport/frmExport close themselves
		// (cancelled after 20 s, so a worker that never finishes fails the test instead of hanging it).
		static void Answer(string file, Func<string, DialogResult> box = null)
		{
			// The clock starts when the answerer is installed, not when a dialog opens, so the 20
			// s budget covers every form answered until Ui.Answer is replaced.
			Stopwatch sw = Stopwatch.StartNew();
			Ui.Answer = d =>
			{
				// The private "owner" field is read by reflection, and only a FileDialog owner
				// gets the name typed in; the form is then answered by Ui.DefaultAnswer. When file
				// is null, null is typed.
				FieldInfo owner = d.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
				if (owner != null && owner.GetValue(d) is FileDialog)
					((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner.GetValue(d))).Text = file;
				if (d is frmImport || d is frmExport) return sw.ElapsedMilliseconds < 20000 ? DialogResult.None : DialogResult.Cancel;
				// The callback is given the newest entry in Ui.Messages, which is taken to be the
				// text of the box now showing.
				if (d.GetType().Name == "MessageBoxForm") return box == null ? DialogResult.OK : box(Ui.Messages[Ui.Messages.Count - 1]);
				return Ui.DefaultAnswer(d);
			};
		}

		// Group 1: protective zone 150 ahead, 50 left, 60 right; group 2: warning zone 1, both
		// enabled (矩形框, the group views and the enable boxes); 5 scans, 自动复位, EDM on.
		static frmMain Draw(int iModel)
		{
			frmMain f = Ui.Open(iModel);
			// n tells the two rectangles apart: the first frmRectangle gets length 150 (n 0 → 1)
			// and the second gets 800.
			int n = 0;
			Ui.Answer = d =>
			{
				frmRectangle r = d as frmRectangle;
				if (r != null) { r.txtLength.Text = n++ == 0 ? "150" : "800"; r.txtLeft.Text = "50"; r.txtRight.Text = "60"; }
				return Ui.DefaultAnswer(d);
			};
			// Setting Checked does not raise Click in WinForms, so the handler is called by hand
			// after each check.
			Ui.Get<CheckBox>(f, "ckbCase1").Checked = true;
			Ui.Call(f, "ckbCase1_Click");
			Ui.Call(f, "tsbRectangle_Click");
			Ui.Get<CheckBox>(f, "ckbCase2").Checked = true;
			Ui.Call(f, "ckbCase2_Click");
			// Selecting group 2's view and switching to the warning zone makes the next rectangle
			// land in Zone(f, 1, 1) rather than in group 1.
			Ui.Call(f, "picView2_Click");
			Ui.Call(f, "tsbAlarmField_Click");
			Ui.Call(f, "tsbRectangle_Click");
			// Index 3 shows as "5" scans, which is what the open test later reads back from
			// cmbScanTimes.
			Ui.Get<ComboBox>(f, "cmbScanTimes").SelectedIndex = 3;
			Ui.Get<RadioButton>(f, "rbRestart1").Checked = true;
			Ui.Get<CheckBox>(f, "ckbExternalActive").Checked = true;
			// A rectangle leaves exactly 4 non-empty corners in its outline array.
			Assert.Equal(4, Count(Zone(f, 0, 0)));
			Assert.Equal(4, Count(Zone(f, 1, 1)));
			return f;
		}

		static PointF[] Zone(frmMain f, int group, int zone)
		{
			FieldSet fs = (FieldSet)f.ps.alFieldSets[group];
			// Zone 0 and 1 pick the first two arrays and any other value picks the third. The
			// clone is a snapshot that later edits in the form cannot change.
			return (PointF[])(zone == 0 ? fs.pfProtectZone1 : zone == 1 ? fs.pfProtectZone2 : fs.pfProtectZone3).Clone();
		}

		static T Prog<T>(string name)
		{
			// Reads a public static field of Program by reflection. The unboxing cast needs T to
			// match the field's type exactly, for example int for iPointCount, or it throws
			// InvalidCastException.
			return (T)typeof(frmMain).Assembly.GetType("PRIVITIA.Program").GetField(name).GetValue(null);
		}

		static int Count(PointF[] z)
		{
			// PointF.IsEmpty is true only at (0, 0), so unused slots count as nothing, and so
			// would a real corner at the origin.
			return Array.FindAll(z, p => !p.IsEmpty).Length;
		}

		static string Save(frmMain f, string name)
		{
			string file = FileOf(name);
			Answer(file);
			// tsmExport_Click is the 另存为 handler; tsmImport_Click is 保存.
			Ui.Call(f, "tsmExport_Click");
			Assert.True(File.Exists(file));
			return file;
		}

		[Fact]
		public void SaveNewProjectOpenAndSaveAsKeepTheZonesAndSettings()
		{
			frmMain f = Draw(44);
			PointF[] z1 = Zone(f, 0, 0), z2 = Zone(f, 1, 1);
			string file = FileOf("project.bin");
			Answer(file);
			Ui.Call(f, "tsmImport_Click");
			Assert.True(File.Exists(file));
			Assert.True(Ui.Get<bool>(f, "bSaved"));
			// Every message box is cancelled, so 新建项目 keeps the current outlines.
			Answer(null, t => DialogResult.Cancel);
			Ui.Call(f, "tsmNew_Click");
			Assert.Equal(z1, Zone(f, 0, 0));
			Answer(null);
			Ui.Call(f, "tsmNew_Click");
			Assert.Equal(0, Count(Zone(f, 0, 0)) + Count(Zone(f, 1, 1)));
			Assert.False(f.ps.caseset[0].bEnabled);
			Assert.True(File.Exists(file));
			// The freshly emptied project is unsaved, so 打开 first asks 项目没有保存，是否保存？; answering No
			// skips the save and opens the file.
			Answer(file, t => DialogResult.No);
			Ui.Call(f, "tsmOpen_Click");
			Assert.Contains("项目没有保存，是否保存？", Ui.Messages);
			Assert.Equal(z1, Zone(f, 0, 0));
			Assert.Equal(z2, Zone(f, 1, 1));
			Assert.True(f.ps.caseset[0].bEnabled && f.ps.caseset[1].bEnabled && !f.ps.caseset[2].bEnabled);
			Assert.True(Ui.Get<bool>(f, "bSaved"));
			Assert.Equal(0, Ui.Get<int>(f, "iCurrentFieldSet"));
			Assert.Equal(4, Count(Ui.Get<PointF[]>(f, "pProtectField")));
			Assert.Equal("5", Ui.Get<ComboBox>(f, "cmbScanTimes").Text);
			Assert.Equal(1, f.ps.restart.RestartLocal);
			Assert.True(Ui.Get<RadioButton>(f, "rbRestart1").Checked);
			Assert.True(Ui.Get<CheckBox>(f, "ckbExternalActive").Checked);
			// 另存为 writes a second file, which 保存 then keeps using without asking.
			string copy = Save(f, "copy.bin");
			Assert.Equal(copy, Ui.Get<string>(f, "strfile"));
			// With the copy deleted and the message log cleared, a recreated file and no messages
			// show that 保存 used strfile without any dialog or prompt.
			Ui.Messages.Clear();
			File.Delete(copy);
			Ui.Call(f, "tsmImport_Click");
			Assert.True(File.Exists(copy));
			Assert.Empty(Ui.Messages);
			Ui.Close(f);
		}

		[Fact]
		public void OpenRefusesAFileThatIsNoProjectAndAsksBeforeSwitchingModel()
		{
			frmMain f = Draw(15107);
			PointF[] z1 = Zone(f, 0, 0);
			string other = Save(f, "h03.bin");
			Ui.Close(f);
			string text = FileOf("text.bin");
			File.WriteAllText(text, "not a project");
			string foreign = FileOf("foreign.bin");
			using (FileStream fs = File.Create(foreign))
				new BinaryFormatter().Serialize(fs, new ProjectSerialize { sDeviceDescription = "OTHER" });
			string table = FileOf("table.bin");
			using (FileStream fs = File.Create(table))
				new BinaryFormatter().Serialize(fs, new System.Collections.Hashtable());
			f = Draw(44);
			ProjectSerialize ps = f.ps;
			Answer(text, t => DialogResult.No);
			Ui.Call(f, "tsmOpen_Click");
			Assert.Equal("文件类型错误！", Ui.Messages[Ui.Messages.Count - 1]);
			// Assert.Same proves the refused open left the very same project object in place.
			Assert.Same(ps, f.ps);
			// 保存 after a refused open does not write over the refused file.
			Answer(FileOf("kept.bin"));
			Ui.Call(f, "tsmImport_Click");
			Assert.Equal("not a project", File.ReadAllText(text));
			Answer(foreign, t => DialogResult.No);
			Ui.Call(f, "tsmOpen_Click");
			Assert.Equal("文件类型错误！", Ui.Messages[Ui.Messages.Count - 1]);
			Assert.Same(ps, f.ps);
			// A file naming a type no project holds is refused before anything in it is made.
			Answer(table, t => DialogResult.No);
			Ui.Call(f, "tsmOpen_Click");
			Assert.Equal("文件类型错误！", Ui.Messages[Ui.Messages.Count - 1]);
			Assert.Same(ps, f.ps);
			// Only the model-switch question is cancelled; every other box gets No.
			Answer(other, t => t.Contains("是否要切换") ? DialogResult.Cancel : DialogResult.No);
			Ui.Call(f, "tsmOpen_Click");
			Assert.Contains("当前设备类型：PRIVITIA-0227BP/M05-C，是否要切换到LSPDM-0327BP/H03？", Ui.Messages);
			Assert.Same(ps, f.ps);
			// The point count stays at model 44's value until the switch is accepted; afterwards
			// it reads 811.
			Assert.Equal(541, Prog<int>("iPointCount"));
			Answer(other, t => t.Contains("是否要切换") ? DialogResult.OK : DialogResult.No);
			Ui.Call(f, "tsmOpen_Click");
			Assert.Equal(15107, f.ps.iDeviceType);
			Assert.Equal(15107, f.iDeviceType);
			Assert.Equal(811, Prog<int>("iPointCount"));
			Assert.Equal(3000, Prog<double>("dLaserZone1Distance"));
			Assert.Equal(z1, Zone(f, 0, 0));
			Assert.Equal("当前设备类型：PRIVITIA-0327BP/H03-C", Ui.Get<Label>(f, "label7").Text);
			Ui.Close(f);
		}

		[Fact]
		public void ExportThenImportBringsBackTheOutlines()
		{
			frmMain f = Draw(44);
			PointF[] z1 = Zone(f, 0, 0), z2 = Zone(f, 1, 1);
			string xml = FileOf("zones.xml");
			Answer(xml);
			Ui.Call(f, "tsbExport_Click");
			Assert.True(File.Exists(xml));
			System.Data.DataSet ds = new System.Data.DataSet();
			ds.ReadXml(xml);
			Assert.Equal("44", ds.Tables["DeviceType"].Rows[0]["iDeviceType"]);
			Assert.Equal(4, ds.Tables["Zone Group 1 protective zone"].Rows.Count);
			Assert.Equal(4, ds.Tables["Zone Group 2 warning zone 1"].Rows.Count);
			// The answerer from the export is still installed, so 新建项目's boxes get OK and the
			// import dialog is given zones.xml.
			Ui.Call(f, "tsmNew_Click");
			Ui.Call(f, "tsbImport_Click");
			Assert.Equal(z1, Zone(f, 0, 0));
			Assert.Equal(z2, Zone(f, 1, 1));
			// Groups 2 and 3 get no protective zone, so import restores only the outlines that
			// were exported.
			Assert.Equal(0, Count(Zone(f, 1, 0)) + Count(Zone(f, 2, 0)));
			Assert.DoesNotContain("导入异常！", Ui.Messages);
			// A file that cannot be written is reported, and the export dialog closes.
			Answer("/proc/zones.xml");
			Ui.Call(f, "tsbExport_Click");
			Assert.Contains(Ui.Messages, m => m.Contains("/proc/zones.xml"));
			Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), d => d is frmExport);
			Ui.Close(f);
		}

		[Fact]
		public void ImportRefusesABrokenFileAndAsksBeforeSwitchingModel()
		{
			frmMain f = Draw(60);
			PointF[] z1 = Zone(f, 0, 0);
			string xml = FileOf("m60.xml");
			Answer(xml);
			Ui.Call(f, "tsbExport_Click");
			Assert.True(File.Exists(xml));
			Ui.Close(f);
			string broken = FileOf("broken.xml");
			// The XML is cut off after an opening tag, so the read fails.
			File.WriteAllText(broken, "<NewDataSet><DeviceType>");
			f = Draw(44);
			ProjectSerialize ps = f.ps;
			Answer(broken);
			Ui.Call(f, "tsbImport_Click");
			Assert.Equal("导入异常！", Ui.Messages[Ui.Messages.Count - 1]);
			// Cancel on the model question leaves the project object unchanged.
			Answer(xml, t => DialogResult.Cancel);
			Ui.Call(f, "tsbImport_Click");
			Assert.Contains("当前设备类型：PRIVITIA-0227BP/M05-C，是否导入PRIVITIA-0327BP/M05类型边界并改变设备类型？", Ui.Messages);
			Assert.Same(ps, f.ps);
			Answer(xml);
			Ui.Call(f, "tsbImport_Click");
			Assert.Equal(60, f.ps.iDeviceType);
			Assert.Equal(300, Prog<double>("dLaserZone1Distance"));
			Assert.Equal(z1, Zone(f, 0, 0));
			Ui.Close(f);
		}

		[Fact]
		public void OverviewListsTheSettingsAndTheGroups()
		{
			frmMain f = Draw(44);
			string info = null;
			ListViewItem g1 = null, g2 = null, g3 = null;
			// The overview dialog is read from its controls while it is open, and OK then closes
			// it.
			Ui.Answer = d =>
			{
				ListView lv = Ui.Get<ListView>(d, "lvFieldSets");
				info = Ui.Get<Label>(d, "lblInfo").Text;
				g1 = lv.Items[0]; g2 = lv.Items[1]; g3 = lv.Items[2];
				return DialogResult.OK;
			};
			Ui.Call(f, "tsmPreview_Click");
			Assert.Equal("设备型号：LSPDM-0227BP/M05\n扫描次数：5\n复位方式：自动复位\n外部设备监控（EDM）：启动", info);
			// The last three columns are zone counts: group 1 has 4 protective corners and group 2
			// has 4 warning-zone-1 corners.
			Assert.Equal(new[] { "区域组一", "是", "X", "X", "X", "X", "4", "0", "0" }, Texts(g1));
			Assert.Equal(new[] { "区域组二", "是", "X", "X", "X", "X", "0", "4", "0" }, Texts(g2));
			Assert.Equal(new[] { "区域组三", "否", "-", "-", "-", "-", "0", "0", "0" }, Texts(g3));
			Ui.Close(f);
		}

		static string[] Texts(ListViewItem it)
		{
			// The first sub-item is the group name itself, so the arrays compared above start with
			// 区域组一 and so on.
			string[] s = new string[it.SubItems.Count];
			for (int i = 0; i < s.Length; i++) s[i] = it.SubItems[i].Text;
			return s;
		}

		[Fact]
		public void LeavingWithUnsavedChangesAsksAndCancelKeepsTheWindow()
		{
			frmMain f = Draw(44);
			// Cancel on the exit question must leave the window open and visible.
			Answer(null, t => DialogResult.Cancel);
			Ui.Call(f, "退出ToolStripMenuItem_Click");
			Assert.Equal("当前编辑没有保存，是否不保存退出！", Ui.Messages[Ui.Messages.Count - 1]);
			Assert.False(f.IsDisposed);
			Assert.True(f.Visible);
			// With OK as the answer, tsbClose goes through the same question and the form is
			// disposed.
			Answer(null);
			Ui.Call(f, "tsbClose_Click");
			Assert.True(f.IsDisposed);
		}
	}
}
