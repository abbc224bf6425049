// Part of the directory stand-ins: one LDAPv3 simple bind over a plain TCP connection, encoded
// in BER. Mono's Novell.Directory.Ldap is not used, since its reader thread ends the process when
// a connection is closed while it reads.
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace System.DirectoryServices
{
    internal static class SimpleBind
    {
        /// <summary>
        /// Binds as the DN with the password, in the LDAP version given, and returns the server's result code, 0 on success.
        /// An unreachable server throws SocketException, a broken reply IOException.
        /// </summary>
        public static int Result(string server, int port, int version, string dn, string password)
        {
            using (TcpClient client = new TcpClient(server, port))
            {
                NetworkStream stream = client.GetStream();
                byte[] bind = Tlv(0x60, Tlv(0x02, new byte[] { (byte)version }), Tlv(0x04, Encoding.UTF8.GetBytes(dn)), Tlv(0x80, Encoding.UTF8.GetBytes(password)));
                byte[] request = Tlv(0x30, Tlv(0x02, new byte[] { 1 }), bind);
                stream.Write(request, 0, request.Length);

                MemoryStream reply = new MemoryStream(Value(stream));
                Value(reply); // the message ID
                int resultCode = 0;
                foreach (byte octet in Value(new MemoryStream(Value(reply))))
                    resultCode = (resultCode << 8) | octet;

                byte[] unbind = Tlv(0x30, Tlv(0x02, new byte[] { 2 }), new byte[] { 0x42, 0 });
                stream.Write(unbind, 0, unbind.Length);
                return resultCode;
            }
        }

        private static byte[] Tlv(byte tag, params byte[][] parts)
        {
            List<byte> value = new List<byte>();
            foreach (byte[] part in parts)
                value.AddRange(part);
            List<byte> bytes = new List<byte> { tag };
            if (value.Count < 0x80)
                bytes.Add((byte)value.Count);
            else
                bytes.AddRange(new byte[] { 0x82, (byte)(value.Count >> 8), (byte)value.Count });
            bytes.AddRange(value);
            return bytes.ToArray();
        }

        // Reads one element and returns its contents.
        private static byte[] Value(Stream stream)
        {
            ReadByte(stream); // the tag
            int length = ReadByte(stream);
            if (length > 0x80)
            {
                int octets = length & 0x7f;
                length = 0;
                for (int i = 0; i < octets; i++)
                    length = (length << 8) | ReadByte(stream);
            }
            byte[] value = new byte[length];
            for (int i = 0; i < length; i++)
                value[i] = (byte)ReadByte(stream);
            return value;
        }

        private static int ReadByte(Stream stream)
        {
            int value = stream.ReadByte();
            if (value < 0)
                throw new IOException("The LDAP server closed the connection.");
            return value;
        }
    }
}
