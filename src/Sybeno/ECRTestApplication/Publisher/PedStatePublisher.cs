namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds the state the terminal reports.
    /// </summary>
    public class PedStatePublisher
    {
        public PedStatePublisher() { }

        #region Output Properties
        public short StateOut { get; set; }
        public short DiagRequestOut { get; set; }
        #endregion Output Properties
    }
}
