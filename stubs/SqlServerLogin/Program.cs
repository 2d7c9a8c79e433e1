// Stand-in for SQL Server, which cannot run here, as far as the database settings page uses it: a
// client's login. It speaks the login part of the TDS protocol on 127.0.0.1 and runs no queries.
// One login, sa, with the password given at start; the databases are the SQLite files <name>.db of a
// folder (the ones SqlServerStandIn.SqliteDbConfiguration opens for "Initial Catalog=<name>").
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;

namespace SqlServerLogin
{
    // Wire format (MS-TDS): a message travels in packets, each an 8-byte header (type, status with bit
    // 0x01 on the last packet, big-endian length with the header, SPID, packet number, window) and a
    // part of the message. Client PRELOGIN (0x12) -> options without encryption; client LOGIN7 (0x10) ->
    // tokens ENVCHANGE, LOGINACK, DONE, or ERROR, DONE. Answers are packets of type 0x04. Any message
    // after the login closes the connection.
    internal static class Program
    {
        private const byte PreLogin = 0x12, Login7 = 0x10, Reply = 0x04;
        private const string Login = "sa";

        private static int Main(string[] args)
        {
            int port;
            if (args.Length != 3 || !Directory.Exists(args[0]) || !int.TryParse(args[1], out port))
            {
                Console.Error.WriteLine("usage: mono SqlServerLogin.exe <database folder> <port> <sa password>");
                return 2;
            }

            var folder = Path.GetFullPath(args[0]);
            var password = args[2];
            var signals = new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) };
            var listener = new TcpListener(IPAddress.Loopback, port);
            // The site's pooled connections outlive a restart; their closed ends must not hold the port.
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            new Thread(() => Serve(listener, folder, password)) { IsBackground = true }.Start();
            Console.WriteLine("SqlServerLogin listening on 127.0.0.1:" + port + " over " + folder);

