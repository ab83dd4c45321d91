using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PRIVITIA
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Instances can be serialized, so renaming or removing a field changes the stored form and
        /// older data may no longer read back.
        /// </summary>
        [Serializable]
        public class Adminuser
        {
            public string User = "管理员";

            public string password = "123456";
        }

        private delegate void ChangeTitleHandle(string nValue);

        private struct DEV_BROADCAST_HDR
        {
            /// <summary>
            /// Total byte count of the whole structure, including any trailing name.
            /// </summary>
            public uint dbch_size;

            /// <summary>
            /// Tells which structure layout follows the header, so check it before reading the
            /// rest.
            /// </summary>
            public uint dbch_devicetype;

            /// <summary>
            /// Reserved in the native layout; it is kept only to preserve offsets.
            /// </summary>
            public uint dbch_reserved;

            /// <summary>
            /// Inline buffer of 20 characters including the terminator, so a longer name is cut to
            /// 19 characters when marshalled. Field order and sizes must match the native header,
            /// because the fields are laid out sequentially.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string dbcp_name;
        }

        /// <summary>
        /// Holds only the three fixed header fields, with no name, so its marshalled size is 3 × 4
        /// = 12 bytes.
        /// </summary>
        protected struct DEV_BROADCAST_PORT_Fixed
        {
            public uint dbcp_size;

            public uint dbcp_devicetype;

            public uint dbcp_reserved;
        }

        /// <summary>
        /// 带返回值的匿名函数
        /// </summary>
        /// <returns></returns>
        public delegate bool DelegateWithReturnValue();

        /// <summary>
        /// 无参数的匿名函数
        /// </summary>
        /// <returns></returns>
        public delegate void DelegateWithoutParameter();

        /// <summary>
        /// 顶点移动结构体
        /// </summary>
        public struct EditStep
        {
            /// <summary>
            /// 被选中端点的坐标信息
            /// </summary>
            public PointF[] pProtect;

            /// <summary>
            /// 被选中端点的坐标信息
            /// </summary>
            public PointF[] pAlarm;

            /// <summary>
            /// 被选中端点的坐标信息
            /// </summary>
            public PointF[] pProtect3;

            /// <summary>
            /// 当前该次记录的字段
            /// </summary>
            public int iCurrentField;

            /// <summary>
            /// 被选择的字段
            /// </summary>
            public int iFieldSelected;
        }

        private delegate bool IncreaseHandle(int nValue);

        /// <summary>
        /// 区域点属性
        /// </summary>
        public struct Selectedpoint
        {
            /// <summary>
            /// Id
            /// </summary>
            public int id;

            /// <summary>
            /// 坐标值
            /// </summary>
            public PointF p;
        }

        /// <summary>
        /// 操作界面线程中控件
        /// </summary>
        public delegate void myDedegateControl();
    }

    /// <summary>
    /// 配置信息
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// 装置型号字符串
        /// </summary>
        public static string strDeviceName;

        /// <summary>
        /// 装置类别名称
        /// </summary>
        public static string strDeviceType;

        /// <summary>
        /// 装置软件版本
        /// </summary>
        public static string strSoftVer;

        /// <summary>
        /// MCO程序版本
        /// </summary>
        public static string strFirmVer;

        /// <summary>
        /// 装置简介
        /// </summary>
        public static string strDeviceText;
    }
}
