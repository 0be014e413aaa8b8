namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds the address check response of a transaction and whether the transaction is
    /// kept despite it.
    /// </summary>
    public class AVSRejectionPublisher
    {
        public AVSRejectionPublisher() { }

        #region Input Properties
        public short AVSRejectionStatusIn { get; set; }
        #endregion Input Properties

        #region Output Properties
        public string AVSResponseOut { get; set; }
        public short DiagRequestOut { get; set; }
        #endregion Output Properties
    }
}
