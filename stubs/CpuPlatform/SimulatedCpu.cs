// Stand-in for the PLC communication platform (the native client manager and client that the
// L/Q-series library calls, and the communication objects that the R/FX5-series adapter calls) and
// for the CPU module behind it. There is no network: one simulated CPU keeps its memories (standard
// ROM, SD card, data memory) as folders under RootDirectory, and its logging states, error
// registers and forward records in a state file there, so every client sees what earlier ones did.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace CpuPlatform
{
    /// <summary>
    /// State of one logging setting in the CPU.
    /// </summary>
    public enum LoggingState
    {
        Stopped = 0,
        Running = 1,
        Paused = 2,
    }

    /// <summary>
    /// One entry of a CPU folder listing.
    /// </summary>
    public sealed class CpuFile
    {
        public string Name;
        public bool IsDirectory;
        public long Size;
        public DateTime LastWrite;
    }

    /// <summary>
    /// One failed forward (FTP) transfer kept in the CPU's forward error history.
    /// </summary>
    public sealed class ForwardError
    {
        public DateTime Time;
        public int LoggingId;
        public string FileName;
        public string Server;
        public ushort Code;
    }

    /// <summary>
    /// The simulated CPU. Every call reads and writes the folders and the state file, so several
    /// instances (one per client) share one CPU.
    /// </summary>
    public sealed class SimulatedCpu
    {
        /// <summary>Environment variable naming the CPU's directory.</summary>
        private const string DirectoryVariable = "CPUPLATFORM_DIR";

        private const uint ErrFileNotFound = 0x010A41C7;
        private const uint ErrDriveNotFound = 0x010A41EF;
        public const uint ErrLoggingExecute = 0x010A4060;
        private const uint ErrAlreadyRunning = 0x010A4271;
        public const uint ErrDeviceName = 0x010A4031;
        private const uint ErrForward = 0x010A4290;
        private const uint ErrDifferentCpu = 0x15061101;

        private static readonly Dictionary<uint, string> s_errorTexts = new Dictionary<uint, string>
        {
            { ErrFileNotFound, "The specified file does not exist in the CPU memory." },
            { ErrDriveNotFound, "The specified memory (drive) is not available in the CPU." },
            { ErrLoggingExecute, "The file cannot be changed while its data logging is being executed." },
            { ErrAlreadyRunning, "The data logging is already being executed." },
            { ErrDeviceName, "The device name is not correct." },
            { ErrForward, "The file could not be transferred to the FTP server." },
            { ErrDifferentCpu, "The connected CPU differs from the CPU type of the project." },
        };

        // Device codes and number radix, as the device names are read: the longest name first.
        private static readonly string[] s_deviceNames = { "LTC", "LTS", "LCC", "LCS", "STC", "STS", "SM", "SD", "SB", "SW", "DX", "DY", "FX", "FY", "TC", "TS", "CC", "CS", "ZR", "LT", "LC", "ST", "M", "L", "F", "V", "S", "X", "Y", "B", "D", "R", "W", "T", "C" };
        private static readonly byte[] s_deviceCodes = { 0x50, 0x51, 0x54, 0x55, 0x48, 0x49, 0x02, 0x21, 0x15, 0x31, 0x16, 0x17, 0x12, 0x13, 0x40, 0x41, 0x44, 0x45, 0x28, 0x52, 0x56, 0x4A, 0x01, 0x03, 0x04, 0x05, 0x08, 0x10, 0x11, 0x14, 0x20, 0x27, 0x30, 0x42, 0x46 };
        private const string HexDevices = "|SB|SW|DX|DY|FX|FY|X|Y|B|W|";

        private readonly string m_root;

        /// <summary>
        /// The platform code of the last failed call, 0 after a successful one.
        /// </summary>
        public uint LastError { get; private set; }

        /// <summary>
        /// The CPU's directory: the CPUPLATFORM_DIR environment variable, else "CpuPlatform" under
        /// the user's local application data folder.
        /// </summary>
        public static string RootDirectory
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable(DirectoryVariable);
                return string.IsNullOrEmpty(dir) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CpuPlatform") : dir;
            }
        }

        /// <summary>
        /// Connects to the CPU. At its first start in a directory (none of its memories, Model.txt or
        /// State.txt there yet, the directory new or existing) the CPU gets its three memories.
        /// </summary>
        public SimulatedCpu()
        {
            m_root = RootDirectory;
            string[] memories = { "StandardROM", "SDCard", "DataMemory" };
            if (!memories.Any(memory => Directory.Exists(Path.Combine(m_root, memory))) && !File.Exists(ModelFile) && !File.Exists(StateFile))
            {
                foreach (string memory in memories)
                {
                    Directory.CreateDirectory(Path.Combine(m_root, memory));
                }
            }
        }

        private string ModelFile
        {
            get { return Path.Combine(m_root, "Model.txt"); }
        }

        private string StateFile
        {
            get { return Path.Combine(m_root, "State.txt"); }
        }

        /// <summary>
        /// The CPU model name, empty while none was set.
        /// </summary>
        public string Model
        {
            get { return File.Exists(ModelFile) ? File.ReadAllText(ModelFile).Trim() : string.Empty; }
        }

        /// <summary>
        /// The series a model name belongs to: FX5, R, L or Q.
        /// </summary>
        public static string Family(string model)
        {
            model = (model ?? string.Empty).ToUpperInvariant();
            return model.StartsWith("FX5") ? "FX5" : model.StartsWith("R") ? "R" : model.StartsWith("L") ? "L" : "Q";
        }

        /// <summary>
        /// Checks that the CPU belongs to the series of the project's model; otherwise
        /// ErrDifferentCpu. A CPU that has no model yet (Model.txt) takes the project's.
        /// </summary>
        public bool CheckModel(string projectModel)
        {
            if (Model.Length == 0 && !string.IsNullOrEmpty(projectModel))
            {
                Directory.CreateDirectory(m_root);
                File.WriteAllText(ModelFile, projectModel);
            }
            return Done(Family(Model) == Family(projectModel) ? 0 : ErrDifferentCpu);
        }

        public static string ErrorText(uint code)
        {
            string text;
            return s_errorTexts.TryGetValue(code, out text) ? text : string.Empty;
        }

        private bool Done(uint code)
        {
            LastError = code;
            return code == 0;
        }

        #region Memories and files

        private string MemoryFolder(int drive)
        {
            return Path.Combine(m_root, drive == 2 ? "SDCard" : drive == 4 ? "StandardROM" : "DataMemory");
        }

        private string FullPath(int drive, string path)
        {
            string[] parts = (path ?? string.Empty).Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
            return Path.Combine(new[] { MemoryFolder(drive) }.Concat(parts).ToArray());
        }

        private bool CheckDrive(int drive)
        {
            return Done(Directory.Exists(MemoryFolder(drive)) ? 0 : ErrDriveNotFound);
        }

        public bool Exists(int drive, string path)
        {
            return File.Exists(FullPath(drive, path));
        }

        /// <summary>
        /// Returns the file's bytes, or null with LastError set.
        /// </summary>
        public byte[] ReadFile(int drive, string path)
        {
            if (!CheckDrive(drive))
            {
                return null;
            }
            string file = FullPath(drive, path);
            return Done(File.Exists(file) ? 0 : ErrFileNotFound) ? File.ReadAllBytes(file) : null;
        }

        /// <summary>
        /// Stores a file; refused while it is the setting file of a running or paused logging.
        /// </summary>
        public bool WriteFile(int drive, string path, byte[] data)
        {
            if (!CheckDrive(drive) || !CheckNotInUse(drive, path))
            {
                return false;
            }
            string file = FullPath(drive, path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, data ?? new byte[0]);
            return true;
        }

        /// <summary>
        /// Deletes a file or a whole folder. The result of a folder deletion stays in SD638.
        /// </summary>
        public bool Delete(int drive, string path)
        {
            if (!CheckDrive(drive))
            {
                return false;
            }
            string target = FullPath(drive, path);
            if (Directory.Exists(target))
            {
                uint code = 0;
                foreach (string file in Directory.GetFiles(target, "*", SearchOption.AllDirectories))
                {
                    if (!CheckNotInUse(drive, file.Substring(MemoryFolder(drive).Length)))
                    {
                        code = LastError;
                    }
                }
                if (code == 0)
                {
                    Directory.Delete(target, true);
                }
                Dictionary<string, string> state = Load();
                state["DeleteError"] = (code & 0xFFFF).ToString();
                Save(state);
                return Done(code);
            }
            if (!Done(File.Exists(target) ? 0 : ErrFileNotFound) || !CheckNotInUse(drive, path))
            {
                return false;
            }
            File.Delete(target);
            return true;
        }

        /// <summary>
        /// Lists a folder, or returns null with LastError set.
        /// </summary>
        public CpuFile[] List(int drive, string folder)
        {
            if (!CheckDrive(drive))
            {
                return null;
            }
            DirectoryInfo dir = new DirectoryInfo(FullPath(drive, folder));
            if (!Done(dir.Exists ? 0 : ErrFileNotFound))
            {
                return null;
            }
            return dir.GetFileSystemInfos().OrderBy(i => i.Name).Select(i => new CpuFile
            {
                Name = i.Name,
                IsDirectory = i is DirectoryInfo,
                Size = i is FileInfo ? ((FileInfo)i).Length : 0,
                LastWrite = i.LastWriteTime,
            }).ToArray();
        }

        /// <summary>
        /// Free bytes of the disk that holds the memory's folder.
        /// </summary>
        private long FreeBytes(int drive)
        {
            string folder = Path.GetFullPath(MemoryFolder(drive));
            DriveInfo disk = DriveInfo.GetDrives().Where(d => d.IsReady && folder.StartsWith(d.RootDirectory.FullName)).OrderByDescending(d => d.RootDirectory.FullName.Length).FirstOrDefault();
            return disk == null ? 0 : disk.AvailableFreeSpace;
        }

        private bool CheckNotInUse(int drive, string path)
        {
            string file = Path.GetFullPath(FullPath(drive, path));
            foreach (KeyValuePair<string, string> entry in Load().Where(e => e.Key.StartsWith("Logging.")))
            {
                string[] v = entry.Value.Split('|');
                if (v[0] != LoggingState.Stopped.ToString() && Path.GetFullPath(FullPath(int.Parse(v[1]), v[2])) == file)
                {
                    return Done(ErrLoggingExecute);
                }
            }
            return Done(0);
        }

        #endregion

        #region Data logging

        /// <summary>
        /// A logging setting's state, and the memory and setting file it was registered with (-1 and
        /// empty when never registered).
        /// </summary>
        public LoggingState GetState(int id, out int drive, out string settingPath)
        {
            string value;
            string[] v = Load().TryGetValue("Logging." + id, out value) ? value.Split('|') : new[] { "Stopped", "-1", string.Empty };
            drive = int.Parse(v[1]);
            settingPath = v[2];
            return (LoggingState)Enum.Parse(typeof(LoggingState), v[0]);
        }

        private uint SetState(int id, LoggingState state, int drive, string settingPath, uint error)
        {
            Dictionary<string, string> all = Load();
            all["Logging." + id] = state + "|" + drive + "|" + settingPath;
            all["Error." + id] = (error & 0xFFFF).ToString();
            Save(all);
            LastError = error;
            return error;
        }

        /// <summary>
        /// Registers a setting file for a logging: refused while it runs, and when the file is absent.
        /// </summary>
        public uint Register(int id, int drive, string settingPath)
        {
            int oldDrive;
            string oldPath;
            if (GetState(id, out oldDrive, out oldPath) != LoggingState.Stopped)
            {
                return LastError = ErrAlreadyRunning;
            }
            return ReadFile(drive, settingPath) == null ? SetState(id, LoggingState.Stopped, oldDrive, oldPath, LastError) : SetState(id, LoggingState.Stopped, drive, settingPath, 0);
        }

        /// <summary>
        /// Starts or resumes a logging. A stopped one needs its registered setting file.
        /// </summary>
        public uint Run(int id)
        {
            int drive;
            string path;
            LoggingState state = GetState(id, out drive, out path);
            if (state == LoggingState.Stopped && (drive < 0 || ReadFile(drive, path) == null))
            {
                return SetState(id, state, drive, path, ErrFileNotFound);
            }
            return SetState(id, LoggingState.Running, drive, path, 0);
        }

        /// <summary>
        /// Pauses a running logging; other states are kept.
        /// </summary>
        public uint Pause(int id)
        {
            int drive;
            string path;
            LoggingState state = GetState(id, out drive, out path);
            return SetState(id, state == LoggingState.Running ? LoggingState.Paused : state, drive, path, 0);
        }

        public uint Stop(int id)
        {
            int drive;
            string path;
            GetState(id, out drive, out path);
            return SetState(id, LoggingState.Stopped, drive, path, 0);
        }

        #endregion

        #region Devices

        /// <summary>
        /// Reads a device name such as "D100", "SM400" or "X1F" into its device code and number.
        /// </summary>
        public static bool ParseDevice(string name, out byte code, out uint number)
        {
            name = (name ?? string.Empty).Trim().ToUpperInvariant();
            for (int i = 0; i < s_deviceNames.Length; i++)
            {
                string prefix = s_deviceNames[i];
                NumberStyles style = HexDevices.Contains("|" + prefix + "|") ? NumberStyles.AllowHexSpecifier : NumberStyles.None;
                if (name.StartsWith(prefix) && uint.TryParse(name.Substring(prefix.Length), style, CultureInfo.InvariantCulture, out number))
                {
                    code = s_deviceCodes[i];
                    return true;
                }
            }
            code = 0;
            number = 0;
            return false;
        }

        /// <summary>
        /// Reads count words from a device; bit devices are read sixteen points to a word. Returns
        /// null with LastError set for a wrong device name.
        /// </summary>
        public uint[] ReadWords(string device, int count)
        {
            byte code;
            uint number;
            if (!Done(ParseDevice(device, out code, out number) ? 0 : ErrDeviceName))
            {
                return null;
            }
            bool isBit = code < 0x20 || (code >= 0x40 && (code & 0x02) == 0);
            Dictionary<string, string> state = Load();
            uint[] words = new uint[count];
            for (int w = 0; w < count; w++)
            {
                if (!isBit)
                {
                    words[w] = Word(code, number + (uint)w, state);
                    continue;
                }
                for (int b = 0; b < 16; b++)
                {
                    // SM600: the SD card is usable.
                    if (code == 0x02 && number + w * 16 + b == 600 && Directory.Exists(MemoryFolder(2)))
                    {
                        words[w] |= 1u << b;
                    }
                }
            }
            return words;
        }

        private uint Word(byte code, uint number, Dictionary<string, string> state)
        {
            if (code != 0x21)
            {
                return 0;
            }
            // SD606/SD607: free space of the SD card in kilobytes (L/Q), SD606 to SD609 in bytes
            // (R/FX5); SD638: result of the last folder deletion; SD1216 (R/FX5) or SD1946 (L/Q)
            // plus 10 per setting: a logging's error code.
            uint errorBase = Family(Model) == "R" || Family(Model) == "FX5" ? 1216u : 1946u;
            long free = Directory.Exists(MemoryFolder(2)) ? FreeBytes(2) / (errorBase == 1216u ? 1 : 1024) : 0;
            string value;
            if (number >= 606 && number <= (errorBase == 1216u ? 609 : 607))
            {
                return (uint)((free >> (int)(16 * (number - 606))) & 0xFFFF);
            }
            if (number == 638)
            {
                return state.TryGetValue("DeleteError", out value) ? uint.Parse(value) : 0;
            }
            if (number >= errorBase && (number - errorBase) % 10 == 0 && state.TryGetValue("Error." + ((number - errorBase) / 10 + 1), out value))
            {
                return uint.Parse(value);
            }
            return 0;
        }

        #endregion

        #region Forward (FTP)

        /// <summary>
        /// The forward record of a logging: server, transfers done and failed, last error code.
        /// </summary>
        public void GetForward(int id, out string server, out uint completed, out uint failed, out ushort lastCode)
        {
            string value;
            string[] v = Load().TryGetValue("Forward." + id, out value) ? value.Split('|') : new[] { string.Empty, "0", "0", "0" };
            server = v[0];
            completed = uint.Parse(v[1]);
            failed = uint.Parse(v[2]);
            lastCode = ushort.Parse(v[3]);
        }

        /// <summary>
        /// Transfers a test file for a logging to the FTP server. With no network, a server is a
        /// folder under RootDirectory\FtpServers; a transfer that cannot be made is kept in the
        /// error history.
        /// </summary>
        public uint ForwardTest(int id, string server, string directory)
        {
            string server2, file = string.Format("LOG{0:D2}_TEST.TXT", id);
            uint completed, failed;
            ushort code;
            GetForward(id, out server2, out completed, out failed, out code);
            uint error = 0;
            try
            {
                string[] parts = (directory ?? string.Empty).Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
                string folder = Path.Combine(new[] { m_root, "FtpServers", server }.Concat(parts).ToArray());
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, file), DateTime.Now.ToString("s"));
                completed++;
            }
            catch (Exception e) when (e is IOException || e is ArgumentException || e is UnauthorizedAccessException || e is NotSupportedException)
            {
                error = ErrForward;
                failed++;
            }
            Dictionary<string, string> state = Load();
            state["Forward." + id] = server + "|" + completed + "|" + failed + "|" + (error & 0xFFFF);
            if (error != 0)
            {
                state["History." + state.Keys.Count(k => k.StartsWith("History."))] = DateTime.Now.Ticks + "|" + id + "|" + (error & 0xFFFF) + "|" + server + "|" + file;
            }
            Save(state);
            LastError = error;
            return error;
        }

        public ForwardError[] GetForwardErrors()
        {
            return Load().Where(e => e.Key.StartsWith("History.")).OrderBy(e => int.Parse(e.Key.Substring(8))).Select(e => e.Value.Split('|')).Select(v => new ForwardError
            {
                Time = new DateTime(long.Parse(v[0])),
                LoggingId = int.Parse(v[1]),
                Code = ushort.Parse(v[2]),
                Server = v[3],
                FileName = v[4],
            }).ToArray();
        }

        /// <summary>
        /// Clears the forward error history and the error counts and codes.
        /// </summary>
        public void ClearForwardErrors()
        {
            Dictionary<string, string> state = Load();
            foreach (string key in state.Keys.Where(k => k.StartsWith("History.")).ToList())
            {
                state.Remove(key);
            }
            foreach (string key in state.Keys.Where(k => k.StartsWith("Forward.")).ToList())
            {
                string[] v = state[key].Split('|');
                state[key] = v[0] + "|" + v[1] + "|0|0";
            }
            Save(state);
            LastError = 0;
        }

        #endregion

        private Dictionary<string, string> Load()
        {
            Dictionary<string, string> state = new Dictionary<string, string>();
            if (File.Exists(StateFile))
            {
                foreach (string line in File.ReadAllLines(StateFile))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0)
                    {
                        state[line.Substring(0, eq)] = line.Substring(eq + 1);
                    }
                }
            }
            return state;
        }

        private void Save(Dictionary<string, string> state)
        {
            Directory.CreateDirectory(m_root);
            File.WriteAllLines(StateFile, state.Select(e => e.Key + "=" + e.Value));
        }
    }
}
