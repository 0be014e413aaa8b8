/*
 * Drives each request/response job through a fresh PedServices, the way the window does: a test
 * sets the publisher's In properties, calls the PedServices method, then reads the publisher's Out
 * properties. Most results are compared as display text through Util, so each test also checks the
 * code-to-text tables. The terminal journal, clock, batch and settings live in static Terminal
 * members, so they carry over from one test to the next. That is why some tests settle first to
 * start from an empty batch, and why the clock test sets the clock back at the end.
 */
using System;
using System.IO;
using Sybeno.ECRTestApplication.ECRUtil;
using Sybeno.ECRTestApplication.Services;
using Xunit;
using static ECRTestApplication.Tests.Helpers;

namespace ECRTestApplication.Tests
{
    /// <summary>
    /// One test a request/response job, through PedServices as the window calls it.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so p is never shared. The Terminal
        /// state behind it is static, so it is shared between tests.
        /// </summary>
        private readonly PedServices p = new PedServices();

        /// <summary>
        /// Maps a DiagRequestOut code to its display text, so assertions read as "OK" or "Bad
        /// Request Format" instead of bare numbers.
        /// </summary>
        private static string Diag(short Code)
        {
            return Util.GetDiagRequestString(Code);
        }

        [Fact]
        public void Transaction_SaleTotalsItsAmountsAndVoidNeedsAKnownInvoice()
        {
            bool Raised = false;
            // The handler only records that PerformTransaction raised OnTransactionOutput; the
            // assertion after Pay fails if the event never fires.
            p.OnTransactionOutput += delegate { Raised = true; };
            // A sale (type 0) with Amount1 1250 and Amount2 250: DoTransaction journals the sum,
            // 1500, as total. AdditionalAmountOut is the total less Amount1, 1500 - 1250 = 250.
            string Invoice = Pay(p, 0, "1250", "250");
            Assert.True(Raised);
            Assert.Equal("Authorised", Util.GetTransactionStatusString(p._TransactionPublisher.TransactionStatusOut));
            Assert.Equal("1500", p._TransactionPublisher.TotalAmountOut);
            Assert.Equal("250", p._TransactionPublisher.AdditionalAmountOut);
            // Journal takes Terminal.NextInvoice++ under the lock, so a second sale always gets a
            // different invoice number.
            Assert.NotEqual(Invoice, Pay(p, 0, "100"));

            // A void (type 2) looks its invoice up with Terminal.Find. An unknown invoice is
            // refused with status 12, which reads as "Invoice Not Found".
            Pay(p, 2, "", "", "999999");
            Assert.Equal("Invoice Not Found", Util.GetTransactionStatusString(p._TransactionPublisher.TransactionStatusOut));
            // The first void of the sale succeeds: the original gets status 6, and a new entry is
            // journalled that copies its total and amounts.
            Pay(p, 2, "", "", Invoice);
            Assert.Equal(0, p._TransactionPublisher.TransactionStatusOut);
            // Voiding again is refused with status 2 ("Not Processed") because the original's
            // status is no longer 0.
            Pay(p, 2, "", "", Invoice);
            Assert.Equal("Not Processed", Util.GetTransactionStatusString(p._TransactionPublisher.TransactionStatusOut));

            // An amount with a decimal point fails Terminal.TryAmount, so the request is rejected
            // before anything is journalled.
            Pay(p, 0, "12.50");
            Assert.Equal("Bad Request Format", Diag(p._TransactionPublisher.DiagRequestOut));
            // 100001 is above the ceiling limit, so DoTransaction refuses the sale with status 9
            // ("Amount Exceed Max").
            Pay(p, 0, "100001");
            Assert.Equal("Amount Exceed Max", Util.GetTransactionStatusString(p._TransactionPublisher.TransactionStatusOut));
        }

