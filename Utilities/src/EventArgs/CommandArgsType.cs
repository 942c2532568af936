using System;
using System.Xml.Serialization;

namespace Utilities.EventArgs
{
    /// <summary>
    /// Enumeration for the different command event types
    /// </summary>
    [Serializable]
    public enum CommandArgsType
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        // None: a plain refresh that carries no learned values (Command.TriggerUI).
        [XmlIgnore] CLICK = None,
        [XmlIgnore] eTriggerPoint = None,
        /// <summary>
        /// None is 0, so an unset event type means no command.
        /// </summary>
        None = 0,
        // UpdateInput: the command learned values that the screen copies into its inputs.
        [XmlIgnore] FeatureComputed = UpdateInput,
        [XmlIgnore] AxesChanged = UpdateInput,
        [XmlIgnore] TrailUpdate = UpdateInput,
        [XmlIgnore] Learn_Compute_Clearance_Check = UpdateInput,
        [XmlIgnore] RESET_BUTTON = UpdateInput,
        [XmlIgnore] SetMachineRec = UpdateInput,
        [XmlIgnore] LEARN_DONE = UpdateInput,
        [XmlIgnore] eCommand_Add_Point = UpdateInput,
        UpdateInput = 1,
        eArgsLearning = UpdateInput,
        TriggerPoint = UpdateInput,
        ePointStatus = UpdateInput,
        ACQUIRE_CURRENT_POINT = UpdateInput,
        ePointMeasured = UpdateInput,
        // ManualTrigger: a manual point came in, or was refused.
        ManualTrigger = 2,
        kGetManualPoint = ManualTrigger,
        eManualTriggerPoint = ManualTrigger,
        // UpdateValidAxes: the probe direction changed, so the screen shows the axes it allows.
        UpdateValidAxes = 3,
        LocatePosition = UpdateValidAxes,
        eTriggerPointAxes_Feature = UpdateValidAxes
    }
}
