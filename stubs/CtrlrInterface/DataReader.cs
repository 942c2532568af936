// Stand-in for the controller readers of the config tool (the CNC controller is a device that
// can't be had here): "Read machine" answers with the name/value pairs of the stand-in
// controller's state (ControllerState), and "Upload" copies the program into its program memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using CtrlrInterface;
using Kinematics;
using Utilities;

namespace BaseCtrlrInterface
{
    public abstract class BaseReader
    {
        /// <summary>
        /// Fills ctrlparams with KeyValuePair&lt;string, string&gt; settings of the controller and
        /// writes them, one "name=value" a line, to machineReadData.
        /// </summary>
        public bool ReadMachine(string ctrlname, eCommType commType, string machineReadData, string cnntext,
            out ArrayList ctrlparams, out string status)
        {
            ctrlparams = new ArrayList();
            ControllerState state;
            try
            {
                state = ControllerState.Load();
            }
            catch (Exception ex)
            {
                status = ex.Message;
                return false;
            }
            ctrlparams.Add(new KeyValuePair<string, string>("CONTROLNAME", ctrlname));
            ctrlparams.Add(new KeyValuePair<string, string>("inches", state.Inches ? "1" : "0"));
            ctrlparams.Add(new KeyValuePair<string, string>("toolOffsetType", state.MemoryType));
            for (int i = 0; i < state.AxisLetters.Length; i++)
                ctrlparams.Add(new KeyValuePair<string, string>("axisLetter" + (i + 1), state.AxisLetters[i]));
            ctrlparams.Add(new KeyValuePair<string, string>("ctrldirectory", ControllerState.ProgramFolder));
            ctrlparams.Add(new KeyValuePair<string, string>("IsReadCenterOK", "1"));
            status = string.Format("{0} ({1})", ctrlname, cnntext);
            if (!string.IsNullOrEmpty(machineReadData))
            {
                string dir = Path.GetDirectoryName(machineReadData);
                if (!string.IsNullOrEmpty(dir))
                    Directory.CreateDirectory(dir);
                using (StreamWriter w = new StreamWriter(machineReadData, false))
                {
                    foreach (KeyValuePair<string, string> nv in ctrlparams)
                        w.WriteLine("{0}={1}", nv.Key, nv.Value);
                }
            }
            return true;
        }

        /// <summary>Copies the program file into the controller's program memory.</summary>
        public bool Upload(string ctrlname, string cnntext, out string status, string filename,
            eCommType commType, string controlPath, int option)
        {
            if (!File.Exists(filename))
            {
                status = "file not found: " + filename;
                return false;
            }
            string dir = Path.Combine(ControllerState.ProgramFolder, controlPath ?? string.Empty);
            Directory.CreateDirectory(dir);
            File.Copy(filename, Path.Combine(dir, Path.GetFileName(filename)), true);
            status = string.Format("{0} ({1}): {2}", ctrlname, cnntext, Path.GetFileName(filename));
            return true;
        }
    }
}

namespace CtrlrInterface.DataReader
{
    public class MitsubishiReader : BaseCtrlrInterface.BaseReader
    {
    }

    public class FanucReader : BaseCtrlrInterface.BaseReader
    {
    }

    public class SelvotroReader : BaseCtrlrInterface.BaseReader
    {
    }

    public class PelvavelReader : BaseCtrlrInterface.BaseReader
    {
    }

    public class LorvelioReader : BaseCtrlrInterface.BaseReader
    {
        /// <summary>The axis's degree index in the controller; false when the controller has no such axis.</summary>
        public bool ReadAxisDegreeIdx(string controller, MachineAxesEnum axis, out int degreeIndex)
        {
            ControllerState state = ControllerState.Load();
            string letter = ControllerState.AxisLetter(axis);
            degreeIndex = state.GetDegreeIndex(letter);
            return Array.IndexOf(state.AxisLetters, letter) >= 0;
        }
    }
}
