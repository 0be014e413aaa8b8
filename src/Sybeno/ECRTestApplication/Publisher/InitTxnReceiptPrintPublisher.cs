namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds whether the terminal prints the transaction receipts.
    /// </summary>
    public class InitTxnReceiptPrintPublisher
    {
        public InitTxnReceiptPrintPublisher() { }

        #region Input Properties
        public short StatusIn { get; set; }
        #endregion Input Properties

        #region Output Properties
        public short DiagRequestOut { get; set; }
        #endregion Output Properties
    }
}
