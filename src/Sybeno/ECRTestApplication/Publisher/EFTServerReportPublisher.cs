/*
 * Holds the request and reply of a server report. The In members carry the request. The Out
 * properties carry a report header with merchant details, currency data and totals. A separate
 * group of plain fields holds a single transaction record. Three clear methods reset these groups
 * to empty strings and zeros, so values from one report do not carry into the next.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
  public class EFTServerReportPublisher
  {
    public string MessageNumberIn { get; set; }
    public string CashierIdentifierIn { get; set; }
    public short ServerReportTypeIn { get; set; }
    public short ReturnDccDataIn { get; set; }

    public string MessageNumberOut { get; set; }
    public short ServerReportStatusOut { get; set; }
    public string MerchantNameOut { get; set; }
    public string MerchantAddress1Out { get; set; }
    public string MerchantAddress2Out { get; set; }
    public string MerchantAddress3Out { get; set; }
    public string MerchantAddress4Out { get; set; }
    public string AcquirerMerchantIDOut { get; set; }
    public string TerminalIdentifierOut { get; set; }
    public string ServerReportDateTimeOut { get; set; }
    public string CashierIdentifierOut { get; set; }
    public string TerminalCountryCodeOut { get; set; }
    public string TerminalCurrencyCodeOut { get; set; }
    public short TerminalCurrencyExponentOut { get; set; }
    public string ServerTipTotalAmtOut { get; set; }
    public string ServerCashbackTotalAmtOut { get; set; }
    public string ServerTotalSalesAmtOut { get; set; }
    public string ServerTotalDccSalesAmtOut { get; set; }
    /// <summary>
    /// Reset by ClearOutputProperties, unlike the record fields that follow.
    /// </summary>
    public short ServerTrxDetailDataRecordNumberOut { get; set; }

    /// <summary>
    /// These record members are public fields, not properties. Only
    /// ClearEFTServerReportRecordOutputVariables resets them; ClearOutputProperties leaves them
    /// untouched.
    /// </summary>
    public string InvoiceNumberOut;
    public string TransactionTypeOut;
    public string VoidedTransactionTypeOut;
    public string AuthorisationCodeOut;
    public string PANOut;
    public string EntryMethodOut;
    public string CardSchemeNameOut;
    public string TipAmountOut;
    public string CashbackAmountOut;
    public string TotalAmountOut;
    public string DccIndicatorOut;
    /// <summary>
    /// DiagRequestOut is declared after the record fields but is reset by ClearOutputProperties,
    /// not by the record clear.
    /// </summary>
    public short DiagRequestOut { get; set; }

    /// <summary>
    /// Resets just the four request members: strings become empty rather than null, and numbers
    /// become 0.
    /// </summary>
    public void ClearInputProperties()
    {
      MessageNumberIn = "";
      CashierIdentifierIn = "";
      ServerReportTypeIn = 0;
      ReturnDccDataIn = 0;
    }
    /// <summary>
    /// Resets the header outputs and DiagRequestOut but not the record fields. Call
    /// ClearEFTServerReportRecordOutputVariables as well to empty those.
    /// </summary>
    public void ClearOutputProperties()
    {
      MessageNumberOut = "";
      ServerReportStatusOut = 0;
      MerchantNameOut = "";
      MerchantAddress1Out = "";
      MerchantAddress2Out = "";
      MerchantAddress3Out = "";
      MerchantAddress4Out = "";
      AcquirerMerchantIDOut = "";
      TerminalIdentifierOut = "";
      ServerReportDateTimeOut = "";
      CashierIdentifierOut = "";
      TerminalCountryCodeOut = "";
      TerminalCurrencyCodeOut = "";
      TerminalCurrencyExponentOut = 0;
      ServerTipTotalAmtOut = "";
      ServerCashbackTotalAmtOut = "";
      ServerTotalSalesAmtOut = "";
      ServerTotalDccSalesAmtOut = "";
      ServerTrxDetailDataRecordNumberOut = 0;
      DiagRequestOut = 0;
    }

    /// <summary>
    /// Empties all eleven record fields and leaves the header values in place.
    /// </summary>
    public void ClearEFTServerReportRecordOutputVariables()
    {
      InvoiceNumberOut = "";
      TransactionTypeOut = "";
      VoidedTransactionTypeOut = "";
      AuthorisationCodeOut = "";
      PANOut = "";
      EntryMethodOut = "";
      CardSchemeNameOut = "";
      TipAmountOut = "";
      CashbackAmountOut = "";
      TotalAmountOut = "";
      DccIndicatorOut = "";
    }
	}
}
