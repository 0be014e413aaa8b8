namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds the amount the card issuer authorised in part and whether the merchant accepts it.
    /// </summary>
    public class PartialAuthorisationPublisher
    {
        public PartialAuthorisationPublisher() { }

        #region Input Properties
        public short PartialAuthStatusIn { get; set; }
        #endregion Input Properties

        #region Output Properties
        public string PartialAuthAmountOut { get; set; }
        public string AcquirerMerchantIDOut { get; set; }
        public short DiagRequestOut { get; set; }
        #endregion Output Properties
    }
}
