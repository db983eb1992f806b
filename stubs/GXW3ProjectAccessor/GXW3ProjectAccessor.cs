// Stand-in for the engineering tool's project accessor library, through which the logging tool opens
// a project of the engineering tool and reads its PLC model, program files, program blocks and the
// CRCs of its global labels and programs. The tool itself is not there: a project is one plain text
// file, read when it is opened, with one "key=value" per line (blank lines and lines starting with
// '#' are skipped; any other line makes the file "not a project"):
//   series=MELSEC_Q_PLC              PLC series, a Constants.CommunicationGXW3PlcSeries name
//   type=4097                        PLC model code (decimal)
//   user=NAME:PASSWORD               optional: opening needs this user name and password
//   projectpassword=TEXT             optional: opening needs this project password
//   label=NAME[,TYPE,UNIT[,POSLABEL,VELLABEL,POSDEVICE,VELDEVICE]]  a global label; repeated. With a
//                                    unit (POSITION, VELOCITY, ...) it is a motion label: its data type,
//                                    unit and the labels/devices holding the position and velocity display units
//   program=NAME,TYPE[,notcompiled] a program file and its type; "notcompiled" blocks its export
//   block=BLOCK,PROGRAM              a program block placed in program file PROGRAM; repeated
// The CRC of the global labels is taken over the label lines, that of a program over its program
// and block lines (CRC-64/ECMA-182), so they change when the project does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("LoggingToolAutoComplete")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("MotionLabelInputAssist")]

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Communication
{
    /// <summary>
    /// Opens engineering-tool projects and exports their program information.
    /// </summary>
    public class GXW3ProjectAccessor
    {
        private static readonly GXW3ProjectAccessor instance = new GXW3ProjectAccessor();

        // Open projects by call ID
        private readonly Dictionary<string, Project> openProjects = new Dictionary<string, Project>();

        /// <summary>
        /// Gets the accessor.
        /// </summary>
        public static GXW3ProjectAccessor GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Starts a session with the tool: no project is open afterwards.
        /// </summary>
        public void Initialize()
        {
            lock (openProjects)
            {
                openProjects.Clear();
            }
        }

        /// <summary>
        /// Opens a project and fills callID with the ID that names it in later calls.
        /// </summary>
        public int OpenProject(string projectPath, byte[] callID)
        {
            return Open(projectPath, null, null, null, callID);
        }

        /// <summary>
        /// Opens a project that asks for a user name and password.
        /// </summary>
        public int OpenProjectWithPassword(string projectPath, string userName, string password, byte[] callID)
        {
            return Open(projectPath, userName, password, null, callID);
        }

        /// <summary>
        /// Opens a project that asks for a user name and password and a project password.
        /// </summary>
        public int OpenProjectWithPasswordExt(string projectPath, string userName, string password, string projectPassword, byte[] callID)
        {
            return Open(projectPath, userName, password, projectPassword, callID);
        }

        /// <summary>
        /// Gets the PLC model code and series of an open project.
        /// </summary>
        public int GetPlcType(byte[] callID, ref uint plcType, ref uint plcSeries)
        {
            Project project = Find(callID);
            if (project == null)
            {
                return (int)Constants.CommunicationRetStatus.GS_LIB_E_ET_CANTACCESS_OBJECT;
            }
            plcType = project.Type;
            plcSeries = project.Series;
            return (int)Constants.CommunicationRetStatus.GS_LIB_NORMAL;
        }

        /// <summary>
        /// Writes the program files (name, type) and program blocks of an open project to an XML file.
        /// </summary>
        /// <param name="callID">ID of the open project</param>
        /// <param name="xmlPath">file to write</param>
        /// <param name="objectName">program file name, "*" for all</param>
        /// <param name="objectKind">kind of objects (the projects here hold only programs)</param>
        /// <returns>GS_LIB_PRJXML_EMPTYDATA when no program matches</returns>
        public int ExportObjectXml(byte[] callID, string xmlPath, string objectName, int objectKind)
        {
            Project project = Find(callID);
            if (project == null)
            {
                return (int)Constants.CommunicationRetStatus.GS_LIB_E_ET_CANTACCESS_OBJECT;
            }
            List<string[]> programs = project.Programs.FindAll(p => objectName == "*" || string.Equals(p[0], objectName, StringComparison.OrdinalIgnoreCase));
            if (programs.Count == 0)
            {
                return (int)Constants.CommunicationRetStatus.GS_LIB_PRJXML_EMPTYDATA;
            }
            using (XmlWriter writer = XmlWriter.Create(xmlPath, new XmlWriterSettings { Indent = true }))
            {
                writer.WriteStartElement("Objects");
                foreach (string[] program in programs)
                {
                    writer.WriteStartElement("Program");
                    writer.WriteAttributeString("Name", program[0]);
                    writer.WriteAttributeString("Type", program[1]);
                    writer.WriteEndElement();
                }
                foreach (string[] block in project.Blocks.FindAll(b => programs.Exists(p => string.Equals(p[0], b[1], StringComparison.OrdinalIgnoreCase))))
                {
                    writer.WriteStartElement("Block");
                    writer.WriteAttributeString("Name", block[0]);
                    writer.WriteAttributeString("Program", block[1]);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            return (int)Constants.CommunicationRetStatus.GS_LIB_NORMAL;
        }

        /// <summary>
        /// Reads the file written by ExportObjectXml.
        /// </summary>
        /// <returns>false when the file is missing or not in that form, or a block name repeats</returns>
        public static bool GetGXW3ProgramFileList(string xmlPath, ref List<string> programFileList, ref Dictionary<string, string> programBlockDic, ref List<string> programTypeList)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.Load(xmlPath);
                programFileList = new List<string>();
                programTypeList = new List<string>();
                programBlockDic = new Dictionary<string, string>();
                foreach (XmlElement program in document.SelectNodes("/Objects/Program"))
                {
                    programFileList.Add(program.GetAttribute("Name"));
                    programTypeList.Add(program.GetAttribute("Type"));
                }
                foreach (XmlElement block in document.SelectNodes("/Objects/Block"))
                {
                    programBlockDic.Add(block.GetAttribute("Name"), block.GetAttribute("Program"));
                }
                return document.DocumentElement.Name == "Objects";
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the global labels to "$MELPRJ$\GLBLINF.IFG" and each given program to "$MELPRJ$\NAME.PRG"
        /// under a folder, each file with its CRC attached as the first line (16 hex digits).
        /// </summary>
        /// <param name="programTypeList">type of each program in programFileList</param>
        /// <returns>GS_LIB_E_EX_NOT_COMPILED when a program is not compiled</returns>
        public int ExportPlcFormatGvlAndPrgData(byte[] callID, string folder, List<string> programFileList, List<string> programTypeList)
        {
            Project project = Find(callID);
            if (project == null)
            {
                return (int)Constants.CommunicationRetStatus.GS_LIB_E_ET_CANTACCESS_OBJECT;
            }
            string exportFolder = Path.Combine(folder, "$MELPRJ$");
            Directory.CreateDirectory(exportFolder);
            WriteWithCRC(Path.Combine(exportFolder, "GLBLINF.IFG"), project.Labels);
            for (int i = 0; i < programFileList.Count; i++)
            {
                string[] program = project.Programs.Find(p => string.Equals(p[0], programFileList[i], StringComparison.OrdinalIgnoreCase) && p[1] == programTypeList[i]);
                if (program == null)
                {
                    return (int)Constants.CommunicationRetStatus.GS_LIB_E_ET_CANTACCESS_OBJECT;
                }
                if (program.Length > 2 && program[2] == "notcompiled")
                {
                    return (int)Constants.CommunicationRetStatus.GS_LIB_E_EX_NOT_COMPILED;
                }
                List<string> lines = new List<string> { "program=" + program[0] + "," + program[1] };
                lines.AddRange(project.Blocks.FindAll(b => string.Equals(b[1], program[0], StringComparison.OrdinalIgnoreCase)).Select(b => "block=" + b[0]));
                WriteWithCRC(Path.Combine(exportFolder, programFileList[i] + ".PRG"), lines);
            }
            return (int)Constants.CommunicationRetStatus.GS_LIB_NORMAL;
        }

        /// <summary>
        /// Reads the CRC attached to a file written by ExportPlcFormatGvlAndPrgData.
        /// </summary>
        /// <returns>false when the file is missing or has no CRC</returns>
        public static bool GetProgramAttachedCRC(string filePath, ref ulong crc)
        {
            try
            {
                string first = File.ReadLines(filePath).FirstOrDefault();
                return first != null && ulong.TryParse(first, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out crc);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The label lines of an open project, for the label auto-complete and the motion label
        /// input assist; null when no project is open with that call ID.
        /// </summary>
        internal static List<string> GetLabels(byte[] callID)
        {
            Project project = instance.Find(callID);
            return project == null ? null : project.Labels;
        }

        // Reads the project file and checks the user and project passwords
        private int Open(string projectPath, string userName, string password, string projectPassword, byte[] callID)
        {
            Project project = Project.Read(projectPath);
            if (project == null)
            {
                return (int)Constants.CommunicationRetStatus.GS_LIB_E_ET_CANTACCESS_OBJECT;
            }
            if (project.User != null && project.User != userName + ":" + password)
            {
                return (int)Constants.CommunicationRetStatus.GS_LIB_E_USER_NAME_AND_PSWD_AUTH;
            }
            if (project.ProjectPassword != null && project.ProjectPassword != projectPassword)
            {
                return (int)Constants.CommunicationRetStatus.GS_LIB_E_BACKUP_PROJECT_AUTH;
            }
            byte[] id = Guid.NewGuid().ToByteArray().Concat(Guid.NewGuid().ToByteArray()).ToArray();
            Array.Copy(id, callID, Math.Min(id.Length, callID.Length));
            lock (openProjects)
            {
                openProjects[Convert.ToBase64String(callID)] = project;
            }
            return (int)Constants.CommunicationRetStatus.GS_LIB_NORMAL;
        }

        // The open project with that call ID, or null
        private Project Find(byte[] callID)
        {
            Project project;
            lock (openProjects)
            {
                return openProjects.TryGetValue(Convert.ToBase64String(callID), out project) ? project : null;
            }
        }

        // Writes the CRC of the lines, then the lines
        private static void WriteWithCRC(string path, List<string> lines)
        {
            ulong crc = 0;
            foreach (byte b in Encoding.UTF8.GetBytes(string.Join("\n", lines)))
            {
                crc ^= (ulong)b << 56;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000000000000000UL) != 0 ? (crc << 1) ^ 0x42F0E1EBA9EA3693UL : crc << 1;
                }
            }
            File.WriteAllLines(path, new[] { crc.ToString("X16") }.Concat(lines));
        }

        /// <summary>
        /// A project read from its file.
        /// </summary>
        private class Project
        {
            public uint Series;
            public uint Type;
            public string User;
            public string ProjectPassword;
            public List<string> Labels = new List<string>();
            public List<string[]> Programs = new List<string[]>();
            public List<string[]> Blocks = new List<string[]>();

            // null when the file is missing or not in the project format
            public static Project Read(string path)
            {
                if (!File.Exists(path))
                {
                    return null;
                }
                Project project = new Project();
                bool hasSeries = false, hasType = false;
                foreach (string line in File.ReadAllLines(path).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
                {
                    int eq = line.IndexOf('=');
                    string key = eq > 0 ? line.Substring(0, eq).Trim().ToLowerInvariant() : "";
                    string value = eq > 0 ? line.Substring(eq + 1).Trim() : "";
                    string[] fields = value.Split(',').Select(f => f.Trim()).ToArray();
                    Constants.CommunicationGXW3PlcSeries series;
                    if (key == "series" && Enum.TryParse(value, out series) && Enum.IsDefined(typeof(Constants.CommunicationGXW3PlcSeries), series))
                    {
                        project.Series = (uint)series;
                        hasSeries = true;
                    }
                    else if (key == "type" && uint.TryParse(value, out project.Type))
                    {
                        hasType = true;
                    }
                    else if (key == "user" && value.Contains(":"))
                    {
                        project.User = value;
                    }
                    else if (key == "projectpassword")
                    {
                        project.ProjectPassword = value;
                    }
                    else if (key == "label")
                    {
                        project.Labels.Add(value);
                    }
                    else if (key == "program" && fields.Length >= 2 && fields[0].Length > 0)
                    {
                        project.Programs.Add(fields);
                    }
                    else if (key == "block" && fields.Length == 2 && fields[0].Length > 0)
                    {
                        project.Blocks.Add(fields);
                    }
                    else
                    {
                        return null;
                    }
                }
                return hasSeries && hasType ? project : null;
            }
        }
    }
}
