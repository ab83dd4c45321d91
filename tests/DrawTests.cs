using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PRIVITIA.Tests
{
	// Drawing and editing zones on picMain (model 44: protective 200, warning 1 1000, warning 2 3000;
	// 4 units a pixel at the start scale), zone groups, view and settings.
	public class DrawTests
	{
		// A mouse event at angle a (degrees, counter-clockwise from the right) and r pixels from the sensor.
		static MouseEventArgs At(frmMain f, double a, double r, MouseButtons b = MouseButtons.Left)
		{
			float cx = Ui.Get<float>(f, "iCenterX"), cy = Ui.Get<float>(f, "iCenterY");
			return new MouseEventArgs(b, 1, (int)Math.Round(cx + r * Math.Cos(a * Math.PI / 180)), (int)Math.Round(cy - r * Math.Sin(a * Math.PI / 180)), 0);
		}
		static MouseEventArgs Px(float x, float y, MouseButtons b = MouseButtons.Left) { return new MouseEventArgs(b, 1, (int)Math.Round(x), (int)Math.Round(y), 0); }
		static void Mouse(frmMain f, string what, MouseEventArgs e) { Ui.Call(f, "picMain_Mouse" + what, f.picMain, e); }
		// A person's drag: press, move through the points, release at the last.
		static void Drag(frmMain f, params MouseEventArgs[] es)
		{
			Mouse(f, "Down", es[0]);
			foreach (MouseEventArgs e in es) Mouse(f, "Move", e);
			Mouse(f, "Up", es[es.Length - 1]);
		}
		static void Line(frmMain f, MouseEventArgs a, MouseEventArgs b)
		{
			Mouse(f, "Down", a); Mouse(f, "Up", a);
			Mouse(f, "Move", new MouseEventArgs(MouseButtons.None, 0, b.X, b.Y, 0));
			Mouse(f, "Down", b); Mouse(f, "Up", b);
		}
		static PointF[] Zone(frmMain f, int z)
		{
			FieldSet fs = f.fsCurrent;
			return z == 0 ? fs.pfProtectZone1 : z == 1 ? fs.pfProtectZone2 : fs.pfProtectZone3;
		}
		static double R(PointF p) { return Math.Sqrt(p.X * p.X + p.Y * p.Y); }
		static int Count(PointF[] ps) { int n = 0; foreach (PointF p in ps) if (!p.IsEmpty) n++; return n; }
		static T C<T>(Form f, string name) { return Ui.Get<T>(f, name); }
		// Works in an open dialog from its own message loop (so its message boxes are answered), then presses OK.
		static DialogResult During(Form d, Action work)
		{
			d.BeginInvoke((Action)(() =>
			{
				d.Tag = "answered";
				try { work(); } finally { d.DialogResult = DialogResult.OK; }
			}));
			return DialogResult.None;
		}

		[Fact]
		public void ToolsDrawIntoTheSelectedZoneWithinItsLimit()
		{
			frmMain f = Ui.Open(44);
			// 直线 in 防区一: two clicks at 0° (160) and 90° (400, beyond the protective 200).
			Ui.Call(f, "tsbLine_Click");
			Line(f, At(f, 0, 40), At(f, 90, 100));
			PointF[] z = Zone(f, 0);
			Assert.Equal(new PointF(160, 0), z[90]);
			Assert.Equal(200, R(z[270]), 1);
			Assert.Equal(2, Count(z));
			// 扇区 in 防区二: from 0° to 45°, dragged out to 1600, kept at the warning-1 limit 1000.
			Ui.Call(f, "tsbAlarmField_Click");
			Ui.Call(f, "tsbPie_Click");
			Drag(f, At(f, 0, 100), At(f, 20, 400), At(f, 45, 400));
			z = Zone(f, 1);
			Assert.Equal(91, Count(z));
			for (int i = 90; i <= 180; i++) Assert.Equal(1000, R(z[i]), 0);
			// 区域切换 to 防区三; 自由画 from 100° out to 3200 (limit 3000) up to 120°.
			Ui.Call(f, "tsbChange_Click");
			Assert.Equal("告警区2", C<ToolStripStatusLabel>(f, "tsslField").Text);
			Ui.Call(f, "tsbFreehand_Click");
			Drag(f, At(f, 100, 60), At(f, 105, 800), At(f, 110, 800), At(f, 120, 800));
			z = Zone(f, 2);
			Assert.InRange(R(Array.Find(z, p => !p.IsEmpty)), 238, 242);
			Assert.Equal(3000, R(z[330]), 0);
			Assert.Equal(4, Count(z));
			Assert.Equal(2, Count(Zone(f, 0)));
			Assert.Equal(3, C<ArrayList>(f, "alEdit1").Count);
			Assert.Equal(f.fsCurrent.pfProtectZone3, ((FieldSet)C<ProjectSerialize>(f, "ps").alFieldSets[0]).pfProtectZone3);
			Ui.Call(f, "tsbChange_Click");
			Assert.Equal(0, f.iFieldSelected);
			Ui.Call(f, "tsbProtectZone3_Click");
			Assert.Equal(2, f.iFieldSelected);
			Ui.Close(f);
		}

		[Fact]
		public void RectangleReplacesTheZoneWithItsFourCorners()
		{
			frmMain f = Ui.Open(44);
			Ui.Call(f, "tsbAlarmField_Click");
			Ui.Call(f, "tsbLine_Click");
			Line(f, At(f, 200, 40), At(f, 220, 40));
			Ui.Answer = d =>
			{
				if (d is frmRectangle r) { r.txtLength.Text = "300"; r.txtLeft.Text = "100"; r.txtRight.Text = "200"; }
				return DialogResult.OK;
			};
			Ui.Call(f, "tsbRectangle_Click");
			PointF[] z = Zone(f, 1);
			Assert.Equal(4, Count(z));
			Assert.Equal(new PointF(200, 0), z[90]);
			Assert.Equal(new PointF(-100, 0), z[450]);
			Assert.Equal(Math.Sqrt(200 * 200 + 300 * 300), R(z[(int)((Math.Atan2(300, 200) * 180 / Math.PI + 45) / 0.5 + 0.5)]), 0);
			Assert.Equal(Math.Sqrt(100 * 100 + 300 * 300), R(z[(int)((Math.Atan2(300, -100) * 180 / Math.PI + 45) / 0.5 + 0.5)]), 0);
			Assert.Equal(2, C<ArrayList>(f, "alEdit1").Count);
			Ui.Close(f);
		}

		[Fact]
		public void SelectionIsCopiedPastedWithinTheLimitMovedAndDeleted()
		{
			frmMain f = Ui.Open(44);
			float cx = Ui.Get<float>(f, "iCenterX"), cy = Ui.Get<float>(f, "iCenterY");
			Ui.Call(f, "tsbAlarmField_Click");
			Ui.Call(f, "tsbPie_Click");
			Drag(f, At(f, 0, 200), At(f, 10, 200));
			// 选择: a rubber band around the 21 points of the arc (800 from the sensor).
			Ui.Call(f, "tsbSelect_Click");
			Drag(f, Px(cx + 190, cy + 5), Px(cx + 210, cy - 40));
			Assert.Equal(21, C<ArrayList>(f, "alSelected").Count);
			// A box pulled left of its corner and back to the right keeps that corner.
			Drag(f, Px(cx + 190, cy + 5), Px(cx + 150, cy + 5), Px(cx + 210, cy - 40));
			Assert.Equal(21, C<ArrayList>(f, "alSelected").Count);
			Assert.True(C<ToolStripButton>(f, "tsbCopy").Enabled);
			// 复制, move the view a grid right, 粘贴 into 防区三 (same place) and 防区一 (at its limit 200).
			Ui.Call(f, "tsbCopy_Click");
			Ui.Call(f, "btRight_Click");
			cx += 50;
			Ui.Call(f, "tsbProtectZone3_Click");
			Ui.Call(f, "tsbPaste_Click");
			for (int i = 90; i <= 110; i++) Assert.Equal(Zone(f, 1)[i], Zone(f, 2)[i]);
			Ui.Call(f, "tsbProtectField_Click");
			Ui.Call(f, "tsbPaste_Click");
			PointF[] z = Zone(f, 0);
			Assert.Equal(21, Count(z));
			for (int i = 90; i <= 110; i++) Assert.Equal(200, R(z[i]), 0);
			// 删除 the points selected between 0° and 4.5°.
			Drag(f, Px(cx + 45, cy + 5), Px(cx + 55, cy - 4));
			Assert.Equal(10, C<ArrayList>(f, "alSelected").Count);
			Ui.Call(f, "tsbDelete_Click");
			Assert.Equal(11, Count(Zone(f, 0)));
			Assert.True(Zone(f, 0)[95].IsEmpty);
			Assert.Equal(21, Count(Zone(f, 1)));
			// In 防区三 a point dragged by the mouse follows it (from 170° to 160°, 240 out).
			Ui.Call(f, "tsbProtectZone3_Click");
			Ui.Call(f, "tsbLine_Click");
			Line(f, At(f, 150, 40), At(f, 170, 40));
			Ui.Call(f, "tsbSelect_Click");
			Drag(f, At(f, 170, 40), At(f, 165, 50), At(f, 160, 60));
			Assert.True(Zone(f, 2)[430].IsEmpty);
			Assert.InRange(R(Array.FindLast(Zone(f, 2), q => !q.IsEmpty)), 237, 243);
			Assert.Equal(23, Count(Zone(f, 2)));
			Ui.Close(f);
		}

		[Fact]
		public void UndoRedoWalkTheGroupsHistoryAndClearEmptiesTheGroup()
		{
			frmMain f = Ui.Open(44);
			Ui.Call(f, "tsbLine_Click");
			Line(f, At(f, 0, 40), At(f, 90, 40));
			Line(f, At(f, 180, 40), At(f, 135, 40));
			Assert.Equal(4, Count(Zone(f, 0)));
			Ui.Call(f, "tsbUndo_Click");
			Assert.Equal(2, Count(Zone(f, 0)));
			Ui.Call(f, "tsbUndo_Click");
			Assert.Equal(0, Count(Zone(f, 0)));
			Assert.False(C<ToolStripButton>(f, "tsbUndo").Enabled);
			Ui.Call(f, "tsbRedo_Click");
			Ui.Call(f, "tsbRedo_Click");
			Assert.Equal(4, Count(Zone(f, 0)));
			Assert.Equal(4, Count(C<PointF[]>(f, "pProtectField")));
			Assert.False(C<ToolStripButton>(f, "tsbRedo").Enabled);
			// A new edit after an undo drops the undone step.
			Ui.Call(f, "tsbUndo_Click");
			Line(f, At(f, 30, 40), At(f, 60, 40));
			Assert.Equal(2, C<ArrayList>(f, "alEdit1").Count);
			Assert.False(C<ToolStripButton>(f, "tsbRedo").Enabled);
			// 清除 empties the group and its history.
			Ui.Call(f, "btClear1_Click");
			Assert.Equal(0, Count(Zone(f, 0)));
			Assert.Equal(0, Count(((FieldSet)C<ProjectSerialize>(f, "ps").alFieldSets[0]).pfProtectZone1));
			Assert.False(C<ToolStripButton>(f, "tsbUndo").Enabled);
			// In group 5 a delete is one step too: undo brings the deleted point back.
			C<CheckBox>(f, "ckbCase5").Checked = true;
			Ui.Call(f, "ckbCase5_Click");
			Ui.Call(f, "picView5_Click");
			Assert.Equal(4, f.iCurrentFieldSet);
			Ui.Call(f, "tsbLine_Click");
			Line(f, At(f, 0, 40), At(f, 90, 40));
			Ui.Call(f, "tsbSelect_Click");
			PointF p = C<PointF[]>(f, "pProtectField")[90];
			Drag(f, Px(p.X - 5, p.Y - 5), Px(p.X + 5, p.Y + 5));
			Ui.Call(f, "tsbDelete_Click");
			Assert.Equal(1, Count(Zone(f, 0)));
			Ui.Call(f, "tsbUndo_Click");
			Assert.Equal(2, Count(Zone(f, 0)));
			Ui.Close(f);
		}

		[Fact]
		public void EditDialogAddsMovesDeletesUndoesSortsAndRefusesRadiiOutOfRange()
		{
			frmMain f = Ui.Open(44);
			Ui.Call(f, "tsbLine_Click");
			Line(f, At(f, 0, 40), At(f, 90, 30));
			string rows = null, sorted = null;
			bool redo = true;
			Ui.Answer = d => d is frmEdit ? During(d, () =>
			{
				ListView lv = C<ListView>(d, "lvPoints");
				TextBox x = C<TextBox>(d, "txtX"), y = C<TextBox>(d, "txtY"), r = C<TextBox>(d, "txtR"), a = C<TextBox>(d, "txtAgl");
				Func<string, ListViewItem> row = id => { foreach (ListViewItem li in lv.Items) if (li.Text == id) return li; return null; };
				rows = lv.Items.Count + ";";
				// 增加 at (1,1), (300,0) (refused) and (-100,0).
				foreach (string sx in new[] { "1", "300", "-100" })
				{
					Ui.Call(d, "tsbAdd_Click");
					x.Text = sx; y.Text = sx == "1" ? "1" : "0";
					Ui.Call(d, "btSave_Click");
					rows += lv.Items.Count + ";";
				}
				// 撤销 that point and save it again: nothing is left to 恢复.
				Ui.Call(d, "toolStripButton1_Click");
				Ui.Call(d, "tsbAdd_Click");
				x.Text = "-100"; y.Text = "0";
				Ui.Call(d, "btSave_Click");
				redo = C<ToolStripButton>(d, "toolStripButton2").Enabled;
				// Move (0,120) up by 1 with Y+; move the point at 0° to 10°, radius 150 (then 201: refused).
				row("270").Selected = true;
				Ui.Call(d, "btAddY_Click");
				Ui.Call(d, "btSave_Click");
				row("90").Selected = true;
				C<TabControl>(d, "tabControl1").SelectedIndex = 1;
				foreach (string sr in new[] { "150", "201" })
				{
					r.Text = sr; a.Text = "10";
					Ui.Call(d, "txtR_KeyPress", r, new KeyPressEventArgs('0'));
					Ui.Call(d, "btSave_Click");
				}
				// 删除 the added point, undo, redo.
				row("450").Selected = true;
				Ui.Call(d, "tsbDelete_Click");
				rows += lv.Items.Count + ";";
				Ui.Call(d, "toolStripButton1_Click");
				rows += lv.Items.Count + ";";
				Ui.Call(d, "toolStripButton2_Click");
				rows += lv.Items.Count;
				// Sorting by the radius column.
				Ui.Call(d, "lvPoints_ColumnClick", lv, new ColumnClickEventArgs(3));
				foreach (ListViewItem li in lv.Items) sorted += li.Text + ";";
				C<Button>(d, "btExit").PerformClick();
			}) : Ui.DefaultAnswer(d);
			Ui.Call(f, "tsbEdit_Click");
			Assert.Equal("2;2;2;3;2;3;2", rows);
			Assert.False(redo);
			Assert.Equal(new[] { "边界距离必须大于5CM！", "坐标输入超出范围请重新输入", "坐标输入错误，请重新输入!" }, Ui.Messages.GetRange(1, 3));
			Assert.Equal("270;110;", sorted);
			PointF[] z = Zone(f, 0);
			Assert.Equal(2, Count(z));
			Assert.Equal(121, R(z[270]), 1);
			Assert.Equal(150, R(z[110]), 1);
			Assert.Equal(2, Count(C<PointF[]>(f, "pProtectField")));
			// The dialog's steps join the group's history.
			Ui.Call(f, "tsbUndo_Click");
			Assert.Equal(3, Count(Zone(f, 0)));
			Ui.Close(f);
		}

		[Fact]
		public void ViewCommandsChangeScaleCentreRotationPointMarksAndPanels()
		{
			frmMain f = Ui.Open(44);
			float cx = Ui.Get<float>(f, "iCenterX"), cy = Ui.Get<float>(f, "iCenterY");
			Ui.Call(f, "tsbLine_Click");
			Line(f, At(f, 0, 40), At(f, 90, 40));
			Func<PointF> p = () => C<PointF[]>(f, "pProtectField")[90];
			Func<PointF> c = () => new PointF(Ui.Get<float>(f, "iCenterX"), Ui.Get<float>(f, "iCenterY"));
			// 放大 / 缩小 / wheel: 160 from the sensor is 80, 40 and 20 pixels.
			Ui.Call(f, "tsbZoomout_Click");
			Assert.Equal(cx + 80, p().X, 1);
			Ui.Call(f, "tsbZoomin_Click");
			Assert.Equal(cx + 40, p().X, 1);
			Ui.Call(f, "picMain_MouseWheel", f.picMain, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
			Assert.Equal(cx + 20, p().X, 1);
			Ui.Call(f, "picMain_MouseWheel", f.picMain, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
			Assert.Equal(cx + 40, p().X, 1);
			// 移动: a drag by (30,10) moves the centre and the points with it; the arrows step a grid (50).
			Ui.Call(f, "tsbMove_Click");
			Drag(f, Px(100, 100), Px(130, 110));
			Assert.Equal(new PointF(cx + 30, cy + 10), c());
			Ui.Call(f, "btRight_Click");
			Ui.Call(f, "btDown_Click");
			Assert.Equal(new PointF(cx + 80, cy + 60), c());
			Ui.Call(f, "btLeft_Click");
			Ui.Call(f, "btUp_Click");
			Assert.Equal(new PointF(cx + 30, cy + 10), c());
			Assert.Equal(new PointF(cx + 70, cy + 10), p());
			// Down stops at the maximum distance (10000 above the top edge).
			for (int i = 0; i < 60 && !Ui.Messages.Contains("到达最大边界！"); i++) Ui.Call(f, "btDown_Click");
			float top = c().Y;
			Ui.Call(f, "btDown_Click");
			Assert.Equal(top, c().Y);
			Assert.InRange((top + 50) * 4, 10000, 10200);
			// Right steps a grid at most and stops with -10000 at the left edge.
			for (int i = 0; i < 80; i++)
			{
				float x = c().X;
				Ui.Call(f, "btRight_Click");
				Assert.InRange(c().X - x, 0, 50);
			}
			Assert.Equal(2500, c().X, 1);
			// 全显: the origin goes back and the scale fits the zone (grid 25, 160 is 320 pixels).
			Ui.Call(f, "tsbShowAll_Click");
			Assert.Equal(new PointF(cx, cy), c());
			Assert.Equal(25, C<ProjectSerialize>(f, "ps").iGridWidthReal);
			Assert.Equal(cx + 320, p().X, 1);
			// 显示所有点 / 显示用户定义点 / 不显示点
			Ui.Call(f, "tsbAllPoints_Click");
			Assert.Equal(181, Count(C<PointF[]>(f, "pProtectAll")));
			Assert.Equal(2, C<int>(f, "iShowAllPoints"));
			Ui.Call(f, "tsbUserDefined_Click");
			Assert.Equal(1, C<int>(f, "iShowAllPoints"));
			Ui.Call(f, "tsbNoPoint_Click");
			Assert.Equal(0, C<int>(f, "iShowAllPoints"));
			Assert.True(C<ToolStripButton>(f, "tsbNoPoint").Checked && !C<ToolStripButton>(f, "tsbAllPoints").Checked);
			// 设置 90°: the sensor moves to the left edge and 0° points down; physics stay.
			Ui.Answer = d => { if (d is frmSetup) C<ComboBox>(d, "cmbRotation").SelectedIndex = 1; return DialogResult.OK; };
			Ui.Call(f, "tsbSetting_Click");
			Assert.Equal(new PointF(200, f.picMain.Height / 2), c());
			Assert.Equal(new PointF(200, f.picMain.Height / 2 + 320), p());
			Assert.Equal(new PointF(160, 0), Zone(f, 0)[90]);
			// Panels, and the tree and tabs following each other.
			bool info = C<Panel>(f, "panelDevice").Visible, status = C<StatusStrip>(f, "statusSystem").Visible;
			SplitContainer sc = C<SplitContainer>(f, "splitContainer1");
			bool tree = sc.Panel1Collapsed;
			Ui.Call(f, "tsbInfor_Click");
			Ui.Call(f, "tsbTreeview_Click");
			Ui.Call(f, "tsbStatus_Click");
			Assert.Equal(!info, C<Panel>(f, "panelDevice").Visible);
			Assert.Equal(!tree, sc.Panel1Collapsed);
			Assert.Equal(!status, C<StatusStrip>(f, "statusSystem").Visible);
			TreeView tv = C<TreeView>(f, "treeView");
			TabControl tabs = C<TabControl>(f, "tabControl1");
			tv.SelectedNode = tv.Nodes[0].Nodes[0].Nodes[3];
			Assert.Equal(3, tabs.SelectedIndex);
			tabs.SelectedIndex = 2;
			Assert.Equal("区域组选择", tv.SelectedNode.Text);
			// 全显, 放大 and 缩小 while a line in 防区三 waits for its second point (its link runs to the sensor).
			Ui.Call(f, "tsbProtectZone3_Click");
			Ui.Call(f, "tsbLine_Click");
			Mouse(f, "Down", At(f, 0, 200));
			Mouse(f, "Up", At(f, 0, 200));
			Mouse(f, "Move", At(f, 10, 200, MouseButtons.None));
			Ui.Call(f, "tsbShowAll_Click");
			Assert.DoesNotContain("全部显示出现错误!", Ui.Messages);
			Assert.Equal(c(), C<PointF>(f, "pNext"));
			// 缩小 stops at a 500 grid, 放大 at 5.
			for (int i = 0; i < 8; i++) Ui.Call(f, "tsbZoomin_Click");
			Assert.Equal(500, C<ProjectSerialize>(f, "ps").iGridWidthReal);
			for (int i = 0; i < 10; i++) Ui.Call(f, "tsbZoomout_Click");
			Assert.Equal(5, C<ProjectSerialize>(f, "ps").iGridWidthReal);
			Ui.Close(f);
		}

		[Fact]
		public void GroupsEnableTheirInputsAndPreviewsShowAndSwitchTheCurrentGroup()
		{
			frmMain f = Ui.Open(44);
			ProjectSerialize ps = C<ProjectSerialize>(f, "ps");
			C<CheckBox>(f, "ckbCase2").Checked = true;
			Ui.Call(f, "ckbCase2_Click");
			for (int z = 1; z <= 4; z++) Assert.True(C<ComboBox>(f, "cmbC2z" + z).Enabled);
			Assert.True(C<PictureBox>(f, "picView2").Enabled);
			Assert.True(ps.caseset[1].bEnabled);
			Assert.Equal(3, ps.caseset[1].bZ2);
			C<ComboBox>(f, "cmbC2z3").SelectedIndex = 0;
			Assert.Equal(1, ps.caseset[1].bZ3);
			// Group 1 gets a line, group 2 (made current by its preview) a rectangle 190 long, 60 wide.
			Ui.Call(f, "tsbLine_Click");
			Line(f, At(f, 0, 40), At(f, 90, 40));
			Ui.Call(f, "picView2_Click");
			Assert.Equal(1, f.iCurrentFieldSet);
			Assert.Equal(0, Count(C<PointF[]>(f, "pProtectField")));
			Ui.Answer = d =>
			{
				if (d is frmRectangle r) { r.txtLength.Text = "190"; r.txtLeft.Text = "30"; r.txtRight.Text = "30"; }
				return DialogResult.OK;
			};
			Ui.Call(f, "tsbRectangle_Click");
			Assert.Equal(4, Count(((FieldSet)ps.alFieldSets[1]).pfProtectZone1));
			// The preview draws the group inside its box: filled near the origin, blank at the top.
			PictureBox pv = C<PictureBox>(f, "picView2");
			using (Bitmap b = new Bitmap(pv.Width, pv.Height))
			{
				using (Graphics g = Graphics.FromImage(b))
				{
					g.Clear(Color.White);
					Ui.Call(f, "picView2_Paint", pv, new PaintEventArgs(g, pv.ClientRectangle));
				}
				Assert.NotEqual(Color.White.ToArgb(), b.GetPixel(pv.Width / 2 + 4, pv.Height - 30).ToArgb());
				Assert.Equal(Color.White.ToArgb(), b.GetPixel(pv.Width / 2 + 4, 3).ToArgb());
			}
			Ui.Call(f, "picView1_Click");
			Assert.Equal(0, f.iCurrentFieldSet);
			Assert.Equal(2, Count(C<PointF[]>(f, "pProtectField")));
			C<CheckBox>(f, "ckbCase2").Checked = false;
			Ui.Call(f, "ckbCase2_Click");
			Assert.False(C<ComboBox>(f, "cmbC2z1").Enabled || C<PictureBox>(f, "picView2").Enabled || ps.caseset[1].bEnabled);
			Assert.Equal(0, ps.caseset[1].bZ3);
			Ui.Close(f);
		}

		[Fact]
		public void ScanTimesRestartModeAndExternalMonitoringAreKeptInTheProject()
		{
			frmMain f = Ui.Open(44);
			C<ComboBox>(f, "cmbScanTimes").SelectedIndex = 3;
			C<RadioButton>(f, "rbRestart2").Checked = true;
			C<CheckBox>(f, "ckbExternalActive").Checked = true;
			Assert.Equal("200", C<TextBox>(f, "textBox1").Text);
			string file = System.IO.Path.GetTempFileName();
			Ui.Set(f, "strfile", file);
			Ui.Call(f, "tsmImport_Click");
			ProjectSerialize saved;
			using (System.IO.FileStream fs = System.IO.File.OpenRead(file))
				saved = (ProjectSerialize)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(fs);
			System.IO.File.Delete(file);
			Assert.Equal(5, saved.resolution.iScanTtimes);
			Assert.Equal(2, saved.restart.RestartLocal);
			Assert.True(saved.restart.bExternalMonitorActive);
			C<RadioButton>(f, "rbRestart1").Checked = true;
			C<CheckBox>(f, "ckbExternalActive").Checked = false;
			ProjectSerialize ps = C<ProjectSerialize>(f, "ps");
			Assert.Equal(1, ps.restart.RestartLocal);
			Assert.False(ps.restart.bExternalMonitorActive);
			Ui.Close(f);
		}
	}
}
