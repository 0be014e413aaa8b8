/*
 * Gives the partial PedServices class a public parameterless constructor.
 */
using System.Windows.Forms;
using System.Net.Sockets;
using Sybeno.ECRTestApplication.Publisher;
using Sybeno.ECRTestApplication.ECRUtil;
using Sybeno.ECRTestApplication.Services;

namespace Sybeno.ECRTestApplication.Services
{
    public partial class PedServices
    {
        /// <summary>
        /// Nothing is initialized here, so creating an instance runs no setup.
        /// </summary>
        public PedServices()
        {

        }
    }
}
