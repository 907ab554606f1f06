/*
 * Conversions between designer state and the XML design files, shared by the readers and savers.
 * Read methods pull named attributes or child nodes from an XmlNode and parse them. Save methods
 * append nodes and attributes through XmlDesignHandler's chained calls using the same names, so
 * saved layout, text parameters, bitmaps and event info can be read back by the matching reads.
 * String constants map alignment, style and font family to and from their XML values.
 */
using Designer.EventDriven.UserControls;
using Designer.Text;
using Designer.UserControls;
using LibCommon;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace Designer.XmlUtils
{
	// Utility methods used by all XML reader/saver classes.
	internal class DesignUtils
	{
		readonly public Size DefaultSize = new Size(100, 100);

		/// <summary>
		/// XML values for TextAlign Left, Right and Centre; saving writes the enum name
		/// lower-cased, which gives exactly these strings.
		/// </summary>
		private const string ALIGN_LEFT = "left";
		private const string ALIGN_RIGHT = "right";
		private const string ALIGN_CENTRE = "centre";

		private const string STYLE_NORMAL = "normal";
		private const string STYLE_BOLD = "bold";
		private const string STYLE_ITALIC = "italic";
		private const string STYLE_BOLD_ITALIC = "bold_italic";

		private const string FONT_ARIAL = "arial";
		private const string FONT_VERDANA = "verdana";
		private const string FONT_TIMES = "times";
		private const string FONT_TREBUCHET = "trebuchet";
		private const string FONT_SOURCESANSPRO = "sourcesanspro";
		private const string FONT_DIN = "din";
		private const string FONT_HELVETICA = "helveticaneue";
		private const string FONT_LUBALIN = "lubalin";

		public const int DEFAULT_ZINDEX = 0;

		// prefix + index, or with the next index whose name no control of the designer holds yet
		public static string FreeControlName(ControlDesigner form, string prefix, int index)
		{
			// With label1 and label2 already present anywhere under the form (Find also searches
			// nested controls), prefix label and index 1 yield label3; a null form returns label1
			// without checking.
			string name = prefix + index;
			while (form != null && form.Controls.Find(name, true).Length > 0)
				name = prefix + (++index);
			return name;
		}

		/// <summary>
		/// Existing CRLF pairs are left alone: a\nb\r\nc becomes a\r\nb\r\nc. WriteMultilineText
		/// reverses this.
		/// </summary>
		public static string ReadMultilineText(string text)
		{
			// Replace any \n that weren't preceeded by a \r.
			return Regex.Replace(text, @"(?<!\r)\n", "\r\n");
		}

		/// <summary>
		/// Lone carriage returns are kept; only CRLF pairs shrink to LF.
		/// </summary>
		public static string WriteMultilineText(string text)
		{
			// Replace every \r\n with just \n.
			return Regex.Replace(text, "\r\n", "\n");
		}

		public static void ReadLayoutAttributes(XmlNode node, out Rectangle bounds, out int zIndex)
		{
			// All five attributes x, y, z, width and height must exist: a missing one gives a null
			// attribute, whose .Value throws, and non-integer text makes int.Parse throw.
			var point = new Point(int.Parse(node.Attributes["x"].Value), int.Parse(node.Attributes["y"].Value));
			zIndex = int.Parse(node.Attributes["z"].Value);
			var size = new Size(int.Parse(node.Attributes["width"].Value), int.Parse(node.Attributes["height"].Value));

			// make the rectangle struct.
			bounds = new Rectangle(point, size);
		}

		//go from a hex encoded string to colour
		public static Color ColorFromString(string argb)
		{
			// Drops the first character (the # written by StringFromColor) and reads the rest as a
			// 32-bit ARGB hex number. #ffff0000 parses to the negative int for opaque red, and a
			// short string such as #ff gives a colour with zero alpha.
			return Color.FromArgb(int.Parse(argb.Substring(1), NumberStyles.AllowHexSpecifier));
		}

		// Read some message text parameters from XML
		public static TextParameters ReadTextParameters(XmlDesignHandler config, XmlNode parent)
		{
			// Without a textParameters child, an error is logged and a default TextParameters is
			// returned instead of throwing.
			XmlNode node = config.SelectSingleNode(parent, "textParameters");

			if (node == null)
			{
                Logging.Logger.Instance.LogError("TextParameters missing in this node");
				return new TextParameters();
			}

			TextParameters.TextAlign align;
			// Unknown align or family values throw, while an unknown style falls back to Normal;
			// missing color or size attributes also throw.
			switch (node.Attributes["align"].Value)
			{
				case ALIGN_LEFT:
					align = TextParameters.TextAlign.Left;
					break;
				case ALIGN_RIGHT:
					align = TextParameters.TextAlign.Right;
					break;
				case ALIGN_CENTRE:
					align = TextParameters.TextAlign.Centre;
					break;
				default:
					throw new ArgumentOutOfRangeException("align");
			}

			Color color = ColorFromString(node.Attributes["color"].Value);
			int size = int.Parse(node.Attributes["size"].Value);

			TextParameters.TextStyle style;
			switch (node.Attributes["style"].Value)
			{
				case STYLE_ITALIC:
					style = TextParameters.TextStyle.Italic;
					break;
				case STYLE_BOLD:
					style = TextParameters.TextStyle.Bold;
					break;
				case STYLE_BOLD_ITALIC:
					style = TextParameters.TextStyle.BoldItalic;
					break;
				default:
					style = TextParameters.TextStyle.Normal;
					break;
			}

			TextParameters.TextFontFamily fontFamily;
			switch (node.Attributes["family"].Value)
			{
				case FONT_ARIAL:
					fontFamily = TextParameters.TextFontFamily.Arial;
					break;
				case FONT_DIN:
					fontFamily = TextParameters.TextFontFamily.DIN;
					break;
				case FONT_HELVETICA:
					fontFamily = TextParameters.TextFontFamily.Helvetica;
					break;
				case FONT_LUBALIN:
					fontFamily = TextParameters.TextFontFamily.Lubalin;
					break;
				case FONT_TREBUCHET:
					fontFamily = TextParameters.TextFontFamily.Trebuchet;
					break;
				case FONT_SOURCESANSPRO:
					fontFamily = TextParameters.TextFontFamily.SourceSansPro;
					break;
				case FONT_TIMES:
					fontFamily = TextParameters.TextFontFamily.Times;
					break;
				case FONT_VERDANA:
					fontFamily = TextParameters.TextFontFamily.Verdana;
					break;
				default:
					throw new ArgumentOutOfRangeException("family");
			}

			// The vertical attribute is optional: missing or unparsable text leaves it false.
			// bool.TryParse ignores case, so the True or False written by SaveTextParameters reads
			// back.
			bool vertical = false;
			if (node.Attributes["vertical"] != null)
			{
				bool.TryParse(node.Attributes["vertical"].Value, out vertical);
			}

			return new TextParameters(align, style, fontFamily, color, size, vertical);
		}

		/// <summary>
		/// Inverse of the style switch in ReadTextParameters; stringFromFontFamily below likewise
		/// inverts the family switch.
		/// </summary>
		public static string stringFromStyle(TextParameters.TextStyle style)
		{
			switch(style)
			{
				case TextParameters.TextStyle.Normal:
					return STYLE_NORMAL;
				case TextParameters.TextStyle.Bold:
					return STYLE_BOLD;
				case TextParameters.TextStyle.Italic:
					return STYLE_ITALIC;
				case TextParameters.TextStyle.BoldItalic:
					return STYLE_BOLD_ITALIC;
				default:
					throw new ArgumentOutOfRangeException("style");
			}
		}

		private static string stringFromFontFamily(TextParameters.TextFontFamily family)
		{
			switch (family)
			{
				case TextParameters.TextFontFamily.Arial:
					return FONT_ARIAL;
				case TextParameters.TextFontFamily.DIN:
					return FONT_DIN;
				case TextParameters.TextFontFamily.Helvetica:
					return FONT_HELVETICA;
				case TextParameters.TextFontFamily.Lubalin:
					return FONT_LUBALIN;
				case TextParameters.TextFontFamily.Trebuchet:
					return FONT_TREBUCHET;
				case TextParameters.TextFontFamily.Times:
					return FONT_TIMES;
				case TextParameters.TextFontFamily.SourceSansPro:
					return FONT_SOURCESANSPRO;
				case TextParameters.TextFontFamily.Verdana:
					return FONT_VERDANA;
				default:
					throw new ArgumentOutOfRangeException("family");
			}
		}

		// Append some text parameters to XML
		public static void SaveTextParameters(XmlDesignHandler config, XmlNode parent, TextParameters parameters)
		{

			XmlNode child;
			// Attribute names match those read in ReadTextParameters; align is the enum name
			// lower-cased, and vertical is bool.ToString output.
			config.AppendNewNode(parent, "textParameters", out child)
				.AddAttributeToNode(child, "align", parameters.Align.ToString().ToLower())
				.AddAttributeToNode(child, "color", StringFromColor(parameters.Color))
				.AddAttributeToNode(child, "size", parameters.Size.ToString())
				.AddAttributeToNode(child, "style", stringFromStyle(parameters.Style))
				.AddAttributeToNode(child, "family", stringFromFontFamily(parameters.FontFamilyName))
				.AddAttributeToNode(child, "vertical", parameters.Vertical.ToString());
		}

		// Creates a hex encoded colour string
		public static string StringFromColor(Color color)
		{
			// Lower-case hex of the ARGB int without padding: opaque red gives #ffff0000, and a
			// colour with zero alpha loses its leading zeros, which ColorFromString still parses
			// back to the same value.
			return String.Format("#{0:x}", color.ToArgb());
		}

		/// <summary>
		/// Creates the attribute on doc without adding it to any element.
		/// </summary>
		public XmlAttribute MakeAttribute(XmlDocument doc, string name, string value)
		{
			XmlAttribute attr = doc.CreateAttribute(name);
			attr.Value = value;
			return attr;
		}

		// Saves a layout attribute (Location, ZIndex etc) out to Xml
		public static void SaveLayoutAttributes(XmlDesignHandler config, XmlNode node, Control userControl, int ZIndex)
		{
			// Writes the same five names that ReadLayoutAttributes parses, taking position and
			// size from the control and z from the caller.
			config.AddAttributeToNode(node, "x", userControl.Location.X.ToString())
				.AddAttributeToNode(node, "y", userControl.Location.Y.ToString())
				.AddAttributeToNode(node, "width", userControl.Size.Width.ToString())
				.AddAttributeToNode(node, "height", userControl.Size.Height.ToString())
				.AddAttributeToNode(node, "z", ZIndex.ToString());
		}

		public static void SaveFileRef(XmlDesignHandler config, XmlNode parent, string filename)
		{
			XmlNode child;
			// The file name goes into a CDATA section of a new fileRef child; the overload below
			// also records the target width and height.
			config.AppendNewNode(parent, "fileRef", out child)
				.CData(child, filename);
		}

		public static void SaveFileRef(XmlDesignHandler config, XmlNode parent, string filename, int targetWidth, int targetHeight)
		{
			XmlNode child;
			config.AppendNewNode(parent, "fileRef", out child)
				.CData(child, filename)
				.AddAttributeToNode(child, "targetWidth", targetWidth.ToString())
				.AddAttributeToNode(child, "targetHeight", targetHeight.ToString());
		}

		public static void SaveBitmap(XmlDesignHandler config, XmlNode parent, string data)
		{
			XmlNode child;
			config.AppendNewNode(parent, "bitmap", out child)
				.CData(child, data);
		}

		public static string LoadBitmap(XmlDesignHandler config, XmlNode parent, string data)
		{
			XmlNode child = config.SelectSingleNode(parent, "bitmap");
			// data is the fallback returned when no bitmap child exists.
			return child != null ? child.InnerText : data;
		}

		#region Reading And Writing InfoEvents
		// Reads the event info from XML
		public static InfoEvent ReadEventInfo(XmlDesignHandler config, XmlNode parent)
		{
			XmlNode child = config.SelectSingleNode(parent, "Dynamic");

			if (child != null)
			{
				string name = child.Attributes["Name"].Value;
				string visibility = child.Attributes["Visibility"].Value;
				int identifier = int.Parse(child.Attributes["Identifier"].Value);

				// The event name and identifier are registered before the InfoEvent is built;
				// without a Dynamic child, a default InfoEvent is returned and nothing is
				// registered.
				LibCommon.Interop.AddEventName(name, identifier);

				return new InfoEvent(name, visibility, identifier);
			}
			else
			{
				return new InfoEvent();
			}
		}

		// Appends the Container containing the specific event to the node
		public static void SaveEventInfo(XmlDesignHandler config, XmlNode parent, InfoEvent dyn)
		{
			// Writes the three attributes ReadEventInfo expects, with the identifier as decimal
			// text.
			XmlNode child;

			// Container for the Event
			config.AppendNewNode(parent, "Dynamic", out child)
				.AddAttributeToNode(child, "Name", dyn.DynaName)
				.AddAttributeToNode(child, "Visibility", dyn.DefaultVisibility)
				.AddAttributeToNode(child, "Identifier", dyn.CurrentIdentifier.ToString());
		}
		#endregion Reading And Writing EventDriven controls

		// Checks whether given path is a valid file
		public bool IsValidFile(string path)
		{
			// If the path is null or empty nothing is a valid path.
			if (string.IsNullOrEmpty(path))
			{
				return false;
			}
			// If the path does not refer to an existing file return false.
			return File.Exists(path);
		}

		//list of languages
		private List<string> CountriesOfTheWorld = new List<string>
		{
			"Arabic",
			"Bulgarian",
			"Catalan",
			"Czech",
			"German",
			"Greek",
			"English",
			"Persian(Farsi)",
			"Finnish",
			"French",
			"Galician",
			"Croatian",
			"Hungarian",
			"Italian",
			"Japanese",
			"Korean",
			"Latvian",
			"Lithuanian",
			"Macedonian",
			"Dutch",
			"Polish",
			"Portuguese",
			"Romanian",
			"Russian",
			"Swedish",
			"Slovak",
			"Slovenian",
			"Spanish",
			"Turkish",
			"Ukrainian",
			"Vietnamese",
			"Chinese Simplified",
			"Chinese Traditional"
		};
	}
}
