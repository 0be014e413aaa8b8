namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds a mobile top-up request and its result. The properties carry the result, and
    /// the public fields carry one voucher record at a time.
    /// </summary>
    public class MobileTopUpPublisher
    {
        public MobileTopUpPublisher() { }

        #region Input Properties
        public string MessageNumberIn { get; set; }
        public string VoucherAmountIn { get; set; }
        public short VoucherNumberIn { get; set; }
        public string ProductIdIn { get; set; }
        public string CashierIdentifierIn { get; set; }
        public string GSMPasswordIn { get; set; }
        #endregion Input Properties

        #region Output Properties
        public string MessageNumberOut { get; set; }
        public short TransactionStatusOut { get; set; }
        public string DateTimeOut { get; set; }
        public string ResponseCodeOut { get; set; }
        public string MerchantNameOut { get; set; }
        public string AcquirerMerchantIDOut { get; set; }
        public string TerminalIdentifierOut { get; set; }
        public string BatchNumberOut { get; set; }
        public string HostOptionalMessageOut { get; set; }
        public short VoucherNumberOut { get; set; }
        public short DiagRequestOut { get; set; }

        /// <summary>
        /// Fields rather than properties, so that they can be passed with out.
        /// </summary>
        public string VoucherSerialNumberOut;
        public string VoucherCodeOut;
        public string VoucherExpiryDateOut;
        public string AuthorisationCodeOut;
        public string InvoiceNumberOut;
        #endregion Output Properties

        #region Clear Properties
        /// <summary>
        /// Call before each record is read, so that no value of the previous record remains.
        /// </summary>
        public void ClearVoucherRecordOutputVariables()
        {
            this.VoucherSerialNumberOut = "";
            this.VoucherCodeOut = "";
            this.VoucherExpiryDateOut = "";
            this.AuthorisationCodeOut = "";
            this.InvoiceNumberOut = "";
        }
        #endregion
    }
}
