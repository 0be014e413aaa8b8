/*
 * Carries an application ID in, and an enablement result and a diagnostic value out, as plain
 * settable properties.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    public class ApplicationEnablementPublisher
    {
        public ApplicationEnablementPublisher() { }

        #region Input Properties
        public short ApplicationIdIn { get; set; }
        #endregion Input Properties 

        #region Output Properties

        public short EnablementResultOut { get; set; }
        public short DiagRequestOut { get; set; }
        #endregion Output Properties

        #region Clear Properties
        /// <summary>
        /// Resets only EnablementResultOut; ApplicationIdIn and DiagRequestOut keep their values.
        /// </summary>
        public void ClearOutputProperties()
        {
            this.EnablementResultOut = 0;
        }
        #endregion
    }
}
