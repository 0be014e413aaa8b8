/*
 * Holds a partial-authorisation status input and, as outputs, amount and remaining-amount strings
 * plus DiagRequestOut. Nothing here resets or checks these values.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    public class FanfarePartialAuthorisationPublisher
    {
        #region Input Variable Declaration
        public short PartialAuthStatusIn { set; get; }
        #endregion

        #region Output Variable Declaration
        public string AmountOut { get; set; }
        public string RemainingAmountOut { get; set; }
        public short DiagRequestOut { set; get; }
        #endregion
    }
}
