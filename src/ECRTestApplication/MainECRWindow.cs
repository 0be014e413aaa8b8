/*
 * Lists terminal jobs, shows the selected job's publisher in a property grid so its inputs can be
 * edited, runs the job on Send and writes the publisher's outputs to a log. The constructor binds
 * every PedServices output event to a log writer, so results appear whenever the service raises
 * them, on whatever thread that is. Terminal events come from a background wait loop and reach the
 * window through OnWindow, which queues work on the UI thread; questions from the terminal are
 * answered in dialogs that feed a status back into the service. A second background thread runs
 * the print server, whose lines PrintLine appends to the receipt box.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ECRUtilATLLib;
using Sybeno.ECRTestApplication.ECRUtil;
using Sybeno.ECRTestApplication.Services;

namespace ECRTestApplication
{
    public partial class MainECRWindow : Form
    {
        /// <summary>
        /// One request/response job of the list: the publisher that holds its inputs and the call
        /// that sends them.
        /// </summary>
        private class Job
        {
            public string Name;
            /// <summary>
            /// Handed to the property grid when the job is selected. Several jobs share one
            /// publisher, so inputs typed for one of them are also seen by the others that use it.
            /// </summary>
            public object Publisher;
            /// <summary>
            /// Called on the UI thread by the Send button. Any output event it raises is handled
            /// before it returns.
            /// </summary>
            public Action Send;

            /// <summary>
            /// The list box shows each item through ToString, so this is the text the user picks
            /// from.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// The one service instance. Its publishers are the state shared by the grid, the send
        /// actions and the log, and they keep their values from one job to the next.
        /// </summary>
        private PedServices _PedServices = new PedServices();
        /// <summary>
        /// Non-null only while a wait loop thread exists. The start handler checks it so that a
        /// second click never starts a second loop.
        /// </summary>
        private Thread _EventServerThread;
        /// <summary>
        /// Kept so that the start handler can refuse a second print server while this one is still
        /// alive.
        /// </summary>
        private Thread _PrintServerThread;

        public MainECRWindow()
        {
            // Must run before the list is filled, because it creates LB_Jobs and the other
            // controls used below.
            InitializeComponent();
            // Short alias for the many lambdas below. They capture the service object, so they
            // read its publishers when they run, not when they are registered.
            PedServices p = _PedServices;

            // The record loaders and the trace request raise no event: the window logs them.
            LB_Jobs.Items.AddRange(new object[]
            {
                NewJob("Transaction", p._TransactionPublisher, SendTransaction),
                NewJob("Adjust tip amount", p._AdjustTipAmountPublisher, p.AdjustTxnTipAmount),
                NewJob("PED state", p._PedStatePublisher, p.GetPedState),
                NewJob("Print information", p._PrintInformationPublisher, p.PrintInformation),
                NewJob("Set password", p._PasswordPublisher, p.SetPassword),
                NewJob("AVS rejection status", p._AVSRejectionPublisher, p.SetAVSRejectionStatus),
                NewJob("Transaction eligibility", p._TransactionEligibilityPublisher, p.CheckTransactionEligibility),
                NewJob("Read magnetic card tracks", p._ReadMagnaticCardPublisher, p.ReadMagnaticCardTracks),
                NewJob("Last transaction data", p._GetLastTxnDataPublisher, p.GetLastTransactionData),
                NewJob("Settlement", p._SettlementPublisher, p.PerformSettlement),
                NewJob("Settlement by record type", p._SettlementPublisher, p.GetTxnSettlementData),
                NewJob("Settlement record", p._SettlementPublisher, () => LogRecord("Settlement record", p._SettlementPublisher, p.LoadTransactionDetailDataRecord)),
                NewJob("Voice referral authorisation", p._VoiceReferralPublisher, p.SetVoiceReferralAuthorisation),
                NewJob("Signature status", p._SignaturePublisher, p.SetSignatureStatus),
                NewJob("Trace TLV messages", p._TraceTlvMessagesPublisher, () => { p.SetTraceTlvMessagesEnabelement(); Log("Trace TLV messages", p._TraceTlvMessagesPublisher); }),
                NewJob("Transaction receipt print status", p._InitTxnReceiptPrintPublisher, p.UpdateTxnReceiptPrint),
                NewJob("DCC exchange rate update", p._ExchangeRateUpdatePublisher, p.DoExchangeRateUpdate),
                NewJob("DCC currency record", p._ExchangeRateUpdatePublisher, () => LogRecord("DCC currency record", p._ExchangeRateUpdatePublisher, p.LoadCurrencyDetailsRecord)),
                NewJob("Terminal IP address", p._SetTerminalIPAddressPublisher, p.SetTerminalIPAddress),
                NewJob("Partial authorisation status", p._PartialAuthorisationPublisher, p.SetPartialAuthStatus),
                NewJob("PED authenticity", p._PedAuthenticityPublisher, p.PerformPedAuthentication),
                NewJob("SSL certificate path", p._SSLCertificatePublisher, p.SetSSLCertificate),
                NewJob("Pennies configuration", p._PenniesConfigurationPublisher, p.GetPenniesConfiguration),
                NewJob("Pennies donation mode", p._PenniesConfigurationPublisher, p.SetPenniesDonationMode),
                NewJob("Mobile top-up settlement", p._MobileTopUpSettlementPublisher, p.PerformMobileTopUpSettlement),
                NewJob("Mobile top-up settlement record", p._MobileTopUpSettlementPublisher, () => LogRecord("Mobile top-up settlement record", p._MobileTopUpSettlementPublisher, p.LoadMTUTransactionDetailDataRecord)),
                NewJob("Mobile top-up configuration", p._MobileTopUpConfigPublisher, p.GetMobileTopUpConfiguration),
                NewJob("Mobile top-up product record", p._MobileTopUpConfigPublisher, () => LogRecord("Mobile top-up product record", p._MobileTopUpConfigPublisher, p.LoadProductDataRecord)),
                NewJob("Application enablement", p._ApplicationEnablementPublisher, p.CheckApplicationEnablement),
                NewJob("Mobile top-up", p._MobileTopUpPublisher, p.DoMobileTopUpTransaction),
                NewJob("Mobile top-up voucher record", p._MobileTopUpPublisher, () => LogRecord("Mobile top-up voucher record", p._MobileTopUpPublisher, p.LoadVoucherRecord)),
                NewJob("Tax-free refund", p._TaxFreeRefundPublisher, p.DoTaxFreeRefund),
                NewJob("Suspected fraud status", p._SuspectedFraudPublisher, p.SetSuspectedFraudStatus),
                NewJob("PED date and time", p._PedDateTimePublisher, p.SetPedDateTime),
            });

            // Each output handler logs under its job's title, so a request and its result line up
            // in the log. Log reads the publisher on the thread that raised the event, and only
            // the append is marshalled.
            p.OnTransactionOutput += delegate { Log("Transaction", p._TransactionPublisher); };
            p.OnAdjustTipAmountOutput += delegate { Log("Adjust tip amount", p._AdjustTipAmountPublisher); };
            p.OnPedStateOutput += delegate { Log("PED state", p._PedStatePublisher); };
            p.OnPrintingInformationOutput += delegate { Log("Print information", p._PrintInformationPublisher); };
            p.OnSetPasswordOutput += delegate { Log("Set password", p._PasswordPublisher); };
            p.OnSetAVSRejectionOutput += delegate { Log("AVS rejection status", p._AVSRejectionPublisher); };
            p.OnTransactionEligibilityOutput += delegate { Log("Transaction eligibility", p._TransactionEligibilityPublisher); };
            p.OnMagCardTracksOutput += delegate { Log("Magnetic card tracks", p._ReadMagnaticCardPublisher); };
            p.OnGetLastTxnDataOutput += delegate { Log("Last transaction data", p._GetLastTxnDataPublisher); };
            // Settlement and Settlement by record type both raise this one event, so both results
            // are logged under the title Settlement.
            p.OnSettlementOutput += delegate { Log("Settlement", p._SettlementPublisher); };
            p.OnSetVoiceRefAuthOutput += delegate { Log("Voice referral authorisation", p._VoiceReferralPublisher); };
            // Logs only the diagnostic and not the whole signature publisher. That publisher still
            // holds the full receipt data already printed with the signature request.
            p.OnSetSignatureStatusOutput += delegate { LogLine("[Signature status] DiagRequestOut = " + Describe("DiagRequestOut", p._SignaturePublisher.DiagRequestOut)); };
            p.OnInitTxnReceiptPrintOutput += delegate { Log("Transaction receipt print status", p._InitTxnReceiptPrintPublisher); };
            p.OnExchangeRateUpdateOutput += delegate { Log("DCC exchange rate update", p._ExchangeRateUpdatePublisher); };
            p.OnSetTerminalIPAddressOutput += delegate { Log("Terminal IP address", p._SetTerminalIPAddressPublisher); };
            p.OnSetPartialAuthorisationOutput += delegate { Log("Partial authorisation status", p._PartialAuthorisationPublisher); };
            p.OnTerminalAuthenticationOutput += delegate { Log("PED authenticity", p._PedAuthenticityPublisher); };
            p.OnSetSSLCertificateOutput += delegate { Log("SSL certificate path", p._SSLCertificatePublisher); };
            p.OnGetPenniesConfigurationOutput += delegate { Log("Pennies configuration", p._PenniesConfigurationPublisher); };
            // Pennies configuration and donation mode share one publisher, so the mode result is
            // logged next to the configuration outputs from the last query.
            p.OnSetPenniesConfigModeOutput += delegate { Log("Pennies donation mode", p._PenniesConfigurationPublisher); };
            p.OnMobileTopUpSettlementOutput += delegate { Log("Mobile top-up settlement", p._MobileTopUpSettlementPublisher); };
            p.OnMobileTopUpConfigurationOutput += delegate { Log("Mobile top-up configuration", p._MobileTopUpConfigPublisher); };
            p.OnApplicationEnablementOutput += delegate { Log("Application enablement", p._ApplicationEnablementPublisher); };
            p.OnDoMobileTopUpTransactionOutput += delegate { Log("Mobile top-up", p._MobileTopUpPublisher); };
            p.OnTaxFreeOutput += delegate { Log("Tax-free refund", p._TaxFreeRefundPublisher); };
            p.OnSetSuspectedFraudOutput += delegate { Log("Suspected fraud status", p._SuspectedFraudPublisher); };
            p.OnPedDateTimeOutput += delegate { Log("PED date and time", p._PedDateTimePublisher); };

            // Terminal events: they come from the wait loop's thread.
            p.OnStartServerOutput += delegate { Log("Start event server", p._TerminalEventPublisher); };
            p.OnStopServerOutput += delegate { Log("Stop event server", p._TerminalEventPublisher); };
            // State events come from the start and stop calls on the UI thread and from every pass
            // of the wait loop on its own thread. OnWindow handles both cases.
            p.OnGetServerStateOutput += delegate { OnWindow(ShowEventServerState); };
            // Raised after every wait, so the diagnostic part of the label always shows the latest
            // wait result.
            p.OnWaitTerminalEventOutput += delegate { OnWindow(ShowEventServerState); };
            p.OnSignatureRequestOutput += delegate
            {
                // Runs on the wait loop thread. The request data is logged first. Ask then queues
                // the dialog and returns at once, so the loop goes back to waiting while the
                // merchant answers.
                Log("Signature request", p._SignaturePublisher);
                // The answer goes into the publisher before SetSignatureStatus, because that call
                // copies SignatureStatusIn into the terminal request. Both run on the UI thread
                // after the dialog closes.
                Ask("Signature", "Does the cardholder's signature match the card?", Status => { p._SignaturePublisher.SignatureStatusIn = Status; p.SetSignatureStatus(); });
            };
            p.OnPartialAuthEvent += delegate
            {
                // The terminal event carries no data, so the authorised amount is fetched here
                // before it is logged and put into the question.
                p.GetPartialAuthorisationData();
                Log("Partial authorisation request", p._PartialAuthorisationPublisher);
                Ask("Partial authorisation", "Only " + p._PartialAuthorisationPublisher.PartialAuthAmountOut + " is authorised. Accept it?", Status => { p._PartialAuthorisationPublisher.PartialAuthStatusIn = Status; p.SetPartialAuthStatus(); });
            };
            p.OnAVSRejectionEvent += delegate
            {
                // As with partial authorisation, the address check result is fetched first so that
                // it can be logged and shown.
                p.GetAVSRejectionData();
                Log("AVS rejection request", p._AVSRejectionPublisher);
                Ask("AVS rejection", "Address check: " + p._AVSRejectionPublisher.AVSResponseOut + ". Keep the transaction?", Status => { p._AVSRejectionPublisher.AVSRejectionStatusIn = Status; p.SetAVSRejectionStatus(); });
            };
            p.OnSuspectedFraudEvent += delegate
            {
                // Nothing is fetched for this event, so the question has a fixed text.
                LogLine("[Suspected fraud request]");
                Ask("Suspected fraud", "The terminal suspects a fraud. Accept the transaction?", Status => { p._SuspectedFraudPublisher.SuspectedFrdStatusIn = Status; p.SetSuspectedFraudStatus(); });
            };
            // Not answered here. The merchant fills in and sends the named job, whose publisher is
            // the one logged here.
            p.OnVoiceRefRequestOutput += delegate { Log("Voice referral request (answer with the job Voice referral authorisation)", p._VoiceReferralPublisher); };
            p.OnPasswordRequestOutput += delegate { Log("Password request (answer with the job Set password)", p._PasswordPublisher); };
            p.OnDCCQuotationOutput += delegate { Log("DCC quotation", p._DCCQuotationPublisher); };
            // The automatic settlement events carry no data, so only a title line is written.
            p.OnAutomaticSettlementEvent += delegate { LogLine("[Automatic settlement complete]"); };
            p.OnAutomaticMTUSettlementEvent += delegate { LogLine("[Automatic mobile top-up settlement complete]"); };
            p.OnBatchAutoCloseEvent += delegate { LogLine("[Batch auto-close]"); };

            // After raising this event the print thread waits until PrintLine releases it.
            // BeginInvoke queues the line, and the release lets both threads go on.
            p.OnDoPrintJobOutput += delegate { OnWindow(PrintLine); };
        }

        private static Job NewJob(string Name, object Publisher, Action Send)
        {
            // The publisher reference is stored as given, so the job and the service share the
            // same object.
            return new Job { Name = Name, Publisher = Publisher, Send = Send };
        }

        private void LB_Jobs_SelectedIndexChanged(object sender, EventArgs e)
        {
            Job Selected = LB_Jobs.SelectedItem as Job;
            // Selecting a job puts its publisher in the grid. A cleared selection empties the
            // grid.
            PG_Publisher.SelectedObject = Selected == null ? null : Selected.Publisher;
        }

        private void BT_Send_Click(object sender, EventArgs e)
        {
            Job Selected = LB_Jobs.SelectedItem as Job;
            // With no selection there is nothing to send, so a message is written to the log.
            if (Selected == null)
            {
                LogLine("Select a job first.");
                return;
            }
            // Runs synchronously on the UI thread. A terminal call that takes long keeps the
            // window busy until it returns.
            Selected.Send();
            // Redraws the grid so that it shows the outputs the send just copied into the
            // publisher.
            PG_Publisher.Refresh();
        }

        /// <summary>
        /// When the last eligibility check asked for a commercial code, the code is entered first;
        /// without it nothing is sent.
        /// </summary>
        private void SendTransaction()
        {
            // Reads the flag left by the last Transaction eligibility job. It stays in the
            // publisher until that job runs again, so one check governs every later transaction.
            if (_PedServices._TransactionEligibilityPublisher.IsCommercialCodeRequiredOut == 1)
            {
                using (CommercialCodeDialog Dialog = new CommercialCodeDialog())
                {
                    // Cancel or closing the dialog leaves CommercialCodeIn as it was and sends
                    // nothing.
                    if (Dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        LogLine("[Transaction] No commercial code entered: nothing sent.");
                        return;
                    }
                    // The code stays in the publisher, so later transactions send it again even
                    // when the next check asks for no code.
                    _PedServices._TransactionPublisher.CommercialCodeIn = Dialog.CommercialCode;
                }
            }
            _PedServices.PerformTransaction();
        }

        private void LogRecord(string Title, object Publisher, Action<short> Load)
        {
            // The spin box value is cast to short for the loader. The loader clears the record
            // fields and refuses numbers above its record count with a message box.
            Load((short)NUD_RecordNumber.Value);
            // RecordOnly prints fields alone. The loaders fill record values through out
            // arguments, which can only be fields. For a spin box at 3 the title reads "Settlement
            // record 3", even when the loader refused the number.
            Log(Title + " " + NUD_RecordNumber.Value, Publisher, true);
        }

        private void BT_StartEventServer_Click(object sender, EventArgs e)
        {
            // Runs on the UI thread, so its start and state events are logged and shown directly.
            _PedServices.StartECREventServer();
            // The loop starts only when the terminal accepted the start. The null check stops a
            // second click from starting a second loop while one is running.
            if (_PedServices._TerminalEventPublisher.DiagRequestOut == (short)DiagRequestResult.DIAG_REQUEST_RESULT_OK && _EventServerThread == null)
            {
                // Each WaitTerminalEvent call returns after one handled terminal event, so this
                // loop calls it again without end.
                _EventServerThread = new Thread(() => { while (true) _PedServices.WaitTerminalEvent(); });
                // Background, so the endless loop does not keep the process alive after the window
                // closes.
                _EventServerThread.IsBackground = true;
                _EventServerThread.Start();
            }
        }

        private void BT_StopEventServer_Click(object sender, EventArgs e)
        {
            _PedServices.StopECREventServer();
            // The thread is handed to Util.KillThread and then forgotten, so the next start
            // creates a new loop.
            Util.KillThread(_EventServerThread);
            _EventServerThread = null;
        }

        private void ShowEventServerState()
        {
            // A ServerStatusOut of 1 reads as Started and any other value as Stopped. Util's text
            // for the diagnostic code follows after " - ".
            LAB_EventServerState.Text = (_PedServices._TerminalEventPublisher.ServerStatusOut == 1 ? "Started" : "Stopped")
                + " - " + Util.GetDiagRequestString(_PedServices._TerminalEventPublisher.DiagRequestOut);
        }

        private void BT_StartPrintServer_Click(object sender, EventArgs e)
        {
            // DoPrintJob returns when it cannot bind its port, and the thread then dies. A dead
            // thread therefore allows a new start.
            if (_PrintServerThread != null && _PrintServerThread.IsAlive)
            {
                LogLine("[Print server] Already started.");
                return;
            }
            _PrintServerThread = new Thread(_PedServices.DoPrintJob);
            _PrintServerThread.IsBackground = true;
            _PrintServerThread.Start();
            // The port named here is the one DoPrintJob binds.
            LogLine("[Print server] Started on port 5187.");
        }

        private void BT_StopPrintServer_Click(object sender, EventArgs e)
        {
            // Closing the sockets makes a blocked Accept or Receive in DoPrintJob throw, which
            // ends its loop before the thread is handed to Util.KillThread.
            _PedServices.StopPrintServer();
            Util.KillThread(_PrintServerThread);
            _PrintServerThread = null;
            LogLine("[Print server] Stopped.");
        }

        /// <summary>
        /// Writes the printed line in its style, then lets the print server answer the terminal.
        /// </summary>
        private void PrintLine()
        {
            // Read before the release at the end. After UpdatePrintJobSection(false) the print
            // thread may take a new request and replace this style object.
            PrintingFontStyle Style = _PedServices._DoPrintJobPublisher._PrintingFontStyle;
            // Moving the caret to the end makes the insert an append. The font and alignment set
            // next apply to the text inserted there.
            RTB_Receipt.SelectionStart = RTB_Receipt.TextLength;
            RTB_Receipt.SelectionFont = new Font(FontFamily.GenericMonospace, Style._FontSize, Style._FontStyle);
            RTB_Receipt.SelectionAlignment = Style._HorizontalAlignment;
            // The newline ends the paragraph, so each terminal line keeps its own alignment.
            RTB_Receipt.SelectedText = _PedServices._DoPrintJobPublisher.LineToPrint + "\n";
            // Must stay last: it lets the print server answer the terminal and take the next line,
            // so every read of the shared line and style has to come before it.
            _PedServices.UpdatePrintJobSection(false);
        }

        /// <summary>
        /// Asks the merchant through an EventDialog; the right button accepts (1), any other
        /// answer declines (0).
        /// </summary>
        private void Ask(string Title, string Message, Action<short> Send)
        {
            // Queued on the UI thread because terminal events come from the wait loop thread. The
            // caller does not wait for the answer.
            OnWindow(() =>
            {
                using (EventDialog Dialog = new EventDialog(Title, Message, "Decline", "", "Accept"))
                {
                    // OK maps to 1. Every other result, including closing the dialog, maps to 0.
                    short Status = (short)(Dialog.ShowDialog(this) == DialogResult.OK ? 1 : 0);
                    LogLine("[" + Title + "] " + (Status == 1 ? "Accepted" : "Declined") + ": status " + Status + " sent.");
                    // Called on the UI thread, so the service call and the output event it raises
                    // run there too.
                    Send(Status);
                }
            });
        }

        private void OnWindow(MethodInvoker Action)
        {
            // On the UI thread the action runs at once. From another thread BeginInvoke queues it
            // without waiting, so actions from one thread keep their order, but the caller may go
            // on before they run.
            if (InvokeRequired)
                BeginInvoke(Action);
            else
                Action();
        }

        /// <summary>
        /// Writes the publisher's outputs, properties and fields, or its record fields alone.
        /// </summary>
        private void Log(string Title, object Publisher, bool RecordOnly = false)
        {
            StringBuilder Text = new StringBuilder("[" + Title + "]");
            Type PublisherType = Publisher.GetType();
            // Properties come first, then fields. RecordOnly swaps the property list for an empty
            // array, so only fields remain.
            MemberInfo[] Members = (RecordOnly ? new MemberInfo[0] : PublisherType.GetProperties()).Concat(PublisherType.GetFields()).ToArray();
            // Names ending in In are the inputs typed in the grid, so only the other members are
            // printed. TraceEnablementIn, for example, never appears.
            foreach (MemberInfo Member in Members.Where(m => !m.Name.EndsWith("In")))
            {
                PropertyInfo Property = Member as PropertyInfo;
                // A property is read through GetValue with no index, and a field through
                // FieldInfo. The list holds only these two member kinds.
                object Value = Property != null ? Property.GetValue(Publisher, null) : ((FieldInfo)Member).GetValue(Publisher);
                // Each member goes on its own indented line, as "  DiagRequestOut = " followed by
                // the value from Describe.
                Text.Append(Environment.NewLine + "  " + Member.Name + " = " + Describe(Member.Name, Value));
            }
            LogLine(Text.ToString());
        }

        /// <summary>
        /// A value as text, with the meaning of its code through Util's helpers.
        /// </summary>
        private static string Describe(string Name, object Value)
        {
            // A null value reads as an empty string, which then fails TryParse.
            string Text = Value == null ? "" : Value.ToString();
            short Code;
            // Code stays 0 when the text is not a number. Branches without an IsCode test, such as
            // DiagRequestOut, still pass that 0 on.
            bool IsCode = short.TryParse(Text, out Code);
            string Meaning = null;
            // Branches are tried in order and the first match wins. They key on publisher member
            // names, so renaming a member changes how its value is described.
            if (Name == "DiagRequestOut")
                Meaning = Util.GetDiagRequestString(Code);
            else if ((Name == "TransactionStatusOut" && Value is short) || Name == "TipUpdateResultOut")
                Meaning = Util.GetTransactionStatusString(Code);
            else if (Name == "EntryMethodOut" && IsCode)
                Meaning = Value is short ? Util.GetEntryMethodString(Code) : Util.GetEntryMethodString(Text);
            else if (Name.EndsWith("TransactionTypeOut") && !Name.StartsWith("EMV") && IsCode)
                Meaning = Util.GetTransactionTypeString(Code);
            else if (Name.StartsWith("Track") && Name.EndsWith("StatusOut"))
                Meaning = Util.GetReadTrackStatusString(Code);
            else if (Name.EndsWith("CurrencyCodeOut") && IsCode)
                Meaning = Util.GetCurrencySymbol(Text);
            else if (Name.StartsWith("Is") && Value is short)
                Meaning = Util.GetBoolString(Code);
            // For Name "Track2StatusOut" and Value 3 the result is "3 (" plus Util's track status
            // text plus ")". An unmatched name such as "MerchantNameOut" returns its text
            // unchanged.
            return Meaning == null ? Text : Text + " (" + Meaning + ")";
        }

        private void LogLine(string Line)
        {
            // Marshalled because it is called from the wait loop and print threads as well as from
            // the UI thread.
            OnWindow(() => TB_Log.AppendText(Line + Environment.NewLine));
        }
    }
}
