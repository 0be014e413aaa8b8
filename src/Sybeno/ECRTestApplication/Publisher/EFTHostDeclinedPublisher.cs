/*
 * Plain holder for a host-declined message, a merchant identifier and DiagRequestOut.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
  public class EFTHostDeclinedPublisher
  {
    public string HostDeclinedMsgOut { get; set; }
    public string MerchantIdentifierOut { get; set; }
    public short DiagRequestOut { get; set; }

	}
}
