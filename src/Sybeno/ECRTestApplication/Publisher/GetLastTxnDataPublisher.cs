/*
 * A plain record with no logic: every member is a public auto-property with get and set, so values
 * are stored and returned exactly as given, with no checks, trimming or parsing. It has no input
 * properties, only outputs, and the In/Out suffixes are naming alone, since nothing stops any code
 * from setting an Out property. Amounts, dates and codes are kept as strings, while flags,
 * statuses and exponents are shorts.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds the data of the last transaction the terminal made.
    /// </summary>
    public class GetLastTxnDataPublisher
    {
        /// <summary>
        /// Assigns nothing, so each string property reads null and each short reads 0 until set; a
        /// display of an unfilled instance shows null, not an empty string.
        /// </summary>
        public GetLastTxnDataPublisher() { }

        #region Output Properties
        public string MessageNumberOut { get; set; }
        /// <summary>
        /// Each AmountNOut is paired with AmountNLabelOut only by its number; nothing in the class
        /// links or checks the pair.
        /// </summary>
        public string Amount1Out { get; set; }
        public string Amount2Out { get; set; }
        public string Amount3Out { get; set; }
        public string Amount4Out { get; set; }
        public string Amount1LabelOut { get; set; }
        public string Amount2LabelOut { get; set; }
        public string Amount3LabelOut { get; set; }
        public string Amount4LabelOut { get; set; }
        public short TransactionTypeOut { get; set; }
        public string CommercialCodeOut { get; set; }
        /// <summary>
        /// Flags such as this one are shorts, not bools, so they keep any number assigned; the
        /// class gives no meaning to particular values.
        /// </summary>
        public short SuspectedFraudIndicatorOut { get; set; }
        public short TransactionStatusOut { get; set; }
        public short EntryMethodOut { get; set; }
        public string AcquirerMerchantIDOut { get; set; }
        public string DateTimeOut { get; set; }
        public string TransactionCurrencyCodeOut { get; set; }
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
        public string TotalAmountOut { get; set; }
        public string AdditionalAmountOut { get; set; }
        public string CardCurrencyCodeOut { get; set; }
        /// <summary>
        /// The currency exponents are held apart from the amount strings, and nothing here combines
        /// an exponent with an amount.
        /// </summary>
        public short CardCurrencyExponentOut { get; set; }
        public string EMVCardExpirationDateOut { get; set; }
        public string AppEffectiveDateOut { get; set; }
        public string AIDOut { get; set; }
        public string AppPreferredNameOut { get; set; }
        public string AppLabelOut { get; set; }
        public string TerminalIdentifierOut { get; set; }
        public short TransactionCurrencyExponentOut { get; set; }
        public string EMVTransactionTypeOut { get; set; }
        public string AppCryptogramOut { get; set; }
        public string RetrievalReferenceNumberOut { get; set; }
        public string InvoiceNumberOut { get; set; }
        public string BatchNumberOut { get; set; }
        public string AcquirerNameOut { get; set; }
        public string CustomLine1Out { get; set; }
        public string CustomLine2Out { get; set; }
        public string CustomLine3Out { get; set; }
        public string CustomLine4Out { get; set; }
        public string DCCAmountOut { get; set; }
        public short IsDCCTransactionOut { get; set; }
        public string ConversionRateOut { get; set; }
        public short FXExponentAppliedOut { get; set; }
        public string CommissionOut { get; set; }
        public string TerminalCountryCodeOut { get; set; }
        public string TerminalCurrencyCodeOut { get; set; }
        public short TerminalCurrencyExponentOut { get; set; }
        public string FXMarkupOut { get; set; }
        /// <summary>
        /// Spelled with a lower-case s, unlike PANSequenceNumberOut in SignaturePublisher, so code
        /// that matches the two classes by exact, case-sensitive name will not pair these two.
        /// </summary>
        public string PANsequenceNumberOut { get; set; }
        public string CashierIdentifierOut { get; set; }
        public string TableIdentifierOut { get; set; }
        public string CardholderNameOut { get; set; }
        public string AvailableBalanceOut { get; set; }
        public short ApplicationIDOut { get; set; }
        public short IsTaxFreeRequiredOut { get; set; }
        /// <summary>
        /// Named without the Out suffix; refer to it by this name as it stands.
        /// </summary>
        public short IsExchangeRateUpdateRequired { get; set; }
        public string PreAuthRefNumOut { get; set; }
        public string HostTextOut { get; set; }
        public string CommercialCodeDataOut { get; set; }
        public string DonationAmountOut { get; set; }
        public string AVSResponseOut { get; set; }
        public string PartialAuthAmountOut { get; set; }
        /// <summary>
        /// A short set like the other outputs, present in every publisher here except
        /// DoPrintJobPublisher.
        /// </summary>
        public short DiagRequestOut { get; set; }
        #endregion Output Properties
    }
}
