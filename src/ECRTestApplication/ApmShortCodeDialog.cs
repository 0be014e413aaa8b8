/*
 * Collects an APM short code. OK accepts text of 8 or more characters (the box allows at most 9)
 * and sets ApmShortCodeEntryStatus to 1 along with ApmShortCode. A shorter entry shows a warning
 * and keeps the dialog open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ECRTestApplication
{
  public partial class ApmShortCodeDialog : Form
  {
    public ApmShortCodeDialog()
    {
      InitializeComponent();
    }

    public short ApmShortCodeEntryStatus;
    public string ApmShortCode = "";
	  protected override void OnClosing( CancelEventArgs e )
    {
      // A close via the title bar arrives as Cancel and is turned into Abort with status 0,
      // matching the Cancel button.
      if ( this.DialogResult == DialogResult.Cancel )
      {
        this.DialogResult = DialogResult.Abort;
        ApmShortCodeEntryStatus = 0;
      }
    }

    private void button_cancel_Click( object sender, EventArgs e )
    {
      this.DialogResult = DialogResult.Abort;
      ApmShortCodeEntryStatus = 0;
      Close();
    }

    private void button_ok_Click(object sender, EventArgs e)
    {
      if (apmshortcode.Text.Length < 8)
      {
        MessageBox.Show("APM Short Code length\nshould be in range [8..9] digits", "Notification", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }

      this.DialogResult = DialogResult.OK;
      ApmShortCodeEntryStatus = 1;
      ApmShortCode = apmshortcode.Text;
      Close();
    }
  }
}
