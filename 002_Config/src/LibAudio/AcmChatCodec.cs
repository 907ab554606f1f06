/*
 * Encodes recorded PCM through a Windows ACM driver using NAudio's AcmStream. Each subclass
 * supplies only a name and two formats: 8 kHz, 16-bit mono input, and A-law, mu-law, GSM 6.10 or
 * ADPCM output. IsAvailable tests once whether a stream can be opened and caches the answer.
 * Encode opens one stream on first use and keeps it until Dispose. Bytes the driver did not
 * convert stay at the front of the stream's source buffer and are encoded with the next block.
 */
using System;
using NAudio.Wave;
using NAudio.Wave.Compression;

namespace LibAudio
{
	/// <summary>
	/// A codec done by a Windows ACM driver (msacm32): available where the driver for its format is installed.
	/// Block codecs convert whole blocks only; the rest of a recorded block waits for the next one.
	/// </summary>
	public abstract class AcmChatCodec : INetworkChatCodec
	{
		private readonly WaveFormat m_encodeFormat;
		private AcmStream m_encodeStream;
		/// <summary>
		/// The number of unconverted source bytes left at the start of SourceBuffer after the last
		/// Convert.
		/// </summary>
		private int m_pending;
		/// <summary>
		/// Stays null until IsAvailable is first read, then holds the cached result.
		/// </summary>
		private bool? m_isAvailable;

		protected AcmChatCodec(WaveFormat recordFormat, WaveFormat encodeFormat)
		{
			RecordFormat = recordFormat;
			m_encodeFormat = encodeFormat;
		}

		public abstract string Name { get; }

		public int BitsPerSecond
		{
			// For example, A-law at 8000 Hz mono averages 8000 bytes per second, which gives
			// 64000.
			get { return m_encodeFormat.AverageBytesPerSecond * 8; }
		}

		public WaveFormat RecordFormat { get; private set; }

		public bool IsAvailable
		{
			get
			{
				if (m_isAvailable == null)
				{
					try
					{
						// The stream is opened only to find out whether it can be, and it is
						// disposed at once.
						using (new AcmStream(RecordFormat, m_encodeFormat))
						{
						}
						m_isAvailable = true;
					}
					catch (Exception)
					{
						// no ACM here (not Windows), or no driver for this format
						m_isAvailable = false;
					}
				}
				return m_isAvailable.Value;
			}
		}

		public byte[] Encode(byte[] data, int offset, int length)
		{
			if (m_encodeStream == null)
			{
				m_encodeStream = new AcmStream(RecordFormat, m_encodeFormat);
			}
			// New data goes after the pending bytes. The pending count plus length must fit in
			// SourceBuffer, or BlockCopy throws.
			Buffer.BlockCopy(data, offset, m_encodeStream.SourceBuffer, m_pending, length);
			int sourceBytes = m_pending + length;
			int sourceBytesConverted;
			// Example: with 0 pending, 1000 bytes passed in and 960 converted, m_pending becomes
			// 40, and the next line moves those 40 bytes to the front of the buffer.
			int converted = m_encodeStream.Convert(sourceBytes, out sourceBytesConverted);
			m_pending = sourceBytes - sourceBytesConverted;
			Buffer.BlockCopy(m_encodeStream.SourceBuffer, sourceBytesConverted, m_encodeStream.SourceBuffer, 0, m_pending);
			// Copies the output out of DestBuffer, because the next Convert overwrites it.
			byte[] encoded = new byte[converted];
			Buffer.BlockCopy(m_encodeStream.DestBuffer, 0, encoded, 0, converted);
			return encoded;
		}

		public void Dispose()
		{
			if (m_encodeStream != null)
			{
				m_encodeStream.Dispose();
				m_encodeStream = null;
			}
		}
	}

	public class AcmALawChatCodec : AcmChatCodec
	{
		public AcmALawChatCodec() : base(new WaveFormat(8000, 16, 1), WaveFormat.CreateALawFormat(8000, 1)) { }
		public override string Name { get { return "ACM G.711 a-law"; } }
	}

	public class AcmMuLawChatCodec : AcmChatCodec
	{
		public AcmMuLawChatCodec() : base(new WaveFormat(8000, 16, 1), WaveFormat.CreateMuLawFormat(8000, 1)) { }
		public override string Name { get { return "ACM G.711 mu-law"; } }
	}

	public class Gsm610ChatCodec : AcmChatCodec
	{
		public Gsm610ChatCodec() : base(new WaveFormat(8000, 16, 1), new Gsm610WaveFormat()) { }
		public override string Name { get { return "GSM 6.10"; } }
	}

	public class MicrosoftAdpcmChatCodec : AcmChatCodec
	{
		public MicrosoftAdpcmChatCodec() : base(new WaveFormat(8000, 16, 1), new AdpcmWaveFormat(8000, 1)) { }
		public override string Name { get { return "Microsoft ADPCM"; } }
	}
}
