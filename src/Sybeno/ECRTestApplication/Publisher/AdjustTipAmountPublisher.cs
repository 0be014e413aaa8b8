namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds the invoice whose tip is changed, the old and new tip amounts, and the result
    /// the terminal reports.
    /// </summary>
    public class AdjustTipAmountPublisher
    {
        public AdjustTipAmountPublisher() { }

        #region Input Properties
        public string InvoiceNumberIn { get; set; }
        public string TotalAmountIn { get; set; }
        public string OldTipAmountIn { get; set; }
        public string NewTipAmountIn { get; set; }
        public string CashierIdIn { get; set; }
        #endregion Input Properties

        #region Output Properties
        public short TipUpdateResultOut { get; set; }
        public short DiagRequestOut { get; set; }
        #endregion Output Properties
    }
}
