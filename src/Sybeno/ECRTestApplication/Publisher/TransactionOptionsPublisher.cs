/*
 * Holds four boolean options for what a transaction reply should return. The two methods set all
 * four to true or all four to false in one call. Adding an option means updating both methods.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
  public class TransactionOptionsPublisher
  {
    public bool ReturnCardRespValueOp { get; set; }
    public bool ReturnSigRequValueOp { get; set; }
    public bool ReturnMarkUpTextIndOp { get; set; }
    public bool ReturnAPMDataOp { get; set; }

    public void EnableAllOptions()
    {
      ReturnCardRespValueOp = true;
      ReturnSigRequValueOp = true;
      ReturnMarkUpTextIndOp = true;
      ReturnAPMDataOp = true;
    }
    public void DisableAllOptions()
    {
      ReturnCardRespValueOp = false;
      ReturnSigRequValueOp = false;
      ReturnMarkUpTextIndOp = false;
      ReturnAPMDataOp = false;
    }
	}
}
