/*
 * Extracts an OPC package. It reads the config.xml part into the shared document and copies each
 * part named by a fileRef element into the target directory. It then points that element at the
 * extracted path and writes the document, encrypted, into the target under the package name
 * without its extension.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Xml;
using AESEncryption;

namespace LibPackaging
{
	sealed class UnpackingPackageHandler : PackageHandler
	{
		private void processFileRefs(Package pkg, DirectoryInfo destination)
		{
			string basePath = Path.GetFullPath(destination.FullName);
			// The trailing separator stops a sibling such as C:\out2 from passing the prefix test
			// for the base C:\out.
			string basePrefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) || basePath.EndsWith(Path.AltDirectorySeparatorChar.ToString())
				? basePath
				: basePath + Path.DirectorySeparatorChar;

			foreach (XmlNode fileRef in this.Select("//fileRef"))
			{
				//  FIle extraction.
				string extractedFile = Path.GetFullPath(Path.Combine(basePath, fileRef.InnerText));
				// Rejects entries that resolve outside the target. For example, "..\x.dat" under
				// C:\out gives C:\x.dat.
				if (!extractedFile.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase))
				{
					throw new PackagingException(string.Format("Error extracting file: {0}.", fileRef.InnerText));
				}
				try
				{
					using (var src = pkg.GetPart(this.MkUri(fileRef.InnerText)).GetStream(FileMode.Open, FileAccess.Read))
					using (var dest = File.Create(extractedFile))
					{
						CopyStream(src, dest);
					}
				}
				catch (Exception ex)
				{
					throw new PackagingException(new[] { string.Format("Error extracting file: {0}.", fileRef.InnerText), ex.Message });
				}

				// The rewritten absolute path is what the saved config will hold.
				fileRef.InnerText = extractedFile;
			}
		}

		protected override string UnpackInternal(FileInfo packagedConfig, DirectoryInfo target)
		{
			// Example: "design.pkg" yields an output file named "design" in target, with no
			// extension.
			string configFileName = Path.GetFileNameWithoutExtension(packagedConfig.Name);
			try
			{
				// Look for the design's zip file.
				using (var p = packagedConfig.OpenRead())
				using (var pkg = Package.Open(p, FileMode.Open, FileAccess.Read))
				{
					var targetPart = MkUri("config.xml");
					// Check for config.xml.
					if (!pkg.PartExists(targetPart))
					{
						throw new PackagingException("Invalid package.");
					}

					using (var s = pkg.GetPart(targetPart).GetStream(FileMode.Open, FileAccess.Read))
					{
						LoadConfigInternal(s);
					}

					// Must follow the load, since processFileRefs queries and edits m_xmlDoc.
					processFileRefs(pkg, target);

					configFileName = Path.Combine(target.FullName, configFileName);
					using (var dest = File.Create(configFileName))
					{
						string str = m_xmlDoc.OuterXml;
						var encrypted = Crypto.Instance.Encrypt(str);
						dest.Write(encrypted, 0, encrypted.Length);
					}
				}
			}
			catch (UnauthorizedAccessException ex)
			{
				// These handlers come before IOException because DirectoryNotFoundException
				// derives from it. A PackagingException thrown inside the try passes through
				// unwrapped.
				throw new PackagingException(ex.Message);
			}
			catch (DirectoryNotFoundException ex)
			{
				throw new PackagingException(ex.Message);
			}
			catch (IOException ex)
			{
				throw new PackagingException(ex.Message);
			}

			return configFileName;
		}
	}
}
