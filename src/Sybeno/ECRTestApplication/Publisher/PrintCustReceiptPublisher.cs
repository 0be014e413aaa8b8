/*
 * Plain holder for a customer-receipt print input and DiagRequestOut; the constructor sets
 * nothing.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
  public class PrintCustReceiptPublisher
  {
    public short PrintCustReceiptIn { get; set; }
    public short DiagRequestOut { get; set; }
    public PrintCustReceiptPublisher()
    {
    }
  }
}
