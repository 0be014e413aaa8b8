namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds the password the terminal asks for and the answer sent back to it.
    /// </summary>
    public class PasswordPublisher
    {
        public PasswordPublisher() { }

        #region Input Properties
        public string PasswordIn { get; set; }
        public short EntryStatusIn { get; set; }
        #endregion Input Properties

        #region Output Properties
        public short PasswordTypeOut { get; set; }
        public short AttemptNumberOut { get; set; }
        public short MaximumAttemptOut { get; set; }
        public short DiagRequestOut { get; set; }
        #endregion Output Properties
    }
}
