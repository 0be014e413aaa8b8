/*
 * Holds only a DiagRequestOut value and carries no other data.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
  public class RedCancelOptionPublisher
  {
    public short DiagRequestOut { get; set; }

	}
}
