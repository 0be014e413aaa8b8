/*
 * Carries a server report request and its reply. The request is a message number, cashier
 * identifier and short report type. The reply is a header of merchant, terminal, date, currency
 * and total-amount values with a record count, plus one detail record held in six public fields.
 * Inputs, header and detail record each have their own clear method.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    public class MTUServerReportPublisher
    {
        #region Input Variable Declaration
        public string MessageNumberIn { get; set; }
        public string CashierIdentifierIn { get; set; }
        public short ServerReportTypeIn { get; set; }
        #endregion

        #region Output Variable Declaration
        public string MessageNumberOut { get; set; }
        public short ServerReportStatusOut { get; set; }
        public string MerchantNameOut { get; set; }
        public string MerchantAddress1Out { get; set; }
        public string MerchantAddress2Out { get; set; }
        public string MerchantAddress3Out { get; set; }
        public string MerchantAddress4Out { get; set; }
        public string AcquirerMerchantIDOut { get; set; }
        public string TerminalIdentifierOut { get; set; }
        public string ServerReportDateTimeOut { get; set; }
        public string CashierIdentifierOut { get; set; }
        public string TerminalCountryCodeOut { get; set; }
        public string TerminalCurrencyCodeOut { get; set; }
        /// <summary>
        /// The currency exponent is a short, while the sale and refund totals beside it are kept as
        /// strings.
        /// </summary>
        public short TerminalCurrencyExponentOut { get; set; }
        public string ServerVoucherSaleTotalAmtOut { get; set; }
        public string ServerVoucherRefundTotalAmtOut { get; set; }
        /// <summary>
        /// This record count for the detail entries is a header property, zeroed by
        /// ClearOutputProperties and not by the record clear method.
        /// </summary>
        public short ServerTrxDetailDataRecordNumberOut { get; set; }


        /// <summary>
        /// These fields hold one detail record at a time: invoice, transaction type as a short,
        /// authorisation code, serial number, product name and voucher amount.
        /// ClearOutputProperties leaves them alone, and they start null (type 0) until
        /// ClearMTUServerReportRecordOutputVariables runs or a value is written.
        /// </summary>
        public string InvoiceNumberOut;
        public short TransactionTypeOut;
        public string AuthorisationCodeOut;
        public string SerialNumberOut;
        public string ProductNameOut;
        public string VoucherAmountOut;
        public short DiagRequestOut { get; set; }
        #endregion

        #region Encapsulated methods

        public void ClearInputProperties()
        {
            MessageNumberIn = "";
            CashierIdentifierIn = "";
            ServerReportTypeIn = 0;
        }

        /// <summary>
        /// Resets every header property, including the record count, and DiagRequestOut, but leaves
        /// the inputs and the six record fields untouched.
        /// </summary>
        public void ClearOutputProperties()
        {
            MessageNumberOut = "";
            ServerReportStatusOut = 0;
            MerchantNameOut = "";
            MerchantAddress1Out = "";
            MerchantAddress2Out = "";
            MerchantAddress3Out = "";
            MerchantAddress4Out = "";
            AcquirerMerchantIDOut = "";
            TerminalIdentifierOut = "";
            ServerReportDateTimeOut = "";
            CashierIdentifierOut = "";
            TerminalCountryCodeOut = "";
            TerminalCurrencyCodeOut = "";
            TerminalCurrencyExponentOut = 0;
            ServerVoucherSaleTotalAmtOut = "";
            ServerVoucherRefundTotalAmtOut = "";
            ServerTrxDetailDataRecordNumberOut = 0;
            DiagRequestOut = 0;
        }
        public void ClearMTUServerReportRecordOutputVariables()
        {
            InvoiceNumberOut = "";
            TransactionTypeOut = 0;
            AuthorisationCodeOut = "";
            SerialNumberOut = "";
            ProductNameOut = "";
            VoucherAmountOut = "";
        }
        #endregion
    }
}