        [Fact]
        public void AdjustTipAmount_ChangesTheInvoiceTotalOrSaysInvoiceNotFound()
        {
            // A 1000 sale becomes Terminal.Last, and it is the same object that AdjustTipAmount
            // later finds and changes.
            string Invoice = Pay(p, 0, "1000");
            p._AdjustTipAmountPublisher.InvoiceNumberIn = Invoice;
            p._AdjustTipAmountPublisher.OldTipAmountIn = "0";
            p._AdjustTipAmountPublisher.NewTipAmountIn = "200";
            // The old tip 0 matches the entry's tip, so the total grows by 200 - 0: 1000 becomes
            // 1200. Last(p) shows it because GetLastTxnData reads that same entry.
            p.AdjustTxnTipAmount();
            Assert.Equal(0, p._AdjustTipAmountPublisher.TipUpdateResultOut);
            Assert.Equal("1200", Last(p).TotalAmountOut);

            // Same inputs again: the entry now holds tip 200, not the old tip 0, so the result is
            // 1 ("Not Authorised") and the total stays 1200.
            p.AdjustTxnTipAmount();
            Assert.Equal("Not Authorised", Util.GetTransactionStatusString(p._AdjustTipAmountPublisher.TipUpdateResultOut));
            p._AdjustTipAmountPublisher.InvoiceNumberIn = "999999";
            p.AdjustTxnTipAmount();
            Assert.Equal("Invoice Not Found", Util.GetTransactionStatusString(p._AdjustTipAmountPublisher.TipUpdateResultOut));
        }

        [Fact]
        public void PedState_IsReadyOnceTheTerminalIsAuthenticated()
        {
            // The state is read only after authentication with the serial number the terminal
            // accepts (the PedAuthenticity test shows "000" is refused).
            p._PedAuthenticityPublisher.PEDSerialNumIn = "123-456-789";
            p.PerformPedAuthentication();
            p.GetPedState();
            Assert.Equal(0, p._PedStatePublisher.StateOut);
            Assert.Equal("OK", Diag(p._PedStatePublisher.DiagRequestOut));
        }

        [Fact]
        public void PrintInformation_PrintsTextAndRefusesAnEmptyBuffer()
        {
            p._PrintInformationPublisher.PrintBufferIn = "THANK YOU";
            p.PrintInformation();
            Assert.Equal(0, p._PrintInformationPublisher.StatusOut);
            // An empty print buffer gives status 1 together with a bad-format diag.
            p._PrintInformationPublisher.PrintBufferIn = "";
            p.PrintInformation();
            Assert.Equal(1, p._PrintInformationPublisher.StatusOut);
            Assert.Equal("Bad Request Format", Diag(p._PrintInformationPublisher.DiagRequestOut));
        }

        [Fact]
        public void SetPassword_CountsWrongPasswordsUntilTheRightOne()
        {
            // EntryStatusIn 0 is sent first. The wrong password "9999" with EntryStatusIn 1 then
            // leaves the attempt counter at 2 of a maximum of 3.
            p._PasswordPublisher.EntryStatusIn = 0;
            p.SetPassword();
            p._PasswordPublisher.EntryStatusIn = 1;
            p._PasswordPublisher.PasswordIn = "9999";
            p.SetPassword();
            p.GetPasswordInformation();
            Assert.Equal(2, p._PasswordPublisher.AttemptNumberOut);
            Assert.Equal(3, p._PasswordPublisher.MaximumAttemptOut);
            // The right password sets the counter back to 1.
            p._PasswordPublisher.PasswordIn = "1234";
            p.SetPassword();
            p.GetPasswordInformation();
            Assert.Equal(1, p._PasswordPublisher.AttemptNumberOut);
            // A password with a non-digit is refused as a bad format.
            p._PasswordPublisher.PasswordIn = "12a4";
            p.SetPassword();
            Assert.Equal("Bad Request Format", Diag(p._PasswordPublisher.DiagRequestOut));
        }

        [Fact]
        public void AVSRejection_OfACardNotPresentSaleLeavesItNotAuthorised()
        {
            // Type 11 is one of the two types (11 and 12) for which DoTransaction sets entry
            // method 5 and AVS response "NOT MATCHED".
            Pay(p, 11, "500");
            p.GetAVSRejectionData();
            Assert.Equal("NOT MATCHED", p._AVSRejectionPublisher.AVSResponseOut);
            // Rejection status 0 refuses the sale, so the last transaction's status becomes 1
            // afterwards.
            p._AVSRejectionPublisher.AVSRejectionStatusIn = 0;
            p.SetAVSRejectionStatus();
            Assert.Equal("OK", Diag(p._AVSRejectionPublisher.DiagRequestOut));
            Assert.Equal(1, Last(p).TransactionStatusOut);
        }

