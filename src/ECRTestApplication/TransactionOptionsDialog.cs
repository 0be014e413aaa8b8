/*
 * Edits four on/off transaction options held in a TransactionOptionsPublisher. The constructor
 * loads each check box from the publisher, and each CheckedChanged handler writes its box straight
 * back. GetTransactionOptions therefore returns the options as the boxes stand, with no separate
 * Ok step.
 */
using Sybeno.ECRTestApplication.Publisher;
using System;
using System.Windows.Forms;

namespace ECRTestApplication
{
    public partial class TransactionOptionsDialog : Form
    {
        public TransactionOptionsPublisher TransactionOptions;

        public TransactionOptionsDialog(TransactionOptionsPublisher TransactionOptionsInput)
        {
            // Stored before the check boxes are set, because setting Checked below fires the
            // handlers wired in InitializeComponent, and those handlers write into this field.
            this.TransactionOptions = TransactionOptionsInput;
            InitializeComponent();
            checkBox_ReturnCardResp.Checked = TransactionOptions.ReturnCardRespValueOp;
            checkBox_ReturnSigReq.Checked = TransactionOptions.ReturnSigRequValueOp;
            checkBox_ReturnMarkUpTextIndicator.Checked = TransactionOptions.ReturnMarkUpTextIndOp;
            checkBox_ReturnAPMData.Checked = TransactionOptions.ReturnAPMDataOp;
        }

        private void checkBox_ReturnCardResp_CheckedChanged(object sender, EventArgs e)
        {
            TransactionOptions.ReturnCardRespValueOp = checkBox_ReturnCardResp.Checked;
        }

        private void checkBox_ReturnSigReq_CheckedChanged(object sender, EventArgs e)
        {
            TransactionOptions.ReturnSigRequValueOp = checkBox_ReturnSigReq.Checked;
        }

        private void checkBox_ReturnMarkUpTextIndicator_CheckedChanged(object sender, EventArgs e)
        {
            TransactionOptions.ReturnMarkUpTextIndOp = checkBox_ReturnMarkUpTextIndicator.Checked;
        }

        private void checkBox_ReturnAPMData_CheckedChanged(object sender, EventArgs e)
        {
           TransactionOptions.ReturnAPMDataOp = checkBox_ReturnAPMData.Checked;
        }

        /// <summary>
        /// Returns the field itself, which already holds every change the user has made to the
        /// boxes.
        /// </summary>
        public TransactionOptionsPublisher GetTransactionOptions()
        {
            return TransactionOptions;
        }
    }
}
