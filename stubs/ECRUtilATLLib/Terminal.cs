// Stand-in for the terminal library ECRUtilATLLib and the payment terminal (PED) it drives; not
// the real library. This file holds the small in-process terminal state that all of its classes
// share: the terminal's identity and settings, its one test card, and its journal.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ECRUtilATLLib
{
    public enum DiagRequestResult
    {
        DIAG_REQUEST_RESULT_OK,
        DIAG_REQUEST_RESULT_UNABLE_TO_CONNECT,
        DIAG_REQUEST_RESULT_UNABLE_TO_SEND_REQUEST,
        DIAG_REQUEST_RESULT_BAD_REQUEST_FORMAT,
        DIAG_REQUEST_RESULT_BAD_REQUEST_SIZE,
        DIAG_REQUEST_RESULT_RECEPTION_TIMEOUT,
        DIAG_REQUEST_RESULT_RECEPTION_ERROR,
        DIAG_REQUEST_RESULT_BAD_RESPONSE_FORMAT,
        DIAG_REQUEST_RESULT_BAD_RESPONSE_SIZE,
        DIAG_REQUEST_RESULT_PED_NOT_AUTHENTICATED,
        DIAG_REQUEST_RESULT_NO_RECEIVED_DATA,
        DIAG_REQUEST_RESULT_FAILURE_TO_START_SERVER,
        DIAG_REQUEST_RESULT_SERVER_ALREADY_STARTED,
        DIAG_REQUEST_RESULT_FAILURE_TO_STOP_SERVER,
        DIAG_REQUEST_RESULT_SERVER_ALREADY_STOPPED,
        DIAG_REQUEST_RESULT_ERROR_WINSOCK_LIBRARY,
        DIAG_REQUEST_RESULT_ERROR_SOCKET_CREATION,
        DIAG_REQUEST_RESULT_ERROR_BINDING_SOCKET,
        DIAG_REQUEST_RESULT_ERROR_LISTENING_SOCKET,
        DIAG_REQUEST_RESULT_ERROR_ACCEPT_CONNECTION,
        DIAG_REQUEST_RESULT_EVENT_SERVER_IS_DOWN
    }

    /// <summary>
    /// One transaction of the journal. Amounts are in minor units ("1234" = 12.34).
    /// </summary>
    internal class JournalEntry
    {
        public int Invoice;
        public int Batch;
        public short Type;
        public short Status;
        public short VoidedType = -1;
        public short SuspectedFraud;
        public short EntryMethod = 3;
        public long Total;
        public long Tip;
        public long Donation;
        public DateTime When;
        public string[] Amounts = { "", "", "", "" };
        public string[] Labels = { "", "", "", "" };
        public string MessageNumber = "", AuthorisationCode = "", CommercialCode = "", CashierId = "",
            TableId = "", CustomLine1 = "", PreAuthRef = "", AvsResponse = "", PartialAuthAmount = "";
    }

    /// <summary>
    /// One mobile top-up voucher sold since the last top-up settlement.
    /// </summary>
    internal class Voucher
    {
        public DateTime When;
        public string ProductId, ProductName, Invoice, SerialNumber, Code, ExpiryDate, AuthorisationCode, Amount;
    }

    /// <summary>
    /// The merchant's name and address, as the reports and receipts hand them over.
    /// </summary>
    public abstract class MerchantData
    {
        public string MerchantNameOut { get { return Terminal.MerchantName; } }
        public string MerchantAddress1Out { get { return Terminal.MerchantAddress[0]; } }
        public string MerchantAddress2Out { get { return Terminal.MerchantAddress[1]; } }
        public string MerchantAddress3Out { get { return Terminal.MerchantAddress[2]; } }
        public string MerchantAddress4Out { get { return Terminal.MerchantAddress[3]; } }
    }

    internal static class Terminal
    {
        public const short OK = (short)DiagRequestResult.DIAG_REQUEST_RESULT_OK;
        public const short BadFormat = (short)DiagRequestResult.DIAG_REQUEST_RESULT_BAD_REQUEST_FORMAT;
        public const short NoData = (short)DiagRequestResult.DIAG_REQUEST_RESULT_NO_RECEIVED_DATA;

        // Identity and settings.
        public const string MerchantName = "SYBENO TEST SHOP", AcquirerName = "TEST ACQUIRER";
        public static readonly string[] MerchantAddress = { "1 HIGH STREET", "TESTTOWN", "TT1 1TT", "UNITED KINGDOM" };
        public const string AcquirerMerchantId = "21234567", TerminalId = "22100001", SerialNumber = "123-456-789";
        public const string CurrencyCode = "826", CountryCode = "826", HelpDeskNumber = "08000000000";
        public const short CurrencyExponent = 2;
        public const string Password = "1234", ReferralPhoneNumber = "08001234567";
        public const short MaximumPasswordAttempts = 3;
        public const long CeilingLimit = 100000, CashCeilingLimit = 20000, TaxFreeMinimum = 3000;
        public const short VatRatePercent = 20, AdministrationFeePercent = 25;
        /// <summary>Transaction types this terminal does not offer (FORCE).</summary>
        public static readonly short[] DisabledTypes = { 10 };
        /// <summary>Transaction types that ask for a commercial code (MOTO SALE).</summary>
        public static readonly short[] CommercialCodeTypes = { 11 };
        public static readonly short[] CashbackTypes = { 0, 5 };
        public static readonly short[] EnabledApplications = { 1, 2, 3, 4 };
        /// <summary>Exchange rates per card currency: code, name, rate and its exponent.</summary>
        public static readonly string[][] Rates = { new[] { "978", "EUR", "11600" }, new[] { "840", "USD", "12700" } };
        public const short RateExponent = 4;
        /// <summary>Top-up products: id, name, amounts offered, custom text, free amount entry.</summary>
        public static readonly string[][] Products = { new[] { "101", "TESTMOBILE", "1000;2000", "TESTMOBILE TOP-UP", "0" }, new[] { "102", "OTHERNET", "", "", "1" } };

        // The one test card.
        public const string CardPan = "4761739001010010", CardScheme = "VISA", CardholderName = "TEST/CARDHOLDER";
        public const string CardStartDate = "2001", CardExpiryDate = "2812", CardAid = "A0000000031010", CardLabel = "VISA CREDIT";
        public const string CardCurrencyCode = "978", CardBalance = "50000";

        // What the terminal was told and what it did.
        public static readonly object Sync = new object();
        public static List<JournalEntry> Journal = new List<JournalEntry>();
        public static List<Voucher> Vouchers = new List<Voucher>();
        public static JournalEntry Last;
        public static int NextInvoice = 1, Batch = 1, NextVoucher = 1;
        public static TimeSpan ClockOffset;
        public static DateTime? RatesDate;
        public static bool Authenticated;
        public static string IPAddress = "", CertificatePath = "", TraceFolder = "";
        public static short TraceEnabled, ReceiptPrintStatus = 1, DonationMode, PasswordAttempts;
        public static List<string> Printed = new List<string>();

        public static DateTime Now { get { return DateTime.Now + ClockOffset; } }

        public static string Stamp(DateTime When)
        {
            return When.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public static string MaskedPan { get { return new string('*', CardPan.Length - 4) + CardPan.Substring(CardPan.Length - 4); } }

        /// <summary>
        /// Reads an amount in minor units; empty text is 0, anything but digits is refused.
        /// </summary>
        public static bool TryAmount(string Text, out long Amount)
        {
            Amount = 0;
            if (string.IsNullOrEmpty(Text))
                return true;
            return Text.Length <= 12 && Text.All(c => c >= '0' && c <= '9') && long.TryParse(Text, out Amount);
        }

        public static JournalEntry Find(string Invoice)
        {
            int Number;
            if (!int.TryParse(Invoice, out Number))
                return null;
            lock (Sync)
                return Journal.Find(x => x.Invoice == Number);
        }

        /// <summary>
        /// The merchant's answer about the last transaction: 1 keeps it, 0 declines it with the
        /// status given. Returns the diagnostic code.
        /// </summary>
        public static short Answer(short Status, short DeclinedStatus)
        {
            if (Status != 0 && Status != 1)
                return BadFormat;
            if (Last == null)
                return NoData;
            if (Status == 0)
                Last.Status = DeclinedStatus;
            return OK;
        }

        /// <summary>
        /// The kind of a transaction type in the settlement totals.
        /// </summary>
        public static bool IsDebit(short Type) { return new short[] { 0, 4, 5, 7, 10, 11, 15 }.Contains(Type); }
        public static bool IsCredit(short Type) { return Type == 1 || Type == 12; }
    }
}
