/*
 * Plain holder for a cashback selection status, the cashback, discount and transaction amounts as
 * strings, and DiagRequestOut.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
  public class CashbackSelectionPublisher
  {
    public short CashbackSelectionStatusIn { get; set; }
    public string CashbackAmountOut { get; set; }
    public string DiscountAmountOut { get; set; }
    public string TransactionAmountOut { get; set; }
    public short DiagRequestOut { get; set; }
	}
}
