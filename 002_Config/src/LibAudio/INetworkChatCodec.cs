using System;
using NAudio.Wave;

namespace LibAudio
{
	/// <summary>
	/// A codec of the audio intercom: the microphone is recorded in RecordFormat, each recorded block is
	/// encoded and sent to the displays over UDP. Shown to the user as "Name (x.xkbps)" (BitsPerSecond -1: "VBR").
	/// </summary>
	public interface INetworkChatCodec : IDisposable
	{
		string Name { get; }
		int BitsPerSecond { get; }
		WaveFormat RecordFormat { get; }
		/// <summary>False when what the codec needs (a driver, a library) is not on this machine.</summary>
		bool IsAvailable { get; }
		byte[] Encode(byte[] data, int offset, int length);
	}
}
