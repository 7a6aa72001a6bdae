// Stand-in for the PdfFileWriter library (1.x API), drawing through PDFsharp: the font resolver
// that gives PDFsharp an installed TrueType font for the family names the report asks for. The
// Chinese families "黑体" and "simhei" get WenQuanYi Micro Hei (fonts-wqy-microhei: Chinese and
// Japanese characters with Latin letters and digits), or SimHei (simhei.ttf) on Windows, with bold
// simulated; every other family ("Arial", ...) gets DejaVu Sans (fonts-dejavu-core), or Arial on
// Windows. Without the Chinese font those two get DejaVu Sans too.
using System;
using System.IO;
using PdfSharp.Fonts;

namespace PdfFileWriter
{
    internal sealed class FontResolver : IFontResolver
    {
        private const string RegularFace = "PdfFileWriter-Regular";
        private const string BoldFace = "PdfFileWriter-Bold";
        private const string ChineseFace = "PdfFileWriter-Chinese";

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

        private static readonly string[] ChineseFiles =
        {
            "/usr/share/fonts/truetype/wqy/wqy-microhei.ttc",
            @"C:\Windows\Fonts\simhei.ttf",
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
            if ((familyName == "黑体" || familyName.Equals("simhei", StringComparison.OrdinalIgnoreCase)) && FindFile(ChineseFiles) != null)
                return new FontResolverInfo(ChineseFace, bold, italic);
            if (bold && FindFile(BoldFiles) == null)
                return new FontResolverInfo(RegularFace, true, italic);
            return new FontResolverInfo(bold ? BoldFace : RegularFace, false, italic);
        }

        public byte[] GetFont(string faceName)
        {
            string path = faceName == ChineseFace ? FindFile(ChineseFiles) : faceName == BoldFace ? FindFile(BoldFiles) : FindFile(RegularFiles);
            if (path == null)
                throw new FileNotFoundException(
                    "No TrueType font for the PDF report: install fonts-dejavu-core (" + RegularFiles[0] + ").");
            return FirstFont(File.ReadAllBytes(path));
        }

        /// <summary>
        /// PDFsharp reads single fonts only: of a TrueType collection ("ttcf") the first font is
        /// copied out, its tables one after the other behind its table directory.
        /// </summary>
        private static byte[] FirstFont(byte[] file)
        {
            if (file.Length < 16 || file[0] != 't' || file[1] != 't' || file[2] != 'c' || file[3] != 'f')
                return file;
            int start = BigEndian(file, 12, 4), tables = BigEndian(file, start + 4, 2), directory = 12 + 16 * tables;
            int size = directory;
            for (int i = 0; i < tables; i++)
                size += (BigEndian(file, start + 12 + 16 * i + 12, 4) + 3) & ~3;
            var font = new byte[size];
            Array.Copy(file, start, font, 0, directory);
            for (int i = 0, at = directory; i < tables; i++)
            {
                int entry = 12 + 16 * i, length = BigEndian(font, entry + 12, 4);
                Array.Copy(file, BigEndian(font, entry + 8, 4), font, at, length);
                for (int b = 0; b < 4; b++)
                    font[entry + 8 + b] = (byte)(at >> (24 - 8 * b));
                at += (length + 3) & ~3;
            }
            return font;
        }

        private static int BigEndian(byte[] data, int offset, int count)
        {
            int value = 0;
            for (int i = 0; i < count; i++)
                value = (value << 8) | data[offset + i];
            return value;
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
