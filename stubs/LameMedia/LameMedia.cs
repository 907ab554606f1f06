// Stand-in for LameMedia (a wrapper of the native lame_enc.dll MP3 encoder, not served): only the members
// LibPackaging calls. WaveStream reads the PCM samples of a .wav; Mp3Writer hands them to Debian's `lame`.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace LameMedia
{
    public class WaveFormat
    {
        public int Channels { get; set; }
        public int SamplesPerSec { get; set; }
        public int BitsPerSample { get; set; }
    }

    /// <summary>The PCM data of a RIFF/WAVE file.</summary>
    public class WaveStream : Stream
    {
        private readonly FileStream m_file;
        private readonly long m_dataStart;
        private readonly long m_dataLength;

        public WaveFormat Format { get; private set; }

        public WaveStream(string fileName)
        {
            m_file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            var reader = new BinaryReader(m_file, Encoding.ASCII);
            if (new string(reader.ReadChars(4)) != "RIFF")
                throw new InvalidDataException("Not a RIFF file: " + fileName);
            reader.ReadInt32();
            if (new string(reader.ReadChars(4)) != "WAVE")
                throw new InvalidDataException("Not a WAVE file: " + fileName);
            while (m_file.Position + 8 <= m_file.Length)
            {
                string id = new string(reader.ReadChars(4));
                int size = reader.ReadInt32();
                if (id == "fmt ")
                {
                    short tag = reader.ReadInt16();
                    if (tag != 1)
                        throw new InvalidDataException("Only PCM .wav files can be converted");
                    Format = new WaveFormat { Channels = reader.ReadInt16(), SamplesPerSec = reader.ReadInt32() };
                    reader.ReadInt32();
                    reader.ReadInt16();
                    Format.BitsPerSample = reader.ReadInt16();
                    m_file.Seek(size - 16, SeekOrigin.Current);
                }
                else if (id == "data")
                {
                    m_dataStart = m_file.Position;
                    m_dataLength = Math.Min(size, m_file.Length - m_dataStart);
                    break;
                }
                else
                {
                    m_file.Seek(size + (size & 1), SeekOrigin.Current);
                }
            }
            if (Format == null || m_dataStart == 0)
                throw new InvalidDataException("No PCM data in " + fileName);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            long left = m_dataStart + m_dataLength - m_file.Position;
            return left <= 0 ? 0 : m_file.Read(buffer, offset, (int)Math.Min(count, left));
        }

        public override void Close()
        {
            m_file.Close();
            base.Close();
        }

        public override bool CanRead => true;
        public override bool CanSeek => false;
        public override bool CanWrite => false;
        public override long Length => m_dataLength;
        public override long Position { get => m_file.Position - m_dataStart; set => throw new NotSupportedException(); }
        public override void Flush() { }
        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();
        public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
    }

    public class Mp3WriterConfig
    {
        public WaveFormat Format { get; private set; }

        public Mp3WriterConfig(WaveFormat format)
        {
            Format = format;
        }
    }

    /// <summary>Encodes the PCM written to it into MP3 on the target stream, through the `lame` program.</summary>
    public class Mp3Writer : Stream
    {
        private readonly Stream m_target;
        private readonly Process m_lame;
        private readonly Task m_copy;
        private bool m_closed;

        public int OptimalBufferSize { get { return 4096 * m_config.Format.Channels * (m_config.Format.BitsPerSample / 8); } }
        private readonly Mp3WriterConfig m_config;

        public Mp3Writer(Stream target, Mp3WriterConfig config)
        {
            m_target = target;
            m_config = config;
            string args = string.Format(CultureInfo.InvariantCulture,
                "--quiet -r -s {0} --bitwidth {1} {2} --little-endian -m {3} - -",
                config.Format.SamplesPerSec / 1000.0, config.Format.BitsPerSample,
                config.Format.BitsPerSample == 8 ? "--unsigned" : "--signed",
                config.Format.Channels == 1 ? "m" : "j");
            m_lame = Process.Start(new ProcessStartInfo("lame", args)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                CreateNoWindow = true,
            });
            m_copy = m_lame.StandardOutput.BaseStream.CopyToAsync(m_target);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            m_lame.StandardInput.BaseStream.Write(buffer, offset, count);
        }

        public override void Close()
        {
            if (!m_closed)
            {
                m_closed = true;
                m_lame.StandardInput.Close();
                m_copy.Wait();
                m_lame.WaitForExit();
                m_target.Close();
            }
            base.Close();
        }

        public override bool CanRead => false;
        public override bool CanSeek => false;
        public override bool CanWrite => true;
        public override long Length => throw new NotSupportedException();
        public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override void Flush() { }
        public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();
        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();
    }
}
