/*
 * Supplies fonts to the XML worker with Unicode glyph support. The static constructor registers
 * Tahoma from the Windows fonts folder once, before first use. GetFont falls back to tahoma for
 * blank names and always uses Identity-H encoding with cached fonts, ignoring the encoding,
 * embedded and cached arguments.
 */
using System;
using System.IO;
using System.Web.UI.WebControls;
using Resources;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Security.Principal;

namespace XMLWorkerRTLsample
{
    public class UnicodeFontProvider : FontFactoryImp
    {
        static UnicodeFontProvider()
        {
            String systemPath = Path.Combine(Environment.GetEnvironmentVariable("SystemRoot"), "fonts\\tahoma.ttf");
            FontFactory.Register(systemPath);
        }

        public override Font GetFont(string fontname, string encoding, bool embedded, float size, int style, iTextSharp.text.BaseColor color, bool cached)
        {
            if (string.IsNullOrWhiteSpace(fontname))
            {
                fontname = "tahoma";
            }

            return FontFactory.GetFont(fontname, BaseFont.IDENTITY_H, BaseFont.CACHED, size, style, color);
        }
    }
}
