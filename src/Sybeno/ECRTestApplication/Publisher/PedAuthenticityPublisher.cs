/*
 * Carries a PED serial number in, and an authentication state and a diagnostic value out, with a
 * reset for the state alone.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    public class PedAuthenticityPublisher
    {
        public PedAuthenticityPublisher() { }

        #region Input Properties
        public string PEDSerialNumIn { get; set; }
        #endregion Input Properties

        #region Output Properties
        public short AuthStateOut { get; set; }
        public short DiagRequestOut { get; set; }
        #endregion Output Properties

        #region Clear Properties
        /// <summary>
        /// Leaves PEDSerialNumIn and DiagRequestOut as they are.
        /// </summary>
        public void ClearOutputProperties()
        {
            this.AuthStateOut = 0;
        }
        #endregion
    }
}
