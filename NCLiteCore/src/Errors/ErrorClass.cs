using System.Collections.Generic;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using Utilities.EventArgs;
using GlobalResource;
using Utilities;


namespace NCLiteCore.Errors
{
    // Summary:
    //     Represents the errors occured when running m3 programs.
    public class NCLiteError
    {
        /// <summary>
        /// The reason decides how BuildString composes the message text. AddError and other callers
        /// read it directly.
        /// </summary>
        public FailureReason m_reason;
        private string m_errorString;

        public ErrorLevel m_level = ErrorLevel.None;
  
        // Summary:
        //     Represents an NC error, which is created by feature command, move command or probe measurement command etc.
        //
        // Parameters:
        //   level:
        //     The error level, can be: Information, Warning, Error or Failure.
        //
        //   reason:
        //     The reason of the errors.
        //
        //   errorString:
        //     Other description about the error.
        public NCLiteError(ErrorLevel level, FailureReason reason, string errorString)
        {
            m_level = level;
            m_errorString = errorString;
            m_reason = reason;
        }
        //
        // Summary:
        //     Returns a string which represents the current NCError.
        //
        // Returns:
        //     A string which describes the content of the error.
        public override string ToString()
        {

            string strerror = "";
            // Each level adds a tag in front of the message. A level not listed here leaves the
            // prefix empty, so only the message text follows.
            switch (m_level)
            {
                case ErrorLevel.None:
                    strerror = string.Empty;
                    break;
                case ErrorLevel.Warning:
                    strerror = "[W] ";
                    break;
                case ErrorLevel.Error:
                    strerror = "[E] ";
                    break;
                case ErrorLevel.Failure:
                    strerror = "[F] ";
                    break;
                case ErrorLevel.Information:
                    strerror = "[I] ";
                    break;
            }
            strerror += BuildString();
            return strerror;
        }

        public string BuildString()
        {

            string strerror = "";
            switch (m_reason)
            {
                // For these reasons the caller's text is already complete, so it is passed through
                // with no suffix.
                case FailureReason.IllegalCommand:
                case FailureReason.MathError:
                case FailureReason.MachineCollision:
                case FailureReason.May_Interference:
                case FailureReason.Could_Interference:
                case FailureReason.Form_Error_High:
                case FailureReason.None:
                    strerror = m_errorString;
                    break;
                case FailureReason.NotEnoughPoints:
                    strerror = m_errorString + " - " + GlobalResource.StringRes.MSG_NOTENOUGHPOINTS;
                    break;
                case FailureReason.MathNaN:
                    strerror = m_errorString + " - " + GlobalResource.StringRes.MSG_MATHERROR;
                    break;
                case FailureReason.PassingError:
                    strerror = m_errorString;
                    break;
                case FailureReason.Illegal_Clearance_Plane_For_Move_Command:
                    strerror = m_errorString + " - " + GlobalResource.StringRes.MSG_INVALIDCLEARANCEPLANE;
                    break;
                case FailureReason.Illegal_Clearance_Height_For_Move_Command:
                    strerror = m_errorString + " - " + GlobalResource.StringRes.MSG_INVALIDCLEARANCEHEIGHT;
                    break;
                case FailureReason.Bad_Calibration_Position:
                    // The message is formatted when the text is built, not when the error is
                    // created. A change of measurement unit after the error was added changes the
                    // text of an error already stored.
                    string h = string.Format(StringRes.MSG_BAD_CALIBRATION_POSITION, Core.GlobalManager.FormatValue(GlobalConstParameters.CalibrationJogTolerance, true, ConvertType.TypeLinear), Core.GlobalManager.MeasurementUnit);
                    strerror = m_errorString + " - " + h;
                    break;
                case FailureReason.Feature_Nominal_Not_Learn_LM_25D:
                    strerror = m_errorString + " - " + StringRes.MSG_CONSISTED_FEATURE_NOT_LEARNED;
                    break;
                case FailureReason.Illegal_Clearance_Plane_For_ARCLEARN:
                    strerror = m_errorString + " - " + StringRes.MSG_LOCAL_CLEARANCE_PLANE_NOT_SUPPORT_FOR_ARCLEARN;
                    break;
                case FailureReason.Upper_Toroid_Angle_Not_90Degree:
                    strerror = m_errorString + " - " + StringRes.MSG_SPHERE_UPPER_ANGLE_NOT_90DEGREE;
                    break;
                case FailureReason.Bad_Calibration_Height:
                    strerror = m_errorString + " - " + StringRes.MSG_BAD_CALIBRATION_HEIGHT;
                    break;
                case FailureReason.Bad_Calibration_Height_Too_High:
                    strerror = m_errorString + " - " + StringRes.MSG_BAD_CALIBRATION_HEIGHT_TOO_HIGH;
                    break;
                case FailureReason.Rough_Align_Not_amZeroOf_Meas_21C:
                    strerror = m_errorString + " - " + StringRes.WARN_ROUGH_ALIGN_NOT_CLOSE_2TARGET;
                    break;
                case FailureReason.BAD_WRIST_ANGLE_CALIBRATION:
                    strerror = m_errorString + " - " + StringRes.WARN_BAD_WRIST_ANGLE_CALIBRATION;
                    break;
                case FailureReason.Update_Workoffset_Probedirection_Invalid:
                    strerror = m_errorString + " - " + StringRes.WARN_NOT_SUPPORT_PROBE_DIRECTION_IN_SET_WORK_OFFSET;
                    break;
                case FailureReason.ROTARY_SEARCH_FAILED:
                    strerror = m_errorString + " - " + StringRes.MSG_ERROR_ROTARY_SEARCH_FAILED;
                    break;
                case FailureReason.BAD_WRIST_FOR_SHAFT:
                    strerror = m_errorString + " - " + StringRes.MSG_PARAM_BAD_WRIST_FOR_SHAFT;
                    break;
                case FailureReason.Warning_Probe_At_Centerline:
                    strerror = m_errorString + " - " + StringRes.WARN_MSG_PROBE_AT_CENTERLINE;
                    break;
                case FailureReason.W_Position_Wrong_Under_Move_Axes:
                    // These two reasons ignore errorString and show only the resource text.
                    strerror = StringRes.MSG_W_POSITION_WRONG_UNDER_MOVE_AXES;
                    break;
                case FailureReason.ZXCTripleSubtract_Wrist_Not_Calibrated:
                    strerror = StringRes.PCD_MSG_WRIST_OF_SELECTED_SPINDLE_NOT_CALIBRATED;
                    break;
                // This reason yields empty text. GetError(index, type) uses it for its "no match"
                // placeholder, so the text must stay empty.
                case FailureReason.None_Indexed_Spindle_Spped_Warning:
                    strerror = string.Empty;
                    break;
                // A reason not listed falls back to the raw errorString, with no resource suffix.
                default:
                    strerror = m_errorString;
                    break;
            }
            return strerror;
        }
    }
    //
    // Summary:
    //     Manage all m3 errors, provide methods such as Add, Delete and so on.  Each M3Error object corresponds to the collection of
    //     m3 errors from a m3 program.
    public class ErrorManager
    {
        // Summary:
        //     A list of errors. Can be foreach.
        private List<NCLiteError> m_errorList = new List<NCLiteError>();

