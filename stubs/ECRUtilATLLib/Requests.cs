// Stand-in for the terminal library ECRUtilATLLib and the payment terminal (PED) it drives; not
// the real library. The single requests: answers about the last transaction, the terminal's
// settings, and what it reads from its one test card.
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;

namespace ECRUtilATLLib
{
    public class AVSRejection
    {
        public short AVSRejectionStatusIn { get; set; }
        public string AVSResponseOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        public void GetAvsRejectionData()
        {
            AVSResponseOut = Terminal.Last == null ? "" : Terminal.Last.AvsResponse;
        }

        /// <summary>
        /// Declining after the address check leaves the last transaction not authorised.
        /// </summary>
        public void SetAvsRejectionStatus()
        {
            DiagRequestOut = Terminal.Answer(AVSRejectionStatusIn, 1);
        }
    }

    public class SuspectedFraud
    {
        public short SuspectedFrdStatusIn { get; set; }
        public short DiagRequestOut { get; private set; }

        /// <summary>
        /// The answer is kept as the last transaction's suspected fraud indicator.
        /// </summary>
        public void SetSuspectedFraudStatus()
        {
            DiagRequestOut = Terminal.Answer(SuspectedFrdStatusIn, 1);
            if (DiagRequestOut == Terminal.OK)
                Terminal.Last.SuspectedFraud = SuspectedFrdStatusIn;
        }
    }

    public class PartialAuth
    {
        public short PartialAuthStatusIn { get; set; }
        public string PartialAuthAmountOut { get; private set; }
        public string AcquirerMerchantIDOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        /// <summary>
        /// The part of the last transaction's total that the card's balance covers.
        /// </summary>
        public void GetPartialAuthData()
        {
            long Total = Terminal.Last == null ? 0 : Terminal.Last.Total;
            PartialAuthAmountOut = Math.Min(Total, long.Parse(Terminal.CardBalance)).ToString();
            AcquirerMerchantIDOut = Terminal.AcquirerMerchantId;
        }

        /// <summary>
        /// Accepting brings the last transaction's total down to the partial amount; declining
        /// cancels it.
        /// </summary>
        public void SetPatialAuthStatus()
        {
            DiagRequestOut = Terminal.Answer(PartialAuthStatusIn, 7);
            if (DiagRequestOut == Terminal.OK && PartialAuthStatusIn == 1)
            {
                GetPartialAuthData();
                Terminal.Last.Total = long.Parse(PartialAuthAmountOut);
                Terminal.Last.PartialAuthAmount = PartialAuthAmountOut;
            }
        }
    }

    public class VoiceReferral
    {
        public short AuthorisationStatusIn { get; set; }
        public string AuthorisationCodeIn { get; set; }
        public string AcquirerMerchantIDOut { get; private set; }
        public string HostMessageOut { get; private set; }
        public string PhoneNumberOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        public void GetVoiceReferralData()
        {
            AcquirerMerchantIDOut = Terminal.AcquirerMerchantId;
            HostMessageOut = Terminal.Last == null ? "" : "CALL AUTH CENTRE FOR INVOICE " + Terminal.Last.Invoice.ToString("D6");
            PhoneNumberOut = Terminal.ReferralPhoneNumber;
            DiagRequestOut = Terminal.Last == null ? Terminal.NoData : Terminal.OK;
        }

        /// <summary>
        /// An authorisation needs the code the authorisation centre gave (one to six letters or
        /// digits), which the last transaction then carries as authorised.
        /// </summary>
        public void SetAuthorisation()
        {
            string Code = AuthorisationCodeIn ?? "";
            if (AuthorisationStatusIn == 1 && (Code.Length == 0 || Code.Length > 6 || !Code.All(char.IsLetterOrDigit)))
            {
                DiagRequestOut = Terminal.BadFormat;
                return;
            }
            DiagRequestOut = Terminal.Answer(AuthorisationStatusIn, 1);
            if (DiagRequestOut == Terminal.OK && AuthorisationStatusIn == 1)
            {
                Terminal.Last.Status = 0;
                Terminal.Last.AuthorisationCode = Code;
            }
        }
    }

