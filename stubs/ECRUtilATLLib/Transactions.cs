// Stand-in for the terminal library ECRUtilATLLib and the payment terminal (PED) it drives; not
// the real library. Transactions, the data of the last one, and the answers the merchant gives
// about it (signature, voice referral, partial authorisation, address check, suspected fraud).
using System;
using System.Linq;

namespace ECRUtilATLLib
{
    /// <summary>
    /// The receipt data of one journal entry, as the transaction classes hand it over.
    /// </summary>
    public abstract class TransactionRecord : MerchantData
    {
        internal JournalEntry Record = new JournalEntry();

        public short DiagRequestOut { get; protected set; }

        public short EntryMethodOut { get { return Record.EntryMethod; } }
        public string AcquirerMerchantIDOut { get { return Terminal.AcquirerMerchantId; } }
        public string DateTimeOut { get { return Terminal.Stamp(Record.When); } }
        public string TransactionCurrencyCodeOut { get { return Terminal.CurrencyCode; } }
        public short TransactionCurrencyExponentOut { get { return Terminal.CurrencyExponent; } }
        public string CardSchemeNameOut { get { return Terminal.CardScheme; } }
        public string PANOut { get { return Terminal.MaskedPan; } }
        public string StartDateOut { get { return Terminal.CardStartDate; } }
        public string ExpiryDateOut { get { return Terminal.CardExpiryDate; } }
        public string AuthorisationCodeOut { get { return Record.AuthorisationCode; } }
        public string AcquirerResponseCodeOut { get { return Record.Status == 0 ? "00" : "05"; } }
        public string TotalAmountOut { get { return Record.Total.ToString(); } }
        public string AdditionalAmountOut
        {
            get
            {
                long Amount1;
                Terminal.TryAmount(Record.Amounts[0], out Amount1);
                return (Record.Total - Amount1).ToString();
            }
        }
        public string CardCurrencyCodeOut { get { return Terminal.CardCurrencyCode; } }
        public short CardCurrencyExponentOut { get { return Terminal.CurrencyExponent; } }
        public string EMVCardExpirationDateOut { get { return Terminal.CardExpiryDate + "31"; } }
        public string AppEffectiveDateOut { get { return Terminal.CardStartDate + "01"; } }
        public string AIDOut { get { return Terminal.CardAid; } }
        public string AppPreferredNameOut { get { return Terminal.CardLabel; } }
        public string AppLabelOut { get { return Terminal.CardLabel; } }
        public string TerminalIdentifierOut { get { return Terminal.TerminalId; } }
        public string EMVTransactionTypeOut
        {
            get { return Terminal.IsCredit(Record.Type) ? "20" : Record.Type == 4 ? "01" : Record.Type == 5 ? "09" : "00"; }
        }
        public string AppCryptogramOut { get { return ((Record.Invoice * 2654435761L) ^ Record.Total).ToString("X16"); } }
        public string RetrievalReferenceNumberOut { get { return Record.Batch.ToString("D6") + Record.Invoice.ToString("D6"); } }
        public string InvoiceNumberOut { get { return Record.Invoice.ToString("D6"); } }
        public string BatchNumberOut { get { return Record.Batch.ToString("D6"); } }
        public string AcquirerNameOut { get { return Terminal.AcquirerName; } }
        public string CustomLine1Out { get { return Record.CustomLine1; } }
        public string CustomLine2Out { get { return ""; } }
        public string CustomLine3Out { get { return ""; } }
        public string CustomLine4Out { get { return ""; } }
        public string DCCAmountOut { get { return ""; } }
        public short IsDCCTransactionOut { get { return 0; } }
        public string ConversionRateOut { get { return ""; } }
        public short FXExponentAppliedOut { get { return 0; } }
        public string CommissionOut { get { return ""; } }
        public string TerminalCountryCodeOut { get { return Terminal.CountryCode; } }
        public string TerminalCurrencyCodeOut { get { return Terminal.CurrencyCode; } }
        public short TerminalCurrencyExponentOut { get { return Terminal.CurrencyExponent; } }
        public string FXMarkupOut { get { return ""; } }
        public string PANSequenceNumberOut { get { return "01"; } }
        public string CashierIdentifierOut { get { return Record.CashierId; } }
        public string TableIdentifierOut { get { return Record.TableId; } }
        public string CardholderNameOut { get { return Terminal.CardholderName; } }
        public string AvailableBalanceOut { get { return Terminal.CardBalance; } }
        public short ApplicationIDOut { get { return 1; } }
        public string PreAuthRefNumOut { get { return Record.PreAuthRef; } }
        public string HostTextOut { get { return Record.Status == 0 ? "APPROVED" : "DECLINED"; } }
        public string CommercialCodeDataOut { get { return Record.CommercialCode; } }
        public string DonationAmountOut { get { return Record.Donation.ToString(); } }
        public string AVSResponseOut { get { return Record.AvsResponse; } }
        public string PartialAuthAmountOut { get { return Record.PartialAuthAmount; } }

