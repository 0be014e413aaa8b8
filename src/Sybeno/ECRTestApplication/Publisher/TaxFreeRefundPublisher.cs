/*
 * Carries one tax-free refund as plain automatic properties with no logic or checks: the In
 * properties hold the request and the Out properties hold the refund form, with names and types
 * matching those of TaxFreeRefund in the ECRUtilATLLib stub.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds a tax-free refund request and the refund form the terminal makes for it.
    /// </summary>
    public class TaxFreeRefundPublisher
    {
        /// <summary>
        /// Sets nothing, so until they are assigned the strings are null and the shorts are 0.
        /// </summary>
        public TaxFreeRefundPublisher() { }

        #region Input Properties
        public string MessageNumberIn { get; set; }
        /// <summary>
        /// The stub's TaxFreeRefund rejects a null, empty or non-digit form number with status 2.
        /// </summary>
        public string TaxFreeFormNumberIn { get; set; }
        /// <summary>
        /// In the stub, 0 means cash and 1 means card, and any other value gives status 2. For
        /// card, the stub ignores the amount below and uses the last transaction's total instead.
        /// </summary>
        public short PaymentMethodIn { get; set; }
        public string SaleCashAmountIn { get; set; }
        #endregion Input Properties

        #region Output Properties
        public string MessageNumberOut { get; set; }
        public short TransactionStatusOut { get; set; }
        public string VATRateOut { get; set; }
        /// <summary>
        /// In the stub, VAT is taken out of the VAT-inclusive price and rounded to the nearest
        /// unit. At rate 20, a full price of 1200 gives (1200*20+60)/120 = 200 and an ex-VAT price
        /// of 1000. A 10 percent fee is then (200*10+50)/100 = 20, which leaves a refund of 180.
        /// </summary>
        public string VATAmountOut { get; set; }
        public string FullPriceOut { get; set; }
        public string ExVATPriceOut { get; set; }
        public string TaxRefundAmountOut { get; set; }
        public string AdministrationFeeOut { get; set; }
        public string DateOfSaleOut { get; set; }
        public string TimeOfSaleOut { get; set; }
        public string MerchantNameOut { get; set; }
        public string MerchantAddress1Out { get; set; }
        public string MerchantAddress2Out { get; set; }
        public string TFWWNameOut { get; set; }
        public string TFWWAddressOut { get; set; }
        public string TFWWWebAddressOut { get; set; }
        public string TFWWTelNumberOut { get; set; }
        public string VATNumberLabelOut { get; set; }
        public string VATNumberOut { get; set; }
        public string CustomerDeclarationOut { get; set; }
        public string CustomerAddressOut { get; set; }
        public string CustomerPassportOut { get; set; }
        public string CustomerIssuerGovernmentOut { get; set; }
        public string CustomerDeclarationStatement1Out { get; set; }
        public string CustomerDeclarationStatement2Out { get; set; }
        public string RetailerDeclarationHeadingOut { get; set; }
        public string RetailerSignatureOut { get; set; }
        public string RetailerDeclarationIMPORTANTOut { get; set; }
        public string RetailerInstructionLine1Out { get; set; }
        public string RetailerInstructionLine2Out { get; set; }
        public string ExportHeadingOut { get; set; }
        public string ExportWarningOut { get; set; }
        public string DataProtectionActOut { get; set; }
        public string DataStatement1Out { get; set; }
        public string DataStatement2Out { get; set; }
        public string DataStatement3Out { get; set; }
        public string DataStatement4Out { get; set; }
        public string CountryCodeOut { get; set; }
        public string FormTypeOut { get; set; }
        public string CustNumberOut { get; set; }
        public string PosIDOut { get; set; }
        public string CurrencyCodeOut { get; set; }
        public short CurrencyExpOut { get; set; }
        public string CardPANOut { get; set; }
        public string CardExpiryDateOut { get; set; }
        public string CardTypeOut { get; set; }
        /// <summary>
        /// The stub builds it from the form number followed by the full price padded to ten digits,
        /// so form 42 and price 1200 give 420000001200.
        /// </summary>
        public string Barcode1Out { get; set; }
        public string Barcode2Out { get; set; }
        public string CardSalesStatement1Out { get; set; }
        public string CardSalesStatement2Out { get; set; }
        public string CardSalesStatement3Out { get; set; }
        public string CardSalesStatement4Out { get; set; }
        public string CardSalesStatement5Out { get; set; }
        public string CashStringOut { get; set; }
        public short DiagRequestOut { get; set; }
        #endregion Output Properties
    }
}
