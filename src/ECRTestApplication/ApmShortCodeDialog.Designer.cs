namespace ECRTestApplication
{
  partial class ApmShortCodeDialog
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
      this.label1 = new System.Windows.Forms.Label();
      this.apmshortcode = new System.Windows.Forms.TextBox();
      this.button_cancel = new System.Windows.Forms.Button();
      this.button_ok = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(24, 15);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(220, 13);
      this.label1.TabIndex = 7;
      this.label1.Text = "Apm Short Code (length in range [8..9] digits):";
      // 
      // apmshortcode
      // 
      this.apmshortcode.Location = new System.Drawing.Point(250, 12);
      this.apmshortcode.MaxLength = 9;
      this.apmshortcode.Name = "apmshortcode";
      this.apmshortcode.Size = new System.Drawing.Size(116, 20);
      this.apmshortcode.TabIndex = 8;
      this.apmshortcode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // button_cancel
      // 
      this.button_cancel.Location = new System.Drawing.Point(27, 54);
      this.button_cancel.Name = "button_cancel";
      this.button_cancel.Size = new System.Drawing.Size(115, 23);
      this.button_cancel.TabIndex = 9;
      this.button_cancel.Text = "Cancel";
      this.button_cancel.UseVisualStyleBackColor = true;
      this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
      // 
      // button_ok
      // 
      this.button_ok.Location = new System.Drawing.Point(250, 54);
      this.button_ok.Name = "button_ok";
      this.button_ok.Size = new System.Drawing.Size(116, 23);
      this.button_ok.TabIndex = 10;
      this.button_ok.Text = "Ok";
      this.button_ok.UseVisualStyleBackColor = true;
      this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
      // 
      // ApmShortCodeDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(389, 108);
      this.Controls.Add(this.button_ok);
      this.Controls.Add(this.button_cancel);
      this.Controls.Add(this.apmshortcode);
      this.Controls.Add(this.label1);
      this.Name = "ApmShortCodeDialog";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "ApmShortCodeDialog";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox apmshortcode;
    private System.Windows.Forms.Button button_cancel;
    private System.Windows.Forms.Button button_ok;
  }
}
