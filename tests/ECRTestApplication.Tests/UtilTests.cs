/*
 * Checks Util's parsing and lookup helpers against edge inputs, and checks that a settlement
 * record past the count is refused. Amount strings, transaction type names, codes and TLV frames
 * are each fed both known and unknown values. The last test drives a PedServices through settle,
 * pay and settle, so that the batch holds a single record.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Sybeno.ECRTestApplication.ECRUtil;
using Sybeno.ECRTestApplication.Services;
using Xunit;
using static ECRTestApplication.Tests.Helpers;

namespace ECRTestApplication.Tests
{
    /// <summary>
    /// The rules the jobs rest on: Util's helpers and the record loaders' bounds.
    /// </summary>
    public class UtilTests
    {
        [Fact]
        public void Amounts_AreReadAsMinorUnitsWithoutSignOrSeparators()
        {
            Assert.Equal(0, Util.IsValidAmount("£1,234.56"));
            Assert.Equal(0, Util.IsValidAmount(""));
            // Every non-digit is dropped, so "£1,234.56" gives 123456 and a no-break space between
            // digits is simply removed.
            Assert.Equal(123456, Util.GetNumericAmountValue("£1,234.56"));
            Assert.Equal(1234, Util.GetNumericAmountValue("12\u00A034"));
            Assert.Equal(0, Util.GetNumericAmountValue(""));
        }

        [Fact]
        public void TransactionTypes_NameAndNumberAreEachOthersInverse()
        {
            for (short Type = 0; Type <= 15; Type++)
                Assert.Equal(Type, Util.GetTransactionTypeNum(Util.GetTransactionTypeString(Type)));
            // The lower-case name still maps to 11.
            Assert.Equal(11, Util.GetTransactionTypeNum("moto sale"));
            Assert.Equal("Unknown", Util.GetTransactionTypeString(16));
            Assert.Equal(-1, Util.GetTransactionTypeNum("GIFT"));
        }

        [Fact]
        public void Lookups_NameKnownCodesAndTellUnknownOnes()
        {
            Assert.Equal("Event Server Is Down", Util.GetDiagRequestString(20));
            Assert.Equal("Unknown", Util.GetDiagRequestString(21));
            Assert.Equal("GBP", Util.GetCurrencySymbol("826"));
            // An unknown numeric code comes back as its number without the leading zero, and a
            // non-numeric code gives an empty string.
            Assert.Equal("999", Util.GetCurrencySymbol("0999"));
            Assert.Equal("", Util.GetCurrencySymbol("GBP"));
            Assert.Equal("UNKNOWN", Util.GetReadTrackStatusString(42));
            Assert.Equal("Unknown", Util.GetTransactionStatusString(15));
            for (short Method = 0; Method <= 7; Method++)
                Assert.Equal(Util.GetEntryMethodString(Method), Util.GetEntryMethodString(Method.ToString()));
            Assert.Equal(new[] { "False", "True", "Unknown" }, new short[] { 0, 1, 2 }.Select(Util.GetBoolString));
        }

        [Fact]
        public void TLVFieldUnpack_LeavesAMessageOfTheWrongSizeAllZero()
        {
            byte[] Message = PrintServerTests.Request(0x200, 0x2100, new byte[] { (byte)'A', (byte)'B' });
            byte[] Tag = new byte[4], Length = new byte[4];
            // With the right size, the text comes out followed by a zero byte and Length reads 2.
            Assert.Equal(new byte[] { (byte)'A', (byte)'B', 0 }, Util.TLVFieldUnpack(Message, Message.Length, ref Tag, ref Length).Take(3));
            Assert.Equal(2, BitConverter.ToInt32(Length, 0));

            // Tag and Length are reset so the next check cannot pass on values left over from the
            // first call.
            Tag = new byte[4];
            Length = new byte[4];
            Assert.All(Util.TLVFieldUnpack(Message, Message.Length - 1, ref Tag, ref Length), b => Assert.Equal(0, b));
            Assert.Equal(0, BitConverter.ToInt32(Length, 0));
        }

        [Fact]
        public void RecordNumberPastTheCount_IsRefusedAndLeavesTheRecordEmpty()
        {
            PedServices p = new PedServices();
            // Settling first leaves the second settlement with only this sale, so record 1 is that
            // sale and record 2 is past the count.
            p.PerformSettlement();
            string Invoice = Pay(p, 0, "100");
            p.PerformSettlement();
            p.LoadTransactionDetailDataRecord(1);
            Assert.Equal(Invoice, p._SettlementPublisher.InvoiceNumberOut);

            bool Refused = false;
            // The handler passed for "Error" sets Refused and closes the form it receives.
            OnOpen<Form>(Box => { Refused = true; Box.Close(); }, "Error");
            p.LoadTransactionDetailDataRecord(2);
            Assert.True(Refused);
            Assert.Equal("", p._SettlementPublisher.InvoiceNumberOut);
        }
    }
}
