/*
 * Holds the request and reply values of a report exchange. The inputs are a message number and two
 * short report-type selectors. The outputs are strings for status, errors, merchant and terminal
 * identity, date and time, and count-and-amount pairs, plus DiagRequestOut. Counts and amounts are
 * kept as text, not numbers, and the two clear methods reset inputs and outputs independently.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    public class FanfareReportPublisher
    {
        #region Input Variable Declaration
        public string MessageNumberIn { get; set; }
        public short TerminalReportTypeIn { get; set; }
        public short BatchReportTypeIn { get; set; }
        #endregion

        #region Output Variable Declaration
        public string MessageNumberOut { get; set; }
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
        public string DateTimeOut { get; set; }
        /// <summary>
        /// Loyalty and gift totals come as count/amount string pairs for each activity: loyalty
        /// issue, redeem and return, and gift activation, reload, redeem and return.
        /// </summary>
        public string LoyaltyIssueCountOut { get; set; }
        public string LoyaltyIssueAmountOut { get; set; }
        public string LoyaltyRedeemCountOut { get; set; }
        public string LoyaltyRedeemAmountOut { get; set; }
        public string LoyaltyReturnCountOut { get; set; }
        public string LoyaltyReturnAmountOut { get; set; }
        public string GiftActivationCountOut { get; set; }
        public string GiftActivationAmountOut { get; set; }
        public string GiftReloadCountOut { get; set; }
        public string GiftReloadAmountOut { get; set; }
        public string GiftRedeemCountOut { get; set; }
        public string GiftRedeemAmountOut { get; set; }
        public string GiftReturnCountOut { get; set; }
        public string GiftReturnAmountOut { get; set; }

        /// <summary>
        /// This short starts at zero, while the string outputs start as null until
        /// ClearOutputProperties or a setter runs.
        /// </summary>
        public short DiagRequestOut { get; set; }
        #endregion

        #region Encapsulated Methods
        /// <summary>
        /// Resets the three inputs to empty text and zero and leaves the outputs as they were.
        /// </summary>
        public void ClearInputProperties()
        {
            MessageNumberIn = "";
            TerminalReportTypeIn = 0;
            BatchReportTypeIn = 0;
        }
        /// <summary>
        /// Sets every output string to empty and DiagRequestOut to zero, so a reader after this
        /// call sees "" rather than the null an unset string property holds.
        /// </summary>
        public void ClearOutputProperties()
        {
            MessageNumberOut = "";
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
            DateTimeOut = "";
            LoyaltyIssueCountOut = "";
            LoyaltyIssueAmountOut = "";
            LoyaltyRedeemCountOut = "";
            LoyaltyRedeemAmountOut = "";
            LoyaltyReturnCountOut = "";
            LoyaltyReturnAmountOut = "";
            GiftActivationCountOut = "";
            GiftActivationAmountOut = "";
            GiftReloadCountOut = "";
            GiftReloadAmountOut = "";
            GiftRedeemCountOut = "";
            GiftRedeemAmountOut = "";
            GiftReturnCountOut = "";
            GiftReturnAmountOut = "";
            DiagRequestOut = 0;
        }
        #endregion 
    }
}
