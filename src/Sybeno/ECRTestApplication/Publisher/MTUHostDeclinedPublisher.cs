/*
 * Plain holder for a host-declined message string and a DiagRequestOut value.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
  public class MTUHostDeclinedPublisher
  {
    public string HostDeclinedMsgOut { get; set; }
    public short DiagRequestOut { get; set; }
	}
}
