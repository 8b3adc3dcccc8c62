// Stand-in for the game's server (ShooterGame\Binaries\Win64\ShooterGameServer.exe), a host program
// that is not rebuilt here. It takes the launch line of a generated "Start XXYY.bat", such as
// "Ocean?ServerX=0?ServerY=1?AltSaveDirectoryName=0001?...?QueryPort=50006?...?SeamlessIP=127.0.0.1",
// and answers the Source server queries A2S_INFO and A2S_PLAYER on its QueryPort at its SeamlessIP
// until it is ended. Its name is its AltSaveDirectoryName, and its players are the lines of
// "<AltSaveDirectoryName>.players" in its working folder, read again at each query.
using System;
using System.IO;
using System.Net;
using System.Linq;
using System.Text;
using System.Net.Sockets;

namespace ShooterGameServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            string[] launchLine = args[0].Split('?');
            var options = launchLine.Skip(1).Select(o => o.Split(new[] { '=' }, 2)).ToDictionary(o => o[0], o => o[1]);
            string name = options["AltSaveDirectoryName"];
            byte[] challenge = BitConverter.GetBytes(new Random().Next());
            using (UdpClient socket = new UdpClient(new IPEndPoint(IPAddress.Parse(options["SeamlessIP"]), Convert.ToInt32(options["QueryPort"]))))
            {
                while (true)
                {
                    IPEndPoint client = null;
                    byte[] request = socket.Receive(ref client);
                    var reply = new BinaryWriter(new MemoryStream());
                    reply.Write(-1);
                    // Every request must end with this server's challenge. One that does not is
                    // answered with the challenge.
                    if (request.Length < 9 || !request.Skip(request.Length - 4).SequenceEqual(challenge))
                    {
                        reply.Write((byte)0x41);
                        reply.Write(challenge);
                    }
                    else
                    {
                        string[] players = File.Exists(name + ".players") ? File.ReadAllLines(name + ".players") : new string[0];
                        if (request[4] == 0x54)
                        {
                            reply.Write((byte)0x49);
                            reply.Write((byte)17);
                            WriteString(reply, name);
                            WriteString(reply, launchLine[0]);
                            WriteString(reply, "ShooterGame");
                            WriteString(reply, "ShooterGame");
                            reply.Write((short)0);
                            reply.Write((byte)players.Length);
                            reply.Write(Convert.ToByte(options["MaxPlayers"]));
                            reply.Write(new byte[] { 0, (byte)'d', (byte)'l', 0, 0 });
                            WriteString(reply, "1.0");
                        }
                        else
                        {
                            reply.Write((byte)0x44);
                            reply.Write((byte)players.Length);
                            for (int i = 0; i < players.Length; i++)
                            {
                                reply.Write((byte)i);
                                WriteString(reply, players[i]);
                                reply.Write(0);
                                reply.Write(0f);
                            }
                        }
                    }
                    byte[] packet = ((MemoryStream)reply.BaseStream).ToArray();
                    socket.Send(packet, packet.Length, client);
                }
            }
        }
        /// <summary>
        /// Writes a string that ends with a zero byte
        /// </summary>
        static void WriteString(BinaryWriter writer, string value)
        {
            writer.Write(Encoding.UTF8.GetBytes(value + "\0"));
        }
    }
}
