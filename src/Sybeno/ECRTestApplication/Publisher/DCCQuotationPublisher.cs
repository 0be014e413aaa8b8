/*
 * Holds the fields of a currency conversion quotation as output properties: merchant and terminal
 * identity, card details, amounts, rates, providers and a diagnostic value. Nothing here computes
 * or checks them. A caller fills the properties and reads them back, and ClearOutputProperties
 * returns each one to an empty or zero state between uses.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    public class DCCQuotationPublisher
    {

        #region Output Parameter Properties

        public string MerchantNameOut { get; set; }

        public string MerchantAddress1Out { get; set; }

        public string MerchantAddress2Out { get; set; }

        public string MerchantAddress3Out { get; set; }

        public string MerchantAddress4Out { get; set; }

        public string AcquirerMerchantIdOut { get; set; }

        public string TerminalIdentifierOut { get; set; }

        public string SchemeLabelOut { get; set; }

        public string Last4DigitsCardOut { get; set; }

        public string CardExpiryDateOut { get; set; }

        public string CurrentDCCDateOut { get; set; }

        public string CurrentDCCTimeOut { get; set; }

        public string DCCTransactionCurrencyNameOut { get; set; }

        /// <summary>
        /// Amounts, rates, dates and times are held as strings, so no parsing or rounding happens
        /// here. The exponent properties are plain integers stored alongside them.
        /// </summary>
        public string LocalCurrencyAmountValueOut { get; set; }

        public string TerminalCurrencyCodeOut { get; set; }

        /// <summary>
        /// Typed int, while CardCurrencyExpOut and FXExponentAppliedOut are short, so assigning
        /// this value to either of them needs an explicit cast.
        /// </summary>
        public int TerminalCurrencyExponentOut { get; set; }

        public string ConversionRateValueOut { get; set; }

        public string CommissionValueOut { get; set; }

        public string ExchangeRateMarkUpValueOut { get; set; }

        public string ReferenceRateProviderOut { get; set; }

        public string CurrencyConversionProviderOut { get; set; }

        public string DCCAmountOut { get; set; }

        public string CardCurrencyCodeOut { get; set; }

        public short CardCurrencyExpOut { get; set; }

        public short FXExponentAppliedOut { get; set; }

        public short DiagRequestOut { get; set; }

        #endregion Output Parameter Properties

        #region Clear Properties
        /// <summary>
        /// Sets every string output to "" and every numeric one to 0. A fresh instance has null
        /// strings instead. After new DCCQuotationPublisher(), MerchantNameOut is null, and only
        /// after this call does MerchantNameOut.Length return 0 rather than throw.
        /// </summary>
        public void ClearOutputProperties()
        {
            this.MerchantNameOut = "";
            this.MerchantAddress1Out = "";
            this.MerchantAddress2Out = "";
            this.MerchantAddress3Out = "";
            this.MerchantAddress4Out = "";
            this.AcquirerMerchantIdOut = "";
            this.TerminalIdentifierOut = "";
            this.SchemeLabelOut = "";
            this.Last4DigitsCardOut = "";
            this.CardExpiryDateOut = "";
            this.CurrentDCCDateOut = "";
            this.CurrentDCCTimeOut = "";
            this.DCCTransactionCurrencyNameOut = "";
            this.LocalCurrencyAmountValueOut = "";
            this.TerminalCurrencyCodeOut = "";
            this.TerminalCurrencyExponentOut = 0;
            this.ConversionRateValueOut = "";
            this.CommissionValueOut = "";
            this.ExchangeRateMarkUpValueOut = "";
            this.ReferenceRateProviderOut = "";
            this.CurrencyConversionProviderOut = "";
            this.DCCAmountOut = "";
            this.CardCurrencyCodeOut = "";
            this.CardCurrencyExpOut = 0;
            this.FXExponentAppliedOut = 0;
            this.DiagRequestOut = 0;
        }
        #endregion

        public DCCQuotationPublisher() { }
    }
}