    public class DCCQuotation : MerchantData
    {
        public string AcquirerMerchantIDOut { get; private set; }
        public string TerminalIdentifierOut { get; private set; }
        public string SchemeLabelOut { get; private set; }
        public string Last4DigitsCardOut { get; private set; }
        public string CardExpiryDateOut { get; private set; }
        public string CurrentDCCDateOut { get; private set; }
        public string CurrentDCCTimeOut { get; private set; }
        public string DCCTransactionCurrencyNameOut { get; private set; }
        public string LocalCurrencyAmountValueOut { get; private set; }
        public string TerminalCurrencyCodeOut { get; private set; }
        public short TerminalCurrencyExponentOut { get; private set; }
        public string ConversionRateValueOut { get; private set; }
        public string CommissionValueOut { get; private set; }
        public string ExchangeRateMarkUpValueOut { get; private set; }
        public string ReferenceRateProviderOut { get; private set; }
        public string CurrencyConversionProviderOut { get; private set; }
        public string DCCAmountOut { get; private set; }
        public string CardCurrencyCodeOut { get; private set; }
        public short CardCurrencyExpOut { get; private set; }
        public short FXExponentAppliedOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        /// <summary>
        /// Quotes the last transaction's total in the card's currency at the terminal's rate.
        /// </summary>
        public void GetQuotationData()
        {
            if (Terminal.Last == null)
            {
                DiagRequestOut = Terminal.NoData;
                return;
            }
            string[] Rate = Terminal.Rates.First(r => r[0] == Terminal.CardCurrencyCode);
            DateTime Now = Terminal.Now;
            AcquirerMerchantIDOut = Terminal.AcquirerMerchantId;
            TerminalIdentifierOut = Terminal.TerminalId;
            SchemeLabelOut = Terminal.CardLabel;
            Last4DigitsCardOut = Terminal.CardPan.Substring(Terminal.CardPan.Length - 4);
            CardExpiryDateOut = Terminal.CardExpiryDate;
            CurrentDCCDateOut = Now.ToString("yyyy-MM-dd");
            CurrentDCCTimeOut = Now.ToString("HH:mm:ss");
            DCCTransactionCurrencyNameOut = Rate[1];
            LocalCurrencyAmountValueOut = Terminal.Last.Total.ToString();
            TerminalCurrencyCodeOut = Terminal.CurrencyCode;
            TerminalCurrencyExponentOut = Terminal.CurrencyExponent;
            ConversionRateValueOut = Rate[2];
            CommissionValueOut = "0";
            ExchangeRateMarkUpValueOut = "0";
            ReferenceRateProviderOut = Terminal.AcquirerName;
            CurrencyConversionProviderOut = Terminal.AcquirerName;
            long Scale = (long)Math.Pow(10, Terminal.RateExponent);
            DCCAmountOut = ((Terminal.Last.Total * long.Parse(Rate[2]) + Scale / 2) / Scale).ToString();
            CardCurrencyCodeOut = Terminal.CardCurrencyCode;
            CardCurrencyExpOut = Terminal.CurrencyExponent;
            FXExponentAppliedOut = Terminal.RateExponent;
            DiagRequestOut = Terminal.OK;
        }
    }

    public class Status
    {
        public short StateOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        /// <summary>
        /// 1 until the terminal's authenticity was checked with its serial number, then 0.
        /// </summary>
        public void GetTerminalState()
        {
            StateOut = (short)(Terminal.Authenticated ? 0 : 1);
        }
    }

    public class PrintInformation
    {
        public string PrintBufferIn { get; set; }
        public short StatusOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        /// <summary>
        /// Prints a non-empty buffer of at most 1024 characters on the terminal's printer.
        /// </summary>
        public void Launch()
        {
            if (string.IsNullOrEmpty(PrintBufferIn) || PrintBufferIn.Length > 1024)
            {
                DiagRequestOut = (short)(string.IsNullOrEmpty(PrintBufferIn) ? Terminal.BadFormat : (short)DiagRequestResult.DIAG_REQUEST_RESULT_BAD_REQUEST_SIZE);
                StatusOut = 1;
                return;
            }
            lock (Terminal.Sync)
                Terminal.Printed.Add(PrintBufferIn);
            StatusOut = 0;
        }
    }

    public class Password
    {
        public string PasswordIn { get; set; }
        public short EntryStatusIn { get; set; }
        public short PasswordTypeOut { get; private set; }
        public short AttemptNumberOut { get; private set; }
        public short MaximumAttemptOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        public void GetPasswordInformation()
        {
            PasswordTypeOut = 1;
            AttemptNumberOut = (short)(Terminal.PasswordAttempts + 1);
            MaximumAttemptOut = Terminal.MaximumPasswordAttempts;
        }

        /// <summary>
        /// An entered password (status 1) must be digits; a wrong one counts as a failed attempt,
        /// the right one or a cancelled entry (status 0) starts the count again.
        /// </summary>
        public void SetPassword()
        {
            string Entered = PasswordIn ?? "";
            if ((EntryStatusIn != 0 && EntryStatusIn != 1) || (EntryStatusIn == 1 && (Entered.Length == 0 || !Entered.All(char.IsDigit))))
            {
                DiagRequestOut = Terminal.BadFormat;
                return;
            }
            Terminal.PasswordAttempts = (short)(EntryStatusIn == 1 && Entered != Terminal.Password ? (Terminal.PasswordAttempts + 1) % Terminal.MaximumPasswordAttempts : 0);
        }
    }

