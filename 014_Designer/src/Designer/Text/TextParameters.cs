using System.Drawing;

namespace Designer.Text
{
	// How a control's text looks on the display: kept in the design as <textParameters align color size style family vertical>.
	public class TextParameters
	{
		public enum TextAlign { Left, Right, Centre }

		public enum TextStyle { Normal, Bold, Italic, BoldItalic }

		public enum TextFontFamily { Arial, DIN, Helvetica, Lubalin, Trebuchet, SourceSansPro, Times, Verdana }

		public TextAlign Align { get; set; }
		public Color Color { get; set; }
		public TextFontFamily FontFamilyName { get; set; }
		public int Size { get; set; }
		public TextStyle Style { get; set; }
		public bool Vertical { get; set; }

		public TextParameters()
			: this(TextAlign.Left, TextStyle.Normal, TextFontFamily.Arial, Color.Black, 16, false)
		{
		}

		public TextParameters(TextAlign align, TextStyle style, TextFontFamily family, Color color, int size, bool vertical)
		{
			Align = align;
			Style = style;
			FontFamilyName = family;
			Color = color;
			Size = size;
			Vertical = vertical;
		}

		public TextParameters Clone()
		{
			return new TextParameters(Align, Style, FontFamilyName, Color, Size, Vertical);
		}

		// The label alignment that shows the text as the display will.
		public ContentAlignment CotainmentAlign()
		{
			switch (Align)
			{
				case TextAlign.Right:
					return ContentAlignment.MiddleRight;
				case TextAlign.Centre:
					return ContentAlignment.MiddleCenter;
				default:
					return ContentAlignment.MiddleLeft;
			}
		}
	}
}
