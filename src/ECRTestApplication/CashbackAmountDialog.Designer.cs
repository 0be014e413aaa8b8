namespace ECRTestApplication
{
  partial class CashbackAmountDialog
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
      this.cashbackamt = new System.Windows.Forms.TextBox();
      this.button_cancel = new System.Windows.Forms.Button();
      this.button_ok = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // cashbackamt
      // 
      this.cashbackamt.Location = new System.Drawing.Point(78, 28);
      this.cashbackamt.Name = "cashbackamt";
      this.cashbackamt.Size = new System.Drawing.Size(109, 20);
      this.cashbackamt.TabIndex = 8;
      this.cashbackamt.Text = "£0.00";
      this.cashbackamt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.cashbackamt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cashbackamt_KeyPress);
      // 
      // button_cancel
      // 
      this.button_cancel.Location = new System.Drawing.Point(21, 80);
      this.button_cancel.Name = "button_cancel";
      this.button_cancel.Size = new System.Drawing.Size(75, 23);
      this.button_cancel.TabIndex = 1;
      this.button_cancel.Text = "Cancel";
      this.button_cancel.UseVisualStyleBackColor = true;
      this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
      // 
      // button_ok
      // 
      this.button_ok.Location = new System.Drawing.Point(165, 80);
      this.button_ok.Name = "button_ok";
      this.button_ok.Size = new System.Drawing.Size(75, 23);
      this.button_ok.TabIndex = 2;
      this.button_ok.Text = "Ok";
      this.button_ok.UseVisualStyleBackColor = true;
      this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
      // 
      // CashbackAmountDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(264, 127);
      this.Controls.Add(this.button_ok);
      this.Controls.Add(this.button_cancel);
      this.Controls.Add(this.cashbackamt);
      this.Name = "CashbackAmountDialog";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "CashbackAmount";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.TextBox cashbackamt;
    private System.Windows.Forms.Button button_cancel;
    private System.Windows.Forms.Button button_ok;
  }
}
