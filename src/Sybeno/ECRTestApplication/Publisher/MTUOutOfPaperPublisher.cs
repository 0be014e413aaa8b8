/*
 * Plain holder for an out-of-paper status input and a DiagRequestOut value.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
  public class MTUOutOfPaperPublisher
  {
    public short OutOfPaperStatusIn { get; set; }
    public short DiagRequestOut { get; set; }
	}
}
