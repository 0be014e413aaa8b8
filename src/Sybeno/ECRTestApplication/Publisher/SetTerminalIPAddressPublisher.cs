/*
 * Carries an IP address to set, and the address and diagnostic value reported back, in separate
 * input and output properties.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    public class SetTerminalIPAddressPublisher
    {
        public SetTerminalIPAddressPublisher() { }

        #region Input Properties
        public string IPAddressIn { get; set; }
        #endregion Input Properties

        #region Output Properties
        public string IPAddressOut { get; set; }
        public short DiagRequestOut { get; set; }
        #endregion Output Properties

        #region Clear Properties
        /// <summary>
        /// Clears IPAddressOut only; IPAddressIn and DiagRequestOut keep their values.
        /// </summary>
        public void ClearOutputProperties()
        {
            this.IPAddressOut = "";
        }
        #endregion
    }
}
