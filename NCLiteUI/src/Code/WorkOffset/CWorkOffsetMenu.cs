/*
 * Builds the work-offset button menu and sends each button to a measurement or spindle-selection
 * form. InitializeIcons puts together a fixed set of point, circle, corner and mid-point buttons,
 * then adds spindle-selection, sphere and rotary-axis buttons based on machine configuration and
 * license checks. Each measurement handler closes this menu, stores the new form in m_WorkOffset,
 * shows it with this menu as owner and reports the new form through OpenNewFormNotify.
 * InitControlStates then sets which of those buttons are enabled from the probe calibration and
 * stroke-end range checks.
 */
using LicenseModelLib;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteUI.Code.Measure;
using System.Collections.Generic;
using System.Windows.Forms;
using Utility.NC.Metrology;


namespace NCLiteUI.Code.WorkOffset
{
    /// <summary>
    /// This class represents a dialog estbalish set work offset menu
    /// </summary>
    public class CWorkOffsetMenu : CDefault
    {
        /// <summary>
        /// Holds the measurement form opened most recently; each measurement click handler replaces
        /// it, and it is not cleared when the menu returns.
        /// </summary>
        private baseFeature m_WorkOffset = null;
        
        public CWorkOffsetMenu()
            : base()
        {
            // Sets the inherited help anchor for this menu; ViewHelp_Click shows help without
            // leaving the menu.
            m_helpContent = "start.htm#Set_Work_Offsets";
        }

        /// <summary>
        /// Spindle selection needs both a machine with more than three axes and a sub spindle. The
        /// same test decides whether the button is added and whether InitControlStates enables it.
        /// </summary>
        private bool IsSupportSelectSpindle()
        {
            MachineManager machine = Core.MachineManager;
            return machine.IsAxesMoreThan3Machine && machine.HasSubSpindle;
        }
        
        /// <summary>
        /// True only when spindle selection is supported, a current program exists and that program
        /// has no spindle yet. With no current program the result is false, so SelectSpindle_Click
        /// falls through to its edit branch.
        /// </summary>
        private bool IsInSelectSpindleMode()
        {
            Program currentProgram = ProgramsManager.GetCurrentProgram();
            return IsSupportSelectSpindle() && currentProgram != null && currentProgram.HasSpindle == false;
        }

