// Stand-in for the QueryMaster library, which no package registry here serves. It holds only the
// members that AtlasServerController calls, written from those calls, and it does the real work:
// the Source server queries A2S_INFO and A2S_PLAYER over UDP, with the challenge exchange.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Net.Sockets;
using System.Collections.Generic;

namespace QueryMaster
{
    /// <summary>
    /// The engine whose query protocol a server speaks
    /// </summary>
    public enum EngineType
    {
        Source
    }
}

namespace QueryMaster.GameServer
{
    /// <summary>
    /// Creates the server objects that send the queries
    /// </summary>
    public static class ServerQuery
    {
        /// <summary>
        /// Returns a server that queries endPoint. Each packet is sent up to attempts times, and each
        /// receive waits up to receiveTimeout ms. This replacement speaks only the Source reply
        /// format, and it always throws when no answer has come after the last attempt, so the two
        /// flags change nothing.
        /// </summary>
        public static Server GetServerInstance(EngineType type, IPEndPoint endPoint, bool legacyFormat, int sendTimeout, int receiveTimeout, int attempts, bool quiet)
        {
            return new Server(endPoint, sendTimeout, receiveTimeout, attempts);
        }
    }
    /// <summary>
    /// The answer to A2S_INFO
    /// </summary>
    public class ServerInfo
    {
        public string Address { get; internal set; }
        public string Name { get; internal set; }
    }
    /// <summary>
    /// One player of the answer to A2S_PLAYER
    /// </summary>
    public class PlayerInfo
    {
        public string Name { get; internal set; }
    }
    /// <summary>
    /// One game server, queried over UDP
    /// </summary>
    public class Server
    {
        private const byte ChallengeReply = 0x41;
        private readonly IPEndPoint endPoint;
        private readonly int sendTimeout, receiveTimeout, attempts;

        internal Server(IPEndPoint endPoint, int sendTimeout, int receiveTimeout, int attempts)
        {
            this.endPoint = endPoint;
            this.sendTimeout = sendTimeout;
            this.receiveTimeout = receiveTimeout;
            this.attempts = attempts;
        }
        /// <summary>
        /// Sends A2S_INFO and reads the server name from the reply. callback, when given, also gets
        /// the result.
        /// </summary>
        public ServerInfo GetInfo(Action<ServerInfo> callback)
        {
            BinaryReader reply = Query(0x54, Encoding.ASCII.GetBytes("Source Engine Query\0"), new byte[0], 0x49);
            // The protocol byte comes before the name.
            reply.ReadByte();
            ServerInfo info = new ServerInfo { Address = endPoint.ToString(), Name = ReadString(reply) };
            callback?.Invoke(info);
            return info;
        }
        /// <summary>
        /// Sends A2S_PLAYER and reads the player names from the reply. callback, when given, also
        /// gets the result.
        /// </summary>
        public List<PlayerInfo> GetPlayers(Action<List<PlayerInfo>> callback)
        {
            BinaryReader reply = Query(0x55, new byte[0], new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, 0x44);
            var players = new List<PlayerInfo>();
            int count = reply.ReadByte();
            for (int i = 0; i < count; i++)
            {
                // Each player is an index byte, the name, an int32 score and a float32 of seconds
                // connected.
                reply.ReadByte();
                players.Add(new PlayerInfo { Name = ReadString(reply) });
                reply.ReadInt32();
                reply.ReadSingle();
            }
            callback?.Invoke(players);
            return players;
        }
        /// <summary>
        /// Sends a request and returns its reply after the type byte. A challenge reply makes the
        /// request go again with the challenge in place of the one it had.
        /// </summary>
        private BinaryReader Query(byte type, byte[] payload, byte[] challenge, byte replyType)
        {
            using (UdpClient client = new UdpClient())
            {
                client.Client.SendTimeout = sendTimeout;
                client.Client.ReceiveTimeout = receiveTimeout;
                byte[] reply = Exchange(client, type, payload, challenge);
                if (reply.Length >= 9 && reply[4] == ChallengeReply)
                {
                    byte[] serverChallenge = new byte[4];
                    Array.Copy(reply, 5, serverChallenge, 0, 4);
                    reply = Exchange(client, type, payload, serverChallenge);
                }
                if (reply.Length < 5 || BitConverter.ToInt32(reply, 0) != -1 || reply[4] != replyType)
                {
                    throw new InvalidDataException("Unexpected reply from " + endPoint);
                }
                return new BinaryReader(new MemoryStream(reply, 5, reply.Length - 5), Encoding.UTF8);
            }
        }
        /// <summary>
        /// Sends one single-packet message and waits for the answer, up to attempts times. The last
        /// failure is thrown.
        /// </summary>
        private byte[] Exchange(UdpClient client, byte type, byte[] payload, byte[] challenge)
        {
            var request = new MemoryStream();
            request.Write(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, type }, 0, 5);
            request.Write(payload, 0, payload.Length);
            request.Write(challenge, 0, challenge.Length);
            byte[] packet = request.ToArray();
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    client.Send(packet, packet.Length, endPoint);
                    IPEndPoint from = null;
                    return client.Receive(ref from);
                }
                catch (SocketException) when (attempt < attempts)
                {
                }
            }
        }
        /// <summary>
        /// Reads a string that ends with a zero byte
        /// </summary>
        private static string ReadString(BinaryReader reader)
        {
            var bytes = new List<byte>();
            for (byte b = reader.ReadByte(); b != 0; b = reader.ReadByte())
            {
                bytes.Add(b);
            }
            return Encoding.UTF8.GetString(bytes.ToArray());
        }
    }
}
