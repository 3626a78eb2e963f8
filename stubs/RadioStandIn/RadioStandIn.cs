// A stand-in for the GT-10 radio. The radio is a device and is not rebuilt here; this console
// program plays the radio's side of the link for the commands the power-tuning screen sends
// (custom ID, passwords, tune read, tune adjust, tune save), using RadioLink's frame code.
namespace RadioStandIn
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using ZENTANIX.Pol;
    using ZENTANIX.Pol.Internal;

    public static class StandIn
    {
        private const int TABLE_LENGTH = 30;
        private static readonly object Gate = new object();
        private static byte[] saved = RadioLink.ToBytes(new STune
        {
            HiFreqPoint = 0,
            LoFreqPoint = 0,
            HiPowers = new ushort[] { 200, 210, 220, 230, 240, 250, 260 },
            LoPowers = new ushort[] { 100, 105, 110, 115, 120, 125, 130 },
        });
        private static byte[] live = (byte[])saved.Clone();

        /// <summary>Listens on 127.0.0.1 at the port (0: any free port) and serves connections one after another.</summary>
        public static TcpListener Start(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread thread = new Thread(() => Serve(listener)) { IsBackground = true };
            thread.Start();
            return listener;
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 0;
            TcpListener listener = Start(port);
            Console.WriteLine("GT-10 radio stand-in listening on " + listener.LocalEndpoint);
            Thread.Sleep(Timeout.Infinite);
        }

        private static void Serve(TcpListener listener)
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; } // the listener was stopped
                try
                {
                    using (client)
                    {
                        NetworkStream stream = client.GetStream();
                        while (true)
                        {
                            byte cmd;
                            byte[] data = RadioLink.ReadFrame(stream, out cmd);
                            byte[] answer = data == null ? null : Answer(cmd, data);
                            if (answer == null) break; // bad frame or unknown command: no answer, close
                            byte[] frame = RadioLink.Frame(cmd, answer);
                            stream.Write(frame, 0, frame.Length);
                        }
                    }
                }
                catch (IOException) { } // the program closed the link
                catch (SocketException) { }
            }
        }

        /// <summary>The data of the answer to a command; null when the command gets no answer.</summary>
        private static byte[] Answer(byte cmd, byte[] data)
        {
            lock (Gate)
            {
                switch (cmd)
                {
                    case RadioLink.CMD_CUSTOM_ID:
                        return Encoding.ASCII.GetBytes("WELVELIA368");
                    case RadioLink.CMD_READ_PWDS:
                        return Encoding.ASCII.GetBytes("000000000000");
                    case RadioLink.CMD_TUNE_READ:
                        return RadioLink.ToBytes(RadioLink.ToTune(saved));
                    case RadioLink.CMD_TUNE_ADJUST:
                        if (data.Length != TABLE_LENGTH + 2) return null;
                        live = Table(data); // data[30] is the level, data[31] isExit
                        return new byte[0];
                    case RadioLink.CMD_TUNE_SAVE:
                        if (data.Length != TABLE_LENGTH) return null;
                        saved = Table(data);
                        return new byte[0];
                    default:
                        return null;
                }
            }
        }

        private static byte[] Table(byte[] data)
        {
            byte[] table = new byte[TABLE_LENGTH];
            Array.Copy(data, table, TABLE_LENGTH);
            return table;
        }
    }
}
