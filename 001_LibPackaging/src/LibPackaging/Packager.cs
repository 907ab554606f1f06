/*
 * Builds a zip package from a design XML file. The constructor reads the design, decrypting it
 * when it is detected as encrypted, and records failures in an error list instead of throwing.
 * TryPack walks every fileRef element and copies each referenced file into the package under a
 * name made from its SHA-1 content hash, converting wav to mp3 and re-encoding sized images as
 * PNG. It rewrites each element's text to that name, then saves the edited design as config.xml.
 * Identical content is stored once, and the design, errors, hash map and copy buffer are instance
 * state that is never reset.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Packaging;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using LameMedia;
using LibCommon;

namespace LibPackaging
{
	public class Packager
	{
		#region - Private Members -
		private const int COPY_BUFFER_SIZE = 8192;

		/// <summary>
		/// Stays null when loadDesign returns early, and in that case errors is non-empty.
		/// </summary>
		private readonly XmlDocument m_XmlDoc;
		private readonly string configFilename;
		private readonly List<string> errors;
		/// <summary>
		/// Maps a 32-bit code derived from a file's SHA-1 to the part name already written for it,
		/// so repeated content reuses one part.
		/// </summary>
		private readonly Dictionary<int, string> packagedFiles;
		private readonly SHA1 sha1;
		/// <summary>
		/// Shared by every copy in processFile, so the buffer is allocated once per instance rather
		/// than once per file.
		/// </summary>
		private readonly byte[] copyBuffer;

		#endregion - Private Members -
		#region - Public Members -
		#region - Properties -

		/// <summary>
		/// The same list instance as errors, so messages added later, including by VerifyDesign,
		/// appear here.
		/// </summary>
		public IEnumerable<string> Errors { get; private set; }
		/// <summary>
		/// The design file's size plus each file newly written to the package; reused content is
		/// not counted twice.
		/// </summary>
		public long ContentLength { get; private set; }

		/// <summary>
		/// Set by TryPack from the output stream length after the package is closed.
		/// </summary>
		public long PackageLength { get; private set; }

		/// <summary>
		/// Created by TryPack and left open for the caller to read.
		/// </summary>
		public Stream PackageStream { get; private set; }

		#endregion - Properties -
		#region - Constructors -

		public Packager(string configFilename)
		{
			this.configFilename = configFilename;
			this.errors = new List<string>();
			this.Errors = this.errors;
			this.packagedFiles = new Dictionary<int, string>();
			this.sha1 = SHA1.Create();
			this.copyBuffer = new byte[COPY_BUFFER_SIZE];

			// Loading happens here, so every later call works on the design parsed at construction
			// time.
			this.loadDesign(out this.m_XmlDoc);
		}

		#endregion - Constructors -
		#region - Public Methods -

		#endregion - Public Methods -
		#region - Private Methods -

		/// <summary>
		/// The name is resolved relative to this type's namespace, so a resource embedded as
		/// Namespace.file is requested as just file.
		/// </summary>
		Stream getManifestResourceStream(string name)
		{
			// Note1:  There is no difference between calling Assembly.GetExecutingAssembly()
			//			and Assembly.GetManifestResourceStream(Type, name).  Out of paranoia I've
			//			decided to use the var GetAssembly()...

			// Note2:  When referring to the resource, the namespace and directory are known as a whole.
			Assembly assembly = Assembly.GetAssembly(this.GetType());
			return assembly.GetManifestResourceStream(this.GetType(), name);
		}

		private void loadDesign(out XmlDocument document)
		{
			document = null;

			//  Open the design.
			FileInfo dInfo;
			try
			{
				// The FileInfo constructor rejects malformed paths but does not check existence,
				// so a missing file is reported when the stream is opened below.
				dInfo = new FileInfo(this.configFilename);
			}
			catch (ArgumentException )
			{
				this.errors.Add("Design file not found.");
				return;

			}

			FileStream ds;
			try
			{
				// FileShare.ReadWrite lets the open succeed while another process has the design
				// open for writing.
				ds = new FileStream(this.configFilename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			}
			catch (Exception ex)
			{
				this.errors.Add(string.Format("Unable to open Design file: {0}. {1}.", this.configFilename, ex.Message));
				return;
			}

			this.ContentLength += dInfo.Length;

			//  Setup validation for the Design.
			var settings = new XmlReaderSettings();
			//  A design is a single root element containing XML specifying phrases.
			settings.ConformanceLevel = ConformanceLevel.Document;
			//  Check characters to make sure the design doesn't contain any invalid characters.
			settings.CheckCharacters = true;
			//  Validate the design using it's schema.
			settings.ValidationType = ValidationType.Schema;
			// Close after we've read
			settings.CloseInput = true;

			// Load the design.
			document = new XmlDocument();

			string configXmlStr = "";

			// The detected format sets the static Interop.UseEncryption flag, which is shared
			// beyond this instance.
			if(AESEncryption.CryptoUtils.IsEncripted(ds))
			{
				Interop.UseEncryption = true;
			}
			else
			{
				Interop.UseEncryption = false;
			}
			// Only reading and decryption are guarded here, while the LoadXml call after this
			// block is not, so malformed XML throws out of the constructor instead of landing in
			// errors.
			try
			{
				if (Interop.UseEncryption)
				{
					var encrypted = ds.ReadAllBytes();

					configXmlStr = AESEncryption.Crypto.Instance.Decrypt(encrypted);
				}
				else
				{
					configXmlStr = System.IO.File.ReadAllText(configFilename, System.Text.Encoding.UTF8);
				}
			}
			catch (Exception ex)
			{
				this.errors.Add(string.Format("Unable to load Design: {0}. {1}.", this.configFilename, ex.Message));
				return;
			}
			// Now load the file
			document.LoadXml(configXmlStr);
		}

		private XmlNode selectSingle(string xpath)
		{
			return this.m_XmlDoc.SelectSingleNode(xpath);
		}

		private XmlNodeList select(string xpath)
		{
			return this.m_XmlDoc.SelectNodes(xpath);
		}

		/// <summary>
		/// Rewinds first because callers can pass streams positioned at the end, such as the
		/// MemoryStream just written by image.Save.
		/// </summary>
		private byte[] computeFileHash(Stream fileStream)
		{
			fileStream.Seek(0, SeekOrigin.Begin);
			return this.sha1.ComputeHash(fileStream);
		}

		/// <summary>
		/// Folds the SHA-1 bytes into an int with an FNV-1a loop (xor each byte, then multiply,
		/// wrapping on overflow), then applies shift-add and shift-xor mixing; the result keys
		/// packagedFiles.
		/// </summary>
		private static int computeHashcode(byte[] data)
		{
			const int FNV_offset_basis = unchecked((int)2166136261);
			const int FNV_prime = 16777619;

			int hc = FNV_offset_basis;
			for (int i = 0; i < data.Length; i++)
			{
				unchecked
				{
					hc = (hc ^ data[i]) * FNV_prime;
				}
			}

			// Jenkins One at a Time hash
			unchecked
			{
				hc += hc << 13;
				hc ^= hc >> 07;
				hc += hc << 03;
				hc ^= hc >> 17;
				hc += hc << 05;
			}

			return hc;
		}

		/// <summary>
		/// The full SHA-1 becomes 40 lowercase hex digits plus the extension, so digest bytes
		/// starting 0A FF with ".png" give a name like "0aff…png".
		/// </summary>
		private string processFile(Package pkg, Stream fileStream, string fileExtension)
		{
			byte[] hash = this.computeFileHash(fileStream);
			int hc = Packager.computeHashcode(hash);
			if (this.packagedFiles.ContainsKey(hc))
				return this.packagedFiles[hc];

			var sb = new StringBuilder();
			for (int i = 0; i < hash.Length; i++)
				sb.Append(hash[i].ToString("x2"));
			sb.Append(fileExtension);
			string packageRelativeName = sb.ToString();
			this.packagedFiles[hc] = packageRelativeName;

			// Part URIs are rooted at the package with a leading slash, e.g. "/0aff….png".
			var packagePath = new Uri(string.Format("/{0}", packageRelativeName), UriKind.Relative);
			var part = pkg.CreatePart(packagePath, "application/octet-stream", CompressionOption.Maximum);

			// Hashing read the stream to its end, so it is rewound before copying.
			fileStream.Seek(0, SeekOrigin.Begin);
			using (var dest = part.GetStream(FileMode.Create))
			{
				int count;
				do
				{
					count = fileStream.Read(this.copyBuffer, 0, this.copyBuffer.Length);
					dest.Write(this.copyBuffer, 0, count);
				} while (0 < count);
			}
			pkg.Flush();

			// Only new content reaches this line, so duplicates add nothing to ContentLength.
			this.ContentLength += fileStream.Length;

			return packageRelativeName;
		}

		private string processFileRef(Package pkg, FileInfo file)
		{
			using (var src = file.OpenRead())
			{
				return this.processFile(pkg, src, file.Extension);
			}
		}

		/// <summary>
		/// Always re-encodes as PNG and stores the result with a .png name. An 800x600 image with a
		/// 400x300 target is scaled first; a 400x300 one is only converted.
		/// </summary>
		private string processImageFileRef(Package pkg, FileInfo file, int targetWidth, int targetHeight)
		{
			Image image = Image.FromFile(file.FullName);

			if (image.Width != targetWidth || image.Height != targetHeight)
			{
				var resized = new Bitmap(image, targetWidth, targetHeight);
				image.Dispose();

				image = resized;
			}

			using (var memStream = new MemoryStream())
			{
				image.Save(memStream, ImageFormat.Png);
				image.Dispose();

				return this.processFile(pkg, memStream, ".png");
			}
		}

		/// <summary>
		/// A failing reference is recorded and the loop moves on, so one bad file does not stop
		/// packing. Successful references get their text replaced with the package-relative name
		/// that config.xml later holds.
		/// </summary>
		private void processFileRefs(Package pkg)
		{
			foreach (XmlNode fileRef in this.select("//fileRef"))
			{
				FileInfo file = null;
				try
				{
					file = new FileInfo(fileRef.InnerText);
					var targetWidthAttr = fileRef.Attributes["targetWidth"];
					var targetHeightAttr = fileRef.Attributes["targetHeight"];
					// Make the audio into an mp3.
					if (file.Extension == ".wav")
					{
						fileRef.InnerText = this.processWavFileRef(pkg, file);
					}
					else
					{
						if (file.Extension == ".gif")
						{
							this.processFileRef(pkg, file);
						}

						// Resizing needs both targetWidth and targetHeight; an int.Parse failure
						// on either is caught below as a general error.
						fileRef.InnerText = targetWidthAttr != null && targetHeightAttr != null
							? this.processImageFileRef(pkg, file, int.Parse(targetWidthAttr.Value), int.Parse(targetHeightAttr.Value))
							: this.processFileRef(pkg, file);
					}
				}
				catch (FileNotFoundException ex)
				{
					this.errors.Add(string.Format("Unable to process file: {0}.", file != null ? file.FullName : "unknown"));
				}
				catch (Exception ex)
				{
					this.errors.Add(string.Format("Unable to process file: {0}. {1}.", file != null ? file.FullName : "unknown", ex.Message));
				}
			}
		}

		/// <summary>
		/// Writes the mp3 beside the source with the extension changed, so C:\audio\intro.wav
		/// becomes C:\audio\intro.mp3, overwriting any existing file. That mp3, not the wav, is
		/// what gets packaged.
		/// </summary>
		private string processWavFileRef(Package pkg, FileInfo file)
		{
			var replacementFileName = Path.ChangeExtension(file.FullName, ".mp3");
			var replacementFileInfo = new FileInfo(replacementFileName);

			Mp3Writer writer = null;
			WaveStream reader = null;
			//  Convert wav to mp3.
			try
			{
				reader = new WaveStream(file.FullName);
				var config = new Mp3WriterConfig(reader.Format);
				writer = new Mp3Writer(new FileStream(replacementFileName, FileMode.Create), config);

				var buffer = new byte[writer.OptimalBufferSize];
				int bytesread;

				while ((bytesread = reader.Read(buffer, 0, buffer.Length)) > 0)
					writer.Write(buffer, 0, bytesread);
			}
			catch (Exception ex)
			{
				this.errors.Add("Failed to convert wav to mp3: " + ex.Message);
			}
			finally
			{
				// Closing here runs before processFileRef reopens the mp3 below, whether or not
				// conversion succeeded.
				if (writer != null)
					writer.Close();
				if (reader != null)
					reader.Close();
			}

			return this.processFileRef(pkg, replacementFileInfo);
		}

		#endregion - Private Methods -
		#region - Public Methods -

		/// <summary>
		/// Returns false without creating any file when the constructor already recorded errors.
		/// </summary>
		public bool TryPack()
		{
			if (this.errors.Count != 0)
				return false;

			FileInfo configFile = new FileInfo(this.configFilename);

			// The output file goes to the current directory, so design.xml becomes design.xml.zip
			// there.
			string outFileName = Path.Combine(Environment.CurrentDirectory, configFile.Name);
			outFileName = outFileName + ".zip";

			// If packaging is successful, a package will be returned.
			// The Length of the package stream is the package length.
			// Read from the stream when you are ready to zip it.
			PackageStream = new FileStream(outFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);

			// Disposing the package finishes writing the zip, which is why PackageLength is read
			// only after this block.
			using (var pkg = Package.Open(PackageStream, FileMode.Create))
			{
				//  Process the design's file references.
				this.processFileRefs(pkg);

				//  Write the design as config.xml
				using (var dest = pkg.CreatePart(new Uri(Uri.EscapeUriString("/config.xml"), UriKind.Relative), "text/xml", CompressionOption.Maximum).GetStream(FileMode.Create))
				{
					m_XmlDoc.Save(dest);
				}
			}

			this.PackageLength = PackageStream.Length;

			// Per-file errors do not stop packaging, but they make the result false even though
			// the zip was written.
			return this.errors.Count == 0;
		}

		/// <summary>
		/// Builds a FileInfo and looks up the size attributes for each reference without opening
		/// any file. It returns the shared errors list, which also holds constructor errors.
		/// </summary>
		public List<string> VerifyDesign()
		{
			//  verify the design's file ref errors.
			foreach (XmlNode fileRef in this.select("//fileRef"))
			{
				FileInfo file = null;
				try
				{
					file = new FileInfo(fileRef.InnerText);
					var targetWidthAttr = fileRef.Attributes["targetWidth"];
					var targetHeightAttr = fileRef.Attributes["targetHeight"];
				}
				catch (FileNotFoundException ex)
				{
					this.errors.Add(string.Format("Unable to process file: {0}.", file != null ? file.FullName : "unknown"));
				}
				catch (Exception ex)
				{
					this.errors.Add(string.Format("Unable to process file: {0}. {1}.", file != null ? file.FullName : "unknown", ex.Message));
				}
			}

			return this.errors;
		}

		/// <summary>
		/// Reads the Flipped attribute of the document's child at index 1. A missing node or
		/// attribute throws and is swallowed, and unparsable text also leaves false.
		/// </summary>
		public bool GetDisplayFlippedSetting()
        {
			bool IsFlipped = false;

			try
			{
				bool.TryParse(m_XmlDoc.ChildNodes[1].Attributes["Flipped"].Value, out IsFlipped);
			}
            catch (Exception ex)
            {
            }

			return IsFlipped;
		}

		/// <summary>
		/// Returns 0 when there is no root element, no width attribute, or a non-integer value.
		/// </summary>
		public int GetWidthSetting()
		{
			int iWidth = 0;
			XmlAttribute widthAttr = m_XmlDoc.DocumentElement != null ? m_XmlDoc.DocumentElement.Attributes["width"] : null;
			if (widthAttr != null)
				int.TryParse(widthAttr.Value, out iWidth);
			return iWidth;
		}

		public int GetHeightSetting()
		{
			int iHeight = 0;
			XmlAttribute heightAttr = m_XmlDoc.DocumentElement != null ? m_XmlDoc.DocumentElement.Attributes["height"] : null;
			if (heightAttr != null)
				int.TryParse(heightAttr.Value, out iHeight);
			return iHeight;
		}

		#endregion - Public Methods -
		#endregion - Public Members -
	}
}
