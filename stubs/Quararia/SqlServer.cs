// Stand-in for SQL Server's named instance localhost\QUARARIA, over the same SQLite store as the
// pages: the SQL Server Resolution Protocol on UDP 1434, and TDS 7.4 on TCP 1433, loopback only. It
// takes a login without checking it, negotiates no TLS, and runs what SqlClient sends for a
// parameterised command (sp_executesql) on SQLite, answering with the rows affected or an error.
// No result sets.
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

static class SqlServer
{
    const string InstanceName = "QUARARIA";
    const int TdsPort = 1433;
    const int PacketSize = 4096;

    public static void Start()
    {
        foreach (IPAddress address in new[] { IPAddress.Loopback, IPAddress.IPv6Loopback })
        {
            var listener = new TcpListener(address, TdsPort);
            listener.Start();
            _ = Task.Run(() => Accept(listener));
            var udp = new UdpClient(new IPEndPoint(address, 1434));
            _ = Task.Run(() => Resolve(udp));
        }
    }

    /// <summary>Answers a request for this instance's port (0x04, the instance name, 0x00).</summary>
    static async Task Resolve(UdpClient udp)
    {
        byte[] answer = Encoding.ASCII.GetBytes("ServerName;" + Dns.GetHostName() + ";InstanceName;" + InstanceName
            + ";IsClustered;No;Version;16.0.1000.6;tcp;" + TdsPort + ";;");
        byte[] reply = [0x05, (byte)answer.Length, (byte)(answer.Length >> 8), .. answer];
        while (true)
        {
            UdpReceiveResult request = await udp.ReceiveAsync();
            byte[] data = request.Buffer;
            if (data.Length > 2 && data[0] == 0x04
                && Encoding.ASCII.GetString(data, 1, data.Length - 2).Equals(InstanceName, StringComparison.OrdinalIgnoreCase))
            {
                await udp.SendAsync(reply, request.RemoteEndPoint);
            }
        }
    }

    static async Task Accept(TcpListener listener)
    {
        while (true)
        {
            TcpClient client = await listener.AcceptTcpClientAsync();
            _ = Task.Run(() => Serve(client));
        }
    }

