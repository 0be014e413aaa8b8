// Stand-in for the terminal library ECRUtilATLLib and the payment terminal (PED) it drives; not
// the real library. The requests that answer with a report and a list of records: settlement,
// exchange rates, mobile top-up and its settlement, and the tax-free refund form.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ECRUtilATLLib
{
    public class Settlement : MerchantData
    {
        private JournalEntry[] Records = new JournalEntry[0];

        public string MessageNumberIn { get; set; }
        public short SettlementRecordTypeIn { get; set; }

        public string MessageNumberOut { get; private set; }
        public string SettlementStatusOut { get; private set; }
        public string SettlementDateTimeOut { get; private set; }
        public string SettleResponseOut { get; private set; }
        public string HelpDeskNumberOut { get; private set; }
        public string AcquirerMerchantIDOut { get; private set; }
        public string TerminalIdentifierOut { get; private set; }
        public string TerminalCountryCodeOut { get; private set; }
        public string TerminalCurrencyCodeOut { get; private set; }
        public short TerminalCurrencyExponentOut { get; private set; }
        public string BatchNumberOut { get; private set; }
        public string AcquirerNameOut { get; private set; }
        public string CashbacksAmountOut { get; private set; }
        public string CashbacksCountOut { get; private set; }
        public string DebitAmountOut { get; private set; }
        public string DebitCountOut { get; private set; }
        public string CreditAmountOut { get; private set; }
        public string CreditCountOut { get; private set; }
        public string SalesVoidAmountOut { get; private set; }
        public string SalesVoidCountOut { get; private set; }
        public string RefundsVoidAmountOut { get; private set; }
        public string RefundsVoidCountOut { get; private set; }
        public short IsGratuityEnabledOut { get; private set; }
        public string GratuityAmountOut { get; private set; }
        public short IsShiftProcessEnabledOut { get; private set; }
        public short SumOrDetailReportOut { get; private set; }
        public short TransactionDetailDataRecordNumberOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        /// <summary>
        /// Closes the batch: reports the journal, offers its records and starts a new batch.
        /// </summary>
        public void DoSettlement()
        {
            lock (Terminal.Sync)
            {
                Report(Terminal.Journal.ToArray(), Terminal.Batch);
                Terminal.Journal.Clear();
                Terminal.Batch++;
            }
            SettlementStatusOut = Records.Length == 0 ? "Empty Batch" : "Batch Closed";
        }

        /// <summary>
        /// Reports, without closing the batch, the journal's records of one transaction type.
        /// </summary>
        public void GetSettlementData()
        {
            if (SettlementRecordTypeIn < 0 || SettlementRecordTypeIn > 15)
            {
                DiagRequestOut = Terminal.BadFormat;
                return;
            }
            lock (Terminal.Sync)
                Report(Terminal.Journal.Where(x => x.Type == SettlementRecordTypeIn).ToArray(), Terminal.Batch);
            SettlementStatusOut = Records.Length == 0 ? "No Record" : "Batch Open";
        }

        private void Report(JournalEntry[] Entries, int Batch)
        {
            Func<IEnumerable<JournalEntry>, string> Sum = x => x.Sum(y => y.Total).ToString();
            JournalEntry[] Authorised = Entries.Where(x => x.Status == 0).ToArray();
            JournalEntry[] Voids = Authorised.Where(x => x.VoidedType >= 0).ToArray();
            JournalEntry[] Debits = Authorised.Where(x => x.VoidedType < 0 && Terminal.IsDebit(x.Type)).ToArray();
            JournalEntry[] Credits = Authorised.Where(x => x.VoidedType < 0 && Terminal.IsCredit(x.Type)).ToArray();
            JournalEntry[] Cashbacks = Debits.Where(x => x.Type == 5).ToArray();
            JournalEntry[] SalesVoids = Voids.Where(x => Terminal.IsDebit(x.VoidedType)).ToArray();
            JournalEntry[] RefundsVoids = Voids.Where(x => Terminal.IsCredit(x.VoidedType)).ToArray();
            Records = Entries;
            MessageNumberOut = MessageNumberIn ?? "";
            SettlementDateTimeOut = Terminal.Stamp(Terminal.Now);
            SettleResponseOut = "00";
            HelpDeskNumberOut = Terminal.HelpDeskNumber;
            AcquirerMerchantIDOut = Terminal.AcquirerMerchantId;
            TerminalIdentifierOut = Terminal.TerminalId;
            TerminalCountryCodeOut = Terminal.CountryCode;
            TerminalCurrencyCodeOut = Terminal.CurrencyCode;
            TerminalCurrencyExponentOut = Terminal.CurrencyExponent;
            BatchNumberOut = Batch.ToString("D6");
            AcquirerNameOut = Terminal.AcquirerName;
            CashbacksAmountOut = Cashbacks.Sum(x => long.Parse("0" + x.Amounts[1])).ToString();
            CashbacksCountOut = Cashbacks.Length.ToString();
            DebitAmountOut = Sum(Debits);
            DebitCountOut = Debits.Length.ToString();
            CreditAmountOut = Sum(Credits);
            CreditCountOut = Credits.Length.ToString();
            SalesVoidAmountOut = Sum(SalesVoids);
            SalesVoidCountOut = SalesVoids.Length.ToString();
            RefundsVoidAmountOut = Sum(RefundsVoids);
            RefundsVoidCountOut = RefundsVoids.Length.ToString();
            IsGratuityEnabledOut = 1;
            GratuityAmountOut = Debits.Sum(x => x.Tip).ToString();
            IsShiftProcessEnabledOut = 0;
            SumOrDetailReportOut = 1;
            TransactionDetailDataRecordNumberOut = (short)Records.Length;
            DiagRequestOut = Terminal.OK;
        }

        /// <summary>
        /// Record 1..N of the last report; any other number gives empty values.
        /// </summary>
        public void GetTransactionDetailDataRecord(short RecordNumber, out string DateTimeOut, out string InvoiceNumberOut, out string ShiftNumberOut, out string TransactionTypeOut, out string VoidedTransactionTypeOut, out string AuthorisationCodeOut, out string AVSResponseOut, out short BankTypeOut, out string CardSchemeNameOut, out string CardTypeOut, out string PANOut, out string EntryMethodOut, out string TransactionCurrencyCodeOut, out string TotalAmountOut, out string AdditionalAmountOut, out short IsDCCTxnOut, out string DCCTransactionCurrencyCodeOut, out short IsDCCTxnAcceptedOut, out string DCCAmountOut, out short IsDCCTxnEligibleOut, out string DCCTipAmountOut, out string ConversionRateOut, out short FXExponentAppliedOut)
        {
            JournalEntry Entry = RecordNumber >= 1 && RecordNumber <= Records.Length ? Records[RecordNumber - 1] : null;
            bool Found = Entry != null;
            DateTimeOut = Found ? Terminal.Stamp(Entry.When) : "";
            InvoiceNumberOut = Found ? Entry.Invoice.ToString("D6") : "";
            ShiftNumberOut = Found ? "1" : "";
            TransactionTypeOut = Found ? Entry.Type.ToString() : "";
            VoidedTransactionTypeOut = Found && Entry.VoidedType >= 0 ? Entry.VoidedType.ToString() : "";
            AuthorisationCodeOut = Found ? Entry.AuthorisationCode : "";
            AVSResponseOut = Found ? Entry.AvsResponse : "";
            BankTypeOut = 0;
            CardSchemeNameOut = Found ? Terminal.CardScheme : "";
            CardTypeOut = Found ? "CREDIT" : "";
            PANOut = Found ? Terminal.MaskedPan : "";
            EntryMethodOut = Found ? Entry.EntryMethod.ToString() : "";
            TransactionCurrencyCodeOut = Found ? Terminal.CurrencyCode : "";
            TotalAmountOut = Found ? Entry.Total.ToString() : "";
            AdditionalAmountOut = Found ? (Entry.Total - long.Parse("0" + Entry.Amounts[0])).ToString() : "";
            IsDCCTxnOut = 0;
            DCCTransactionCurrencyCodeOut = "";
            IsDCCTxnAcceptedOut = 0;
            DCCAmountOut = "";
            IsDCCTxnEligibleOut = (short)(Found ? 1 : 0);
            DCCTipAmountOut = "";
            ConversionRateOut = "";
            FXExponentAppliedOut = 0;
        }
    }

    public class ExchangeRateUpdate : MerchantData
    {
        public short UpdateMethodIn { get; set; }

        public short OperationStatusOut { get; private set; }
        public string AuthorisationResponseOut { get; private set; }
        public string ProfileIDOut { get; private set; }
        public string DateTimeOut { get; private set; }
        public short NumberOfAvailableCurrenciesOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        /// <summary>
        /// Loads the terminal's rate table (method 0 or 1); another method is cancelled (3).
        /// </summary>
        public void Launch()
        {
            ProfileIDOut = "DCC01";
            DateTimeOut = Terminal.Stamp(Terminal.Now);
            if (UpdateMethodIn != 0 && UpdateMethodIn != 1)
            {
                OperationStatusOut = 3;
                AuthorisationResponseOut = "";
                DiagRequestOut = Terminal.BadFormat;
                return;
            }
            Terminal.RatesDate = Terminal.Now;
            OperationStatusOut = 1;
            AuthorisationResponseOut = "00";
            NumberOfAvailableCurrenciesOut = (short)Terminal.Rates.Length;
        }

        public void GetCurrencyDetails(short RecordNumber, out string CurrencyCodeOut, out short ConversionExponentOut, out string ConversionRateOut)
        {
            bool Found = RecordNumber >= 1 && RecordNumber <= NumberOfAvailableCurrenciesOut;
            CurrencyCodeOut = Found ? Terminal.Rates[RecordNumber - 1][0] : "";
            ConversionExponentOut = Found ? Terminal.RateExponent : (short)0;
            ConversionRateOut = Found ? Terminal.Rates[RecordNumber - 1][2] : "";
        }
    }

    public class MobileTopUpConfiguration : MerchantData
    {
        public short GetConfigFlagIn { get; set; }

        public string ProfileIDOut { get; private set; }
        public string AcquirerMerchantIDOut { get; private set; }
        public string TerminalIdentifierOut { get; private set; }
        public string TerminalCurrencyCodeOut { get; private set; }
        public string BarcodeFormatOut { get; private set; }
        public string BarcodeWidthOut { get; private set; }
        public string BarcodeHeightOut { get; private set; }
        public short BarcodePrintEnabledOut { get; private set; }
        public short MerchCopyPrintEnabledOut { get; private set; }
        public short MobileTopUpProductsNumberOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        public void GetConfiguration()
        {
            ProfileIDOut = "MTU01";
            AcquirerMerchantIDOut = Terminal.AcquirerMerchantId;
            TerminalIdentifierOut = Terminal.TerminalId;
            TerminalCurrencyCodeOut = Terminal.CurrencyCode;
            BarcodeFormatOut = "EAN13";
            BarcodeWidthOut = "2";
            BarcodeHeightOut = "50";
            BarcodePrintEnabledOut = 1;
            MerchCopyPrintEnabledOut = 0;
            MobileTopUpProductsNumberOut = (short)Terminal.Products.Length;
        }

        public void GetProductData(short RecordNumber, out string ProductIdOut, out string ProductNameOut, out string AmountsInfoOut, out string CustomTextOut, out short VarAmountEntryOut)
        {
            string[] Product = RecordNumber >= 1 && RecordNumber <= MobileTopUpProductsNumberOut ? Terminal.Products[RecordNumber - 1] : new[] { "", "", "", "", "0" };
            ProductIdOut = Product[0];
            ProductNameOut = Product[1];
            AmountsInfoOut = Product[2];
            CustomTextOut = Product[3];
            VarAmountEntryOut = short.Parse(Product[4]);
        }
    }

    public class MobileTopUp
    {
        private Voucher[] Sold = new Voucher[0];

        public string MessageNumberIn { get; set; }
        public string VoucherAmountIn { get; set; }
        public short VoucherNumberIn { get; set; }
        public string ProductIdIn { get; set; }
        public string CashierIdentifierIn { get; set; }
        public string GSMPasswordIn { get; set; }

        public string MessageNumberOut { get; private set; }
        public short TransactionStatusOut { get; private set; }
        public string DateTimeOut { get; private set; }
        public string ResponseCodeOut { get; private set; }
        public string MerchantNameOut { get; private set; }
        public string AcquirerMerchantIDOut { get; private set; }
        public string TerminalIdentifierOut { get; private set; }
        public string BatchNumberOut { get; private set; }
        public string HostOptionalMessageOut { get; private set; }
        public short VoucherNumberOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        /// <summary>
        /// Sells 1 to 9 vouchers of a product; the amount must be one the product offers, unless
        /// it takes any amount. An unknown product or amount is not authorised (response 12).
        /// </summary>
        public void DoMobileTopUpTransaction()
        {
            long Amount;
            DateTime Now = Terminal.Now;
            string[] Product = Terminal.Products.FirstOrDefault(p => p[0] == ProductIdIn);
            MessageNumberOut = MessageNumberIn ?? "";
            DateTimeOut = Terminal.Stamp(Now);
            MerchantNameOut = Terminal.MerchantName;
            AcquirerMerchantIDOut = Terminal.AcquirerMerchantId;
            TerminalIdentifierOut = Terminal.TerminalId;
            BatchNumberOut = Terminal.Batch.ToString("D6");
            Sold = new Voucher[0];
            VoucherNumberOut = 0;
            if (!Terminal.TryAmount(VoucherAmountIn, out Amount) || Amount == 0 || VoucherNumberIn < 1 || VoucherNumberIn > 9)
            {
                TransactionStatusOut = 2;
                ResponseCodeOut = "";
                DiagRequestOut = Terminal.BadFormat;
                return;
            }
            if (Product == null || (Product[4] == "0" && !Product[2].Split(';').Contains(Amount.ToString())))
            {
                TransactionStatusOut = 1;
                ResponseCodeOut = "12";
                HostOptionalMessageOut = Product == null ? "UNKNOWN PRODUCT" : "AMOUNT NOT OFFERED";
                return;
            }
            lock (Terminal.Sync)
            {
                Sold = Enumerable.Range(0, VoucherNumberIn).Select(i => NewVoucher(Product, Amount, Now)).ToArray();
                Terminal.Vouchers.AddRange(Sold);
            }
            TransactionStatusOut = 0;
            ResponseCodeOut = "00";
            HostOptionalMessageOut = Product[3];
            VoucherNumberOut = (short)Sold.Length;
        }

        private static Voucher NewVoucher(string[] Product, long Amount, DateTime Now)
        {
            int Number = Terminal.NextVoucher++;
            return new Voucher
            {
                When = Now,
                ProductId = Product[0],
                ProductName = Product[1],
                Invoice = Number.ToString("D6"),
                SerialNumber = Terminal.TerminalId + Number.ToString("D6"),
                Code = (Number * 982451653L % 10000000000000000L).ToString("D16"),
                ExpiryDate = Now.AddYears(1).ToString("yyyy-MM-dd"),
                AuthorisationCode = (Number * 7919 % 1000000).ToString("D6"),
                Amount = Amount.ToString()
            };
        }

        public void GetVoucherRecord(short RecordNumber, out string VoucherSerialNumberOut, out string VoucherCodeOut, out string VoucherExpiryDateOut, out string AuthorisationCodeOut, out string InvoiceNumberOut)
        {
            Voucher Sale = RecordNumber >= 1 && RecordNumber <= Sold.Length ? Sold[RecordNumber - 1] : new Voucher();
            VoucherSerialNumberOut = Sale.SerialNumber ?? "";
            VoucherCodeOut = Sale.Code ?? "";
            VoucherExpiryDateOut = Sale.ExpiryDate ?? "";
            AuthorisationCodeOut = Sale.AuthorisationCode ?? "";
            InvoiceNumberOut = Sale.Invoice ?? "";
        }
    }

    public class MobileTopUpSettlement : MerchantData
    {
        private Voucher[] Records = new Voucher[0];

        public string MessageNumberIn { get; set; }

        public string MessageNumberOut { get; private set; }
        public string TransactionStatusOut { get; private set; }
        public string AcquirerMerchantIDOut { get; private set; }
        public string TerminalIdentifierOut { get; private set; }
        public string SettlementDateTimeOut { get; private set; }
        public string VoucherSaleCountOut { get; private set; }
        public string VoucherSaleAmountOut { get; private set; }
        public string VoucherRefundCountOut { get; private set; }
        public string VoucherRefundAmountOut { get; private set; }
        public short SuppressAuditReportOut { get; private set; }
        public short TransactionDetailDataRecordNumberOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        /// <summary>
        /// Totals the vouchers sold since the last top-up settlement, offers them as records and
        /// starts again.
        /// </summary>
        public void DoMobileTopUpSettlement()
        {
            lock (Terminal.Sync)
            {
                Records = Terminal.Vouchers.ToArray();
                Terminal.Vouchers.Clear();
            }
            MessageNumberOut = MessageNumberIn ?? "";
            TransactionStatusOut = Records.Length == 0 ? "Empty Batch" : "Batch Closed";
            AcquirerMerchantIDOut = Terminal.AcquirerMerchantId;
            TerminalIdentifierOut = Terminal.TerminalId;
            SettlementDateTimeOut = Terminal.Stamp(Terminal.Now);
            VoucherSaleCountOut = Records.Length.ToString();
            VoucherSaleAmountOut = Records.Sum(x => long.Parse(x.Amount)).ToString();
            VoucherRefundCountOut = "0";
            VoucherRefundAmountOut = "0";
            TransactionDetailDataRecordNumberOut = (short)Records.Length;
        }

        public void GetDetailedTransactionDataRecord(short RecordNumber, out string DateTimeOut, out string ProductIdOut, out string ProductNameOut, out short TransactionTypeOut, out string InvoiceNumberOut, out string VoucherSerialNumberOut, out string VoucherAmountOut)
        {
            Voucher Sale = RecordNumber >= 1 && RecordNumber <= Records.Length ? Records[RecordNumber - 1] : null;
            DateTimeOut = Sale == null ? "" : Terminal.Stamp(Sale.When);
            ProductIdOut = Sale == null ? "" : Sale.ProductId;
            ProductNameOut = Sale == null ? "" : Sale.ProductName;
            TransactionTypeOut = 0;
            InvoiceNumberOut = Sale == null ? "" : Sale.Invoice;
            VoucherSerialNumberOut = Sale == null ? "" : Sale.SerialNumber;
            VoucherAmountOut = Sale == null ? "" : Sale.Amount;
        }
    }

    public class TaxFreeRefund
    {
        public string MessageNumberIn { get; set; }
        public string TaxFreeFormNumberIn { get; set; }
        public short PaymentMethodIn { get; set; }
        public string SaleCashAmountIn { get; set; }

        public string MessageNumberOut { get; private set; }
        public short TransactionStatusOut { get; private set; }
        public string VATRateOut { get; private set; }
        public string VATAmountOut { get; private set; }
        public string FullPriceOut { get; private set; }
        public string ExVATPriceOut { get; private set; }
        public string TaxRefundAmountOut { get; private set; }
        public string AdministrationFeeOut { get; private set; }
        public string DateOfSaleOut { get; private set; }
        public string TimeOfSaleOut { get; private set; }
        public string MerchantNameOut { get; private set; }
        public string MerchantAddress1Out { get; private set; }
        public string MerchantAddress2Out { get; private set; }
        public string TFWWNameOut { get; private set; }
        public string TFWWAddressOut { get; private set; }
        public string TFWWWebAddressOut { get; private set; }
        public string TFWWTelNumberOut { get; private set; }
        public string VATNumberLabelOut { get; private set; }
        public string VATNumberOut { get; private set; }
        public string CustomerDeclarationOut { get; private set; }
        public string CustomerAddressOut { get; private set; }
        public string CustomerPassportOut { get; private set; }
        public string CustomerIssuerGovernmentOut { get; private set; }
        public string CustomerDeclarationStatement1Out { get; private set; }
        public string CustomerDeclarationStatement2Out { get; private set; }
        public string RetailerDeclarationHeadingOut { get; private set; }
        public string RetailerSignatureOut { get; private set; }
        public string RetailerDeclarationIMPORTANTOut { get; private set; }
        public string RetailerInstructionLine1Out { get; private set; }
        public string RetailerInstructionLine2Out { get; private set; }
        public string ExportHeadingOut { get; private set; }
        public string ExportWarningOut { get; private set; }
        public string DataProtectionActOut { get; private set; }
        public string DataStatement1Out { get; private set; }
        public string DataStatement2Out { get; private set; }
        public string DataStatement3Out { get; private set; }
        public string DataStatement4Out { get; private set; }
        public string CountryCodeOut { get; private set; }
        public string FormTypeOut { get; private set; }
        public string CustNumberOut { get; private set; }
        public string PosIDOut { get; private set; }
        public string CurrencyCodeOut { get; private set; }
        public short CurrencyExpOut { get; private set; }
        public string CardPANOut { get; private set; }
        public string CardExpiryDateOut { get; private set; }
        public string CardTypeOut { get; private set; }
        public string Barcode1Out { get; private set; }
        public string Barcode2Out { get; private set; }
        public string CardSalesStatement1Out { get; private set; }
        public string CardSalesStatement2Out { get; private set; }
        public string CardSalesStatement3Out { get; private set; }
        public string CardSalesStatement4Out { get; private set; }
        public string CardSalesStatement5Out { get; private set; }
        public string CashStringOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        /// <summary>
        /// Makes the refund form of a sale paid in cash (method 0, amount given) or by card
        /// (method 1, the last transaction): the price includes VAT at the terminal's rate, and
        /// the refund is that VAT less the administration fee.
        /// </summary>
        public void DoTaxFreeRefundTransaction()
        {
            long Full;
            string Form = TaxFreeFormNumberIn ?? "";
            bool ByCard = PaymentMethodIn == 1;
            MessageNumberOut = MessageNumberIn ?? "";
            if (Form.Length == 0 || !Form.All(char.IsDigit) || (PaymentMethodIn != 0 && !ByCard) || !Terminal.TryAmount(SaleCashAmountIn, out Full))
            {
                TransactionStatusOut = 2;
                DiagRequestOut = Terminal.BadFormat;
                return;
            }
            if (ByCard)
                Full = Terminal.Last == null ? 0 : Terminal.Last.Total;
            if (Full < Terminal.TaxFreeMinimum)
            {
                TransactionStatusOut = 1;
                return;
            }
            long Vat = (Full * Terminal.VatRatePercent + (100 + Terminal.VatRatePercent) / 2) / (100 + Terminal.VatRatePercent);
            long Fee = (Vat * Terminal.AdministrationFeePercent + 50) / 100;
            DateTime Now = Terminal.Now;
            TransactionStatusOut = 0;
            VATRateOut = Terminal.VatRatePercent + ".00";
            VATAmountOut = Vat.ToString();
            FullPriceOut = Full.ToString();
            ExVATPriceOut = (Full - Vat).ToString();
            TaxRefundAmountOut = (Vat - Fee).ToString();
            AdministrationFeeOut = Fee.ToString();
            DateOfSaleOut = Now.ToString("yyyy-MM-dd");
            TimeOfSaleOut = Now.ToString("HH:mm:ss");
            MerchantNameOut = Terminal.MerchantName;
            MerchantAddress1Out = Terminal.MerchantAddress[0];
            MerchantAddress2Out = Terminal.MerchantAddress[1];
            TFWWNameOut = "TAX FREE TEST OPERATOR";
            TFWWAddressOut = "2 EXPORT ROAD, TESTTOWN";
            TFWWWebAddressOut = "taxfree.example";
            TFWWTelNumberOut = "08002222222";
            VATNumberLabelOut = "VAT No";
            VATNumberOut = "GB123456789";
            CustomerDeclarationOut = "CUSTOMER DECLARATION";
            CustomerAddressOut = "Address:";
            CustomerPassportOut = "Passport No:";
            CustomerIssuerGovernmentOut = "Issued by:";
            CustomerDeclarationStatement1Out = "I declare that I live outside the EU";
            CustomerDeclarationStatement2Out = "and will export these goods.";
            RetailerDeclarationHeadingOut = "RETAILER DECLARATION";
            RetailerSignatureOut = "Retailer signature:";
            RetailerDeclarationIMPORTANTOut = "IMPORTANT";
            RetailerInstructionLine1Out = "Check the customer's passport";
            RetailerInstructionLine2Out = "before signing.";
            ExportHeadingOut = "EXPORT VALIDATION";
            ExportWarningOut = "Goods must be shown at customs.";
            DataProtectionActOut = "DATA PROTECTION";
            DataStatement1Out = "Your data is used only";
            DataStatement2Out = "to pay this refund.";
            DataStatement3Out = "";
            DataStatement4Out = "";
            CountryCodeOut = Terminal.CountryCode;
            FormTypeOut = ByCard ? "CARD" : "CASH";
            CustNumberOut = Form;
            PosIDOut = Terminal.TerminalId;
            CurrencyCodeOut = Terminal.CurrencyCode;
            CurrencyExpOut = Terminal.CurrencyExponent;
            CardPANOut = ByCard ? Terminal.MaskedPan : "";
            CardExpiryDateOut = ByCard ? Terminal.CardExpiryDate : "";
            CardTypeOut = ByCard ? Terminal.CardScheme : "";
            Barcode1Out = Form + Full.ToString("D10");
            Barcode2Out = Terminal.TerminalId + Now.ToString("yyMMdd");
            CardSalesStatement1Out = ByCard ? "Refund to card " + Terminal.MaskedPan : "";
            CardSalesStatement2Out = ByCard ? "Amount " + (Vat - Fee) : "";
            CardSalesStatement3Out = "";
            CardSalesStatement4Out = "";
            CardSalesStatement5Out = "";
            CashStringOut = ByCard ? "" : "CASH REFUND " + (Vat - Fee);
        }
    }
}
