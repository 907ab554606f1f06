/*
 * Base for handlers that load an XML configuration into a shared XmlDocument and move files into
 * or out of an OPC package. Static Pack and Unpack each build a concrete handler and call its
 * virtual PackInternal or UnpackInternal, whose base versions only throw. A load must run first to
 * set m_xmlDoc, which SelectSingle, Select and LoadEncryptedOrNot then use. CopyStream reuses one
 * lazily allocated 8 KB buffer per handler instance.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Reflection;
using System.Text;
using System.Xml;
using LibCommon;

namespace LibPackaging
{
	public abstract class PackageHandler
	{
		const int COPY_BUFFER_SIZE = 8192;

		protected byte[] CopyBuffer {
			get { return copyBuffer.Value; }
		}

		protected XmlDocument m_xmlDoc { get; private set; }

		/// <summary>
		/// Created on the first CopyStream call and kept for the handler's lifetime, so repeated
		/// copies allocate no new buffer.
		/// </summary>
		private readonly Lazy<byte[]> copyBuffer = new Lazy<byte[]>(() => new byte[COPY_BUFFER_SIZE]);

		static Stream getManifestResourceStream(string name)
		{
			// Note1:  There is no difference between calling Assembly.GetExecutingAssembly()
			//			and Assembly.GetManifestResourceStream(Type, name).  Out of paranoia I've
			//			decided to use the var GetAssembly()...

			// Note2:  When referring to the resource, the namespace and directory are known as a whole.

			var assembly = Assembly.GetAssembly(typeof(PackageHandler));
			return assembly.GetManifestResourceStream(typeof(PackageHandler), name);
		}

		protected void LoadConfig(Stream source)
		{
			var settings = new XmlReaderSettings();

			// Load the design.
			m_xmlDoc = new XmlDocument();

			// LoadEncryptedOrNot fills m_xmlDoc, so m_xmlDoc has to be assigned first.
			LoadEncryptedOrNot(source, m_xmlDoc);
		}

		protected void LoadConfigInternal(Stream source)
		{
			var settings = new XmlReaderSettings();

			// Load the design.
			m_xmlDoc = new XmlDocument();

			try
			{
				m_xmlDoc.Load(source);
			}
			catch (Exception ex)
			{
				// Any load failure, from malformed XML to a read error, is rewrapped with only the
				// inner message kept.
				throw new PackagingException(string.Format("Unable to load configuration file. {0}", ex.Message));
			}
		}

		protected XmlNode SelectSingle(string xpath)
		{
			return m_xmlDoc.SelectSingleNode(xpath);
		}

		protected IEnumerable<XmlNode> Select(string xpath)
		{
			var nodes = m_xmlDoc.SelectNodes(xpath);
			if (nodes == null)
				yield break;
			foreach (XmlNode node in nodes)
				yield return node;
		}

		protected Uri MkUri(string filename)
		{
			// Example: "img/a b.png" becomes the relative part URI "/img/a%20b.png".
			return new Uri(Uri.EscapeUriString(string.Format("/{0}", filename)), UriKind.Relative);
		}

		protected void CopyStream(Stream src, Stream target)
		{
			int count;
			do
			{
				count = src.Read(CopyBuffer, 0, CopyBuffer.Length);
				// The final pass reads 0 bytes and writes nothing, and the loop ends once Read
				// returns 0 at the end of src.
				target.Write(CopyBuffer, 0, count);
			} while (0 < count);
		}

		public static void Pack(FileInfo config, Stream target, out long contentLength)
		{
			var handler = new PackingPackagingHandler();
			handler.PackInternal(config, target, out contentLength);
		}

		protected virtual void PackInternal(FileInfo config, Stream target, out long contentLength)
		{
			throw new PackagingException("Invalid operation.");
		}

		public static string Unpack(FileInfo packagedConfig, DirectoryInfo target)
		{
			var handler = new UnpackingPackageHandler();
			return handler.UnpackInternal(packagedConfig, target);
		}

		protected virtual string UnpackInternal(FileInfo packagedConfig, DirectoryInfo target)
		{
			throw new PackagingException("Invalid operation.");
		}

		public void LoadEncryptedOrNot(Stream source, XmlDocument xmlDoc)
		{
			var SourceAsArray = source.ReadAllBytes();

			// Input that is not encrypted is decoded as UTF-8. Both branches load into m_xmlDoc,
			// which must already be set before this call.
			if (AESEncryption.CryptoUtils.IsEncripted(SourceAsArray))
			{
				try
				{
					var decriptedStr = AESEncryption.Crypto.Instance.Decrypt(SourceAsArray);
					m_xmlDoc.LoadXml(decriptedStr);
				}
				catch (Exception ex)
				{
					throw new PackagingException(string.Format("Unable to load configuration file. {0}", ex.Message));
				}
			}
			else
			{
				try
				{
					string strText = Encoding.UTF8.GetString(SourceAsArray, 0, SourceAsArray.Length);
					m_xmlDoc.LoadXml(strText);
				}
				catch (Exception ex)
				{
					throw new PackagingException(string.Format("Unable to load configuration file. {0}", ex.Message));
				}

			}
		}

	}
}
