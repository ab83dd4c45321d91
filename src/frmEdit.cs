/*
 * Dialog for listing, adding, moving and deleting the boundary points of one field. Each point
 * lives in a fixed angular slot of ptPhysics and ptScreen, and an empty PointF marks a free slot.
 * Slot i stands for the angle i * Program.dAngleResolution - 45 degrees, so every entered
 * coordinate is snapped onto a slot angle at the same radius before it is stored. The list view
 * mirrors the non-empty slots: the row text holds the slot index and the Tag holds the screen
 * point. btSave_Click and tsbDelete_Click change the arrays and push a snapshot of the three field
 * arrays onto alEdit, which the undo and redo toolbar buttons walk to rebuild the arrays and the
 * list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PRIVITIA
{
	/// <summary>
	/// Edits the points of the field selected in the owning frmMain, whose PhysicsToScreen,
	/// ScreenToPhysics, alSelected and picMain it uses to convert, highlight and redraw points.
	/// </summary>
	public class frmEdit : System.Windows.Forms.Form
	{

		/// <summary>
		/// Indexed by angular slot rather than by insertion order; the constructor replaces this
		/// initial array with the caller's array, so writes by slot land in that array.
		/// </summary>
		public System.Drawing.PointF[] ptPhysics = new PointF[Program.iPointCount];
		public System.Drawing.PointF[] ptScreen = new PointF[Program.iPointCount];
		/// <summary>
		/// Baseline copies of the non-empty slots taken in frmEdit_Load; undo restores these when
		/// it steps back past the first recorded snapshot.
		/// </summary>
		public System.Drawing.PointF[] ptpOrigin = new PointF[Program.iPointCount];
		public System.Drawing.PointF[] ptsOrigin = new PointF[Program.iPointCount];
		/// <summary>
		/// Set to false by the nudge buttons, tsbAdd_Click and typing, and back to true by
		/// selection changes and by a completed save; btSave_Click does nothing while it is true.
		/// </summary>
		public bool bSaved = true;//当前编辑状态是否已保存
		public bool bEdited;//当前物理坐标是否已修改
		private frmMain frmParent;
		/// <summary>
		/// Set only by typing into one of the four text boxes; tabControl1_SelectedIndexChanged
		/// converts the typed values to the other tab only while it is true.
		/// </summary>
		public bool bEdit;
		/// <summary>
		/// Undo history of frmMain.EditStep snapshots, one per save or delete; entries after
		/// iCurstep are redo steps and are dropped when a new change is recorded.
		/// </summary>
		public ArrayList alEdit = new ArrayList();
		/// <summary>
		/// Index in alEdit of the snapshot now shown; -1 means the state loaded in frmEdit_Load,
		/// which is the starting value of an int field.
		/// </summary>
		public int iCurstep;
		/// <summary>
		/// Last snapshot built or restored; each save or delete allocates a new one before adding
		/// it to alEdit.
		/// </summary>
		public frmMain.EditStep es;

		private int iDeviceType;
		private int iOperateMode;
		private int iFieldSelected;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsbAdd;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ListView lvPoints;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btExit;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btSubY;
		private System.Windows.Forms.Button btAddY;
		private System.Windows.Forms.Button btSubX;
		private System.Windows.Forms.Button btAddX;
		private System.Windows.Forms.TextBox txtY;
		private System.Windows.Forms.TextBox txtX;
		private System.Windows.Forms.Button btSave;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.ColumnHeader columnHeader0;
		private System.Windows.Forms.ToolStripButton tsbDelete;
		private System.Windows.Forms.ToolStripButton tsbExit;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btSubR;
		private System.Windows.Forms.Button btAddR;
		private System.Windows.Forms.Button btSubAgl;
		private System.Windows.Forms.Button btAddAgl;
		private System.Windows.Forms.TextBox txtR;
		private System.Windows.Forms.TextBox txtAgl;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		/// <summary>
		/// The ref arrays are stored as field references, not copied, so later writes to
		/// ptPhysics[i] and ptScreen[i] change the caller's arrays. The field-selection index
		/// copied here chooses the distance limit and the undo array.
		/// </summary>
		public frmEdit(ref PointF[] ptP, ref PointF[] ptS, frmMain Parent)
		{

			//
			// Windows 窗体设计器支持所必需的
			InitializeComponent();

			frmParent = Parent;
			ptPhysics = ptP;
			ptScreen = ptS;
			iDeviceType = frmParent.iDeviceType;
			iOperateMode = frmParent.iOperateMode;
			iFieldSelected = frmParent.iFieldSelected;
		}

		/// <summary>
		/// Rebuilds the physical points only from the list rows, using each row's slot index as the
		/// array index and its rounded X and Y text. The field is given a new array, so slots
		/// without a row stay empty.
		/// </summary>
		private void btExit_Click(object sender, System.EventArgs e)
		{
			//将修改后的点同步到物理坐标中
			ptPhysics = new PointF[Program.iPointCount];
			for (int i = 0; i < lvPoints.Items.Count; i++)
			{
				ListViewItem li = lvPoints.Items[i];
				int iId = Convert.ToInt32(li.SubItems[0].Text);
				double x = Convert.ToDouble(li.SubItems[1].Text);
				double y = Convert.ToDouble(li.SubItems[2].Text);
				ptPhysics[iId].X = (float)x;
				ptPhysics[iId].Y = (float)y;
			}
			this.Close();
		}

		/// <summary>
		/// Captures the baseline for undo and fills one row per non-empty slot, with columns for
		/// slot index, X, Y, radius and slot angle.
		/// </summary>
		private void frmEdit_Load(object sender, System.EventArgs e)
		{
			for (int i = 0; i < Program.iPointCount; i++)
			{
				// A point exactly at (0,0) equals PointF.Empty and is treated as a free slot
				// throughout this form.
				if (ptPhysics[i] != PointF.Empty)
				{
					ptpOrigin[i] = ptPhysics[i];
					ptsOrigin[i] = ptScreen[i];
					ListViewItem li = new ListViewItem(i.ToString());
					li.SubItems.Add(Math.Round(ptPhysics[i].X, 2).ToString());
					li.SubItems.Add(Math.Round(ptPhysics[i].Y, 2).ToString());
					float R = (float)Math.Sqrt(Math.Pow(ptPhysics[i].X, 2) + Math.Pow(ptPhysics[i].Y, 2));
					li.SubItems.Add(Math.Round(R, 2).ToString());
					// The angle comes from the slot index, not from the stored coordinates; with a
					// resolution of 0.5, slot 90 shows -45 + 45 = 0.00.
					li.SubItems.Add(Math.Round((-45 + i * Program.dAngleResolution), 2).ToString("F2"));
					li.Tag = ptScreen[i];
					lvPoints.Items.Add(li);
				}
			}
			// Column 0 holds the slot index as text; how it is compared is decided by
			// ListViewItemComparer.
			lvPoints.ListViewItemSorter = new ListViewItemComparer(0);
			lvPoints.Sort();
			txtX.Text = "0";
			txtY.Text = "0";
			txtAgl.Text = "0";
			txtR.Text = "0";
			this.Cursor = Cursors.Arrow;
		}

		/// <summary>
		/// Keeps the text boxes and the main view's highlight in step with the list selection.
		/// Delete is enabled only for a single selected row, which tsbDelete_Click depends on when
		/// it reads SelectedItems[0].
		/// </summary>
		private void lvPoints_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			lvPoints.Cursor = Cursors.Arrow;
			// Choosing a row discards any pending input, so a later Save does nothing until the
			// values are edited again.
			bSaved = true;
			bEdit = false;
			if (lvPoints.SelectedItems.Count == 1)
			{
				tsbDelete.Enabled = true;
				tsbDelete.Image = PRIVITIA.Properties.Resources.删除;
				ListViewItem li = lvPoints.SelectedItems[0];
				txtX.Text = li.SubItems[1].Text;
				txtY.Text = li.SubItems[2].Text;
				txtR.Text = li.SubItems[3].Text;
				txtAgl.Text = li.SubItems[4].Text;
				//选中对应的点
				frmMain.Selectedpoint sdpt;
				sdpt = new frmMain.Selectedpoint();
				// The parent's selection is rebuilt from the rows' Tag screen points and slot ids,
				// and picMain is invalidated so the main view redraws the highlight.
				frmParent.alSelected.Clear();
				//记录所有选中的点
				for (int j = 0; j < lvPoints.SelectedItems.Count; j++)
				{
					sdpt.p = (PointF)lvPoints.SelectedItems[j].Tag;
					int iLid = 0;
					if (int.TryParse(lvPoints.SelectedItems[j].Text, out iLid))
					{
						sdpt.id = iLid;
						frmParent.alSelected.Add(sdpt);
					}
					else
					{
						MessageBox.Show("选中列表项错误！");
						return;
					}
				}

				frmParent.picMain.Invalidate();
			}
			else
			{
				tsbDelete.Enabled = false;
				tsbDelete.Image = PRIVITIA.Properties.Resources.删除禁;
			}
		}

		private void btAddX_Click(object sender, System.EventArgs e)
		{
			try
			{
				bEdit = false;
				bSaved = false;
				double dx = Convert.ToDouble(txtX.Text);
				double dy = Convert.ToDouble(txtY.Text);
				dx += 1;
				txtX.Text = dx.ToString("F2");
				double dr = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));
				// The angle shown is the slot angle from GetId, not the exact polar angle; for
				// example, (1,0) after the nudge gives 0 degrees, which lies in slot 45/resolution
				// and shows 0.00.
				double da = GetId(new PointF((float)dx, (float)dy)) * Program.dAngleResolution - 45;
				txtR.Text = Math.Round(dr, 2).ToString("F2");
				txtAgl.Text = Math.Round(da, 2).ToString("F2");
			}
			catch (Exception err)
			{
				MessageBox.Show("坐标值输入错误！");
			}
		}

		private void btSubX_Click(object sender, System.EventArgs e)
		{
			try
			{
				bEdit = false;
				bSaved = false;
				double dx = Convert.ToDouble(txtX.Text);
				double dy = Convert.ToDouble(txtY.Text);
				dx -= 1;
				txtX.Text = dx.ToString("F2");
				double dr = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));
				double da = GetId(new PointF((float)dx, (float)dy)) * Program.dAngleResolution - 45;
				txtR.Text = Math.Round(dr, 2).ToString("F2");
				txtAgl.Text = Math.Round(da, 2).ToString("F2");
			}
			catch (Exception err)
			{
				MessageBox.Show("坐标值输入错误！");
			}
		}

		private void btAddY_Click(object sender, System.EventArgs e)
		{
			try
			{
				bEdit = false;
				bSaved = false;
				double dx = Convert.ToDouble(txtX.Text);
				double dy = Convert.ToDouble(txtY.Text);
				dy += 1;
				txtY.Text = dy.ToString("F2");
				double dr = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));
				double da = GetId(new PointF((float)dx, (float)dy)) * Program.dAngleResolution - 45;
				txtR.Text = Math.Round(dr, 2).ToString("F2");
				txtAgl.Text = Math.Round(da, 2).ToString("F2");
			}
			catch (Exception err)
			{
				MessageBox.Show("坐标值输入错误！");
			}
		}

		private void btSubY_Click(object sender, System.EventArgs e)
		{
			try
			{
				bEdit = false;
				bSaved = false;
				double dx = Convert.ToDouble(txtX.Text);
				double dy = Convert.ToDouble(txtY.Text);
				dy -= 1;
				// Formats with the default ToString instead of "F2", so these boxes can show fewer
				// or more decimals than after the other nudge buttons.
				txtY.Text = dy.ToString();
				double dr = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));
				double da = GetId(new PointF((float)dx, (float)dy)) * Program.dAngleResolution - 45;
				txtR.Text = Math.Round(dr, 2).ToString();
				txtAgl.Text = Math.Round(da, 2).ToString();
			}
			catch (Exception err)
			{
				MessageBox.Show("坐标值输入错误！");
			}
		}

		/// <summary>
		/// Maps a physical point to its nearest slot index. Angles are folded into [-45, 315) so
		/// slot 0 starts at -45 degrees, then rounded to the nearest multiple of the resolution. A
		/// failure is reported and slot 0 is returned.
		/// </summary>
		private int GetId(PointF p)
		{
			try
			{
				int iId = 0;
				// Math.Atan2 gives radians in (-180, 180] degrees once converted; (0,0) gives 0.
				double dAgl = 180 * Math.Atan2(p.Y, p.X) / Math.PI;
				if (dAgl < 0)
					dAgl = dAgl + 360;
				// Folds the wedge [315, 360) back to [-45, 0); for example, (1,-1) gives -45,
				// becomes 315 and then -45 again, which is slot 0.
				if (dAgl >= 315)
					dAgl = dAgl - 360;
				// Truncates toward zero to get the lower slot; with a resolution of 0.5, (1,1)
				// gives 45 degrees, (45+45)/0.5 = slot 180.
				iId = (int)((dAgl + 45) / Program.dAngleResolution);
				// Rounds to the nearer slot: a remainder of more than half a step moves up one,
				// and a remainder of exactly half stays down.
				if (dAgl + 45 - iId * Program.dAngleResolution > Program.dAngleResolution / 2)
					iId++;

				// A point that rounds up to a full 360 degrees wraps to slot 0.
				if (iId >= 360 / Program.dAngleResolution)
					iId = 0;
				return iId;
			}
			catch (Exception err)
			{
				MessageBox.Show("坐标点角度计算错误！");
				return 0;
			}
		}

		/// <summary>
		/// Reverts the four boxes to the selected row's stored text; with no single selection
		/// nothing changes.
		/// </summary>
		private void btCancel_Click(object sender, System.EventArgs e)
		{
			if (lvPoints.SelectedItems.Count == 1)
			{
				ListViewItem li = lvPoints.SelectedItems[0];
				txtX.Text = li.SubItems[1].Text;
				txtY.Text = li.SubItems[2].Text;
				txtR.Text = li.SubItems[3].Text;
				txtAgl.Text = li.SubItems[4].Text;
			}
		}

		//确认修改并保存
		private void btSave_Click(object sender, System.EventArgs e)
		{
			// Guards against re-saving unchanged input, since each save appends an undo snapshot.
			if (bSaved)
				return;

			ListViewItem li;
			int iLocation = 0;
			PointF ptS = new PointF();
			//修改列表中的一项
			if (lvPoints.SelectedItems.Count == 1)
			{
				// One row is selected, so the point is moved: its old slot is cleared and the
				// snapped position is written to the new slot.
				double dId = 0;
				double dR, dX, dY;
				int iIndex;
				//输入坐标值
				if (tabControl1.SelectedIndex == 0)//以XY坐标输入
				{
					// In this branch dR holds X, dX holds Y and dY holds the radius; the same
					// names carry different meanings in the other branches.
					if (!double.TryParse(txtX.Text, out dR))
					{
						MessageBox.Show("X坐标输入错误，请重新输入！");
						txtX.Focus();
						return;
					}
					if (!double.TryParse(txtY.Text, out dX))
					{
						MessageBox.Show("Y坐标输入错误，请重新输入！");
						txtY.Focus();
						return;
					}
					// The distance from the origin decides both the minimum and the per-field
					// maximum checks.
					dY = Math.Sqrt(Math.Pow(dR, 2) + Math.Pow(dX, 2));
					if (dY < 5)
					{
						MessageBox.Show("边界距离必须大于5CM！");
						return;
					}
					// Field 0 and field 1 use their own distance limits, and any other value falls
					// through to the third limit.
					if (iFieldSelected == 0)
					{
						if (dY > Program.dLaserZone1Distance)
						{
							MessageBox.Show("坐标输入超出范围请重新输入");
							return;
						}
					}
					else if (iFieldSelected == 1)
					{
						if (dY > Program.dLaserZone2Distance)
						{
							MessageBox.Show("坐标输入超出范围请重新输入");
							return;
						}
					}
					else if (dY > Program.dLaserZone3Distance)
					{
						MessageBox.Show("坐标输入超出范围请重新输入");
						return;
					}

					// Snaps to a slot; slots above the last valid index (Program.iPointCount - 1)
					// are pushed to an end of the range below.
					iLocation = GetId(new PointF((float)dR, (float)dX));
					// Slots up to 315/resolution are set to the last index, and higher slots wrap
					// to slot 0.
					if (iLocation > Program.iPointCount - 1 && iLocation <= 360 / Program.dAngleResolution)
					{
						if (iLocation > Program.iPointCount - 1 && iLocation <= 315 / (Program.dAngleResolution))
						{
							dR = dY * Math.Cos(225 * Math.PI / 180);
							dX = dY * Math.Sin(225 * Math.PI / 180);
							iLocation = Program.iPointCount - 1;
						}
						else
						{
							dR = dY * Math.Cos(-45 * Math.PI / 180);
							dX = dY * Math.Sin(-45 * Math.PI / 180);
							iLocation = 0;
						}
						// The final coordinates are recomputed from the chosen slot angle, so they
						// replace the values set in either branch above.
						dR = dY * Math.Cos((iLocation * Program.dAngleResolution - 45) * Math.PI / 180);
						dX = dY * Math.Sin((iLocation * Program.dAngleResolution - 45) * Math.PI / 180);
					}
					else
					{
						// Places the point on the slot's exact angle at the entered radius; for
						// example, radius 10 in the slot for 0 degrees gives (10, 0).
						dR = dY * Math.Cos((iLocation * Program.dAngleResolution - 45) * Math.PI / 180);
						dX = dY * Math.Sin((iLocation * Program.dAngleResolution - 45) * Math.PI / 180);
					}
					txtX.Text = Math.Round(dR, 2).ToString("F2");
					txtY.Text = Math.Round(dX, 2).ToString("F2");
					txtR.Text = Math.Round(dY, 2).ToString("F2");
					txtAgl.Text = Math.Round(iLocation * Program.dAngleResolution - 45, 2).ToString("F2");
					// Clears the parent's highlight; ResetSelect sets it again after the save.
					frmParent.alSelected.Clear();
					li = lvPoints.SelectedItems[0];
					// The row text still holds the old slot index at this point; it is read before
					// the row is rewritten.
					double.TryParse(li.Text, out dId);
					li.SubItems[0].Text = iLocation.ToString();
					li.SubItems[1].Text = txtX.Text;
					li.SubItems[2].Text = txtY.Text;
					li.SubItems[3].Text = txtR.Text;
					li.SubItems[4].Text = Math.Round(iLocation * Program.dAngleResolution - 45, 2).ToString("F2");
					// The screen point comes from the parent's conversion of the snapped physical
					// point and is kept in the Tag for highlighting.
					ptS = frmParent.PhysicsToScreen(new PointF((float)dR, (float)dX));
					li.Tag = ptS;
					//原位置处的点设成空
					ptScreen[(int)dId] = PointF.Empty;
					//修改位置
					ptScreen[iLocation] = ptS;
					//修改物理坐标
					ptPhysics[(int)dId] = PointF.Empty;
					// Clearing the old slot before writing the new one keeps the point when it
					// snaps back into its own slot.
					ptPhysics[iLocation] = new PointF((float)dR, (float)dX);

					// If another row already held the target slot, its array entry has just been
					// overwritten, so its row is removed and exactly one row is left per slot.
					iIndex = lvPoints.Items.IndexOf(li);
					for (int i = 0; i < lvPoints.Items.Count; i++)
					{
						if (i != iIndex)//防止和自身比较
						{
							if (lvPoints.Items[i].Text == li.SubItems[0].Text)
							{
								lvPoints.Items.Remove(lvPoints.Items[i]);
								break;
							}
						}
					}
				}
				//以半径和角度为输入进行修改
				else
				{
					// In this branch dY holds the radius and dAgl holds the typed angle.
					if (!double.TryParse(txtR.Text, out dY))
					{
						MessageBox.Show("半径输入错误，请重新输入");
						txtR.Focus();
						return;
					}
					double dAgl = 0;

					if (!double.TryParse(txtAgl.Text, out dAgl))
					{
						MessageBox.Show("角度输入错误，请重新输入");
						txtAgl.Focus();
						return;
					}
					// The same bounds as the XY branch, but a field index other than 0, 1 or 2 has
					// no maximum check here.
					if (dY < 5)
					{
						MessageBox.Show("边界距离必须大于5CM！");
						return;
					}
					if (iFieldSelected == 0)
					{
						if (dY > Program.dLaserZone1Distance)
						{
							MessageBox.Show("坐标输入错误，请重新输入!");
							return;
						}
					}
					else if (iFieldSelected == 1)
					{
						if (dY > Program.dLaserZone2Distance)
						{
							MessageBox.Show("坐标输入错误，请重新输入!");
							return;
						}
					}
					else if (iFieldSelected == 2)
					{
						if (dY > Program.dLaserZone3Distance)
						{
							MessageBox.Show("坐标输入错误，请重新输入!");
							return;
						}
					}
					//验证角度值
					int dAgl1 = (int)(dAgl * 100);
					// Works in hundredths of a degree as an int and wraps into [0, 36000); (int)
					// truncates, so 12.345 becomes 1234.
					bool bL = true;
					while (bL)
					{
						if (dAgl1 >= 36000)
							dAgl1 -= 36000;
						else
						{
							if (dAgl1 < 0)
								dAgl1 += 36000;
							else
								bL = false;
						}
					}
					// Values from 315 up go negative, giving the range [-45, 315). Angles in the
					// unused wedge snap to the nearer end: 250 becomes 225 and 300 becomes -45.
					if (dAgl1 >= 31500)
						dAgl1 -= 36000;
					else if (dAgl1 > 22500 && dAgl1 <= 27000)
						dAgl1 = 22500;
					else if (dAgl1 > 27000 && dAgl1 < 31500)
						dAgl1 = -4500;
					// Same nearest-slot rounding as GetId, scaled by 100; for example, -10 degrees
					// becomes -1000, then 35000, then -1000 again, and (3500)/(resolution*100)
					// gives the slot.
					iLocation = (int)((dAgl1 + 4500.0) / (Program.dAngleResolution * 100));
					if (dAgl1 + 4500.0 - iLocation * Program.dAngleResolution * 100 > Program.dAngleResolution * 100 / 2)
					{
						iLocation++;
					}
					// A result that reaches a full turn wraps to slot 0.
					if (iLocation >= 360 / Program.dAngleResolution)
						iLocation = 0;

					// The stored angle is the slot angle, so the radius is kept but the typed
					// angle is replaced by its snapped value.
					dAgl = iLocation * Program.dAngleResolution - 45;
					dR = dY * Math.Cos(dAgl * Math.PI / 180);
					dX = dY * Math.Sin(dAgl * Math.PI / 180);
					txtAgl.Text = Math.Round(dAgl, 2).ToString("F2");
					txtR.Text = Math.Round(dY, 2).ToString("F2");
					txtX.Text = Math.Round(dR, 2).ToString("F2");
					txtY.Text = Math.Round(dX, 2).ToString("F2");
					frmParent.alSelected.Clear();
					li = lvPoints.SelectedItems[0];
					double.TryParse(li.Text, out dId);//原来的节点ID
					li.SubItems[0].Text = iLocation.ToString();
					li.SubItems[1].Text = txtX.Text;
					li.SubItems[2].Text = txtY.Text;
					li.SubItems[3].Text = txtR.Text;
					li.SubItems[4].Text = Math.Round(iLocation * Program.dAngleResolution - 45, 2).ToString("F2");
					ptS = frmParent.PhysicsToScreen(new PointF((float)dR, (float)dX));
					li.Tag = ptS;
					//原来的位置设为空
					ptScreen[(int)dId] = PointF.Empty;
					ptPhysics[(int)dId] = PointF.Empty;
					//新的位置设为制定值
					ptScreen[iLocation] = ptS;
					ptPhysics[iLocation] = new PointF((float)dR, (float)dX);

					// Removes any other row already holding the target slot, as in the XY branch.
					iIndex = lvPoints.Items.IndexOf(li);
					for (int i = 0; i < lvPoints.Items.Count; i++)
					{
						if (i != iIndex)
						{
							if (lvPoints.Items[i].Text == li.SubItems[0].Text)
							{
								lvPoints.Items.Remove(lvPoints.Items[i]);
								break;
							}
						}
					}
				}

			}
			//添加新点并移动到位置
			else
			{
				// No row is selected, so a new point is added at the snapped slot; an existing
				// point in that slot is replaced.
				double dR, dAgl, dX, dY;
				if (tabControl1.SelectedIndex == 0)
				{
					if (!double.TryParse(txtX.Text, out dR))
					{
						MessageBox.Show("X坐标输入错误请重行输入");
						txtX.Focus();
						return;
					}
					if (!double.TryParse(txtY.Text, out dY))
					{
						MessageBox.Show("Y坐标输入错误请重行输入");
						txtY.Focus();
						return;
					}
					// dAgl holds the radius here; the maximum is checked before the minimum,
					// unlike the move branch.
					dAgl = Math.Sqrt(dR * dR + dY * dY);

					if (iFieldSelected == 0)
					{
						if (dAgl > Program.dLaserZone1Distance)
						{
							MessageBox.Show("坐标输入超出范围请重新输入");
							return;
						}
					}
					else if (iFieldSelected == 1)
					{
						if (dAgl > Program.dLaserZone2Distance)
						{
							MessageBox.Show("坐标输入超出范围请重新输入");
							return;
						}
					}
					else if (dAgl > Program.dLaserZone3Distance)
					{
						MessageBox.Show("坐标输入超出范围请重新输入");
						return;
					}
					if (dAgl < 5)
					{
						MessageBox.Show("边界距离必须大于5CM！");
						return;
					}
					iLocation = GetId(new PointF((float)dR, (float)dY));
					// Out-of-range slots are clamped as in the move branch: up to 315/resolution
					// to the last index at 225 degrees, above it to slot 0 at -45 degrees.
					if (iLocation > Program.iPointCount - 1 && iLocation <= 315 / Program.dAngleResolution)
					{
						dR = dAgl * Math.Cos(225 * Math.PI / 180);
						dY = dAgl * Math.Sin(225 * Math.PI / 180);
						iLocation = Program.iPointCount - 1;
					}
					else if ((iLocation > 315 / Program.dAngleResolution) && iLocation <= 360 / Program.dAngleResolution)
					{
						dR = dAgl * Math.Cos(-45 * Math.PI / 180);
						dY = dAgl * Math.Sin(-45 * Math.PI / 180);
						iLocation = 0;
					}
					else
					{
						dR = dAgl * Math.Cos((iLocation * Program.dAngleResolution - 45) * Math.PI / 180);
						dY = dAgl * Math.Sin((iLocation * Program.dAngleResolution - 45) * Math.PI / 180);
					}
					txtX.Text = Math.Round(dR, 2).ToString("F2");
					txtY.Text = Math.Round(dY, 2).ToString("F2");
					txtR.Text = Math.Round(dAgl, 2).ToString("F2");
					txtAgl.Text = Math.Round(iLocation * Program.dAngleResolution - 45, 2).ToString("F2");
					li = new ListViewItem();
					li.Text = iLocation.ToString();
					li.SubItems.Add(Math.Round(dR, 2).ToString("F2"));
					li.SubItems.Add(Math.Round(dY, 2).ToString("F2"));
					li.SubItems.Add(Math.Round(dAgl, 2).ToString("F2"));
					li.SubItems.Add(Math.Round(iLocation * Program.dAngleResolution - 45, 2).ToString("F2"));
					ptS = frmParent.PhysicsToScreen(new PointF((float)dR, (float)dY));
					li.Tag = ptS;
					ptScreen[iLocation] = ptS;
					//修改物理坐标
					ptPhysics[iLocation] = new PointF((float)dR, (float)dY);
					// Drops an existing row with the same slot text before adding the new row, so
					// the list keeps one row per slot.
					for (int i = 0; i < lvPoints.Items.Count; i++)
					{
						if (li.Text == lvPoints.Items[i].Text)
						{
							lvPoints.Items.RemoveAt(i);
							break;
						}
					}
					lvPoints.Items.Add(li);
				}
				else//半径和角度为输入
				{
					// Here dAgl holds the radius and dR holds the angle; this branch does not
					// focus the failing box.
					if (!double.TryParse(txtR.Text, out dAgl))
					{
						MessageBox.Show("极半径输入错误，请重新输入");
						return;
					}
					if (!double.TryParse(txtAgl.Text, out dR))
					{
						MessageBox.Show("极值角输入错误，请重新输入");
						return;
					}
					if (dAgl < 5)
					{
						MessageBox.Show("距离原点距离必须大于5CM！");
						return;
					}
					if (iFieldSelected == 0)
					{
						if (dAgl > Program.dLaserZone1Distance)
						{
							MessageBox.Show("坐标输入错误，请重新输入!");
							return;
						}
					}
					else if (iFieldSelected == 1)
					{
						if (dAgl > Program.dLaserZone2Distance)
						{
							MessageBox.Show("坐标输入错误，请重新输入!");
							return;
						}
					}
					else if (iFieldSelected == 2)
					{
						if (dAgl > Program.dLaserZone3Distance)
						{
							MessageBox.Show("坐标输入错误，请重新输入!");
							return;
						}
					}
					// Wraps, folds and rounds the angle in hundredths exactly as in the move
					// branch.
					int iAngle = (int)(dR * 100);
					bool bL = true;
					while (bL)
					{
						if (iAngle >= 36000)
							iAngle -= 36000;
						else
						{
							if (iAngle < 0)
								iAngle += 36000;
							else
								bL = false;
						}
					}

					if (iAngle >= (31500.0))
						iAngle -= 36000;
					else if (iAngle > 22500 && iAngle <= 27000)
						iAngle = 22500;
					else if (iAngle > 27000 && iAngle < 31500)
						iAngle = -4500;
					iLocation = (int)((iAngle + 4500.0) / (Program.dAngleResolution * 100));

					if (4500.0 + iAngle - iLocation * Program.dAngleResolution * 100 > Program.dAngleResolution * 100 / 2)
					{
						iLocation++;
					}
					if (iLocation >= 360 / Program.dAngleResolution)
						iLocation = 0;

					// dR becomes the slot angle; dY and dX then hold X and Y, rounded to two
					// decimals before they are stored.
					dR = iLocation * Program.dAngleResolution - 45;
					dY = Math.Round(dAgl * Math.Cos(dR * Math.PI / 180), 2);
					dX = Math.Round(dAgl * Math.Sin(dR * Math.PI / 180), 2);
					txtAgl.Text = Math.Round(dR, 2).ToString("F2");
					txtR.Text = Math.Round(dAgl, 2).ToString("F2");
					txtX.Text = dY.ToString();
					txtY.Text = dX.ToString();

					//修改
					li = new ListViewItem();
					li.Text = iLocation.ToString();
					li.SubItems.Add(Math.Round(dY, 2).ToString("F2"));
					li.SubItems.Add(Math.Round(dX, 2).ToString("F2"));
					li.SubItems.Add(Math.Round(dAgl, 2).ToString("F2"));
					li.SubItems.Add(Math.Round(dR, 2).ToString("F2"));
					ptS = frmParent.PhysicsToScreen(new PointF((float)dY, (float)dX));
					li.Tag = ptS;
					ptScreen[iLocation] = ptS;
					//修改物理坐标
					ptPhysics[iLocation] = new PointF((float)dY, (float)dX);
					// As in the XY branch, the row with the same slot is replaced rather than
					// duplicated.
					for (int i = 0; i < lvPoints.Items.Count; i++)
					{
						if (li.Text == lvPoints.Items[i].Text)
						{
							lvPoints.Items.RemoveAt(i);
							break;
						}
					}
					lvPoints.Items.Add(li);

				}
			}
			// Records the state after the change as a new undo step, with one array per field so
			// undo can restore whichever field is being edited.
			es = new frmMain.EditStep();
			es.pProtect = new PointF[Program.iPointCount];
			es.pAlarm = new PointF[Program.iPointCount];
			es.pProtect3 = new PointF[Program.iPointCount];
			// With a current field set, the parent is marked edited and serialized before its zone
			// arrays are copied. Otherwise the snapshot is converted from the parent's
			// screen-coordinate field arrays.
			if (frmParent.iCurrentFieldSet != -1)
			{
				frmParent.bPointsEdited = true;
				frmParent.SerializeNow();
				frmParent.fsCurrent.pfProtectZone1.CopyTo(es.pProtect, 0);
				frmParent.fsCurrent.pfProtectZone2.CopyTo(es.pAlarm, 0);
				frmParent.fsCurrent.pfProtectZone3.CopyTo(es.pProtect3, 0);
			}
			else
			{
				for (int i = 0; i < Program.iPointCount; i++)
				{
					es.pProtect[i] = frmParent.ScreenToPhysics(frmParent.pProtectField[i]);
					es.pAlarm[i] = frmParent.ScreenToPhysics(frmParent.pAlarmField[i]);
					es.pProtect3[i] = frmParent.ScreenToPhysics(frmParent.pProtectZone3[i]);
				}
			}
			// li is set in every branch that reaches here, since each failing check returns
			// earlier.
			li.Selected = true;
			lvPoints.Sort();
			//高亮显示选中的点
			frmParent.ResetSelect(iLocation, ptS);
			// A new change discards any redo steps after the current one before it is appended.
			for (int i = alEdit.Count - 1; i > iCurstep; i--)
			{
				alEdit.RemoveAt(i);
			}
			bEdited = true;
			bEdit = false;
			bSaved = true;
			// ArrayList.Add returns the new index, which becomes the current step; undo is then
			// available and redo is not.
			iCurstep = alEdit.Add(es);
			toolStripButton1.Enabled = true;
			toolStripButton1.Image = PRIVITIA.Properties.Resources.撤销;
			toolStripButton2.Enabled = false;
			toolStripButton2.Image = PRIVITIA.Properties.Resources.恢复禁;
		}

		/// <summary>
		/// Re-sorts by the clicked column; later sorts keep this comparer until load or redo set
		/// column 0 again.
		/// </summary>
		private void lvPoints_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			lvPoints.ListViewItemSorter = new ListViewItemComparer(e.Column);
			lvPoints.Sort();
		}

		private void tsbExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Prepares for adding a point. Clearing the list selection makes Save take the add branch,
		/// and the zeroed boxes must be edited before Save passes the minimum-distance check.
		/// </summary>
		private void tsbAdd_Click(object sender, System.EventArgs e)
		{
			bSaved = false;
			frmParent.alSelected.Clear();
			lvPoints.SelectedItems.Clear();
			tsbDelete.Enabled = false;
			tsbDelete.Image = PRIVITIA.Properties.Resources.删除禁;
			txtX.Text = "0";
			txtY.Text = "0";
			txtR.Text = "0";
			txtAgl.Text = "0";
		}

		/// <summary>
		/// Expects exactly one selected row; the button is enabled only in that case.
		/// </summary>
		private void tsbDelete_Click(object sender, System.EventArgs e)
		{
			// The Tag value is read here but not used further in this method.
			PointF ptS = (PointF)lvPoints.SelectedItems[0].Tag;
			int iID = 0;
			int.TryParse(lvPoints.SelectedItems[0].Text, out iID);
			ptScreen[iID] = PointF.Empty;
			ptPhysics[iID] = PointF.Empty;
			lvPoints.Items.Remove(lvPoints.SelectedItems[0]);
			lvPoints.Sort();
			frmParent.alSelected.Clear();
			frmParent.bPointsEdited = true;
			frmParent.SerializeNow();
			// The snapshot is always copied from the parent's current field set after
			// serialization, unlike btSave_Click, which also handles the case without a current
			// set.
			es = new frmMain.EditStep(); ;
			es.pProtect = new PointF[Program.iPointCount];
			es.pAlarm = new PointF[Program.iPointCount];
			es.pProtect3 = new PointF[Program.iPointCount];
			frmParent.fsCurrent.pfProtectZone1.CopyTo(es.pProtect, 0);
			frmParent.fsCurrent.pfProtectZone2.CopyTo(es.pAlarm, 0);
			frmParent.fsCurrent.pfProtectZone3.CopyTo(es.pProtect3, 0);
			// As in btSave_Click, redo steps after the current one are dropped before the new step
			// is appended.
			for (int i = alEdit.Count - 1; i > iCurstep; i--)
			{
				alEdit.RemoveAt(i);
			}
			iCurstep = alEdit.Add(es);
			toolStripButton1.Enabled = true;
			toolStripButton1.Image = PRIVITIA.Properties.Resources.撤销;
			toolStripButton2.Enabled = false;
			toolStripButton2.Image = PRIVITIA.Properties.Resources.恢复禁;
			bEdited = true;
			frmParent.picMain.Invalidate();
		}

		/// <summary>
		/// Steps the angle by one resolution and recomputes X and Y from the radius, without
		/// snapping to a slot. The angle is capped at 225, which disables this button and
		/// re-enables the decrement button.
		/// </summary>
		private void btAddAgl_Click(object sender, System.EventArgs e)
		{
			bEdit = false;
			bSaved = false;
			double dAgl = 0;
			double.TryParse(txtAgl.Text, out dAgl);
			dAgl += Program.dAngleResolution;
			if (!btSubAgl.Enabled)
			{
				btSubAgl.Enabled = true;
			}
			//角度最大值
			if (dAgl >= 225)
			{
				dAgl = 225;
				btAddAgl.Enabled = false;
			}
			txtAgl.Text = dAgl.ToString("F2");
			double dR = 0;
			double.TryParse(txtR.Text, out dR);
			txtY.Text = (Math.Round(dR * Math.Sin(dAgl * Math.PI / 180), 2)).ToString("F2");
			txtX.Text = (Math.Round(dR * Math.Cos(dAgl * Math.PI / 180), 2)).ToString("F2");
		}

		/// <summary>
		/// Steps the angle down by one resolution, with a floor at -45 that disables this button; X
		/// and Y follow from the current radius.
		/// </summary>
		private void btSubAgl_Click(object sender, System.EventArgs e)
		{
			bEdit = false;
			bSaved = false;
			double dAgl = 0;
			double.TryParse(txtAgl.Text, out dAgl);
			dAgl -= Program.dAngleResolution;
			if (dAgl <= -45)
			{
				dAgl = -45;
				btSubAgl.Enabled = false;
			}
			if (!btAddAgl.Enabled)
			{
				btAddAgl.Enabled = true;
			}
			txtAgl.Text = dAgl.ToString("F2");
			double dR = 0;
			double.TryParse(txtR.Text, out dR);
			txtY.Text = (Math.Round(dR * Math.Sin(dAgl * Math.PI / 180), 2)).ToString("F2");
			txtX.Text = (Math.Round(dR * Math.Cos(dAgl * Math.PI / 180), 2)).ToString("F2");
		}

		/// <summary>
		/// Adds one unit to the radius and recomputes X and Y at the current angle; an unparsable
		/// radius or angle counts as 0.
		/// </summary>
		private void btAddR_Click(object sender, System.EventArgs e)
		{
			bEdit = false;
			bSaved = false;
			double dR = 0;
			double.TryParse(txtR.Text, out dR);
			dR += 1;
			txtR.Text = dR.ToString("F2");
			if (!btSubR.Enabled)
			{
				btSubR.Enabled = true;
			}
			double dAgl = 0;
			double.TryParse(txtAgl.Text, out dAgl);
			txtY.Text = (Math.Round(dR * Math.Sin(dAgl * Math.PI / 180), 2)).ToString("F2");
			txtX.Text = (Math.Round(dR * Math.Cos(dAgl * Math.PI / 180), 2)).ToString("F2");
		}

		/// <summary>
		/// Takes one unit off the radius with a floor at 5, the same minimum btSave_Click enforces;
		/// reaching it disables this button.
		/// </summary>
		private void btSubR_Click(object sender, System.EventArgs e)
		{
			bEdit = false;
			bSaved = false;
			double dR = 0;
			double.TryParse(txtR.Text, out dR);
			dR -= 1;
			if (dR < 5)
			{
				dR = 5;
				btSubR.Enabled = false;
			}
			txtR.Text = (Math.Round(dR, 2)).ToString("F2");
			double dAgl = 0;
			double.TryParse(txtAgl.Text, out dAgl);
			txtY.Text = (Math.Round(dR * Math.Sin(dAgl * Math.PI / 180), 2)).ToString("F2");
			txtX.Text = (Math.Round(dR * Math.Cos(dAgl * Math.PI / 180), 2)).ToString("F2");
		}

		private void frmEdit_MouseEnter(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Arrow;
		}

		/// <summary>
		/// When the user switches tabs after typing, converts the typed values to the new tab's
		/// form so Save reads consistent boxes.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Without typed input the boxes were already filled consistently by the list
			// selection, the nudge buttons or a save.
			if (!bEdit)
				return;
			double dX, dY, dR, dAngle;
			dR = 0;
			dX = 0;
			dY = 0;
			dAngle = 0;
			// Arrived on the XY tab, so polar input is converted. An angle that does not parse
			// while the radius does resets all boxes to 0.
			if (tabControl1.SelectedIndex == 0)
			{
				bool bR = double.TryParse(txtR.Text, out dR);
				bool bA = double.TryParse(txtAgl.Text, out dAngle);
				if (bR && !bA)
				{
					txtR.Text = "0";
					txtAgl.Text = "0";
					txtX.Text = "0";
					txtY.Text = "0";
				}
				else
				{
					// Snaps the typed angle to a slot with the same half-step rounding as GetId,
					// so X and Y match the angle Save will use.
					int iA = (int)((dAngle + 45) / Program.dAngleResolution);
					if (dAngle + 45 - iA * Program.dAngleResolution > Program.dAngleResolution / 2)
						iA++;
					dAngle = Math.Round(iA * Program.dAngleResolution - 45, 2);
					txtAgl.Text = dAngle.ToString();
					txtR.Text = Math.Round(dR, 2).ToString();
					dX = dR * Math.Cos(dAngle * Math.PI / 180);
					dY = dR * Math.Sin(dAngle * Math.PI / 180);
					txtX.Text = Math.Round(dX, 2).ToString();
					txtY.Text = Math.Round(dY, 2).ToString();
				}
			}
			else
			{
				// Arrived on the polar tab, so XY input is converted; the angle shown is the slot
				// angle from GetId.
				bool bx = double.TryParse(txtX.Text, out dX);
				bool bY = double.TryParse(txtY.Text, out dY);
				if (bx && !bY)
				{
					txtR.Text = "0";
					txtAgl.Text = "0";
					txtX.Text = "0";
					txtY.Text = "0";
				}
				else
				{
					dR = Math.Sqrt(dX * dX + dY * dY);
					int iAngle = GetId(new PointF((float)dX, (float)dY));
					dAngle = Program.dAngleResolution * iAngle - 45;
					txtR.Text = Math.Round(dR, 2).ToString();
					txtAgl.Text = Math.Round(dAngle, 2).ToString();
				}
			}
			bEdit = false;
		}

		/// <summary>
		/// Undo: steps back one snapshot and reloads the field chosen by the field-selection index,
		/// converting every slot to screen coordinates. Below step 0 it restores the baseline from
		/// load and disables itself.
		/// </summary>
		private void toolStripButton1_Click(object sender, System.EventArgs e)
		{
			iCurstep--;
			frmParent.alSelected.Clear();
			toolStripButton2.Enabled = true;
			toolStripButton2.Image = PRIVITIA.Properties.Resources.恢复;
			if (iCurstep > -1)
			{
				es = (frmMain.EditStep)alEdit[iCurstep];
				toolStripButton1.Enabled = true;

				toolStripButton1.Image = PRIVITIA.Properties.Resources.撤销;
				// Field 0 reads pProtect, field 1 reads pAlarm, and any other value reads
				// pProtect3, matching the order in which snapshots are filled.
				if (iFieldSelected == 0)
					es.pProtect.CopyTo(ptPhysics, 0);
				else if (iFieldSelected == 1)
					es.pAlarm.CopyTo(ptPhysics, 0);
				else
					es.pProtect3.CopyTo(ptPhysics, 0);
				for (int i = 0; i < Program.iPointCount; i++)
				{
					ptScreen[i] = frmParent.PhysicsToScreen(ptPhysics[i]);
				}
			}
			else
			{
				toolStripButton1.Enabled = false;
				toolStripButton1.Image = PRIVITIA.Properties.Resources.撤销禁;
				// Step -1 is the state captured in frmEdit_Load, so no snapshot is read.
				ptpOrigin.CopyTo(ptPhysics, 0);
				ptsOrigin.CopyTo(ptScreen, 0);
			}
			// The list is rebuilt from the arrays, so any unsaved row edits are discarded along
			// with the selection.
			lvPoints.Items.Clear();
			for (int i = 0; i < Program.iPointCount; i++)
			{
				if (ptPhysics[i] != PointF.Empty)//有点
				{
					ListViewItem li = new ListViewItem(i.ToString());
					li.SubItems.Add(Math.Round(ptPhysics[i].X, 2).ToString());
					li.SubItems.Add(Math.Round(ptPhysics[i].Y, 2).ToString());
					float R = (float)Math.Sqrt(Math.Pow(ptPhysics[i].X, 2) + Math.Pow(ptPhysics[i].Y, 2));
					li.SubItems.Add(Math.Round(R, 2).ToString());
					li.SubItems.Add(Math.Round((i * Program.dAngleResolution - 45), 2).ToString());
					li.Tag = ptScreen[i];
					lvPoints.Items.Add(li);
				}
			}
			lvPoints.Sort();
			txtX.Text = "0";
			txtY.Text = "0";
			txtAgl.Text = "0";
			txtR.Text = "0";
			frmParent.picMain.Invalidate();
		}

		/// <summary>
		/// Redo: moves forward one snapshot and disables itself on reaching the last entry in
		/// alEdit. It relies on being enabled only when a later step exists.
		/// </summary>
		private void toolStripButton2_Click(object sender, System.EventArgs e)
		{
			iCurstep++;
			frmParent.alSelected.Clear();
			toolStripButton1.Enabled = true;

			toolStripButton1.Image = PRIVITIA.Properties.Resources.撤销;
			if (iCurstep == alEdit.Count - 1)
			{
				toolStripButton2.Enabled = false;
				toolStripButton2.Image = PRIVITIA.Properties.Resources.恢复禁;
			}
			else
			{
				toolStripButton2.Enabled = true;
				toolStripButton2.Image = PRIVITIA.Properties.Resources.恢复;
			}
			// Loads the same per-field array as undo and rebuilds screen points and rows from it.
			es = (frmMain.EditStep)alEdit[iCurstep];
			if (iFieldSelected == 0)
				es.pProtect.CopyTo(ptPhysics, 0);
			else if (iFieldSelected == 1)
				es.pAlarm.CopyTo(ptPhysics, 0);
			else
				es.pProtect3.CopyTo(ptPhysics, 0);
			for (int i = 0; i < Program.iPointCount; i++)
			{
				ptScreen[i] = frmParent.PhysicsToScreen(ptPhysics[i]);
			}
			lvPoints.Items.Clear();
			for (int i = 0; i < Program.iPointCount; i++)
			{
				if (ptPhysics[i] != PointF.Empty)//有点
				{
					ListViewItem li = new ListViewItem(i.ToString());
					li.SubItems.Add(Math.Round(ptPhysics[i].X, 2).ToString());
					li.SubItems.Add(Math.Round(ptPhysics[i].Y, 2).ToString());
					float R = (float)Math.Sqrt(Math.Pow(ptPhysics[i].X, 2) + Math.Pow(ptPhysics[i].Y, 2));
					li.SubItems.Add(Math.Round(R, 2).ToString());
					li.SubItems.Add(Math.Round((i * Program.dAngleResolution - 45), 2).ToString());
					li.Tag = ptScreen[i];
					lvPoints.Items.Add(li);
				}
			}
			lvPoints.ListViewItemSorter = new ListViewItemComparer(0);
			lvPoints.Sort();
			txtX.Text = "0";
			txtY.Text = "0";
			txtAgl.Text = "0";
			txtR.Text = "0";
			frmParent.picMain.Invalidate();
		}

		/// <summary>
		/// Allows only the digits 0-9, backspace, '-' and '.', and marks the input as typed and
		/// unsaved. The position of '-' or '.' is not checked, so a parse in Save can still fail.
		/// </summary>
		private void txtX_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar >= (char)48 && e.KeyChar <= (char)57) || e.KeyChar == 8 || e.KeyChar == '-' || e.KeyChar == '.')
			{
				e.Handled = false;
				bEdit = true;
				bSaved = false;
			}
			else
				e.Handled = true;
		}

		private void txtY_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar >= (char)48 && e.KeyChar <= (char)57) || e.KeyChar == 8 || e.KeyChar == '-' || e.KeyChar == '.')
			{
				e.Handled = false;
				bEdit = true;
				bSaved = false;
			}
			else
				e.Handled = true;
		}

		private void txtAgl_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar >= (char)48 && e.KeyChar <= (char)57) || e.KeyChar == 8 || e.KeyChar == '-' || e.KeyChar == '.')
			{
				e.Handled = false;
				bEdit = true;
				bSaved = false;
			}
			else
				e.Handled = true;
		}

		private void txtR_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar >= (char)48 && e.KeyChar <= (char)57) || e.KeyChar == 8 || e.KeyChar == '-' || e.KeyChar == '.')
			{
				e.Handled = false;
				bEdit = true;
				bSaved = false;
			}
			else
				e.Handled = true;
		}


		/// <summary>
		/// Disposes the designer's component container before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 -
		/// 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEdit));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbAdd = new System.Windows.Forms.ToolStripButton();
			this.tsbDelete = new System.Windows.Forms.ToolStripButton();
			this.tsbExit = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lvPoints = new System.Windows.Forms.ListView();
			this.columnHeader0 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btExit = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btSubY = new System.Windows.Forms.Button();
			this.btAddY = new System.Windows.Forms.Button();
			this.btSubX = new System.Windows.Forms.Button();
			this.btAddX = new System.Windows.Forms.Button();
			this.txtY = new System.Windows.Forms.TextBox();
			this.txtX = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btSave = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btSubR = new System.Windows.Forms.Button();
			this.btAddR = new System.Windows.Forms.Button();
			this.btSubAgl = new System.Windows.Forms.Button();
			this.btAddAgl = new System.Windows.Forms.Button();
			this.txtR = new System.Windows.Forms.TextBox();
			this.txtAgl = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.toolStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAdd,
            this.tsbDelete,
            this.tsbExit,
            this.toolStripButton1,
            this.toolStripButton2});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(619, 25);
			this.toolStrip1.TabIndex = 3;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tsbAdd
			// 
			this.tsbAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbAdd.Image")));
			this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAdd.Name = "tsbAdd";
			this.tsbAdd.Size = new System.Drawing.Size(23, 22);
			this.tsbAdd.Text = "增加";
			this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
			// 
			// tsbDelete
			// 
			this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDelete.Enabled = false;
			this.tsbDelete.Image = global::PRIVITIA.Properties.Resources.删除禁;
			this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDelete.Name = "tsbDelete";
			this.tsbDelete.Size = new System.Drawing.Size(23, 22);
			this.tsbDelete.Text = "删除";
			this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
			// 
			// tsbExit
			// 
			this.tsbExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbExit.Image = global::PRIVITIA.Properties.Resources.Exit;
			this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbExit.Name = "tsbExit";
			this.tsbExit.Size = new System.Drawing.Size(23, 22);
			this.tsbExit.Text = "退出";
			this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Enabled = false;
			this.toolStripButton1.Image = global::PRIVITIA.Properties.Resources.撤销禁;
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton1.Text = "toolStripButton1";
			this.toolStripButton1.ToolTipText = "撤销";
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton2.Enabled = false;
			this.toolStripButton2.Image = global::PRIVITIA.Properties.Resources.恢复禁;
			this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton2.Text = "toolStripButton2";
			this.toolStripButton2.ToolTipText = "恢复";
			this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.lvPoints);
			this.panel1.Location = new System.Drawing.Point(9, 22);
			this.panel1.Margin = new System.Windows.Forms.Padding(2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(312, 255);
			this.panel1.TabIndex = 1;
			// 
			// lvPoints
			// 
			this.lvPoints.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader0,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
			this.lvPoints.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.lvPoints.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvPoints.FullRowSelect = true;
			this.lvPoints.GridLines = true;
			this.lvPoints.HideSelection = false;
			this.lvPoints.Location = new System.Drawing.Point(0, 0);
			this.lvPoints.Margin = new System.Windows.Forms.Padding(2);
			this.lvPoints.MultiSelect = false;
			this.lvPoints.Name = "lvPoints";
			this.lvPoints.Size = new System.Drawing.Size(308, 251);
			this.lvPoints.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvPoints.TabIndex = 0;
			this.lvPoints.UseCompatibleStateImageBehavior = false;
			this.lvPoints.View = System.Windows.Forms.View.Details;
			this.lvPoints.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvPoints_ColumnClick);
			this.lvPoints.SelectedIndexChanged += new System.EventHandler(this.lvPoints_SelectedIndexChanged);
			// 
			// columnHeader0
			// 
			this.columnHeader0.Text = "序号";
			this.columnHeader0.Width = 40;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "X坐标";
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Y坐标";
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "半径";
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "角度";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(4, 282);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox1.Size = new System.Drawing.Size(450, 10);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// 
			// btExit
			// 
			this.btExit.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btExit.Location = new System.Drawing.Point(308, 302);
			this.btExit.Margin = new System.Windows.Forms.Padding(2);
			this.btExit.Name = "btExit";
			this.btExit.Size = new System.Drawing.Size(56, 24);
			this.btExit.TabIndex = 2;
			this.btExit.Text = "关闭";
			this.btExit.UseVisualStyleBackColor = true;
			this.btExit.Click += new System.EventHandler(this.btExit_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btSubY);
			this.groupBox2.Controls.Add(this.btAddY);
			this.groupBox2.Controls.Add(this.btSubX);
			this.groupBox2.Controls.Add(this.btAddX);
			this.groupBox2.Controls.Add(this.txtY);
			this.groupBox2.Controls.Add(this.txtX);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Location = new System.Drawing.Point(5, 18);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox2.Size = new System.Drawing.Size(221, 139);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "输入坐标值";
			// 
			// btSubY
			// 
			this.btSubY.Location = new System.Drawing.Point(159, 78);
			this.btSubY.Margin = new System.Windows.Forms.Padding(2);
			this.btSubY.Name = "btSubY";
			this.btSubY.Size = new System.Drawing.Size(23, 18);
			this.btSubY.TabIndex = 7;
			this.btSubY.Text = "-";
			this.btSubY.UseVisualStyleBackColor = true;
			this.btSubY.Click += new System.EventHandler(this.btSubY_Click);
			// 
			// btAddY
			// 
			this.btAddY.Location = new System.Drawing.Point(62, 78);
			this.btAddY.Margin = new System.Windows.Forms.Padding(2);
			this.btAddY.Name = "btAddY";
			this.btAddY.Size = new System.Drawing.Size(23, 18);
			this.btAddY.TabIndex = 6;
			this.btAddY.Text = "+";
			this.btAddY.UseVisualStyleBackColor = true;
			this.btAddY.Click += new System.EventHandler(this.btAddY_Click);
			// 
			// btSubX
			// 
			this.btSubX.Location = new System.Drawing.Point(159, 41);
			this.btSubX.Margin = new System.Windows.Forms.Padding(2);
			this.btSubX.Name = "btSubX";
			this.btSubX.Size = new System.Drawing.Size(23, 18);
			this.btSubX.TabIndex = 5;
			this.btSubX.Text = "-";
			this.btSubX.UseVisualStyleBackColor = true;
			this.btSubX.Click += new System.EventHandler(this.btSubX_Click);
			// 
			// btAddX
			// 
			this.btAddX.Location = new System.Drawing.Point(62, 41);
			this.btAddX.Margin = new System.Windows.Forms.Padding(2);
			this.btAddX.Name = "btAddX";
			this.btAddX.Size = new System.Drawing.Size(23, 18);
			this.btAddX.TabIndex = 4;
			this.btAddX.Text = "+";
			this.btAddX.UseVisualStyleBackColor = true;
			this.btAddX.Click += new System.EventHandler(this.btAddX_Click);
			// 
			// txtY
			// 
			this.txtY.Location = new System.Drawing.Point(85, 78);
			this.txtY.Margin = new System.Windows.Forms.Padding(2);
			this.txtY.Name = "txtY";
			this.txtY.Size = new System.Drawing.Size(76, 21);
			this.txtY.TabIndex = 3;
			this.txtY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtY_KeyPress);
			// 
			// txtX
			// 
			this.txtX.Location = new System.Drawing.Point(85, 38);
			this.txtX.Margin = new System.Windows.Forms.Padding(2);
			this.txtX.Name = "txtX";
			this.txtX.Size = new System.Drawing.Size(76, 21);
			this.txtX.TabIndex = 2;
			this.txtX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtX_KeyPress);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(17, 86);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(23, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "Y值";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(17, 40);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(23, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "X值";
			// 
			// btSave
			// 
			this.btSave.Location = new System.Drawing.Point(388, 245);
			this.btSave.Margin = new System.Windows.Forms.Padding(2);
			this.btSave.Name = "btSave";
			this.btSave.Size = new System.Drawing.Size(56, 30);
			this.btSave.TabIndex = 0;
			this.btSave.Text = "保存";
			this.btSave.UseVisualStyleBackColor = true;
			this.btSave.Click += new System.EventHandler(this.btSave_Click);
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(448, 245);
			this.btCancel.Margin = new System.Windows.Forms.Padding(2);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(56, 30);
			this.btCancel.TabIndex = 1;
			this.btCancel.Text = "取消";
			this.btCancel.UseVisualStyleBackColor = true;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.btSubR);
			this.groupBox3.Controls.Add(this.btAddR);
			this.groupBox3.Controls.Add(this.btSubAgl);
			this.groupBox3.Controls.Add(this.btAddAgl);
			this.groupBox3.Controls.Add(this.txtR);
			this.groupBox3.Controls.Add(this.txtAgl);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Location = new System.Drawing.Point(5, 19);
			this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox3.Size = new System.Drawing.Size(223, 128);
			this.groupBox3.TabIndex = 8;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "输入极坐标值";
			// 
			// btSubR
			// 
			this.btSubR.Location = new System.Drawing.Point(159, 78);
			this.btSubR.Margin = new System.Windows.Forms.Padding(2);
			this.btSubR.Name = "btSubR";
			this.btSubR.Size = new System.Drawing.Size(23, 18);
			this.btSubR.TabIndex = 7;
			this.btSubR.Text = "-";
			this.btSubR.UseVisualStyleBackColor = true;
			this.btSubR.Click += new System.EventHandler(this.btSubR_Click);
			// 
			// btAddR
			// 
			this.btAddR.Location = new System.Drawing.Point(62, 78);
			this.btAddR.Margin = new System.Windows.Forms.Padding(2);
			this.btAddR.Name = "btAddR";
			this.btAddR.Size = new System.Drawing.Size(23, 18);
			this.btAddR.TabIndex = 6;
			this.btAddR.Text = "+";
			this.btAddR.UseVisualStyleBackColor = true;
			this.btAddR.Click += new System.EventHandler(this.btAddR_Click);
			// 
			// btSubAgl
			// 
			this.btSubAgl.Location = new System.Drawing.Point(159, 41);
			this.btSubAgl.Margin = new System.Windows.Forms.Padding(2);
			this.btSubAgl.Name = "btSubAgl";
			this.btSubAgl.Size = new System.Drawing.Size(23, 18);
			this.btSubAgl.TabIndex = 5;
			this.btSubAgl.Text = "-";
			this.btSubAgl.UseVisualStyleBackColor = true;
			this.btSubAgl.Click += new System.EventHandler(this.btSubAgl_Click);
			// 
			// btAddAgl
			// 
			this.btAddAgl.Location = new System.Drawing.Point(62, 41);
			this.btAddAgl.Margin = new System.Windows.Forms.Padding(2);
			this.btAddAgl.Name = "btAddAgl";
			this.btAddAgl.Size = new System.Drawing.Size(23, 18);
			this.btAddAgl.TabIndex = 4;
			this.btAddAgl.Text = "+";
			this.btAddAgl.UseVisualStyleBackColor = true;
			this.btAddAgl.Click += new System.EventHandler(this.btAddAgl_Click);
			// 
			// txtR
			// 
			this.txtR.Location = new System.Drawing.Point(85, 78);
			this.txtR.Margin = new System.Windows.Forms.Padding(2);
			this.txtR.Name = "txtR";
			this.txtR.Size = new System.Drawing.Size(76, 21);
			this.txtR.TabIndex = 3;
			this.txtR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtR_KeyPress);
			// 
			// txtAgl
			// 
			this.txtAgl.Location = new System.Drawing.Point(85, 38);
			this.txtAgl.Margin = new System.Windows.Forms.Padding(2);
			this.txtAgl.Name = "txtAgl";
			this.txtAgl.Size = new System.Drawing.Size(76, 21);
			this.txtAgl.TabIndex = 2;
			this.txtAgl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAgl_KeyPress);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(17, 82);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(29, 12);
			this.label3.TabIndex = 1;
			this.label3.Text = "半径";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(17, 40);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(29, 12);
			this.label4.TabIndex = 0;
			this.label4.Text = "角度";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(334, 28);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(273, 187);
			this.tabControl1.TabIndex = 4;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(265, 161);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "XY坐标";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox3);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(265, 161);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "极坐标";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// frmEdit
			// 
			this.AcceptButton = this.btSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(619, 332);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btSave);
			this.Controls.Add(this.btExit);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolStrip1);
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "frmEdit";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "修改";
			this.Load += new System.EventHandler(this.frmEdit_Load);
			this.MouseEnter += new System.EventHandler(this.frmEdit_MouseEnter);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


	}
}