        /// <summary>
        /// 1 until the exchange rates were loaded once.
        /// </summary>
        protected short RatesUpdateRequired { get { return (short)(Terminal.RatesDate == null ? 1 : 0); } }

        /// <summary>
        /// 1 for a sale of at least the tax-free minimum.
        /// </summary>
        protected short TaxFreeRequired { get { return (short)(Record.Type == 0 && Record.Total >= Terminal.TaxFreeMinimum ? 1 : 0); } }

        /// <summary>
        /// Takes the newest journal entry; false (and NO_RECEIVED_DATA) when there is none.
        /// </summary>
        internal bool TakeLast()
        {
            Record = Terminal.Last ?? new JournalEntry();
            DiagRequestOut = Terminal.Last == null ? Terminal.NoData : Terminal.OK;
            return Terminal.Last != null;
        }
    }

    public class Transaction : TransactionRecord
    {
        public short TransactionTypeIn { get; set; }
        public string MessageNumberIn { get; set; }
        public string Amount1In { get; set; }
        public string Amount2In { get; set; }
        public string Amount3In { get; set; }
        public string Amount4In { get; set; }
        public string Amount1LabelIn { get; set; }
        public string Amount2LabelIn { get; set; }
        public string Amount3LabelIn { get; set; }
        public string Amount4LabelIn { get; set; }
        public string CustomLine1In { get; set; }
        public string InvoiceNumberIn { get; set; }
        public string CashierIdentifierIn { get; set; }
        public string TableIdentifierIn { get; set; }
        public string CommercialCodeIn { get; set; }
        public string PreAuthRefNumIn { get; set; }
        public short SuspectedFraudIndicatorIn { get; set; }
        public string AuthorisationCodeIn { get; set; }

        public string MessageNumberOut { get { return Record.MessageNumber; } }
        public short TransactionStatusOut { get { return Record.Status; } }
        public short IsExchangeRateUpdateRequiredOut { get { return RatesUpdateRequired; } }
        public short IsTaxFreeRequiredOut { get { return TaxFreeRequired; } }

        /// <summary>
        /// A void, reversal or cancel finds its invoice and voids it; a duplicate hands the
        /// invoice's data over again; every other type is journalled with the next invoice number
        /// and the sum of its amounts as total, when it is within the ceiling limits.
        /// </summary>
        public void DoTransaction()
        {
            string[] Amounts = { Amount1In ?? "", Amount2In ?? "", Amount3In ?? "", Amount4In ?? "" };
            long[] Values = new long[4];
            DiagRequestOut = Terminal.OK;
            if (TransactionTypeIn < 0 || TransactionTypeIn > 15 || Enumerable.Range(0, 4).Any(i => !Terminal.TryAmount(Amounts[i], out Values[i])))
            {
                Record = new JournalEntry { Status = 2, MessageNumber = MessageNumberIn ?? "" };
                DiagRequestOut = Terminal.BadFormat;
                return;
            }
            if (TransactionTypeIn == 3 || new short[] { 2, 9, 13, 14 }.Contains(TransactionTypeIn))
            {
                JournalEntry Original = Terminal.Find(InvoiceNumberIn);
                if (Original == null)
                {
                    Refuse(new JournalEntry(), 12);
                    return;
                }
                if (TransactionTypeIn == 3)
                {
                    Record = Original;
                    return;
                }
                if (Original.Status != 0 || Original.VoidedType >= 0)
                {
                    Refuse(new JournalEntry(), 2);
                    return;
                }
                Original.Status = 6;
                Journal(new JournalEntry { VoidedType = Original.Type, Total = Original.Total, Amounts = Original.Amounts, Labels = Original.Labels });
                return;
            }
            JournalEntry Entry = new JournalEntry { Total = Values.Sum(), Amounts = Amounts };
            if (Terminal.DisabledTypes.Contains(TransactionTypeIn))
                Entry.Status = 2;
            else if (Entry.Total > Terminal.CeilingLimit || (TransactionTypeIn == 4 && Entry.Total > Terminal.CashCeilingLimit))
                Entry.Status = 9;
            else if (TransactionTypeIn == 5 && Values[1] > Terminal.CashCeilingLimit)
                Entry.Status = 13;
            if (Entry.Status != 0)
            {
                Refuse(Entry, Entry.Status);
                return;
            }
            if (TransactionTypeIn == 0 && Terminal.DonationMode == 1)
                Entry.Donation = (100 - Entry.Total % 100) % 100;
            if (TransactionTypeIn == 11 || TransactionTypeIn == 12)
            {
                Entry.EntryMethod = 5;
                Entry.AvsResponse = "NOT MATCHED";
            }
            Entry.Labels = new[] { Amount1LabelIn ?? "", Amount2LabelIn ?? "", Amount3LabelIn ?? "", Amount4LabelIn ?? "" };
            Entry.CommercialCode = CommercialCodeIn ?? "";
            Journal(Entry);
        }

