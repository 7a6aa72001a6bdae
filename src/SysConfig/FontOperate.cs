using System.Drawing.Text;
using System.IO;

namespace BelteTia.SysConfig
{
    /// <summary>
    /// Makes a font shipped beside the program available to the program's own drawing.
    /// </summary>
    public static class FontOperate
    {
        public static readonly PrivateFontCollection Fonts = new PrivateFontCollection();

        /// <summary>
        /// Adds the font in fileName when the file is there; returns whether fontName is then available.
        /// </summary>
        public static bool InstallFont(string fileName, string fontName)
        {
            if (!File.Exists(fileName))
                return false;
            Fonts.AddFontFile(fileName);
            foreach (var family in Fonts.Families)
                if (family.Name == fontName)
                    return true;
            return false;
        }
    }
}
