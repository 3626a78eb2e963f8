/*
 * Carries a single request and answer between the program and the radio. Request picks TCP or a
 * serial port from the configured port, sends one frame and reads one frame back through Exchange.
 * Any exception or bad frame comes back as an empty array with Result false. ToBytes and ToTune
 * convert tuning values to and from the 30-byte data of those frames.
 */
namespace ZENTANIX.Pol.Internal
{
    using System;
    using System.IO;
    using System.IO.Ports;
    using System.Net.Sockets;

    /// <summary>
    /// The request/answer link to the radio. A frame is 0xAA, command, data length (2 bytes, little endian),
    /// the data and a checksum (the low byte of the sum of command, length and data bytes).
    /// The radio answers a frame of the same command.
    /// </summary>
    public static class RadioLink
    {
        public const byte HEAD = 0xAA;
        /// <summary>
        /// The tuning commands read, adjust and save tuning data; the 30-byte payload comes from
        /// ToBytes and is read by ToTune.
        /// </summary>
        public const byte CMD_CUSTOM_ID = 0x01, CMD_READ_PWDS = 0x02, CMD_TUNE_READ = 0x10, CMD_TUNE_ADJUST = 0x11, CMD_TUNE_SAVE = 0x12;
        public const int TIMEOUT_MS = 2000;

        /// <summary>Sends the command, returns the data of the radio's answer; er.Result false when none came back right.</summary>
        public static byte[] Request(byte cmd, byte[] data, ExecResult er)
        {
            // Result starts as false, so every failure path leaves it false; only a good answer in
            // Exchange sets it true.
            er.Result = false;
            try
            {
                string port = CPSService.RadioPort;
                int colon = port.LastIndexOf(':');
                // "host:port" selects TCP; anything else is taken as a serial port name opened at
                // 115200 baud.
                if (colon > 0)
                {
                    using (TcpClient client = new TcpClient())
                    {
                        client.Connect(port.Substring(0, colon), int.Parse(port.Substring(colon + 1)));
                        client.ReceiveTimeout = client.SendTimeout = TIMEOUT_MS;
                        return Exchange(client.GetStream(), cmd, data, er);
                    }
                }
                using (SerialPort serial = new SerialPort(port, 115200))
                {
                    serial.ReadTimeout = serial.WriteTimeout = TIMEOUT_MS;
                    serial.Open();
                    // A timeout, a closed link or a port that fails to open throws, and the catch
                    // below turns that into an empty array.
                    return Exchange(serial.BaseStream, cmd, data, er);
                }
            }
            catch (Exception ex)
            {
                er.Message = ex.Message;
                return new byte[0];
            }
        }

        /// <summary>
        /// For example, command 0x01 with data {0x05} gives AA 01 01 00 05 07, because 1+1+0+5 = 7.
        /// </summary>
        public static byte[] Frame(byte cmd, byte[] data)
        {
            byte[] frame = new byte[data.Length + 5];
            frame[0] = HEAD;
            frame[1] = cmd;
            frame[2] = (byte)data.Length;
            frame[3] = (byte)(data.Length >> 8);
            data.CopyTo(frame, 4);
            // The checksum covers bytes 1 through the last data byte, so the head byte 0xAA is not
            // summed.
            frame[frame.Length - 1] = Checksum(frame, 1, frame.Length - 2);
            return frame;
        }

        /// <summary>Reads one frame from the stream: its command and data; null when it is not a right frame.</summary>
        public static byte[] ReadFrame(Stream stream, out byte cmd)
        {
            byte[] head = ReadBytes(stream, 4);
            cmd = head[1];
            // The length is read little endian, and one more byte is read for the checksum.
            byte[] rest = ReadBytes(stream, (head[2] | head[3] << 8) + 1);
            // The sum over command and length plus the sum over the data gives the same low byte
            // as summing them all at once.
            byte sum = (byte)(Checksum(head, 1, 3) + Checksum(rest, 0, rest.Length - 1));
            // A wrong head byte or checksum gives null, which Exchange reports as a bad answer.
            if (head[0] != HEAD || sum != rest[rest.Length - 1]) return null;
            byte[] data = new byte[rest.Length - 1];
            Array.Copy(rest, data, data.Length);
            return data;
        }

        public static byte[] ToBytes(STune tune)
        {
            // Layout: byte 0 is the high point and byte 1 the low point; bytes 2-15 hold 7 high
            // powers and bytes 16-29 hold 7 low powers, 2 bytes each in machine byte order.
            byte[] bytes = new byte[30];
            bytes[0] = tune.HiFreqPoint;
            bytes[1] = tune.LoFreqPoint;
            for (int i = 0; i < 7; i++)
            {
                // HiPowers and LoPowers must have at least 7 items.
                BitConverter.GetBytes(tune.HiPowers[i]).CopyTo(bytes, 2 + 2 * i);
                BitConverter.GetBytes(tune.LoPowers[i]).CopyTo(bytes, 16 + 2 * i);
            }
            return bytes;
        }

        public static STune ToTune(byte[] bytes)
        {
            // bytes must be at least 30 long to read every power.
            STune tune = new STune { HiFreqPoint = bytes[0], LoFreqPoint = bytes[1], HiPowers = new ushort[7], LoPowers = new ushort[7] };
            for (int i = 0; i < 7; i++)
            {
                tune.HiPowers[i] = BitConverter.ToUInt16(bytes, 2 + 2 * i);
                tune.LoPowers[i] = BitConverter.ToUInt16(bytes, 16 + 2 * i);
            }
            return tune;
        }

        private static byte[] Exchange(Stream stream, byte cmd, byte[] data, ExecResult er)
        {
            byte[] frame = Frame(cmd, data);
            stream.Write(frame, 0, frame.Length);
            byte answerCmd;
            byte[] answer = ReadFrame(stream, out answerCmd);
            // An answer is taken only when it carries the same command that was sent.
            if (answer == null || answerCmd != cmd)
            {
                er.Message = "Bad answer from the radio.";
                return new byte[0];
            }
            er.Result = true;
            return answer;
        }

        private static byte[] ReadBytes(Stream stream, int count)
        {
            byte[] bytes = new byte[count];
            for (int read = 0; read < count; )
            {
                // Read can return fewer bytes than asked, so the loop keeps reading until count
                // bytes have arrived.
                int n = stream.Read(bytes, read, count - read);
                // A read of 0 means the other end closed, so this throws instead of looping
                // forever.
                if (n <= 0) throw new EndOfStreamException("The radio closed the link.");
                read += n;
            }
            return bytes;
        }

        private static byte Checksum(byte[] bytes, int start, int count)
        {
            int sum = 0;
            for (int i = start; i < start + count; i++) sum += bytes[i];
            // Only the low byte of the sum is kept, e.g. 0x1F0 becomes 0xF0.
            return (byte)sum;
        }
    }
}
