/*
 * Plain holder for an SSL enablement input and DiagRequestOut; the constructor sets nothing.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
  public class SSLEnablementPublisher
  {
    public SSLEnablementPublisher()
		{

		}
    public short SSLEnablementIn { get; set; }
    public short DiagRequestOut { get; set; }
	}
}
