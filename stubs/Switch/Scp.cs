// Stand-in switch (not a real device): its SSH server on <ip>:22 (Microsoft.DevTunnels.Ssh) with
// password login to the switch's accounts, serving the SCP commands "scp -f <file>" (read) and
// "scp -t [-d] <dir>" (write; a directory "yyyyMMdd_HHmm" schedules a firmware image for that time).
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Claims;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.DevTunnels.Ssh;
using Microsoft.DevTunnels.Ssh.Events;
using Microsoft.DevTunnels.Ssh.Messages;

namespace Switch
{
    static class Scp
    {
        static readonly Lazy<Microsoft.DevTunnels.Ssh.Algorithms.IKeyPair> HostKey =
            new Lazy<Microsoft.DevTunnels.Ssh.Algorithms.IKeyPair>(() => SshAlgorithms.PublicKey.RsaWithSha256.GenerateKeyPair(2048));

        public static IDisposable Listen(Device device, IPAddress address)
        {
            var listener = new TcpListener(address, 22);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            var config = new SshSessionConfiguration(true, false, false);
            config.KeyExchangeAlgorithms.Clear();
            config.KeyExchangeAlgorithms.Add(SshAlgorithms.KeyExchange.DHGroup14Sha256);
            config.PublicKeyAlgorithms.Clear();
            config.PublicKeyAlgorithms.Add(SshAlgorithms.PublicKey.RsaWithSha256);
            Task.Run(async () =>
            {
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        client = await listener.AcceptTcpClientAsync();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    var session = new SshServerSession(config, new TraceSource("Switch"));
                    session.Credentials = new SshServerCredentials(HostKey.Value);
                    bool admin = false;
                    session.Authenticating += (s, e) =>
                    {
                        bool? login = e.AuthenticationType == SshAuthenticationType.ClientPassword ? device.Login(e.Username, e.Password) : null;
                        if (login == null) return;
                        admin = login.Value;
                        e.AuthenticationTask = Task.FromResult(new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, e.Username) }, "password")));
                    };
                    session.ChannelOpening += (s, e) =>
                    {
                        SshChannel channel = e.Channel;
                        channel.Request += (c, r) =>
                        {
                            if (r.RequestType != "exec") return;
                            string command = r.Request.ConvertTo<CommandRequestMessage>(false).Command;
                            r.IsAuthorized = true;
                            r.ResponseContinuation = _ => Task.Run(() => Serve(device, channel, command, admin));
                        };
                    };
                    _ = session.ConnectAsync(client.GetStream(), CancellationToken.None).ContinueWith(t => { });
                }
            });
            return new Stopper(listener);
        }

        class Stopper : IDisposable
        {
            readonly TcpListener listener;
            public Stopper(TcpListener listener) { this.listener = listener; }
            public void Dispose() { listener.Stop(); }
        }

        static void Serve(Device device, SshChannel channel, string command, bool admin)
        {
            Match m = Regex.Match(command, "^scp( -[a-z])* \"?([^\"]*)\"?$");
            using (var stream = new SshStream(channel))
            {
                try
                {
                    string path = m.Groups[2].Value;
                    if (!m.Success) Send(stream, "\u0001unknown command " + command + "\n");
                    else if (command.Contains(" -f "))
                    {
                        stream.ReadByte();
                        string error;
                        byte[] data = device.Read(Path.GetFileName(path), out error);
                        if (data == null)
                        {
                            Send(stream, "\u0001" + error + "\n");
                        }
                        else
                        {
                            // The mode sent is always 0644, whatever the file, where the scp
                            // source side sends the file's own permission bits.
                            Send(stream, string.Format("C0644 {0} {1}\n", data.Length, Path.GetFileName(path)));
                            stream.ReadByte();
                            stream.Write(data, 0, data.Length);
                            stream.WriteByte(0);
                            stream.ReadByte();
                        }
                    }
                    else
                    {
                        // Upload: the file header (after a time line, if any), its bytes, then the answer.
                        string dir = command.Contains(" -d ") ? path : Path.GetDirectoryName(path);
                        stream.WriteByte(0);
                        string header = ReadLine(stream);
                        // A T time line is acknowledged and then dropped, so the times it carries
                        // are never applied, unlike scp with -p, which sets them on the written
                        // file.
                        if (header.StartsWith("T"))
                        {
                            stream.WriteByte(0);
                            header = ReadLine(stream);
                        }
                        // Only one C record is taken per command before the channel closes,
                        // whereas an scp sink keeps reading records, D and E for directories among
                        // them, until the source ends.
                        string[] parts = header.Split(new[] { ' ' }, 3);
                        var data = new byte[long.Parse(parts[1])];
                        stream.WriteByte(0);
                        for (int read = 0; read < data.Length;) read += stream.Read(data, read, data.Length - read);
                        stream.ReadByte();
                        string error = admin ? device.Write(parts[2], data, string.IsNullOrEmpty(dir) || dir == "." ? null : dir) : "Permission denied";
                        if (error == null) stream.WriteByte(0);
                        else Send(stream, "\u0001" + error + "\n");
                    }
                    stream.Flush();
                }
                catch (Exception) { }
                channel.CloseAsync(0u, CancellationToken.None).Wait(5000);
            }
        }

        static void Send(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            for (int b; (b = stream.ReadByte()) > 0 && b != '\n';) line.Append((char)b);
            return line.ToString();
        }
    }
}
