/*
 * Shows or hides the third protection column in listView1 to match the operate mode in psConfig,
 * and relabels the protection columns. Modes 0–1 show two columns, modes 2–3 show three, and any
 * other mode changes nothing.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Linq;

namespace PRIVITIA
{
    public partial class frmMain : Form
    {
        private void serialPortRealTimeGetConfig(ProjectSerialize psConfig)
        {
            switch (psConfig.iOperateMode)
            {
                case 0:
                case 1:
                {
                    // IndexOf gives -1 when the column is absent, so removal happens only while
                    // Protect3 is shown.
                    if (-1 != listView1.Columns.IndexOf(Protect3))
                    {
                        listView1.Columns.Remove(Protect3);
                    }
                    Protect1.Text = "保护区";
                    Protect2.Text = "告警区1";
                    break;
                }
                case 2:
                case 3:
                {
                    // Checking first keeps repeated calls from inserting Protect3 twice. Insert at
                    // 5 needs at least five columns already present.
                    bool columnMissing = -1 == listView1.Columns.IndexOf(Protect3);
                    if (columnMissing)
                    {
                        listView1.Columns.Insert(5, Protect3);
                        // This sets the on-screen order to match the collection position.
                        Protect3.DisplayIndex = 5;
                    }
                    Protect1.Text = "保护区";
                    Protect2.Text = "告警区1";
                    Protect3.Text = "告警区2";
                    break;
                }
            }
        }
    }
}
