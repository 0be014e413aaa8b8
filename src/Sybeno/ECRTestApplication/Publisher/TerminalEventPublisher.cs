namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds the state of the terminal event server and the diagnostic value of the last
    /// request made to it.
    /// </summary>
    public class TerminalEventPublisher
    {
        public TerminalEventPublisher() { }

        #region Output Properties
        public short ServerStatusOut { get; set; }
        public short DiagRequestOut { get; set; }
        #endregion Output Properties
    }
}