        /// <summary>
        /// Initialized buttons
        /// </summary>
        protected override void InitializeIcons()
        {
            // List order is display order: the optional select-spindle button first, then the
            // eight fixed buttons, then any licensed sphere or rotary buttons added at the end.
            List<ButtonDefinition> buttons = new List<ButtonDefinition>();

            //Select spindle - preceding Edit/Define Features in WO mode
            if (IsSupportSelectSpindle())
            {
                // Listed before the measurement buttons so spindle choice comes before defining
                // features.
                buttons.Add(new ButtonDefinition(eButtonNames.SelectSpindle.ToString(), ImageResource.IconResource.SPINDLE_SELECTION, eButtonType.eCommon, GlobalResource.StringRes.PCD_TITLE_SELECT_SPINDLE, new ButtonDefinition.EventClick(SelectSpindle_Click)));
            }

            //Set WKO from single point
            buttons.AddRange(new[] { 
                new ButtonDefinition(eButtonNames.Point.ToString(), ImageResource.IconResource.Measure_point_96, eButtonType.eCommon, GlobalResource.StringRes.PCD_SET_ONE_AXIS_WORKOFFSET, new ButtonDefinition.EventClick(MeasurePoint_Click)), 
                new ButtonDefinition(eButtonNames.CircleBore.ToString(), ImageResource.IconResource.Measure_circleBore_96, eButtonType.eCommon, GlobalResource.StringRes.PCD_SET_TWO_AXES_WORKOFFSET_BORE, new ButtonDefinition.EventClick(CircleBore_Click)),
                new ButtonDefinition(eButtonNames.CircleBoss.ToString(), ImageResource.IconResource.Measure_circleBoss_96, eButtonType.eCommon, GlobalResource.StringRes.PCD_SET_TWO_AXES_WORKOFF_BOSS, new ButtonDefinition.EventClick(CircleBoss_Click)),
                new ButtonDefinition(eButtonNames.CornerInside.ToString(), ImageResource.IconResource.Measure_cornerInside_96 , eButtonType.eCommon, GlobalResource.StringRes.PCD_SET_TWO_AXES_WORKOFFSET_ID_CORNER, new ButtonDefinition.EventClick(CornerInside_Click)),
                new ButtonDefinition(eButtonNames.CornerOutside.ToString(), ImageResource.IconResource.Measure_cornerOutside_96, eButtonType.eCommon, GlobalResource.StringRes.PCD_SET_TWO_AXES_WORKOFFSET_OD_CORNER, new ButtonDefinition.EventClick(CornerOutside_Click)),
                new ButtonDefinition(eButtonNames.MidPoint.ToString(), ImageResource.IconResource.MEAS_MID_POINT, eButtonType.eCommon, GlobalResource.StringRes.PCD_TITLE_SET_WKO_TO_MID_POINT, new ButtonDefinition.EventClick(Midpoint_Click)),
                new ButtonDefinition(eButtonNames.Help.ToString(), ImageResource.IconResource.HELP, eButtonType.eHelp, string.Empty, new ButtonDefinition.EventClick(ViewHelp_Click)),
                new ButtonDefinition(eButtonNames.Return.ToString(), ImageResource.IconResource.Return_96, eButtonType.eReturn, GlobalResource.StringRes.PCD_RETURN_WITHOUT_SAVING, new ButtonDefinition.EventClick(Return_Click))
             });
            
            // One variable is reused for every optional button; each instance is added to the list
            // right after it is created.
            ButtonDefinition button = null;

            //Choose SphereWKO
            if (LicenseCategory.Instance.IsLicensedFunction(eNCGFunctions.eSetSphereWKO, LicenseCategory.Instance.FunctionLevel))
            {
                // Sphere is the only optional button that does not depend on rotary axes, so it is
                // checked before the rotary block.
                button = new ButtonDefinition(eButtonNames.Sphere.ToString(), ImageResource.IconResource.Measure_sphere_96, eButtonType.eCommon, GlobalResource.StringRes.PCD_SET_THREE_AXES_WKO_SPHERE, new ButtonDefinition.EventClick(Sphere_Click));
                buttons.Add(button);
            }

            // All rotary-angle buttons depend on the current program needing rotary axes defined;
            // without that, none of the buttons below is added even when licensed.
            if (ProgramsManager.NeedDefineRotaryAxes)
            {
                if (LicenseCategory.Instance.IsLicensedFunction(eNCGFunctions.eSetAngleWhitLine, LicenseCategory.Instance.FunctionLevel))
                {
                    button = new ButtonDefinition(eButtonNames.SetAngleAxes.ToString(), ImageResource.IconResource.Measure_line_96, eButtonType.eCommon, GlobalResource.StringRes.PCD_SET_ROTATION_ANGLE_WKO, new ButtonDefinition.EventClick(Line_Click));
                    buttons.Add(button);
                }

                MachineManager machine = Core.MachineManager;
                // Mill-turn machines get up to three extra rotary buttons (keyway, key, flat),
                // each with its own license check.
                if (machine.isMillTurn())
                {
                    if (LicenseCategory.Instance.IsLicensedFunction(eNCGFunctions.eSetAngleTurnMidKey, LicenseCategory.Instance.FunctionLevel))
                    {
                        button = new ButtonDefinition(eButtonNames.SetRotMidPoint.ToString(), ImageResource.IconResource.Measure_Keyway, eButtonType.eCommon, GlobalResource.StringRes.PCD_SET_ROT_AXIS_ANGLE_KEYWAY, new ButtonDefinition.EventClick(RotMidPoint_Click));
                        buttons.Add(button);
                    }

                    if (LicenseCategory.Instance.IsLicensedFunction(eNCGFunctions.eSetAngleByKeyWay, LicenseCategory.Instance.FunctionLevel))
                    {
                        button = new ButtonDefinition(eButtonNames.Key.ToString(), ImageResource.IconResource.Measure_Key, eButtonType.eCommon, GlobalResource.StringRes.PCD_SET_ROT_AXIS_ANGLE_KEY, new ButtonDefinition.EventClick(RotKey_Click));
                        buttons.Add(button);
                    }

                    if (LicenseCategory.Instance.IsLicensedFunction(eNCGFunctions.eSetRotMidFlat, LicenseCategory.Instance.FunctionLevel))
                    {
                        button = new ButtonDefinition(eButtonNames.SetRotAngleWithFlat.ToString(), ImageResource.IconResource.Measure_Flat, eButtonType.eCommon, GlobalResource.StringRes.PCD_SET_ROT_AXIS_ANGLE_FLAT, new ButtonDefinition.EventClick(RotFlat_Click));
                        buttons.Add(button);
                    }
                }

                // The plane button needs more than four axes and no wrists. For example, AxisCount
                // 5 with NumWrists 0 qualifies, while AxisCount 4 or any wrist excludes it.
                if (machine.AxisCount > 4 && machine.NumWrists == 0)
                {
                    if (LicenseCategory.Instance.IsLicensedFunction(eNCGFunctions.eSetRotMidPlane, LicenseCategory.Instance.FunctionLevel))
                    {
                        button = new ButtonDefinition(eButtonNames.Plane.ToString(), ImageResource.IconResource.Measure_plane_96, eButtonType.eCommon, GlobalResource.StringRes.PCD_SET_ROT_AXIS_WITH_PLANE, new ButtonDefinition.EventClick(Plane_Click));
                        buttons.Add(button);
                    }
                }
            }
            
            // The list is handed over only once it is complete, so any conditional button has to
            // be added above this call.
            SetupFormIcons(buttons);
            CustomizeIcons();
        }
        
