/*
 * Pairs a loyalty-member bypass status input with a DiagRequestOut output. Both are short
 * properties with no reset method.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    public class LoyaltyMemberByPassPublisher
    {
        #region Input Variable Declaration
        public short LoyaltyMemberByPassStatusIn { set; get; }
        #endregion

        #region Output Variable Declaration
        public short DiagRequestOut { set; get; }
        #endregion
    }
}
