/*
 * Reads a zone XML file back into a ProjectSerialize on a worker thread. The file may be in
 * frmExport's layout or use Chinese table names. The import overwrites the device type, the
 * description and the three point arrays of each field set already in the project. Load starts
 * ImportData, and progress goes to the UI thread through ChangeProgressBar. ImportData always ends
 * by setting bfinished, the one-second timer then closes the form, and bSuccess and ps stay
 * readable as public fields afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;

namespace PRIVITIA
{
    public partial class frmImport : Form
    {
        /// <summary>
        /// The same object passed to the constructor; the worker thread changes it in place.
        /// </summary>
        public ProjectSerialize ps;
        private string strfile = "";
        /// <summary>
        /// Written only by ImportData and polled by timer1_Tick.
        /// </summary>
        private bool bfinished;
        /// <summary>
        /// True only when ImportData reached its end without an exception. A file with neither
        /// device type table still counts as success and leaves ps unchanged.
        /// </summary>
        public bool bSuccess;

        public frmImport(ProjectSerialize psResource,string strXml)
        {
            InitializeComponent();
            ps = psResource;
            strfile = strXml;
        }

        private void frmImport_Load(object sender, EventArgs e)
        {
            labInfo.Text = "导入数据文件： " + strfile;

            // ImportData catches its own exceptions, so the thread needs no wrapper here.
            Thread th = new Thread(ImportData);
            th.Start();
        }

        private void ChangeProgressBar(int iVal)
        {
            //如果进度条的Invoker需要调用代理，则执行
            if (pgbProcess.InvokeRequired)
            {
                // Invoke blocks the worker until the UI thread has set the value.
                this.Invoke(new EventHandler((object e, EventArgs g) => { pgbProcess.Value = iVal; }), this, EventArgs.Empty);
                return;
            }
            //设置进度条的进度值
            pgbProcess.Value = iVal;
        }

        private void ChangeLabel(string str)
        {
            //如果Label信息的Invoker需要调用代理，则执行
            if (labInfo.InvokeRequired)
            {
                this.Invoke(new EventHandler((object e, EventArgs g) => { labInfo.Text = str; }), null);
                return;
            }
            //设置Label信息
            labInfo.Text = str;
        }

        private void ImportData()
        {
            try
            {
                DataSet ds = new DataSet();

                // Without a schema, ReadXml infers every column as a string, which is why the
                // values below are parsed through Convert rather than cast.
                ds.ReadXml(strfile);

                DataTable dtInfo = ds.Tables["DeviceType"];

                // Stays 0 for any device type the switch does not list. The zone arrays are then
                // empty, so any point row throws and the import ends with bSuccess false.
                int iPointCount = 0;

                if(dtInfo!=null)
                {
                    // Only the first row is used; an empty table throws here and is caught below.
                    DataRow dr = dtInfo.Rows[0];

                    ps.iDeviceType = Convert.ToInt32(dr["iDeviceType"]);
                    ps.sDeviceDescription = (string)dr["strDeviceDescription"];

                    // Maps the device type code to the number of point slots per zone, either 541
                    // or 811 among the listed codes.
                    switch (ps.iDeviceType)
                    {
                        case 44:
                        case 60:
                        case 76:
                            iPointCount = 541;
                            break;
                        case 15107:
                        case 15875:
                            iPointCount = 811;
                            break;
                        case 16042:
                            iPointCount = 541;
                            break;
                    }

                    // Iterates over the field sets already in ps, not over the tables in the file.
                    // Extra zone groups in the file are ignored, and a field set without matching
                    // tables gets sized arrays that are all empty.
                    for (int i = 0; i < ps.alFieldSets.Count; i++)
                    {
                        ChangeProgressBar(i);

                        FieldSet fs = (FieldSet)ps.alFieldSets[i];

                        // The lookup names must match frmExport exactly: i = 0 gives "Zone Group 1
                        // warning zone 1" for dt1. A missing table yields null and is skipped.
                        DataTable dt = ds.Tables["Zone Group " + (i + 1).ToString().Trim() + " protective zone"];

                        DataTable dt1 = ds.Tables["Zone Group " + (i + 1).ToString().Trim() + " warning zone" + " 1"];

                        DataTable dt2 = ds.Tables["Zone Group " + (i + 1).ToString().Trim() + " warning zone" + " 2"];

                        // New arrays replace the old ones, so any slot not listed in the file
                        // stays PointF.Empty. This matches the export, which skips (0,0) points.
                        fs.pfProtectZone2 = new PointF[iPointCount];
                        fs.pfProtectZone1 = new PointF[iPointCount];
                        fs.pfProtectZone3 = new PointF[iPointCount];

                        if (dt != null)
                        {
                            for (int j = 0; j < dt.Rows.Count; j++)
                            {
                                DataRow drd = dt.Rows[j];

                                // Columns are read by position (id, X, Y), not by name. An id
                                // outside 0..iPointCount-1 throws IndexOutOfRangeException, which
                                // aborts the whole import.
                                int id = Convert.ToInt32(drd[0].ToString());
                                int iX = Convert.ToInt32(drd[1].ToString());
                                int iY = Convert.ToInt32(drd[2].ToString());

                                fs.pfProtectZone1[id].X = iX;
                                fs.pfProtectZone1[id].Y = iY;
                            }
                        }

                        if (dt1 != null)
                        {
                            for (int j = 0; j < dt1.Rows.Count; j++)
                            {
                                DataRow drd = dt1.Rows[j];

                                int id = Convert.ToInt32(drd[0].ToString());
                                int iX = Convert.ToInt32(drd[1].ToString());
                                int iY = Convert.ToInt32(drd[2].ToString());

                                fs.pfProtectZone2[id].X = iX;
                                fs.pfProtectZone2[id].Y = iY;
                            }
                        }

                        if (dt2 != null)
                        {
                            for (int j = 0; j < dt2.Rows.Count; j++)
                            {
                                DataRow drd = dt2.Rows[j];

                                int id = Convert.ToInt32(drd[0].ToString());
                                int iX = Convert.ToInt32(drd[1].ToString());
                                int iY = Convert.ToInt32(drd[2].ToString());

                                fs.pfProtectZone3[id].X = iX;
                                fs.pfProtectZone3[id].Y = iY;
                            }
                        }

                        ps.alFieldSets[i] = fs;
                    }
                }
                else
                {
                    #region "中文标签"
                    // Fallback for files whose tables use Chinese names. The logic below repeats
                    // the English branch with different table names, so a change to one branch
                    // must be made in both.
                    dtInfo = ds.Tables["设备类型表"];

                    if (dtInfo != null)
                    {
                        DataRow dr = dtInfo.Rows[0];

                        ps.iDeviceType = Convert.ToInt32(dr["iDeviceType"]);
                        ps.sDeviceDescription = (string)dr["strDeviceDescription"];

                        switch (ps.iDeviceType)
                        {
                            case 44:
                            case 60:
                            case 76:
                                iPointCount = 541;
                                break;
                            case 15107:
                            case 15875:
                                iPointCount = 811;
                                break;
                            case 16042:
                                iPointCount = 541;
                                break;
                        }

                        for (int i = 0; i < ps.alFieldSets.Count; i++)
                        {
                            ChangeProgressBar(i);

                            FieldSet fs = (FieldSet)ps.alFieldSets[i];

                            // The Chinese names follow the same 1-based numbering, so i = 1 looks
                            // up 区域组2保护区.
                            DataTable dt = ds.Tables["区域组" + (i + 1).ToString().Trim() + "保护区"];

                            DataTable dt1 = ds.Tables["区域组" + (i + 1).ToString().Trim() + "告警区1"];

                            DataTable dt2 = ds.Tables["区域组" + (i + 1).ToString().Trim() + "告警区2"];

                            fs.pfProtectZone2 = new PointF[iPointCount];
                            fs.pfProtectZone1 = new PointF[iPointCount];
                            fs.pfProtectZone3 = new PointF[iPointCount];

                            if (dt != null)
                            {
                                for (int j = 0; j < dt.Rows.Count; j++)
                                {
                                    DataRow drd = dt.Rows[j];

                                    int id = Convert.ToInt32(drd[0].ToString());
                                    int iX = Convert.ToInt32(drd[1].ToString());
                                    int iY = Convert.ToInt32(drd[2].ToString());

                                    fs.pfProtectZone1[id].X = iX;
                                    fs.pfProtectZone1[id].Y = iY;
                                }
                            }

                            if (dt1 != null)
                            {
                                for (int j = 0; j < dt1.Rows.Count; j++)
                                {
                                    DataRow drd = dt1.Rows[j];

                                    int id = Convert.ToInt32(drd[0].ToString());
                                    int iX = Convert.ToInt32(drd[1].ToString());
                                    int iY = Convert.ToInt32(drd[2].ToString());

                                    fs.pfProtectZone2[id].X = iX;
                                    fs.pfProtectZone2[id].Y = iY;
                                }
                            }

                            if (dt2 != null)
                            {
                                for (int j = 0; j < dt2.Rows.Count; j++)
                                {
                                    DataRow drd = dt2.Rows[j];

                                    int id = Convert.ToInt32(drd[0].ToString());
                                    int iX = Convert.ToInt32(drd[1].ToString());
                                    int iY = Convert.ToInt32(drd[2].ToString());

                                    fs.pfProtectZone3[id].X = iX;
                                    fs.pfProtectZone3[id].Y = iY;
                                }
                            }

                            ps.alFieldSets[i] = fs;
                        }
                    }
                    #endregion
                }

                // bSuccess is assigned before bfinished, so it already holds its final value when
                // the timer sees bfinished.
                bSuccess = true;
                bfinished = true;
            }
            catch
            {
                // Any failure lands here. Fields of ps written before the failure, such as the
                // device type, the description and earlier field sets' arrays, are not rolled
                // back.
                this.bSuccess = false;
                this.bfinished = true;
            }
        }

        /// <summary>
        /// Ticks every 1000 ms on the UI thread, so the form closes at the first tick after
        /// bfinished is set.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if(bfinished)
            {
                Close();
            }
        }
    }
}
