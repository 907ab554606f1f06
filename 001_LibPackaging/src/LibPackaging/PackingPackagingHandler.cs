/*
 * Implements PackInternal for the PackageHandler base. It loads the config through LoadConfig,
 * stores every fileRef target under its SHA-1-based name using Packager's wav-to-mp3 and PNG
 * resizing rules, and rewrites each reference to the stored name. Unlike Packager, it throws a
 * PackagingException carrying all collected messages before config.xml is written. The config size
 * plus each newly stored file's size is returned through the out parameter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Security.Cryptography;
using System.Text;

namespace LibPackaging
{
	/// <summary>
	/// Packs a design configuration and the files it references into a <see cref="Package"/>.
	/// </summary>
	sealed class PackingPackagingHandler : PackageHandler
	{
		public PackingPackagingHandler()
		{
			this.packagedFiles = new Dictionary<int, string>();
		}

		/// <summary>
		/// Maps the hash code of a file's SHA-1 to its part name, so identical content is stored
		/// once.
		/// </summary>
		private readonly Dictionary<int, string> packagedFiles;

		/// <summary>
		/// An instance field, so it keeps accumulating if PackInternal runs again on the same
		/// object.
		/// </summary>
		private long contentLength;

		private readonly Lazy<SHA1> sha1 = new Lazy<SHA1>(SHA1.Create);

		/// <summary>
		/// Failures are collected per reference instead of thrown, so one pass reports every
		/// failure.
		/// </summary>
		private readonly Lazy<ICollection<string>> errors = new Lazy<ICollection<string>>(() => new List<string>());

		/// <summary>
		/// Rewinds because the MemoryStream from image saving is positioned at its end.
		/// </summary>
		private byte[] computeFileHash(Stream file)
		{
			file.Seek(0, SeekOrigin.Begin);
			return sha1.Value.ComputeHash(file);
		}

		/// <summary>
		/// Uses the same folding as Packager: FNV-1a over the digest bytes with wrapping overflow,
		/// followed by shift-add and shift-xor mixing.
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
		/// Returns the earlier name when the hash code is already known. Otherwise it names the
		/// part with 40 lowercase hex digits plus the extension and copies the stream in.
		/// </summary>
		private string processFile(Package pkg, Stream fileStream, string fileExtension)
		{
			byte[] hash = this.computeFileHash(fileStream);
			int hc = computeHashcode(hash);
			if (this.packagedFiles.ContainsKey(hc))
				return this.packagedFiles[hc];

			var sb = new StringBuilder();
			for (int i = 0; i < hash.Length; i++)
				sb.Append(hash[i].ToString("x2"));
			sb.Append(fileExtension);
			string packageRelativeName = sb.ToString();
			this.packagedFiles[hc] = packageRelativeName;

			var packagePath = this.MkUri(packageRelativeName);
			var part = pkg.CreatePart(packagePath, "application/octet-stream", CompressionOption.Maximum);

			// Hashing left the stream at its end, so it is rewound before copying.
			fileStream.Seek(0, SeekOrigin.Begin);
			using (var dest = part.GetStream(FileMode.Create))
			{
				this.CopyStream(fileStream, dest);
			}

			// Only new content reaches this line, so duplicates are not counted.
			this.contentLength += fileStream.Length;
			return packageRelativeName;
		}

		private string processImageFileRef(Package pkg, FileInfo file, int targetWidth, int targetHeight)
		{
			System.Drawing.Image image = System.Drawing.Image.FromFile(file.FullName);

			if (image.Width != targetWidth || image.Height != targetHeight)
			{
				var resized = new System.Drawing.Bitmap(image, targetWidth, targetHeight);
				image.Dispose();

				image = resized;
			}

			using (var memStream = new MemoryStream())
			{
				image.Save(memStream, System.Drawing.Imaging.ImageFormat.Png);
				image.Dispose();

				return this.processFile(pkg, memStream, ".png");
			}
		}

		private string processFileRef(Package pkg, FileInfo file)
		{
			using (var src = file.OpenRead())
			{
				return this.processFile(pkg, src, file.Extension);
			}
		}

		/// <summary>
		/// A failing reference is recorded and skipped; successful ones have their text replaced by
		/// the stored name.
		/// </summary>
		private void processFileRefs(Package pkg)
		{
			FileInfo file = null;
			foreach (var fileRef in Select("//fileRef"))
			{
				try
				{
					file = new FileInfo(fileRef.InnerText);
					var targetWidthAttr = fileRef.Attributes["targetWidth"];
					var targetHeightAttr = fileRef.Attributes["targetHeight"];
					// Make the audio/wav into an mp3.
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

						fileRef.InnerText = targetWidthAttr != null && targetHeightAttr != null
							? this.processImageFileRef(pkg, file, int.Parse(targetWidthAttr.Value), int.Parse(targetHeightAttr.Value))
							: this.processFileRef(pkg, file);
					}
				}
				catch (FileNotFoundException )
				{
					this.errors.Value.Add(string.Format("File not found: {0}.", file.FullName));
				}
				catch (Exception ex)
				{
					this.errors.Value.Add(string.Format("Unable to process file: {0}. {1}.", file != null ? file.FullName : "unknown", ex.Message));
				}
			}
		}

		private string processWavFileRef(Package pkg, FileInfo file)
		{
			// Writes the mp3 beside the wav and then packages the mp3. A conversion error is
			// recorded, but the mp3 path is still processed.
			var replacementFileName = Path.ChangeExtension(file.FullName, ".mp3");
			var replacementFileInfo = new FileInfo(replacementFileName);

			LameMedia.Mp3Writer writer = null;
			LameMedia.WaveStream reader = null;
			//  Convert wav to mp3.
			try
			{
				reader = new LameMedia.WaveStream(file.FullName);
				var config = new LameMedia.Mp3WriterConfig(reader.Format);
				writer = new LameMedia.Mp3Writer(new FileStream(replacementFileName, FileMode.Create), config);

				var buffer = new byte[writer.OptimalBufferSize];
				int bytesread;

				while ((bytesread = reader.Read(buffer, 0, buffer.Length)) > 0)
					writer.Write(buffer, 0, bytesread);
			}
			catch (Exception ex)
			{
				this.errors.Value.Add("Failed to convert wav to mp3: " + ex.Message);
			}
			finally
			{
				if (writer != null)
					writer.Close();
				if (reader != null)
					reader.Close();
			}

			return this.processFileRef(pkg, replacementFileInfo);
		}

		/// <summary>
		/// Access, directory and I/O failures while reading the config are rethrown as
		/// PackagingException with the same message.
		/// </summary>
		protected override void PackInternal(FileInfo config, Stream target, out long contentLengthParam)
		{
			try
			{
				using (var configStream = config.OpenRead())
				{
					LoadConfig(configStream);
				}
			}
			catch (UnauthorizedAccessException ex)
			{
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

			contentLength += config.Length;
			using (var pkg = Package.Open(target, FileMode.Create))
			{
				processFileRefs(pkg);

				// Checked before config.xml is written, so a failed run throws with every message
				// and the package is closed without config.xml.
				if (this.errors.Value.Count != 0)
				{
					throw new PackagingException(this.errors.Value);
				}

				// Written after processFileRefs, so the saved config holds the rewritten names.
				using (var packedCofnig = pkg.CreatePart(MkUri("config.xml"), "text/xml", CompressionOption.Maximum).GetStream(FileMode.Create))
				{
					m_xmlDoc.Save(packedCofnig);
				}
			}

			contentLengthParam = contentLength;
		}
	}
}
