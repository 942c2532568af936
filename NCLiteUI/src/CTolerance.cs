/*
 * Runs the tolerance-editing screen for one measurement command, with a Form_Tolerance window as
 * its view. The constructor takes a working ReportParameters object filled from the command's
 * tolerance parameters, and ShowForm draws one row for each evaluation the command uses.
 * LoadReportInfo, SaveReportInfo and UpdateUI all walk the evaluations in the same fixed order
 * with the same skip conditions, so a row number always points to the same evaluation. Each text
 * edit in the form calls UpdateUI, which re-evaluates the rows from the typed nominals. Apply
 * reads the rows back into the working parameters and assigns them to the command; Return leaves
 * without that assignment.
 */
using System;
using NCLiteCore;
using NCLiteCore.Commands;
using Utilities;
using Utility.NC.Metrology;
using Utilities.EventArgs;

namespace NCLiteUI
{
    /// <summary>
    /// Controller for the tolerance window. It owns the form, the working report parameters, and
    /// the command and feature it was opened from.
    /// </summary>
    public class CTolerance : baseCode
    {
        /// <summary>
        /// The view. It is created in the constructor, shown in ShowForm, and closed and disposed
        /// in Destroy.
        /// </summary>
        Form_Tolerance m_frm = null;

        /// <summary>
        /// Working tolerance and report settings. Rows are loaded from it and saved into it, and
        /// ApplyChange assigns it to the command.
        /// </summary>
        public ReportParameters m_reportInfo = null;

        /// <summary>
        /// Feature window that opened this screen. Both exit paths call ShowWindow(true) on it so
        /// it becomes visible again.
        /// </summary>
        NCLiteUI.Code.baseFeature m_CurrentFeature = null;

        public baseCode.Invokingdelegate m_hUpdateParameters = null;

        /// <summary>
        /// Command whose tolerances are edited. It also supplies the form-error row label, the
        /// runout data for shafts and the Z-row flags.
        /// </summary>
        NCLiteCore.Commands.Command m_currentCmd;

        #region Construction
        /// <summary>
        /// Only stores state and prepares the working parameters. The form window is not shown
        /// until ShowForm runs.
        /// </summary>
        public CTolerance(Command cmd, NCLiteUI.Code.baseFeature feat)
        {
            this.m_currentCmd = cmd;
            m_frm = new NCLiteUI.Form_Tolerance();
            m_CurrentFeature = feat;
            m_helpContent = "start.htm#Tolerance";
            // The working object is filled by calling Clone with the command's parameters. Every
            // later read and write in this class goes through m_reportInfo, not through the
            // command.
            m_reportInfo = new ReportParameters();
            m_reportInfo.Clone(m_currentCmd.ToleranceParameters);
        }

        /// <summary>
        /// Defines the three toolbar buttons. Their enum names are used again to find them in
        /// UpdateUI, so a renamed button must be renamed there too.
        /// </summary>
        protected override void InitializeIcons()
        {
            SetupFormIcons(new ButtonDefinition[]
            {
                new ButtonDefinition(eButtonNames.ApplyChange.ToString(), ImageResource.IconResource.Setup_applyChanges_96, eButtonType.eOK, GlobalResource.StringRes.PCD_APPLY_CHANGES, new ButtonDefinition.EventClick(ApplyChange_Click)),
                new ButtonDefinition(eButtonNames.Help.ToString(), ImageResource.IconResource.HELP, eButtonType.eHelp, string.Empty, new ButtonDefinition.EventClick(ViewHelp_Click)),
                new ButtonDefinition(eButtonNames.Return.ToString(), ImageResource.IconResource.Return_96, eButtonType.eReturn, GlobalResource.StringRes.PCD_RETURN, new ButtonDefinition.EventClick(Return_Click))
            });
            // Runs after SetupFormIcons, so any customisation is applied to the buttons just
            // created.
            CustomizeIcons();
        }
        #endregion

        #region command button handlers

        /// <summary>
        /// Commits the edits only when the form's inputs pass validation. Otherwise nothing happens
        /// and the window stays open. It always returns eNone.
        /// </summary>
        private eEventType ApplyChange_Click()
        {
            if (m_frm.ValidateInputs(true))
            {
                if (m_reportInfo != null)
                {
                    // The rows must be read into m_reportInfo before the assignment below, or the
                    // command would get the parameters without the user's latest entries.
                    SaveReportInfo();
                    m_currentCmd.ToleranceParameters = m_reportInfo;
                    // The recovery file is written after the command holds the new tolerances.
                    Global.CreateRecoveryFile();
                    // The form is destroyed before the parent is fetched and notified, so control
                    // passes back to the parent controller while the feature window is shown
                    // again.
                    Destroy();
                    baseCode pCode = GetParentForm();
                    m_CurrentFeature.ShowWindow(true);
                    OpenNewFormNotify(pCode);
                }
            }
            return eEventType.eNone;
        }






        /// <summary>
        /// Shows the help page set in the constructor. The button is enabled or disabled by
        /// UpdateUI through IsParametersReady.
        /// </summary>
        private eEventType ViewHelp_Click()
        {
            ShowHelp();
            return eEventType.eNone;
        }

        /// <summary>
        /// Leaves without calling SaveReportInfo or assigning m_reportInfo to the command. The
        /// command's ToleranceParameters are not replaced on this path.
        /// </summary>
        protected override eEventType Return_Click()
        {
            // CloseAndReturn supplies the controller to hand control to. It is notified after the
            // feature window is made visible again.
            baseCode pCode = CloseAndReturn(this);
            m_CurrentFeature.ShowWindow(true);
            OpenNewFormNotify(pCode);
            return eEventType.eNone;
        }

