/*
 * Reports whether a receipt printed and how to continue. Every button stores PrintStatus as 1 when
 * KO is checked and 0 otherwise (OK is preselected). Each button then closes with its own result:
 * Ok gives OK, Ok-Omit Customer Copy gives Ignore, Reprint gives Abort. Closing the window instead
 * is turned into OK, with PrintStatus never set, so 0 for a new dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ECRTestApplication
{
  public partial class TearReceiptDialog : Form
  {
    public short PrintStatus;
    public TearReceiptDialog(short ReprintReceiptEnablement, string Message)
    {
      InitializeComponent();

      // A value of 0 hides Reprint and 1 keeps it. Any other value only shows an error, leaving
      // Reprint visible and the label reading just "Reprint = ".
      if (ReprintReceiptEnablement == 0)
      {
        BT_TearReceiptStatus_Reprint.Hide();
        LAB_ReprintEnablement.Text += "Disabled";
      }
      else if (ReprintReceiptEnablement == 1)
      {
        LAB_ReprintEnablement.Text += "Enabled";
      }
      else
      {
        MessageBox.Show("Invalid ReprintReceiptEnablement Value", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }

      this.FormBorderStyle = FormBorderStyle.FixedDialog;

      LAB_Message.Text = Message;
    }

    protected override void OnClosing(CancelEventArgs e)
    {
      if (this.DialogResult == DialogResult.Cancel)
      {
        this.DialogResult = DialogResult.OK;
      }
    }

    private void BT_TearReceiptStatus_Ok_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
      if (RB_PrintStatus_KO.Checked)
      {
        PrintStatus = 1;
      }
      else
      {
        PrintStatus = 0;
      }
      Close();
    }
    private void BT_TearReceiptStatus_Ok_Omit_Cust_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Ignore;
      if (RB_PrintStatus_KO.Checked)
      {
        PrintStatus = 1;
      }
      else
      {
        PrintStatus = 0;
      }
      Close();
    }

    private void BT_TearReceiptStatus_Reprint_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Abort;
      if (RB_PrintStatus_KO.Checked)
      {
        PrintStatus = 1;
      }
      else
      {
        PrintStatus = 0;
      }
      Close();
    }
  }
}