        [Fact]
        public void TransactionEligibility_FollowsTheTerminalSettings()
        {
            var Eligibility = p._TransactionEligibilityPublisher;
            // The type numbers are looked up by name through Util, so this test also checks the
            // name-to-number table.
            Eligibility.TransactionTypeIn = Util.GetTransactionTypeNum("SALE");
            p.CheckTransactionEligibility();
            // In order: a sale is eligible, cashback is allowed, and no commercial code is needed.
            Assert.Equal(new short[] { 1, 1, 0 }, new[] { Eligibility.EligibilityResultOut, Eligibility.CashbackEligibilityOut, Eligibility.IsCommercialCodeRequiredOut });
            Assert.Equal("GBP", Util.GetCurrencySymbol(Eligibility.CurrencyCodeOut));
            Eligibility.TransactionTypeIn = Util.GetTransactionTypeNum("MOTO SALE");
            p.CheckTransactionEligibility();
            Assert.Equal(1, Eligibility.IsCommercialCodeRequiredOut);
            Eligibility.TransactionTypeIn = Util.GetTransactionTypeNum("FORCE");
            p.CheckTransactionEligibility();
            Assert.Equal(0, Eligibility.EligibilityResultOut);
            // 16 is just past the accepted range 0 to 15 (the same range DoTransaction checks), so
            // the request is a bad format.
            Eligibility.TransactionTypeIn = 16;
            p.CheckTransactionEligibility();
            Assert.Equal("Bad Request Format", Diag(Eligibility.DiagRequestOut));
        }

        [Fact]
        public void ReadMagnaticCardTracks_GivesTheTestCardsTracks()
        {
            p.ReadMagnaticCardTracks();
            var Tracks = p._ReadMagnaticCardPublisher;
            // These are the fixed card tracks the terminal reports. Track 3 carries nothing, so
            // its status reads "EMPTY DATA".
            Assert.StartsWith("4761739001010010=2812", Tracks.Track2Out);
            Assert.Contains("^TEST/CARDHOLDER^", Tracks.Track1Out);
            Assert.Equal("ISO OK", Util.GetReadTrackStatusString(Tracks.Track1StatusOut));
            Assert.Equal("EMPTY DATA", Util.GetReadTrackStatusString(Tracks.Track3StatusOut));
        }

        [Fact]
        public void LastTransactionData_IsTheNewestTransaction()
        {
            // Pay never sets the label inputs, so a label set beforehand reaches the journal
            // entry's Labels.
            p._TransactionPublisher.Amount1LabelIn = "GOODS";
            string Invoice = Pay(p, 0, "777");
            // GetLastTxnData.Launch takes Terminal.Last, the entry the sale above just journalled.
            var LastData = Last(p);
            Assert.Equal(Invoice, LastData.InvoiceNumberOut);
            Assert.Equal("777", LastData.Amount1Out);
            Assert.Equal("GOODS", LastData.Amount1LabelOut);
            Assert.Equal("SALE", Util.GetTransactionTypeString(LastData.TransactionTypeOut));
            Assert.Equal("Inserted", Util.GetEntryMethodString(LastData.EntryMethodOut));
        }

        [Fact]
        public void Settlement_TotalsTheBatchOffersItsRecordsAndStartsANewOne()
        {
            // Settling first empties the batch of whatever earlier tests left in the shared
            // journal, so the counts below start from zero.
            p.PerformSettlement();
            string Sale = Pay(p, 0, "1250", "250");
            // Type 1 is counted on the credit side, as the assertions below show.
            Pay(p, 1, "300");
            // With record type 1, the detail query offers one record and credit amount 300 for the
            // batch so far.
            p._SettlementPublisher.SettlementRecordTypeIn = 1;
            p.GetTxnSettlementData();
            Assert.Equal(1, p._SettlementPublisher.TransactionDetailDataRecordNumberOut);
            Assert.Equal("300", p._SettlementPublisher.CreditAmountOut);

            p.PerformSettlement();
            var Report = p._SettlementPublisher;
            // The report pairs count and amount for each side: one debit of 1250 + 250 = 1500, and
            // one credit of 300.
            Assert.Equal(new[] { "1", "1500", "1", "300" }, new[] { Report.DebitCountOut, Report.DebitAmountOut, Report.CreditCountOut, Report.CreditAmountOut });
            Assert.Equal(2, Report.TransactionDetailDataRecordNumberOut);
            // Detail records are numbered from 1, and record 1 is the sale journalled first.
            p.LoadTransactionDetailDataRecord(1);
            Assert.Equal(Sale, Report.InvoiceNumberOut);
            Assert.Equal("1500", Report.TotalAmountOut);
            Assert.Equal("SALE", Util.GetTransactionTypeString(short.Parse(Report.TransactionTypeOut)));

            // A second settlement right after the first finds nothing left, so it reports "Empty
            // Batch" and no records.
            p.PerformSettlement();
            Assert.Equal("Empty Batch", Report.SettlementStatusOut);
            Assert.Equal(0, Report.TransactionDetailDataRecordNumberOut);
        }