        /// <summary>
        /// Routes an error message to the form's machine status area.
        /// </summary>
        protected override void ShowErrorMessage(ErrorReportArgs e)
        {
            if (GetFormObject() != null)
            {
                // If the form's window handle is not created yet, the message is dropped rather
                // than sent to a window that does not exist.
                if (!GetFormObject().IsHandleCreated)
                    return;
                m_frm?.UpdateMachineStatusInfo(e.errmsg);
            }
        }

        #endregion

        #region override functions

        /// <summary>
        /// Requires a non-null parent and throws otherwise. It shows the form, connects its change
        /// callbacks, fills the rows and decides whether the ISO limits-and-fits controls appear.
        /// </summary>
        public override void ShowForm(baseCode parent)
        {
            if (parent == null)
                throw new Exception("parent == null!!!!");
            base.ShowForm(parent);
            m_frm.Show();

            // NeedUpdateUI stays false while the rows and ISO fields are filled below. The
            // text-change callback into UpdateUI then skips re-evaluation during setup.
            m_frm.NeedUpdateUI = false;
            MachineManager pMM = Core.MachineManager;
            // The callbacks are connected only once the window handle exists. Without a handle,
            // edits in the form do not reach UpdateUI or the ISO handler.
            if (m_frm.IsHandleCreated)
            {
                // Each text change in the form runs UpdateUI.
                m_frm.frmTextChanged = new ancestorForm.Invokingdelegate(UpdateUI);

                // A change of the ISO selection runs m_frm_m_isoChanged, which recomputes the
                // tolerances from the ISO class and grade.
                m_frm.frmisoChanged = new ancestorForm.Invokingdelegate(m_frm_m_isoChanged);
            }
            // Fills the grid from m_reportInfo before the ISO fields are set. The ISO handler can
            // then read the rows back in the same order.
            LoadReportInfo();
            // ISO settings are shown for circle, cylinder, width, scan circle, scan cylinder and
            // shaft commands. For every other command type they are hidden and the stored ISO
            // values are not loaded into the form.
            if (m_CurrentFeature.FormCommandType == CommandType.eCIRCLE || m_CurrentFeature.FormCommandType == CommandType.eCYLINDER || m_CurrentFeature.FormCommandType == CommandType.eWIDTH || m_CurrentFeature.FormCommandType == CommandType.eScanCircle
                || m_CurrentFeature.FormCommandType == CommandType.eScanCylinder || m_CurrentFeature.FormCommandType == CommandType.eSHAFT)
            {
                m_frm.showISOsettings(true);
                // The form's ISO fields are filled from the working parameters. This happens while
                // NeedUpdateUI is still false.
                if (m_reportInfo != null)
                {
                    m_frm.UseISOTolerance = m_reportInfo.useISOLimitsandFits;
                    m_frm.ISOClass = m_reportInfo.isoClass;
                    m_frm.ISOGrade = m_reportInfo.isoGrade;
                }
            }
            else
                m_frm.showISOsettings(false);
            // From here on, edits in the form trigger UpdateUI.
            m_frm.NeedUpdateUI = true;
        }

        /// <summary>
        /// Called when the ISO settings change. It saves the current rows and ISO choice,
        /// recomputes the tolerances and redraws the grid.
        /// </summary>
        void m_frm_m_isoChanged()
        {
            // Saving first writes the newly chosen class and grade into m_reportInfo, because
            // applyISOTolerance works on those stored values.
            SaveReportInfo();
            // The standard ISO diameter (hole) is used only for circle and cylinder bores
            // (eCIRCLE, eScanCircle); bosses, widths and shafts pass false.
            bool useStandardISOdiameter = false;
            // For example, eCIRCLE and eScanCircle pass true, while eCYLINDER, eWIDTH and eSHAFT
            // pass false.
            if (m_CurrentFeature.FormCommandType == CommandType.eCIRCLE || m_CurrentFeature.FormCommandType == CommandType.eScanCircle)
            {
                useStandardISOdiameter = true;
            }
            // The tolerances are recomputed inside m_reportInfo. The form only shows them after
            // LoadReportInfo below.
            m_reportInfo.applyISOTolerance(useStandardISOdiameter);
            // Redraws the rows so the grid shows the ISO-derived tolerances.
            LoadReportInfo();
        }


        /// <summary>
        /// Gives the base class and ShowErrorMessage access to the form as its ancestorForm base
        /// type.
        /// </summary>
        public override ancestorForm GetFormObject()
        {
            return (ancestorForm)this.m_frm;
        }

        /// <summary>
        /// Closes and disposes the form when one exists. m_frm keeps its reference afterwards.
        /// </summary>
        public override void Destroy()
        {
            if (m_frm != null)
            {
                m_frm.Close();
                m_frm.Dispose();
            }
        }