        // Summary:
        //     Represents the method that handles all of the PassingError events.
        //
        // Parameters:
        //   e:
        //     PassingErrorEventArgs
        public delegate void PassingErrorHandler(ErrorReportArgs e);

        //
        // Summary:
        //     Occurs when errors in the current m3 program meet the failure level and the current program set the ProgramFailureBreak
        //     be true.
        public PassingErrorHandler err_mgr_passingerrorhandler = null;
        //
        // Summary:
        //     Initializes a new instance of the ErrorManager class.
        public ErrorManager()
        {
        }

        // Summary:
        //     Clears all errors.
        public void ResetList()
        {
            m_errorList.Clear();
        }
        //
        // Summary:
        //     Gets the total error count. Only used for methods GetError.
        public int Count
        {
            get { return m_errorList.Count; }
        }
        //
        // Summary:
        //     Gets a NCError instance by index, usually occurs when feature command executed.
        //
        // Parameters:
        //   index:
        //     The index of the error
        //
        // Returns:
        //     A NCError instance, null if index beyond the array of exceptions.
        public NCLiteError GetError(int index)
        {
            NCLiteError el = null;
            // An index out of range, including a negative one, returns null rather than throwing.
            if (index < m_errorList.Count && index >= 0)
                el = m_errorList[index];
            return el;
        }

        public NCLiteError GetError(int index, ErrorLevel type)
        {
            // This overload never returns null. A miss returns a placeholder with level None and
            // empty text.
            NCLiteError ret = new NCLiteError(ErrorLevel.None, FailureReason.None_Indexed_Spindle_Spped_Warning, string.Empty);
            if (index < m_errorList.Count && index >= 0)
            {
                NCLiteError current = m_errorList[index];
                // The levels are tested as bit flags, so type may combine levels: Error | Failure
                // matches either one. A stored level of None matches nothing.
                if ((current.m_level & type) != 0)
                {
                    ret = current;
                }
            }
            return ret;
        }
        //
        // Summary:
        //     Adds an error to the current M3Error object.
        //
        // Parameters:
        //   level:
        //     The error level
        //
        //   reason:
        //     The reason of the errors.
        //
        //   errorString:
        //     Other description about the error.
        public void AddError(ErrorLevel level, FailureReason reason, string errorString)
        {
            NCLiteError newError = new NCLiteError(level, reason, errorString);
            // The error is stored before the handler runs, so the handler already sees it through
            // Count and GetCurrentError.
            m_errorList.Add(newError);
            if (err_mgr_passingerrorhandler != null)
            {
                // Only Error and Failure reach the handler; Warning and Information are only
                // stored. This is an equality test, so a level made of combined flags is not
                // reported.
                if (level == ErrorLevel.Error || level == ErrorLevel.Failure)
                {
                    ErrorReportArgs args = new ErrorReportArgs();
                    args.Reason = newError.m_reason;
                    args.warningLevel = newError.m_level;
                    // The message sent to the handler comes from BuildString, so it has no [E]/[F]
                    // prefix.
                    args.errmsg = newError.BuildString();
                    err_mgr_passingerrorhandler(args);
                }
            }
        }

        public NCLiteError GetCurrentError()
        {
            NCLiteError ret = null;
            int count = m_errorList.Count;
            if (ret == null && count > 0)
            {
                // Returns the most recently added error, or null when the list is empty.
                ret = m_errorList[count - 1];
            }
            return ret;
        }
    }
}
