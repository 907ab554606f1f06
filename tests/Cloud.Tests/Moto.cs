using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Amazon.S3;

namespace Cloud.Tests
{
    /// <summary>moto's S3 on 127.0.0.1; the AWS SDK is pointed at it by its own setting, AWS_ENDPOINT_URL_S3.</summary>
    public sealed class Moto : IDisposable
    {
        private readonly Process m_process;
        public readonly AmazonS3Client Client;

        public Moto()
        {
            int port = Ui.FreePort();
            m_process = Process.Start(new ProcessStartInfo("moto_server", $"-H 127.0.0.1 -p {port}") { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            m_process.ErrorDataReceived += (s, e) => { }; m_process.BeginErrorReadLine();
            m_process.OutputDataReceived += (s, e) => { }; m_process.BeginOutputReadLine();
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_S3", $"http://127.0.0.1:{port}");
            for (int i = 0; i < 100; i++)
            {
                try { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, port); break; } }
                catch (SocketException) { Thread.Sleep(100); }
            }
            Client = new AmazonS3Client("testing", "testing", Amazon.RegionEndpoint.APSoutheast2);
        }

        public void Dispose()
        {
            try { m_process.Kill(); } catch (InvalidOperationException) { }
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_S3", null);
        }
    }
}
