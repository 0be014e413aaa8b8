namespace ECRTestApplication
{
    partial class MainECRWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.LAB_Jobs = new System.Windows.Forms.Label();
            this.LB_Jobs = new System.Windows.Forms.ListBox();
            this.PG_Publisher = new System.Windows.Forms.PropertyGrid();
            this.LAB_RecordNumber = new System.Windows.Forms.Label();
            this.NUD_RecordNumber = new System.Windows.Forms.NumericUpDown();
            this.BT_Send = new System.Windows.Forms.Button();
            this.TB_Log = new System.Windows.Forms.TextBox();
            this.GB_EventServer = new System.Windows.Forms.GroupBox();
            this.BT_StartEventServer = new System.Windows.Forms.Button();
            this.BT_StopEventServer = new System.Windows.Forms.Button();
            this.LAB_EventServerState = new System.Windows.Forms.Label();
            this.GB_PrintServer = new System.Windows.Forms.GroupBox();
            this.BT_StartPrintServer = new System.Windows.Forms.Button();
            this.BT_StopPrintServer = new System.Windows.Forms.Button();
            this.RTB_Receipt = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RecordNumber)).BeginInit();
            this.GB_EventServer.SuspendLayout();
            this.GB_PrintServer.SuspendLayout();
            this.SuspendLayout();
            // 
            // LAB_Jobs
            // 
            this.LAB_Jobs.AutoSize = true;
            this.LAB_Jobs.Location = new System.Drawing.Point(12, 9);
            this.LAB_Jobs.Name = "LAB_Jobs";
            this.LAB_Jobs.Size = new System.Drawing.Size(29, 13);
            this.LAB_Jobs.TabIndex = 0;
            this.LAB_Jobs.Text = "Jobs";
            // 
            // LB_Jobs
            // 
            this.LB_Jobs.Location = new System.Drawing.Point(12, 25);
            this.LB_Jobs.Name = "LB_Jobs";
            this.LB_Jobs.Size = new System.Drawing.Size(230, 420);
            this.LB_Jobs.TabIndex = 1;
            this.LB_Jobs.SelectedIndexChanged += new System.EventHandler(this.LB_Jobs_SelectedIndexChanged);
            // 
            // PG_Publisher
            // 
            this.PG_Publisher.Location = new System.Drawing.Point(250, 25);
            this.PG_Publisher.Name = "PG_Publisher";
            this.PG_Publisher.Size = new System.Drawing.Size(360, 420);
            this.PG_Publisher.TabIndex = 2;
            this.PG_Publisher.ToolbarVisible = false;
            // 
            // LAB_RecordNumber
            // 
            this.LAB_RecordNumber.AutoSize = true;
            this.LAB_RecordNumber.Location = new System.Drawing.Point(12, 456);
            this.LAB_RecordNumber.Name = "LAB_RecordNumber";
            this.LAB_RecordNumber.Size = new System.Drawing.Size(80, 13);
            this.LAB_RecordNumber.TabIndex = 3;
            this.LAB_RecordNumber.Text = "Record number";
            // 
            // NUD_RecordNumber
            // 
            this.NUD_RecordNumber.Location = new System.Drawing.Point(100, 453);
            this.NUD_RecordNumber.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.NUD_RecordNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NUD_RecordNumber.Name = "NUD_RecordNumber";
            this.NUD_RecordNumber.Size = new System.Drawing.Size(60, 20);
            this.NUD_RecordNumber.TabIndex = 4;
            this.NUD_RecordNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // BT_Send
            // 
            this.BT_Send.Location = new System.Drawing.Point(167, 451);
            this.BT_Send.Name = "BT_Send";
            this.BT_Send.Size = new System.Drawing.Size(75, 23);
            this.BT_Send.TabIndex = 5;
            this.BT_Send.Text = "Send";
            this.BT_Send.UseVisualStyleBackColor = true;
            this.BT_Send.Click += new System.EventHandler(this.BT_Send_Click);
            // 
            // TB_Log
            // 
            this.TB_Log.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 8F);
            this.TB_Log.Location = new System.Drawing.Point(620, 25);
            this.TB_Log.Multiline = true;
            this.TB_Log.Name = "TB_Log";
            this.TB_Log.ReadOnly = true;
            this.TB_Log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TB_Log.Size = new System.Drawing.Size(370, 420);
            this.TB_Log.TabIndex = 6;
            // 
            // GB_EventServer
            // 
            this.GB_EventServer.Controls.Add(this.BT_StartEventServer);
            this.GB_EventServer.Controls.Add(this.BT_StopEventServer);
            this.GB_EventServer.Controls.Add(this.LAB_EventServerState);
            this.GB_EventServer.Location = new System.Drawing.Point(250, 451);
            this.GB_EventServer.Name = "GB_EventServer";
            this.GB_EventServer.Size = new System.Drawing.Size(360, 55);
            this.GB_EventServer.TabIndex = 7;
            this.GB_EventServer.TabStop = false;
            this.GB_EventServer.Text = "Terminal event server";
            // 
            // BT_StartEventServer
            // 
            this.BT_StartEventServer.Location = new System.Drawing.Point(10, 20);
            this.BT_StartEventServer.Name = "BT_StartEventServer";
            this.BT_StartEventServer.Size = new System.Drawing.Size(75, 23);
            this.BT_StartEventServer.TabIndex = 0;
            this.BT_StartEventServer.Text = "Start";
            this.BT_StartEventServer.UseVisualStyleBackColor = true;
            this.BT_StartEventServer.Click += new System.EventHandler(this.BT_StartEventServer_Click);
            // 
            // BT_StopEventServer
            // 
            this.BT_StopEventServer.Location = new System.Drawing.Point(91, 20);
            this.BT_StopEventServer.Name = "BT_StopEventServer";
            this.BT_StopEventServer.Size = new System.Drawing.Size(75, 23);
            this.BT_StopEventServer.TabIndex = 1;
            this.BT_StopEventServer.Text = "Stop";
            this.BT_StopEventServer.UseVisualStyleBackColor = true;
            this.BT_StopEventServer.Click += new System.EventHandler(this.BT_StopEventServer_Click);
            // 
            // LAB_EventServerState
            // 
            this.LAB_EventServerState.AutoSize = true;
            this.LAB_EventServerState.Location = new System.Drawing.Point(175, 25);
            this.LAB_EventServerState.Name = "LAB_EventServerState";
            this.LAB_EventServerState.Size = new System.Drawing.Size(47, 13);
            this.LAB_EventServerState.TabIndex = 2;
            this.LAB_EventServerState.Text = "Stopped";
            // 
            // GB_PrintServer
            // 
            this.GB_PrintServer.Controls.Add(this.BT_StartPrintServer);
            this.GB_PrintServer.Controls.Add(this.BT_StopPrintServer);
            this.GB_PrintServer.Controls.Add(this.RTB_Receipt);
            this.GB_PrintServer.Location = new System.Drawing.Point(620, 451);
            this.GB_PrintServer.Name = "GB_PrintServer";
            this.GB_PrintServer.Size = new System.Drawing.Size(370, 200);
            this.GB_PrintServer.TabIndex = 8;
            this.GB_PrintServer.TabStop = false;
            this.GB_PrintServer.Text = "Print server";
            // 
            // BT_StartPrintServer
            // 
            this.BT_StartPrintServer.Location = new System.Drawing.Point(10, 20);
            this.BT_StartPrintServer.Name = "BT_StartPrintServer";
            this.BT_StartPrintServer.Size = new System.Drawing.Size(75, 23);
            this.BT_StartPrintServer.TabIndex = 0;
            this.BT_StartPrintServer.Text = "Start";
            this.BT_StartPrintServer.UseVisualStyleBackColor = true;
            this.BT_StartPrintServer.Click += new System.EventHandler(this.BT_StartPrintServer_Click);
            // 
            // BT_StopPrintServer
            // 
            this.BT_StopPrintServer.Location = new System.Drawing.Point(91, 20);
            this.BT_StopPrintServer.Name = "BT_StopPrintServer";
            this.BT_StopPrintServer.Size = new System.Drawing.Size(75, 23);
            this.BT_StopPrintServer.TabIndex = 1;
            this.BT_StopPrintServer.Text = "Stop";
            this.BT_StopPrintServer.UseVisualStyleBackColor = true;
            this.BT_StopPrintServer.Click += new System.EventHandler(this.BT_StopPrintServer_Click);
            // 
            // RTB_Receipt
            // 
            this.RTB_Receipt.Location = new System.Drawing.Point(10, 50);
            this.RTB_Receipt.Name = "RTB_Receipt";
            this.RTB_Receipt.ReadOnly = true;
            this.RTB_Receipt.Size = new System.Drawing.Size(350, 140);
            this.RTB_Receipt.TabIndex = 2;
            this.RTB_Receipt.Text = "";
            // 
            // MainECRWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1002, 663);
            this.Controls.Add(this.LAB_Jobs);
            this.Controls.Add(this.LB_Jobs);
            this.Controls.Add(this.PG_Publisher);
            this.Controls.Add(this.LAB_RecordNumber);
            this.Controls.Add(this.NUD_RecordNumber);
            this.Controls.Add(this.BT_Send);
            this.Controls.Add(this.TB_Log);
            this.Controls.Add(this.GB_EventServer);
            this.Controls.Add(this.GB_PrintServer);
            this.Name = "MainECRWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ECR Test Application";
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RecordNumber)).EndInit();
            this.GB_EventServer.ResumeLayout(false);
            this.GB_EventServer.PerformLayout();
            this.GB_PrintServer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LAB_Jobs;
        private System.Windows.Forms.ListBox LB_Jobs;
        private System.Windows.Forms.PropertyGrid PG_Publisher;
        private System.Windows.Forms.Label LAB_RecordNumber;
        private System.Windows.Forms.NumericUpDown NUD_RecordNumber;
        private System.Windows.Forms.Button BT_Send;
        private System.Windows.Forms.TextBox TB_Log;
        private System.Windows.Forms.GroupBox GB_EventServer;
        private System.Windows.Forms.Button BT_StartEventServer;
        private System.Windows.Forms.Button BT_StopEventServer;
        private System.Windows.Forms.Label LAB_EventServerState;
        private System.Windows.Forms.GroupBox GB_PrintServer;
        private System.Windows.Forms.Button BT_StartPrintServer;
        private System.Windows.Forms.Button BT_StopPrintServer;
        private System.Windows.Forms.RichTextBox RTB_Receipt;
    }
}
