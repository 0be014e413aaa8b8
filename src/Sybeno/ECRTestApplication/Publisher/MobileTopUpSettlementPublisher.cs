/*
 * Holds the values exchanged for a mobile top-up settlement as public fields and properties. Three
 * methods reset them in separate groups: the input message number, the settlement summary outputs
 * and the per-record voucher fields. Strings are reset to "" and shorts to 0, and no method
 * touches another method's group.
 */
using System.Windows.Forms;
using Sybeno.ECRTestApplication.ECRUtil;
using Sybeno.ECRTestApplication.Publisher;

namespace Sybeno.ECRTestApplication.Publisher
{
    public class MobileTopUpSettlementPublisher
    {
        /// <summary>
        /// Per-record fields, reset only by ClearSettlementRecordOutputVariables;
        /// ClearOutputProperties leaves them as they are. TransactionTypeOut is a short, the same
        /// type of code that Util.GetTransactionTypeString takes.
        /// </summary>
        public string DateTimeOut;
        public string ProductIdOut;
        public string ProductNameOut;
        public short TransactionTypeOut;
        public string InvoiceNumberOut;
        public string VoucherSerialNumberOut;
        public string VoucherAmountOut;
        //Input Variables
        public string MessageNumberIn { get; set; }
        //Output Variables
        public string MessageNumberOut { get; set; }
        public string TransactionStatusOut { get; set; }
        public string MerchantNameOut { get; set; }
        public string MerchantAddress1Out { get; set; }
        public string MerchantAddress2Out { get; set; }
        public string MerchantAddress3Out { get; set; }
        public string MerchantAddress4Out { get; set; }
        public string AcquirerMerchantIDOut { get; set; }
        public string TerminalIdentifierOut { get; set; }
        public string SettlementDateTimeOut { get; set; }
        public string VoucherSaleCountOut { get; set; }
        public string VoucherSaleAmountOut { get; set; }
        public string VoucherRefundCountOut { get; set; }
        public string VoucherRefundAmountOut { get; set; }
        /// <summary>
        /// These three outputs are shorts, so ClearOutputProperties resets them to 0 instead of "".
        /// </summary>
        public short SuppressAuditReportOut { get; set; }
        public short TransactionDetailDataRecordNumberOut { get; set; }
        public short DiagRequestOut { get; set; }


        /// <summary>
        /// Resets only MessageNumberIn, the single input property.
        /// </summary>
        public void ClearInputProperties()
        {
            this.MessageNumberIn = "";

        }

        /// <summary>
        /// Resets every summary output property but none of the seven per-record fields above.
        /// </summary>
        public void ClearOutputProperties()
        {
            this.MessageNumberOut = "";
            this.TransactionStatusOut = "";
            this.MerchantNameOut = "";
            this.MerchantAddress1Out = "";
            this.MerchantAddress2Out = "";
            this.MerchantAddress3Out = "";
            this.MerchantAddress4Out = "";
            this.AcquirerMerchantIDOut = "";
            this.TerminalIdentifierOut = "";
            this.SettlementDateTimeOut = "";
            this.VoucherSaleCountOut = "";
            this.VoucherSaleAmountOut = "";
            this.VoucherRefundCountOut = "";
            this.VoucherRefundAmountOut = "";
            this.SuppressAuditReportOut = 0;
            this.TransactionDetailDataRecordNumberOut = 0;
            this.DiagRequestOut = 0;
        }

        /// <summary>
        /// Resets only the seven per-record fields and leaves the summary properties unchanged.
        /// </summary>
        public void ClearSettlementRecordOutputVariables()
        {
            DateTimeOut = "";
            ProductIdOut = "";
            ProductNameOut = "";
            TransactionTypeOut = 0;
            InvoiceNumberOut = "";
            VoucherSerialNumberOut = "";
            VoucherAmountOut = "";
        }
    }
}
