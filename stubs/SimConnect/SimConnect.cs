// Stand-in for the simulator's managed SimConnect assembly (Microsoft.FlightSimulator.SimConnect)
// and for the flight simulator behind it, with the names SimConnectDynamic binds by reflection.
//
// The simulator's state is the text file named in the environment variable
// SIMCONNECT_STANDIN_FILE, one "SIMULATION VARIABLE = value" a line in the units the client asks
// for, e.g.
//   PLANE PITCH DEGREES = 5
//   PLANE BANK DEGREES = -10
//   PLANE HEADING DEGREES TRUE = 90
//   ROTATION VELOCITY BODY X = 0
//   ROTATION VELOCITY BODY Y = 0
//   ROTATION VELOCITY BODY Z = 0
// A variable that is not in the file reads 0. No variable or no file: no simulator, so the
// constructor and ReceiveMessage throw a COMException, as the real ones do when the simulator is
// not running. Each ReceiveMessage is one simulator frame: the file is read again and every
// requested definition is sent through OnRecvSimobjectData as its registered struct.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace Microsoft.FlightSimulator.SimConnect
{
    public enum SIMCONNECT_DATATYPE
    {
        FLOAT64 = 4,
    }

    public enum SIMCONNECT_PERIOD
    {
        SIM_FRAME = 3,
    }

    public enum SIMCONNECT_DATA_REQUEST_FLAG
    {
        DEFAULT = 0,
    }

    public class SIMCONNECT_RECV_SIMOBJECT_DATA
    {
        public object[] dwData;
    }

    public delegate void RecvSimobjectDataEventHandler(SimConnect sender, SIMCONNECT_RECV_SIMOBJECT_DATA data);

    public class SimConnect : IDisposable
    {
        public const string FileVariable = "SIMCONNECT_STANDIN_FILE";

        public const uint SIMCONNECT_OBJECT_ID_USER = 0;

        const int E_FAIL = unchecked((int)0x80004005);

        public event RecvSimobjectDataEventHandler OnRecvSimobjectData;

        readonly Dictionary<Enum, List<string>> definitions = new Dictionary<Enum, List<string>>();
        readonly Dictionary<Enum, Type> structs = new Dictionary<Enum, Type>();
        readonly List<Enum> requests = new List<Enum>();
        bool disposed;

        public SimConnect(string szName, IntPtr hWnd, uint UserEventWin32, WaitHandle hEventHandle, uint ConfigIndex)
        {
            ReadSimulator();
        }

        /// <summary>
        /// Adds one FLOAT64 datum to a definition; the datums fill the struct in the order added.
        /// </summary>
        public void AddToDataDefinition(Enum DefineID, string DatumName, string UnitsName, SIMCONNECT_DATATYPE DatumType, float fEpsilon, uint DatumID)
        {
            if (!definitions.TryGetValue(DefineID, out var datums))
                definitions[DefineID] = datums = new List<string>();
            datums.Add(DatumName);
        }

        public void RegisterDataDefineStruct<T>(Enum dwID)
        {
            structs[dwID] = typeof(T);
        }

        /// <summary>
        /// Only the user's aircraft exists, and it is sent every frame.
        /// </summary>
        public void RequestDataOnSimObject(Enum RequestID, Enum DefineID, uint ObjectID, SIMCONNECT_PERIOD Period, SIMCONNECT_DATA_REQUEST_FLAG Flags, uint origin, uint interval, uint limit)
        {
            requests.Add(DefineID);
        }

        public void ReceiveMessage()
        {
            if (disposed)
                throw new ObjectDisposedException(nameof(SimConnect));

            var values = ReadSimulator();
            if (values == null)
                return;

            foreach (var defineId in requests)
            {
                if (!definitions.TryGetValue(defineId, out var datums) || !structs.TryGetValue(defineId, out var type))
                    continue;

                // The datums are laid out as 8-byte doubles and copied into the struct, as the
                // simulator's data block is.
                byte[] block = new byte[Math.Max(datums.Count * 8, Marshal.SizeOf(type))];
                for (int i = 0; i < datums.Count; i++)
                {
                    values.TryGetValue(datums[i], out double value);
                    BitConverter.GetBytes(value).CopyTo(block, i * 8);
                }

                var handle = GCHandle.Alloc(block, GCHandleType.Pinned);
                object data;
                try
                {
                    data = Marshal.PtrToStructure(handle.AddrOfPinnedObject(), type);
                }
                finally
                {
                    handle.Free();
                }

                OnRecvSimobjectData?.Invoke(this, new SIMCONNECT_RECV_SIMOBJECT_DATA { dwData = new[] { data } });
            }
        }

        public void Dispose()
        {
            disposed = true;
        }

        /// <summary>
        /// The simulation variables in the file by name (any case). Throws when there is no
        /// simulator; returns null when the file cannot be read this time (being written).
        /// </summary>
        static Dictionary<string, double> ReadSimulator()
        {
            string path = Environment.GetEnvironmentVariable(FileVariable);
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                throw new COMException("The simulator is not running.", E_FAIL);

            try
            {
                var values = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
                foreach (string line in File.ReadAllLines(path))
                {
                    int equals = line.LastIndexOf('=');
                    if (equals < 0)
                        continue;
                    values[line.Substring(0, equals).Trim()] = double.Parse(line.Substring(equals + 1), NumberStyles.Float, CultureInfo.InvariantCulture);
                }
                return values;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
