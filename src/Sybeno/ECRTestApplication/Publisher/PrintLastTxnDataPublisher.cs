/*
 * Holds two short results, StatusOut and DiagRequestOut, which ClearOutputProperties sets back to
 * zero; there are no inputs.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    public  class PrintLastTxnDataPublisher
    {
        #region Output Variable Declaration
        public short StatusOut { get; set; }
        public short DiagRequestOut { get; set; }
        #endregion

        #region Encapsulated Methods
        public void ClearOutputProperties()
        {
            DiagRequestOut = 0;
            StatusOut = 0;
        } 
        #endregion
    }
}
