/*
 * Translates the Pelvavel operation mode and run status enums into the program's own
 * eMachineOperationMode and eRunningStatus values. Each method starts from Unknown and switches on
 * the input. Any input value without a matching case therefore comes back as Unknown rather than
 * throwing.
 */
using System;
using Pelvavel = Utilities.MachineData.Pelvavel;

namespace Utilities
{
    /// <summary>
    /// Convert all kinds of enum types
    /// </summary>
    public static class EnumTypeConvert
    {
        public static eMachineOperationMode MazOpMode_To_eMachineOperationMode(Pelvavel.OperationMode eType)
        {
            eMachineOperationMode eRetVal = eMachineOperationMode.Unknown;

            switch (eType)
            {
                // Each case maps a member to the member of the same name. A value added to the
                // source enum needs a case here, or it is reported as Unknown.
                case Pelvavel.OperationMode.Automatic:
                    eRetVal = eMachineOperationMode.Automatic;
                    break;
                case Pelvavel.OperationMode.CuttingFeed:
                    eRetVal = eMachineOperationMode.CuttingFeed;
                    break;
                case Pelvavel.OperationMode.MDI:
                    eRetVal = eMachineOperationMode.MDI;
                    break;
                case Pelvavel.OperationMode.NoOperation:
                    eRetVal = eMachineOperationMode.NoOperation;
                    break;
                case Pelvavel.OperationMode.Rapid:
                    eRetVal = eMachineOperationMode.Rapid;
                    break;
                case Pelvavel.OperationMode.ReturnReference:
                    eRetVal = eMachineOperationMode.ReturnReference;
                    break;
                case Pelvavel.OperationMode.Tape:
                    eRetVal = eMachineOperationMode.Tape;
                    break;
            }

            return eRetVal;
        }

        public static eRunningStatus MazRunStatus_To_eRunningStatus(Pelvavel.RunStatus eType)
        {
            eRunningStatus eRetVal = eRunningStatus.Unknown;

            switch (eType)
            {
                // Only these four run states are mapped. Every other RunStatus value leaves the
                // result at Unknown.
                case Pelvavel.RunStatus.AutoRun:
                    eRetVal = eRunningStatus.AutoRun;
                    break;
                case Pelvavel.RunStatus.MachineRest:
                    eRetVal = eRunningStatus.MachineRest;
                    break;
                case Pelvavel.RunStatus.NoStart:
                    eRetVal = eRunningStatus.NoStart;
                    break;
                case Pelvavel.RunStatus.SingleBlock:
                    eRetVal = eRunningStatus.SingleBlock;
                    break;
            }
            return eRetVal;
        }
    }
}
