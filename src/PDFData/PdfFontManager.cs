/*
 * Chooses a font family from the report culture and creates regular or bold PdfFonts in the given
 * document. Each getter resolves the name again on every call, which scans the installed system
 * fonts, and then creates a new font object.
 */
using System;
using System.Linq;
using PdfFileWriter;
using System.Drawing;
using System.Globalization;
using System.Drawing.Text;

namespace BelteTia.PDFData
{
    public class PdfFontManager
    {
        private PdfDocument document;
        private CultureInfo cultureInfo;

        public PdfFontManager(PdfDocument document, CultureInfo cultureInfo)
        {
            this.document = document;
            this.cultureInfo = cultureInfo;
        }

        public PdfFont GetNormalFont()
        {
            string fontName = GetFontName();
            return PdfFont.CreatePdfFont(document, fontName, FontStyle.Regular, true);
        }

        public PdfFont GetBoldFont()
        {
            string fontName = GetFontName();
            return PdfFont.CreatePdfFont(document, fontName, FontStyle.Bold, true);
        }

        /// <summary>
        /// Worked cases: zh-CN, or any culture name containing "ja", gets the 黑体 family when it is
        /// installed. ja-JP without that font gets simhei. zh-CN without it, and every other
        /// culture, gets Arial.
        /// </summary>
        private string GetFontName()
        {
            // 简体中文（UTF-8）
            if (cultureInfo.ToString() == "zh-CN" || cultureInfo.ToString().Contains("ja"))
            {
                // 优先使用黑体
                if (CheckFont("黑体"))
                    return "黑体";
                // 日文使用simhei字体
                else if (cultureInfo.ToString().Contains("ja"))
                    return "simhei";
            }

            return "Arial";
        }

        /// <summary>
        /// Returns true only when an installed family name matches exactly, case-sensitively, and
        /// that family offers a regular style; the font collection is disposed after the check.
        /// </summary>
        private bool CheckFont(string familyName)
        {
            using (var installedFontCollection = new InstalledFontCollection())
            {
                var fontFamilies = installedFontCollection.Families;
                return fontFamilies.Any(f => { return f.Name.Equals(familyName) && f.IsStyleAvailable(FontStyle.Regular); });
            }
        }
    }
}
