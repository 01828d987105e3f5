// Plain replacement for the maker's font library: loads the font files shipped beside the program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;

namespace AbFontInstaller
{
    public static class FontLoader
    {
        static readonly PrivateFontCollection fonts = new PrivateFontCollection();

        // Adds every .ttf/.otf file in the program folder and returns the loaded family names.
        public static List<string> LoadFonts()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (var file in Directory.GetFiles(dir, "*.ttf"))
                fonts.AddFontFile(file);
            foreach (var file in Directory.GetFiles(dir, "*.otf"))
                fonts.AddFontFile(file);
            var names = new List<string>();
            foreach (FontFamily family in fonts.Families)
                names.Add(family.Name);
            return names;
        }
    }
}
