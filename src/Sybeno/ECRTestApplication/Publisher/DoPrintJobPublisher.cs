using Sybeno.ECRTestApplication.ECRUtil;

namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds one line the terminal sends to print and the font style its control bytes chose.
    /// </summary>
    public class DoPrintJobPublisher
    {
        public DoPrintJobPublisher() { }

        #region Output Properties
        public string LineToPrint { get; set; }

        public PrintingFontStyle _PrintingFontStyle = new PrintingFontStyle();
        #endregion Output Properties
    }
}
