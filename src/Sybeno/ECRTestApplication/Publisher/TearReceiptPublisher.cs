/*
 * Plain holder for tear-receipt and print status inputs, a reprint enablement output and
 * DiagRequestOut.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
  public class TearReceiptPublisher
  {
    public short TearReceiptStatusIn { get; set; }
    public short PrintStatusIn { get; set; }
    public short DiagRequestOut { get; set; }
    public short ReprintReceiptEnablementOut { get; set; }
  }
}
