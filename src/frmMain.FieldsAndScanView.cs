/*
 * Draws the radar scan view and sends short commands to the device over a serial port. The
 * constructor picks angle resolution, zone radii and point count from a device type code, and the
 * drawing methods then use those values. ScanDrawBackground paints the grid, dead zone and
 * distance circles, ScanDrawAllField fills the active field set's zones on top, and
 * ScanDrawRealdata outlines the live points. The command senders all share the bsnd buffer and the
 * serial port. WndProc stops communication when the radar's port is removed, and the
 * Savefile/loadfromfile pair store the admin settings in a binary file.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;


namespace PRIVITIA
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		int[] iValR =  new int[1058]; 
		private string strTitle="";
		public string strContent="";
		public string strTranslateResult = "";
		public object obSyn = new object();
		private string strUser = "操作员";
		private string strPwd="";
		public int iDeviceType = 44;
		/// <summary>
		/// Per-user folder under the Windows Personal (Documents) path; Savefile and loadfromfile
		/// read and write cfg.bin here, and the folder is not created by this code.
		/// </summary>
		private string strResourcePath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\PRIVITIA";
		private bool bSaved = true;
		private string strProjectFile = System.Windows.Forms.Application.StartupPath + "\\CurrentProject.ini";
		private string strApplication="Dratavex200";
		private string strDeviceName="Dratavex200";
		private string strUserName = "";
		private string strCurDevName = "";
		private string strCurDevType = "";
		private string strCurDevDescription = "";

		/// <summary>
		/// Shared transmit buffer: each command sender copies its 6-byte frame to offsets 0–5 and
		/// its checksum to offsets 6–7, then writes the first 8 bytes.
		/// </summary>
		private byte[] bsnd = new byte[2048];

		#region 变量定义
		private bool bFirstMove = true;
		private PointF pStart = PointF.Empty;
		private PointF pEnd = PointF.Empty;
		private PointF pPieStart = Point.Empty;
		private PointF pPieEnd = Point.Empty;
		private PointF pMoveStart = PointF.Empty;

		private RectangleF recSelected = new Rectangle();
		private PointF pSelRectLeft = PointF.Empty;

		/// <summary>
		/// Field initializers run before any constructor body, so these arrays are sized by the
		/// Program.iPointCount value in effect when the form is created, not the one the
		/// constructor computes below.
		/// </summary>
		private PointF[] ptsReal = new PointF[Program.iPointCount];
		private PointF[] ptsScan= new PointF[Program.iPointCount];
		private PointF[] ptsScanScreen = new PointF[Program.iPointCount];
		private int[] iScanData = new int[Program.iPointCount];

		private byte[] bDeviceInfo = new byte[128];

		public int[] iADCBase = new int[8];
		public int[] iADC = new int[8];
		#endregion

		public int iToolType = -1;

		public PointF[] pAlarmField = new PointF[Program.iPointCount];
		PointF[] pAlarmAll = new PointF[Program.iPointCount];
		public PointF[] pProtectField = new PointF[Program.iPointCount];
		public PointF[] pProtectAll = new PointF[Program.iPointCount];
		public PointF[] pProtectZone3 = new PointF[Program.iPointCount];
		public PointF[] pProtectZone3All = new PointF[Program.iPointCount];

		public System.Collections.ArrayList alSelected = new ArrayList();
		private ArrayList alCopied = new ArrayList();

		public ProjectSerialize ps = new ProjectSerialize();
		ProjectSerialize psOpenFile = new ProjectSerialize();
		ProjectSerialize psImportBoundary = new ProjectSerialize();
		ProjectSerialize psScan = new ProjectSerialize();
		ProjectSerialize psUpdate = new ProjectSerialize();
		private double dScale = 40;
		private string strfile = "";

		#region 编辑变量
		public System.Collections.ArrayList alEdit1 = new ArrayList();
		public System.Collections.ArrayList alEdit2 = new ArrayList();
		public System.Collections.ArrayList alEdit3 = new ArrayList();
		public System.Collections.ArrayList alEdit4 = new ArrayList();
		public System.Collections.ArrayList alEdit5 = new ArrayList();
		public System.Collections.ArrayList alEdit6 = new ArrayList();
		public System.Collections.ArrayList alEdit7 = new ArrayList();
		public System.Collections.ArrayList alEdit8 = new ArrayList();
		public System.Collections.ArrayList alEdit9 = new ArrayList();
		public System.Collections.ArrayList alEdit10 = new ArrayList();
		public System.Collections.ArrayList alEdit11 = new ArrayList();
		public System.Collections.ArrayList alEdit12 = new ArrayList();
		public System.Collections.ArrayList alEdit13 = new ArrayList();
		public System.Collections.ArrayList alEdit14 = new ArrayList();
		public System.Collections.ArrayList alEdit15 = new ArrayList();
		public System.Collections.ArrayList alEdit16 = new ArrayList();
        #endregion
		public Adminuser aduser = new Adminuser();
		int iShowAllPoints = 1;

		public frmMain()
		{
			// Sets the resolution before InitializeComponent, unlike the other constructor, and
			// leaves Program.iPointCount and the zone distances as they were.
			Program.dAngleResolution = 0.5;
			InitializeComponent();
			iDeviceType = 170;
			ps.iDeviceType = iDeviceType;
		}

		public frmMain(int iDvType)
		{
			InitializeComponent();
			iDeviceType = iDvType;
			ps.iDeviceType = iDeviceType;
			// A type code not listed here leaves every Program setting unchanged, but the point
			// counts below are still recomputed from whatever resolution is already set.
			switch (iDeviceType)
			{
				case 44:
					Program.dAngleResolution = 0.5;
					Program.dAngleResolutionM = 0.5;
					Program.dLaserZone1Distance = 200;
					Program.dLaserZone2Distance = 1000;
					Program.dLaserZone3Distance = 3000;
					Program.iMaxDistDistance = 10000;
					Program.iUnit = 1;
					break;
				case 60:
					Program.dAngleResolution = 0.5;
					Program.dAngleResolutionM = 0.5;
					Program.dLaserZone1Distance = 300;
					Program.dLaserZone2Distance = 1000;
					Program.dLaserZone3Distance = 3000;
					Program.iMaxDistDistance = 10000;
					Program.iUnit = 1;
					break;
				case 76:
					Program.dAngleResolution = 0.5;
					Program.dAngleResolutionM = 0.5;
					Program.dLaserZone1Distance = 400;
					Program.dLaserZone2Distance = 1000;
					Program.dLaserZone3Distance = 3000;
					Program.iMaxDistDistance = 10000;
					Program.iUnit = 1;
					break;
				case 15107:
					// A third of a degree per step, so 270° spans 810 steps instead of 540.
					Program.dAngleResolution = 1.0 / 3;
					Program.dAngleResolutionM = 1.0 / 3;
					Program.dLaserZone1Distance = 3000;
					Program.dLaserZone2Distance = 10000;
					Program.dLaserZone3Distance = 30000;
					Program.iMaxDistDistance = 100000;
					Program.iUnit = 0;
					break;
				case 15875:
					Program.dAngleResolution = 1.0 / 3;
					Program.dAngleResolutionM = 1.0 / 3;
					Program.dLaserZone1Distance = 3000;
					Program.dLaserZone2Distance = 10000;
					Program.dLaserZone3Distance = 30000;
					Program.iMaxDistDistance = 100000;
					Program.iUnit = 0;
					break;
				case 16042:
					Program.dAngleResolution = 0.5;
					Program.dAngleResolutionM = 0.5;
					Program.dLaserZone1Distance = 3000;
					Program.dLaserZone2Distance = 10000;
					Program.dLaserZone3Distance = 30000;
					Program.iMaxDistDistance = 100000;
					Program.iUnit = 0;
					break;
			}
			// Counts both ends of the 270° arc: 270 / 0.5 + 1 = 541 points, or 270 / (1/3) + 1 =
			// 811 points.
			Program.iPointCount = (int)(270 / Program.dAngleResolution + 1);
			Program.iPointCountM = (int)(270 / Program.dAngleResolutionM + 1);
		}

		/// <summary>
		/// Paints the static scan backdrop around iScanCenterX/iScanCenterY: grid, dead-zone pie,
		/// the three zone circles and the maximum-distance circle. Any exception is reported in a
		/// message box instead of being thrown.
		/// </summary>
		void ScanDrawBackground(Graphics g,PictureBox pic)
		{
			try
			{
				int iWidth, iHeight, iEllipsePixs;
				iWidth = pic.Width;
				iHeight = pic.Height;

				Pen penGrid;
                penGrid = new Pen(Brushes.Gray);
				SolidBrush brushGridScan = new SolidBrush(psScan.colorGrid);
				SolidBrush brushGridMain = new SolidBrush(ps.colorGrid);

				//绘制网格线
				
                double dWidthScale = psScan.iGridWidthReal * 100 / psScan.iGridWidth;
				// Draws 100 grid lines in each direction from the centre and labels each with its
				// real distance, i * iGridWidthReal.
				for (int i=0;i<100;i++)
				{
					//绘制水平线
                    g.DrawLine(penGrid, 0, iScanCenterY + i * psScan.iGridWidth, pic.Width, iScanCenterY + i * psScan.iGridWidth);
                    g.DrawString((i * psScan.iGridWidthReal).ToString(), this.Font, Brushes.Gray, iScanCenterX, iScanCenterY + i * psScan.iGridWidth);
                    g.DrawLine(penGrid, 0, iScanCenterY - i * psScan.iGridWidth, pic.Width, iScanCenterY - i * psScan.iGridWidth);
                    g.DrawString((i * psScan.iGridWidthReal).ToString(), this.Font, Brushes.Gray, iScanCenterX, iScanCenterY - i * psScan.iGridWidth);

					//绘制竖直线
                    g.DrawLine(penGrid, iScanCenterX + i * psScan.iGridWidth, 0, iScanCenterX + i * psScan.iGridWidth, iHeight);
                    g.DrawString((i * psScan.iGridWidthReal).ToString(), this.Font, brushGridScan, iScanCenterX + i * psScan.iGridWidth, iScanCenterY + 2);
                    g.DrawLine(penGrid, iScanCenterX - i * psScan.iGridWidth, 0, iScanCenterX - i * psScan.iGridWidth, iHeight);
                    g.DrawString((i * psScan.iGridWidthReal).ToString(), this.Font, brushGridMain, iScanCenterX - i * psScan.iGridWidth, iScanCenterY + 2);
				}
				brushGridScan.Dispose();
				brushGridMain.Dispose();
				penGrid.Dispose();
                //绘制死区
				iEllipsePixs = (int)(psScan.dRadiusDead * psScan.iGridWidth / psScan.iGridWidthReal);
				Rectangle recDeadZone;
                recDeadZone = new Rectangle(iScanCenterX - iEllipsePixs, iScanCenterY - iEllipsePixs, iEllipsePixs * 2, iEllipsePixs * 2);
				
				// A zero start or end angle is replaced by the default 270° span from -45° to
				// 225°, and the change is written back into psScan.
				if(psScan.dEnd == 0) 
				{
					psScan.dEnd = 180+45;
                }
                if (psScan.dStart == 0)
                {
                    psScan.dStart = -45;
                }

				g.SmoothingMode = SmoothingMode.AntiAlias;

				SolidBrush brushDead = new SolidBrush(Color.FromArgb(128, ps.colorGrid));
                if (iEllipsePixs > 0)
                {
                    // GDI+ measures angles clockwise from the positive x axis, so with
                    // iRotateAngle 0 the pie runs from 135° through 270° and leaves out the
                    // 45°–135° wedge below the centre.
                    g.FillPie(brushDead, recDeadZone, (float)(135d + iRotateAngle), 270f);
                }
				brushDead.Dispose();
				brushDead = new SolidBrush(Color.FromArgb(128, Color.LightGray));

				
				RectangleF recMaxSpeed = new RectangleF(iCenterX-Program.iMaxDistDistance*ps.iGridWidth/ps.iGridWidthReal, iCenterY-Program.iMaxDistDistance*ps.iGridWidth/ps.iGridWidthReal, 2*Program.iMaxDistDistance*ps.iGridWidth/ps.iGridWidthReal, 2*Program.iMaxDistDistance*ps.iGridWidth/ps.iGridWidthReal);
				// Zone 1 is the innermost circle (dark red), zone 2 is orange and zone 3 is
				// yellow; the radii come from the constructor's per-device values.
				RectangleF recpRadius3 = new RectangleF((float)(iScanCenterX - (Program.dLaserZone1Distance *100/ dWidthScale)), (float)(iScanCenterY - (Program.dLaserZone1Distance * 100 / dWidthScale)), (float)(Program.dLaserZone1Distance * 2 * 100 / dWidthScale), (float)(Program.dLaserZone1Distance * 2 * 100 / dWidthScale));
				g.DrawEllipse(Pens.DarkRed, recpRadius3);
				RectangleF recpRadius2 = new RectangleF((float)(iScanCenterX - Program.dLaserZone2Distance * 100 / dWidthScale), (float)(iScanCenterY - Program.dLaserZone2Distance * 100 / dWidthScale), (float)(Program.dLaserZone2Distance * 2 * 100 / dWidthScale), (float)(Program.dLaserZone2Distance * 2 * 100 / dWidthScale));
				g.DrawEllipse(Pens.DarkOrange, recpRadius2);
				RectangleF recpRadius1 = new RectangleF((float)(iScanCenterX - Program.dLaserZone3Distance  * 100 / dWidthScale), (float)(iScanCenterY - Program.dLaserZone3Distance * 100 / dWidthScale), (float)(Program.dLaserZone3Distance * 2 * 100 / dWidthScale), (float)(Program.dLaserZone3Distance *2 * 100 / dWidthScale));
				g.DrawEllipse(Pens.Yellow, recpRadius1);
				RectangleF recMaximumSpeed = new RectangleF((float)(iScanCenterX - (100 * Program.iMaxDistDistance / dWidthScale)), (float)(iScanCenterY - (100 * Program.iMaxDistDistance / dWidthScale)), (float)(200 * Program.iMaxDistDistance / dWidthScale), (float)(200 * Program.iMaxDistDistance / dWidthScale));
				// Fills the 90° wedge from 45° to 135° of the maximum-distance circle in grey,
				// which is the part of the circle the dead-zone pie leaves out.
				g.FillPie(Brushes.LightGray, (float)(iScanCenterX - (100 * Program.iMaxDistDistance / dWidthScale)), (float)(iScanCenterY - (100 * Program.iMaxDistDistance / dWidthScale)), (float)(200 * Program.iMaxDistDistance / dWidthScale), (float)(200 * Program.iMaxDistDistance / dWidthScale), 45f, 90f);
				g.DrawEllipse(Pens.LightGray, recMaximumSpeed);
				brushDead.Dispose();

			}
			catch(Exception)
			{
				MessageBox.Show("背景绘制出错！");
			}
		}
		/// <summary>
		/// Fills the protect zones of the field set selected by iCurrentMachineActiveFieldSet as
		/// translucent polygons. Nothing is drawn when that index is -1, and exceptions are
		/// swallowed silently.
		/// </summary>
		void ScanDrawAllField(Graphics g)
		{
			try
			{
				//绘制报警区域
				ArrayList	alProtect = new ArrayList();
				ArrayList	alAlarm = new System.Collections.ArrayList();

				ArrayList	alProtectZone2 = new ArrayList();
				ArrayList	alAlarmZone2 = new System.Collections.ArrayList();

				ArrayList	alProtectZone3 = new ArrayList();
				ArrayList	alAlarmZone3 = new System.Collections.ArrayList();

                double dscale ;
                dscale = psScan.iGridWidthReal * 100 / psScan.iGridWidth;
				int iProtectCnt;
				int iAlarmCnt;
				int iProtectCnt2, iProtectCnt3;
				int iAlarmCnt2, iAlarmCnt3;

				PointF[] ptsProtect;
				PointF[] ptsAlarm;
				PointF[] ptsProtect2;
				PointF[] ptsAlarm2;
				PointF[] ptsProtect3;
				PointF[] ptsAlarm3;
				// Each list starts with the sensor centre, so every polygon is a fan that closes
				// back to the origin rather than a bare outline.
				alProtect.Add(new PointF(iScanCenterX,iScanCenterY));
				alAlarm.Add(new PointF(iScanCenterX,iScanCenterY));
				alProtectZone2.Add(new PointF(iScanCenterX,iScanCenterY));
				alAlarmZone2.Add(new PointF(iScanCenterX,iScanCenterY));
				alProtectZone3.Add(new PointF(iScanCenterX,iScanCenterY));
				alAlarmZone3.Add(new PointF(iScanCenterX,iScanCenterY));
                int iProtectZone1First = -1;
                int iProtectZone2First = -1;
                int iProtectZone3First = -1;
                bool bProtectZone1Over = false;
                bool bProtectZone2Over = false;
                bool bProtectZone3Over = false;

                FieldSet fs;
                if (iCurrentMachineActiveFieldSet != -1)
                {
                    fs = (FieldSet)psScan.alFieldSets[iCurrentMachineActiveFieldSet];
				}
                else
                {
                    return;
                }
                
                // Empty points are skipped. Each zone's points go into its first list until the
                // index gap from the previous non-empty point reaches 360; from then on they go
                // into the second list. For example, points at k = 0..100 and 500..540 give a gap
                // of 400, so 500..540 form a separate polygon.
                for (int k = 0; k < Program.iPointCount; k++)
				{
							if(fs.pfProtectZone1[k].IsEmpty == false)
							{
								if (bProtectZone1Over == false)
								{
									if(iProtectZone1First == -1)
									{
										iProtectZone1First = k;
										alProtect.Add(PhysicsToScreen((PointF)fs.pfProtectZone1[k],dscale,iScanCenterX,iScanCenterY));
									}
									else if((k - iProtectZone1First) < 360)
									{
										iProtectZone1First = k;
										alProtect.Add(PhysicsToScreen((PointF)fs.pfProtectZone1[k],dscale,iScanCenterX,iScanCenterY));
									}
									else
									{
										bProtectZone1Over = true;
										alAlarm.Add(PhysicsToScreen((PointF)fs.pfProtectZone1[k],dscale,iScanCenterX,iScanCenterY));
									}
								}
								else
								{
									alAlarm.Add(PhysicsToScreen((PointF)fs.pfProtectZone1[k],dscale,iScanCenterX,iScanCenterY));
								}
							}
							if(fs.pfProtectZone2[k].IsEmpty == false)
							{
								if (bProtectZone2Over == false)
								{
									if(iProtectZone2First == -1)
									{
										iProtectZone2First = k;
										alProtectZone2.Add(PhysicsToScreen((PointF)fs.pfProtectZone2[k],dscale,iScanCenterX,iScanCenterY));
									}
									else if((k - iProtectZone2First) < 360)
									{
										iProtectZone2First = k;
										alProtectZone2.Add(PhysicsToScreen((PointF)fs.pfProtectZone2[k],dscale,iScanCenterX,iScanCenterY));
									}
									else
									{
										bProtectZone2Over = true;
										alAlarmZone2.Add(PhysicsToScreen((PointF)fs.pfProtectZone2[k],dscale,iScanCenterX,iScanCenterY));
									}
								}
								else
								{
									alAlarmZone2.Add(PhysicsToScreen((PointF)fs.pfProtectZone2[k],dscale,iScanCenterX,iScanCenterY));
								}
							}


							if(fs.pfProtectZone3[k].IsEmpty == false)
							{
								if (bProtectZone3Over == false)
								{
									if(iProtectZone3First == -1)
									{
										iProtectZone3First = k;
										alProtectZone3.Add(PhysicsToScreen((PointF)fs.pfProtectZone3[k],dscale,iScanCenterX,iScanCenterY));
									}
									else if((k - iProtectZone3First) < 360)
									{
										iProtectZone3First = k;
										alProtectZone3.Add(PhysicsToScreen((PointF)fs.pfProtectZone3[k],dscale,iScanCenterX,iScanCenterY));
									}
									else
									{
										bProtectZone3Over = true;
										alAlarmZone3.Add(PhysicsToScreen((PointF)fs.pfProtectZone3[k],dscale,iScanCenterX,iScanCenterY));
									}
								}
								else
								{
									alAlarmZone3.Add(PhysicsToScreen((PointF)fs.pfProtectZone3[k],dscale,iScanCenterX,iScanCenterY));
								}
							}
				}

				iProtectCnt = alProtect.Count;
				iAlarmCnt = alAlarm.Count;

				iProtectCnt2 = alProtectZone2.Count;
				iAlarmCnt2 = alAlarmZone2.Count;

				iProtectCnt3 = alProtectZone3.Count;
				iAlarmCnt3 = alAlarmZone3.Count;
				

				ptsProtect = new PointF[iProtectCnt];
				ptsAlarm = new PointF[iAlarmCnt];
				ptsProtect2 = new PointF[iProtectCnt2];
				ptsAlarm2 = new PointF[iAlarmCnt2];
				ptsProtect3 = new PointF[iProtectCnt3];
				ptsAlarm3 = new PointF[iAlarmCnt3];


				for (int i = 0;i<iProtectCnt; i++)
				{
					ptsProtect[i] = (PointF)alProtect[i];
				}
				for (int i = 0;i<iAlarmCnt; i++)
				{
					ptsAlarm[i] = (PointF)alAlarm[i];
				}
				for (int i = 0;i<iProtectCnt2; i++)
				{
					ptsProtect2[i] = (PointF)alProtectZone2[i];
				}
				for (int i = 0;i<iAlarmCnt2; i++)
				{
					ptsAlarm2[i] = (PointF)alAlarmZone2[i];
				}
				for (int i = 0;i<iProtectCnt3; i++)
				{
					ptsProtect3[i] = (PointF)alProtectZone3[i];
				}
				for (int i = 0;i<iAlarmCnt3; i++)
				{
					ptsAlarm3[i] = (PointF)alAlarmZone3[i];
				}
				g.SmoothingMode = SmoothingMode.AntiAlias;
				// Drawn from the outermost zone (3) inward so the inner zones' colours end up on
				// top. A count of at least 2 means the centre plus at least one point.
				if(iProtectCnt3 > 1)
				{
                    g.DrawPolygon(Pens.DarkGray, ptsProtect3);
                    SolidBrush brushAlarmfield = new SolidBrush(Color.FromArgb(128, Color.Yellow));
					g.FillPolygon(brushAlarmfield,ptsProtect3);
				}
				if(iAlarmCnt3 > 1)
				{
                    g.DrawPolygon(Pens.DarkGray, ptsAlarm3);
                    SolidBrush brushAlarmfield = new SolidBrush(Color.FromArgb(128, Color.Yellow));
					g.FillPolygon(brushAlarmfield,ptsAlarm3);
				}
				if(iProtectCnt2 > 1)
				{
                    g.DrawPolygon(Pens.DarkGray, ptsProtect2);
                    SolidBrush brushAlarmfield = new SolidBrush(Color.FromArgb(128, Color.DarkOrange));
					g.FillPolygon(brushAlarmfield,ptsProtect2);
				}
				if(iAlarmCnt2 > 1)
				{
                    g.DrawPolygon(Pens.DarkGray, ptsAlarm2);
                    SolidBrush brushAlarmfield = new SolidBrush(Color.FromArgb(128, Color.DarkOrange));
					g.FillPolygon(brushAlarmfield,ptsAlarm2);
				}
				if(iProtectCnt > 1)
				{
                    g.DrawPolygon(Pens.DarkGray, ptsProtect);
					SolidBrush brushProtectfield = new SolidBrush(Color.FromArgb(128, Color.DarkRed));
					g.FillPolygon(brushProtectfield,ptsProtect);
				}
				if(iAlarmCnt > 1)
				{
                    g.DrawPolygon(Pens.DarkGray, ptsAlarm);
                    SolidBrush brushAlarmfield = new SolidBrush(Color.FromArgb(128, Color.DarkRed));
					g.FillPolygon(brushAlarmfield,ptsAlarm);
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Outlines the live scan in cyan from ptsReal; the pts argument is not read. Points whose
		/// screen position is empty are dropped, and at least one point besides the centre is
		/// needed to draw.
		/// </summary>
		void ScanDrawRealdata(PointF[] pts,Graphics g)
		{
			try
			{
	            double dWidthScale = psScan.iGridWidthReal * 100 / psScan.iGridWidth;
				PointF[] ptsTemp;
				PointF[] pFieldTest = new PointF[Program.iPointCount];

				ArrayList	alFieldTest = new ArrayList();

				alFieldTest.Add(new PointF(iScanCenterX,iScanCenterY));

				for (int k = 0; k < Program.iPointCount; k++)
				{
					pFieldTest[k] = PhysicsToScreen(ptsReal[k],dWidthScale,iScanCenterX,iScanCenterY);
					if(pFieldTest[k].IsEmpty == false)
						alFieldTest.Add(pFieldTest[k]);
				}
				int iMan = alFieldTest.Count;
				if(iMan < 2)
					return;
				ptsTemp = new PointF[iMan];
				for (int j = 0;j<iMan; j++)
					ptsTemp[j] = (PointF)alFieldTest[j];
				g.DrawPolygon(Pens.Cyan,ptsTemp);
			}
			catch (Exception )
			{
				MessageBox.Show("绘制扫描点异常！");
			}		
		}
		/// <summary>
		/// Writes ps with BinaryFormatter, replacing any existing file; an empty path does nothing.
		/// Exceptions are not caught here, and bSaved is only set after a successful write.
		/// </summary>
		private void SaveToFile(string strf)
		{
			if (strf != "")
			{
                FileStream fs = new FileStream(strf, FileMode.Create, FileAccess.Write, FileShare.None);
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(fs, ps);
                fs.Close();
                bSaved = true;
			}
		}
		/// <summary>
		/// Replaces the current selection with exactly one entry. Selectedpoint is a struct (its
		/// fields are set without new), so it is boxed into alSelected.
		/// </summary>
		public void ResetSelect(int id, PointF pSel)
		{
			alSelected.Clear();
			Selectedpoint sel;
			sel.id=id;
			sel.p = pSel;
			alSelected.Add(sel);
		}
		/// <summary>
		/// Only device-change messages are examined, and every message is still passed to
		/// base.WndProc.
		/// </summary>
		protected override void WndProc (ref System.Windows.Forms.Message m)
		{
			if(m.Msg == WM_DEVICE_CHANGE)  //我们只对Device change的消息做处理
			{
				switch(m.WParam.ToInt32())
				{
					case DBT_DEVICEARRIVAL:
					{
						// On arrival the header is read but not used, so nothing changes.
						DEV_BROADCAST_HDR vol = (DEV_BROADCAST_HDR) Marshal.PtrToStructure(m.LParam,typeof(DEV_BROADCAST_HDR));
					}
						break;
						
					case DBT_DEVICE_REMOVE_COMPLETE:
						DEV_BROADCAST_HDR vol1 = (DEV_BROADCAST_HDR) Marshal.PtrToStructure(m.LParam,typeof(DEV_BROADCAST_HDR));
						// Reacts only to a removal whose header type is 3 and whose name matches
						// strRadarSerialPortName. It then stops polling and the timer, closes the
						// port if open, resets the tools and tells the user.
						if((Convert.ToInt32(vol1.dbch_devicetype) == 3) && (vol1.dbcp_name == strRadarSerialPortName))
						{
							iCommunictionMode = 0;
							bUsbOut = true;
							bGetttingRealtime = false;
							timer1.Enabled = false;

							if (serialPort1.IsOpen)
								serialPort1.Close();
							InitTools();

							MessageBox.Show("设备通讯插头被拔出！");
						}
						break;
				}
			}
			base.WndProc (ref m);
		}

		/// <summary>
		/// Each command sender resets the send and retry counters, builds a 6-byte frame (170,
		/// command byte, one argument byte, zeros), adds DoCheckSum's two bytes and writes 8 bytes.
		/// It returns false if anything throws, for example when the port is closed.
		/// </summary>
		private bool SendReSet()
		{
			try
			{
				iCount = 0;
				iSendCount = 0;
				iTimesToBreak = 0;
				byte[] data = new Byte[2];
				byte[] rsndtmp= new byte[6];
				rsndtmp[0] = 170;
				rsndtmp[1] = 162;
				// The restart setting is cast straight to a byte, so only its low 8 bits are sent.
				rsndtmp[2] = (byte)ps.restart.RestartLocal;
				rsndtmp[3] = 0;
                rsndtmp.CopyTo(bsnd, 0);

				data = DoCheckSum(rsndtmp);
                bsnd[6] = data[0];
                bsnd[7] = data[1];
				// Clears both buffers so a leftover reply from an earlier command is not taken as
				// the answer to this one.
				serialPort1.DiscardInBuffer();
				serialPort1.DiscardOutBuffer();
				// Recorded as the expected sizes of this request and its reply.
				iSendBytesCount = 8;
				iReceiveBytesCount = 8;
				serialPort1.Write(bsnd, 0, 8);
				return true;
			}
			catch(Exception)
			{
				return false;
			}
		}
		private bool ExternaltDelay()
		{
			try
			{
				iCount = 0;
				iSendCount = 0;
				iTimesToBreak = 0;
				byte[] data = new Byte[2];
				byte[] rsndtmp= new byte[6];
				rsndtmp[0] = 170;
				rsndtmp[1] = 163;
				// The argument is 1 when external monitoring is active and 2 otherwise.
				if(ps.restart.bExternalMonitorActive == true)
					rsndtmp[2] = 1;
				else
					rsndtmp[2] = 2;
				rsndtmp[3] = 0;
                rsndtmp.CopyTo(bsnd, 0);
				data = DoCheckSum(rsndtmp);
				bsnd[6] = data[0];
                bsnd[7] = data[1];
				serialPort1.DiscardInBuffer();
				serialPort1.DiscardOutBuffer();
				iSendBytesCount = 8;
				iReceiveBytesCount = 8;
				serialPort1.Write(bsnd, 0, 8);
				return true;
			}
			catch(Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Unlike SendReSet and ExternaltDelay, this one does not reset iCount.
		/// </summary>
		private bool SampleFrequent()
		{
			try
			{
				iSendCount = 0;
				iTimesToBreak = 0;
				byte[] data = new Byte[2];
				byte[] rsndtmp= new byte[6];
				rsndtmp[0] = 170;
				rsndtmp[1] = 161;
                // Convert.ToByte throws OverflowException for values outside 0–255, which makes
                // the method return false.
                rsndtmp[2] = Convert.ToByte(ps.resolution.iScanTtimes);
				rsndtmp[3] = 0;
                rsndtmp.CopyTo(bsnd, 0);
				data = DoCheckSum(rsndtmp);
				bsnd[6] = data[0];
				bsnd[7] = data[1];
				serialPort1.DiscardInBuffer();
				serialPort1.DiscardOutBuffer();
				iSendBytesCount = 8;
				iReceiveBytesCount = 8;
				serialPort1.Write(bsnd, 0, 8);

				return true;
			}
			catch(Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Not wrapped in try, so port errors reach the caller. It does not set iSendBytesCount or
		/// iReceiveBytesCount.
		/// </summary>
		void operateMode()
		{
			iSendCount = 0;
			iTimesToBreak = 0;
			byte[] data = new Byte[2];
			byte[] rsndtmp= new byte[6];
			rsndtmp[0] = 170;
			rsndtmp[1] = 68;
            // Shifts the mode by two modulo 4: 0→2, 1→3, 2→0, 3→1.
            rsndtmp[2] = Convert.ToByte(((int)ps.iOperateMode + 2) % 4) ;
			rsndtmp.CopyTo(bsnd, 0);
			data = DoCheckSum(rsndtmp);
			bsnd[6] = data[0];
            bsnd[7] = data[1];
			serialPort1.DiscardInBuffer();
			serialPort1.DiscardOutBuffer();
			serialPort1.Write(bsnd, 0, 8);
		}
        #region 下载参数，存取参数
		//----------------------------------------------------------
		//保存Adminuser 到文件中的函数
		//----------------------------------------------------------
		public bool Savefile()
		{
			try
			{
                // FileMode.Create replaces an existing cfg.bin. A missing folder or any serializer
                // error shows a message and returns false.
                FileStream aFile = new FileStream(strResourcePath + "\\cfg.bin", FileMode.Create, FileAccess.Write, FileShare.None);
				BinaryFormatter serializer = new BinaryFormatter();
				serializer.Serialize(aFile,aduser);
				aFile.Close();
				return true;
			}
			catch (Exception)
			{
				MessageBox.Show("数据保存错误！");
				return false;
			}
		}
    	//----------------------------------------------------------
    	// 从文件中获取Adminuser 的函数
    	//----------------------------------------------------------
		public bool loadfromfile()
		{
			try
			{
                FileStream aFile = new FileStream(strResourcePath + "\\cfg.bin", FileMode.Open, FileAccess.Read, FileShare.Read);
				// An empty file leaves aduser unchanged and still returns true.
				if (aFile.Length>0)
				{
					BinaryFormatter deserializer = new BinaryFormatter();
					aduser = (Adminuser)deserializer.Deserialize(aFile);
				}
				aFile.Close();
				return true;
			}
			catch (Exception)
			{
                 MessageBox.Show("数据读取错误！");
				return false;
			}
		}
        #endregion

		/// <summary>
		/// Moves the main view's origin to sit 200 pixels from the edge the sensor faces for each
		/// supported rotation. Any other angle leaves iCenterX/iCenterY unchanged.
		/// </summary>
		void ResetZeroPoint()
		{
            switch (iRotateAngle)
            {
                case 0:
                    iCenterX = picMain.Width / 2;
                    iCenterY = picMain.Height - 200;
                    break;
                case 90:
                    iCenterX = 200;
                    iCenterY = picMain.Height / 2 ;
                    break;
                case -90:
                    iCenterX = picMain.Width  - 200;
                    iCenterY = picMain.Height / 2 ;
                    break;
                case 180:
                    iCenterX = picMain.Width / 2;
                    iCenterY = 200;
                    break;
            }
		}
	}
}