        /// <summary>
        /// Replaces eval with a display-ready copy. The copy's values go through the application's
        /// FormatValue and are parsed back to doubles, so the row shows the same converted, rounded
        /// numbers the UI formats. How far a value changes depends on FormatValue and on ctype.
        /// </summary>
        private void UnitConvertIfInch(ref EvaluationStruct eval, Utilities.ConvertType ctype)
        {
            // The values below are changed on the copy that eval now refers to, not on the struct
            // first passed in.
            EvaluationStruct newEval = eval.Clone();
            eval = newEval;
            // Nominal and measured are converted with the caller's type: inch for lengths, IJK for
            // direction components, degrees for angles.
            eval.m_nominal = Utilities.NCConvert.StringToDouble(NCLiteCore.Core.Application.FormatValue(eval.m_nominal, true, ctype));
            eval.m_measured = Utilities.NCConvert.StringToDouble(NCLiteCore.Core.Application.FormatValue(eval.m_measured, true, ctype));
            // The evaluation is recomputed from the converted nominal and measured before the
            // tolerances are converted. The deviation and out-of-tolerance values below start from
            // this recomputed result.
            NCLiteCore.GlobalUtility.getEvaluation(ref eval, eval.m_nominal, eval.m_measured);
            // Plus and minus tolerances use the same conversion type as the nominal.
            eval.m_plusTol = Utilities.NCConvert.StringToDouble(NCLiteCore.Core.Application.FormatValue(eval.m_plusTol, true, ctype));
            eval.m_minusTol = Utilities.NCConvert.StringToDouble(NCLiteCore.Core.Application.FormatValue(eval.m_minusTol, true, ctype));
            // Deviation and out-of-tolerance are always formatted with eMicron, whatever ctype is.
            eval.m_deviation = Utilities.NCConvert.StringToDouble(NCLiteCore.Core.Application.FormatValue(eval.m_deviation, true, Utilities.ConvertType.eMicron));
            eval.m_outoftol = Utilities.NCConvert.StringToDouble(NCLiteCore.Core.Application.FormatValue(eval.m_outoftol, true, Utilities.ConvertType.eMicron));
        }

        /// <summary>
        /// Adds one form row for each evaluation whose m_usedforcmd flag is set, in a fixed order.
        /// Numbering is consecutive over the rows actually shown.
        /// </summary>
        private void LoadReportInfo()
        {
            if (m_reportInfo != null)
            {
                // The row number starts at 1 and advances only when a row is added. For example,
                // if only Z and D are used, Z is row 1 and D is row 2. SaveReportInfo and
                // UpdateLine rely on the same numbering.
                int num = 1;

                EvaluationStruct st = m_reportInfo.getX();
                // An evaluation the command does not use gets no row and does not advance num.
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, Utilities.ConvertType.eInch);
                    // The third argument is the stored report flag for the evaluation.
                    // SaveReportInfo reads it back into the same ReportAxis field.
                    m_frm.AddLine(num, "X", m_reportInfo.ReportAxis.ReportX, st.m_nominal, st.m_measured,
                        st.m_plusTol, st.m_minusTol, st.m_deviation,
                        st.m_outoftol, Utilities.ConvertType.eInch);
                    num++;
                }

