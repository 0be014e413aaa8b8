/*
 * Drives MainECRWindow through its own controls. A job is picked in LB_Jobs, its inputs are set on
 * the publisher object that PG_Publisher shows, and BT_Send runs it. TB_Log is then searched for
 * the logged outputs. A separate PedServices sets up transactions and its results are checked
 * through Last, while SendEvent plays the terminal by writing event ids to the window's event
 * server. xUnit builds a new instance, and so a new window, for each test and disposes it
 * afterwards.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Sybeno.ECRTestApplication.Publisher;
using Sybeno.ECRTestApplication.Services;
using Xunit;
using static ECRTestApplication.Tests.Helpers;

namespace ECRTestApplication.Tests
{
    /// <summary>
    /// The main window driven through its own controls.
    /// </summary>
    public class WindowTests : IDisposable
    {
        /// <summary>
        /// SendEvent connects to this port, and the constructor passes the same number through
        /// ECR_EVENT_PORT, so the two must agree.
        /// </summary>
        private const int EventPort = 5286;
        private readonly MainECRWindow Window = new MainECRWindow();
        private readonly PedServices Terminal = new PedServices();

        public WindowTests()
        {
            Environment.SetEnvironmentVariable("ECR_EVENT_PORT", EventPort.ToString());
            Window.Show();
        }

        public void Dispose()
        {
            Window.Close();
            Window.Dispose();
        }

        private string Log { get { return Find<TextBox>(Window, "TB_Log").Text; } }

        private T Select<T>(string Job)
        {
            ListBox Jobs = Find<ListBox>(Window, "LB_Jobs");
            // Selecting a job puts its publisher in the grid, so the properties of the returned
            // object are that job's inputs.
            Jobs.SelectedIndex = Jobs.FindStringExact(Job);
            return (T)Find<PropertyGrid>(Window, "PG_Publisher").SelectedObject;
        }

        private void Click(string Button)
        {
            Find<Button>(Window, Button).PerformClick();
        }

        private static void SendEvent(string Id)
        {
            // Each event uses its own connection: the id and a newline are written, and the socket
            // closes when it is disposed.
            using (TcpClient Terminal = new TcpClient())
            {
                Terminal.Connect(IPAddress.Loopback, EventPort);
                byte[] Data = Encoding.ASCII.GetBytes(Id + "\n");
                Terminal.GetStream().Write(Data, 0, Data.Length);
            }
        }

        [Fact]
        public void Send_RunsTheSelectedJobWithItsInputsAndLogsItsOutputs()
        {
            // Settling first means the later settlement holds only this sale, which the record-1
            // step reads back.
            Terminal.PerformSettlement();
            TransactionPublisher Sale = Select<TransactionPublisher>("Transaction");
            Sale.TransactionTypeIn = 0;
            Sale.Amount1In = "1250";
            Sale.Amount2In = "250";
            Click("BT_Send");
            Until(() => Log.Contains("[Transaction]"));
            Assert.Contains("TransactionStatusOut = 0 (Authorised)", Log);
            // Amounts of 1250 and 250 give a total of 1500.
            Assert.Contains("TotalAmountOut = 1500", Log);
            Assert.Contains("TransactionCurrencyCodeOut = 826 (GBP)", Log);
            Assert.Contains("InvoiceNumberOut = " + Last(Terminal).InvoiceNumberOut, Log);

            // Running Settlement closes the batch that record 1 is read from.
            Select<SettlementPublisher>("Settlement");
            Click("BT_Send");
            Select<SettlementPublisher>("Settlement record");
            Find<NumericUpDown>(Window, "NUD_RecordNumber").Value = 1;
            Click("BT_Send");
            Until(() => Log.Contains("[Settlement record 1]"));
            Assert.Contains("TransactionTypeOut = 0 (SALE)", Log);
            Assert.Contains("EntryMethodOut = 3 (Inserted)", Log);
        }

        [Fact]
        public void Transaction_AsksForTheCommercialCodeWhenEligibilitySaysItIsRequired()
        {
            // The commercial code dialog is expected only after eligibility for type 11 has been
            // run.
            Select<TransactionEligibilityPublisher>("Transaction eligibility").TransactionTypeIn = 11;
            Click("BT_Send");
            TransactionPublisher Sale = Select<TransactionPublisher>("Transaction");
            Sale.TransactionTypeIn = 11;
            Sale.Amount1In = "500";

            string CardBin = null;
            // The handler has to be registered before BT_Send, since the dialog opens during the
            // click. It reads the card BIN shown, enters 42 and confirms.
            OnOpen<CommercialCodeDialog>(Dialog =>
            {
                CardBin = Find<TextBox>(Dialog, "cardbin").Text;
                Find<TextBox>(Dialog, "commercialcode").Text = "42";
                Find<Button>(Dialog, "button_ok").PerformClick();
            });
            Click("BT_Send");
            Assert.Equal("476173", CardBin);
            Assert.Equal("42", Last(Terminal).CommercialCodeOut);

            // Cancelling must send nothing, which shows as the latest invoice number staying as it
            // was.
            string Before = Last(Terminal).InvoiceNumberOut;
            OnOpen<CommercialCodeDialog>(Dialog => Find<Button>(Dialog, "button_cancel").PerformClick());
            Click("BT_Send");
            Assert.Contains("No commercial code entered: nothing sent.", Log);
            Assert.Equal(Before, Last(Terminal).InvoiceNumberOut);
        }

        [Fact]
        public void EventServer_StartsOnceAndStops()
        {
            Click("BT_StartEventServer");
            Until(() => Find<Label>(Window, "LAB_EventServerState").Text.StartsWith("Started"));
            // A second start logs diagnostic 12 instead, and a second stop logs 14.
            Click("BT_StartEventServer");
            Until(() => Log.Contains("DiagRequestOut = 12 (Server Already Started)"));
            Click("BT_StopEventServer");
            Until(() => Find<Label>(Window, "LAB_EventServerState").Text.StartsWith("Stopped"));
            Click("BT_StopEventServer");
            Until(() => Log.Contains("DiagRequestOut = 14 (Server Already Stopped)"));
        }

        [Fact]
        public void TerminalEvents_ReachTheWindowAndItsAnswersReachTheTerminal()
        {
            Click("BT_StartEventServer");
            try
            {
                // A sale of 60000 gives the later events a transaction to refer to; the partial
                // authorisation logs 50000 and the DCC quotation 60000.
                string Invoice = Pay(Terminal, 0, "60000");
                // Each dialog handler is set before its event is sent. The right button gives
                // Accepted and the left gives Declined, as the logged status shows.
                OnOpen<EventDialog>(Dialog => Find<Button>(Dialog, "BT_RightButton").PerformClick());
                SendEvent("1");
                Until(() => Log.Contains("[Signature] Accepted: status 1 sent."));
                Assert.Contains("InvoiceNumberOut = " + Invoice, Log);
                Assert.Equal(0, Last(Terminal).TransactionStatusOut);

                OnOpen<EventDialog>(Dialog => Find<Button>(Dialog, "BT_LeftButton").PerformClick());
                SendEvent("7");
                Until(() => Log.Contains("[Partial authorisation] Declined: status 0 sent."));
                Assert.Contains("PartialAuthAmountOut = 50000", Log);
                Assert.Equal("Cancelled", Sybeno.ECRTestApplication.ECRUtil.Util.GetTransactionStatusString(Last(Terminal).TransactionStatusOut));

                OnOpen<EventDialog>(Dialog => Find<Button>(Dialog, "BT_RightButton").PerformClick());
                SendEvent("9");
                Until(() => Log.Contains("[Suspected fraud] Accepted"));
                Assert.Equal(1, Last(Terminal).SuspectedFraudIndicatorOut);

                // No dialog handler is set for the DCC quotation; only its logged amount is
                // checked.
                SendEvent("3");
                Until(() => Log.Contains("[DCC quotation]"));
                Assert.Contains("LocalCurrencyAmountValueOut = 60000", Log);
            }
            finally
            {
                // Stopping in finally runs even when an assertion fails, so the event server does
                // not outlive the test.
                Click("BT_StopEventServer");
            }
        }
    }
}
