/*
 * Holds a single short, DiagRequestOut, as the only state of a void-failure exchange.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    public class VoidFailurePublisher
    {
        #region Output Variable Declaration
        public short DiagRequestOut { set; get; }
        #endregion
    }
}
