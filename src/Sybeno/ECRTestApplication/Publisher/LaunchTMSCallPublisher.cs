/*
 * Holds a status and DiagRequestOut; ClearOutputProperties resets only StatusOut, not
 * DiagRequestOut.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
  public class LaunchTMSCallPublisher
  {
    public short DiagRequestOut { get; set; }

    public short StatusOut { get; set; }
    public void ClearOutputProperties()
    {
      StatusOut = 0;
    }
	}
}
