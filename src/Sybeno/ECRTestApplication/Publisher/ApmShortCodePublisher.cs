/*
 * Plain holder for an APM short code, its entry status and DiagRequestOut.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
  public class ApmShortCodePublisher
  {
    public short ApmShortCodeEntryStatusIn { get; set; }
    public string ApmShortCodeIn { get; set; }
    public short DiagRequestOut { get; set; }
	}
}
