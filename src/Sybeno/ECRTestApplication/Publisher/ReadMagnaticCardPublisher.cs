namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds the three magnetic tracks read from a swiped card and the read status of each.
    /// </summary>
    public class ReadMagnaticCardPublisher
    {
        public ReadMagnaticCardPublisher() { }

        #region Output Properties
        public string Track1Out { get; set; }
        public string Track2Out { get; set; }
        public string Track3Out { get; set; }
        public short Track1StatusOut { get; set; }
        public short Track2StatusOut { get; set; }
        public short Track3StatusOut { get; set; }
        public short DiagRequestOut { get; set; }
        #endregion Output Properties
    }
}