            UnixSignal.WaitAny(signals);
            listener.Stop();
            Console.WriteLine("SqlServerLogin stopped");
            return 0;
        }

        private static void Serve(TcpListener listener, string folder, string password)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // listener stopped
                }

                new Thread(() => Handle(client, folder, password)) { IsBackground = true }.Start();
            }
        }

        private static void Handle(TcpClient client, string folder, string password)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    byte type;
                    Read(stream, out type);
                    if (type != PreLogin) return;
                    Write(stream, PreLoginAnswer());

                    var login = Read(stream, out type);
                    if (type != Login7) return;
                    Write(stream, LoginAnswer(login, folder, password));

                    Read(stream, out type); // waits for the client's next message or its close
                }
                catch (Exception)
                {
                    // the client went away or sent what this stand-in does not read
                }
            }
        }

        // Options VERSION (15.0.2000), ENCRYPTION 0x02 (not supported: nothing is encrypted), INSTOPT
        // (the default instance), MARS off; each as token, big-endian offset and length, then 0xFF and the data.
        private static byte[] PreLoginAnswer()
        {
            var tokens = new byte[] { 0x00, 0x01, 0x02, 0x04 };
            var data = new[] { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[] { 0 } };
            var answer = new MemoryStream();
            var offset = tokens.Length * 5 + 1;
            for (var i = 0; i < tokens.Length; i++)
            {
                answer.Write(new[] { tokens[i], (byte)(offset >> 8), (byte)offset, (byte)0, (byte)data[i].Length }, 0, 5);
                offset += data[i].Length;
            }
            answer.WriteByte(0xFF);
            foreach (var part in data)
                answer.Write(part, 0, part.Length);
            return answer.ToArray();
        }

        // LOGIN7 starts with 36 bytes of fixed fields (packet size at 8), then little-endian offset and
        // length (in UTF-16 characters) pairs: user name at 40, password at 44, database at 68.
        private static byte[] LoginAnswer(byte[] login, string folder, string password)
        {
            var user = Field(login, 40, false);
            var database = Field(login, 68, false);
            var answer = new BinaryWriter(new MemoryStream());
            bool ok = false;
            if (user != Login || Field(login, 44, true) != password)
            {
                Error(answer, 18456, 14, "Login failed for user '" + user + "'.");
            }
            else if (database.IndexOfAny(new[] { '/', '\\' }) >= 0 || !File.Exists(Path.Combine(folder, database + ".db")))
            {
                Error(answer, 4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
            }
            else
            {
                ok = true;
                Token(answer, 0xE3, t => { t.Write((byte)1); BVarChar(t, database); BVarChar(t, "master"); });
                // SQL_Latin1_General_CP1_CI_AS: LCID 0x0409 with its flags, sort id 52; no old value.
                Token(answer, 0xE3, t => { t.Write((byte)7); t.Write(new byte[] { 5, 0x09, 0x04, 0xD0, 0x00, 0x34, 0 }); });
                // Interface T-SQL, TDS 7.4 (big-endian), program name and version.
                Token(answer, 0xAD, t => { t.Write((byte)1); t.Write(new byte[] { 0x74, 0, 0, 0x04 }); BVarChar(t, "SqlServerLogin"); t.Write(new byte[] { 15, 0, 0x07, 0xD0 }); });
                // The packet size the client asked for.
                Token(answer, 0xE3, t => { t.Write((byte)4); BVarChar(t, BitConverter.ToInt32(login, 8).ToString()); BVarChar(t, "4096"); });
            }
            // DONE: status (0x02 = error), current command, 8-byte row count.
            answer.Write((byte)0xFD);
            answer.Write((ushort)(ok ? 0 : 2));
            answer.Write((ushort)0);
            answer.Write(0L);
            return ((MemoryStream)answer.BaseStream).ToArray();
        }

        // The password's bytes are scrambled: each had its halves swapped, then XOR 0xA5.
        private static string Field(byte[] login, int at, bool scrambled)
        {
            int offset = BitConverter.ToUInt16(login, at), length = BitConverter.ToUInt16(login, at + 2) * 2;
            var bytes = new byte[length];
            Buffer.BlockCopy(login, offset, bytes, 0, length);
            if (scrambled)
                for (var i = 0; i < length; i++)
                {
                    var b = bytes[i] ^ 0xA5;
                    bytes[i] = (byte)((b << 4 | b >> 4) & 0xFF);
                }
            return Encoding.Unicode.GetString(bytes);
        }

        // ERROR: number, state, class, message (2-byte length), server and procedure names (1-byte
        // length), line number.
        private static void Error(BinaryWriter answer, int number, byte severity, string message)
        {
            Token(answer, 0xAA, t =>
            {
                t.Write(number);
                t.Write((byte)1);
                t.Write(severity);
                t.Write((ushort)message.Length);
                t.Write(Encoding.Unicode.GetBytes(message));
                BVarChar(t, "");
                BVarChar(t, "");
                t.Write(1);
            });
        }

        // A token of variable length: type, 2-byte length, body.
        private static void Token(BinaryWriter answer, byte type, Action<BinaryWriter> body)
        {
            var part = new BinaryWriter(new MemoryStream());
            body(part);
            var bytes = ((MemoryStream)part.BaseStream).ToArray();
            answer.Write(type);
            answer.Write((ushort)bytes.Length);
            answer.Write(bytes);
        }

        private static void BVarChar(BinaryWriter writer, string text)
        {
            writer.Write((byte)text.Length);
            writer.Write(Encoding.Unicode.GetBytes(text));
        }

        private static byte[] Read(Stream stream, out byte type)
        {
            var message = new MemoryStream();
            var header = new byte[8];
            do
            {
                ReadExactly(stream, header);
                type = header[0];
                var part = new byte[(header[2] << 8 | header[3]) - 8];
                ReadExactly(stream, part);
                message.Write(part, 0, part.Length);
            } while ((header[1] & 0x01) == 0);
            return message.ToArray();
        }

        private static void ReadExactly(Stream stream, byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
                if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0)
                    throw new EndOfStreamException();
        }

        // One packet: the answers stay below the smallest packet size (512 bytes).
        private static void Write(Stream stream, byte[] message)
        {
            var length = message.Length + 8;
            var packet = new byte[length];
            packet[0] = Reply;
            packet[1] = 0x01;
            packet[2] = (byte)(length >> 8);
            packet[3] = (byte)length;
            packet[6] = 1;
            Buffer.BlockCopy(message, 0, packet, 8, message.Length);
            stream.Write(packet, 0, length);
        }
    }
}
