/*
 * Shows a titled message with an information icon and up to three buttons with fixed results: left
 * gives Abort, center gives No, right gives OK. ForceClose lets other code shut the dialog with
 * Ignore, a result no button produces.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ECRTestApplication
{
  public partial class EventDialog : Form
  {
    public EventDialog(string Title, string Message, string LeftButtonText, string CenterButtonText, string RightButtonText)
    {
      InitializeComponent();

      Icon icon = new Icon(SystemIcons.Information, 32, 32);
      // A null or empty caption hides that button rather than showing it blank.
      if (LeftButtonText == null || LeftButtonText == "")
        BT_LeftButton.Hide();
      else
        BT_LeftButton.Text = LeftButtonText;

      if (CenterButtonText == null || CenterButtonText == "")
        BT_CenterButton.Hide();
      else
        BT_CenterButton.Text = CenterButtonText;

      if (RightButtonText == null || RightButtonText == "")
        BT_RightButton.Hide();
      else
        BT_RightButton.Text = RightButtonText;
      
      this.Text = Title;
      
      FormBorderStyle = FormBorderStyle.FixedDialog;

      LAB_EventMessage.Text = Message;
      // The icon is copied into a new bitmap held by the picture box, so the icon itself can be
      // disposed at once.
      PB_Icon.Image = icon.ToBitmap();
      icon.Dispose();
    }

    // external programmatic close of EventDialog
    public void ForceClose()
    {
      this.DialogResult = DialogResult.Ignore;
      Close();
    }

    private void BT_LeftButton_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Abort;
      Close();
    }

    private void BT_CenterButton_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.No;
      Close();
    }

    private void BT_RightButton_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
      Close();
    }

  }
}
