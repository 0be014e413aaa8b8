namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds the mobile top-up configuration. The properties carry the configuration, and
    /// the public fields carry one product record at a time.
    /// </summary>
    public class MobileTopUpConfigPublisher
    {
        public MobileTopUpConfigPublisher() { }

        #region Input Properties
        public short GetConfigFlagIn { get; set; }
        #endregion Input Properties

        #region Output Properties
        public string ProfileIDOut { get; set; }
        public string MerchantNameOut { get; set; }
        public string MerchantAddress1Out { get; set; }
        public string MerchantAddress2Out { get; set; }
        public string MerchantAddress3Out { get; set; }
        public string MerchantAddress4Out { get; set; }
        public string AcquirerMerchantIDOut { get; set; }
        public string TerminalIdentifierOut { get; set; }
        public string TerminalCurrencyCodeOut { get; set; }
        public string BarcodeFormatOut { get; set; }
        public string BarcodeWidthOut { get; set; }
        public string BarcodeHeightOut { get; set; }
        public short BarcodePrintEnabledOut { get; set; }
        public short MerchCopyPrintEnabledOut { get; set; }
        public short MobileTopUpProductsNumberOut { get; set; }
        public short DiagRequestOut { get; set; }

        /// <summary>
        /// Fields rather than properties, so that they can be passed with out.
        /// </summary>
        public string ProductIdOut;
        public string ProductNameOut;
        public string AmountsInfoOut;
        public string CustomTextOut;
        public short VarAmountEntryOut;
        #endregion Output Properties

        #region Clear Properties
        /// <summary>
        /// Call before each record is read, so that no value of the previous record remains.
        /// </summary>
        public void ClearProductDataRecordOutputVariables()
        {
            this.ProductIdOut = "";
            this.ProductNameOut = "";
            this.AmountsInfoOut = "";
            this.CustomTextOut = "";
            this.VarAmountEntryOut = 0;
        }
        #endregion
    }
}