        private eEventType SelectSpindle_Click()
        {
            // Unlike the measurement handlers, this one does not call UnsubscribeEvents before
            // opening the spindle feature form.
            Destroy();
            
            CFeature feature = new CFeature();

            // With no spindle set on the current program, a new SELECT_SPINDLE command is created.
            // Otherwise the existing command is opened for editing.
            if (IsInSelectSpindleMode())
            {
                feature.ShowFeature(this, CommandType.SELECT_SPINDLE, FormStatus.eCreate, null);
            }
            else
            {
                // Reached also when there is no current program, in which case no existing
                // command is opened.
                Program currentProgram = ProgramsManager.GetCurrentProgram();
                // Falls back to an empty list so that a missing program does not reach
                // getCommandsByType.
                List<Command> selectSpindleCommand = currentProgram != null ? currentProgram.getCommandsByType(CommandType.SELECT_SPINDLE) : new List<Command>();
                if (selectSpindleCommand.Count > 0)
                {
                    // Only the first SELECT_SPINDLE command is opened, even if the program has
                    // several.
                    feature.ShowFeature(this, CommandType.SELECT_SPINDLE, FormStatus.eEdit, selectSpindleCommand[0]);
                }
            }

            OpenNewFormNotify(feature);
            return eEventType.eNone;
        }

        private eEventType Midpoint_Click()
        {
            Destroy();
            UnsubscribeEvents();
            // Each measurement handler runs in the same order: close this menu, unsubscribe its
            // events, create the form, show it with this menu as owner, then notify that a new
            // form opened.
            m_WorkOffset = new CSetOneAxisToMidPointWK();
            m_WorkOffset.ShowForm(this);
            OpenNewFormNotify(m_WorkOffset);
            return eEventType.eNone;
        }

        private eEventType Plane_Click()
        {
            Destroy();
            UnsubscribeEvents();
            m_WorkOffset = new CSetAngleFromPlane();
            m_WorkOffset.ShowForm(this);
            OpenNewFormNotify(m_WorkOffset);
            return eEventType.eNone;
        }
        
        private eEventType Line_Click()
        {
            Destroy();
            UnsubscribeEvents();
            // After the form is shown and notified, the handler casts m_WorkOffset back to this
            // type to call SetDefaultAxis, so the field must still hold the instance created here.
            m_WorkOffset = new CAngleAxesWK();
            m_WorkOffset.ShowForm(this);
            OpenNewFormNotify(m_WorkOffset);
            (m_WorkOffset as CAngleAxesWK).SetDefaultAxis();
            return eEventType.eNone;
        }
        
        private eEventType Sphere_Click()
        {
            Destroy();
            UnsubscribeEvents();
            m_WorkOffset = new CSetSphereWK();
            m_WorkOffset.ShowForm(this);
            OpenNewFormNotify(m_WorkOffset);
            return eEventType.eNone;
        }

        private eEventType MeasurePoint_Click()
        {
            Destroy();
            UnsubscribeEvents();
            m_WorkOffset = new COneAxisWK();
            m_WorkOffset.ShowForm(this);
            OpenNewFormNotify(m_WorkOffset);
            return eEventType.eNone;
        }

        private eEventType CircleBore_Click()
        {
            Destroy();
            UnsubscribeEvents();
            m_WorkOffset = new CTwoAxesBoreWK();
            m_WorkOffset.ShowForm(this);
            OpenNewFormNotify(m_WorkOffset);
            return eEventType.eNone;
        }