    public class CheckEligibility
    {
        public short TransactionTypeIn { get; set; }
        public short EligibilityResultOut { get; private set; }
        public short CashbackEligibilityOut { get; private set; }
        public string CurrencyCodeOut { get; private set; }
        public string CeilingLimitOut { get; private set; }
        public string CashCeilingLimitOut { get; private set; }
        public short IsCommercialCodeRequiredOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        public void Launch()
        {
            if (TransactionTypeIn < 0 || TransactionTypeIn > 15)
            {
                DiagRequestOut = Terminal.BadFormat;
                return;
            }
            EligibilityResultOut = (short)(Terminal.DisabledTypes.Contains(TransactionTypeIn) ? 0 : 1);
            CashbackEligibilityOut = (short)(Terminal.CashbackTypes.Contains(TransactionTypeIn) ? 1 : 0);
            CurrencyCodeOut = Terminal.CurrencyCode;
            CeilingLimitOut = Terminal.CeilingLimit.ToString();
            CashCeilingLimitOut = Terminal.CashCeilingLimit.ToString();
            IsCommercialCodeRequiredOut = (short)(Terminal.CommercialCodeTypes.Contains(TransactionTypeIn) ? 1 : 0);
        }
    }

    public class ReadCardTracks
    {
        public string Track1Out { get; private set; }
        public string Track2Out { get; private set; }
        public string Track3Out { get; private set; }
        public short Track1StatusOut { get; private set; }
        public short Track2StatusOut { get; private set; }
        public short Track3StatusOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        /// <summary>
        /// The test card's tracks 1 and 2 in ISO layout; it has no track 3 (EMPTY DATA).
        /// </summary>
        public void ReadSwipeCard()
        {
            string Discretionary = Terminal.CardExpiryDate + "201" + "1000000000";
            Track1Out = "B" + Terminal.CardPan + "^" + Terminal.CardholderName + "^" + Discretionary;
            Track2Out = Terminal.CardPan + "=" + Discretionary;
            Track3Out = "";
            Track3StatusOut = 6;
        }
    }

    public class TraceTlvMessages
    {
        public short TraceEnablementIn { get; set; }
        public string FolderPathIn { get; set; }
        public string FolderPathOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        /// <summary>
        /// Tracing (1) needs an existing folder; the enablement in force is handed back in
        /// TraceEnablementIn.
        /// </summary>
        public void SetTraceTlvMessagesEnabelement()
        {
            DiagRequestOut = Terminal.OK;
            if (TraceEnablementIn == 0)
                Terminal.TraceFolder = "";
            else if (TraceEnablementIn == 1 && !string.IsNullOrEmpty(FolderPathIn) && Directory.Exists(FolderPathIn))
                Terminal.TraceFolder = Path.GetFullPath(FolderPathIn);
            else
                DiagRequestOut = Terminal.BadFormat;
            if (DiagRequestOut == Terminal.OK)
                Terminal.TraceEnabled = TraceEnablementIn;
            TraceEnablementIn = Terminal.TraceEnabled;
            FolderPathOut = Terminal.TraceFolder;
        }
    }

    public class InitTxnReceiptPrint
    {
        public short StatusIn { get; set; }
        public short DiagRequestOut { get; private set; }

        public void SetTxnReceiptPrintStatus()
        {
            if (StatusIn == 0 || StatusIn == 1)
                Terminal.ReceiptPrintStatus = StatusIn;
            else
                DiagRequestOut = Terminal.BadFormat;
        }
    }

    public class TerminalIPAddress
    {
        public string IPAddressIn { get; set; }
        public string IPAddressOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        /// <summary>
        /// Takes a dotted IPv4 address; anything else is refused and the address kept.
        /// </summary>
        public void SetIPAddress()
        {
            System.Net.IPAddress Address;
            string Text = IPAddressIn ?? "";
            if (Text.Split('.').Length == 4 && System.Net.IPAddress.TryParse(Text, out Address) && Address.AddressFamily == AddressFamily.InterNetwork)
                Terminal.IPAddress = Address.ToString();
            else
                DiagRequestOut = Terminal.BadFormat;
            IPAddressOut = Terminal.IPAddress;
        }
    }

