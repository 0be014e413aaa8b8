/*
 * Carries a certificate path in and a diagnostic value out, with a method that blanks the path.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    public class SSLCertificatePublisher
    {
        public SSLCertificatePublisher() { }

        #region Set data for Input Properties
        public string PathIn { get; set; }
        #endregion Set data for Input Properties

        #region Output Properties

        public short DiagRequestOut { get; set; }

        #endregion Output Properties


        #region Clear Properties
        /// <summary>
        /// Sets PathIn to "" and leaves DiagRequestOut untouched.
        /// </summary>
        public void ClearInputProperties()
        {
            this.PathIn = "";
        }
        #endregion
    }
}
