// Stand-in for the PdfFileWriter library (1.x API), drawing through PDFsharp: the font resolver
// that gives PDFsharp one installed TrueType font (DejaVu Sans, or Arial on Windows) for every
// family name the report asks for ("Arial", "黑体", "simhei", ...).
using System;
using System.IO;
using PdfSharp.Fonts;

namespace PdfFileWriter
{
    internal sealed class FontResolver : IFontResolver
    {
        private const string RegularFace = "PdfFileWriter-Regular";
        private const string BoldFace = "PdfFileWriter-Bold";

        private static readonly string[] RegularFiles =
        {
            "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf",
            @"C:\Windows\Fonts\arial.ttf",
        };

        private static readonly string[] BoldFiles =
        {
            "/usr/share/fonts/truetype/dejavu/DejaVuSans-Bold.ttf",
            @"C:\Windows\Fonts\arialbd.ttf",
        };

        private static readonly object Sync = new object();

        /// <summary>Sets this resolver as PDFsharp's font resolver, once per process.</summary>
        internal static void Install()
        {
            lock (Sync)
            {
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new FontResolver();
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            if (bold && FindFile(BoldFiles) == null)
                return new FontResolverInfo(RegularFace, true, italic);
            return new FontResolverInfo(bold ? BoldFace : RegularFace, false, italic);
        }

        public byte[] GetFont(string faceName)
        {
            string path = faceName == BoldFace ? FindFile(BoldFiles) : FindFile(RegularFiles);
            if (path == null)
                throw new FileNotFoundException(
                    "No TrueType font for the PDF report: install fonts-dejavu-core (" + RegularFiles[0] + ").");
            return File.ReadAllBytes(path);
        }

        private static string FindFile(string[] candidates)
        {
            foreach (string path in candidates)
            {
                if (File.Exists(path))
                    return path;
            }
            return null;
        }
    }
}
