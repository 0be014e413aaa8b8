using System.Drawing;
using System.Windows.Forms;

namespace Sybeno.ECRTestApplication.ECRUtil
{
    /// <summary>
    /// The font size, style and alignment of one printed line; a new line starts as plain,
    /// left-aligned text until its control bytes change it.
    /// </summary>
    public class PrintingFontStyle
    {
        public float _FontSize = 10;
        public FontStyle _FontStyle = FontStyle.Regular;
        public HorizontalAlignment _HorizontalAlignment = HorizontalAlignment.Left;
    }
}
