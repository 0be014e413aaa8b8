namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds the transaction type checked and the limits and flags the terminal reports for it.
    /// </summary>
    public class TransactionEligibilityPublisher
    {
        public TransactionEligibilityPublisher() { }

        #region Input Properties
        public short TransactionTypeIn { get; set; }
        #endregion Input Properties

        #region Output Properties
        public short EligibilityResultOut { get; set; }
        public short CashbackEligibilityOut { get; set; }
        public string CurrencyCodeOut { get; set; }
        public string CeilingLimitOut { get; set; }
        public string CashCeilingLimitOut { get; set; }
        public short IsCommercialCodeRequiredOut { get; set; }
        public short DiagRequestOut { get; set; }
        #endregion Output Properties
    }
}