    public class Authentication
    {
        public string PEDSerialNumIn { get; set; }
        public short AuthStateOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        public void CheckPEDAuthenticity()
        {
            AuthStateOut = (short)(PEDSerialNumIn == Terminal.SerialNumber ? 1 : 0);
            Terminal.Authenticated |= AuthStateOut == 1;
            DiagRequestOut = AuthStateOut == 1 ? Terminal.OK : (short)DiagRequestResult.DIAG_REQUEST_RESULT_PED_NOT_AUTHENTICATED;
        }
    }

    public class SSLCertificate
    {
        public string PathIn { get; set; }
        public short DiagRequestOut { get; private set; }

        public void SetPath()
        {
            if (!string.IsNullOrEmpty(PathIn) && File.Exists(PathIn))
                Terminal.CertificatePath = Path.GetFullPath(PathIn);
            else
                DiagRequestOut = Terminal.BadFormat;
        }
    }

    public class PenniesConfiguration
    {
        public short DonationModeIn { get; set; }
        public string TerminalIdentifierOut { get; private set; }
        public string AcquirerMerchantIDOut { get; private set; }
        public short DonationModeOut { get; private set; }
        public string TopUpAmountOut { get; private set; }
        public string MaxTxnVolumeOut { get; private set; }
        public string MaxTxnValueOut { get; private set; }
        public string MaxUploadIntervalOut { get; private set; }
        public string DonationTimeoutOut { get; private set; }
        public string UploadWindowStartOut { get; private set; }
        public string UploadWindowsEndOut { get; private set; }
        public short TxnUploadRequiredOut { get; private set; }
        public string TxnCountOut { get; private set; }
        public string TxnValueOut { get; private set; }
        public string LastUploadDateOut { get; private set; }
        public string MinTopUpAmountOut { get; private set; }
        public string MaxTopUpAmountOut { get; private set; }
        public short TopUpAmountIncrementStepOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        /// <summary>
        /// In donation mode a sale is rounded up to the next whole unit; the counters are the
        /// donations of the current batch.
        /// </summary>
        public void GetConfiguration()
        {
            JournalEntry[] Donations;
            lock (Terminal.Sync)
                Donations = Terminal.Journal.Where(x => x.Donation > 0).ToArray();
            TerminalIdentifierOut = Terminal.TerminalId;
            AcquirerMerchantIDOut = Terminal.AcquirerMerchantId;
            DonationModeOut = Terminal.DonationMode;
            TopUpAmountOut = "100";
            MaxTxnVolumeOut = "500";
            MaxTxnValueOut = "50000";
            MaxUploadIntervalOut = "7";
            DonationTimeoutOut = "30";
            UploadWindowStartOut = "0100";
            UploadWindowsEndOut = "0500";
            TxnUploadRequiredOut = (short)(Donations.Length > 0 ? 1 : 0);
            TxnCountOut = Donations.Length.ToString();
            TxnValueOut = Donations.Sum(x => x.Donation).ToString();
            LastUploadDateOut = "";
            MinTopUpAmountOut = "1";
            MaxTopUpAmountOut = "99";
            TopUpAmountIncrementStepOut = 1;
        }

        public void SetDonationMode()
        {
            if (DonationModeIn == 0 || DonationModeIn == 1)
                Terminal.DonationMode = DonationModeIn;
            else
                DiagRequestOut = Terminal.BadFormat;
        }
    }

    public class ApplicationEnablement
    {
        public short ApplicationIdIn { get; set; }
        public short EnablementResultOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        public void CheckAppEnablement()
        {
            EnablementResultOut = (short)(Terminal.EnabledApplications.Contains(ApplicationIdIn) ? 1 : 0);
        }
    }

    public class TimeDate
    {
        public short YearIn { get; set; }
        public short MonthIn { get; set; }
        public short DayIn { get; set; }
        public short HourIn { get; set; }
        public short MinuteIn { get; set; }
        public short SecondIn { get; set; }
        public short TimeDateStatusOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        /// <summary>
        /// A real date and time sets the terminal's clock (status 0); any other is refused
        /// (status 1) and the clock kept.
        /// </summary>
        public void SetTimeDate()
        {
            try
            {
                Terminal.ClockOffset = new DateTime(YearIn, MonthIn, DayIn, HourIn, MinuteIn, SecondIn) - DateTime.Now;
                TimeDateStatusOut = 0;
            }
            catch (ArgumentOutOfRangeException)
            {
                TimeDateStatusOut = 1;
                DiagRequestOut = Terminal.BadFormat;
            }
        }
    }

    public class CommercialCode
    {
        public string CardBinOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        public void GetCommercialCodeData()
        {
            CardBinOut = Terminal.CardPan.Substring(0, 6);
        }
    }
}
