namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds the text the terminal prints and the print status it reports.
    /// </summary>
    public class PrintInformationPublisher
    {
        public PrintInformationPublisher() { }

        #region Input Properties
        public string PrintBufferIn { get; set; }
        #endregion Input Properties

        #region Output Properties
        public short StatusOut { get; set; }
        public short DiagRequestOut { get; set; }
        #endregion Output Properties
    }
}