        [Fact]
        public void VoiceReferralAuthorisation_NeedsTheCodeAndAuthorisesTheLastTransaction()
        {
            Pay(p, 0, "900");
            p._VoiceReferralPublisher.AuthorisationStatusIn = 1;
            // Authorising (status 1) with an empty code is a bad format.
            p._VoiceReferralPublisher.AuthorisationCodeIn = "";
            p.SetVoiceReferralAuthorisation();
            Assert.Equal("Bad Request Format", Diag(p._VoiceReferralPublisher.DiagRequestOut));
            p._VoiceReferralPublisher.AuthorisationCodeIn = "AB12";
            p.SetVoiceReferralAuthorisation();
            Assert.Equal("OK", Diag(p._VoiceReferralPublisher.DiagRequestOut));
            // The accepted code replaces the last transaction's authorisation code, as seen
            // through GetLastTxnData.
            Assert.Equal("AB12", Last(p).AuthorisationCodeOut);
        }

        [Fact]
        public void SignatureStatus_DeclinedLeavesTheLastTransactionNotAuthorised()
        {
            Pay(p, 0, "400");
            // Signature status 0 declines the signature, so the last sale turns "Not Authorised".
            p._SignaturePublisher.SignatureStatusIn = 0;
            p.SetSignatureStatus();
            Assert.Equal("Not Authorised", Util.GetTransactionStatusString(Last(p).TransactionStatusOut));
            // Only 0 and 1 are answers, so 2 is a bad format.
            p._SignaturePublisher.SignatureStatusIn = 2;
            p.SetSignatureStatus();
            Assert.Equal("Bad Request Format", Diag(p._SignaturePublisher.DiagRequestOut));
        }

        [Fact]
        public void TraceTlvMessages_NeedsAnExistingFolder()
        {
            var Trace = p._TraceTlvMessagesPublisher;
            Trace.TraceEnablementIn = 1;
            // The temp folder always exists, so enabling the trace succeeds. FolderPathOut then
            // holds the full form of the path.
            Trace.FolderPathIn = Path.GetTempPath();
            p.SetTraceTlvMessagesEnabelement();
            Assert.Equal("OK", Diag(Trace.DiagRequestOut));
            Assert.Equal(Path.GetFullPath(Path.GetTempPath()), Trace.FolderPathOut);
            Trace.TraceEnablementIn = 0;
            p.SetTraceTlvMessagesEnabelement();
            Trace.TraceEnablementIn = 1;
            // A new Guid as folder name gives a folder that does not exist. Enabling is then
            // refused, and the enablement input is turned back to 0.
            Trace.FolderPathIn = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            p.SetTraceTlvMessagesEnabelement();
            Assert.Equal("Bad Request Format", Diag(Trace.DiagRequestOut));
            Assert.Equal(0, Trace.TraceEnablementIn);
        }

        [Fact]
        public void TransactionReceiptPrintStatus_TakesOnlyZeroOrOne()
        {
            p._InitTxnReceiptPrintPublisher.StatusIn = 1;
            p.UpdateTxnReceiptPrint();
            Assert.Equal("OK", Diag(p._InitTxnReceiptPrintPublisher.DiagRequestOut));
            // Only 0 and 1 are accepted, so 5 gives a bad format.
            p._InitTxnReceiptPrintPublisher.StatusIn = 5;
            p.UpdateTxnReceiptPrint();
            Assert.Equal("Bad Request Format", Diag(p._InitTxnReceiptPrintPublisher.DiagRequestOut));
        }

