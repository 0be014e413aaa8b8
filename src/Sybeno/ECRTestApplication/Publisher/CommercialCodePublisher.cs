/*
 * Plain holder for a commercial code and its entry status, a card BIN string and DiagRequestOut.
 */
namespace Sybeno.ECRTestApplication.Publisher
{
  public class CommercialCodePublisher
  {
    public short CommercialCodeEntryStatusIn { get; set; }
    public string CommercialCodeIn { get; set; }

    public string CardBinOut { get; set; }
    public short DiagRequestOut { get; set; }
	}
}
