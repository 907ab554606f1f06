/*
 * Loads XML configuration that may be stored either as plain text or encrypted with a shared
 * 128-bit Rijndael (AES) cipher. LoadEncryptedOrNot reads the whole stream and checks the first 12
 * bytes for an XML marker. It then either decrypts through the lazily created Crypto singleton or
 * parses the bytes directly. Crypto's cipher settings are built once from an embedded resource and
 * a fixed key, then reused by every Encrypt and Decrypt call.
 */
using Logging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using LibCommon;

namespace AESEncryption
{
	public class Crypto : System.IDisposable
	{
		/// <summary>
		/// Built on first read; if the resource is missing, CreateCrypto returns null, so the next
		/// read tries again. The setter replaces or clears the shared instance.
		/// </summary>
		public static Crypto Instance
		{ 
			get
			{
				if (m_instance == null)
				{
					m_instance = CreateCrypto();
				}

				return m_instance;
			}

			set
			{
				m_instance = value;
			}
		}

		private static Crypto CreateCrypto()
		{
			Crypto crypt = new Crypto
			{
				encoding = new UTF8Encoding(),
				rijndael = Rijndael.Create(),
			};

			// The embedded resource supplies the IV bytes; without it no instance is built.
			Stream file = Assembly.GetExecutingAssembly().GetManifestResourceStream("AESEncryption.onedroid.ef");

			if (file == null)
			{
				Logger.Instance.LogCritical("Encription file couldn't be loaded from resources!");
				return null;
			}

			byte[] bytes;
			using (file)
			{
				bytes = file.ReadAllBytes();
			}

			byte[] iv = new byte[16];
			// Integer division gives 6417 / 23 = 279, so the IV is bytes 279 through 294 of the
			// resource, which must be at least 295 bytes long.
			int offset = 6417;

			for (int i = 0; i < 16; i++)
			{
				iv[i] = bytes[(offset / 23) + i];
			}

			crypt.rijndael.Mode = CipherMode.ECB;
			// Zero padding can leave trailing NUL characters after decryption, which Decrypt
			// trims.
			crypt.rijndael.Padding = PaddingMode.Zeros;
			crypt.rijndael.KeySize = 128;
			crypt.rijndael.BlockSize = 128;

			crypt.rijndael.Key = Encoding.UTF8.GetBytes("KEY_PLACEHOLDER1");
			crypt.rijndael.IV = iv;

			return crypt;
		}

		public byte[] Encrypt(string valueToEncrypt)
		{
			byte[] valueByteArray = encoding.GetBytes(valueToEncrypt);

			using (ICryptoTransform encryptor = rijndael.CreateEncryptor())
			using (MemoryStream stream = new MemoryStream())
			using (CryptoStream stream2 = new CryptoStream(stream, encryptor, CryptoStreamMode.Write))
			{
				stream2.Write(valueByteArray, 0, valueByteArray.Length);
				stream2.FlushFinalBlock();
				stream.Position = 0;
				// With zero padding the output is the UTF-8 byte count rounded up to a multiple of
				// 16; for example, 20 bytes of input give 32.
				byte[] encrypted = new byte[stream.Length];
				stream.Read(encrypted, 0, encrypted.Length);
				return encrypted;
			}
		}

		public string Decrypt(byte[] encryptedValue)
		{
			using (ICryptoTransform decryptor = rijndael.CreateDecryptor())
			using (MemoryStream stream = new MemoryStream())
			using (CryptoStream stream2 = new CryptoStream(stream, decryptor, CryptoStreamMode.Write))
			{
				stream2.Write(encryptedValue, 0, encryptedValue.Length);
				stream2.FlushFinalBlock();
				stream.Position = 0;
				byte[] decryptedBytes = new byte[stream.Length];
				stream.Read(decryptedBytes, 0, decryptedBytes.Length);
				// Trimming also strips any NUL characters that the original plaintext ended with.
				return encoding.GetString(decryptedBytes).TrimEnd('\0');
			}
		}

		public void Dispose()
		{
			rijndael?.Dispose();
		}

		private Rijndael rijndael;
		private UTF8Encoding encoding;
		private static Crypto m_instance;
	}

	public class CryptoUtils
	{
		public static byte[] GetBytesFromString(string str)
		{
			// Copies raw UTF-16 code units at two bytes per char, so GetStringFromBytes, which
			// decodes UTF-8, does not reverse it.
			byte[] bytes = new byte[str.Length * sizeof(char)];
			System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
			return bytes;
		}

		public static string GetStringFromBytes(byte[] bytes)
		{
			return Encoding.UTF8.GetString(bytes);
		}

		public static bool IsEncripted(byte[] bytes)
		{
			// Input shorter than 12 bytes makes this copy throw before the try block is reached.
			var headerBytes = new byte[m_compareLength];
			System.Array.Copy(bytes, headerBytes, m_compareLength);

			try
			{
				var str = Encoding.UTF8.GetString(headerBytes, 0, m_compareLength);

				// A declaration such as <?xml puts "xml" within the first 12 bytes; XML without a
				// declaration is therefore treated as encrypted.
				if (str.Contains("xml"))
				{
					return false;
				}
			}
			catch (System.Exception)
			{
			}

			return true;
		}

		public static bool IsEncripted(FileStream stream)
		{
			var headerBytes = new byte[m_compareLength];
			// The stream is rewound afterwards so callers still read from the start; this overload
			// tests only for '<'.
			stream.Read(headerBytes, 0, m_compareLength);
			stream.Seek(0, System.IO.SeekOrigin.Begin);

			try
			{
				var str = Encoding.Default.GetString(headerBytes);

				if (str.Contains("<"))
				{
					return false;
				}
			}
			catch (System.Exception)
			{
			}
			return true;
		}

		public static void LoadEncryptedOrNot(System.IO.Stream source, XmlDocument xmlDoc)
		{
			System.Byte[] xmlContent = source.ReadAllBytes();

			if (CryptoUtils.IsEncripted(xmlContent))
			{
				try
				{
					var decryptedXmlString = AESEncryption.Crypto.Instance.Decrypt(xmlContent);
					xmlDoc.LoadXml(decryptedXmlString);
				}
				catch (System.Exception e)
				{
					// Both branches rethrow failures as a plain Exception carrying only the inner
					// message text.
					throw new System.Exception(string.Format("Unable to load configuration file. {0}", e.Message));
				}
			}
			else
			{
				try
				{
					using (var contentStream = new MemoryStream(xmlContent))
					{
						xmlDoc.Load(contentStream);
					}
				}
				catch (System.Exception e)
				{
					throw new System.Exception(string.Format("Unable to load configuration file. {0}", e.Message));
				}
			}
		}

		private static int m_compareLength = 12;
	}
}
