// Stand-in for the CNC controller (a device that can't be had here): the controller's own
// memory - axis positions, macro variables, work offsets, tool offsets, counters, monitor and
// slave flags - kept in one XML file that the engine's MachineAPI and the config tool's readers
// share, so both programs talk to the same controller. The file is CtrlrStandIn.xml beside the
// program, or the path in the environment variable CTRLR_STANDIN_STATE.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Kinematics;

namespace CtrlrInterface
{
    public class NamedValues
    {
        [XmlAttribute] public string Name;
        public double[] Values = new double[9];
    }

    public class VariableValue
    {
        [XmlAttribute] public int Address;
        [XmlAttribute] public double Value;
    }

    public class ToolOffsetValue
    {
        [XmlAttribute] public int Table;
        [XmlAttribute] public int Number;
        [XmlAttribute] public string Type;
        [XmlAttribute] public double Value;
    }

    public class ControllerState
    {
        /// <summary>Axis letters of the controller, in its axis order.</summary>
        public string[] AxisLetters = { "X", "Y", "Z" };
        public bool Inches = false;
        /// <summary>Machine position, X Y Z U V W A B C.</summary>
        public double[] MachinePosition = new double[9];
        public string ActiveWorkOffset = "G54";
        public double[] WorkOffsetShift = new double[9];
        public List<NamedValues> WorkOffsets = new List<NamedValues>();
        public List<VariableValue> Variables = new List<VariableValue>();
        public List<ToolOffsetValue> ToolOffsets = new List<ToolOffsetValue>();
        public int CurrentTool = 0;
        /// <summary>Degree index of each axis, in AxisLetters order (1: whole degrees); axes past its end read 0.</summary>
        public int[] AxisDegreeIndex = new int[0];
        public int ToolCount = 200;
        public int ExtendedWorkOffsets = 48;
        public double AxisOffset = 0;
        public double StrokeEndPosition = 0;
        public string SerialNumber = string.Empty;
        public string ApiVersion = "1.0";
        public string MemoryType = "C";
        public int VariablesLength = 100;
        public int SettingsLength = 100;
        /// <summary>The program the controller asks the PC to run in slave mode; empty for none.</summary>
        public string SlaveProgram = string.Empty;
        public string SlaveState = string.Empty;
        public double[] G68 = new double[4];

        public static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("CTRLR_STANDIN_STATE");
                return string.IsNullOrEmpty(path) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CtrlrStandIn.xml") : path;
            }
        }

        /// <summary>Folder that stands for the controller's program memory.</summary>
        public static string ProgramFolder
        {
            get { return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(FilePath)), "CtrlrStandInPrograms"); }
        }

        public static ControllerState Load()
        {
            if (File.Exists(FilePath))
            {
                using (FileStream fs = File.OpenRead(FilePath))
                    return (ControllerState)new XmlSerializer(typeof(ControllerState)).Deserialize(fs);
            }
            return new ControllerState();
        }

        public void Save()
        {
            using (FileStream fs = File.Create(FilePath))
                new XmlSerializer(typeof(ControllerState)).Serialize(fs, this);
        }

        public double GetVariable(int address)
        {
            VariableValue v = Variables.Find(x => x.Address == address);
            return v == null ? 0.0 : v.Value;
        }

        public void SetVariable(int address, double value)
        {
            VariableValue v = Variables.Find(x => x.Address == address);
            if (v == null)
                Variables.Add(new VariableValue { Address = address, Value = value });
            else
                v.Value = value;
        }

        /// <summary>A work offset that was never set reads as all zero.</summary>
        public NamedValues GetWorkOffset(string name)
        {
            NamedValues w = WorkOffsets.Find(x => x.Name == name);
            if (w == null)
            {
                w = new NamedValues { Name = name };
                WorkOffsets.Add(w);
            }
            return w;
        }

        public double GetToolOffset(int table, int number, string type)
        {
            ToolOffsetValue t = ToolOffsets.Find(x => x.Table == table && x.Number == number && x.Type == type);
            return t == null ? 0.0 : t.Value;
        }

        public void SetToolOffset(int table, int number, string type, double value)
        {
            ToolOffsetValue t = ToolOffsets.Find(x => x.Table == table && x.Number == number && x.Type == type);
            if (t == null)
                ToolOffsets.Add(new ToolOffsetValue { Table = table, Number = number, Type = type, Value = value });
            else
                t.Value = value;
        }

        public int GetDegreeIndex(string letter)
        {
            int i = Array.IndexOf(AxisLetters, letter);
            return i >= 0 && i < AxisDegreeIndex.Length ? AxisDegreeIndex[i] : 0;
        }

        /// <summary>The controller's letter of an axis; null for none.</summary>
        public static string AxisLetter(MachineAxesEnum axis)
        {
            int i = (int)axis;
            return i >= 0 && i < 9 ? "XYZUVWABC".Substring(i, 1) : null;
        }

        /// <summary>Active work offset plus the common shift, per axis.</summary>
        public double[] ActiveOrigin()
        {
            double[] origin = new double[9];
            double[] wo = GetWorkOffset(ActiveWorkOffset).Values;
            for (int i = 0; i < 9; i++)
                origin[i] = wo[i] + WorkOffsetShift[i];
            return origin;
        }
    }
}