                st = m_reportInfo.getY();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, Utilities.ConvertType.eInch);
                    m_frm.AddLine(num, "Y", m_reportInfo.ReportAxis.ReportY, st.m_nominal, st.m_measured,
                         st.m_plusTol, st.m_minusTol, st.m_deviation,
                         st.m_outoftol, Utilities.ConvertType.eInch);
                    num++;
                }

                st = m_reportInfo.getZ();
                if (st.m_usedforcmd)
                {
                    bool showArrows = m_currentCmd.ReportHeight ? !m_currentCmd.FeatureIsReferencedForAxisMeasurement : true;
                    UnitConvertIfInch(ref st, Utilities.ConvertType.eInch);
                    m_frm.AddLine(num, "Z", m_reportInfo.ReportAxis.ReportZ, st.m_nominal, st.m_measured,
                    st.m_plusTol, st.m_minusTol, st.m_deviation,
                    st.m_outoftol, Utilities.ConvertType.eInch);
                    num++;
                }

                st = m_reportInfo.getD();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, Utilities.ConvertType.eInch);
                    m_frm.AddLine(num, GlobalResource.StringRes.PCD_REPORT_D, m_reportInfo.ReportAxis.ReportD, st.m_nominal, st.m_measured,
                       st.m_plusTol, st.m_minusTol, st.m_deviation,
                       st.m_outoftol, Utilities.ConvertType.eInch);
                    num++;
                }

                // I, J and K rows use the IJK conversion type.
                st = m_reportInfo.getI();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, Utilities.ConvertType.eIJK);
                    // Direction component rows always pass false as their report flag. ReportAxis
                    // holds no flag for them.
                    m_frm.AddLine(num, GlobalResource.StringRes.PCD_REPORT_I, false, st.m_nominal, st.m_measured,
                       st.m_plusTol, st.m_minusTol, st.m_deviation,
                       st.m_outoftol, ConvertType.eIJK);
                    num++;
                }

                st = m_reportInfo.getJ();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, Utilities.ConvertType.eIJK);
                    m_frm.AddLine(num, GlobalResource.StringRes.PCD_REPORT_J, false, st.m_nominal, st.m_measured,
                     st.m_plusTol, st.m_minusTol, st.m_deviation,
                     st.m_outoftol, Utilities.ConvertType.eIJK);
                    num++;
                }

                st = m_reportInfo.getK();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, Utilities.ConvertType.eIJK);
                    m_frm.AddLine(num, GlobalResource.StringRes.PCD_REPORT_K, false, st.m_nominal, st.m_measured,
                     st.m_plusTol, st.m_minusTol, st.m_deviation,
                     st.m_outoftol, Utilities.ConvertType.eIJK);
                    num++;
                }

                st = m_reportInfo.getWidth();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, Utilities.ConvertType.eInch);
                    m_frm.AddLine(num, GlobalResource.StringRes.PCD_WIDTH, m_reportInfo.ReportAxis.ReportWIDTH, st.m_nominal, st.m_measured,
                      st.m_plusTol, st.m_minusTol, st.m_deviation,
                      st.m_outoftol, Utilities.ConvertType.eInch);
                    num++;
                }

                // Angle-type rows from here on are converted and shown in degrees.
                st = m_reportInfo.getAngle();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, Utilities.ConvertType.eDeg);
                    m_frm.AddLine(num, GlobalResource.StringRes.PCD_ANGLE, m_reportInfo.ReportAxis.ReportANGLE, st.m_nominal, st.m_measured,
                     st.m_plusTol, st.m_minusTol, st.m_deviation,
                     st.m_outoftol, Utilities.ConvertType.eDeg);
                    num++;
                }

                st = m_reportInfo.getParallelism();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, Utilities.ConvertType.eInch);
                    m_frm.AddLine(num, GlobalResource.StringRes.PCD_MSG_PARALLELISM, m_reportInfo.ReportAxis.ReportPARALLELISM, st.m_nominal, st.m_measured,
                      st.m_plusTol, st.m_minusTol, st.m_deviation,
                      st.m_outoftol, Utilities.ConvertType.eInch);
                    num++;
                }

                st = m_reportInfo.getPerpendicularity();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, Utilities.ConvertType.eInch);
                    m_frm.AddLine(num, GlobalResource.StringRes.PCD_MSG_PERPENDICULARITY, m_reportInfo.ReportAxis.ReportPERPENDICULARITY, st.m_nominal, st.m_measured,
                      st.m_plusTol, st.m_minusTol, st.m_deviation,
                      st.m_outoftol, Utilities.ConvertType.eInch);
                    num++;
                }

                st = m_reportInfo.getConcentricity();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, Utilities.ConvertType.eInch);
                    m_frm.AddLine(num, GlobalResource.StringRes.PCD_MSG_CONCENTRICITY, m_reportInfo.ReportAxis.ReportCONCENTRICITY, st.m_nominal, st.m_measured,
                       st.m_plusTol, st.m_minusTol, st.m_deviation,
                       st.m_outoftol, Utilities.ConvertType.eInch);
                    num++;
                }

                st = m_reportInfo.getCylindricity();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, Utilities.ConvertType.eInch);
                    m_frm.AddLine(num, GlobalResource.StringRes.FORM_Cylindricity, m_reportInfo.ReportAxis.ReportCylindricity, st.m_nominal, st.m_measured,
                      st.m_plusTol, st.m_minusTol, st.m_deviation,
                      st.m_outoftol, Utilities.ConvertType.eInch);
                    num++;
                }

                st = m_reportInfo.getAlign();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, Utilities.ConvertType.eDeg);
                    m_frm.AddLine(num, GlobalResource.StringRes.PCD_REPORT_ALIGN, m_reportInfo.ReportAxis.ReportALIGN, st.m_nominal, st.m_measured,
                      st.m_plusTol, st.m_minusTol, st.m_deviation,
                      st.m_outoftol, Utilities.ConvertType.eDeg);
                    num++;
                }

                st = m_reportInfo.getAngleToX();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, Utilities.ConvertType.eDeg);
                    m_frm.AddLine(num, GlobalResource.StringRes.PCD_ANGLE_TO_X, m_reportInfo.ReportAxis.ReportAngleToX, st.m_nominal, st.m_measured,
                      st.m_plusTol, st.m_minusTol, st.m_deviation,
                      st.m_outoftol, Utilities.ConvertType.eDeg);
                    num++;
                }

                st = m_reportInfo.getAngleToY();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, Utilities.ConvertType.eDeg);
                    m_frm.AddLine(num, GlobalResource.StringRes.PCD_ANGLE_TO_Y, m_reportInfo.ReportAxis.ReportAngleToY, st.m_nominal, st.m_measured,
                       st.m_plusTol, st.m_minusTol, st.m_deviation,
                       st.m_outoftol, Utilities.ConvertType.eDeg);
                    num++;
                }

                st = m_reportInfo.getAngleToZ();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, Utilities.ConvertType.eDeg);
                    m_frm.AddLine(num, GlobalResource.StringRes.PCD_ANGLE_TO_Z, m_reportInfo.ReportAxis.ReportAngleToZ, st.m_nominal, st.m_measured,
                       st.m_plusTol, st.m_minusTol, st.m_deviation,
                       st.m_outoftol, Utilities.ConvertType.eDeg);
                    num++;
                }

                st = m_reportInfo.getStartAngle();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, Utilities.ConvertType.eDeg);
                    m_frm.AddLine(num, GlobalResource.StringRes.PCD_START_ANGLE, m_reportInfo.ReportAxis.ReportSTARTANGLE, st.m_nominal, st.m_measured,
                       st.m_plusTol, st.m_minusTol, st.m_deviation,
                       st.m_outoftol, Utilities.ConvertType.eDeg);
                    num++;
                }

                st = m_reportInfo.getDistanceBetween();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, Utilities.ConvertType.eInch);
                    m_frm.AddLine(num, GlobalResource.StringRes.PCD_NAME_DISTANCE, m_reportInfo.ReportAxis.ReportDISTBETWEEN, st.m_nominal, st.m_measured,
                       st.m_plusTol, st.m_minusTol, st.m_deviation,
                       st.m_outoftol, Utilities.ConvertType.eInch);
                    num++;
                }

                st = m_reportInfo.getForm();
                if (st.m_usedforcmd)
                {
                    // The form-error row appears only when the advanced formality function is
                    // licensed. SaveReportInfo and UpdateUI repeat this check so later rows keep
                    // their numbers.
                    if (LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eAdvancedFormality))
                    {
                        UnitConvertIfInch(ref st, Utilities.ConvertType.eInch);
                        m_frm.AddLine(num, m_currentCmd.FormErrorName, m_reportInfo.ReportAxis.ReportFORM, st.m_nominal, st.m_measured,
                           st.m_plusTol, st.m_minusTol, st.m_deviation,
                           st.m_outoftol, Utilities.ConvertType.eInch);
                        num++;
                    }
                }

                st = m_reportInfo.getPosition();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, Utilities.ConvertType.eInch);
                    m_frm.AddLine(num, GlobalResource.StringRes.PCD_POSITIONAL_TOLERANCE, m_reportInfo.ReportAxis.ReportPOSITION, st.m_nominal, st.m_measured,
                       st.m_plusTol, st.m_minusTol, st.m_deviation,
                       st.m_outoftol, Utilities.ConvertType.eInch);
                    num++;
                }

                // The runout row is labelled with the centerline runout text.
                st = m_reportInfo.getRunoutCenterline();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, ConvertType.eInch);
                    m_frm.AddLine(num, GlobalResource.StringRes.PCD_MSG_RUNOUTCENTERLINE, m_reportInfo.ReportAxis.ReportRunoutCenterline, st.m_nominal, st.m_measured,
                       st.m_plusTol, st.m_minusTol, st.m_deviation,
                       st.m_outoftol, Utilities.ConvertType.eInch);
                    num++;
                    // Adding the runout row also fills the form's separate runout list.
                    DisplayRunoutList();
                }

                // The write-variable and read-variable rows come last. UpdateUI does not rebuild
                // them, so skipping them there does not shift any earlier row number.
                st = m_reportInfo.getWriteVariable();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, ConvertType.eInch);
                    m_frm.AddLine(num, GlobalResource.StringRes.PCD_NAME_WRITE_VAR, m_reportInfo.ReportAxis.ReportWriteVariable, st.m_nominal, st.m_measured,
                       st.m_plusTol, st.m_minusTol, st.m_deviation,
                       st.m_outoftol, Utilities.ConvertType.eInch);
                    num++;
                }

                st = m_reportInfo.getReadVariable();
                if (st.m_usedforcmd)
                {
                    UnitConvertIfInch(ref st, ConvertType.eInch);
                    m_frm.AddLine(num, GlobalResource.StringRes.PCD_NAME_READ_VAR, m_reportInfo.ReportAxis.ReportReadVariable, st.m_nominal, st.m_measured,
                       st.m_plusTol, st.m_minusTol, st.m_deviation,
                       st.m_outoftol, Utilities.ConvertType.eInch);
                    num++;
                }
            }
        }

        /// <summary>
        /// Builds an RTF text report of the command's runout information and passes it to the form
        /// for display.
        /// </summary>
        private void DisplayRunoutList()
        {
            RTF.RTFBuilder sb = new RTF.RTFBuilder();
            // The cast uses as, so a command that is not a CommandShaft yields null here.
            CommandShaft cmdShaft = m_currentCmd as CommandShaft;
            // ReportManager writes the runout list into the RTF builder in Helvetica at size 20.
            NCLiteCore.Core.ReportManager.BuildRunoutTextReport(sb, RTF.RTFFont.HELVETICA, 20, cmdShaft.GenerateRunoutInfoList());
            m_frm.DisplayRunoutList(sb.ToString());
        }

        /// <summary>
        /// Recomputes the warning limits only if the plus or minus tolerance differs from the value
        /// held before the row was read back. When both are unchanged, the stored warning limits
        /// are kept.
        /// </summary>
        private void UpdateWarningLimitsWhenChanged(ref EvaluationStruct dataObj, double originplusTol, double originminTol)
        {
            // For example, plus 0.05 with minus changed from -0.05 to -0.03 triggers a recompute.
            // Re-entering the same two values does not. The comparison is exact on doubles.
            if (originplusTol != dataObj.m_plusTol || originminTol != dataObj.m_minusTol)
            {
                // Both limits come from the helper with factor 0.8 on the nominal and current
                // tolerances. A null result is stored as NaN rather than as a number.
                dataObj.m_warningLimitUpper = Garrolor.Software.NCGage.HelperLib.NCGApplication.GetUpperTolerance(dataObj.m_nominal, dataObj.m_minusTol, dataObj.m_plusTol, 0.8) ?? double.NaN;
                dataObj.m_warningLimitLower = Garrolor.Software.NCGage.HelperLib.NCGApplication.GetLowerTolerance(dataObj.m_nominal, dataObj.m_minusTol, dataObj.m_plusTol, 0.8) ?? double.NaN;
            }
        }

        /// <summary>
        /// Reads each shown row back into m_reportInfo, walking the same order and skip conditions
        /// as LoadReportInfo. It also stores each row's report flag, refreshes warning limits after
        /// tolerance changes and copies the ISO choices.
        /// </summary>
        private void SaveReportInfo()
        {
            if (m_reportInfo != null)
            {
                int num = 1;
                EvaluationStruct st = m_reportInfo.getX();
                // Reused as the out target for each row's report flag before it is copied into the
                // matching ReportAxis field.
                bool boolvalue = false;
                // The report flags are reset before any row is read. Each row read below then sets
                // its own flag again.
                m_reportInfo.ReportAxis.Reset();
                // The tolerances are captured before ReadLine overwrites them.
                // UpdateWarningLimitsWhenChanged needs both the old and the new values.
                double orgplus = st.m_plusTol;
                double orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    // Reads the row's flag, nominal and tolerances, converting with the same type
                    // used to display the row.
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eInch);
                    m_reportInfo.ReportAxis.ReportX = boolvalue;
                    // Recomputed only when the user changed a tolerance on this row.
                    UpdateWarningLimitsWhenChanged(ref st, orgplus, orgminus);
                    num++;
                }

                st = m_reportInfo.getY();
                orgplus = st.m_plusTol;
                orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eInch);
                    m_reportInfo.ReportAxis.ReportY = boolvalue;
                    UpdateWarningLimitsWhenChanged(ref st, orgplus, orgminus);
                    num++;
                }

                st = m_reportInfo.getZ();
                orgplus = st.m_plusTol;
                orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eInch);
                    m_reportInfo.ReportAxis.ReportZ = boolvalue;
                    UpdateWarningLimitsWhenChanged(ref st, orgplus, orgminus);
                    num++;
                }
                st = m_reportInfo.getD();
                orgplus = st.m_plusTol;
                orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eInch);
                    m_reportInfo.ReportAxis.ReportD = boolvalue;
                    UpdateWarningLimitsWhenChanged(ref st, orgplus, orgminus);
                    num++;
                }

                // I, J and K rows are read back to keep the row count in step, but they assign no
                // report flag and no warning limits.
                st = m_reportInfo.getI();
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eIJK);
                    num++;
                }

                st = m_reportInfo.getJ();
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eIJK);
                    num++;
                }

                st = m_reportInfo.getK();
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eIJK);
                    num++;
                }

                st = m_reportInfo.getWidth();
                orgplus = st.m_plusTol;
                orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eInch);
                    m_reportInfo.ReportAxis.ReportWIDTH = boolvalue;
                    UpdateWarningLimitsWhenChanged(ref st, orgplus, orgminus);
                    num++;
                }

                st = m_reportInfo.getAngle();
                orgplus = st.m_plusTol;
                orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eDeg);
                    m_reportInfo.ReportAxis.ReportANGLE = boolvalue;
                    UpdateWarningLimitsWhenChanged(ref st, orgplus, orgminus);
                    num++;
                }

                st = m_reportInfo.getParallelism();
                orgplus = st.m_plusTol;
                orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eInch);
                    m_reportInfo.ReportAxis.ReportPARALLELISM = boolvalue;
                    UpdateWarningLimitsWhenChanged(ref st, orgplus, orgminus);
                    num++;
                }

                st = m_reportInfo.getPerpendicularity();
                orgplus = st.m_plusTol;
                orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eInch);
                    m_reportInfo.ReportAxis.ReportPERPENDICULARITY = boolvalue;
                    UpdateWarningLimitsWhenChanged(ref st, orgplus, orgminus);
                    num++;
                }

                st = m_reportInfo.getConcentricity();
                orgplus = st.m_plusTol;
                orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eInch);
                    m_reportInfo.ReportAxis.ReportCONCENTRICITY = boolvalue;
                    UpdateWarningLimitsWhenChanged(ref st, orgplus, orgminus);
                    num++;
                }

                st = m_reportInfo.getCylindricity();
                orgplus = st.m_plusTol;
                orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eInch);
                    m_reportInfo.ReportAxis.ReportCylindricity = boolvalue;
                    UpdateWarningLimitsWhenChanged(ref st, orgplus, orgminus);
                    num++;
                }

                st = m_reportInfo.getAlign();
                orgplus = st.m_plusTol;
                orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eDeg);
                    m_reportInfo.ReportAxis.ReportALIGN = boolvalue;
                    UpdateWarningLimitsWhenChanged(ref st, orgplus, orgminus);
                    num++;
                }

                st = m_reportInfo.getAngleToX();
                orgplus = st.m_plusTol;
                orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eDeg);
                    m_reportInfo.ReportAxis.ReportAngleToX = boolvalue;
                    UpdateWarningLimitsWhenChanged(ref st, orgplus, orgminus);
                    num++;
                }

                st = m_reportInfo.getAngleToY();
                orgplus = st.m_plusTol;
                orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eDeg);
                    m_reportInfo.ReportAxis.ReportAngleToY = boolvalue;
                    UpdateWarningLimitsWhenChanged(ref st, orgplus, orgminus);
                    num++;
                }

                st = m_reportInfo.getAngleToZ();
                orgplus = st.m_plusTol;
                orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eDeg);
                    m_reportInfo.ReportAxis.ReportAngleToZ = boolvalue;
                    UpdateWarningLimitsWhenChanged(ref st, orgplus, orgminus);
                    num++;
                }

                st = m_reportInfo.getStartAngle();
                orgplus = st.m_plusTol;
                orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eDeg);
                    m_reportInfo.ReportAxis.ReportSTARTANGLE = boolvalue;
                    UpdateWarningLimitsWhenChanged(ref st, orgplus, orgminus);
                    num++;
                }

                st = m_reportInfo.getDistanceBetween();
                orgplus = st.m_plusTol;
                orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eInch);
                    m_reportInfo.ReportAxis.ReportDISTBETWEEN = boolvalue;
                    UpdateWarningLimitsWhenChanged(ref st, orgplus, orgminus);
                    num++;
                }

                // The license check must match LoadReportInfo. Otherwise num would point at the
                // wrong row for Position, Runout and the variable rows.
                st = m_reportInfo.getForm();
                orgplus = st.m_plusTol;
                orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    if (LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eAdvancedFormality))
                    {
                        m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eInch);
                        m_reportInfo.ReportAxis.ReportFORM = boolvalue;
                        UpdateWarningLimitsWhenChanged(ref st, orgplus, orgminus);
                        num++;
                    }
                }

                st = m_reportInfo.getPosition();
                orgplus = st.m_plusTol;
                orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eInch);
                    m_reportInfo.ReportAxis.ReportPOSITION = boolvalue;
                    UpdateWarningLimitsWhenChanged(ref st, orgplus, orgminus);
                    num++;
                }

                st = m_reportInfo.getRunoutCenterline();
                orgplus = st.m_plusTol;
                orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eInch);
                    m_reportInfo.ReportAxis.ReportRunoutCenterline = boolvalue;
                    UpdateWarningLimitsWhenChanged(ref st, orgplus, orgminus);
                    num++;
                }

                // The variable rows store their report flag only. No warning limits are recomputed
                // for them.
                st = m_reportInfo.getWriteVariable();
                orgplus = st.m_plusTol;
                orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eInch);
                    m_reportInfo.ReportAxis.ReportWriteVariable = boolvalue;
                    num++;
                }

                st = m_reportInfo.getReadVariable();
                orgplus = st.m_plusTol;
                orgminus = st.m_minusTol;
                if (st.m_usedforcmd)
                {
                    m_frm.ReadLine(num, out boolvalue, out st.m_nominal, out st.m_plusTol, out st.m_minusTol, Utilities.ConvertType.eInch);
                    m_reportInfo.ReportAxis.ReportReadVariable = boolvalue;
                    num++;
                }
                // The ISO choice is copied from the form on every save. The ISO handler depends on
                // this to see the newly selected class and grade.
                m_reportInfo.useISOLimitsandFits = m_frm.UseISOTolerance;
                m_reportInfo.isoClass = m_frm.ISOClass;
                m_reportInfo.isoGrade = m_frm.ISOGrade;
            }
        }

        /// <summary>
        /// Rebuilds one form row from the user's current entries. It keeps the measured value,
        /// recomputes deviation and out-of-tolerance against the typed nominal, and advances index
        /// only when the evaluation is used.
        /// </summary>
        private void UpdateLine(string name, EvaluationStruct es,ref int index, Utilities.ConvertType convType)
        {
            // The clone keeps the values read from the form out of the es instance passed in.
            EvaluationStruct ps = es.Clone();
            if (ps.m_usedforcmd)
            {
                bool showArrows;
                // Takes the typed nominal and tolerances and the row's flag from the row the index
                // points to.
                m_frm.ReadLine(index, out showArrows, out ps.m_nominal, out ps.m_plusTol, out ps.m_minusTol, convType);
                //convert back to mm 
                NCLiteCore.GlobalUtility.getEvaluation(ref ps, ps.m_nominal, ps.m_measured);
                // The recomputed values are formatted with the row's conversion type. Unlike
                // UnitConvertIfInch, deviation and out-of-tolerance here use convType instead of
                // micron.
                ps.m_nominal = Utilities.NCConvert.StringToDouble(NCLiteCore.Core.Application.FormatValue(ps.m_nominal, true, convType));
                ps.m_measured = Utilities.NCConvert.StringToDouble(NCLiteCore.Core.Application.FormatValue(ps.m_measured, true, convType));
                ps.m_deviation = Utilities.NCConvert.StringToDouble(NCLiteCore.Core.Application.FormatValue(ps.m_deviation, true, convType));
                ps.m_outoftol = Utilities.NCConvert.StringToDouble(NCLiteCore.Core.Application.FormatValue(ps.m_outoftol, true, convType));
                // Passed as the extra AddLine argument, so rows rebuilt during editing are drawn
                // with usearrow set to false.
                bool usearrow = false;
                m_frm.AddLine(index, name, showArrows, ps.m_nominal, ps.m_measured,
                        ps.m_plusTol, ps.m_minusTol, ps.m_deviation,
                        ps.m_outoftol, convType, usearrow);

                // Moves to the next row number only after a used row. This matches the numbering
                // in LoadReportInfo.
                index++;
            }
        }

        /// <summary>
        /// Text-change callback from the form. It re-evaluates the rows while setup is not running
        /// and nominals are available, and then always refreshes the button states.
        /// </summary>
        private void UpdateUI()
        {
            // False only while ShowForm is filling the form. During that time the rows are left as
            // they were loaded.
            if (m_frm.NeedUpdateUI)
            {
                // Re-evaluation is skipped until the form reports that nominal values are
                // available.
                if (m_frm.CheckNominalAvailable())
                {
                    if (m_reportInfo != null)
                    {
                        // Numbering starts at 1 and follows the same skip rules as LoadReportInfo.
                        // UpdateLine advances it for each used evaluation.
                        int index = 1;
                        EvaluationStruct st = m_reportInfo.getX();
                        if (st.m_usedforcmd)
                        {
                            // The stored values are brought to display form first. UpdateLine then
                            // swaps in the typed nominal and tolerances.
                            UnitConvertIfInch(ref st, ConvertType.eInch);
                            UpdateLine("X", st, ref index,Utilities.ConvertType.eInch);
                        }

                        st = m_reportInfo.getY();
                        if (st.m_usedforcmd)
                        {
                            UnitConvertIfInch(ref st, ConvertType.eInch);
                            UpdateLine("Y", st, ref index, Utilities.ConvertType.eInch);
                        }

                        st = m_reportInfo.getZ();
                        if (st.m_usedforcmd)
                        {
                            UnitConvertIfInch(ref st, ConvertType.eInch);
                            UpdateLine("Z", st, ref index, Utilities.ConvertType.eInch);
                        }

                        st = m_reportInfo.getD();
                        if (st.m_usedforcmd)
                        {
                            UnitConvertIfInch(ref st, ConvertType.eInch);
                            UpdateLine(GlobalResource.StringRes.PCD_REPORT_D, st, ref index, Utilities.ConvertType.eInch);
                        }

                        st = m_reportInfo.getI();
                        if (st.m_usedforcmd)
                        {
                            UnitConvertIfInch(ref st, ConvertType.eIJK);
                            UpdateLine(GlobalResource.StringRes.PCD_REPORT_I, st, ref index, Utilities.ConvertType.eIJK);
                        }

                        st = m_reportInfo.getJ();
                        if (st.m_usedforcmd)
                        {
                            UnitConvertIfInch(ref st, ConvertType.eIJK);
                            UpdateLine(GlobalResource.StringRes.PCD_REPORT_J, st, ref index, Utilities.ConvertType.eIJK);
                        }

                        st = m_reportInfo.getK();
                        if (st.m_usedforcmd)
                        {
                            UnitConvertIfInch(ref st, ConvertType.eIJK);
                            UpdateLine(GlobalResource.StringRes.PCD_REPORT_K, st, ref index, Utilities.ConvertType.eIJK);
                        }

                        st = m_reportInfo.getWidth();
                        if (st.m_usedforcmd)
                        {
                            UnitConvertIfInch(ref st, ConvertType.eInch);
                            UpdateLine(GlobalResource.StringRes.PCD_WIDTH, st, ref index, Utilities.ConvertType.eInch);
                        }

                        st = m_reportInfo.getAngle();
                        if (st.m_usedforcmd)
                        {
                            UnitConvertIfInch(ref st, ConvertType.eDeg);
                            UpdateLine(GlobalResource.StringRes.PCD_ANGLE, st, ref index, Utilities.ConvertType.eDeg);
                        }

                        st = m_reportInfo.getParallelism();
                        if (st.m_usedforcmd)
                        {
                            UnitConvertIfInch(ref st, ConvertType.eInch);
                            UpdateLine(GlobalResource.StringRes.PCD_MSG_PARALLELISM, st, ref index, Utilities.ConvertType.eInch);
                        }

                        st = m_reportInfo.getPerpendicularity();
                        if (st.m_usedforcmd)
                        {
                            UnitConvertIfInch(ref st, ConvertType.eInch);
                            UpdateLine(GlobalResource.StringRes.PCD_MSG_PERPENDICULARITY, st, ref index, Utilities.ConvertType.eInch);
                        }

                        st = m_reportInfo.getConcentricity();
                        if (st.m_usedforcmd)
                        {
                            UnitConvertIfInch(ref st, ConvertType.eInch);
                            UpdateLine(GlobalResource.StringRes.PCD_MSG_CONCENTRICITY, st, ref index, Utilities.ConvertType.eInch);
                        }

                        st = m_reportInfo.getCylindricity();
                        if (st.m_usedforcmd)
                        {
                            UnitConvertIfInch(ref st, ConvertType.eInch);
                            UpdateLine(GlobalResource.StringRes.FORM_Cylindricity, st, ref index, Utilities.ConvertType.eInch);
                        }

                        st = m_reportInfo.getAlign();
                        if (st.m_usedforcmd)
                        {
                            UnitConvertIfInch(ref st, ConvertType.eDeg);
                            UpdateLine(GlobalResource.StringRes.PCD_REPORT_ALIGN, st, ref index, Utilities.ConvertType.eDeg);
                        }

                        st = m_reportInfo.getAngleToX();
                        if (st.m_usedforcmd)
                        {
                            UnitConvertIfInch(ref st, ConvertType.eDeg);
                            UpdateLine(GlobalResource.StringRes.PCD_ANGLE_TO_X, st, ref index, Utilities.ConvertType.eDeg);
                        }

                        st = m_reportInfo.getAngleToY();
                        if (st.m_usedforcmd)
                        {
                            UnitConvertIfInch(ref st, ConvertType.eDeg);
                            UpdateLine(GlobalResource.StringRes.PCD_ANGLE_TO_Y, st, ref index, Utilities.ConvertType.eDeg);
                        }

                        st = m_reportInfo.getAngleToZ();
                        if (st.m_usedforcmd)
                        {
                            UnitConvertIfInch(ref st, ConvertType.eDeg);
                            UpdateLine(GlobalResource.StringRes.PCD_ANGLE_TO_Z, st, ref index, Utilities.ConvertType.eDeg);
                        }

                        st = m_reportInfo.getStartAngle();
                        if (st.m_usedforcmd)
                        {
                            UnitConvertIfInch(ref st, ConvertType.eDeg);
                            UpdateLine(GlobalResource.StringRes.PCD_START_ANGLE, st, ref index, Utilities.ConvertType.eDeg);
                        }

                        st = m_reportInfo.getDistanceBetween();
                        if (st.m_usedforcmd)
                        {
                            UnitConvertIfInch(ref st, ConvertType.eInch);
                            UpdateLine(GlobalResource.StringRes.PCD_NAME_DISTANCE, st, ref index, Utilities.ConvertType.eInch);
                        }

                        // The same license check as in loading keeps the form-error row on its
                        // number.
                        st = m_reportInfo.getForm();
                        if (st.m_usedforcmd)
                        {
                            if (LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eAdvancedFormality))
                            {
                                UnitConvertIfInch(ref st, ConvertType.eInch);
                                UpdateLine(m_currentCmd.FormErrorName, st, ref index, Utilities.ConvertType.eInch);
                            }
                        }

                        st = m_reportInfo.getPosition();
                        if (st.m_usedforcmd)
                        {
                            UnitConvertIfInch(ref st, ConvertType.eInch);
                            UpdateLine(GlobalResource.StringRes.PCD_POSITIONAL_TOLERANCE, st, ref index, Utilities.ConvertType.eInch);
                        }

                        // Runout is the last row rebuilt here. The write-variable and
                        // read-variable rows after it are left untouched.
                        st = m_reportInfo.getRunoutCenterline();
                        if (st.m_usedforcmd)
                        {
                            UnitConvertIfInch(ref st, ConvertType.eInch);
                            UpdateLine(GlobalResource.StringRes.PCD_MSG_RUNOUTCENTERLINE, st, ref index, Utilities.ConvertType.eInch);
                        }

                    }
                }
            }

            // Set back to true after every pass, so further edits keep triggering re-evaluation.
            m_frm.NeedUpdateUI = true;
            // Apply is enabled after any edit. ApplyChange still refuses to commit when
            // ValidateInputs fails.
            this.searchButtonBy((eButtonNames.ApplyChange).ToString()).Enabled = true;
            // Help is enabled only when the form reports its parameters ready.
            searchButtonBy(eButtonNames.Help.ToString()).Enabled = m_frm.IsParametersReady;
            EnableButton(eButtonNames.Return.ToString(), true);
            // Redraws the button bar so the enabled states set above take effect.
            RefreshButtonLayout(false);
        }
        #endregion
    }
}
