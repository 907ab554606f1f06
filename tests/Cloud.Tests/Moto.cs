using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Amazon.S3;

namespace Cloud.Tests
{
    /// <summary>moto's S3 server on 127.0.0.1; the AWS SDK finds it by its own endpoint setting, AWS_ENDPOINT_URL_S3.</summary>
    public sealed class Moto : IDisposable
    {
        private readonly Process m_process;
        public readonly string Url;
        public readonly AmazonS3Client Client;

        /// <param name="checkKeys">moto then checks every request's key against its IAM users (there are none)</param>
        public Moto(bool checkKeys = false)
        {
            int port = Ui.FreePort();
            Url = "http://127.0.0.1:" + port;
            // its log goes to /dev/null, not to pipes of ours: under Mono, pipes of a killed process read on after
            // Dispose can close a file descriptor that the next file opened has taken over
            var start = new ProcessStartInfo("bash", $"-c \"exec moto_server -H 127.0.0.1 -p {port} >/dev/null 2>&1\"") { UseShellExecute = false };
            if (checkKeys)
                start.EnvironmentVariables["INITIAL_NO_AUTH_ACTION_COUNT"] = "0";
            // exec makes bash become moto_server, so the process started here, and killed in
            // Dispose, is the server itself.
            m_process = Process.Start(start);
            // Polls up to 150 times, 100 ms apart (about 15 s), until the port accepts a
            // connection.
            for (int i = 0; i < 150; i++)
            {
                try { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, port); break; } }
                catch (SocketException) { Thread.Sleep(100); }
            }
            Use();
            // Made after Use so that it talks to this server. The region matches the tests' "Asia
            // Pacific (Sydney)".
            Client = new AmazonS3Client("testing", "testing", Amazon.RegionEndpoint.APSoutheast2);
        }

        /// <summary>Points the SDK (clients made from now on) at this server.</summary>
        public void Use() => Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_S3", Url);

        public void Dispose()
        {
            // Kill throws InvalidOperationException when the process has already exited.
            try { m_process.Kill(); m_process.WaitForExit(); } catch (InvalidOperationException) { }
            m_process.Dispose();
        }
    }
}
