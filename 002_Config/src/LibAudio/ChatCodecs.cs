/*
 * Codecs that do not depend on ACM. G.722 is encoded in managed code through NAudio, PCM is passed
 * through unchanged, and the Speex classes report themselves unavailable and throw from Encode.
 * The G.722 encoder keeps its state across calls, so consecutive blocks of one stream must go
 * through the same instance, in order.
 */
using System;
using NAudio.Codecs;
using NAudio.Wave;

namespace LibAudio
{
	/// <summary>G.722 wide-band speech at 64 kbps, done in managed code (NAudio's G722Codec).</summary>
	public class G722ChatCodec : INetworkChatCodec
	{
		private const int Bitrate = 64000;
		private readonly G722Codec m_codec = new G722Codec();
		/// <summary>
		/// The encoder state carries over from one Encode call to the next; a new instance restarts
		/// from an empty state.
		/// </summary>
		private readonly G722CodecState m_encoderState = new G722CodecState(Bitrate, G722Flags.None);

		public string Name { get { return "G.722 16kHz"; } }
		public int BitsPerSecond { get { return Bitrate; } }
		public WaveFormat RecordFormat { get; } = new WaveFormat(16000, 16, 1);
		public bool IsAvailable { get { return true; } }

		public byte[] Encode(byte[] data, int offset, int length)
		{
			// An odd trailing byte is dropped: a length of 321 gives 160 samples, so 320 bytes are
			// copied.
			short[] samples = new short[length / 2];
			Buffer.BlockCopy(data, offset, samples, 0, samples.Length * 2);
			// 8 bits for every 2 samples at 64 kbps
			byte[] encoded = new byte[samples.Length / 2];
			// Example: 320 samples need a 160-byte buffer. The encoder returns the count it
			// actually wrote, and Array.Resize trims the buffer to that count.
			int encodedLength = m_codec.Encode(m_encoderState, encoded, samples, samples.Length);
			Array.Resize(ref encoded, encodedLength);
			return encoded;
		}

		public void Dispose()
		{
		}
	}

	/// <summary>16-bit PCM as recorded, 8 kHz mono.</summary>
	public class UncompressedPcmChatCodec : INetworkChatCodec
	{
		public string Name { get { return "PCM 8kHz 16 bit uncompressed"; } }
		/// <summary>
		/// Example: 8000 samples per second at 2 bytes each is 16000 bytes per second, which gives
		/// 128000.
		/// </summary>
		public int BitsPerSecond { get { return RecordFormat.AverageBytesPerSecond * 8; } }
		public WaveFormat RecordFormat { get; } = new WaveFormat(8000, 16, 1);
		public bool IsAvailable { get { return true; } }

		public byte[] Encode(byte[] data, int offset, int length)
		{
			// Returns a new array, so the caller may reuse its own buffer once this returns.
			byte[] encoded = new byte[length];
			Buffer.BlockCopy(data, offset, encoded, 0, length);
			return encoded;
		}

		public void Dispose()
		{
		}
	}

	/// <summary>
	/// Speex (variable bit rate) needs the NSpeex library, which no package registry here serves: these codecs
	/// report themselves unavailable.
	/// </summary>
	public abstract class SpeexChatCodec : INetworkChatCodec
	{
		protected SpeexChatCodec(string name, int sampleRate)
		{
			Name = name;
			RecordFormat = new WaveFormat(sampleRate, 16, 1);
		}

		public string Name { get; private set; }
		public int BitsPerSecond { get { return -1; } }
		public WaveFormat RecordFormat { get; private set; }
		public bool IsAvailable { get { return false; } }

		public byte[] Encode(byte[] data, int offset, int length)
		{
			// Callers have to check IsAvailable before calling Encode; every Speex instance throws
			// here.
			throw new NotSupportedException(Name + ": the Speex library (NSpeex) is not available.");
		}

		public void Dispose()
		{
		}
	}

	public class NarrowBandSpeexCodec : SpeexChatCodec
	{
		public NarrowBandSpeexCodec() : base("Speex Narrow Band", 8000) { }
	}

	public class WideBandSpeexCodec : SpeexChatCodec
	{
		public WideBandSpeexCodec() : base("Speex Wide Band (16kHz)", 16000) { }
	}

	public class UltraWideBandSpeexCodec : SpeexChatCodec
	{
		public UltraWideBandSpeexCodec() : base("Speex Ultra Wide Band (32kHz)", 32000) { }
	}
}
