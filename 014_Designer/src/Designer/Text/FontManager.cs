/*
 * Turns TextParameters into System.Drawing fonts through one shared instance. Installed family
 * names are read once, when that instance is built, into a case-insensitive set. Each request maps
 * the enum to a family name and checks it against the set. It then falls back to a generic family,
 * a usable style and a positive size so that Font construction does not throw.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Drawing.Text;

namespace Designer.Text
{
	// Makes the designer's fonts from text parameters. The display's fonts (DIN, Helvetica Neue, Lubalin,
	// Source Sans Pro...) are used where installed; otherwise the nearest installed generic family shows them.
	public class FontManager
	{
		/// <summary>
		/// Built eagerly with the class, so fonts installed while the program runs are not seen.
		/// </summary>
		private static readonly FontManager m_factory = new FontManager();
		private readonly HashSet<string> m_installed;

		public static FontManager Factory
		{
			get { return m_factory; }
		}

		private FontManager()
		{
			// The collection is disposed once its family names are copied into the set.
			using (var fonts = new InstalledFontCollection())
				m_installed = new HashSet<string>(fonts.Families.Select(f => f.Name), System.StringComparer.OrdinalIgnoreCase);
		}

		private static string FamilyName(TextParameters.TextFontFamily family)
		{
			switch (family)
			{
				case TextParameters.TextFontFamily.DIN: return "DIN";
				case TextParameters.TextFontFamily.Helvetica: return "Helvetica Neue";
				case TextParameters.TextFontFamily.Lubalin: return "Lubalin Graph";
				case TextParameters.TextFontFamily.Trebuchet: return "Trebuchet MS";
				case TextParameters.TextFontFamily.SourceSansPro: return "Source Sans Pro";
				case TextParameters.TextFontFamily.Times: return "Times New Roman";
				case TextParameters.TextFontFamily.Verdana: return "Verdana";
				// Any other value maps to Arial, which still goes through the installed-name
				// check.
				default: return "Arial";
			}
		}

		private static FontStyle StyleOf(TextParameters.TextStyle style)
		{
			switch (style)
			{
				case TextParameters.TextStyle.Bold: return FontStyle.Bold;
				case TextParameters.TextStyle.Italic: return FontStyle.Italic;
				case TextParameters.TextStyle.BoldItalic: return FontStyle.Bold | FontStyle.Italic;
				default: return FontStyle.Regular;
			}
		}

		public Font FontFromTextParameters(TextParameters parameters)
		{
			string name = FamilyName(parameters.FontFamilyName);
			// Example: Lubalin requested but "Lubalin Graph" not installed gives GenericSerif; DIN
			// missing gives GenericSansSerif.
			FontFamily family = m_installed.Contains(name) ? new FontFamily(name)
				: parameters.FontFamilyName == TextParameters.TextFontFamily.Times ? FontFamily.GenericSerif
				: parameters.FontFamilyName == TextParameters.TextFontFamily.Lubalin ? FontFamily.GenericSerif
				: FontFamily.GenericSansSerif;
			FontStyle style = StyleOf(parameters.Style);
			// A family without the requested style would make the Font constructor throw, so the
			// style drops to Regular.
			if (!family.IsStyleAvailable(style))
				style = FontStyle.Regular;
			// Sizes are in pixels; zero or negative sizes become 1 because Font rejects them.
			return new Font(family, parameters.Size > 0 ? parameters.Size : 1, style, GraphicsUnit.Pixel);
		}
	}
}