        [Fact]
        public void ExchangeRateUpdate_LoadsTheRatesAndOffersThemAsRecords()
        {
            // Update method 0 loads the rates. Once RatesDate is set, RatesUpdateRequired, and
            // with it IsExchangeRateUpdateRequired, drops from 1 to 0.
            p._ExchangeRateUpdatePublisher.UpdateMethodIn = 0;
            p.DoExchangeRateUpdate();
            Assert.Equal("Rates Received", p._ExchangeRateUpdatePublisher.OperationStatusOut);
            Assert.Equal(2, p._ExchangeRateUpdatePublisher.NumberOfAvailableCurrenciesOut);
            Assert.Equal(0, Last(p).IsExchangeRateUpdateRequired);
            p.LoadCurrencyDetailsRecord(1);
            Assert.Equal("EUR", Util.GetCurrencySymbol(p._ExchangeRateUpdatePublisher.CurrencyCodeOut));
            // The rate is given with its exponent: 11600 with exponent 4 is 11600 / 10^4 = 1.16.
            Assert.Equal("11600", p._ExchangeRateUpdatePublisher.ConversionRateOut);
            Assert.Equal(4, p._ExchangeRateUpdatePublisher.ConversionExponentOut);
            // Method 7 is not a load method, so the operation ends as "Cancelled".
            p._ExchangeRateUpdatePublisher.UpdateMethodIn = 7;
            p.DoExchangeRateUpdate();
            Assert.Equal("Cancelled", p._ExchangeRateUpdatePublisher.OperationStatusOut);
        }

        [Fact]
        public void TerminalIPAddress_KeepsTheLastValidAddress()
        {
            p._SetTerminalIPAddressPublisher.IPAddressIn = "127.0.0.2";
            p.SetTerminalIPAddress();
            // 300 is out of range for an IPv4 part, so the address is refused and IPAddressOut
            // keeps the last valid one, 127.0.0.2.
            p._SetTerminalIPAddressPublisher.IPAddressIn = "300.1.1.1";
            p.SetTerminalIPAddress();
            Assert.Equal("Bad Request Format", Diag(p._SetTerminalIPAddressPublisher.DiagRequestOut));
            Assert.Equal("127.0.0.2", p._SetTerminalIPAddressPublisher.IPAddressOut);
        }

        [Fact]
        public void PartialAuthorisation_AcceptedBringsTheTotalDownToTheCardBalance()
        {
            // The sale of 60000 passes the ceiling check but is above the card balance, so a
            // partial amount of 50000 is offered.
            Pay(p, 0, "60000");
            p.GetPartialAuthorisationData();
            Assert.Equal("50000", p._PartialAuthorisationPublisher.PartialAuthAmountOut);
            // Accepting the partial authorisation sets the last transaction's total to the offered
            // 50000.
            p._PartialAuthorisationPublisher.PartialAuthStatusIn = 1;
            p.SetPartialAuthStatus();
            Assert.Equal("50000", Last(p).TotalAmountOut);
            Assert.Equal("50000", Last(p).PartialAuthAmountOut);
        }

        [Fact]
        public void PedAuthenticity_IsCheckedAgainstTheSerialNumber()
        {
            // A serial number the terminal does not know leaves AuthStateOut at 0 and gives the
            // not-authenticated diag.
            p._PedAuthenticityPublisher.PEDSerialNumIn = "000";
            p.PerformPedAuthentication();
            Assert.Equal(0, p._PedAuthenticityPublisher.AuthStateOut);
            Assert.Equal("PED Not Authenticated", Diag(p._PedAuthenticityPublisher.DiagRequestOut));
            p._PedAuthenticityPublisher.PEDSerialNumIn = "123-456-789";
            p.PerformPedAuthentication();
            Assert.Equal(1, p._PedAuthenticityPublisher.AuthStateOut);
        }

