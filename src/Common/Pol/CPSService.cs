namespace ZENTANIX.Pol
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Text;
    using ZENTANIX.Dal;
    using ZENTANIX.Pol.Internal;

    /// <summary>The power table of the radio: 7 frequency points, each with a high and a low power value.</summary>
    public struct STune
    {
        public byte HiFreqPoint, LoFreqPoint;
        public ushort[] HiPowers, LoPowers;
    }

    /// <summary>The program's services: radio data files and the commands sent to the radio.</summary>
    public class CPSService
    {
        public static readonly CPSService Service = new CPSService();

        /// <summary>Where the radio is: a serial port (COM1 ...) or host:port, from the setting RadioPort.</summary>
        public static string RadioPort = ConfigurationManager.AppSettings["RadioPort"] ?? "COM1";

        /// <summary>Reads a radio data file of the program into the radio.</summary>
        public ExecResult LoadRadioDataFromFile(ref SRadio radio, ref string path)
        {
            ExecResult er = new ExecResult();
            // Callers build paths with '\\'; this turns them into the platform separator, and the
            // caller's own path is updated through ref.
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            try
            {
                using (FileStream fs = File.OpenRead(path))
                {
                    // radio is assigned only after a successful read and cast, so on any failure
                    // it keeps the caller's value, er.Result is not set to true and er.Message
                    // holds the error.
                    radio = (SRadio)new BinaryFormatter { Binder = new RadioDataBinder() }.Deserialize(fs);
                }
                er.Result = true;
            }
            catch (Exception ex)
            {
                er.Message = ex.Message;
            }
            return er;
        }

        public string ReadCustomID(ExecResult er)
        {
            byte[] answer = RadioLink.Request(RadioLink.CMD_CUSTOM_ID, new byte[0], er);
            // A failed request gives an empty string rather than the bytes of the answer.
            return er.Result ? Encoding.ASCII.GetString(answer) : "";
        }

        public STune ARCP_TuneRead(ExecResult er)
        {
            byte[] answer = RadioLink.Request(RadioLink.CMD_TUNE_READ, new byte[0], er);
            // On failure the returned STune is the default one, whose power arrays are null.
            return er.Result ? RadioLink.ToTune(answer) : new STune();
        }

        /// <summary>Sets the radio's live power of the level (1 high, 0 low) to the table's value.</summary>
        public ExecResult ARCP_Adjust(STune tune, int level, int isExit)
        {
            ExecResult er = new ExecResult();
            byte[] table = RadioLink.ToBytes(tune);
            // The payload is the tune bytes followed by level and isExit, one byte each: for an
            // N-byte table, level sits at N and isExit at N+1.
            byte[] data = new byte[table.Length + 2];
            table.CopyTo(data, 0);
            data[table.Length] = (byte)level;
            data[table.Length + 1] = (byte)isExit;
            RadioLink.Request(RadioLink.CMD_TUNE_ADJUST, data, er);
            return er;
        }

        public ExecResult ARCP_SaveTune(STune tune)
        {
            ExecResult er = new ExecResult();
            RadioLink.Request(RadioLink.CMD_TUNE_SAVE, RadioLink.ToBytes(tune), er);
            return er;
        }

        /// <summary>A radio data file holds the radio's own data types (ZENTANIX.Dal) and no other object.</summary>
        private sealed class RadioDataBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // assemblyName is ignored. The type must be in SRadio's assembly and exactly in
                // its namespace, or a SerializationException ends the load.
                Type type = typeof(SRadio).Assembly.GetType(typeName);
                if (type == null || type.Namespace != typeof(SRadio).Namespace) throw new SerializationException(typeName);
                return type;
            }
        }
    }
}

namespace ZENTANIX.Pol.CpsCore
{
    using ZENTANIX.Pol.Internal;

    public enum CPS_TYPE { GT10 }

    public static class CPS
    {
        /// <summary>Reads the radio's read and write passwords (6 ASCII digits each).</summary>
        public static byte[] ReadPwds(ExecResult er, CPS_TYPE type)
        {
            // The radio type goes as a one-byte payload; GT10 is 0.
            return RadioLink.Request(RadioLink.CMD_READ_PWDS, new byte[] { (byte)type }, er);
        }
    }
}
