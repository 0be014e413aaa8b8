namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds the referral the terminal asks the merchant to phone for and the authorisation
    /// sent back to it.
    /// </summary>
    public class VoiceReferralPublisher
    {
        public VoiceReferralPublisher() { }

        #region Input Properties
        public short AuthorisationStatusIn { get; set; }
        public string AuthorisationCodeIn { get; set; }
        #endregion Input Properties

        #region Output Properties
        public string AcquirerMerchantIDOut { get; set; }
        public string HostMessageOut { get; set; }
        public string PhoneNumberOut { get; set; }
        public short DiagRequestOut { get; set; }
        #endregion Output Properties
    }
}
