// 程序的图片资源（Resources.resx），均为空白占位图
namespace PRIVITIA.Properties
{
	using System.Drawing;
	using System.Globalization;
	using System.Resources;

	internal class Resources
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("PRIVITIA.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static Bitmap ALARM亮 { get { return (Bitmap)ResourceManager.GetObject("ALARM亮", resourceCulture); } }
		internal static Bitmap ALARM灭 { get { return (Bitmap)ResourceManager.GetObject("ALARM灭", resourceCulture); } }
		internal static Bitmap Connected { get { return (Bitmap)ResourceManager.GetObject("Connected", resourceCulture); } }
		internal static Bitmap DisConnected { get { return (Bitmap)ResourceManager.GetObject("DisConnected", resourceCulture); } }
		internal static Bitmap Download { get { return (Bitmap)ResourceManager.GetObject("Download", resourceCulture); } }
		internal static Bitmap Exit { get { return (Bitmap)ResourceManager.GetObject("Exit", resourceCulture); } }
		internal static Bitmap Export { get { return (Bitmap)ResourceManager.GetObject("Export", resourceCulture); } }
		internal static Bitmap Import { get { return (Bitmap)ResourceManager.GetObject("Import", resourceCulture); } }
		internal static Bitmap Information { get { return (Bitmap)ResourceManager.GetObject("Information", resourceCulture); } }
		internal static Bitmap OK亮 { get { return (Bitmap)ResourceManager.GetObject("OK亮", resourceCulture); } }
		internal static Bitmap OK灭 { get { return (Bitmap)ResourceManager.GetObject("OK灭", resourceCulture); } }
		internal static Bitmap RESET亮 { get { return (Bitmap)ResourceManager.GetObject("RESET亮", resourceCulture); } }
		internal static Bitmap RESET灭 { get { return (Bitmap)ResourceManager.GetObject("RESET灭", resourceCulture); } }
		internal static Bitmap STOP亮 { get { return (Bitmap)ResourceManager.GetObject("STOP亮", resourceCulture); } }
		internal static Bitmap STOP灭 { get { return (Bitmap)ResourceManager.GetObject("STOP灭", resourceCulture); } }
		internal static Bitmap Status { get { return (Bitmap)ResourceManager.GetObject("Status", resourceCulture); } }
		internal static Bitmap Treeview { get { return (Bitmap)ResourceManager.GetObject("Treeview", resourceCulture); } }
		internal static Bitmap Upload { get { return (Bitmap)ResourceManager.GetObject("Upload", resourceCulture); } }
		internal static Bitmap allpoints { get { return (Bitmap)ResourceManager.GetObject("allpoints", resourceCulture); } }
		internal static Bitmap arc { get { return (Bitmap)ResourceManager.GetObject("arc", resourceCulture); } }
		internal static Bitmap change { get { return (Bitmap)ResourceManager.GetObject("change", resourceCulture); } }
		internal static Bitmap close { get { return (Bitmap)ResourceManager.GetObject("close", resourceCulture); } }
		internal static Bitmap copy { get { return (Bitmap)ResourceManager.GetObject("copy", resourceCulture); } }
		internal static Bitmap delete { get { return (Bitmap)ResourceManager.GetObject("delete", resourceCulture); } }
		internal static Bitmap deviceImage { get { return (Bitmap)ResourceManager.GetObject("deviceImage", resourceCulture); } }
		internal static Bitmap enter { get { return (Bitmap)ResourceManager.GetObject("enter", resourceCulture); } }
		internal static Bitmap freehand { get { return (Bitmap)ResourceManager.GetObject("freehand", resourceCulture); } }
		internal static Bitmap handMove { get { return (Bitmap)ResourceManager.GetObject("handMove", resourceCulture); } }
		internal static Bitmap line { get { return (Bitmap)ResourceManager.GetObject("line", resourceCulture); } }
		internal static Bitmap nopoint { get { return (Bitmap)ResourceManager.GetObject("nopoint", resourceCulture); } }
		internal static Bitmap paste { get { return (Bitmap)ResourceManager.GetObject("paste", resourceCulture); } }
		internal static Bitmap rectangle { get { return (Bitmap)ResourceManager.GetObject("rectangle", resourceCulture); } }
		internal static Bitmap redo { get { return (Bitmap)ResourceManager.GetObject("redo", resourceCulture); } }
		internal static Bitmap select { get { return (Bitmap)ResourceManager.GetObject("select", resourceCulture); } }
		internal static Bitmap setting { get { return (Bitmap)ResourceManager.GetObject("setting", resourceCulture); } }
		internal static Bitmap showall { get { return (Bitmap)ResourceManager.GetObject("showall", resourceCulture); } }
		internal static Bitmap undo { get { return (Bitmap)ResourceManager.GetObject("undo", resourceCulture); } }
		internal static Bitmap userdefined { get { return (Bitmap)ResourceManager.GetObject("userdefined", resourceCulture); } }
		internal static Bitmap zoomin { get { return (Bitmap)ResourceManager.GetObject("zoomin", resourceCulture); } }
		internal static Bitmap zoomout { get { return (Bitmap)ResourceManager.GetObject("zoomout", resourceCulture); } }
		internal static Bitmap 删除 { get { return (Bitmap)ResourceManager.GetObject("删除", resourceCulture); } }
		internal static Bitmap 删除禁 { get { return (Bitmap)ResourceManager.GetObject("删除禁", resourceCulture); } }
		internal static Bitmap 恢复 { get { return (Bitmap)ResourceManager.GetObject("恢复", resourceCulture); } }
		internal static Bitmap 恢复禁 { get { return (Bitmap)ResourceManager.GetObject("恢复禁", resourceCulture); } }
		internal static Bitmap 撤销 { get { return (Bitmap)ResourceManager.GetObject("撤销", resourceCulture); } }
		internal static Bitmap 撤销禁 { get { return (Bitmap)ResourceManager.GetObject("撤销禁", resourceCulture); } }
		internal static Bitmap 数码管 { get { return (Bitmap)ResourceManager.GetObject("数码管", resourceCulture); } }
		internal static Bitmap 数码管_0 { get { return (Bitmap)ResourceManager.GetObject("数码管_0", resourceCulture); } }
		internal static Bitmap 数码管_1 { get { return (Bitmap)ResourceManager.GetObject("数码管_1", resourceCulture); } }
		internal static Bitmap 数码管_10 { get { return (Bitmap)ResourceManager.GetObject("数码管_10", resourceCulture); } }
		internal static Bitmap 数码管_11 { get { return (Bitmap)ResourceManager.GetObject("数码管_11", resourceCulture); } }
		internal static Bitmap 数码管_12 { get { return (Bitmap)ResourceManager.GetObject("数码管_12", resourceCulture); } }
		internal static Bitmap 数码管_13 { get { return (Bitmap)ResourceManager.GetObject("数码管_13", resourceCulture); } }
		internal static Bitmap 数码管_14 { get { return (Bitmap)ResourceManager.GetObject("数码管_14", resourceCulture); } }
		internal static Bitmap 数码管_15 { get { return (Bitmap)ResourceManager.GetObject("数码管_15", resourceCulture); } }
		internal static Bitmap 数码管_16 { get { return (Bitmap)ResourceManager.GetObject("数码管_16", resourceCulture); } }
		internal static Bitmap 数码管_2 { get { return (Bitmap)ResourceManager.GetObject("数码管_2", resourceCulture); } }
		internal static Bitmap 数码管_3 { get { return (Bitmap)ResourceManager.GetObject("数码管_3", resourceCulture); } }
		internal static Bitmap 数码管_4 { get { return (Bitmap)ResourceManager.GetObject("数码管_4", resourceCulture); } }
		internal static Bitmap 数码管_5 { get { return (Bitmap)ResourceManager.GetObject("数码管_5", resourceCulture); } }
		internal static Bitmap 数码管_6 { get { return (Bitmap)ResourceManager.GetObject("数码管_6", resourceCulture); } }
		internal static Bitmap 数码管_7 { get { return (Bitmap)ResourceManager.GetObject("数码管_7", resourceCulture); } }
		internal static Bitmap 数码管_8 { get { return (Bitmap)ResourceManager.GetObject("数码管_8", resourceCulture); } }
		internal static Bitmap 数码管_9 { get { return (Bitmap)ResourceManager.GetObject("数码管_9", resourceCulture); } }
		internal static Bitmap 数码管_C { get { return (Bitmap)ResourceManager.GetObject("数码管_C", resourceCulture); } }
		internal static Bitmap 数码管_E { get { return (Bitmap)ResourceManager.GetObject("数码管_E", resourceCulture); } }
		internal static Bitmap 数码管_F { get { return (Bitmap)ResourceManager.GetObject("数码管_F", resourceCulture); } }
		internal static Bitmap 数码管_OSSDERROR { get { return (Bitmap)ResourceManager.GetObject("数码管_OSSDERROR", resourceCulture); } }
		internal static Bitmap 数码管_通信 { get { return (Bitmap)ResourceManager.GetObject("数码管_通信", resourceCulture); } }
		internal static Bitmap 数码管_配置成功 { get { return (Bitmap)ResourceManager.GetObject("数码管_配置成功", resourceCulture); } }
		internal static Bitmap 模式3A { get { return (Bitmap)ResourceManager.GetObject("模式3A", resourceCulture); } }
		internal static Bitmap 模式3B { get { return (Bitmap)ResourceManager.GetObject("模式3B", resourceCulture); } }
		internal static Bitmap 模式3C { get { return (Bitmap)ResourceManager.GetObject("模式3C", resourceCulture); } }
	}
}