    static void Serve(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            try
            {
                while (true)
                {
                    (byte type, byte[] message) = ReadMessage(stream);
                    byte[] reply = type switch
                    {
                        0x12 => PreLogin(),
                        0x10 => Login(message),
                        0x03 => Rpc(message),
                        _ => Failure("Message type " + type + " is not supported by the SQL Server stand-in"),
                    };
                    WriteMessage(stream, reply);
                }
            }
            catch (EndOfStreamException)
            {
                // The client closed the connection.
            }
        }
    }

    /// <summary>A whole message: the packets' data up to the one marked end of message.</summary>
    static (byte Type, byte[] Data) ReadMessage(Stream stream)
    {
        var data = new MemoryStream();
        byte[] header = new byte[8];
        while (true)
        {
            stream.ReadExactly(header);
            byte[] packet = new byte[((header[2] << 8) | header[3]) - 8];
            stream.ReadExactly(packet);
            data.Write(packet);
            if ((header[1] & 0x01) != 0)
            {
                return (header[0], data.ToArray());
            }
        }
    }

    static void WriteMessage(Stream stream, byte[] data)
    {
        byte packetId = 1;
        for (int offset = 0; offset == 0 || offset < data.Length; offset += PacketSize - 8)
        {
            int length = Math.Min(PacketSize - 8, data.Length - offset);
            bool last = offset + length >= data.Length;
            byte[] header = [0x04, (byte)(last ? 0x01 : 0x00), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packetId++, 0];
            stream.Write(header);
            stream.Write(data, offset, length);
        }
    }

    /// <summary>VERSION and ENCRYPTION (not supported, so no TLS is negotiated).</summary>
    static byte[] PreLogin() => [0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 16, 0, 0x03, 0xE8, 0, 0, 0x02];

    static byte[] Login(byte[] login)
    {
        // LOGIN7 keeps the database name's offset and length at bytes 68 and 70.
        string database = Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, 68), BitConverter.ToUInt16(login, 70) * 2);
        var tokens = new Tokens();
        tokens.EnvChange(1, BVarChar(database), BVarChar("master"));
        tokens.EnvChange(7, [5, 0x09, 0x04, 0xD0, 0x00, 0x34], [0]);
        tokens.EnvChange(4, BVarChar(PacketSize.ToString()), BVarChar(PacketSize.ToString()));
        tokens.Token(0xAD, [1, 0x74, 0x00, 0x00, 0x04, .. BVarChar("QUARARIA SQL Server stand-in"), 16, 0, 0x03, 0xE8]);
        tokens.Done(0xFD, 0, 0);
        return tokens.ToArray();
    }

    /// <summary>sp_executesql: the statement, its parameter declarations, then the named parameters.</summary>
    static byte[] Rpc(byte[] rpc)
    {
        var reader = new BinaryReader(new MemoryStream(rpc), Encoding.Unicode);
        reader.BaseStream.Position = reader.ReadUInt32(); // past ALL_HEADERS
        ushort nameLength = reader.ReadUInt16();
        if (nameLength != 0xFFFF)
        {
            return Failure("Procedure " + new string(reader.ReadChars(nameLength)) + " is not supported by the SQL Server stand-in");
        }
        reader.ReadUInt32(); // procedure id (sp_executesql) and option flags
        var values = new List<(string Name, object Value)>();
        while (reader.BaseStream.Position < rpc.Length)
        {
            string name = new string(reader.ReadChars(reader.ReadByte()));
            reader.ReadByte(); // status flags
            byte type = reader.ReadByte();
            if (type != 0xE7)
            {
                return Failure("Parameter type " + type + " is not supported by the SQL Server stand-in");
            }
            ushort maxLength = reader.ReadUInt16();
            reader.ReadBytes(5); // collation
            values.Add((name, maxLength == 0xFFFF ? ReadPlp(reader) : ReadShortValue(reader)));
        }
        try
        {
            int count = Store.Execute((string)values[0].Value, values.Skip(2).ToArray());
            var tokens = new Tokens();
            tokens.Done(0xFF, 0x10, count);
            tokens.Write([0x79, 0, 0, 0, 0]); // RETURNSTATUS 0
            tokens.Done(0xFE, 0, 0);
            return tokens.ToArray();
        }
        catch (SqliteException e)
        {
            return Failure(e.Message);
        }
    }

    static string ReadShortValue(BinaryReader reader)
    {
        ushort length = reader.ReadUInt16();
        return length == 0xFFFF ? null : Encoding.Unicode.GetString(reader.ReadBytes(length));
    }

    /// <summary>A partially length-prefixed value: a total length, then chunks up to one of length 0.</summary>
    static string ReadPlp(BinaryReader reader)
    {
        if (reader.ReadUInt64() == ulong.MaxValue)
        {
            return null;
        }
        var value = new MemoryStream();
        for (uint chunk = reader.ReadUInt32(); chunk > 0; chunk = reader.ReadUInt32())
        {
            value.Write(reader.ReadBytes((int)chunk));
        }
        return Encoding.Unicode.GetString(value.ToArray());
    }

    /// <summary>An ERROR token, which SqlClient throws as SqlException, and the end of the request.</summary>
    static byte[] Failure(string message)
    {
        byte[] text = Encoding.Unicode.GetBytes(message);
        var tokens = new Tokens();
        tokens.Token(0xAA, [.. BitConverter.GetBytes(50000), 1, 16, .. BitConverter.GetBytes((ushort)message.Length), .. text,
            .. BVarChar(InstanceName), .. BVarChar(""), .. BitConverter.GetBytes(1)]);
        tokens.Done(0xFD, 0x02, 0);
        return tokens.ToArray();
    }

    static byte[] BVarChar(string value) => [(byte)value.Length, .. Encoding.Unicode.GetBytes(value)];

    class Tokens : MemoryStream
    {
        /// <summary>A token with a two-byte length.</summary>
        public void Token(byte type, byte[] data)
        {
            WriteByte(type);
            Write(BitConverter.GetBytes((ushort)data.Length));
            Write(data);
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue) => Token(0xE3, [type, .. newValue, .. oldValue]);

        /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF) with status and row count.</summary>
        public void Done(byte type, ushort status, long rowCount)
        {
            WriteByte(type);
            Write(BitConverter.GetBytes(status));
            Write(BitConverter.GetBytes((ushort)0));
            Write(BitConverter.GetBytes(rowCount));
        }
    }
}
