/*
 * Reads the device type code from the current user's registry key and, when the startPage setting
 * asks for it, lets the user pick another model through changeDeviceType and stores the choice. It
 * then runs frmMain with the resulting code.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PRIVITIA
{
	static class Program
	{
		//当前机型参数，frmMain的字段初始化在构造函数之前用到，初值为44型
		public static double dAngleResolution = 0.5;
		public static double dAngleResolutionM = 0.5;
		public static double dLaserZone1Distance = 200;
		public static double dLaserZone2Distance = 1000;
		public static double dLaserZone3Distance = 3000;
		public static int iMaxDistDistance = 10000;
		public static int iUnit = 1;
		public static int iPointCount = 541;
		public static int iPointCountM = 541;

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			RegistryKey key = Registry.CurrentUser.CreateSubKey("SoftWare\\PRIVITIA");
			// A missing value falls back to code 44.
			int iType = Convert.ToInt32(key.GetValue("iDeviceType", 44));
			// Only a string value of exactly "True" shows the dialog; a missing value reads as
			// null and skips it.
			if ((string)key.GetValue("startPage") == "True")
			{
				changeDeviceType ctype = new changeDeviceType(iType);
				// Closing the dialog any other way keeps the stored type unchanged.
				if (ctype.ShowDialog() == DialogResult.OK)
				{
					iType = ctype.iDevTypeAfterChanged;
					key.SetValue("iDeviceType", iType, RegistryValueKind.DWord);
				}
			}
			key.Close();
			Application.Run(new frmMain(iType));
		}
	}
}
