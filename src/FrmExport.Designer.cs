namespace PRIVITIA
{
    partial class frmExport
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labInfo;
        private System.Windows.Forms.ProgressBar pgbProcess;
        private System.Windows.Forms.Button btBack;
        private System.Windows.Forms.Timer timer1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labInfo = new System.Windows.Forms.Label();
            this.pgbProcess = new System.Windows.Forms.ProgressBar();
            this.btBack = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labInfo
            // 
            this.labInfo.AutoSize = true;
            this.labInfo.Location = new System.Drawing.Point(25, 16);
            this.labInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new System.Drawing.Size(179, 12);
            this.labInfo.TabIndex = 2;
            this.labInfo.Text = "数据导出至 c:\\windows\\tmp.xml";
            // 
            // pgbProcess
            // 
            this.pgbProcess.Location = new System.Drawing.Point(27, 43);
            this.pgbProcess.Margin = new System.Windows.Forms.Padding(2);
            this.pgbProcess.Maximum = 16;
            this.pgbProcess.Name = "pgbProcess";
            this.pgbProcess.Size = new System.Drawing.Size(481, 18);
            this.pgbProcess.Step = 1;
            this.pgbProcess.TabIndex = 1;
            // 
            // btBack
            // 
            this.btBack.Location = new System.Drawing.Point(517, 43);
            this.btBack.Margin = new System.Windows.Forms.Padding(2);
            this.btBack.Name = "btBack";
            this.btBack.Size = new System.Drawing.Size(56, 18);
            this.btBack.TabIndex = 0;
            this.btBack.Text = "返回";
            this.btBack.UseVisualStyleBackColor = true;
            this.btBack.Click += new System.EventHandler(this.btBack_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmExport
            // 
            this.AcceptButton = this.btBack;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 86);
            this.Controls.Add(this.btBack);
            this.Controls.Add(this.pgbProcess);
            this.Controls.Add(this.labInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "输出导出";
            this.Load += new System.EventHandler(this.frmExport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
