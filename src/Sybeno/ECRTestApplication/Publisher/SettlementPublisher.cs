/*
 * Holds the inputs and results of a settlement exchange. A message number and a record type go in.
 * Coming out are a summary (status, merchant and terminal identity, batch, counts and amounts per
 * transaction kind, gratuity and shift flags) and the fields of one transaction record. The
 * summary lives in properties and the per-record data in public fields. Each group has its own
 * clear method, so the record fields can be blanked on their own while the summary stays set.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    public class SettlementPublisher
    {
        public SettlementPublisher() { }

        #region Input Properties
        /// <summary>
        /// Separate from MessageNumberOut, so clearing outputs keeps the number that was sent.
        /// </summary>
        public string MessageNumberIn { get; set; }
        public short SettlementRecordTypeIn { get; set; }
        #endregion Input Properties

        #region Output Properties
        public string MessageNumberOut { get; set; }
        public string SettlementStatusOut { get; set; }
        public string SettlementDateTimeOut { get; set; }
        public string SettleResponseOut { get; set; }
        public string HelpDeskNumberOut { get; set; }
        public string MerchantNameOut { get; set; }
        public string MerchantAddress1Out { get; set; }
        public string MerchantAddress2Out { get; set; }
        public string MerchantAddress3Out { get; set; }
        public string MerchantAddress4Out { get; set; }
        public string AcquirerMerchantIDOut { get; set; }
        public string TerminalIdentifierOut { get; set; }
        /// <summary>
        /// Country and currency codes are strings, with the currency exponent beside them as a
        /// short.
        /// </summary>
        public string TerminalCountryCodeOut { get; set; }
        public string TerminalCurrencyCodeOut { get; set; }
        public short TerminalCurrencyExponentOut { get; set; }
        public string BatchNumberOut { get; set; }
        public string AcquirerNameOut { get; set; }
        /// <summary>
        /// Every amount and count is a string, so nothing here sums or formats the totals.
        /// </summary>
        public string CashbacksAmountOut { get; set; }
        public string CashbacksCountOut { get; set; }
        public string DebitAmountOut { get; set; }
        public string DebitCountOut { get; set; }
        public string CreditAmountOut { get; set; }
        public string CreditCountOut { get; set; }
        public string SalesVoidAmountOut { get; set; }
        public string SalesVoidCountOut { get; set; }
        public string RefundsVoidAmountOut { get; set; }
        public string RefundsVoidCountOut { get; set; }
        public short IsGratuityEnabledOut { get; set; }
        public string GratuityAmountOut { get; set; }
        public short IsShiftProcessEnabledOut { get; set; }
        public short SumOrDetailReportOut { get; set; }
        /// <summary>
        /// A short, so it holds at most 32767.
        /// </summary>
        public short TransactionDetailDataRecordNumberOut { get; set; }
        public short DiagRequestOut { get; set; }

        #region Settlement Record Output Variables
        /// <summary>
        /// Unlike the summary above, these are public fields rather than properties. They can
        /// therefore be passed as ref or out arguments, and turning them into properties would
        /// break any such call.
        /// </summary>
        public string DateTimeOut;
        public string InvoiceNumberOut;
        public string ShiftNumberOut;
        public string TransactionTypeOut;
        public string VoidedTransactionTypeOut;
        public string AuthorisationCodeOut;
        public string AVSResponseOut;
        public short BankTypeOut;
        public string CardSchemeNameOut;
        public string CardTypeOut;
        public string PANOut;
        public string EntryMethodOut;
        public string TransactionCurrencyCodeOut;
        public string TotalAmountOut;
        public string AdditionalAmountOut;
        /// <summary>
        /// The DCC flags and FXExponentAppliedOut are short, while the DCC amounts and
        /// ConversionRateOut stay strings.
        /// </summary>
        public short IsDCCTxnOut;
        public string DCCTransactionCurrencyCodeOut;
        public short IsDCCTxnAcceptedOut;
        public string DCCAmountOut;
        public short IsDCCTxnEligibleOut;
        public string DCCTipAmountOut;
        public string ConversionRateOut;
        public short FXExponentAppliedOut;

        #endregion Settlement Record Output Variables

        #endregion Output Properties

        #region Clear Properties
        /// <summary>
        /// Resets MessageNumberIn to "" and SettlementRecordTypeIn to 0, the same value a short has
        /// on a fresh instance.
        /// </summary>
        public void ClearInputProperties()
        {
            this.MessageNumberIn = "";
            this.SettlementRecordTypeIn = 0;
        }

        /// <summary>
        /// Covers all thirty-three summary properties, DiagRequestOut included, but none of the
        /// record fields, which ClearSettRecordOutputVariables resets.
        /// </summary>
        public void ClearOutputProperties()
        {
            MessageNumberOut = "";
            SettlementStatusOut = "";
            SettlementDateTimeOut = "";
            SettleResponseOut = "";
            HelpDeskNumberOut = "";
            MerchantNameOut = "";
            MerchantAddress1Out = "";
            MerchantAddress2Out = "";
            MerchantAddress3Out = "";
            MerchantAddress4Out = "";
            AcquirerMerchantIDOut = "";
            TerminalIdentifierOut = "";
            TerminalCountryCodeOut = "";
            TerminalCurrencyCodeOut = "";
            TerminalCurrencyExponentOut = 0;
            BatchNumberOut = "";
            AcquirerNameOut = "";
            CashbacksAmountOut = "";
            CashbacksCountOut = "";
            DebitAmountOut = "";
            DebitCountOut = "";
            CreditAmountOut = "";
            CreditCountOut = "";
            SalesVoidAmountOut = "";
            SalesVoidCountOut = "";
            RefundsVoidAmountOut = "";
            RefundsVoidCountOut = "";
            IsGratuityEnabledOut = 0;
            GratuityAmountOut = "";
            IsShiftProcessEnabledOut = 0;
            SumOrDetailReportOut = 0;
            TransactionDetailDataRecordNumberOut = 0;
            DiagRequestOut = 0;
        }
        /// <summary>
        /// Resets all twenty-three record fields, strings to "" and shorts to 0. Before the first
        /// call the string fields are null: on a fresh instance PANOut is null and PANOut.Length
        /// would throw, while after this call it is 0.
        /// </summary>
        public void ClearSettRecordOutputVariables()
        {
            this.DateTimeOut = "";
            this.InvoiceNumberOut = "";
            this.ShiftNumberOut = "";
            this.TransactionTypeOut = "";
            this.VoidedTransactionTypeOut = "";
            this.AuthorisationCodeOut = "";
            this.AVSResponseOut = "";
            this.BankTypeOut = 0;
            this.CardSchemeNameOut = "";
            this.CardTypeOut = "";
            this.PANOut = "";
            this.EntryMethodOut = "";
            this.TransactionCurrencyCodeOut = "";
            this.TotalAmountOut = "";
            this.AdditionalAmountOut = "";
            this.IsDCCTxnOut = 0;
            this.DCCTransactionCurrencyCodeOut = "";
            this.IsDCCTxnAcceptedOut = 0;
            this.DCCAmountOut = "";
            this.IsDCCTxnEligibleOut = 0;
            this.DCCTipAmountOut = "";
            this.ConversionRateOut = "";
            this.FXExponentAppliedOut = 0;
        }

        #endregion
    }
}
