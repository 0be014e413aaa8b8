  
/*
 * Holds the reply to a last-loyalty-transaction query. It includes status and error strings,
 * merchant and terminal identity, transaction and account details, amounts including a discount,
 * program name, web address, access code, balance and promo counts and DiagRequestOut. One balance
 * record and one promo record live in public fields outside the properties. ClearOutputProperties
 * resets the properties, and a separate method resets each record group, so each group can be
 * cleared without touching the others.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    public class LastFanfareLoyaltyTxnPublisher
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
        public string AccountIDTypeOut { get; set; }
        public string AccountEntryModeOut { get; set; }
        public string AccountInfoOut { get; set; }
        public string CustomerLine1Out { get; set; }
        public string AmountOut { get; set; }
        public string RemainingAmountOut { get; set; }
        public string DiscountAmountOut { get; set; }
        public string ProgramNameOut { get; set; }
        public string FanfareIdentifierOut { get; set; }
        public string LoyaltyWebURLOut { get; set; }
        public string AccessCodeOut { get; set; }
        /// <summary>
        /// These single-record balance fields are skipped by ClearOutputProperties and stay null
        /// until ClearBalanceRecordOutputVariables runs or a value is written.
        /// </summary>
        public string BalanceValueCodeOut;
        public string BalanceAmountOut;
        public string BalanceDifferenceOut;
        /// <summary>
        /// This single promo code and its description also sit outside ClearOutputProperties and
        /// are reset only by ClearPromoRecordOutputVariables.
        /// </summary>
        public string PromoCodeOut;
        public string PromoCodeDescOut;
        /// <summary>
        /// Both counts are properties and are zeroed by ClearOutputProperties, unlike the record
        /// fields above them.
        /// </summary>
        public short BalanceCountOut { get; set; }
        public short PromoCodeCountOut { get; set; }
        public short DiagRequestOut { get; set; }
        #endregion

        #region Encapsulated Methods
        /// <summary>
        /// Empties all thirty string properties and zeroes BalanceCountOut, PromoCodeCountOut and
        /// DiagRequestOut; the five public fields keep their values.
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
            AccountIDTypeOut = "";
            AccountEntryModeOut = "";
            AccountInfoOut = "";
            CustomerLine1Out = "";
            AmountOut = "";
            RemainingAmountOut = "";
            DiscountAmountOut = "";
            ProgramNameOut = "";
            FanfareIdentifierOut = "";
            LoyaltyWebURLOut = "";
            AccessCodeOut = "";
            BalanceCountOut = 0;
            PromoCodeCountOut = 0;
            DiagRequestOut = 0;
        }
        /// <summary>
        /// Resets only the three balance fields.
        /// </summary>
        public void ClearBalanceRecordOutputVariables()
        {
            BalanceValueCodeOut = "";
            BalanceAmountOut = "";
            BalanceDifferenceOut = "";
        }
        /// <summary>
        /// Resets only the promo code and its description and leaves PromoCodeCountOut untouched.
        /// </summary>
        public void ClearPromoRecordOutputVariables()
        {
            PromoCodeOut = "";
            PromoCodeDescOut = "";
        }
        #endregion
    }
}
