/*
 * Wraps each terminal request in a method that copies the publisher's In members into a new
 * library object, runs the call, copies the Out members back into the same publisher and raises
 * the matching event. The publishers live as long as the service and are shared with the window,
 * which edits their inputs and logs their outputs. Settlement, exchange rate, mobile top-up and
 * mobile top-up configuration calls keep their last library object, so later record loads read
 * that run's records. WaitTerminalEvent polls for one terminal event and dispatches it. DoPrintJob
 * is a TCP server that decodes one styled receipt line per request and waits for a subscriber to
 * release it before answering.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Sybeno.ECRTestApplication.Publisher;
using Sybeno.ECRTestApplication.ECRUtil;
using ECRUtilATLLib;
namespace Sybeno.ECRTestApplication.Services
{
    public partial class PedServices
    {
        #region Terminal event server

        /// <summary>
        /// Holds the event server's state and diagnostic. Start, stop and every pass of the wait
        /// loop write to it.
        /// </summary>
        public TerminalEventPublisher _TerminalEventPublisher = new TerminalEventPublisher();

        /// <summary>
        /// Identifiers compared with EventIdentifierOut in the wait loop. Any other nonzero value
        /// goes to the default branch.
        /// </summary>
        private const int ECR_APPROVE_SIGNATURE = 1;
        private const int ECR_VOICE_REFERRAL = 2;
        private const int ECR_DCC_REQUEST = 3;
        private const int ECR_SETTLEMENT_COMPLETE = 4;
        private const int ECR_TOPUP_SETTLEMENT_COMPLETE = 5;
        private const int ECR_PWD_REQUEST = 6;
        private const int ECR_PARTIAL_AUTH = 7;
        private const int ECR_AVS_REJECTION = 8;
        private const int ECR_SUSPECTED_FRAUD = 9;
        private const int ECR_BATCH_AUTOCLOSE = 10;

        /// <summary>
        /// Raised after every state query: by start, by stop and on each pass of the wait loop.
        /// Handlers therefore run on either the caller's thread or the wait thread.
        /// </summary>
        public event EventHandler OnGetServerStateOutput;
        public event EventHandler OnStartServerOutput;
        public event EventHandler OnStopServerOutput;
        public event EventHandler OnWaitTerminalEventOutput;
        /// <summary>
        /// Raised between the two half-second pauses of an idle wait pass.
        /// </summary>
        public event EventHandler OnClearWaitTerminalEvent;
        /// <summary>
        /// These three events carry no data. Their handlers fetch what they need and answer the
        /// terminal themselves.
        /// </summary>
        public event EventHandler OnPartialAuthEvent;
        public event EventHandler OnAVSRejectionEvent;
        public event EventHandler OnSuspectedFraudEvent;
        /// <summary>
        /// Raised for the automatic settlement and batch close notices, which need no answer.
        /// </summary>
        public event EventHandler OnAutomaticSettlementEvent;
        public event EventHandler OnAutomaticMTUSettlementEvent;
        public event EventHandler OnBatchAutoCloseEvent;

        public void StartECREventServer()
        {
            EventArgs e = new EventArgs();

            // A new library object for each call. The state is queried on the same object right
            // after the start.
            TerminalEvent lTerminalEvent = new TerminalEvent();
            lTerminalEvent.StartServer();
            // Stored before the start event so that its handler logs this result. The state query
            // below writes only ServerStatusOut, so after return the caller still reads the start
            // result in DiagRequestOut.
            _TerminalEventPublisher.DiagRequestOut = lTerminalEvent.DiagRequestOut;

            if (OnStartServerOutput != null)
                OnStartServerOutput(this, e);

            // The state query follows the start so that handlers of the state event see whether
            // the server is actually running.
            lTerminalEvent.GetServerState();
            _TerminalEventPublisher.ServerStatusOut = lTerminalEvent.ServerStateOut;

            if (OnGetServerStateOutput != null)
                OnGetServerStateOutput(this, e);
        }

        public void StopECREventServer()
        {
            EventArgs e = new EventArgs();

            // Works like StartECREventServer: the stop result is stored and announced, then the
            // state is queried so that the window's label follows.
            TerminalEvent lTerminalEvent = new TerminalEvent();
            lTerminalEvent.StopServer();
            _TerminalEventPublisher.DiagRequestOut = lTerminalEvent.DiagRequestOut;

            if (OnStopServerOutput != null)
                OnStopServerOutput(this, e);

            lTerminalEvent.GetServerState();
            _TerminalEventPublisher.ServerStatusOut = lTerminalEvent.ServerStateOut;

            if (OnGetServerStateOutput != null)
                OnGetServerStateOutput(this, e);
        }

        public void WaitTerminalEvent()
        {
            // Set once an event has been dispatched. It ends the method after that pass, so one
            // call handles at most one event.
            bool TerminalEventPerformedState = false;
            EventArgs e = new EventArgs();
            // One library object serves every pass of this call.
            TerminalEvent lTerminalEvent = new TerminalEvent();

            while (1 == 1)
            {
                // Each pass begins with a state query and its event, so the window's label tracks
                // the server while it is idle.
                lTerminalEvent.GetServerState();
                _TerminalEventPublisher.ServerStatusOut = lTerminalEvent.ServerStateOut;

                if (OnGetServerStateOutput != null)
                    OnGetServerStateOutput(this, e);

                // Waits for the terminal. An identifier of 0 afterwards means no event arrived on
                // this pass.
                lTerminalEvent.WaitTerminalEvent();

                if (lTerminalEvent.EventIdentifierOut != 0)
                {
                    // For signature, voice referral, DCC and password events the data is fetched
                    // here, and the fetch raises the output event. The other cases only raise an
                    // event and leave any fetch to the handler.
                    switch (lTerminalEvent.EventIdentifierOut)
                    {
                        case ECR_APPROVE_SIGNATURE:
                            GetSignatureReceiptInformation();
                            break;

                        case ECR_VOICE_REFERRAL:
                            GetVoiceReferralInformation();
                            break;

                        case ECR_DCC_REQUEST:
                            GetDCCQuotationInformation();
                            break;
                        case ECR_SETTLEMENT_COMPLETE:
                            if (OnAutomaticSettlementEvent != null)
                                OnAutomaticSettlementEvent(this, e);
                            break;
                        case ECR_TOPUP_SETTLEMENT_COMPLETE:
                            if (OnAutomaticMTUSettlementEvent != null)
                                OnAutomaticMTUSettlementEvent(this, e);
                            break;
                        case ECR_PWD_REQUEST:
                            GetPasswordInformation();
                            break;

                        case ECR_PARTIAL_AUTH:
                            if (OnPartialAuthEvent != null)
                                OnPartialAuthEvent(this, e);
                            break;

                        case ECR_AVS_REJECTION:
                            if (OnAVSRejectionEvent != null)
                                OnAVSRejectionEvent(this, e);
                            break;

                        case ECR_SUSPECTED_FRAUD:
                            if (OnSuspectedFraudEvent != null)
                                OnSuspectedFraudEvent(this, e);
                            break;

                        case ECR_BATCH_AUTOCLOSE:
                            if (OnBatchAutoCloseEvent != null)
                                OnBatchAutoCloseEvent(this, e);
                            break;

                        // An unknown identifier shows a modal box on this thread, so the loop
                        // stops until the box is dismissed. It still counts as a handled event.
                        default:
                            MessageBox.Show("Invalid event identifier", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                    }
                    // Placed after the switch, so any nonzero identifier, known or not, ends the
                    // call after this pass.
                    TerminalEventPerformedState = true;
                }

                // Recorded whether or not an event came, so the wait output handler sees this
                // pass's diagnostic.
                _TerminalEventPublisher.DiagRequestOut = lTerminalEvent.DiagRequestOut;

                if (OnWaitTerminalEventOutput != null)
                    OnWaitTerminalEventOutput(this, e);

                // Returns right after a handled event. The caller decides whether to wait again.
                if (TerminalEventPerformedState)
                    break;

                // An idle pass lasts the wait itself plus about one second: half a second, the
                // clear event, then another half second.
                System.Threading.Thread.Sleep(500);

                if (OnClearWaitTerminalEvent != null)
                    OnClearWaitTerminalEvent(this, e);

                System.Threading.Thread.Sleep(500);
            }
        }

        #endregion

        #region Adjust tip amount

        public AdjustTipAmountPublisher _AdjustTipAmountPublisher = new AdjustTipAmountPublisher();

        public event EventHandler OnAdjustTipAmountOutput;

        public void AdjustTxnTipAmount()
        {
            EventArgs e = new EventArgs();
            AdjustTipAmount lAdjustTipAmount = new AdjustTipAmount();

            // Every input is copied before Launch. The publisher keeps its inputs afterwards, so a
            // second send repeats the same request.
            lAdjustTipAmount.InvoiceNumberIn = _AdjustTipAmountPublisher.InvoiceNumberIn;
            lAdjustTipAmount.TotalAmountIn = _AdjustTipAmountPublisher.TotalAmountIn;
            lAdjustTipAmount.OldTipAmountIn = _AdjustTipAmountPublisher.OldTipAmountIn;
            lAdjustTipAmount.NewTipAmountIn = _AdjustTipAmountPublisher.NewTipAmountIn;
            lAdjustTipAmount.CashierIdIn = _AdjustTipAmountPublisher.CashierIdIn;

            lAdjustTipAmount.Launch();

            // The log describes TipUpdateResultOut as a transaction status through Util, whatever
            // its type.
            _AdjustTipAmountPublisher.TipUpdateResultOut = lAdjustTipAmount.TipUpdateResultOut;
            _AdjustTipAmountPublisher.DiagRequestOut = lAdjustTipAmount.DiagRequestOut;

            if (OnAdjustTipAmountOutput != null)
                OnAdjustTipAmountOutput(this, e);
        }
        #endregion

        #region PED state
        public PedStatePublisher _PedStatePublisher = new PedStatePublisher();

        public event EventHandler OnPedStateOutput;

        public void GetPedState()
        {
            EventArgs e = new EventArgs();
            Status lStatus = new Status();

            // Takes no inputs; the call only reads the terminal state.
            lStatus.GetTerminalState();

            _PedStatePublisher.StateOut = lStatus.StateOut;
            _PedStatePublisher.DiagRequestOut = lStatus.DiagRequestOut;

            if (OnPedStateOutput != null)
                OnPedStateOutput(this, e);
        }
        #endregion

        #region Printing information
        public PrintInformationPublisher _PrintInformationPublisher = new PrintInformationPublisher();

        public event EventHandler OnPrintingInformationOutput;

        public void PrintInformation()
        {
            EventArgs e = new EventArgs();
            PrintInformation lPrintInformation = new PrintInformation();

            // PrintBufferIn is the only input. A status and the diagnostic come back.
            lPrintInformation.PrintBufferIn = _PrintInformationPublisher.PrintBufferIn;

            lPrintInformation.Launch();

            _PrintInformationPublisher.StatusOut = lPrintInformation.StatusOut;
            _PrintInformationPublisher.DiagRequestOut = lPrintInformation.DiagRequestOut;

            if (OnPrintingInformationOutput != null)
                OnPrintingInformationOutput(this, e);
        }
        #endregion

        #region Password

        public PasswordPublisher _PasswordPublisher = new PasswordPublisher();

        public event EventHandler OnPasswordRequestOutput;
        public event EventHandler OnSetPasswordOutput;

        public void GetPasswordInformation()
        {
            EventArgs e = new EventArgs();
            Password lPassword = new Password();

            // Called from the wait loop on a password event, so it runs on that thread, and so
            // does the handler of the event it raises.
            lPassword.GetPasswordInformation();

            // The password type and attempt counters are kept for the merchant, who answers with
            // SetPassword.
            _PasswordPublisher.PasswordTypeOut = lPassword.PasswordTypeOut;
            _PasswordPublisher.AttemptNumberOut = lPassword.AttemptNumberOut;
            _PasswordPublisher.MaximumAttemptOut = lPassword.MaximumAttemptOut;
            _PasswordPublisher.DiagRequestOut = lPassword.DiagRequestOut;

            if (OnPasswordRequestOutput != null)
                OnPasswordRequestOutput(this, e);
        }

        public void SetPassword()
        {
            EventArgs e = new EventArgs();
            Password lPassword = new Password();

            // Both inputs come from the grid. Only the diagnostic comes back.
            lPassword.PasswordIn = _PasswordPublisher.PasswordIn;
            lPassword.EntryStatusIn = _PasswordPublisher.EntryStatusIn;

            lPassword.SetPassword();

            _PasswordPublisher.DiagRequestOut = lPassword.DiagRequestOut;

            if (OnSetPasswordOutput != null)
                OnSetPasswordOutput(this, e);
        }
        #endregion

        #region AVSRejection

        public AVSRejectionPublisher _AVSRejectionPublisher = new AVSRejectionPublisher();

        public event EventHandler OnSetAVSRejectionOutput;

        /// <summary>
        /// GetAVSRejectionData
        /// </summary>
        public void GetAVSRejectionData()
        {
            // Raises no event and copies no diagnostic. The window calls it from its AVS handler
            // and logs the publisher afterwards.
            AVSRejection lAVSRejection= new AVSRejection();

            lAVSRejection.GetAvsRejectionData();

            // The only output kept. The window puts it into the question it asks the merchant.
            _AVSRejectionPublisher.AVSResponseOut = lAVSRejection.AVSResponseOut;

        }

        /// <summary>
        /// SetAVSRejectionStatus
        /// </summary>
        public void SetAVSRejectionStatus()
        {
            EventArgs e = new EventArgs();
            AVSRejection lAVSRejection = new AVSRejection();

            // Set by the window's dialog: 1 when accepted, 0 otherwise.
            lAVSRejection.AVSRejectionStatusIn = _AVSRejectionPublisher.AVSRejectionStatusIn;

            lAVSRejection.SetAvsRejectionStatus();

            _AVSRejectionPublisher.DiagRequestOut = lAVSRejection.DiagRequestOut;

            if (OnSetAVSRejectionOutput != null)
                OnSetAVSRejectionOutput(this, e);
        }

        #endregion

        #region Transaction Eligibility

        public TransactionEligibilityPublisher _TransactionEligibilityPublisher = new TransactionEligibilityPublisher();

        public event EventHandler OnTransactionEligibilityOutput;

        /// <summary>
        /// CheckTransactionEligibility
        /// </summary>
        public void CheckTransactionEligibility()
        {
            EventArgs e = new EventArgs();
            CheckEligibility lCheckEligibility = new CheckEligibility();

            // The transaction type typed in the grid is the only input.
            lCheckEligibility.TransactionTypeIn = _TransactionEligibilityPublisher.TransactionTypeIn;

            lCheckEligibility.Launch();

            _TransactionEligibilityPublisher.EligibilityResultOut = lCheckEligibility.EligibilityResultOut;
            _TransactionEligibilityPublisher.CashbackEligibilityOut = lCheckEligibility.CashbackEligibilityOut;
            _TransactionEligibilityPublisher.CurrencyCodeOut = lCheckEligibility.CurrencyCodeOut;
            _TransactionEligibilityPublisher.CeilingLimitOut = lCheckEligibility.CeilingLimitOut;
            _TransactionEligibilityPublisher.CashCeilingLimitOut = lCheckEligibility.CashCeilingLimitOut;
            // Kept in the publisher. The window reads it before every transaction to decide
            // whether to ask for a commercial code, and the log describes it as a yes/no value
            // when it is a short.
            _TransactionEligibilityPublisher.IsCommercialCodeRequiredOut = lCheckEligibility.IsCommercialCodeRequiredOut;
            _TransactionEligibilityPublisher.DiagRequestOut = lCheckEligibility.DiagRequestOut;

            if (OnTransactionEligibilityOutput != null)
                OnTransactionEligibilityOutput(this, e);
        }

        #endregion

        #region ReadMagnaticCard

        public ReadMagnaticCardPublisher _ReadMagnaticCardPublisher = new ReadMagnaticCardPublisher();

        public event EventHandler OnMagCardTracksOutput;

        /// <summary>
        /// ReadMagnaticCardTracks
        /// </summary>
        public void ReadMagnaticCardTracks()
        {
            EventArgs e = new EventArgs();
            ReadCardTracks lReadCardTracks = new ReadCardTracks();

            // No inputs: the terminal reads a swiped card and returns three tracks, each with its
            // own status.
            lReadCardTracks.ReadSwipeCard();

            _ReadMagnaticCardPublisher.Track1Out = lReadCardTracks.Track1Out;
            _ReadMagnaticCardPublisher.Track2Out = lReadCardTracks.Track2Out;
            _ReadMagnaticCardPublisher.Track3Out = lReadCardTracks.Track3Out;
            // The Track…StatusOut names are what the log matches to describe these codes through
            // Util.
            _ReadMagnaticCardPublisher.Track1StatusOut = lReadCardTracks.Track1StatusOut;
            _ReadMagnaticCardPublisher.Track2StatusOut = lReadCardTracks.Track2StatusOut;
            _ReadMagnaticCardPublisher.Track3StatusOut = lReadCardTracks.Track3StatusOut;
            _ReadMagnaticCardPublisher.DiagRequestOut = lReadCardTracks.DiagRequestOut;

            if (OnMagCardTracksOutput != null)
                OnMagCardTracksOutput(this, e);
        }

        #endregion

        #region GetLastTxnData

        public GetLastTxnDataPublisher _GetLastTxnDataPublisher = new GetLastTxnDataPublisher();

        public event EventHandler OnGetLastTxnDataOutput;

        /// <summary>
        /// GetLastTransactionData
        /// </summary>
        public void GetLastTransactionData()
        {
            EventArgs e = new EventArgs();
            GetLastTxnData lGetLastTxnData = new GetLastTxnData();

            // No inputs: the terminal returns the record of its last transaction.
            lGetLastTxnData.Launch();

            _GetLastTxnDataPublisher.MessageNumberOut = lGetLastTxnData.MessageNumberOut;
            _GetLastTxnDataPublisher.Amount1Out = lGetLastTxnData.Amount1Out;
            _GetLastTxnDataPublisher.Amount2Out = lGetLastTxnData.Amount2Out;
            _GetLastTxnDataPublisher.Amount3Out = lGetLastTxnData.Amount3Out;
            _GetLastTxnDataPublisher.Amount4Out = lGetLastTxnData.Amount4Out;
            _GetLastTxnDataPublisher.Amount1LabelOut = lGetLastTxnData.Amount1LabelOut;
            _GetLastTxnDataPublisher.Amount2LabelOut = lGetLastTxnData.Amount2LabelOut;
            _GetLastTxnDataPublisher.Amount3LabelOut = lGetLastTxnData.Amount3LabelOut;
            _GetLastTxnDataPublisher.Amount4LabelOut = lGetLastTxnData.Amount4LabelOut;
            // The log gives TransactionTypeOut its meaning, but not EMVTransactionTypeOut below,
            // because names starting with EMV are left as plain values.
            _GetLastTxnDataPublisher.TransactionTypeOut = lGetLastTxnData.TransactionTypeOut;
            _GetLastTxnDataPublisher.CommercialCodeOut = lGetLastTxnData.CommercialCodeOut;
            _GetLastTxnDataPublisher.SuspectedFraudIndicatorOut = lGetLastTxnData.SuspectedFraudIndicatorOut;
            _GetLastTxnDataPublisher.TransactionStatusOut = lGetLastTxnData.TransactionStatusOut;
            _GetLastTxnDataPublisher.EntryMethodOut = lGetLastTxnData.EntryMethodOut;
            _GetLastTxnDataPublisher.AcquirerMerchantIDOut = lGetLastTxnData.AcquirerMerchantIDOut;
            _GetLastTxnDataPublisher.DateTimeOut = lGetLastTxnData.DateTimeOut;
            _GetLastTxnDataPublisher.TransactionCurrencyCodeOut = lGetLastTxnData.TransactionCurrencyCodeOut;
            _GetLastTxnDataPublisher.CardSchemeNameOut = lGetLastTxnData.CardSchemeNameOut;
            _GetLastTxnDataPublisher.PANOut = lGetLastTxnData.PANOut;
            _GetLastTxnDataPublisher.StartDateOut = lGetLastTxnData.StartDateOut;
            _GetLastTxnDataPublisher.ExpiryDateOut = lGetLastTxnData.ExpiryDateOut;
            _GetLastTxnDataPublisher.AuthorisationCodeOut = lGetLastTxnData.AuthorisationCodeOut;
            _GetLastTxnDataPublisher.AcquirerResponseCodeOut = lGetLastTxnData.AcquirerResponseCodeOut;
            _GetLastTxnDataPublisher.MerchantNameOut = lGetLastTxnData.MerchantNameOut;
            _GetLastTxnDataPublisher.MerchantAddress1Out = lGetLastTxnData.MerchantAddress1Out;
            _GetLastTxnDataPublisher.MerchantAddress2Out = lGetLastTxnData.MerchantAddress2Out;
            _GetLastTxnDataPublisher.MerchantAddress3Out = lGetLastTxnData.MerchantAddress3Out;
            _GetLastTxnDataPublisher.MerchantAddress4Out = lGetLastTxnData.MerchantAddress4Out;
            _GetLastTxnDataPublisher.TotalAmountOut = lGetLastTxnData.TotalAmountOut;
            _GetLastTxnDataPublisher.AdditionalAmountOut = lGetLastTxnData.AdditionalAmountOut;
            _GetLastTxnDataPublisher.CardCurrencyCodeOut = lGetLastTxnData.CardCurrencyCodeOut;
            _GetLastTxnDataPublisher.CardCurrencyExponentOut = lGetLastTxnData.CardCurrencyExponentOut;
            _GetLastTxnDataPublisher.EMVCardExpirationDateOut = lGetLastTxnData.EMVCardExpirationDateOut;
            _GetLastTxnDataPublisher.AppEffectiveDateOut = lGetLastTxnData.AppEffectiveDateOut;
            _GetLastTxnDataPublisher.AIDOut = lGetLastTxnData.AIDOut;
            _GetLastTxnDataPublisher.AppPreferredNameOut = lGetLastTxnData.AppPreferredNameOut;
            _GetLastTxnDataPublisher.AppLabelOut = lGetLastTxnData.AppLabelOut;
            _GetLastTxnDataPublisher.TerminalIdentifierOut = lGetLastTxnData.TerminalIdentifierOut;
            _GetLastTxnDataPublisher.TransactionCurrencyExponentOut = lGetLastTxnData.TransactionCurrencyExponentOut;
            _GetLastTxnDataPublisher.EMVTransactionTypeOut = lGetLastTxnData.EMVTransactionTypeOut;
            _GetLastTxnDataPublisher.AppCryptogramOut = lGetLastTxnData.AppCryptogramOut;
            _GetLastTxnDataPublisher.RetrievalReferenceNumberOut = lGetLastTxnData.RetrievalReferenceNumberOut;
            _GetLastTxnDataPublisher.InvoiceNumberOut = lGetLastTxnData.InvoiceNumberOut;
            _GetLastTxnDataPublisher.BatchNumberOut = lGetLastTxnData.BatchNumberOut;
            _GetLastTxnDataPublisher.AcquirerNameOut = lGetLastTxnData.AcquirerNameOut;
            _GetLastTxnDataPublisher.CustomLine1Out = lGetLastTxnData.CustomLine1Out;
            _GetLastTxnDataPublisher.CustomLine2Out = lGetLastTxnData.CustomLine2Out;
            _GetLastTxnDataPublisher.CustomLine3Out = lGetLastTxnData.CustomLine3Out;
            _GetLastTxnDataPublisher.CustomLine4Out = lGetLastTxnData.CustomLine4Out;
            _GetLastTxnDataPublisher.DCCAmountOut = lGetLastTxnData.DCCAmountOut;
            _GetLastTxnDataPublisher.IsDCCTransactionOut = lGetLastTxnData.IsDCCTransactionOut;
            _GetLastTxnDataPublisher.ConversionRateOut = lGetLastTxnData.ConversionRateOut;
            _GetLastTxnDataPublisher.FXExponentAppliedOut = lGetLastTxnData.FXExponentAppliedOut;
            _GetLastTxnDataPublisher.CommissionOut = lGetLastTxnData.CommissionOut;
            _GetLastTxnDataPublisher.TerminalCountryCodeOut = lGetLastTxnData.TerminalCountryCodeOut;
            _GetLastTxnDataPublisher.TerminalCurrencyCodeOut = lGetLastTxnData.TerminalCurrencyCodeOut;
            _GetLastTxnDataPublisher.TerminalCurrencyExponentOut = lGetLastTxnData.TerminalCurrencyExponentOut;
            _GetLastTxnDataPublisher.FXMarkupOut = lGetLastTxnData.FXMarkupOut;
            // The publisher name here is PANsequenceNumberOut, which differs in case from the
            // library's. The log prints the publisher's spelling.
            _GetLastTxnDataPublisher.PANsequenceNumberOut = lGetLastTxnData.PANSequenceNumberOut;
            _GetLastTxnDataPublisher.CashierIdentifierOut = lGetLastTxnData.CashierIdentifierOut;
            _GetLastTxnDataPublisher.TableIdentifierOut = lGetLastTxnData.TableIdentifierOut;
            _GetLastTxnDataPublisher.CardholderNameOut = lGetLastTxnData.CardholderNameOut;
            _GetLastTxnDataPublisher.AvailableBalanceOut = lGetLastTxnData.AvailableBalanceOut;
            _GetLastTxnDataPublisher.ApplicationIDOut = lGetLastTxnData.ApplicationIDOut;
            _GetLastTxnDataPublisher.IsTaxFreeRequiredOut = lGetLastTxnData.IsTaxFreeRequiredOut;
            // This member has no Out suffix but is still logged, since the log skips only names
            // that end in In.
            _GetLastTxnDataPublisher.IsExchangeRateUpdateRequired = lGetLastTxnData.IsExchangeRateUpdateRequired;
            _GetLastTxnDataPublisher.PreAuthRefNumOut = lGetLastTxnData.PreAuthRefNumOut;
            _GetLastTxnDataPublisher.HostTextOut = lGetLastTxnData.HostTextOut;
            _GetLastTxnDataPublisher.CommercialCodeDataOut = lGetLastTxnData.CommercialCodeDataOut;
            _GetLastTxnDataPublisher.DonationAmountOut = lGetLastTxnData.DonationAmountOut;
            _GetLastTxnDataPublisher.AVSResponseOut = lGetLastTxnData.AVSResponseOut;
            _GetLastTxnDataPublisher.PartialAuthAmountOut = lGetLastTxnData.PartialAuthAmountOut;
            _GetLastTxnDataPublisher.DiagRequestOut = lGetLastTxnData.DiagRequestOut;

            if (OnGetLastTxnDataOutput != null)
                OnGetLastTxnDataOutput(this, e);
        }
        #endregion

        #region Settlement

        /// <summary>
        /// Shared by Settlement, Settlement by record type and the settlement record loader, so
        /// each of them sees the values the others left.
        /// </summary>
        public SettlementPublisher _SettlementPublisher = new SettlementPublisher();

        public event EventHandler OnSettlementOutput;

        /// <summary>
        /// The library object of the last settlement call; the record loader reads records from it.
        /// It starts as a new object, so a load before any settlement reads from an object that
        /// never ran.
        /// </summary>
        private ECRUtilATLLib.Settlement _gSettlement = new ECRUtilATLLib.Settlement();

        /// <summary>
        /// PerformSettlement
        /// </summary>
        public void PerformSettlement()
        {
            EventArgs e = new EventArgs();
            // A new object for each request. It replaces _gSettlement only after every output has
            // been copied.
            ECRUtilATLLib.Settlement lSettlement = new ECRUtilATLLib.Settlement();

            lSettlement.MessageNumberIn = _SettlementPublisher.MessageNumberIn;

            lSettlement.DoSettlement();

            _SettlementPublisher.MessageNumberOut = lSettlement.MessageNumberOut;
            _SettlementPublisher.SettlementStatusOut = lSettlement.SettlementStatusOut;
            _SettlementPublisher.SettlementDateTimeOut = lSettlement.SettlementDateTimeOut;
            _SettlementPublisher.SettleResponseOut = lSettlement.SettleResponseOut;
            _SettlementPublisher.HelpDeskNumberOut = lSettlement.HelpDeskNumberOut;
            _SettlementPublisher.MerchantNameOut = lSettlement.MerchantNameOut;
            _SettlementPublisher.MerchantAddress1Out = lSettlement.MerchantAddress1Out;
            _SettlementPublisher.MerchantAddress2Out = lSettlement.MerchantAddress2Out;
            _SettlementPublisher.MerchantAddress3Out = lSettlement.MerchantAddress3Out;
            _SettlementPublisher.MerchantAddress4Out = lSettlement.MerchantAddress4Out;
            _SettlementPublisher.AcquirerMerchantIDOut = lSettlement.AcquirerMerchantIDOut;
            _SettlementPublisher.TerminalIdentifierOut = lSettlement.TerminalIdentifierOut;
            _SettlementPublisher.TerminalCountryCodeOut = lSettlement.TerminalCountryCodeOut;
            _SettlementPublisher.TerminalCurrencyCodeOut = lSettlement.TerminalCurrencyCodeOut;
            _SettlementPublisher.TerminalCurrencyExponentOut = lSettlement.TerminalCurrencyExponentOut;
            _SettlementPublisher.BatchNumberOut = lSettlement.BatchNumberOut;
            _SettlementPublisher.AcquirerNameOut = lSettlement.AcquirerNameOut;
            _SettlementPublisher.CashbacksAmountOut = lSettlement.CashbacksAmountOut;
            _SettlementPublisher.CashbacksCountOut = lSettlement.CashbacksCountOut;
            _SettlementPublisher.DebitAmountOut = lSettlement.DebitAmountOut;
            _SettlementPublisher.DebitCountOut = lSettlement.DebitCountOut;
            _SettlementPublisher.CreditAmountOut = lSettlement.CreditAmountOut;
            _SettlementPublisher.CreditCountOut = lSettlement.CreditCountOut;
            _SettlementPublisher.SalesVoidAmountOut = lSettlement.SalesVoidAmountOut;
            _SettlementPublisher.SalesVoidCountOut = lSettlement.SalesVoidCountOut;
            _SettlementPublisher.RefundsVoidAmountOut = lSettlement.RefundsVoidAmountOut;
            _SettlementPublisher.RefundsVoidCountOut = lSettlement.RefundsVoidCountOut;
            _SettlementPublisher.IsGratuityEnabledOut = lSettlement.IsGratuityEnabledOut;
            _SettlementPublisher.GratuityAmountOut = lSettlement.GratuityAmountOut;
            _SettlementPublisher.IsShiftProcessEnabledOut = lSettlement.IsShiftProcessEnabledOut;
            _SettlementPublisher.SumOrDetailReportOut = lSettlement.SumOrDetailReportOut;
            // The number of detail records this run made available.
            // LoadTransactionDetailDataRecord compares requests with the copy held in the stored
            // object.
            _SettlementPublisher.TransactionDetailDataRecordNumberOut = lSettlement.TransactionDetailDataRecordNumberOut;
            _SettlementPublisher.DiagRequestOut = lSettlement.DiagRequestOut;

            // Stored so that record loads use this run's records until the next settlement call
            // replaces it.
            _gSettlement = lSettlement;

            if (OnSettlementOutput != null)
                OnSettlementOutput(this, e);
        }

        /// <summary>
        /// LoadTransactionDetailDataRecord
        /// </summary>
        public void LoadTransactionDetailDataRecord(Int16 RecordNumberIn)
        {
            // Cleared first so that a refused number leaves the record fields blank instead of
            // showing the previous record.
            _SettlementPublisher.ClearSettRecordOutputVariables();

            // Only numbers above the stored count are refused. With a count of 5, record 6 gets
            // the message box and record 5 is loaded.
            if (RecordNumberIn > _gSettlement.TransactionDetailDataRecordNumberOut)
            {
                MessageBox.Show("Record number too height", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The out arguments write straight into the publisher's record fields, so the window's
            // record log sees them without any copy step.
            _gSettlement.GetTransactionDetailDataRecord(RecordNumberIn, out _SettlementPublisher.DateTimeOut, out _SettlementPublisher.InvoiceNumberOut, out _SettlementPublisher.ShiftNumberOut, out _SettlementPublisher.TransactionTypeOut, out _SettlementPublisher.VoidedTransactionTypeOut, out _SettlementPublisher.AuthorisationCodeOut, out _SettlementPublisher.AVSResponseOut, out _SettlementPublisher.BankTypeOut, out _SettlementPublisher.CardSchemeNameOut, out _SettlementPublisher.CardTypeOut, out _SettlementPublisher.PANOut, out _SettlementPublisher.EntryMethodOut, out _SettlementPublisher.TransactionCurrencyCodeOut, out _SettlementPublisher.TotalAmountOut, out _SettlementPublisher.AdditionalAmountOut, out _SettlementPublisher.IsDCCTxnOut, out _SettlementPublisher.DCCTransactionCurrencyCodeOut, out _SettlementPublisher.IsDCCTxnAcceptedOut, out _SettlementPublisher.DCCAmountOut, out _SettlementPublisher.IsDCCTxnEligibleOut, out _SettlementPublisher.DCCTipAmountOut, out _SettlementPublisher.ConversionRateOut, out _SettlementPublisher.FXExponentAppliedOut);
            System.Threading.Thread.Sleep(100);
        }
        #endregion

        #region Settlement by TxnType

        /// <summary>
        /// GetTxnSettlementData
        /// </summary>
        public void GetTxnSettlementData()
        {
            EventArgs e = new EventArgs();
            ECRUtilATLLib.Settlement lSettlement = new ECRUtilATLLib.Settlement();

            // Same input as PerformSettlement plus the record type. The outputs, the stored object
            // and the raised event are handled the same way.
            lSettlement.MessageNumberIn = _SettlementPublisher.MessageNumberIn;
            lSettlement.SettlementRecordTypeIn = _SettlementPublisher.SettlementRecordTypeIn;

            lSettlement.GetSettlementData();

            _SettlementPublisher.MessageNumberOut = lSettlement.MessageNumberOut;
            _SettlementPublisher.SettlementStatusOut = lSettlement.SettlementStatusOut;
            _SettlementPublisher.SettlementDateTimeOut = lSettlement.SettlementDateTimeOut;
            _SettlementPublisher.SettleResponseOut = lSettlement.SettleResponseOut;
            _SettlementPublisher.HelpDeskNumberOut = lSettlement.HelpDeskNumberOut;
            _SettlementPublisher.MerchantNameOut = lSettlement.MerchantNameOut;
            _SettlementPublisher.MerchantAddress1Out = lSettlement.MerchantAddress1Out;
            _SettlementPublisher.MerchantAddress2Out = lSettlement.MerchantAddress2Out;
            _SettlementPublisher.MerchantAddress3Out = lSettlement.MerchantAddress3Out;
            _SettlementPublisher.MerchantAddress4Out = lSettlement.MerchantAddress4Out;
            _SettlementPublisher.AcquirerMerchantIDOut = lSettlement.AcquirerMerchantIDOut;
            _SettlementPublisher.TerminalIdentifierOut = lSettlement.TerminalIdentifierOut;
            _SettlementPublisher.TerminalCountryCodeOut = lSettlement.TerminalCountryCodeOut;
            _SettlementPublisher.TerminalCurrencyCodeOut = lSettlement.TerminalCurrencyCodeOut;
            _SettlementPublisher.TerminalCurrencyExponentOut = lSettlement.TerminalCurrencyExponentOut;
            _SettlementPublisher.BatchNumberOut = lSettlement.BatchNumberOut;
            _SettlementPublisher.AcquirerNameOut = lSettlement.AcquirerNameOut;
            _SettlementPublisher.CashbacksAmountOut = lSettlement.CashbacksAmountOut;
            _SettlementPublisher.CashbacksCountOut = lSettlement.CashbacksCountOut;
            _SettlementPublisher.DebitAmountOut = lSettlement.DebitAmountOut;
            _SettlementPublisher.DebitCountOut = lSettlement.DebitCountOut;
            _SettlementPublisher.CreditAmountOut = lSettlement.CreditAmountOut;
            _SettlementPublisher.CreditCountOut = lSettlement.CreditCountOut;
            _SettlementPublisher.SalesVoidAmountOut = lSettlement.SalesVoidAmountOut;
            _SettlementPublisher.SalesVoidCountOut = lSettlement.SalesVoidCountOut;
            _SettlementPublisher.RefundsVoidAmountOut = lSettlement.RefundsVoidAmountOut;
            _SettlementPublisher.RefundsVoidCountOut = lSettlement.RefundsVoidCountOut;
            _SettlementPublisher.IsGratuityEnabledOut = lSettlement.IsGratuityEnabledOut;
            _SettlementPublisher.GratuityAmountOut = lSettlement.GratuityAmountOut;
            _SettlementPublisher.IsShiftProcessEnabledOut = lSettlement.IsShiftProcessEnabledOut;
            _SettlementPublisher.SumOrDetailReportOut = lSettlement.SumOrDetailReportOut;
            _SettlementPublisher.TransactionDetailDataRecordNumberOut = lSettlement.TransactionDetailDataRecordNumberOut;
            _SettlementPublisher.DiagRequestOut = lSettlement.DiagRequestOut;

            // Also replaces the stored object, so records loaded afterwards come from this query
            // and not from the last full settlement.
            _gSettlement = lSettlement;

            if (OnSettlementOutput != null)
                OnSettlementOutput(this, e);
        }
        #endregion

        #region Transaction

        public TransactionPublisher _TransactionPublisher = new TransactionPublisher();

        public event EventHandler OnTransactionOutput;

        /// <summary>
        /// PerformTransaction
        /// </summary>
        public void PerformTransaction()
        {
            EventArgs e = new EventArgs();
            Transaction lTransaction = new Transaction();

            // Every input comes from the grid except CommercialCodeIn, which the window sets from
            // its dialog when the last eligibility check asked for one.
            lTransaction.TransactionTypeIn = _TransactionPublisher.TransactionTypeIn;
            lTransaction.MessageNumberIn = _TransactionPublisher.MessageNumberIn;
            lTransaction.Amount1In = _TransactionPublisher.Amount1In;
            lTransaction.Amount2In = _TransactionPublisher.Amount2In;
            lTransaction.Amount3In = _TransactionPublisher.Amount3In;
            lTransaction.Amount4In = _TransactionPublisher.Amount4In;
            lTransaction.Amount1LabelIn = _TransactionPublisher.Amount1LabelIn;
            lTransaction.Amount2LabelIn = _TransactionPublisher.Amount2LabelIn;
            lTransaction.Amount3LabelIn = _TransactionPublisher.Amount3LabelIn;
            lTransaction.Amount4LabelIn = _TransactionPublisher.Amount4LabelIn;
            lTransaction.CustomLine1In = _TransactionPublisher.CustomLine1In;
            lTransaction.InvoiceNumberIn = _TransactionPublisher.InvoiceNumberIn;
            lTransaction.CashierIdentifierIn = _TransactionPublisher.CashierIdentifierIn;
            lTransaction.TableIdentifierIn = _TransactionPublisher.TableIdentifierIn;
            lTransaction.CommercialCodeIn = _TransactionPublisher.CommercialCodeIn;
            lTransaction.PreAuthRefNumIn = _TransactionPublisher.PreAuthRefNumIn;
            lTransaction.SuspectedFraudIndicatorIn = _TransactionPublisher.SuspectedFraudIndicatorIn;
            lTransaction.AuthorisationCodeIn = _TransactionPublisher.AuthorisationCodeIn;

            lTransaction.DoTransaction();

            _TransactionPublisher.MessageNumberOut = lTransaction.MessageNumberOut;
            // The log describes TransactionStatusOut only when it is a short, and EntryMethodOut
            // through the Util helper that matches its type.
            _TransactionPublisher.TransactionStatusOut = lTransaction.TransactionStatusOut;
            _TransactionPublisher.EntryMethodOut = lTransaction.EntryMethodOut;
            _TransactionPublisher.AcquirerMerchantIDOut = lTransaction.AcquirerMerchantIDOut;
            _TransactionPublisher.DateTimeOut = lTransaction.DateTimeOut;
            _TransactionPublisher.CardSchemeNameOut = lTransaction.CardSchemeNameOut;
            _TransactionPublisher.PANOut = lTransaction.PANOut;
            _TransactionPublisher.StartDateOut = lTransaction.StartDateOut;
            _TransactionPublisher.ExpiryDateOut = lTransaction.ExpiryDateOut;
            _TransactionPublisher.AuthorisationCodeOut = lTransaction.AuthorisationCodeOut;
            _TransactionPublisher.AcquirerResponseCodeOut = lTransaction.AcquirerResponseCodeOut;
            _TransactionPublisher.MerchantNameOut = lTransaction.MerchantNameOut;
            _TransactionPublisher.MerchantAddress1Out = lTransaction.MerchantAddress1Out;
            _TransactionPublisher.MerchantAddress2Out = lTransaction.MerchantAddress2Out;
            _TransactionPublisher.MerchantAddress3Out = lTransaction.MerchantAddress3Out;
            _TransactionPublisher.MerchantAddress4Out = lTransaction.MerchantAddress4Out;
            _TransactionPublisher.TransactionCurrencyCodeOut = lTransaction.TransactionCurrencyCodeOut;
            // Exponent members are named …ExpOut on this publisher, and the log shows these names.
            _TransactionPublisher.TransactionCurrencyExpOut = lTransaction.TransactionCurrencyExponentOut;
            _TransactionPublisher.CardCurrencyCodeOut = lTransaction.CardCurrencyCodeOut;
            _TransactionPublisher.CardCurrencyExpOut = lTransaction.CardCurrencyExponentOut;
            _TransactionPublisher.TotalAmountOut = lTransaction.TotalAmountOut;
            _TransactionPublisher.AdditionalAmountOut = lTransaction.AdditionalAmountOut;
            _TransactionPublisher.EMVCardExpiryDateOut = lTransaction.EMVCardExpirationDateOut;
            _TransactionPublisher.AppEffectiveDateOut = lTransaction.AppEffectiveDateOut;
            _TransactionPublisher.AIDOut = lTransaction.AIDOut;
            _TransactionPublisher.AppPreferredNameOut = lTransaction.AppPreferredNameOut;
            _TransactionPublisher.AppLabelOut = lTransaction.AppLabelOut;
            _TransactionPublisher.TerminalIdentifierOut = lTransaction.TerminalIdentifierOut;
            _TransactionPublisher.EMVTransactionTypeOut = lTransaction.EMVTransactionTypeOut;
            _TransactionPublisher.AppCryptogramOut = lTransaction.AppCryptogramOut;
            _TransactionPublisher.RetrievalReferenceNumOut = lTransaction.RetrievalReferenceNumberOut;
            _TransactionPublisher.InvoiceNumberOut = lTransaction.InvoiceNumberOut;
            _TransactionPublisher.BatchNumberOut = lTransaction.BatchNumberOut;
            _TransactionPublisher.AcquirerNameOut = lTransaction.AcquirerNameOut;
            _TransactionPublisher.CustomLine1Out = lTransaction.CustomLine1Out;
            _TransactionPublisher.CustomLine2Out = lTransaction.CustomLine2Out;
            _TransactionPublisher.CustomLine3Out = lTransaction.CustomLine3Out;
            _TransactionPublisher.CustomLine4Out = lTransaction.CustomLine4Out;
            _TransactionPublisher.IsDCCTransactionOut = lTransaction.IsDCCTransactionOut;
            _TransactionPublisher.DCCAmountOut = lTransaction.DCCAmountOut;
            _TransactionPublisher.ConversionRateOut = lTransaction.ConversionRateOut;
            _TransactionPublisher.FXExponentAppliedOut = lTransaction.FXExponentAppliedOut;
            _TransactionPublisher.CommissionOut = lTransaction.CommissionOut;
            _TransactionPublisher.TerminalCountryCodeOut = lTransaction.TerminalCountryCodeOut;
            _TransactionPublisher.TerminalCurrencyCodeOut = lTransaction.TerminalCurrencyCodeOut;
            _TransactionPublisher.TerminalCurrencyExpOut = lTransaction.TerminalCurrencyExponentOut;
            _TransactionPublisher.FXMarkupOut = lTransaction.FXMarkupOut;
            _TransactionPublisher.PANSequenceNumberOut = lTransaction.PANSequenceNumberOut;
            _TransactionPublisher.CashierIDOut = lTransaction.CashierIdentifierOut;
            _TransactionPublisher.TableIdentifierOut = lTransaction.TableIdentifierOut;
            _TransactionPublisher.CardholderNameOut = lTransaction.CardholderNameOut;
            _TransactionPublisher.AvailableBalanceOut = lTransaction.AvailableBalanceOut;
            _TransactionPublisher.PreAuthRefNumOut = lTransaction.PreAuthRefNumOut;
            _TransactionPublisher.HostTextOut = lTransaction.HostTextOut;
            _TransactionPublisher.IsTaxFreeRequiredOut = lTransaction.IsTaxFreeRequiredOut;
            _TransactionPublisher.IsExchangeRateUpdateRequiredOut = lTransaction.IsExchangeRateUpdateRequiredOut;
            _TransactionPublisher.ApplicationIDOut = lTransaction.ApplicationIDOut;
            _TransactionPublisher.CommercialCodeDataOut = lTransaction.CommercialCodeDataOut;
            _TransactionPublisher.DonationAmountOut = lTransaction.DonationAmountOut;
            _TransactionPublisher.AVSResponseOut = lTransaction.AVSResponseOut;
            _TransactionPublisher.PartialAuthAmountOut = lTransaction.PartialAuthAmountOut;
            // Copied last, after every other output, just before the event announces the result.
            _TransactionPublisher.DiagRequestOut = lTransaction.DiagRequestOut;

            if (OnTransactionOutput != null)
                OnTransactionOutput(this, e);
        }
        #endregion

        #region VoiceReferral
        public VoiceReferralPublisher _VoiceReferralPublisher = new VoiceReferralPublisher();

        public event EventHandler OnVoiceRefRequestOutput;
        public event EventHandler OnSetVoiceRefAuthOutput;

        /// <summary>
        /// GetVoiceReferralInformation
        /// </summary>
        public void GetVoiceReferralInformation()
        {
            EventArgs e = new EventArgs();
            VoiceReferral lVoiceReferral = new VoiceReferral();

            // Called by the wait loop on a voice referral event. The merchant answers later with
            // the Voice referral authorisation job.
            lVoiceReferral.GetVoiceReferralData();

            _VoiceReferralPublisher.AcquirerMerchantIDOut = lVoiceReferral.AcquirerMerchantIDOut;
            _VoiceReferralPublisher.HostMessageOut = lVoiceReferral.HostMessageOut;
            _VoiceReferralPublisher.PhoneNumberOut = lVoiceReferral.PhoneNumberOut;
            _VoiceReferralPublisher.DiagRequestOut = lVoiceReferral.DiagRequestOut;

            // Handlers run on the wait loop thread.
            if (OnVoiceRefRequestOutput != null)
                OnVoiceRefRequestOutput(this, e);
        }

        /// <summary>
        /// SetVoiceReferralAuthorisation
        /// </summary>
        public void SetVoiceReferralAuthorisation()
        {
            EventArgs e = new EventArgs();
            VoiceReferral lVoiceReferral = new VoiceReferral();

            // The status and code are what the merchant typed in the grid after the referral
            // request was logged.
            lVoiceReferral.AuthorisationStatusIn = _VoiceReferralPublisher.AuthorisationStatusIn;
            lVoiceReferral.AuthorisationCodeIn = _VoiceReferralPublisher.AuthorisationCodeIn;

            lVoiceReferral.SetAuthorisation();

            _VoiceReferralPublisher.DiagRequestOut = lVoiceReferral.DiagRequestOut;

            if (OnSetVoiceRefAuthOutput != null)
                OnSetVoiceRefAuthOutput(this, e);
        }
        #endregion

        #region Signature

        public SignaturePublisher _SignaturePublisher = new SignaturePublisher();

        public event EventHandler OnSignatureRequestOutput;

        public event EventHandler OnSetSignatureStatusOutput;

        /// <summary>
        /// GetSignatureReceiptInformation
        /// </summary>
        public void GetSignatureReceiptInformation()
        {
            EventArgs e = new EventArgs();
            Signature lSignature = new Signature();

            // Called by the wait loop. The event raised below makes the window log this data and
            // ask whether the signature matches.
            lSignature.GetSignatureData();

            _SignaturePublisher.EntryMethodOut = lSignature.EntryMethodOut;
            _SignaturePublisher.AcquirerMerchantIDOut = lSignature.AcquirerMerchantIDOut;
            _SignaturePublisher.DateTimeOut = lSignature.DateTimeOut;
            _SignaturePublisher.TransactionCurrencyCodeOut = lSignature.TransactionCurrencyCodeOut;
            _SignaturePublisher.CardSchemeNameOut = lSignature.CardSchemeNameOut;
            _SignaturePublisher.PANOut = lSignature.PANOut;
            _SignaturePublisher.StartDateOut = lSignature.StartDateOut;
            _SignaturePublisher.ExpiryDateOut = lSignature.ExpiryDateOut;
            _SignaturePublisher.AuthorisationCodeOut = lSignature.AuthorisationCodeOut;
            _SignaturePublisher.AcquirerResponseCodeOut = lSignature.AcquirerResponseCodeOut;
            _SignaturePublisher.MerchantNameOut = lSignature.MerchantNameOut;
            _SignaturePublisher.MerchantAddress1Out = lSignature.MerchantAddress1Out;
            _SignaturePublisher.MerchantAddress2Out = lSignature.MerchantAddress2Out;
            _SignaturePublisher.MerchantAddress3Out = lSignature.MerchantAddress3Out;
            _SignaturePublisher.MerchantAddress4Out = lSignature.MerchantAddress4Out;
            _SignaturePublisher.TotalAmountOut = lSignature.TotalAmountOut;
            _SignaturePublisher.AdditionalAmountOut = lSignature.AdditionalAmountOut;
            _SignaturePublisher.CardCurrencyCodeOut = lSignature.CardCurrencyCodeOut;
            _SignaturePublisher.CardCurrencyExponentOut = lSignature.CardCurrencyExponentOut;
            _SignaturePublisher.EMVCardExpirationDateOut = lSignature.EMVCardExpirationDateOut;
            _SignaturePublisher.AppEffectiveDateOut = lSignature.AppEffectiveDateOut;
            _SignaturePublisher.AIDOut = lSignature.AIDOut;
            _SignaturePublisher.AppPreferredNameOut = lSignature.AppPreferredNameOut;
            _SignaturePublisher.AppLabelOut = lSignature.AppLabelOut;
            _SignaturePublisher.TerminalIdentifierOut = lSignature.TerminalIdentifierOut;
            _SignaturePublisher.TransactionCurrencyExponentOut = lSignature.TransactionCurrencyExponentOut;
            _SignaturePublisher.EMVTransactionTypeOut = lSignature.EMVTransactionTypeOut;
            _SignaturePublisher.AppCryptogramOut = lSignature.AppCryptogramOut;
            _SignaturePublisher.TransactionTypeOut = lSignature.TransactionTypeOut;
            _SignaturePublisher.RetrievalReferenceNumberOut = lSignature.RetrievalReferenceNumberOut;
            _SignaturePublisher.InvoiceNumberOut = lSignature.InvoiceNumberOut;
            _SignaturePublisher.BatchNumberOut = lSignature.BatchNumberOut;
            _SignaturePublisher.AcquirerNameOut = lSignature.AcquirerNameOut;
            _SignaturePublisher.CustomLine1Out = lSignature.CustomLine1Out;
            _SignaturePublisher.CustomLine2Out = lSignature.CustomLine2Out;
            _SignaturePublisher.CustomLine3Out = lSignature.CustomLine3Out;
            _SignaturePublisher.CustomLine4Out = lSignature.CustomLine4Out;
            _SignaturePublisher.DCCAmountOut = lSignature.DCCAmountOut;
            _SignaturePublisher.IsDCCTransactionOut = lSignature.IsDCCTransactionOut;
            _SignaturePublisher.ConversionRateOut = lSignature.ConversionRateOut;
            _SignaturePublisher.FXExponentAppliedOut = lSignature.FXExponentAppliedOut;
            _SignaturePublisher.CommissionOut = lSignature.CommissionOut;
            _SignaturePublisher.TerminalCountryCodeOut = lSignature.TerminalCountryCodeOut;
            _SignaturePublisher.TerminalCurrencyCodeOut = lSignature.TerminalCurrencyCodeOut;
            _SignaturePublisher.TerminalCurrencyExponentOut = lSignature.TerminalCurrencyExponentOut;
            _SignaturePublisher.FXMarkupOut = lSignature.FXMarkupOut;
            _SignaturePublisher.PANSequenceNumberOut = lSignature.PANSequenceNumberOut;
            _SignaturePublisher.CashierIdentifierOut = lSignature.CashierIdentifierOut;
            _SignaturePublisher.TableIdentifierOut = lSignature.TableIdentifierOut;
            _SignaturePublisher.CardholderNameOut = lSignature.CardholderNameOut;
            _SignaturePublisher.AvailableBalanceOut = lSignature.AvailableBalanceOut;
            _SignaturePublisher.ApplicationIDOut = lSignature.ApplicationIDOut;
            _SignaturePublisher.PreAuthRefNumOut = lSignature.PreAuthRefNumOut;
            _SignaturePublisher.HostTextOut = lSignature.HostTextOut;
            _SignaturePublisher.CommercialCodeDataOut = lSignature.CommercialCodeDataOut;
            _SignaturePublisher.DonationAmountOut = lSignature.DonationAmountOut;
            _SignaturePublisher.AVSResponseOut = lSignature.AVSResponseOut;
            _SignaturePublisher.PartialAuthAmountOut = lSignature.PartialAuthAmountOut;
            // Copied last, so the request log shows the fetch's diagnostic with all the receipt
            // data above.
            _SignaturePublisher.DiagRequestOut = lSignature.DiagRequestOut;

            if (OnSignatureRequestOutput != null)
                OnSignatureRequestOutput(this, e);
        }

        /// <summary>
        /// SetSignatureStatus
        /// </summary>
        public void SetSignatureStatus()
        {
            EventArgs e = new EventArgs();
            Signature lSignature = new Signature();

            // Comes from the window's dialog: 1 when accepted, 0 otherwise.
            lSignature.SignatureStatusIn = _SignaturePublisher.SignatureStatusIn;

            lSignature.SetSignStatus();
            
            _SignaturePublisher.DiagRequestOut = lSignature.DiagRequestOut;

            if (OnSetSignatureStatusOutput != null)
                OnSetSignatureStatusOutput(this, e);
        }
        #endregion

        #region TraceTlvMessages
        public TraceTlvMessagesPublisher _TraceTlvMessagesPublisher = new TraceTlvMessagesPublisher();
        /// <summary>
        /// Unlike the other jobs, this one library object lives as long as the service and is
        /// reused by every call.
        /// </summary>
        private ECRUtilATLLib.TraceTlvMessages _TraceTlvMessages = new ECRUtilATLLib.TraceTlvMessages();

        /// <summary>
        /// SetTraceTlvMessagesEnabelement
        /// </summary>
        public void SetTraceTlvMessagesEnabelement()
        {
            // The enablement and folder path are copied in on each call, so the object always
            // carries the grid's latest values.
            _TraceTlvMessages.TraceEnablementIn = _TraceTlvMessagesPublisher.TraceEnablementIn;
            _TraceTlvMessages.FolderPathIn = _TraceTlvMessagesPublisher.FolderPathIn;

            _TraceTlvMessages.SetTraceTlvMessagesEnabelement();

            // Reads the enablement back into the In member, so the grid shows what the object
            // holds after the call. No event is raised; the window logs the publisher itself.
            _TraceTlvMessagesPublisher.TraceEnablementIn = _TraceTlvMessages.TraceEnablementIn;
            _TraceTlvMessagesPublisher.FolderPathOut = _TraceTlvMessages.FolderPathOut;
            _TraceTlvMessagesPublisher.DiagRequestOut = _TraceTlvMessages.DiagRequestOut;
        }

        #endregion

        #region InitTxnReceiptPrint

        public InitTxnReceiptPrintPublisher _InitTxnReceiptPrintPublisher = new InitTxnReceiptPrintPublisher();

        public event EventHandler OnInitTxnReceiptPrintOutput;

        /// <summary>
        /// UpdateTxnReceiptPrint
        /// </summary>
        public void UpdateTxnReceiptPrint()
        {
            EventArgs e = new EventArgs();
            InitTxnReceiptPrint lInitTxnReceiptPrint = new InitTxnReceiptPrint();

            // StatusIn is the only input, and only the diagnostic comes back.
            lInitTxnReceiptPrint.StatusIn = _InitTxnReceiptPrintPublisher.StatusIn;

            lInitTxnReceiptPrint.SetTxnReceiptPrintStatus();

            _InitTxnReceiptPrintPublisher.DiagRequestOut = lInitTxnReceiptPrint.DiagRequestOut;

            if (OnInitTxnReceiptPrintOutput != null)
                OnInitTxnReceiptPrintOutput(this, e);
        }
        #endregion

        #region DccExchengeRate

        public ExchangeRateUpdatePublisher _ExchangeRateUpdatePublisher = new ExchangeRateUpdatePublisher();

        public event EventHandler OnExchangeRateUpdateOutput;

        /// <summary>
        /// The last exchange rate object. LoadCurrencyDetailsRecord reads currency records from it.
        /// </summary>
        ECRUtilATLLib.ExchangeRateUpdate _gExchangeRateUpdate = new ECRUtilATLLib.ExchangeRateUpdate();

        /// <summary>
        /// DoExchangeRateUpdate
        /// </summary>
        public void DoExchangeRateUpdate()
        {
            EventArgs e = new EventArgs();
            ECRUtilATLLib.ExchangeRateUpdate lExchangeRateUpdate = new ECRUtilATLLib.ExchangeRateUpdate();

            lExchangeRateUpdate.UpdateMethodIn = _ExchangeRateUpdatePublisher.UpdateMethodIn;

            lExchangeRateUpdate.Launch();

            // Turns the status code into text for the publisher; for example, 2 becomes "Unable to
            // connect". Codes other than 0 to 3 leave the previous text in place.
            switch (lExchangeRateUpdate.OperationStatusOut)
            {
                case 0:
                    _ExchangeRateUpdatePublisher.OperationStatusOut = "Not DCC Enabled";
                    break;
                case 1:
                    _ExchangeRateUpdatePublisher.OperationStatusOut = "Rates Received";
                    break;
                case 2:
                    _ExchangeRateUpdatePublisher.OperationStatusOut = "Unable to connect";
                    break;
                case 3:
                    _ExchangeRateUpdatePublisher.OperationStatusOut = "Cancelled";
                    break;
            }
            _ExchangeRateUpdatePublisher.AuthorisationResponseOut = lExchangeRateUpdate.AuthorisationResponseOut;
            _ExchangeRateUpdatePublisher.MerchantNameOut = lExchangeRateUpdate.MerchantNameOut;
            _ExchangeRateUpdatePublisher.MerchantAddress1Out = lExchangeRateUpdate.MerchantAddress1Out;
            _ExchangeRateUpdatePublisher.MerchantAddress2Out = lExchangeRateUpdate.MerchantAddress2Out;
            _ExchangeRateUpdatePublisher.MerchantAddress3Out = lExchangeRateUpdate.MerchantAddress3Out;
            _ExchangeRateUpdatePublisher.MerchantAddress4Out = lExchangeRateUpdate.MerchantAddress4Out;
            _ExchangeRateUpdatePublisher.ProfileIDOut = lExchangeRateUpdate.ProfileIDOut;
            _ExchangeRateUpdatePublisher.DateTimeOut = lExchangeRateUpdate.DateTimeOut;
            // Bounds the currency record numbers that LoadCurrencyDetailsRecord accepts from the
            // stored object.
            _ExchangeRateUpdatePublisher.NumberOfAvailableCurrenciesOut = lExchangeRateUpdate.NumberOfAvailableCurrenciesOut;
            _ExchangeRateUpdatePublisher.DiagRequestOut = lExchangeRateUpdate.DiagRequestOut;
            // Stored after every output is copied, so record loads read this update's currencies.
            _gExchangeRateUpdate = lExchangeRateUpdate;

            if (OnExchangeRateUpdateOutput != null)
                OnExchangeRateUpdateOutput(this, e);
        }

        /// <summary>
        /// LoadCurrencyDetailsRecord
        /// </summary>
        public void LoadCurrencyDetailsRecord(Int16 RecordNumberIn)
        {
            // Cleared first, as for settlement records, so that a refused number shows blank
            // fields.
            _ExchangeRateUpdatePublisher.ClearCurrDetailsRecOutput();

            // Same rule as the settlement records: only numbers above
            // NumberOfAvailableCurrenciesOut are refused.
            if (RecordNumberIn > _gExchangeRateUpdate.NumberOfAvailableCurrenciesOut)
            {
                MessageBox.Show("Record number too height", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The log adds a currency symbol to CurrencyCodeOut when it parses as a number.
            _gExchangeRateUpdate.GetCurrencyDetails(RecordNumberIn, out _ExchangeRateUpdatePublisher.CurrencyCodeOut, out _ExchangeRateUpdatePublisher.ConversionExponentOut, out _ExchangeRateUpdatePublisher.ConversionRateOut);
            System.Threading.Thread.Sleep(100);
    
        }

        #endregion

        #region SetTerminalIPAddress
        public SetTerminalIPAddressPublisher _SetTerminalIPAddressPublisher = new SetTerminalIPAddressPublisher();

        public event EventHandler OnSetTerminalIPAddressOutput;

        /// <summary>
        /// SetTerminalIPAddress
        /// </summary>
        public void SetTerminalIPAddress()
        {
            EventArgs e = new EventArgs();
            TerminalIPAddress lTerminalIPAddress = new TerminalIPAddress();

            // The address typed in the grid is sent as is. IPAddressOut shows what the terminal
            // reports back.
            lTerminalIPAddress.IPAddressIn = _SetTerminalIPAddressPublisher.IPAddressIn;

            lTerminalIPAddress.SetIPAddress();

            _SetTerminalIPAddressPublisher.IPAddressOut = lTerminalIPAddress.IPAddressOut;
            _SetTerminalIPAddressPublisher.DiagRequestOut = lTerminalIPAddress.DiagRequestOut;

            if (OnSetTerminalIPAddressOutput != null)
                OnSetTerminalIPAddressOutput(this, e);
        }
        #endregion

        #region SetPartialAuthorisation
        public PartialAuthorisationPublisher _PartialAuthorisationPublisher = new PartialAuthorisationPublisher();

        public event EventHandler OnSetPartialAuthorisationOutput;

        /// <summary>
        /// GetPartialAuthorisationData
        /// </summary>
        public void GetPartialAuthorisationData()
        {
            // No event and no diagnostic. The window calls this from its partial authorisation
            // handler before it logs and asks.
            PartialAuth lPartialAuth = new PartialAuth();

            lPartialAuth.GetPartialAuthData();

            // The amount is used in the question the merchant answers.
            _PartialAuthorisationPublisher.PartialAuthAmountOut = lPartialAuth.PartialAuthAmountOut;
            _PartialAuthorisationPublisher.AcquirerMerchantIDOut = lPartialAuth.AcquirerMerchantIDOut;
        }

        /// <summary>
        /// SetPartialAuthStatus
        /// </summary>
        public void SetPartialAuthStatus()
        {
            EventArgs e = new EventArgs();
            PartialAuth lPartialAuth = new PartialAuth();

            // Set by the window's dialog: 1 accepts the partial amount, 0 declines it.
            lPartialAuth.PartialAuthStatusIn = _PartialAuthorisationPublisher.PartialAuthStatusIn;

            lPartialAuth.SetPatialAuthStatus();

            _PartialAuthorisationPublisher.DiagRequestOut = lPartialAuth.DiagRequestOut;

            if (OnSetPartialAuthorisationOutput != null)
                OnSetPartialAuthorisationOutput(this, e);
        }
        #endregion

        #region PedAuthenticity
        public PedAuthenticityPublisher _PedAuthenticityPublisher = new PedAuthenticityPublisher();

        public event EventHandler OnTerminalAuthenticationOutput;

        /// <summary>
        /// PerformPedAuthentication
        /// </summary>
        public void PerformPedAuthentication()
        {
            EventArgs e = new EventArgs();
            Authentication lAuthentication = new Authentication();

            // The serial number typed in the grid is the only input. The authentication state
            // comes back.
            lAuthentication.PEDSerialNumIn = _PedAuthenticityPublisher.PEDSerialNumIn;

            lAuthentication.CheckPEDAuthenticity();

            _PedAuthenticityPublisher.AuthStateOut = lAuthentication.AuthStateOut;
            _PedAuthenticityPublisher.DiagRequestOut = lAuthentication.DiagRequestOut;

            if (OnTerminalAuthenticationOutput != null)
                OnTerminalAuthenticationOutput(this, e);
        }
        #endregion

        #region SetSSLCertificate
        public SSLCertificatePublisher _SSLCertificatePublisher = new SSLCertificatePublisher();

        public event EventHandler OnSetSSLCertificateOutput;

        /// <summary>
        /// SetSSLCertificate
        /// </summary>
        public void SetSSLCertificate()
        {
            EventArgs e = new EventArgs();
            SSLCertificate lSSLCertificate= new SSLCertificate();

            // The path typed in the grid is sent as is. Only the diagnostic comes back.
            lSSLCertificate.PathIn = _SSLCertificatePublisher.PathIn;

            lSSLCertificate.SetPath();

            _SSLCertificatePublisher.DiagRequestOut = lSSLCertificate.DiagRequestOut;

            if (OnSetSSLCertificateOutput != null)
                OnSetSSLCertificateOutput(this, e);
        }
        #endregion

        #region Pennies
        public PenniesConfigurationPublisher _PenniesConfigurationPublisher = new PenniesConfigurationPublisher();

        public event EventHandler OnGetPenniesConfigurationOutput;

        public event EventHandler OnSetPenniesConfigModeOutput;

        /// <summary>
        /// GetPenniesConfiguration
        /// </summary>
        public void GetPenniesConfiguration()
        {
            EventArgs e = new EventArgs();
            PenniesConfiguration lPenniesConfiguration = new PenniesConfiguration();

            // No inputs. The full configuration comes back into the publisher that the donation
            // mode job also uses.
            lPenniesConfiguration.GetConfiguration();

            _PenniesConfigurationPublisher.TerminalIdentifierOut = lPenniesConfiguration.TerminalIdentifierOut;
            _PenniesConfigurationPublisher.AcquirerMerchantIDOut = lPenniesConfiguration.AcquirerMerchantIDOut;
            _PenniesConfigurationPublisher.DonationModeOut = lPenniesConfiguration.DonationModeOut;
            _PenniesConfigurationPublisher.TopUpAmountOut = lPenniesConfiguration.TopUpAmountOut;
            _PenniesConfigurationPublisher.MaxTxnVolumeOut = lPenniesConfiguration.MaxTxnVolumeOut;
            _PenniesConfigurationPublisher.MaxTxnValueOut = lPenniesConfiguration.MaxTxnValueOut;
            _PenniesConfigurationPublisher.MaxUploadIntervalOut = lPenniesConfiguration.MaxUploadIntervalOut;
            _PenniesConfigurationPublisher.DonationTimeoutOut = lPenniesConfiguration.DonationTimeoutOut;
            _PenniesConfigurationPublisher.UploadWindowStartOut = lPenniesConfiguration.UploadWindowStartOut;
            _PenniesConfigurationPublisher.UploadWindowsEndOut = lPenniesConfiguration.UploadWindowsEndOut;
            _PenniesConfigurationPublisher.TxnUploadRequiredOut = lPenniesConfiguration.TxnUploadRequiredOut;
            _PenniesConfigurationPublisher.TxnCountOut = lPenniesConfiguration.TxnCountOut;
            _PenniesConfigurationPublisher.TxnValueOut = lPenniesConfiguration.TxnValueOut;
            _PenniesConfigurationPublisher.LastUploadDateOut = lPenniesConfiguration.LastUploadDateOut;
            _PenniesConfigurationPublisher.MinTopUpAmountOut = lPenniesConfiguration.MinTopUpAmountOut;
            _PenniesConfigurationPublisher.MaxTopUpAmountOut = lPenniesConfiguration.MaxTopUpAmountOut;
            _PenniesConfigurationPublisher.TopUpAmountIncrementStepOut = lPenniesConfiguration.TopUpAmountIncrementStepOut;
            _PenniesConfigurationPublisher.DiagRequestOut = lPenniesConfiguration.DiagRequestOut;

            if (OnGetPenniesConfigurationOutput != null)
                OnGetPenniesConfigurationOutput(this, e);
        }


        /// <summary>
        /// SetPenniesDonationMode
        /// </summary>
        public void SetPenniesDonationMode()
        {
            EventArgs e = new EventArgs();
            PenniesConfiguration lPenniesConfiguration = new PenniesConfiguration();

            // Only the diagnostic comes back. The configuration outputs keep the values from the
            // last GetPenniesConfiguration.
            lPenniesConfiguration.DonationModeIn = _PenniesConfigurationPublisher.DonationModeIn;

            lPenniesConfiguration.SetDonationMode();

            _PenniesConfigurationPublisher.DiagRequestOut = lPenniesConfiguration.DiagRequestOut;

            if (OnSetPenniesConfigModeOutput != null)
                OnSetPenniesConfigModeOutput(this, e);
        }

        #endregion

        #region MobileTopUpSettlement
        public MobileTopUpSettlementPublisher _MobileTopUpSettlementPublisher = new MobileTopUpSettlementPublisher();

        /// <summary>
        /// The last mobile top-up settlement object. LoadMTUTransactionDetailDataRecord reads
        /// records from it.
        /// </summary>
        private ECRUtilATLLib.MobileTopUpSettlement _gMobileTopUpSettlement = new ECRUtilATLLib.MobileTopUpSettlement();

        public event EventHandler OnMobileTopUpSettlementOutput;

        /// <summary>
        /// PerformMobileTopUpSettlement
        /// </summary>
        public void PerformMobileTopUpSettlement()
        {
            EventArgs e = new EventArgs();
            MobileTopUpSettlement lMobileTopUpSettlement = new MobileTopUpSettlement();

            // The message number is the only input.
            lMobileTopUpSettlement.MessageNumberIn = _MobileTopUpSettlementPublisher.MessageNumberIn;

            lMobileTopUpSettlement.DoMobileTopUpSettlement();

            _MobileTopUpSettlementPublisher.MessageNumberOut = lMobileTopUpSettlement.MessageNumberOut;
            _MobileTopUpSettlementPublisher.TransactionStatusOut = lMobileTopUpSettlement.TransactionStatusOut;
            _MobileTopUpSettlementPublisher.MerchantNameOut = lMobileTopUpSettlement.MerchantNameOut;
            _MobileTopUpSettlementPublisher.MerchantAddress1Out = lMobileTopUpSettlement.MerchantAddress1Out;
            _MobileTopUpSettlementPublisher.MerchantAddress2Out = lMobileTopUpSettlement.MerchantAddress2Out;
            _MobileTopUpSettlementPublisher.MerchantAddress3Out = lMobileTopUpSettlement.MerchantAddress3Out;
            _MobileTopUpSettlementPublisher.MerchantAddress4Out = lMobileTopUpSettlement.MerchantAddress4Out;
            _MobileTopUpSettlementPublisher.AcquirerMerchantIDOut = lMobileTopUpSettlement.AcquirerMerchantIDOut;
            _MobileTopUpSettlementPublisher.TerminalIdentifierOut = lMobileTopUpSettlement.TerminalIdentifierOut;
            _MobileTopUpSettlementPublisher.SettlementDateTimeOut = lMobileTopUpSettlement.SettlementDateTimeOut;
            _MobileTopUpSettlementPublisher.VoucherSaleCountOut = lMobileTopUpSettlement.VoucherSaleCountOut;
            _MobileTopUpSettlementPublisher.VoucherSaleAmountOut = lMobileTopUpSettlement.VoucherSaleAmountOut;
            _MobileTopUpSettlementPublisher.VoucherRefundCountOut = lMobileTopUpSettlement.VoucherRefundCountOut;
            _MobileTopUpSettlementPublisher.VoucherRefundAmountOut = lMobileTopUpSettlement.VoucherRefundAmountOut;
            _MobileTopUpSettlementPublisher.SuppressAuditReportOut = lMobileTopUpSettlement.SuppressAuditReportOut;
            // Bounds the record numbers that LoadMTUTransactionDetailDataRecord accepts.
            _MobileTopUpSettlementPublisher.TransactionDetailDataRecordNumberOut = lMobileTopUpSettlement.TransactionDetailDataRecordNumberOut;
            _MobileTopUpSettlementPublisher.DiagRequestOut = lMobileTopUpSettlement.DiagRequestOut;
            // Stored after the copy, so record loads read this settlement's records until the next
            // one.
            _gMobileTopUpSettlement = lMobileTopUpSettlement;

            if (OnMobileTopUpSettlementOutput != null)
                OnMobileTopUpSettlementOutput(this, e);
        }

        /// <summary>
        /// LoadMTUTransactionDetailDataRecord
        /// </summary>
        public void LoadMTUTransactionDetailDataRecord(Int16 RecordNumberIn)
        {
            // Cleared first so that a refused number leaves the record fields blank.
            _MobileTopUpSettlementPublisher.ClearSettlementRecordOutputVariables();

            // Only numbers above the stored record count are refused. With 3 records, number 4
            // gets the message box.
            if (RecordNumberIn > _gMobileTopUpSettlement.TransactionDetailDataRecordNumberOut)
            {
                MessageBox.Show("Record number too height", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The out arguments fill the publisher's record fields directly, and the window then
            // logs those fields.
            _gMobileTopUpSettlement.GetDetailedTransactionDataRecord(RecordNumberIn, out _MobileTopUpSettlementPublisher.DateTimeOut, out _MobileTopUpSettlementPublisher.ProductIdOut, out _MobileTopUpSettlementPublisher.ProductNameOut, out _MobileTopUpSettlementPublisher.TransactionTypeOut, out _MobileTopUpSettlementPublisher.InvoiceNumberOut, out _MobileTopUpSettlementPublisher.VoucherSerialNumberOut, out _MobileTopUpSettlementPublisher.VoucherAmountOut);
            System.Threading.Thread.Sleep(100);
        }
        #endregion

        #region MoibileTopUpConfiguration
        public MobileTopUpConfigPublisher _MobileTopUpConfigPublisher = new MobileTopUpConfigPublisher();

        /// <summary>
        /// The last configuration object. LoadProductDataRecord reads product records from it.
        /// </summary>
        private ECRUtilATLLib.MobileTopUpConfiguration _gMobileTopUpConfiguration = new ECRUtilATLLib.MobileTopUpConfiguration();

        public event EventHandler OnMobileTopUpConfigurationOutput;


        /// <summary>
        /// GetMobileTopUpConfiguration
        /// </summary>
        public void GetMobileTopUpConfiguration()
        {
            EventArgs e = new EventArgs();
            MobileTopUpConfiguration lMobileTopUpConfiguration = new MobileTopUpConfiguration();

            // GetConfigFlagIn from the grid is passed through unchanged.
            lMobileTopUpConfiguration.GetConfigFlagIn = _MobileTopUpConfigPublisher.GetConfigFlagIn;
            lMobileTopUpConfiguration.GetConfiguration();

            _MobileTopUpConfigPublisher.ProfileIDOut = lMobileTopUpConfiguration.ProfileIDOut;
            _MobileTopUpConfigPublisher.MerchantNameOut = lMobileTopUpConfiguration.MerchantNameOut;
            _MobileTopUpConfigPublisher.MerchantAddress1Out = lMobileTopUpConfiguration.MerchantAddress1Out;
            _MobileTopUpConfigPublisher.MerchantAddress2Out = lMobileTopUpConfiguration.MerchantAddress2Out;
            _MobileTopUpConfigPublisher.MerchantAddress3Out = lMobileTopUpConfiguration.MerchantAddress3Out;
            _MobileTopUpConfigPublisher.MerchantAddress4Out = lMobileTopUpConfiguration.MerchantAddress4Out;
            _MobileTopUpConfigPublisher.AcquirerMerchantIDOut = lMobileTopUpConfiguration.AcquirerMerchantIDOut;
            _MobileTopUpConfigPublisher.TerminalIdentifierOut = lMobileTopUpConfiguration.TerminalIdentifierOut;
            _MobileTopUpConfigPublisher.TerminalCurrencyCodeOut = lMobileTopUpConfiguration.TerminalCurrencyCodeOut;
            _MobileTopUpConfigPublisher.BarcodeFormatOut = lMobileTopUpConfiguration.BarcodeFormatOut;
            _MobileTopUpConfigPublisher.BarcodeWidthOut = lMobileTopUpConfiguration.BarcodeWidthOut;
            _MobileTopUpConfigPublisher.BarcodeHeightOut = lMobileTopUpConfiguration.BarcodeHeightOut;
            _MobileTopUpConfigPublisher.BarcodePrintEnabledOut = lMobileTopUpConfiguration.BarcodePrintEnabledOut;
            _MobileTopUpConfigPublisher.MerchCopyPrintEnabledOut = lMobileTopUpConfiguration.MerchCopyPrintEnabledOut;
            // Bounds the product record numbers that LoadProductDataRecord accepts.
            _MobileTopUpConfigPublisher.MobileTopUpProductsNumberOut = lMobileTopUpConfiguration.MobileTopUpProductsNumberOut;
            _MobileTopUpConfigPublisher.DiagRequestOut = lMobileTopUpConfiguration.DiagRequestOut;
            // Stored after the copy, so product loads read this configuration's products.
            _gMobileTopUpConfiguration = lMobileTopUpConfiguration;

            if (OnMobileTopUpConfigurationOutput != null)
                OnMobileTopUpConfigurationOutput(this, e);
        }

        /// <summary>
        /// LoadProductDataRecord
        /// </summary>
        public void LoadProductDataRecord(Int16 RecordNumberIn)
        {
            // Cleared first so that a refused number leaves the product fields blank.
            _MobileTopUpConfigPublisher.ClearProductDataRecordOutputVariables();

            // Only numbers above MobileTopUpProductsNumberOut are refused.
            if (RecordNumberIn > _gMobileTopUpConfiguration.MobileTopUpProductsNumberOut)
            {
                MessageBox.Show("Record number too height", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The product fields are filled through out arguments, so the window's record log sees
            // them directly.
            _gMobileTopUpConfiguration.GetProductData(RecordNumberIn, out _MobileTopUpConfigPublisher.ProductIdOut, out _MobileTopUpConfigPublisher.ProductNameOut, out _MobileTopUpConfigPublisher.AmountsInfoOut, out _MobileTopUpConfigPublisher.CustomTextOut, out _MobileTopUpConfigPublisher.VarAmountEntryOut);
            System.Threading.Thread.Sleep(100);
        }
        #endregion

        #region ApplicationEnablement
        public ApplicationEnablementPublisher _ApplicationEnablementPublisher = new ApplicationEnablementPublisher();

        public event EventHandler OnApplicationEnablementOutput;

        /// <summary>
        /// CheckApplicationEnablement
        /// </summary>
        public void CheckApplicationEnablement()
        {
            EventArgs e = new EventArgs();
            ApplicationEnablement lApplicationEnablement = new ApplicationEnablement();

            // The application identifier from the grid is the only input, and the enablement
            // result comes back.
            lApplicationEnablement.ApplicationIdIn = _ApplicationEnablementPublisher.ApplicationIdIn;

            lApplicationEnablement.CheckAppEnablement();

            _ApplicationEnablementPublisher.EnablementResultOut = lApplicationEnablement.EnablementResultOut;
            _ApplicationEnablementPublisher.DiagRequestOut = lApplicationEnablement.DiagRequestOut;

            if (OnApplicationEnablementOutput != null)
                OnApplicationEnablementOutput(this, e);
        }

        #endregion

        #region MobileTopUp

        public MobileTopUpPublisher _MobileTopUpPublisher = new MobileTopUpPublisher();

        /// <summary>
        /// The last top-up object. LoadVoucherRecord reads voucher records from it.
        /// </summary>
        private ECRUtilATLLib.MobileTopUp _gMobileTopUp = new ECRUtilATLLib.MobileTopUp();

        public event EventHandler OnDoMobileTopUpTransactionOutput;

        /// <summary>
        /// DoMobileTopUpTransaction
        /// </summary>
        public void DoMobileTopUpTransaction()
        {
            EventArgs e = new EventArgs();
            MobileTopUp lMobileTopUp = new MobileTopUp();

            // Every input comes from the grid, including the password field, which the log omits
            // because its name ends in In.
            lMobileTopUp.MessageNumberIn = _MobileTopUpPublisher.MessageNumberIn;
            lMobileTopUp.VoucherAmountIn = _MobileTopUpPublisher.VoucherAmountIn;
            lMobileTopUp.VoucherNumberIn = _MobileTopUpPublisher.VoucherNumberIn;
            lMobileTopUp.ProductIdIn = _MobileTopUpPublisher.ProductIdIn;
            lMobileTopUp.CashierIdentifierIn = _MobileTopUpPublisher.CashierIdentifierIn;
            lMobileTopUp.GSMPasswordIn = _MobileTopUpPublisher.GSMPasswordIn;

            lMobileTopUp.DoMobileTopUpTransaction();

            _MobileTopUpPublisher.MessageNumberOut = lMobileTopUp.MessageNumberOut;
            _MobileTopUpPublisher.TransactionStatusOut = lMobileTopUp.TransactionStatusOut;
            _MobileTopUpPublisher.DateTimeOut = lMobileTopUp.DateTimeOut;
            _MobileTopUpPublisher.ResponseCodeOut = lMobileTopUp.ResponseCodeOut;
            _MobileTopUpPublisher.MerchantNameOut = lMobileTopUp.MerchantNameOut;
            _MobileTopUpPublisher.AcquirerMerchantIDOut = lMobileTopUp.AcquirerMerchantIDOut;
            _MobileTopUpPublisher.TerminalIdentifierOut = lMobileTopUp.TerminalIdentifierOut;
            _MobileTopUpPublisher.BatchNumberOut = lMobileTopUp.BatchNumberOut;
            _MobileTopUpPublisher.HostOptionalMessageOut = lMobileTopUp.HostOptionalMessageOut;
            // Also bounds the record numbers that LoadVoucherRecord accepts.
            _MobileTopUpPublisher.VoucherNumberOut = lMobileTopUp.VoucherNumberOut;
            _MobileTopUpPublisher.DiagRequestOut = lMobileTopUp.DiagRequestOut;
            // Stored after the copy, so voucher loads read this top-up's vouchers.
            _gMobileTopUp = lMobileTopUp;

            if (OnDoMobileTopUpTransactionOutput != null)
                OnDoMobileTopUpTransactionOutput(this, e);
        }

        /// <summary>
        /// LoadVoucherRecord
        /// </summary>
        public void LoadVoucherRecord(Int16 RecordNumberIn)
        {
            // Cleared first so that a refused number leaves the voucher fields blank.
            _MobileTopUpPublisher.ClearVoucherRecordOutputVariables();

            // Only numbers above the stored VoucherNumberOut are refused.
            if (RecordNumberIn > _gMobileTopUp.VoucherNumberOut)
            {
                MessageBox.Show("Record number too height", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The voucher fields are filled through out arguments and then logged by the window.
            _gMobileTopUp.GetVoucherRecord(RecordNumberIn, out _MobileTopUpPublisher.VoucherSerialNumberOut, out _MobileTopUpPublisher.VoucherCodeOut, out _MobileTopUpPublisher.VoucherExpiryDateOut, out _MobileTopUpPublisher.AuthorisationCodeOut, out _MobileTopUpPublisher.InvoiceNumberOut);
            System.Threading.Thread.Sleep(100);
        }

        #endregion


        #region DCC_quotation
        public DCCQuotationPublisher _DCCQuotationPublisher = new DCCQuotationPublisher();

        public event EventHandler OnDCCQuotationOutput;

        /// <summary>
        /// GetDCCQuotationInformation
        /// </summary>
        public void GetDCCQuotationInformation()
        {
            EventArgs e = new EventArgs();
            DCCQuotation lDCCQuotation = new DCCQuotation();

            // Called by the wait loop on a DCC request event, so the raised event is handled on
            // that thread.
            lDCCQuotation.GetQuotationData();

            // The publisher is reset before the copy, so it starts from its cleared state for each
            // quotation.
            _DCCQuotationPublisher.ClearOutputProperties();
            _DCCQuotationPublisher.MerchantNameOut =  lDCCQuotation.MerchantNameOut;
            _DCCQuotationPublisher.MerchantAddress1Out =  lDCCQuotation.MerchantAddress1Out;
            _DCCQuotationPublisher.MerchantAddress2Out =  lDCCQuotation.MerchantAddress2Out;
            _DCCQuotationPublisher.MerchantAddress3Out = lDCCQuotation.MerchantAddress3Out;
            _DCCQuotationPublisher.MerchantAddress4Out =  lDCCQuotation.MerchantAddress4Out;
            _DCCQuotationPublisher.AcquirerMerchantIdOut =  lDCCQuotation.AcquirerMerchantIDOut;
            _DCCQuotationPublisher.TerminalIdentifierOut =  lDCCQuotation.TerminalIdentifierOut;
            _DCCQuotationPublisher.SchemeLabelOut =  lDCCQuotation.SchemeLabelOut;
            _DCCQuotationPublisher.Last4DigitsCardOut =  lDCCQuotation.Last4DigitsCardOut;
            _DCCQuotationPublisher.CardExpiryDateOut =  lDCCQuotation.CardExpiryDateOut;
            _DCCQuotationPublisher.CurrentDCCDateOut = lDCCQuotation.CurrentDCCDateOut;
            _DCCQuotationPublisher.CurrentDCCTimeOut =  lDCCQuotation.CurrentDCCTimeOut;
            _DCCQuotationPublisher.DCCTransactionCurrencyNameOut =  lDCCQuotation.DCCTransactionCurrencyNameOut;
            _DCCQuotationPublisher.LocalCurrencyAmountValueOut =  lDCCQuotation.LocalCurrencyAmountValueOut;
            _DCCQuotationPublisher.TerminalCurrencyCodeOut =  lDCCQuotation.TerminalCurrencyCodeOut;
            _DCCQuotationPublisher.TerminalCurrencyExponentOut =  lDCCQuotation.TerminalCurrencyExponentOut;
            _DCCQuotationPublisher.ConversionRateValueOut =  lDCCQuotation.ConversionRateValueOut;
            _DCCQuotationPublisher.CommissionValueOut =  lDCCQuotation.CommissionValueOut;
            _DCCQuotationPublisher.ExchangeRateMarkUpValueOut =  lDCCQuotation.ExchangeRateMarkUpValueOut;
            _DCCQuotationPublisher.ReferenceRateProviderOut =  lDCCQuotation.ReferenceRateProviderOut;
            _DCCQuotationPublisher.CurrencyConversionProviderOut =  lDCCQuotation.CurrencyConversionProviderOut;
            _DCCQuotationPublisher.DCCAmountOut =  lDCCQuotation.DCCAmountOut;
            _DCCQuotationPublisher.CardCurrencyCodeOut =  lDCCQuotation.CardCurrencyCodeOut;
            _DCCQuotationPublisher.CardCurrencyExpOut =  lDCCQuotation.CardCurrencyExpOut;
            _DCCQuotationPublisher.FXExponentAppliedOut =  lDCCQuotation.FXExponentAppliedOut;
            _DCCQuotationPublisher.DiagRequestOut =  lDCCQuotation.DiagRequestOut;

            if (OnDCCQuotationOutput != null)
                OnDCCQuotationOutput(this, e);
        }

        #endregion

        #region TaxFreeRefund

        public TaxFreeRefundPublisher _TaxFreeRefundPublisher = new TaxFreeRefundPublisher();

        public event EventHandler OnTaxFreeOutput;

        /// <summary>
        /// DoTaxFreeRefund
        /// </summary>
        public void DoTaxFreeRefund()
        {
            EventArgs e = new EventArgs();
            TaxFreeRefund lTaxFreeRefund = new TaxFreeRefund();

            // The message number, form number, payment method and cash amount from the grid are
            // the inputs.
            lTaxFreeRefund.MessageNumberIn = _TaxFreeRefundPublisher.MessageNumberIn;
            lTaxFreeRefund.TaxFreeFormNumberIn = _TaxFreeRefundPublisher.TaxFreeFormNumberIn;
            lTaxFreeRefund.PaymentMethodIn = _TaxFreeRefundPublisher.PaymentMethodIn;
            lTaxFreeRefund.SaleCashAmountIn = _TaxFreeRefundPublisher.SaleCashAmountIn;

            lTaxFreeRefund.DoTaxFreeRefundTransaction();

            // Every output, the form texts included, is copied into the publisher for the log.
            _TaxFreeRefundPublisher.MessageNumberOut = lTaxFreeRefund.MessageNumberOut;
            _TaxFreeRefundPublisher.TransactionStatusOut = lTaxFreeRefund.TransactionStatusOut;
            _TaxFreeRefundPublisher.VATRateOut = lTaxFreeRefund.VATRateOut;
            _TaxFreeRefundPublisher.VATAmountOut = lTaxFreeRefund.VATAmountOut;
            _TaxFreeRefundPublisher.FullPriceOut = lTaxFreeRefund.FullPriceOut;
            _TaxFreeRefundPublisher.ExVATPriceOut = lTaxFreeRefund.ExVATPriceOut;
            _TaxFreeRefundPublisher.TaxRefundAmountOut = lTaxFreeRefund.TaxRefundAmountOut;
            _TaxFreeRefundPublisher.AdministrationFeeOut = lTaxFreeRefund.AdministrationFeeOut;
            _TaxFreeRefundPublisher.DateOfSaleOut = lTaxFreeRefund.DateOfSaleOut;
            _TaxFreeRefundPublisher.TimeOfSaleOut = lTaxFreeRefund.TimeOfSaleOut;
            _TaxFreeRefundPublisher.MerchantNameOut = lTaxFreeRefund.MerchantNameOut;
            _TaxFreeRefundPublisher.MerchantAddress1Out = lTaxFreeRefund.MerchantAddress1Out;
            _TaxFreeRefundPublisher.MerchantAddress2Out = lTaxFreeRefund.MerchantAddress2Out;
            _TaxFreeRefundPublisher.TFWWNameOut = lTaxFreeRefund.TFWWNameOut;
            _TaxFreeRefundPublisher.TFWWAddressOut = lTaxFreeRefund.TFWWAddressOut;
            _TaxFreeRefundPublisher.TFWWWebAddressOut = lTaxFreeRefund.TFWWWebAddressOut;
            _TaxFreeRefundPublisher.TFWWTelNumberOut = lTaxFreeRefund.TFWWTelNumberOut;
            _TaxFreeRefundPublisher.VATNumberLabelOut = lTaxFreeRefund.VATNumberLabelOut;
            _TaxFreeRefundPublisher.VATNumberOut = lTaxFreeRefund.VATNumberOut;
            _TaxFreeRefundPublisher.CustomerDeclarationOut = lTaxFreeRefund.CustomerDeclarationOut;
            _TaxFreeRefundPublisher.CustomerAddressOut = lTaxFreeRefund.CustomerAddressOut;
            _TaxFreeRefundPublisher.CustomerPassportOut = lTaxFreeRefund.CustomerPassportOut;
            _TaxFreeRefundPublisher.CustomerIssuerGovernmentOut = lTaxFreeRefund.CustomerIssuerGovernmentOut;
            _TaxFreeRefundPublisher.CustomerDeclarationStatement1Out = lTaxFreeRefund.CustomerDeclarationStatement1Out;
            _TaxFreeRefundPublisher.CustomerDeclarationStatement2Out = lTaxFreeRefund.CustomerDeclarationStatement2Out;
            _TaxFreeRefundPublisher.RetailerDeclarationHeadingOut = lTaxFreeRefund.RetailerDeclarationHeadingOut;
            _TaxFreeRefundPublisher.RetailerSignatureOut = lTaxFreeRefund.RetailerSignatureOut;
            _TaxFreeRefundPublisher.RetailerSignatureOut = lTaxFreeRefund.RetailerSignatureOut;
            _TaxFreeRefundPublisher.RetailerDeclarationIMPORTANTOut = lTaxFreeRefund.RetailerDeclarationIMPORTANTOut;
            _TaxFreeRefundPublisher.RetailerInstructionLine1Out = lTaxFreeRefund.RetailerInstructionLine1Out;
            _TaxFreeRefundPublisher.RetailerInstructionLine2Out = lTaxFreeRefund.RetailerInstructionLine2Out;
            _TaxFreeRefundPublisher.ExportHeadingOut = lTaxFreeRefund.ExportHeadingOut;
            _TaxFreeRefundPublisher.ExportWarningOut = lTaxFreeRefund.ExportWarningOut;
            _TaxFreeRefundPublisher.DataProtectionActOut = lTaxFreeRefund.DataProtectionActOut;
            _TaxFreeRefundPublisher.DataStatement1Out = lTaxFreeRefund.DataStatement1Out;
            _TaxFreeRefundPublisher.DataStatement2Out = lTaxFreeRefund.DataStatement2Out;
            _TaxFreeRefundPublisher.DataStatement3Out = lTaxFreeRefund.DataStatement3Out;
            _TaxFreeRefundPublisher.DataStatement4Out = lTaxFreeRefund.DataStatement4Out;
            _TaxFreeRefundPublisher.CountryCodeOut = lTaxFreeRefund.CountryCodeOut;
            _TaxFreeRefundPublisher.FormTypeOut = lTaxFreeRefund.FormTypeOut;
            _TaxFreeRefundPublisher.CustNumberOut = lTaxFreeRefund.CustNumberOut;
            _TaxFreeRefundPublisher.PosIDOut = lTaxFreeRefund.PosIDOut;
            _TaxFreeRefundPublisher.CurrencyCodeOut = lTaxFreeRefund.CurrencyCodeOut;
            _TaxFreeRefundPublisher.CurrencyExpOut = lTaxFreeRefund.CurrencyExpOut;
            _TaxFreeRefundPublisher.CardPANOut = lTaxFreeRefund.CardPANOut;
            _TaxFreeRefundPublisher.CardExpiryDateOut = lTaxFreeRefund.CardExpiryDateOut;
            _TaxFreeRefundPublisher.CardTypeOut = lTaxFreeRefund.CardTypeOut;
            _TaxFreeRefundPublisher.Barcode1Out = lTaxFreeRefund.Barcode1Out;
            _TaxFreeRefundPublisher.Barcode2Out = lTaxFreeRefund.Barcode2Out;
            _TaxFreeRefundPublisher.CardSalesStatement1Out = lTaxFreeRefund.CardSalesStatement1Out;
            _TaxFreeRefundPublisher.CardSalesStatement2Out = lTaxFreeRefund.CardSalesStatement2Out;
            _TaxFreeRefundPublisher.CardSalesStatement3Out = lTaxFreeRefund.CardSalesStatement3Out;
            _TaxFreeRefundPublisher.CardSalesStatement4Out = lTaxFreeRefund.CardSalesStatement4Out;
            _TaxFreeRefundPublisher.CardSalesStatement5Out = lTaxFreeRefund.CardSalesStatement5Out;
            _TaxFreeRefundPublisher.CashStringOut = lTaxFreeRefund.CashStringOut;
            _TaxFreeRefundPublisher.DiagRequestOut = lTaxFreeRefund.DiagRequestOut;

            if (OnTaxFreeOutput != null)
                OnTaxFreeOutput(this, e);
        }
        #endregion

        #region SuspectedFraud

        public SuspectedFraudPublisher _SuspectedFraudPublisher = new SuspectedFraudPublisher();

        public event EventHandler OnSetSuspectedFraudOutput;

        /// <summary>
        /// SetSuspectedFraudStatus
        /// </summary>
        public void SetSuspectedFraudStatus()
        {
            EventArgs e = new EventArgs();
            SuspectedFraud lSuspectedFraud = new SuspectedFraud();

            // Comes from the window's dialog, 1 to accept the transaction. Only the diagnostic
            // comes back.
            lSuspectedFraud.SuspectedFrdStatusIn = _SuspectedFraudPublisher.SuspectedFrdStatusIn;

            lSuspectedFraud.SetSuspectedFraudStatus();

            _SuspectedFraudPublisher.DiagRequestOut = lSuspectedFraud.DiagRequestOut;

            if (OnSetSuspectedFraudOutput != null)
                OnSetSuspectedFraudOutput(this, e);
        }
        #endregion

        #region DoPrintJob

        /// <summary>
        /// Carries one decoded line and its style from the print thread to the window.
        /// </summary>
        public DoPrintJobPublisher _DoPrintJobPublisher = new DoPrintJobPublisher();

        /// <summary>
        /// True while a decoded line is waiting for the window. The print thread spins until
        /// UpdatePrintJobSection(false) clears it.
        /// </summary>
        bool _CriticalPrintJobSection = false;

        public event EventHandler OnDoPrintJobOutput;

        /// <summary>
        /// Called by the window's PrintLine on the UI thread to release the print thread.
        /// </summary>
        public void UpdatePrintJobSection(bool NewVal)
        {
            _CriticalPrintJobSection = NewVal;
        }

        /// <summary>
        /// Sent as the last byte of every print response, whatever value it holds at that moment.
        /// </summary>
        public byte DoPrintJobStatus = 0;
        /// <summary>
        /// Incremented after each released line.
        /// </summary>
        private int _DoPrintJobNbLine = 0;
        // A print request carries one receipt line; a larger size is refused before any buffer
        // is allocated for it.
        private const int DO_PRINT_JOB_MAX_MSG_LEN = 0x10000;

        /// <summary>
        /// Shared with StopPrintServer, which closes them from the UI thread to stop the server.
        /// </summary>
        private Socket ServerSocket;
        private Socket CurrentClient;

        /// <summary>
        /// DoPrintJob
        /// </summary>
        public void DoPrintJob()
        {
            EventArgs e = new EventArgs();

            ServerSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                // Binds every IPv4 interface on port 5187. A failure, such as the port being in
                // use, shows a message and returns, which ends the server thread.
                ServerSocket.Bind(new IPEndPoint(IPAddress.Any, 5187));
            }
            catch
            {
                MessageBox.Show("Error to start the do print job server.\nCheck that there is no instance of server opened", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                while (true)
                {
                    bool bSuccessfulIO;

                    // Called on every pass before accepting. One client is served at a time;
                    // others wait in the backlog of 10.
                    ServerSocket.Listen(10);
                    CurrentClient = ServerSocket.Accept();
                    try
                    {
                        // A receive that waits longer than 5 seconds throws, and the catch below
                        // drops only this client.
                        CurrentClient.ReceiveTimeout = 5000;

                        byte[] LenBuffer = new byte[8];
                        byte[] FullBuffer = new byte[0];

                        // A new style object for each request, so a style set by one line never
                        // carries over to the next.
                        _DoPrintJobPublisher._PrintingFontStyle = new ECRTestApplication.ECRUtil.PrintingFontStyle();

                        // The 8-byte header comes first. BitConverter reads its first four bytes
                        // as the body length.
                        bSuccessfulIO = ReceiveAll(CurrentClient, LenBuffer, 0, LenBuffer.Length);
                        if (bSuccessfulIO)
                        {
                            int iMsgLen = BitConverter.ToInt32(LenBuffer, 0);
                            // A length of 20 passes. A negative one or one above 0x10000 fails,
                            // and that client gets no answer.
                            bSuccessfulIO = (iMsgLen >= 0 && iMsgLen <= DO_PRINT_JOB_MAX_MSG_LEN);
                        }
                        if (bSuccessfulIO)
                        {
                            // Header and body share one buffer. With a length of 20 it is 28
                            // bytes: the header is copied to the front and the body is received at
                            // offset 8.
                            FullBuffer = new byte[8 + BitConverter.ToInt32(LenBuffer, 0)];
                            Array.Copy(LenBuffer, 0, FullBuffer, 0, 8);
                            bSuccessfulIO = ReceiveAll(CurrentClient, FullBuffer, 8, FullBuffer.Length - 8);
                        }

                        int iDataLen = 0;
                        if (bSuccessfulIO)
                        {
                            int iPos = 0;
                            int iNowLen = 0;

                            // The scan limit is the received length including the header, taken
                            // before unpacking.
                            iDataLen = FullBuffer.Length;
                            byte[] PrintRecord;

                            // Sized to the whole input, because the record never holds more bytes
                            // than it scans.
                            PrintRecord = new byte[iDataLen];

                            byte[] ObjectId = new byte[4];
                            byte[] TagLen = new byte[4];

                            // Util.TLVFieldUnpack returns the buffer that the scan reads and fills
                            // TagLen. A TagLen of 0 skips the line but a response is still sent.
                            FullBuffer = Util.TLVFieldUnpack(FullBuffer, iDataLen, ref ObjectId, ref TagLen);

                            if (BitConverter.ToInt32(TagLen, 0) != 0)
                            {
                                // Copies bytes into PrintRecord up to the first newline. Bytes
                                // from 0x0E to 0x1F are read as style commands and never copied.
                                while (iPos < iDataLen)
                                {
                                    if (FullBuffer[iPos] == (byte)'\n')
                                    {
                                        if (iNowLen == 0)
                                            PrintRecord[iNowLen] = (byte)' ';
                                        break;
                                    }

                                    // Control bytes in this range that are not listed below are
                                    // dropped without effect.
                                    if (FullBuffer[iPos] >= 0x0E && FullBuffer[iPos] <= 0x1F)
                                    {
                                        switch (FullBuffer[iPos])
                                        {
                                            case 0x0E: // double wide print
                                            case 0x12: // cancel compressed print
                                                _DoPrintJobPublisher._PrintingFontStyle._FontSize = 14;
                                                break;

                                            // An escape byte: the next byte picks the command and
                                            // is consumed with it. An unknown command byte is
                                            // skipped silently.
                                            case 0x1B:
                                                iPos++;
                                                switch (FullBuffer[iPos])
                                                {
                                                    case 0x54://T
                                                        _DoPrintJobPublisher._PrintingFontStyle._FontStyle = System.Drawing.FontStyle.Bold;
                                                        break;
                                                    // Also skips the byte that follows this command.
                                                    case 0x1F:
                                                        _DoPrintJobPublisher._PrintingFontStyle._FontSize = 14;
                                                        iPos++;
                                                        break;
                                                    // Reads one more byte: 0x01 aligns right and any
                                                    // other value centres. For 1B 61 01 41 42 0A, iPos
                                                    // goes 0, 1, 2, then 'A' and 'B' are copied: right
                                                    // alignment, record "AB".
                                                    case 0x61://a
                                                        if (FullBuffer[++iPos] == 0x01)
                                                            _DoPrintJobPublisher._PrintingFontStyle._HorizontalAlignment = HorizontalAlignment.Right;
                                                        else
                                                            _DoPrintJobPublisher._PrintingFontStyle._HorizontalAlignment = HorizontalAlignment.Center;
                                                        break;
                                                    case 0x0F://ESC Fonntsize small print
                                                        _DoPrintJobPublisher._PrintingFontStyle._FontSize = 8;
                                                        break;
                                                }
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        PrintRecord[iNowLen] = FullBuffer[iPos];
                                        iNowLen++;
                                    }
                                    iPos++;
                                }

                                // Positions are recorded on the raw bytes before decoding and
                                // reused as character indexes below, which relies on the decoder
                                // turning each byte into exactly one character.
                                List<int> poundIndex = new List<int>();
                                List<int> euroIndex = new List<int>();
                                for (int j = 0; j < iNowLen; j++)
                                {
                                    if (PrintRecord[j] == 0xA0)
                                    {
                                        poundIndex.Add(j);
                                    }

                                    if (PrintRecord[j] == 0x93)
                                    {
                                        euroIndex.Add(j);
                                    }
                                }
                                // Decodes only the iNowLen bytes copied, not the rest of the
                                // record buffer.
                                _DoPrintJobPublisher.LineToPrint = System.Text.Encoding.GetEncoding(28592).GetString(PrintRecord, 0, iNowLen);


                                // For the bytes 0xA0 '5', the first character becomes '£',
                                // whatever the decoder produced for 0xA0.
                                if (poundIndex.Count > 0 || euroIndex.Count > 0)
                                {
                                    char[] custMsg = _DoPrintJobPublisher.LineToPrint.ToCharArray();
                                    if (poundIndex.Count > 0)
                                    {
                                        for (int i = 0; i < poundIndex.Count; i++)
                                        {
                                            custMsg[poundIndex[i]] = '£';
                                        }
                                    }

                                    if (euroIndex.Count > 0)
                                    {
                                        for (int i = 0; i < euroIndex.Count; i++)
                                        {
                                            custMsg[euroIndex[i]] = '€';
                                        }
                                    }

                                    _DoPrintJobPublisher.LineToPrint = new string(custMsg);
                                }

                                // Characters below 32 that are left after the scan, such as a tab,
                                // become spaces: "A\tB" becomes "A B".
                                _DoPrintJobPublisher.LineToPrint = ReplaceNonPrintableCharacters(_DoPrintJobPublisher.LineToPrint,' ');
                                // Set before the event is raised, so the window's release cannot
                                // come before the flag is set.
                                _CriticalPrintJobSection = true;
                                if (OnDoPrintJobOutput != null)
                                    OnDoPrintJobOutput(this, e);
                                // Waits here until a subscriber calls
                                // UpdatePrintJobSection(false). Without one, this thread never
                                // answers the terminal.
                                while (_CriticalPrintJobSection)
                                    System.Threading.Thread.Sleep(5);
                                // Counted only for lines that went through the window, not for
                                // requests with a TagLen of 0.
                                _DoPrintJobNbLine++;
                            }
                            if (bSuccessfulIO)
                            {
                                // Sent in two parts: first 8 bytes, then, only if all 8 went out,
                                // 9 more bytes from offset 8.
                                byte[] ResponsePacket = new byte[17];
                                int iPoint = 0;

                                ResponsePacket[iPoint] = 0x09;
                                iPoint++;
                                ResponsePacket[iPoint] = 0x00;
                                iPoint++;
                                ResponsePacket[iPoint] = 0x00;
                                iPoint++;
                                ResponsePacket[iPoint] = 0x00;
                                iPoint++;
                                ResponsePacket[iPoint] = 0x00;
                                iPoint++;
                                ResponsePacket[iPoint] = 0x02;
                                iPoint++;
                                // Bytes 6 and 7 take the short from BitConverter. iPoint then
                                // stands at 8, the length of the first send.
                                Array.Copy(BitConverter.GetBytes((short)0x2101), 0, ResponsePacket, 6, 2);
                                iPoint += 2;

                                if (CurrentClient.Send(ResponsePacket, iPoint, SocketFlags.None) == iPoint)
                                {
                                    // Filled after the first send: two 4-byte integers at offsets
                                    // 8 and 12, and the status byte at 16.
                                    Array.Copy(BitConverter.GetBytes(0x80016), 0, ResponsePacket, iPoint, 4);
                                    iPoint += 4;
                                    Array.Copy(BitConverter.GetBytes(1), 0, ResponsePacket, iPoint, 4);
                                    iPoint += 4;

                                    ResponsePacket[iPoint] = DoPrintJobStatus;

                                    // Sends bytes 8 to 16. A short first send skips this part.
                                    CurrentClient.Send(ResponsePacket, 8, 9, SocketFlags.None);

                                }
                            }
                        }
                    }
                    catch (Exception ClientEx)
                    {
                        // A client that times out or sends a malformed request loses only its own
                        // request; the server goes on accepting.
                        Console.WriteLine(ClientEx.StackTrace);
                    }
                    // Each client is closed after its one request, answered or not, before the
                    // next Accept.
                    CurrentClient.Close();
                }
            }
            catch (Exception ServerEx)
            {
                // Reached when the listening socket fails, as after StopPrintServer closes it. The
                // server loop ends and the thread returns.
                if (CurrentClient != null)
                    CurrentClient.Close();
                Console.WriteLine(ServerEx.StackTrace);
            }
        }

        /// <summary>
        /// Receives exactly size bytes into buffer at offset; false when the client closes first.
        /// </summary>
        private static bool ReceiveAll(Socket Client, byte[] buffer, int offset, int size)
        {
            int iRead;
            // Receive returns 0 when the client closes, which ends the loop with bytes still
            // missing; a timeout throws to the caller. For 8 bytes arriving as 3 and then 5, two
            // passes leave size at 0 and the method returns true.
            while (size > 0 && (iRead = Client.Receive(buffer, offset, size, SocketFlags.None)) > 0)
            {
                offset += iRead;
                size -= iRead;
            }
            return size == 0;
        }

        private string ReplaceNonPrintableCharacters(string msg, char replaceWith)
        {
            StringBuilder sb = new StringBuilder();
            for (var index = 0; index < msg.Length; index++)
            {
                char chr = msg[index];
                // Only codes below 32 are replaced. Characters such as '£' and '€' pass unchanged.
                if (chr < 32)
                {
                    sb.Append(replaceWith);
                }
                else
                {
                    sb.Append(chr);
                }
            }
            return sb.ToString();
        }


        /// <summary>
        /// StopPrintServer
        /// </summary>
        public void StopPrintServer()
        {
            // Each close makes a blocked Receive or Accept in DoPrintJob throw. Closing the
            // listener sends that thread to its outer catch.
            if (CurrentClient != null)
                CurrentClient.Close();
            if (ServerSocket != null)
                ServerSocket.Close();
        }
        #endregion

        #region Ped date time
        public PedDateTimePublisher _PedDateTimePublisher = new PedDateTimePublisher();

        public event EventHandler OnPedDateTimeOutput;

        /// <summary>
        /// SetPedDateTime
        /// </summary>
        public void SetPedDateTime()
        {
            EventArgs e = new EventArgs();
            TimeDate lTimeDate = new TimeDate();

            // The six parts are copied as separate fields. The status and the diagnostic come
            // back.
            lTimeDate.YearIn = _PedDateTimePublisher.YearIn;
            lTimeDate.MonthIn = _PedDateTimePublisher.MonthIn;
            lTimeDate.DayIn = _PedDateTimePublisher.DayIn;
            lTimeDate.HourIn = _PedDateTimePublisher.HourIn;
            lTimeDate.MinuteIn = _PedDateTimePublisher.MinuteIn;
            lTimeDate.SecondIn = _PedDateTimePublisher.SecondIn;

            lTimeDate.SetTimeDate();

            _PedDateTimePublisher.TimeDateStatusOut = lTimeDate.TimeDateStatusOut;
            _PedDateTimePublisher.DiagRequestOut = lTimeDate.DiagRequestOut;

            if (OnPedDateTimeOutput != null)
                OnPedDateTimeOutput(this, e);
        }
        #endregion

        #region Commercial code
        public CommercialCodePublisher _CommercialCodePublisher = new CommercialCodePublisher();

        /// <summary>
        /// GetCommercialCodeData
        /// </summary>
        public void GetCommercialCodeData()
        {
            // Raises no event. CardBinOut and the diagnostic stay in the publisher for a caller to
            // read.
            CommercialCode lCommercialCode = new CommercialCode();

            lCommercialCode.GetCommercialCodeData();

            _CommercialCodePublisher.CardBinOut = lCommercialCode.CardBinOut;
            _CommercialCodePublisher.DiagRequestOut = lCommercialCode.DiagRequestOut;
        }
        #endregion

    }

}