        /// <summary>
        /// Hands over a transaction that is not journalled, with the status that refused it.
        /// </summary>
        private void Refuse(JournalEntry Entry, short Status)
        {
            Entry.Type = TransactionTypeIn;
            Entry.Status = Status;
            Entry.When = Terminal.Now;
            Entry.MessageNumber = MessageNumberIn ?? "";
            Record = Entry;
        }

        private void Journal(JournalEntry Entry)
        {
            lock (Terminal.Sync)
            {
                Entry.Invoice = Terminal.NextInvoice++;
                Entry.Batch = Terminal.Batch;
                Entry.Type = TransactionTypeIn;
                Entry.When = Terminal.Now;
                Entry.MessageNumber = MessageNumberIn ?? "";
                Entry.AuthorisationCode = string.IsNullOrEmpty(AuthorisationCodeIn) ? ((Entry.Invoice * 7919 + Entry.Total) % 1000000).ToString("D6") : AuthorisationCodeIn;
                Entry.CashierId = CashierIdentifierIn ?? "";
                Entry.TableId = TableIdentifierIn ?? "";
                Entry.CustomLine1 = CustomLine1In ?? "";
                Entry.PreAuthRef = PreAuthRefNumIn ?? "";
                Entry.SuspectedFraud = SuspectedFraudIndicatorIn;
                Terminal.Journal.Add(Entry);
                Terminal.Last = Entry;
            }
            Record = Entry;
        }
    }

    public class GetLastTxnData : TransactionRecord
    {
        public string MessageNumberOut { get { return Record.MessageNumber; } }
        public short TransactionStatusOut { get { return Record.Status; } }
        public short TransactionTypeOut { get { return Record.Type; } }
        public string Amount1Out { get { return Record.Amounts[0]; } }
        public string Amount2Out { get { return Record.Amounts[1]; } }
        public string Amount3Out { get { return Record.Amounts[2]; } }
        public string Amount4Out { get { return Record.Amounts[3]; } }
        public string Amount1LabelOut { get { return Record.Labels[0]; } }
        public string Amount2LabelOut { get { return Record.Labels[1]; } }
        public string Amount3LabelOut { get { return Record.Labels[2]; } }
        public string Amount4LabelOut { get { return Record.Labels[3]; } }
        public string CommercialCodeOut { get { return Record.CommercialCode; } }
        public short SuspectedFraudIndicatorOut { get { return Record.SuspectedFraud; } }
        public short IsExchangeRateUpdateRequired { get { return RatesUpdateRequired; } }
        public short IsTaxFreeRequiredOut { get { return TaxFreeRequired; } }

        public void Launch()
        {
            TakeLast();
        }
    }

    public class Signature : TransactionRecord
    {
        public short SignatureStatusIn { get; set; }
        public short TransactionTypeOut { get { return Record.Type; } }

        public void GetSignatureData()
        {
            TakeLast();
        }

        /// <summary>
        /// A declined signature leaves the last transaction not authorised.
        /// </summary>
        public void SetSignStatus()
        {
            DiagRequestOut = Terminal.Answer(SignatureStatusIn, 1);
        }
    }

    public class AdjustTipAmount
    {
        public string InvoiceNumberIn { get; set; }
        public string TotalAmountIn { get; set; }
        public string OldTipAmountIn { get; set; }
        public string NewTipAmountIn { get; set; }
        public string CashierIdIn { get; set; }

        public short TipUpdateResultOut { get; private set; }
        public short DiagRequestOut { get; private set; }

        /// <summary>
        /// Finds the invoice; the old tip must be the one it holds, and the total changes by the
        /// difference between the two tips.
        /// </summary>
        public void Launch()
        {
            long Total, OldTip, NewTip;
            if (!Terminal.TryAmount(TotalAmountIn, out Total) || !Terminal.TryAmount(OldTipAmountIn, out OldTip) || !Terminal.TryAmount(NewTipAmountIn, out NewTip))
            {
                DiagRequestOut = Terminal.BadFormat;
                TipUpdateResultOut = 2;
                return;
            }
            JournalEntry Entry = Terminal.Find(InvoiceNumberIn);
            if (Entry == null)
                TipUpdateResultOut = 12;
            else if (Entry.Status != 0 || Entry.Tip != OldTip)
                TipUpdateResultOut = 1;
            else
            {
                Entry.Total += NewTip - OldTip;
                Entry.Tip = NewTip;
                TipUpdateResultOut = 0;
            }
        }
    }
}
