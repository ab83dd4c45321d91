/*
 * Holds the serializable project model for a .bin project. A ProjectSerialize carries 16 field
 * sets, each with three zones of user points and their closed "All" boundaries, along with 16 case
 * settings, device data, grid settings and angle settings. ProjectBinder limits deserialization to
 * a fixed list of these types. The enums name the field set indexes, device type codes, zone
 * choices and units.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.Serialization;

namespace PRIVITIA
{
	//区域组：保护区(1)、告警区1(2)、告警区2(3)的用户点和发送到设备的闭合边界(All)
	[Serializable]
	public struct FieldSet
	{
		public string field_Name;
		public PointF[] pfProtectZone1;
		public PointF[] pfProtectZone2;
		public PointF[] pfProtectZone3;
		public PointF[] pfAllProtectZone1;
		public PointF[] pfAllProtectZone2;
		public PointF[] pfAllProtectZone3;
	}

	//区域组是否启用及四个区域输入选择的区域
	[Serializable]
	public struct CaseSet
	{
		public bool bEnabled;
		public int bZ1;
		public int bZ2;
		public int bZ3;
		public int bZ4;
	}

	[Serializable]
	public class Resolution
	{
		public int iScanTtimes = 2;//扫描次数
	}

	[Serializable]
	public class Restart
	{
		public int RestartLocal = 1;//重启方式
		public bool bExternalMonitorActive;//外部监控
	}

	//项目文件(.bin)保存的全部配置
	[Serializable]
	public class ProjectSerialize
	{
		public ArrayList alFieldSets = new ArrayList();
		/// <summary>
		/// Has one entry per field set, matching the 16 field sets the constructor adds to
		/// alFieldSets.
		/// </summary>
		public CaseSet[] caseset = new CaseSet[16];
		/// <summary>
		/// Equals the TypeDevice.L_R0905 code.
		/// </summary>
		public int iDeviceType = 44;
		public string sDeviceDescription = "PRIVITIA";
		public byte[] bDeviceInfo = new byte[128];
		public int iGridWidth = 50;
		public int iGridWidthReal = 200;
		public Color colorGrid = Color.DarkGray;
		public double dRadiusDead;
		public double dStart;
		public double dEnd;
		public int iX0;
		public int iY0;
		public int iOperateMode;
		public Resolution resolution = new Resolution();
		public Restart restart = new Restart();

		public ProjectSerialize()
		{
			string[] strNames = { "一", "二", "三", "四", "五", "六", "七", "八", "九", "十", "十一", "十二", "十三", "十四", "十五", "十六" };
			for (int i = 0; i < 16; i++)
			{
				FieldSet fs;
				fs.field_Name = "区域组" + strNames[i];
				// Uses Program.iPointCount as it stands when the constructor runs, so a project
				// created before a device change keeps the old array length.
				fs.pfProtectZone1 = new PointF[Program.iPointCount];
				fs.pfProtectZone2 = new PointF[Program.iPointCount];
				fs.pfProtectZone3 = new PointF[Program.iPointCount];
				fs.pfAllProtectZone1 = new PointF[Program.iPointCount];
				fs.pfAllProtectZone2 = new PointF[Program.iPointCount];
				fs.pfAllProtectZone3 = new PointF[Program.iPointCount];
				alFieldSets.Add(fs);
			}
		}
	}

	//打开工程文件时只认工程所含的类型，其它类型使文件被拒绝
	public sealed class ProjectBinder : SerializationBinder
	{
		static readonly Type[] types = { typeof(ProjectSerialize), typeof(FieldSet), typeof(CaseSet), typeof(CaseSet[]), typeof(Resolution), typeof(Restart), typeof(ArrayList), typeof(PointF), typeof(PointF[]), typeof(Color) };

		public override Type BindToType(string assemblyName, string typeName)
		{
			foreach (Type t in types)
			{
				// Only the full type name is compared and the assembly name is ignored. Any name
				// not in the list throws, which rejects the whole file.
				if (t.FullName == typeName) return t;
			}
			throw new SerializationException(typeName);
		}
	}

	public enum FieldSetIdentity { FSI01 = 0, FSI02, FSI03, FSI04, FSI05, FSI06, FSI07, FSI08, FSI09, FSI10, FSI11, FSI12, FSI13, FSI14, FSI15, FSI16 }

	public enum TypeDevice { L_R0905 = 44, L_R1512 = 60, L_R1519 = 76, L_R3007 = 15107, L_R3009 = 15875, L_R3012 = 16042 }

	public enum FieldSelect { Protect1 = 0, Protect2 = 1, Protect3 = 2 }

	public enum UnitType { m = 0, mm = 1 }
}
