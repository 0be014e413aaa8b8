/*
 * Pairs a clear-journal confirmation status input with a DiagRequestOut output. Both are short
 * properties that start at zero.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    public  class ClearJournalPublisher
    {
        #region Input Variable Declaration
        public short ClearJournalConfirmStatusIn { set; get; }
        #endregion

        #region Output Variable Declaration
        public short DiagRequestOut { set; get; }
        #endregion
    }
}
