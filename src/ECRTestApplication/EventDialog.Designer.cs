namespace ECRTestApplication
{
  partial class EventDialog
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      // The icon's bitmap belongs to this dialog; the picture box does not dispose it.
      if (disposing && (PB_Icon.Image != null))
      {
        PB_Icon.Image.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.LAB_EventMessage = new System.Windows.Forms.Label();
      this.BT_LeftButton = new System.Windows.Forms.Button();
      this.BT_CenterButton = new System.Windows.Forms.Button();
      this.BT_RightButton = new System.Windows.Forms.Button();
      this.PB_Icon = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.PB_Icon)).BeginInit();
      this.SuspendLayout();
      // 
      // LAB_EventMessage
      // 
      this.LAB_EventMessage.AutoSize = true;
      this.LAB_EventMessage.Location = new System.Drawing.Point(66, 9);
      this.LAB_EventMessage.Name = "LAB_EventMessage";
      this.LAB_EventMessage.Size = new System.Drawing.Size(50, 13);
      this.LAB_EventMessage.TabIndex = 3;
      this.LAB_EventMessage.Text = "Message";
      // 
      // BT_LeftButton
      // 
      this.BT_LeftButton.AutoSize = true;
      this.BT_LeftButton.Location = new System.Drawing.Point(12, 76);
      this.BT_LeftButton.Name = "BT_LeftButton";
      this.BT_LeftButton.Size = new System.Drawing.Size(75, 23);
      this.BT_LeftButton.TabIndex = 2;
      this.BT_LeftButton.Text = "LeftButton";
      this.BT_LeftButton.UseVisualStyleBackColor = true;
      this.BT_LeftButton.Click += new System.EventHandler(this.BT_LeftButton_Click);
      // 
      // BT_CenterButton
      // 
      this.BT_CenterButton.AutoSize = true;
      this.BT_CenterButton.Location = new System.Drawing.Point(93, 76);
      this.BT_CenterButton.Name = "BT_CenterButton";
      this.BT_CenterButton.Size = new System.Drawing.Size(79, 23);
      this.BT_CenterButton.TabIndex = 1;
      this.BT_CenterButton.Text = "CenterButton";
      this.BT_CenterButton.UseVisualStyleBackColor = true;
      this.BT_CenterButton.Click += new System.EventHandler(this.BT_CenterButton_Click);
      // 
      // BT_RightButton
      // 
      this.BT_RightButton.AutoSize = true;
      this.BT_RightButton.Location = new System.Drawing.Point(178, 76);
      this.BT_RightButton.Name = "BT_RightButton";
      this.BT_RightButton.Size = new System.Drawing.Size(75, 23);
      this.BT_RightButton.TabIndex = 0;
      this.BT_RightButton.Text = "RightButton";
      this.BT_RightButton.UseVisualStyleBackColor = true;
      this.BT_RightButton.Click += new System.EventHandler(this.BT_RightButton_Click);
      // 
      // PB_Icon
      // 
      this.PB_Icon.Location = new System.Drawing.Point(12, 9);
      this.PB_Icon.Name = "PB_Icon";
      this.PB_Icon.Size = new System.Drawing.Size(48, 42);
      this.PB_Icon.TabIndex = 4;
      this.PB_Icon.TabStop = false;
      // 
      // EventDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.ClientSize = new System.Drawing.Size(264, 109);
      this.Controls.Add(this.PB_Icon);
      this.Controls.Add(this.BT_RightButton);
      this.Controls.Add(this.BT_CenterButton);
      this.Controls.Add(this.BT_LeftButton);
      this.Controls.Add(this.LAB_EventMessage);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "EventDialog";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "EventDialog";
      ((System.ComponentModel.ISupportInitialize)(this.PB_Icon)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Label LAB_EventMessage;
    private System.Windows.Forms.Button BT_LeftButton;
    private System.Windows.Forms.Button BT_CenterButton;
    private System.Windows.Forms.Button BT_RightButton;
    private System.Windows.Forms.PictureBox PB_Icon;
  }
}