        private eEventType CircleBoss_Click()
        {
            Destroy();
            UnsubscribeEvents();
            m_WorkOffset = new CTwoAxesBossWK();
            m_WorkOffset.ShowForm(this);
            OpenNewFormNotify(m_WorkOffset);
            return eEventType.eNone;
        }
        
        private eEventType CornerInside_Click()
        {
            Destroy();
            UnsubscribeEvents();
            m_WorkOffset = new CTwoAxesIDWK();
            m_WorkOffset.ShowForm(this);
            OpenNewFormNotify(m_WorkOffset);
            return eEventType.eNone;
        }
        
        private eEventType CornerOutside_Click()
        {
            Destroy();
            UnsubscribeEvents();
            m_WorkOffset = new CTwoAxesODWK();
            m_WorkOffset.ShowForm(this);
            OpenNewFormNotify(m_WorkOffset);
            return eEventType.eNone;
        }

        private eEventType RotMidPoint_Click()
        {
            Destroy();
            UnsubscribeEvents();
            // The rotary mid-point button opens the keyway form, which matches its keyway icon and
            // title.
            m_WorkOffset = new CRotaryAxisWithKeyWay();
            m_WorkOffset.ShowForm(this);
            OpenNewFormNotify(m_WorkOffset);
            return eEventType.eNone;
        }
        
        private eEventType RotKey_Click()
        {
            Destroy();
            UnsubscribeEvents();
            m_WorkOffset = new CRotaryAxisWithKey();
            m_WorkOffset.ShowForm(this);
            OpenNewFormNotify(m_WorkOffset);
            return eEventType.eNone;
        }

        private eEventType RotFlat_Click()
        {
            Destroy();
            UnsubscribeEvents();
            m_WorkOffset = new CRotaryAxisWithFlat();
            m_WorkOffset.ShowForm(this);
            OpenNewFormNotify(m_WorkOffset);
            return eEventType.eNone;
        }

        private eEventType ViewHelp_Click()
        {
            // Help leaves this menu open, so no Destroy or UnsubscribeEvents call comes first.
            ShowHelp();
            return eEventType.eNone;
        }

        protected override eEventType Return_Click()
        {
            // CloseAndReturn gives back the previous form, which is then reported as the newly
            // active form.
            baseCode preForm = CloseAndReturn(this);
            OpenNewFormNotify(preForm);
            return eEventType.eNone;
        }

        /// <summary>
        /// Init button state
        /// </summary>
        public override void InitControlStates()
        {
            // Calibration is checked once here and the result is used in both the disable test and
            // the message test below.
            bool isProbeCalibrated = Core.ProgramsManager.CheckProbeCalibrated();
            // Being out of stroke-end range or having an uncalibrated probe disables every button
            // except Return, Help and, where supported, SelectSpindle.
            if (!Core.MachineManager.IsInStrokeEndRange() || !isProbeCalibrated)
            {
                SetAllButtonsEnabled(false);
                EnableButton(eButtonNames.Return.ToString(), true);
                EnableButton(eButtonNames.Help.ToString(), true);

                if (IsSupportSelectSpindle())
                {
                    EnableButton(eButtonNames.SelectSpindle.ToString(), true);
                }
                else
                {
                    // The calibration message only appears when spindle selection is unsupported.
                    // Being out of range alone shows no message here.
                    if (!isProbeCalibrated)
                    {
                        m_frm.UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_CALIBRATED_PROBE_REQUIRED);
                    }
                }                
            }
            else
            {
                // In the ready case only the spindle, line and plane buttons are changed; the rest
                // keep the state that setup gave them.
                if (IsSupportSelectSpindle())
                {
                    EnableButton(eButtonNames.SelectSpindle.ToString(), true);
                }

                MachineManager machineManager = Core.MachineManager;
                if (machineManager.IsAxesMoreThan3Machine)
                {
                    // searchButtonBy returns null when a button was never added (unlicensed, or
                    // rotary axes not needed), so each lookup is null-checked before use.
                    ButtonDefinition buttonDef = searchButtonBy(eButtonNames.SetAngleAxes.ToString());
                    if(buttonDef != null)
                        buttonDef.Enabled = LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eSetAngleWhitLine);

                    buttonDef = searchButtonBy(eButtonNames.Plane.ToString());
                    // The plane button's state changes only on machines with exactly two tables;
                    // otherwise it keeps its state from setup.
                    if (buttonDef != null && machineManager.NumTables == 2)
                    {
                        buttonDef.Enabled = LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eSetRotMidPlane);
                    }
                }
            }
        }
    }
}
