namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds whether the terminal messages are traced and the folder the traces go to.
    /// </summary>
    public class TraceTlvMessagesPublisher
    {
        public TraceTlvMessagesPublisher() { }

        #region Input Properties
        public short TraceEnablementIn { get; set; }
        public string FolderPathIn { get; set; }
        #endregion Input Properties

        #region Output Properties
        public string FolderPathOut { get; set; }
        public short DiagRequestOut { get; set; }
        #endregion Output Properties
    }
}
