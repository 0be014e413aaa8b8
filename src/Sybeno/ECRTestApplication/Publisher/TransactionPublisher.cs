/*
 * Carries one payment transaction as plain automatic properties with no logic or checks. The In
 * properties hold the request, and the Out properties hold the card, merchant, currency,
 * conversion and receipt data of the result. DiagRequestOut holds the diagnostic, a property every
 * publisher in this folder also has. Amounts, dates and codes are kept as strings, and statuses
 * and flags as shorts, so nothing here parses or limits their values.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds a transaction request and the data of the transaction the terminal made for it.
    /// </summary>
    public class TransactionPublisher
    {
        /// <summary>
        /// Sets nothing, so until a caller assigns them every string is null and every short is 0.
        /// A flag left at 0 therefore reads the same as one set to 0.
        /// </summary>
        public TransactionPublisher() { }

        #region Input Properties
        public short TransactionTypeIn { get; set; }
        public string MessageNumberIn { get; set; }
        /// <summary>
        /// Each of the four amounts pairs with the label of the same number in Amount1LabelIn to
        /// Amount4LabelIn. Since they are strings, they are not checked here for digits or sign.
        /// </summary>
        public string Amount1In { get; set; }
        public string Amount2In { get; set; }
        public string Amount3In { get; set; }
        public string Amount4In { get; set; }
        public string Amount1LabelIn { get; set; }
        public string Amount2LabelIn { get; set; }
        public string Amount3LabelIn { get; set; }
        public string Amount4LabelIn { get; set; }
        public string CustomLine1In { get; set; }
        public string InvoiceNumberIn { get; set; }
        /// <summary>
        /// The cashier and table identifiers come back as CashierIDOut and TableIdentifierOut, so
        /// the In and Out names do not match one to one.
        /// </summary>
        public string CashierIdentifierIn { get; set; }
        public string TableIdentifierIn { get; set; }
        public string CommercialCodeIn { get; set; }
        public string PreAuthRefNumIn { get; set; }
        public short SuspectedFraudIndicatorIn { get; set; }
        /// <summary>
        /// AuthorisationCodeIn and AuthorisationCodeOut, like the other In and Out pairs here, are
        /// separate automatic properties, so writing one never changes the other.
        /// </summary>
        public string AuthorisationCodeIn { get; set; }
        #endregion Input Properties

        #region Output Properties
        public string MessageNumberOut { get; set; }
        public short TransactionStatusOut { get; set; }
        public short EntryMethodOut { get; set; }
        public string AcquirerMerchantIDOut { get; set; }
        public string DateTimeOut { get; set; }
        public string CardSchemeNameOut { get; set; }
        public string PANOut { get; set; }
        public string StartDateOut { get; set; }
        public string ExpiryDateOut { get; set; }
        public string AuthorisationCodeOut { get; set; }
        public string AcquirerResponseCodeOut { get; set; }
        public string MerchantNameOut { get; set; }
        public string MerchantAddress1Out { get; set; }
        public string MerchantAddress2Out { get; set; }
        public string MerchantAddress3Out { get; set; }
        public string MerchantAddress4Out { get; set; }
        /// <summary>
        /// The transaction, card and terminal currencies each have their own code, held as a
        /// string, and their own exponent, held as a short. An amount should be read with the
        /// exponent of the currency it belongs to.
        /// </summary>
        public string TransactionCurrencyCodeOut { get; set; }
        public short TransactionCurrencyExpOut { get; set; }
        public string CardCurrencyCodeOut { get; set; }
        public short CardCurrencyExpOut { get; set; }
        public string TotalAmountOut { get; set; }
        public string AdditionalAmountOut { get; set; }
        public string EMVCardExpiryDateOut { get; set; }
        public string AppEffectiveDateOut { get; set; }
        public string AIDOut { get; set; }
        public string AppPreferredNameOut { get; set; }
        public string AppLabelOut { get; set; }
        public string TerminalIdentifierOut { get; set; }
        public string EMVTransactionTypeOut { get; set; }
        public string AppCryptogramOut { get; set; }
        public string RetrievalReferenceNumOut { get; set; }
        public string InvoiceNumberOut { get; set; }
        public string BatchNumberOut { get; set; }
        public string AcquirerNameOut { get; set; }
        public string CustomLine1Out { get; set; }
        public string CustomLine2Out { get; set; }
        public string CustomLine3Out { get; set; }
        public string CustomLine4Out { get; set; }
        /// <summary>
        /// IsDCCTransactionOut and the other Is...Out values are shorts rather than bools, so a
        /// caller has to compare them against numbers.
        /// </summary>
        public short IsDCCTransactionOut { get; set; }
        public string DCCAmountOut { get; set; }
        public string ConversionRateOut { get; set; }
        public short FXExponentAppliedOut { get; set; }
        public string CommissionOut { get; set; }
        public string TerminalCountryCodeOut { get; set; }
        public string TerminalCurrencyCodeOut { get; set; }
        public short TerminalCurrencyExpOut { get; set; }
        public string FXMarkupOut { get; set; }
        public string PANSequenceNumberOut { get; set; }
        public string CashierIDOut { get; set; }
        public string TableIdentifierOut { get; set; }
        public string CardholderNameOut { get; set; }
        public string AvailableBalanceOut { get; set; }
        public string PreAuthRefNumOut { get; set; }
        public string HostTextOut { get; set; }
        public short IsTaxFreeRequiredOut { get; set; }
        public short IsExchangeRateUpdateRequiredOut { get; set; }
        public short ApplicationIDOut { get; set; }
        public string CommercialCodeDataOut { get; set; }
        public string DonationAmountOut { get; set; }
        public string AVSResponseOut { get; set; }
        public string PartialAuthAmountOut { get; set; }
        public short DiagRequestOut { get; set; }
        #endregion Output Properties
    }
}
