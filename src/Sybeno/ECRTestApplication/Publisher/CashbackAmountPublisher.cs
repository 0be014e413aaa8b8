/*
 * Carries a cashback entry status and amount text as inputs and a DiagRequestOut short as output.
 * No method here resets them.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    public class CashbackAmountPublisher
    {
        #region Input Variable Declaration
        public short CashbackEntryStatusIn { set; get; }
        public string CashbackAmountIn { set; get; }
        #endregion

        #region Output Variable Declaration
        public short DiagRequestOut { set; get; }
        #endregion
    }
}
