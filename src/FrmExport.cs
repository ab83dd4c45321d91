/*
 * Writes a project's device type and each field set's three zone point lists to an XML file on a
 * worker thread, while a small window shows progress. The Load handler starts the thread.
 * ExportData builds one DataSet and calls WriteXml, and ChangeProgressBar passes progress back to
 * the UI thread. The worker and the one-second timer share only bfinished: the worker sets it when
 * it finishes or fails, and the next tick closes the form.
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
    public partial class frmExport : Form
    {
        /// <summary>
        /// Project whose device type and field sets the worker thread reads; this form never
        /// assigns to it.
        /// </summary>
        private ProjectSerialize ps;
        private string strfile;
        /// <summary>
        /// Set by the worker thread and polled by timer1_Tick on the UI thread; once it is true,
        /// the form closes within about one second.
        /// </summary>
        private bool bfinished;

        public frmExport(ProjectSerialize psResource, string strXml)
        {
            InitializeComponent();
            ps = psResource;
            strfile = strXml;
        }

        private void frmExport_Load(object sender, EventArgs e)
        {
            labInfo.Text = "数据导出至： " + strfile;

            // The export runs off the UI thread so the window keeps painting. A failure is
            // reported and still sets bfinished, because otherwise the timer would never close the
            // form.
            Thread th = new Thread(() =>
            {
                try { ExportData(); }
                catch (Exception ex)
                {
                    // The message box is shown from the worker thread, and the IsDisposed check
                    // skips it if the form has already gone.
                    if (!IsDisposed) MessageBox.Show(ex.Message);
                    bfinished = true;
                }
            });
            th.Start();
        }

        private void ChangeProgressBar(int iVal)
        {
            //如果进度条的Invoker需要调用代理，则执行
            if (pgbProcess.InvokeRequired)
            {
                // Invoke blocks the worker until the UI thread has applied the value, so progress
                // values are applied in the order they are produced.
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

        private void ExportData()
        {
            System.Data.DataSet ds = new System.Data.DataSet();

            DataTable dtDeviceType = new DataTable();
            dtDeviceType.TableName = "DeviceType";
            dtDeviceType.Columns.Add("strDeviceDescription", typeof(string));
            dtDeviceType.Columns.Add("iDeviceType", typeof(int));
            // A single row; frmImport reads Rows[0] of this table to restore the device type and
            // description.
            dtDeviceType.Rows.Add(ps.sDeviceDescription,ps.iDeviceType);
            ds.Tables.Add(dtDeviceType);
            
            for(int i=0;i<ps.alFieldSets.Count;i++)
            {
                ChangeProgressBar(i);

                FieldSet fs=(FieldSet)ps.alFieldSets[i];

                DataTable dt = new DataTable();
                // Names are 1-based: the third field set (i = 2) yields "Zone Group 3 protective
                // zone". frmImport looks tables up by these exact strings.
                dt.TableName = "Zone Group " + (i + 1).ToString().Trim() + " protective zone";
                
                dt.Columns.Add("id", typeof(int));
                dt.Columns.Add("X", typeof(int));
                dt.Columns.Add("Y", typeof(int));

                DataTable dt1 = new DataTable();
                dt1.TableName = "Zone Group " + (i+1).ToString().Trim() + " warning zone 1";
                dt1.Columns.Add("id", typeof(int));
                dt1.Columns.Add("X", typeof(int));
                dt1.Columns.Add("Y", typeof(int));

                DataTable dt2 = new DataTable();
                dt2.TableName = "Zone Group " + (i + 1).ToString().Trim() + " warning zone 2";
                dt2.Columns.Add("id", typeof(int));
                dt2.Columns.Add("X", typeof(int));
                dt2.Columns.Add("Y", typeof(int));

                // Only points other than PointF.Empty (0,0) are written, and each row keeps its
                // array index j as id so the import can put it back in the same slot. A point
                // lying exactly at the origin is therefore not exported.
                for (int j = 0; j < Program.iPointCount; j++ )
                {
                    if (fs.pfProtectZone1[j] != PointF.Empty)
                    { dt.Rows.Add(j, fs.pfProtectZone1[j].X, fs.pfProtectZone1[j].Y); }

                    if (fs.pfProtectZone2[j] != PointF.Empty)
                    { dt1.Rows.Add(j, fs.pfProtectZone2[j].X, fs.pfProtectZone2[j].Y); }

                    if (fs.pfProtectZone3[j] != PointF.Empty)
                    { dt2.Rows.Add(j, fs.pfProtectZone3[j].X, fs.pfProtectZone3[j].Y); }
                }

                ds.Tables.Add(dt);
                ds.Tables.Add(dt1);
                ds.Tables.Add(dt2);
            }

            // Writes all tables to strfile; any I/O or serialization exception goes to the catch
            // in the thread lambda, so bfinished is still set.
            ds.WriteXml(strfile);

            // On success, set only after WriteXml returns, so the timer never closes the form before the file
            // is written.
            bfinished = true;
        }

        private void btBack_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on the UI thread every 1000 ms from the moment the form is created, because the
        /// designer enables the timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (bfinished)
            {
                Close();
            }
        }
    }
}