        [Fact]
        public void SSLCertificate_PathMustBeAFile()
        {
            // GetTempFileName creates an empty file, so the path names a real file. It is deleted
            // at the end.
            string Certificate = Path.GetTempFileName();
            p._SSLCertificatePublisher.PathIn = Certificate;
            p.SetSSLCertificate();
            Assert.Equal("OK", Diag(p._SSLCertificatePublisher.DiagRequestOut));
            // The same path with a suffix names no file, so the request is a bad format.
            p._SSLCertificatePublisher.PathIn = Certificate + ".missing";
            p.SetSSLCertificate();
            Assert.Equal("Bad Request Format", Diag(p._SSLCertificatePublisher.DiagRequestOut));
            File.Delete(Certificate);
        }

        [Fact]
        public void Pennies_DonationModeRoundsSalesUpAndCountsTheDonations()
        {
            // Settling first resets the Pennies count and value, so they count only the sale
            // below.
            p.PerformSettlement();
            p._PenniesConfigurationPublisher.DonationModeIn = 1;
            p.SetPenniesDonationMode();
            // With donation mode 1, DoTransaction rounds a sale up to the next 100: (100 - 1250 %
            // 100) % 100 = 50. A total of 1300 gives (100 - 0) % 100 = 0.
            Pay(p, 0, "1250");
            Assert.Equal("50", p._TransactionPublisher.DonationAmountOut);
            p.GetPenniesConfiguration();
            Assert.Equal(1, p._PenniesConfigurationPublisher.DonationModeOut);
            Assert.Equal(new[] { "1", "50" }, new[] { p._PenniesConfigurationPublisher.TxnCountOut, p._PenniesConfigurationPublisher.TxnValueOut });
            p._PenniesConfigurationPublisher.DonationModeIn = 0;
            p.SetPenniesDonationMode();
            // With mode 0 the donation is not computed, so it stays 0.
            Pay(p, 0, "1250");
            Assert.Equal("0", p._TransactionPublisher.DonationAmountOut);
        }

        [Fact]
        public void MobileTopUp_SellsVouchersOfAnOfferedAmountOnly()
        {
            var TopUp = p._MobileTopUpPublisher;
            TopUp.ProductIdIn = "101";
            // 1500 is not an amount product 101 offers, so the top-up is refused as "Not
            // Authorised".
            TopUp.VoucherAmountIn = "1500";
            TopUp.VoucherNumberIn = 2;
            p.DoMobileTopUpTransaction();
            Assert.Equal("Not Authorised", Util.GetTransactionStatusString(TopUp.TransactionStatusOut));
            // 1000 is offered; two vouchers are sold, and each can be loaded as its own record,
            // numbered from 1.
            TopUp.VoucherAmountIn = "1000";
            p.DoMobileTopUpTransaction();
            Assert.Equal(2, TopUp.VoucherNumberOut);
            p.LoadVoucherRecord(2);
            Assert.Equal(16, TopUp.VoucherCodeOut.Length);
            Assert.NotEqual("", TopUp.VoucherSerialNumberOut);
        }

        [Fact]
        public void MobileTopUpSettlement_TotalsTheVouchersSoldSinceTheLastOne()
        {
            // Settling first starts a new top-up batch, so the totals below count only this
            // voucher.
            p.PerformMobileTopUpSettlement();
            p._MobileTopUpPublisher.ProductIdIn = "102";
            p._MobileTopUpPublisher.VoucherAmountIn = "750";
            p._MobileTopUpPublisher.VoucherNumberIn = 1;
            p.DoMobileTopUpTransaction();
            p.LoadVoucherRecord(1);

            p.PerformMobileTopUpSettlement();
            var Settlement = p._MobileTopUpSettlementPublisher;
            Assert.Equal(new[] { "1", "750" }, new[] { Settlement.VoucherSaleCountOut, Settlement.VoucherSaleAmountOut });
            p.LoadMTUTransactionDetailDataRecord(1);
            Assert.Equal(p._MobileTopUpPublisher.VoucherSerialNumberOut, Settlement.VoucherSerialNumberOut);
            Assert.Equal("OTHERNET", Settlement.ProductNameOut);
            // A second settlement finds no vouchers sold since the last one.
            p.PerformMobileTopUpSettlement();
            Assert.Equal("Empty Batch", Settlement.TransactionStatusOut);
        }

