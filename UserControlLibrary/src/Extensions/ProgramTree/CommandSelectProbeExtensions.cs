/*
 * Builds the program-tree node for a select-probe command, choosing its icon and details by
 * whether the probe has a calibrated tip. With a calibrated tip, it shows pocket, file name,
 * calibration time and tool length, plus groups for the measured tip diameter and offset. Without
 * one, it shows the defined length and a diameter derived from the defined tip radius. With no
 * probe object, only the bare command node is returned.
 */
using System.Windows;

using NCLiteCore;
using NCLiteCore.Commands;
using GlobalResource;
using Utilities;

using UserControlLibrary.Model;

using ImageResource;



namespace UserControlLibrary.Extensions.ProgramTree
{    
    public static class CommandSelectProbeExtensions
    {
        public static ProgramTreeNode ToTreeNode(this CommandSelectProbe cmd)
        {
            // The probe icon needs both a probe object and a calibrated tip. If either is missing,
            // the not-available icon is used.
            string cmdImgKey = cmd.ProbeObject != null && cmd.ProbeObject.GetCalibratedTip() != null ? IMGKeyResource.IMG_KEY_PROBE : IMGKeyResource.IMG_KEY_PROBE_NOT_AVAILABLE;
            CommandTreeNode cmdNode = new CommandTreeNode(cmd.DisplayName, cmdImgKey);

            // Without a probe object only the command node itself is shown.
            if (cmd.ProbeObject == null)
                return cmdNode;

            // A null tip selects the uncalibrated branch below, which reads only the probe's
            // defined data.
            TipObject tip = cmd.ProbeObject.GetCalibratedTip();

            if (tip != null)
            {
                cmdNode.AddProperty(StringRes.PCD_PROBE_POCKET, cmd.ProbeObject.PocketNumber.ToString(), IMGKeyResource.IMG_KEY_PROBE);

                cmdNode.AddProperty(StringRes.PCD_PROBE_FILE_NAME, cmd.ProbeObject.FileName, IMGKeyResource.IMG_KEY_PROBE);

                // In this branch every value shown comes from the calibrated tip, except the
                // pocket number and file name, which come from the probe object.
                cmdNode.AddProperty(StringRes.MSG_CALIBRATE_ON, tip.CalibrationTime.ToString(), IMGKeyResource.IMG_KEY_PROBE);

                //刀尖深度
                cmdNode.AddProperty(StringRes.PCD_TOOL_LENGTH, Core.GlobalManager.FormatValue(tip.TipLengthCenter, true), IMGKeyResource.IMG_KEY_PROBE);

                GroupTreeNode diamGroupNode = new GroupTreeNode(StringRes.PCD_TIP_DIAMETER, IMGKeyResource.IMG_KEY_TIP_DIAMETER);
                cmdNode.Add(diamGroupNode);

                //测杆直径
                diamGroupNode.AddProperty(StringRes.PCD_ACTUAL, Core.GlobalManager.FormatValue(tip.Diameter_Measured, true), IMGKeyResource.IMG_KEY_MEASURED_VALUE);

                GroupTreeNode offsetGroupNode = new GroupTreeNode(StringRes.PCD_TIP_OFFSET, IMGKeyResource.IMG_KEY_OFFSET);
                cmdNode.Add(offsetGroupNode);

                //测杆偏移
                double[] offsetValues = new double[3];
                // The measured offset is copied into a three-element array, so AddProperty
                // receives a plain double[] holding X, Y and Z.
                tip.Probe_Offset_Measured.CopyTo(offsetValues, 0);
                offsetGroupNode.AddProperty( StringRes.PCD_ACTUAL, offsetValues , IMGKeyResource.IMG_KEY_MEASURED_VALUE );
            }
            else
            {
                // Uncalibrated branch: the pocket is the only property here shown with the
                // not-available icon, and no diameter or offset groups are built.
                string pocket = cmd.ProbeObject.PocketNumber.ToString();

                cmdNode.AddProperty(StringRes.PCD_PROBE_POCKET, pocket, IMGKeyResource.IMG_KEY_PROBE_NOT_AVAILABLE);

                cmdNode.AddProperty(StringRes.PCD_PROBE_FILE_NAME, cmd.ProbeObject.FileName, IMGKeyResource.IMG_KEY_PROBE);

                cmdNode.AddProperty(StringRes.PCD_TOOL_LENGTH, Core.GlobalManager.FormatValue(cmd.ProbeObject.DefinedLength, true), IMGKeyResource.IMG_KEY_PROBE);

                // Defined data stores a radius, so it is doubled for display; a radius of 3 shows
                // as a diameter of 6.
                double tipDiam = cmd.ProbeObject.DefinedTipRadius * 2;

                cmdNode.AddProperty(StringRes.PCD_TIP_DIAMETER, Core.GlobalManager.FormatValue(tipDiam, true), IMGKeyResource.IMG_KEY_TIP_DIAMETER);
            }

            return cmdNode;
        }
    }
}
