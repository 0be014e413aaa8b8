/*
 * Carries an IP address and password as inputs and an update status and DiagRequestOut as outputs.
 * ClearInputProperties empties the two strings and ClearOutputProperties zeroes the two shorts, so
 * either side can be reset without disturbing the other.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    public class ECRIpAddressPublisher
    {
        #region Input Variable Declaration
        public string IpAddressIn { set; get; }
        public string PasswordIn { set; get; }
        #endregion

        #region Output Variable Declaration
        public short UpdateIpAddStatusOut { set; get; }
        public short DiagRequestOut { set; get; }
        #endregion

        #region Encapsulated Methods
        public void ClearInputProperties()
        {
            IpAddressIn = "";
            PasswordIn = "";
        }

        public void ClearOutputProperties()
        {
            UpdateIpAddStatusOut = 0;
            DiagRequestOut = 0;
        }
        #endregion
    }
}
