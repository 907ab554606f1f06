// Stand-in for an Android "1Droid" display: its adb daemon (adbd) on TCP 5555 of the player's address, the
// device side of the adb protocol as far as Debian's adb uses it for "adb connect", "adb install" (push to
// /data/local/tmp by the sync service, then "pm install"), "adb uninstall" ("pm uninstall") and the shell
// commands of the Installer's scripts; the Controller's Hard Start/Stop/Reboot ("shell monkey -p APP ...", "shell am
// force-stop APP", "reboot"): the app is the package installed last; stopped (or while rebooting) the player answers
// nothing but adb, as the app's ports are then closed. No authentication (adb over the network left open, as on the displays);
// shell protocol v2, so that exit codes reach adb. The display's files are under FOLDER/fs; the installed
// packages are listed in FOLDER/packages.txt, and the last one installed is the app whose version the display
// reports (its Basic settings). See Player.cs.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Player
{
    public partial class Player
    {
        const uint A_CNXN = 0x4e584e43, A_OPEN = 0x4e45504f, A_OKAY = 0x59414b4f, A_CLSE = 0x45534c43, A_WRTE = 0x45545257;
        const uint A_VERSION = 0x01000001;
        const string PLAYER_APP = "Player-1.0";     // the version reported while no APK is installed

        class AdbStream
        {
            public uint Local, Remote;
            public bool Sync, Waiting, Closing;
            public readonly Queue<byte[]> Out = new Queue<byte[]>();
            public byte[] In = new byte[0];
            public string SendPath;
            public MemoryStream SendData;
        }

        string PackagesFile
        {
            get { return Path.Combine(m_folder, "packages.txt"); }
        }

        // Called with locker held.
        string ApkVersion
        {
            get
            {
                List<string[]> installed = packages();
                return installed.Count > 0 ? installed[installed.Count - 1][2] : PLAYER_APP;
            }
        }

        // installed packages, oldest first: name, versionCode, versionName
        List<string[]> packages()
        {
            if (!File.Exists(PackagesFile)) return new List<string[]>();
            return File.ReadAllLines(PackagesFile).Where(l => l.Length > 0).Select(l => l.Split(new[] { '\t' }, 3)).ToList();
        }

        string devicePath(string path)
        {
            return Path.Combine(m_folder, "fs", path.TrimStart('/'));
        }

        void onAdb(BinaryReader reader, BinaryWriter writer)
        {
            Dictionary<uint, AdbStream> streams = new Dictionary<uint, AdbStream>();
            uint nextId = 1, maxData = 4096;
            while (true)
            {
                uint command = reader.ReadUInt32(), arg0 = reader.ReadUInt32(), arg1 = reader.ReadUInt32(), length = reader.ReadUInt32();
                // The checksum and the magic are read and not checked, while adbd rejects a packet
                // whose magic is not its command with all bits inverted.
                reader.ReadUInt32();    // checksum
                reader.ReadUInt32();    // magic
                byte[] data = reader.ReadBytes((int)length);
                AdbStream s;
                streams.TryGetValue(arg1, out s);
                switch (command)
                {
                    case A_CNXN:
                        maxData = Math.Min(arg1, 256 * 1024);
                        adbSend(writer, A_CNXN, A_VERSION, maxData, Encoding.ASCII.GetBytes(
                            "device::ro.product.name=onedroid;ro.product.model=" + m_name + ";ro.product.device=player;features=shell_v2"));
                        break;
                    case A_OPEN:
                        string service = Encoding.UTF8.GetString(data).TrimEnd('\0');
                        s = new AdbStream { Local = nextId++, Remote = arg0 };
                        if (service == "sync:")
                        {
                            s.Sync = true;
                        }
                        else if (service.StartsWith("shell"))
                        {
                            int colon = service.IndexOf(':');
                            bool v2 = service.Substring(0, colon).Split(',').Contains("v2");
                            byte[] output = runShell(service.Substring(colon + 1), v2);
                            for (int i = 0; i < output.Length; i += (int)maxData)
                            {
                                s.Out.Enqueue(output.Skip(i).Take((int)maxData).ToArray());
                            }
                            s.Closing = true;
                        }
                        else if (service.StartsWith("reboot:"))
                        {
                            adbSend(writer, A_OKAY, s.Local, s.Remote, null);
                            adbSend(writer, A_CLSE, s.Local, s.Remote, null);
                            reboot();
                            return;
                        }
                        else
                        {
                            adbSend(writer, A_CLSE, 0, arg0, null);
                            break;
                        }
                        streams[s.Local] = s;
                        adbSend(writer, A_OKAY, s.Local, s.Remote, null);
                        pump(writer, streams, s);
                        break;
                    case A_OKAY:
                        if (s == null) break;
                        s.Waiting = false;
                        pump(writer, streams, s);
                        break;
                    case A_WRTE:
                        if (s == null) break;
                        adbSend(writer, A_OKAY, s.Local, s.Remote, null);
                        // Data on a shell stream is acknowledged and then dropped, because the
                        // command already ran to its end when the stream opened; adbd passes such
                        // data to the running shell as its input.
                        if (s.Sync)
                        {
                            sync(s, data);
                            pump(writer, streams, s);
                        }
                        break;
                    case A_CLSE:
                        if (s != null) streams.Remove(s.Local);
                        break;
                }
            }
        }

        static void adbSend(BinaryWriter writer, uint command, uint arg0, uint arg1, byte[] data)
        {
            data = data ?? new byte[0];
            uint check = 0;
            foreach (byte b in data) check += b;
            foreach (uint field in new[] { command, arg0, arg1, (uint)data.Length, check, command ^ 0xffffffff })
            {
                writer.Write(field);
            }
            writer.Write(data);
            writer.Flush();
        }

        // One packet at a time: the next one after the host's OKAY; the stream is closed when all is sent.
        static void pump(BinaryWriter writer, Dictionary<uint, AdbStream> streams, AdbStream s)
        {
            if (s.Waiting) return;
            if (s.Out.Count > 0)
            {
                adbSend(writer, A_WRTE, s.Local, s.Remote, s.Out.Dequeue());
                s.Waiting = true;
            }
            else if (s.Closing)
            {
                adbSend(writer, A_CLSE, s.Local, s.Remote, null);
                streams.Remove(s.Local);
            }
        }

        // ---- the sync service: STAT, SEND (DATA ... DONE), QUIT ----

        void sync(AdbStream s, byte[] data)
        {
            s.In = concat(s.In, data);
            while (s.In.Length >= 8)
            {
                string id = Encoding.ASCII.GetString(s.In, 0, 4);
                int size = id == "DONE" ? 8 : 8 + BitConverter.ToInt32(s.In, 4);
                if (s.In.Length < size) return;
                byte[] body = s.In.Skip(8).Take(size - 8).ToArray();
                s.In = s.In.Skip(size).ToArray();
                switch (id)
                {
                    case "STAT":
                        FileInfo file = new FileInfo(devicePath(Encoding.UTF8.GetString(body)));
                        bool dir = Directory.Exists(file.FullName);
                        uint mode = dir ? 0x41EDu : file.Exists ? 0x81A4u : 0;
                        uint length = file.Exists ? (uint)file.Length : 0;
                        uint time = mode == 0 ? 0 : (uint)new DateTimeOffset(file.LastWriteTimeUtc).ToUnixTimeSeconds();
                        s.Out.Enqueue(concat(Encoding.ASCII.GetBytes("STAT"), BitConverter.GetBytes(mode), BitConverter.GetBytes(length), BitConverter.GetBytes(time)));
                        break;
                    case "SEND":
                        string pathMode = Encoding.UTF8.GetString(body);
                        s.SendPath = pathMode.Substring(0, pathMode.LastIndexOf(','));
                        s.SendData = new MemoryStream();
                        break;
                    case "DATA":
                        s.SendData.Write(body, 0, body.Length);
                        break;
                    case "DONE":
                        // The time that DONE carries and the mode cut off the SEND path are not
                        // applied, so the file gets the time it was written here and the host's
                        // default rights; adbd sets both on the file.
                        string target = devicePath(s.SendPath);
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        File.WriteAllBytes(target, s.SendData.ToArray());
                        locked(() => log(INFO, "adb: received " + s.SendPath + " (" + s.SendData.Length + " bytes)"));
                        s.Out.Enqueue(concat(Encoding.ASCII.GetBytes("OKAY"), BitConverter.GetBytes(0)));
                        break;
                    case "QUIT":
                        s.Closing = true;
                        break;
                    // adbd also serves LIST, RECV and the newer stat requests, but here any
                    // request other than STAT, SEND, DATA, DONE and QUIT gets FAIL.
                    default:
                        byte[] message = Encoding.ASCII.GetBytes("unsupported sync request " + id);
                        s.Out.Enqueue(concat(Encoding.ASCII.GetBytes("FAIL"), BitConverter.GetBytes(message.Length), message));
                        break;
                }
            }
        }

        // the display goes down (the adb connection with it) and is back with the app running a few seconds later
        void reboot()
        {
            locked(() => { m_stopped = true; log(WARN, "Rebooting"); });
            startThread(() =>
            {
                Thread.Sleep(5000);
                locked(() => { m_stopped = false; log(INFO, "Booted: " + m_name); });
            });
        }

        // ---- the shell: pm install/uninstall/list packages, rm, am force-stop, monkey ----

        byte[] runShell(string commandLine, bool v2)
        {
            StringBuilder stdout = new StringBuilder(), stderr = new StringBuilder();
            int exit;
            List<string> args = shellWords(commandLine);
            if (args.Count == 0)
            {
                exit = 0;
            }
            else if (args[0] == "pm")
            {
                lock (locker)
                {
                    exit = pm(args, stdout);
                }
            }
            else if (args[0] == "rm")
            {
                // Options are skipped, directories are left alone, and a missing file is not an
                // error, so the exit code is always 0. On Android, rm reports a missing path
                // unless -f is given and refuses a directory without -r.
                foreach (string path in args.Skip(1).Where(a => !a.StartsWith("-")))
                {
                    if (File.Exists(devicePath(path))) File.Delete(devicePath(path));
                }
                exit = 0;
            }
            else if (args[0] == "am" && args.Count == 3 && args[1] == "force-stop")
            {
                lock (locker)
                {
                    if (isApp(args[2]))
                    {
                        m_stopped = true;
                        log(WARN, "App stopped: " + args[2]);
                    }
                }
                exit = 0;
            }
            else if (args[0] == "monkey")
            {
                int p = args.IndexOf("-p");
                string package = p > 0 && p + 1 < args.Count ? args[p + 1] : null;
                lock (locker)
                {
                    if (package != null && packages().Any(i => i[0] == package))
                    {
                        if (isApp(package) && m_stopped)
                        {
                            m_stopped = false;
                            log(INFO, "App started: " + package);
                        }
                        // No events are injected: only the stopped flag of the last-installed app
                        // changes, and the output is fixed whatever count or other options are
                        // given.
                        stdout.Append("Events injected: 1\n");
                        exit = 0;
                    }
                    else
                    {
                        stderr.Append("** No activities found to run, monkey aborted.\n");
                        exit = 251;
                    }
                }
            }
            else
            {
                stderr.Append("/system/bin/sh: " + args[0] + ": inaccessible or not found\n");
                exit = 127;
            }
            byte[] o = Encoding.UTF8.GetBytes(stdout.ToString()), e = Encoding.UTF8.GetBytes(stderr.ToString());
            if (!v2) return concat(o, e);
            return concat(new byte[] { 1 }, BitConverter.GetBytes(o.Length), o, new byte[] { 2 }, BitConverter.GetBytes(e.Length), e,
                          new byte[] { 3 }, BitConverter.GetBytes(1), new byte[] { (byte)exit });
        }

        // Called with locker held.
        bool isApp(string package)
        {
            List<string[]> installed = packages();
            return installed.Count > 0 && installed[installed.Count - 1][0] == package;
        }

        // Called with locker held.
        int pm(List<string> args, StringBuilder stdout)
        {
            string verb = args.Count > 1 ? args[1] : "";
            List<string> options = args.Skip(2).Where(a => a.StartsWith("-")).ToList();
            string target = args.Skip(2).LastOrDefault(a => !a.StartsWith("-"));
            List<string[]> installed = packages();
            string[] old;
            switch (verb)
            {
                case "install":
                    string[] apk = target == null ? null : badging(devicePath(target));
                    if (apk == null) return failure(stdout, "INSTALL_PARSE_FAILED_NOT_APK: Failed to parse " + target);
                    old = installed.FirstOrDefault(p => p[0] == apk[0]);
                    if (old != null && !options.Contains("-r"))
                        return failure(stdout, "INSTALL_FAILED_ALREADY_EXISTS: Attempt to re-install " + apk[0] + " without first uninstalling.");
                    if (old != null && versionCode(apk) < versionCode(old) && !options.Contains("-d"))
                        return failure(stdout, "INSTALL_FAILED_VERSION_DOWNGRADE");
                    installed.Remove(old);
                    installed.Add(apk);
                    log(INFO, "Installed " + apk[0] + " " + apk[2] + " (" + apk[1] + ")");
                    break;
                case "uninstall":
                    old = installed.FirstOrDefault(p => p[0] == target);
                    if (old == null) return failure(stdout, "DELETE_FAILED_INTERNAL_ERROR");
                    installed.Remove(old);
                    log(INFO, "Uninstalled " + target);
                    break;
                case "list":
                    // Any word after list, such as a filter, is ignored, and only the packages in
                    // packages.txt are listed, without the system packages that pm lists on a
                    // device.
                    foreach (string[] p in installed) stdout.Append("package:" + p[0] + "\n");
                    return 0;
                default:
                    stdout.Append("pm: unknown command '" + verb + "'\n");
                    return 1;
            }
            File.WriteAllLines(PackagesFile, installed.Select(p => string.Join("\t", p)));
            stdout.Append("Success\n");
            return 0;
        }

        static int failure(StringBuilder stdout, string reason)
        {
            stdout.Append("Failure [" + reason + "]\n");
            return 1;
        }

        static long versionCode(string[] package)
        {
            long code;
            return long.TryParse(package[1], out code) ? code : 0;
        }

        // name, versionCode, versionName of an APK, as Debian's aapt reads them; null when it is no APK
        static string[] badging(string file)
        {
            if (!File.Exists(file)) return null;
            ProcessStartInfo info = new ProcessStartInfo("aapt", "dump badging \"" + file + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            string output;
            using (Process process = Process.Start(info))
            {
                output = process.StandardOutput.ReadToEnd();
                process.StandardError.ReadToEnd();
                process.WaitForExit();
            }
            Match m = Regex.Match(output, @"^package: name='([^']*)' versionCode='([^']*)' versionName='([^']*)'", RegexOptions.Multiline);
            return m.Success ? new[] { m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value } : null;
        }

        // the words of a shell command line: '...' and "..." quoting, \ escapes
        static List<string> shellWords(string line)
        {
            List<string> words = new List<string>();
            StringBuilder word = null;
            char quote = '\0';
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quote == '\0' && char.IsWhiteSpace(c))
                {
                    if (word != null) words.Add(word.ToString());
                    word = null;
                    continue;
                }
                word = word ?? new StringBuilder();
                if (c == quote) quote = '\0';
                else if (quote == '\0' && (c == '\'' || c == '"')) quote = c;
                else if (c == '\\' && quote != '\'' && i + 1 < line.Length) word.Append(line[++i]);
                else word.Append(c);
            }
            if (word != null) words.Add(word.ToString());
            return words;
        }
    }
}
