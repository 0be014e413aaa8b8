/*
 * Holds a donation mode to send and the donation configuration read back: terminal and merchant
 * IDs, top-up limits, transaction thresholds, the upload window and counters. Input and output sit
 * in separate properties, and each side has its own clear method, so resetting one side never
 * changes the other.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    public class PenniesConfigurationPublisher
    {
        public PenniesConfigurationPublisher() { }

        #region Set data for Input Properties        
        /// <summary>
        /// Kept apart from DonationModeOut below, so ClearOutputProperties leaves the requested
        /// mode in place.
        /// </summary>
        public short DonationModeIn { get; set; }
        #endregion Set data for Input Properties

        #region Output Properties

        public string TerminalIdentifierOut { get; set; }
        public string AcquirerMerchantIDOut { get; set; }
        public short DonationModeOut { get; set; }
        /// <summary>
        /// Amounts, limits, times and dates are strings. Only the mode, the upload flag, the
        /// increment step and the diagnostic value are short.
        /// </summary>
        public string TopUpAmountOut { get; set; }
        public string MaxTxnVolumeOut { get; set; }
        public string MaxTxnValueOut { get; set; }
        public string MaxUploadIntervalOut { get; set; }
        public string DonationTimeoutOut { get; set; }
        public string UploadWindowStartOut { get; set; }
        public string UploadWindowsEndOut { get; set; }
        public short TxnUploadRequiredOut { get; set; }
        public string TxnCountOut { get; set; }
        public string TxnValueOut { get; set; }
        public string LastUploadDateOut { get; set; }
        public string MinTopUpAmountOut { get; set; }
        public string MaxTopUpAmountOut { get; set; }
        public short TopUpAmountIncrementStepOut { get; set; }
        public short DiagRequestOut { get; set; }

        #endregion Output Properties

        #region Clear Properties
        public void ClearInputProperties()
        {
            this.DonationModeIn = 0;
        }
        /// <summary>
        /// Covers all eighteen outputs, DiagRequestOut included, and sets strings to "" rather than
        /// back to null.
        /// </summary>
        public void ClearOutputProperties()
        {
            this.TerminalIdentifierOut = "";
            this.AcquirerMerchantIDOut = "";
            this.DonationModeOut = 0;
            this.TopUpAmountOut = "";
            this.MaxTxnVolumeOut = "";
            this.MaxTxnValueOut = "";
            this.MaxUploadIntervalOut = "";
            this.DonationTimeoutOut = "";
            this.UploadWindowStartOut = "";
            this.UploadWindowsEndOut = "";
            this.TxnUploadRequiredOut = 0;
            this.TxnCountOut = "";
            this.TxnValueOut = "";
            this.LastUploadDateOut = "";
            this.MinTopUpAmountOut = "";
            this.MaxTopUpAmountOut = "";
            this.TopUpAmountIncrementStepOut = 0;
            this.DiagRequestOut = 0;
        }
        #endregion
    }
}
