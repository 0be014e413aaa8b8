/*
 * Pairs a tip-amount bypass status input with a DiagRequestOut output. Both shorts start at zero.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    public class TipAmountByPassPublisher
    {
        #region Input Variable Declaration
        public short TipAmountByPassStatusIn { get; set; }
        #endregion

        #region Output Variable Declaration
        public short DiagRequestOut { set; get; }
        #endregion
    }
}
