namespace ECRTestApplication
{
    partial class TransactionOptionsDialog
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransactionOptionsDialog));
            this.GB_TransactionOptions = new System.Windows.Forms.GroupBox();
            this.checkBox_ReturnAPMData = new System.Windows.Forms.CheckBox();
            this.checkBox_ReturnMarkUpTextIndicator = new System.Windows.Forms.CheckBox();
            this.checkBox_ReturnSigReq = new System.Windows.Forms.CheckBox();
            this.checkBox_ReturnCardResp = new System.Windows.Forms.CheckBox();
            this.GB_TransactionOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_TransactionOptions
            // 
            this.GB_TransactionOptions.Controls.Add(this.checkBox_ReturnAPMData);
            this.GB_TransactionOptions.Controls.Add(this.checkBox_ReturnMarkUpTextIndicator);
            this.GB_TransactionOptions.Controls.Add(this.checkBox_ReturnSigReq);
            this.GB_TransactionOptions.Controls.Add(this.checkBox_ReturnCardResp);
            this.GB_TransactionOptions.Location = new System.Drawing.Point(12, 12);
            this.GB_TransactionOptions.Name = "GB_TransactionOptions";
            this.GB_TransactionOptions.Size = new System.Drawing.Size(238, 154);
            this.GB_TransactionOptions.TabIndex = 0;
            this.GB_TransactionOptions.TabStop = false;
            this.GB_TransactionOptions.Text = "Options";
            // 
            // checkBox_ReturnAPMData
            // 
            this.checkBox_ReturnAPMData.AutoSize = true;
            this.checkBox_ReturnAPMData.Location = new System.Drawing.Point(6, 117);
            this.checkBox_ReturnAPMData.Name = "checkBox_ReturnAPMData";
            this.checkBox_ReturnAPMData.Size = new System.Drawing.Size(110, 17);
            this.checkBox_ReturnAPMData.TabIndex = 3;
            this.checkBox_ReturnAPMData.Text = "Return APM Data";
            this.checkBox_ReturnAPMData.UseVisualStyleBackColor = true;
            this.checkBox_ReturnAPMData.CheckedChanged += new System.EventHandler(this.checkBox_ReturnAPMData_CheckedChanged);
            // 
            // checkBox_ReturnMarkUpTextIndicator
            // 
            this.checkBox_ReturnMarkUpTextIndicator.AutoSize = true;
            this.checkBox_ReturnMarkUpTextIndicator.Location = new System.Drawing.Point(7, 85);
            this.checkBox_ReturnMarkUpTextIndicator.Name = "checkBox_ReturnMarkUpTextIndicator";
            this.checkBox_ReturnMarkUpTextIndicator.Size = new System.Drawing.Size(167, 17);
            this.checkBox_ReturnMarkUpTextIndicator.TabIndex = 2;
            this.checkBox_ReturnMarkUpTextIndicator.Text = "Return MarkUp Text Indicator";
            this.checkBox_ReturnMarkUpTextIndicator.UseVisualStyleBackColor = true;
            this.checkBox_ReturnMarkUpTextIndicator.CheckedChanged += new System.EventHandler(this.checkBox_ReturnMarkUpTextIndicator_CheckedChanged);
            // 
            // checkBox_ReturnSigReq
            // 
            this.checkBox_ReturnSigReq.AutoSize = true;
            this.checkBox_ReturnSigReq.Location = new System.Drawing.Point(7, 53);
            this.checkBox_ReturnSigReq.Name = "checkBox_ReturnSigReq";
            this.checkBox_ReturnSigReq.Size = new System.Drawing.Size(99, 17);
            this.checkBox_ReturnSigReq.TabIndex = 1;
            this.checkBox_ReturnSigReq.Text = "Return Sig Req";
            this.checkBox_ReturnSigReq.UseVisualStyleBackColor = true;
            this.checkBox_ReturnSigReq.CheckedChanged += new System.EventHandler(this.checkBox_ReturnSigReq_CheckedChanged);
            // 
            // checkBox_ReturnCardResp
            // 
            this.checkBox_ReturnCardResp.AutoSize = true;
            this.checkBox_ReturnCardResp.Location = new System.Drawing.Point(7, 20);
            this.checkBox_ReturnCardResp.Name = "checkBox_ReturnCardResp";
            this.checkBox_ReturnCardResp.Size = new System.Drawing.Size(111, 17);
            this.checkBox_ReturnCardResp.TabIndex = 0;
            this.checkBox_ReturnCardResp.Text = "Return Card Resp";
            this.checkBox_ReturnCardResp.UseVisualStyleBackColor = true;
            this.checkBox_ReturnCardResp.CheckedChanged += new System.EventHandler(this.checkBox_ReturnCardResp_CheckedChanged);
            // 
            // TransactionOptionsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(262, 178);
            this.Controls.Add(this.GB_TransactionOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TransactionOptionsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transaction Options Dialog";
            this.GB_TransactionOptions.ResumeLayout(false);
            this.GB_TransactionOptions.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox GB_TransactionOptions;
        private System.Windows.Forms.CheckBox checkBox_ReturnMarkUpTextIndicator;
        private System.Windows.Forms.CheckBox checkBox_ReturnSigReq;
        private System.Windows.Forms.CheckBox checkBox_ReturnCardResp;
        private System.Windows.Forms.CheckBox checkBox_ReturnAPMData;
    }
}
