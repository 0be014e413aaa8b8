namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds the merchant's answer when the terminal suspects a fraud.
    /// </summary>
    public class SuspectedFraudPublisher
    {
        public SuspectedFraudPublisher() { }

        #region Input Properties
        public short SuspectedFrdStatusIn { get; set; }
        #endregion Input Properties

        #region Output Properties
        public short DiagRequestOut { get; set; }
        #endregion Output Properties
    }
}
