/*
 * Wraps one XmlDocument holding a design and gives the controls small helpers to select nodes,
 * append elements, set attributes and add CDATA. Most append and attribute helpers return the
 * handler so calls can be chained. Create starts an empty document with a declaration and a bare
 * design root. TryLoad parses text, checks that the root carries width, height and revision, and
 * publishes those values through the static Info before handing back a handler. The document is
 * saved either as indented UTF-8 text or as encrypted bytes written to a stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using AESEncryption;

namespace Designer.XmlUtils
{
	// What the last loaded design says of itself (the root element's attributes).
	public class DesignInfo
	{
		public int Width { get; set; }
		public int Height { get; set; }
		public int Revision { get; set; }
		public string AppVersion { get; set; }
	}

	// Holder of one design document: <?xml ...?><design x y width height revision ...> with one child
	// element per control, read and written through the fluent helpers the controls call.
	public class XmlDesignHandler
	{
		public const string ROOT_NAME = "design";

		/// <summary>
		/// Shared by all handlers; only a successful TryLoad replaces it, so a failed load leaves
		/// the previous design's values.
		/// </summary>
		private static DesignInfo m_info = new DesignInfo();

		public static DesignInfo Info
		{
			get { return m_info; }
		}

		public XmlDocument XmlDoc { get; private set; }

		// The node the controls are read from and written to (the home page of a multipage design).
		public XmlNode Root { get; set; }

		/// <summary>
		/// Root starts as the document element; callers may repoint it, and the controls read and
		/// write under whatever it holds.
		/// </summary>
		private XmlDesignHandler(XmlDocument doc)
		{
			XmlDoc = doc;
			Root = doc.DocumentElement;
		}

		public static XmlDesignHandler Create()
		{
			var doc = new XmlDocument();
			// The declaration is appended first so it precedes the root element.
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
			doc.AppendChild(doc.CreateElement(ROOT_NAME));
			return new XmlDesignHandler(doc);
		}

		public static bool TryLoad(string xml, out XmlDesignHandler handler, out List<string> errors)
		{
			handler = null;
			errors = new List<string>();
			var doc = new XmlDocument();
			try
			{
				// Trailing NUL characters are stripped because LoadXml would reject them as
				// content after the root element.
				doc.LoadXml(xml.TrimEnd('\0'));
			}
			catch (XmlException e)
			{
				errors.Add("The design is not valid XML: " + e.Message);
				return false;
			}
			XmlElement root = doc.DocumentElement;
			// Only presence is checked here; values are parsed below.
			if (root == null || root.Attributes["revision"] == null || root.Attributes["width"] == null || root.Attributes["height"] == null)
			{
				errors.Add("The file is not a design: its root has no width, height or revision.");
				return false;
			}
			int value;
			var info = new DesignInfo { AppVersion = root.GetAttribute("AppVersion") };
			// A value that is present but not an integer leaves the field at 0, so width="abc"
			// loads with Width 0.
			if (int.TryParse(root.GetAttribute("width"), out value)) info.Width = value;
			if (int.TryParse(root.GetAttribute("height"), out value)) info.Height = value;
			if (int.TryParse(root.GetAttribute("revision"), out value)) info.Revision = value;
			m_info = info;
			handler = new XmlDesignHandler(doc);
			return true;
		}

		public XmlNodeList LoadPages(XmlNode parent, string pageName)
		{
			return parent.SelectNodes(pageName);
		}

		public XmlNode SelectSingleNode(XmlNode parent, string xpath)
		{
			return parent.SelectSingleNode(xpath);
		}

		public XmlNodeList SelectNodes(XmlNode parent, string xpath)
		{
			return parent.SelectNodes(xpath);
		}

		/// <summary>
		/// Returns the handler for chaining; the new element is passed out through child.
		/// </summary>
		public XmlDesignHandler AppendNewNode(XmlNode parent, string name, out XmlNode child)
		{
			child = parent.AppendChild(XmlDoc.CreateElement(name));
			return this;
		}

		public XmlDesignHandler AddAttributeToNode(XmlNode node, string name, string value)
		{
			XmlAttribute attribute = XmlDoc.CreateAttribute(name);
			// A null value becomes an empty attribute, and SetNamedItem replaces any attribute
			// already carrying that name.
			attribute.Value = value ?? "";
			node.Attributes.SetNamedItem(attribute);
			return this;
		}

		public XmlDesignHandler CData(XmlNode node, string text)
		{
			node.AppendChild(XmlDoc.CreateCDataSection(text ?? ""));
			return this;
		}

		public void SaveAsText(string path)
		{
			// UTF8Encoding(false) writes no byte-order mark; the writer is disposed, which closes
			// the file.
			using (var writer = XmlWriter.Create(path, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
			{
				XmlDoc.Save(writer);
			}
		}

		public void SaveEncripted(Stream stream)
		{
			// The whole document is encrypted as one string; the stream is written but not flushed
			// or closed, and the caller keeps ownership of it.
			byte[] bytes = Crypto.Instance.Encrypt(XmlDoc.OuterXml);
			stream.Write(bytes, 0, bytes.Length);
		}
	}
}
