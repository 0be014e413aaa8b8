/*
 * Collects a cashback amount, passing every key press in the text box to Util.FormatAmount. OK
 * sets CashbackEntryStatus to 1 with result OK. The Cancel button or closing the window sets it to
 * 0 with result Abort. In every case CashbackAmount ends up holding the box's text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sybeno.ECRTestApplication.ECRUtil;

namespace ECRTestApplication
{
  public partial class CashbackAmountDialog : Form
  {
    public CashbackAmountDialog()
    {
      InitializeComponent();
    }

    public short CashbackEntryStatus;
    public string CashbackAmount = "";

	  protected override void OnClosing( CancelEventArgs e )
    {
      if ( this.DialogResult == DialogResult.Cancel )
      {
        this.DialogResult = DialogResult.Abort;
        CashbackEntryStatus = 0;
        // Even a cancelled entry copies the text out.
        CashbackAmount = cashbackamt.Text;
      }
    }

    private void button_cancel_Click( object sender, EventArgs e )
    {
      this.DialogResult = DialogResult.Abort;
      CashbackEntryStatus = 0;
      CashbackAmount = cashbackamt.Text;
      Close();
    }

    private void button_ok_Click( object sender, EventArgs e )
    {
      this.DialogResult = DialogResult.OK;
      CashbackEntryStatus = 1;
      CashbackAmount = cashbackamt.Text;
      Close();
    }
		private void cashbackamt_KeyPress( object sender, KeyPressEventArgs e )
		{
			Util.FormatAmount(cashbackamt, e);
		}
  }
}
