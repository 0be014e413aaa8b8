namespace ECRTestApplication
{
  partial class TearReceiptDialog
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

    private void InitializeComponent()
    {
      this.GB_PrintStatus = new System.Windows.Forms.GroupBox();
      this.RB_PrintStatus_KO = new System.Windows.Forms.RadioButton();
      this.RB_PrintStatus_OK = new System.Windows.Forms.RadioButton();
      this.BT_TearReceiptStatus_Reprint = new System.Windows.Forms.Button();
      this.BT_TearReceiptStatus_Ok = new System.Windows.Forms.Button();
      this.LAB_ReprintEnablement = new System.Windows.Forms.Label();
      this.LAB_Message = new System.Windows.Forms.Label();
      this.BT_TearReceiptStatus_Ok_Omit_Cust = new System.Windows.Forms.Button();
      this.GB_PrintStatus.SuspendLayout();
      this.SuspendLayout();
      // 
      // GB_PrintStatus
      // 
      this.GB_PrintStatus.Controls.Add(this.RB_PrintStatus_KO);
      this.GB_PrintStatus.Controls.Add(this.RB_PrintStatus_OK);
      this.GB_PrintStatus.Location = new System.Drawing.Point(17, 31);
      this.GB_PrintStatus.Margin = new System.Windows.Forms.Padding(4);
      this.GB_PrintStatus.Name = "GB_PrintStatus";
      this.GB_PrintStatus.Padding = new System.Windows.Forms.Padding(4);
      this.GB_PrintStatus.Size = new System.Drawing.Size(345, 63);
      this.GB_PrintStatus.TabIndex = 0;
      this.GB_PrintStatus.TabStop = false;
      this.GB_PrintStatus.Text = "Print Status";
      // 
      // RB_PrintStatus_KO
      // 
      this.RB_PrintStatus_KO.AutoSize = true;
      this.RB_PrintStatus_KO.Location = new System.Drawing.Point(241, 23);
      this.RB_PrintStatus_KO.Margin = new System.Windows.Forms.Padding(4);
      this.RB_PrintStatus_KO.Name = "RB_PrintStatus_KO";
      this.RB_PrintStatus_KO.Size = new System.Drawing.Size(49, 21);
      this.RB_PrintStatus_KO.TabIndex = 5;
      this.RB_PrintStatus_KO.TabStop = true;
      this.RB_PrintStatus_KO.Text = "KO";
      this.RB_PrintStatus_KO.UseVisualStyleBackColor = true;
      // 
      // RB_PrintStatus_OK
      // 
      this.RB_PrintStatus_OK.AutoSize = true;
      this.RB_PrintStatus_OK.Checked = true;
      this.RB_PrintStatus_OK.Location = new System.Drawing.Point(47, 23);
      this.RB_PrintStatus_OK.Margin = new System.Windows.Forms.Padding(4);
      this.RB_PrintStatus_OK.Name = "RB_PrintStatus_OK";
      this.RB_PrintStatus_OK.Size = new System.Drawing.Size(49, 21);
      this.RB_PrintStatus_OK.TabIndex = 4;
      this.RB_PrintStatus_OK.TabStop = true;
      this.RB_PrintStatus_OK.Text = "OK";
      this.RB_PrintStatus_OK.UseVisualStyleBackColor = true;
      // 
      // BT_TearReceiptStatus_Reprint
      // 
      this.BT_TearReceiptStatus_Reprint.Location = new System.Drawing.Point(13, 145);
      this.BT_TearReceiptStatus_Reprint.Margin = new System.Windows.Forms.Padding(4);
      this.BT_TearReceiptStatus_Reprint.Name = "BT_TearReceiptStatus_Reprint";
      this.BT_TearReceiptStatus_Reprint.Size = new System.Drawing.Size(169, 28);
      this.BT_TearReceiptStatus_Reprint.TabIndex = 1;
      this.BT_TearReceiptStatus_Reprint.Text = "Reprint";
      this.BT_TearReceiptStatus_Reprint.UseVisualStyleBackColor = true;
      this.BT_TearReceiptStatus_Reprint.Click += new System.EventHandler(this.BT_TearReceiptStatus_Reprint_Click);
      // 
      // BT_TearReceiptStatus_Ok
      // 
      this.BT_TearReceiptStatus_Ok.Location = new System.Drawing.Point(193, 145);
      this.BT_TearReceiptStatus_Ok.Margin = new System.Windows.Forms.Padding(4);
      this.BT_TearReceiptStatus_Ok.Name = "BT_TearReceiptStatus_Ok";
      this.BT_TearReceiptStatus_Ok.Size = new System.Drawing.Size(169, 28);
      this.BT_TearReceiptStatus_Ok.TabIndex = 0;
      this.BT_TearReceiptStatus_Ok.Text = "Ok";
      this.BT_TearReceiptStatus_Ok.UseVisualStyleBackColor = true;
      this.BT_TearReceiptStatus_Ok.Click += new System.EventHandler(this.BT_TearReceiptStatus_Ok_Click);
      // 
      // LAB_ReprintEnablement
      // 
      this.LAB_ReprintEnablement.AutoSize = true;
      this.LAB_ReprintEnablement.Location = new System.Drawing.Point(12, 98);
      this.LAB_ReprintEnablement.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.LAB_ReprintEnablement.Name = "LAB_ReprintEnablement";
      this.LAB_ReprintEnablement.Size = new System.Drawing.Size(70, 17);
      this.LAB_ReprintEnablement.TabIndex = 2;
      this.LAB_ReprintEnablement.Text = "Reprint = ";
      // 
      // LAB_Message
      // 
      this.LAB_Message.AutoSize = true;
      this.LAB_Message.Location = new System.Drawing.Point(17, 0);
      this.LAB_Message.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.LAB_Message.Name = "LAB_Message";
      this.LAB_Message.Size = new System.Drawing.Size(65, 17);
      this.LAB_Message.TabIndex = 3;
      this.LAB_Message.Text = "Message";
      // 
      // BT_TearReceiptStatus_Ok_Omit_Cust
      // 
      this.BT_TearReceiptStatus_Ok_Omit_Cust.Location = new System.Drawing.Point(193, 109);
      this.BT_TearReceiptStatus_Ok_Omit_Cust.Margin = new System.Windows.Forms.Padding(4);
      this.BT_TearReceiptStatus_Ok_Omit_Cust.Name = "BT_TearReceiptStatus_Ok_Omit_Cust";
      this.BT_TearReceiptStatus_Ok_Omit_Cust.Size = new System.Drawing.Size(169, 28);
      this.BT_TearReceiptStatus_Ok_Omit_Cust.TabIndex = 4;
      this.BT_TearReceiptStatus_Ok_Omit_Cust.Text = "Ok-Omit Customer Copy";
      this.BT_TearReceiptStatus_Ok_Omit_Cust.UseVisualStyleBackColor = true;
      this.BT_TearReceiptStatus_Ok_Omit_Cust.Click += new System.EventHandler(this.BT_TearReceiptStatus_Ok_Omit_Cust_Click);
      // 
      // TearReceiptDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(379, 186);
      this.Controls.Add(this.BT_TearReceiptStatus_Ok_Omit_Cust);
      this.Controls.Add(this.LAB_Message);
      this.Controls.Add(this.LAB_ReprintEnablement);
      this.Controls.Add(this.BT_TearReceiptStatus_Ok);
      this.Controls.Add(this.BT_TearReceiptStatus_Reprint);
      this.Controls.Add(this.GB_PrintStatus);
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "TearReceiptDialog";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Tear Receipt Event";
      this.GB_PrintStatus.ResumeLayout(false);
      this.GB_PrintStatus.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.GroupBox GB_PrintStatus;
    private System.Windows.Forms.RadioButton RB_PrintStatus_KO;
    private System.Windows.Forms.RadioButton RB_PrintStatus_OK;
    private System.Windows.Forms.Button BT_TearReceiptStatus_Reprint;
    private System.Windows.Forms.Button BT_TearReceiptStatus_Ok;
    private System.Windows.Forms.Label LAB_ReprintEnablement;
    private System.Windows.Forms.Label LAB_Message;
    private System.Windows.Forms.Button BT_TearReceiptStatus_Ok_Omit_Cust;
  }
}
