/*
 * Prompts for a commercial code of at most two characters and shows, read-only, a card BIN fetched
 * through PedServices when the form appears. Callers read CommercialCodeEntryStatus (1 after Ok, 0
 * otherwise) and CommercialCode, which keeps the typed text even on cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sybeno.ECRTestApplication.Services;

namespace ECRTestApplication
{
    public partial class CommercialCodeDialog : Form
    {
        public short CommercialCodeEntryStatus;
        public string CommercialCode = "";
        private Sybeno.ECRTestApplication.Services.PedServices _PedServices;

        public CommercialCodeDialog()
        {
            InitializeComponent();
        }

        protected override void OnShown(EventArgs e)
        {
            _PedServices = new PedServices();
            _PedServices.GetCommercialCodeData();
            this.cardbin.Text = _PedServices._CommercialCodePublisher.CardBinOut;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Runs only when the form closes with Cancel, such as from a modal dialog's close box.
            // The buttons set OK or Abort first and skip this branch, so this rewrites Cancel to
            // Abort and matches the Cancel button's outcome.
            if(DialogResult == DialogResult.Cancel)
            {
                DialogResult = DialogResult.Abort;
                this.CommercialCodeEntryStatus = 0;
                this.CommercialCode = commercialcode.Text;
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            this.CommercialCodeEntryStatus = 0;
            this.CommercialCode = commercialcode.Text;
            Close();
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.CommercialCodeEntryStatus = 1;
            this.CommercialCode = commercialcode.Text;
            Close();
        }
    }
}