        [Fact]
        public void MobileTopUpConfiguration_OffersItsProductsAsRecords()
        {
            p.GetMobileTopUpConfiguration();
            Assert.Equal(2, p._MobileTopUpConfigPublisher.MobileTopUpProductsNumberOut);
            // Product records are numbered from 1, so record 2 is the second product, 102, which
            // allows variable amount entry.
            p.LoadProductDataRecord(2);
            Assert.Equal("102", p._MobileTopUpConfigPublisher.ProductIdOut);
            Assert.Equal(1, p._MobileTopUpConfigPublisher.VarAmountEntryOut);
        }

        [Fact]
        public void ApplicationEnablement_AnswersForEnabledApplicationsOnly()
        {
            // Application 2 is enabled and gives 1; application 9 is not and gives 0.
            p._ApplicationEnablementPublisher.ApplicationIdIn = 2;
            p.CheckApplicationEnablement();
            Assert.Equal(1, p._ApplicationEnablementPublisher.EnablementResultOut);
            p._ApplicationEnablementPublisher.ApplicationIdIn = 9;
            p.CheckApplicationEnablement();
            Assert.Equal(0, p._ApplicationEnablementPublisher.EnablementResultOut);
        }

        [Fact]
        public void TaxFreeRefund_RefundsTheVatOfTheSaleLessTheFee()
        {
            var Refund = p._TaxFreeRefundPublisher;
            Refund.TaxFreeFormNumberIn = "4711";
            Refund.PaymentMethodIn = 0;
            // The full price 12000 includes VAT 2000, leaving 10000 without VAT (VAT is 20% of
            // 10000). The refund is the VAT less the 500 fee: 2000 - 500 = 1500.
            Refund.SaleCashAmountIn = "12000";
            p.DoTaxFreeRefund();
            Assert.Equal(new[] { "12000", "2000", "10000", "500", "1500" }, new[] { Refund.FullPriceOut, Refund.VATAmountOut, Refund.ExVATPriceOut, Refund.AdministrationFeeOut, Refund.TaxRefundAmountOut });
            // An empty form number is a bad format.
            Refund.TaxFreeFormNumberIn = "";
            p.DoTaxFreeRefund();
            Assert.Equal("Bad Request Format", Diag(Refund.DiagRequestOut));
        }

        [Fact]
        public void SuspectedFraudStatus_IsKeptOnTheLastTransaction()
        {
            Pay(p, 0, "300");
            // Status 1 is stored on Terminal.Last, so GetLastTxnData reports it.
            p._SuspectedFraudPublisher.SuspectedFrdStatusIn = 1;
            p.SetSuspectedFraudStatus();
            Assert.Equal(1, Last(p).SuspectedFraudIndicatorOut);
        }

        [Fact]
        public void PedDateTime_SetsTheTerminalClockAndRefusesMonth13()
        {
            var Clock = p._PedDateTimePublisher;
            Clock.YearIn = 2030; Clock.MonthIn = 1; Clock.DayIn = 2; Clock.HourIn = 3; Clock.MinuteIn = 4; Clock.SecondIn = 5;
            // The set clock becomes Terminal.Now, which Journal stamps on the next sale and
            // DateTimeOut formats.
            p.SetPedDateTime();
            Assert.Equal(0, Clock.TimeDateStatusOut);
            Pay(p, 0, "100");
            Assert.StartsWith("2030-01-02 03:04", p._TransactionPublisher.DateTimeOut);
            // Month 13 is refused: status 1 and a bad-format diag.
            Clock.MonthIn = 13;
            p.SetPedDateTime();
            Assert.Equal(1, Clock.TimeDateStatusOut);
            Assert.Equal("Bad Request Format", Diag(Clock.DiagRequestOut));

            // Sets the terminal clock back to the real time, because the clock is shared static
            // state and later tests would otherwise stamp their transactions with the test time.
            DateTime Now = DateTime.Now;
            Clock.YearIn = (short)Now.Year; Clock.MonthIn = (short)Now.Month; Clock.DayIn = (short)Now.Day;
            Clock.HourIn = (short)Now.Hour; Clock.MinuteIn = (short)Now.Minute; Clock.SecondIn = (short)Now.Second;
            p.SetPedDateTime();
        }
    }
}
