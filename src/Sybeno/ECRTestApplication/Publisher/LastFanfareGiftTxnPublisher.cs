/*
 * Holds the reply to a last-gift-transaction query. It includes message, status and error strings,
 * merchant and terminal identity, transaction identifiers, card PAN, entry mode, amounts, a
 * balance count and DiagRequestOut. A single set of balance values sits in three public fields
 * apart from the properties, and each group has its own clear method, so resetting one leaves the
 * other intact.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    public class LastFanfareGiftTxnPublisher
    {
        #region Output Variable Declaration
        public string MessageNumberOut { get; set; }
        public string TransactionTypeOut { get; set; }
        public string TransactionStatusOut { get; set; }
        public string MerchantIdentifierOut { get; set; }
        public string HostRspOut { get; set; }
        public string ErrorCodeOut { get; set; }
        public string ErrorMsgOut { get; set; }
        public string MerchantNameOut { get; set; }
        public string MerchantAddress1Out { get; set; }
        public string MerchantAddress2Out { get; set; }
        public string MerchantAddress3Out { get; set; }
        public string MerchantAddress4Out { get; set; }
        public string TerminalIdentifierOut { get; set; }
        public string TerminalCurrencyCodeOut { get; set; }
        public string DateTimeOut { get; set; }
        public string TableIdentifierOut { get; set; }
        public string ServerIdentifierOut { get; set; }
        public string TransactionIdentifierOut { get; set; }
        public string ApprovalCodeOut { get; set; }
        public string GiftCardPanOut { get; set; }
        public string CustomerLine1Out { get; set; }
        public string EntryModeOut { get; set; }
        public string AmountOut { get; set; }
        public string RemainingAmountOut { get; set; }
        public string FanfareIdentifierOut { get; set; }
        /// <summary>
        /// These three are fields, not properties, and ClearOutputProperties does not touch them.
        /// Only ClearBalanceRecordOutputVariables resets them, and until it runs or a value is
        /// written they are null.
        /// </summary>
        public string BalanceValueCodeOut;
        public string BalanceAmountOut;
        public string BalanceDifferenceOut;
        /// <summary>
        /// This count sits with the properties and is zeroed by ClearOutputProperties, while the
        /// balance fields beside it keep their contents.
        /// </summary>
        public short BalanceCountOut { get; set; }

        public short DiagRequestOut { get; set; }
        #endregion

        #region Encapsulated Methods
        /// <summary>
        /// Empties every output property and zeroes the two shorts, leaving the three balance
        /// fields unchanged.
        /// </summary>
        public void ClearOutputProperties()
        {
            MessageNumberOut = "";
            TransactionTypeOut = "";
            TransactionStatusOut = "";
            MerchantIdentifierOut = "";
            HostRspOut = "";
            ErrorCodeOut = "";
            ErrorMsgOut = "";
            MerchantNameOut = "";
            MerchantAddress1Out = "";
            MerchantAddress2Out = "";
            MerchantAddress3Out = "";
            MerchantAddress4Out = "";
            TerminalIdentifierOut = "";
            TerminalCurrencyCodeOut = "";
            DateTimeOut = "";
            TableIdentifierOut = "";
            ServerIdentifierOut = "";
            TransactionIdentifierOut = "";
            ApprovalCodeOut = "";
            GiftCardPanOut = "";
            CustomerLine1Out = "";
            EntryModeOut = "";
            AmountOut = "";
            RemainingAmountOut = "";
            FanfareIdentifierOut = "";
            BalanceCountOut = 0;
            DiagRequestOut = 0;
        }
        /// <summary>
        /// Empties only the three balance fields and leaves BalanceCountOut and all other outputs
        /// as they are.
        /// </summary>
        public void ClearBalanceRecordOutputVariables()
        {
            BalanceValueCodeOut = "";
            BalanceAmountOut = "";
            BalanceDifferenceOut = "";
        }
        #endregion
    }
}
