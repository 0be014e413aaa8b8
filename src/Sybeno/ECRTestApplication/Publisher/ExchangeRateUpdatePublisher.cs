namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds an exchange rate update request and its report. The properties carry the
    /// report, and the public fields carry one currency record at a time.
    /// </summary>
    public class ExchangeRateUpdatePublisher
    {
        public ExchangeRateUpdatePublisher() { }

        #region Input Properties
        public short UpdateMethodIn { get; set; }
        #endregion Input Properties

        #region Output Properties
        public string OperationStatusOut { get; set; }
        public string AuthorisationResponseOut { get; set; }
        public string MerchantNameOut { get; set; }
        public string MerchantAddress1Out { get; set; }
        public string MerchantAddress2Out { get; set; }
        public string MerchantAddress3Out { get; set; }
        public string MerchantAddress4Out { get; set; }
        public string ProfileIDOut { get; set; }
        public string DateTimeOut { get; set; }
        public short NumberOfAvailableCurrenciesOut { get; set; }
        public short DiagRequestOut { get; set; }

        /// <summary>
        /// Fields rather than properties, so that they can be passed with out.
        /// </summary>
        public string CurrencyCodeOut;
        public short ConversionExponentOut;
        public string ConversionRateOut;
        #endregion Output Properties

        #region Clear Properties
        /// <summary>
        /// Call before each record is read, so that no value of the previous record remains.
        /// </summary>
        public void ClearCurrDetailsRecOutput()
        {
            this.CurrencyCodeOut = "";
            this.ConversionExponentOut = 0;
            this.ConversionRateOut = "";
        }
        #endregion
    }
}
