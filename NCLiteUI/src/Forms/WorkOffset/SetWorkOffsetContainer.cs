/*
 * Hosts the work-offset WPF page (SetWOView) inside a WinForms child window through an
 * ElementHost, and fills that page's view model with the list of measurement-feature buttons.
 * CreateParams makes the form a child of Global.MainHandle at the frame size. The Load handler
 * hides the base form's other controls and stretches the host over the whole form. InitForm must
 * be called after construction, because it reads elementHost.Child, which InitializeComponent
 * sets. It binds the view model and builds the button list from the machine configuration and
 * license checks.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

using UserControlLibrary;
using UserControlLibrary.Views.Pages;
using UserControlLibrary.Views.Controls;

using NCLiteCore;
using Utility.NC.Metrology;

namespace NCLiteUI.Forms.WorkOffset
{
    public partial class SetWorkOffsetContainer : baseForm
    {
        #region Constructor, dispose, and init WOView
        public SetWorkOffsetContainer()
        {
            // Marks the form as non-top-level before its controls are built, so it can live inside
            // the main window as a child rather than as a separate window.
            this.SetTopLevel(false);
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Assigning Style replaces the base style bits instead of adding to them, so only
                // these two flags remain on the created window.
                cp.Style = 0x40000000 | 0x04000000; //WS_CHILD | WS_CLIPSIBLINGS
                cp.Height = Global.FrameHeight;
                cp.Width = Global.FrameWidth;
                cp.X = 0;
                cp.Y = 0;
                // The window is created inside the main frame's handle at its origin (0,0), sized
                // from Global.FrameWidth and Global.FrameHeight.
                cp.Parent = Global.MainHandle;
                return cp;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (elementHost != null)
            {
                // unregister FrameworkElement.SizeChanged handler
                FrameworkElement childFrameworkElement = elementHost.Child as FrameworkElement;
                if (childFrameworkElement != null)
                {
                    // Builds a delegate bound to the host's own instance method of that name.
                    // Delegates compare equal by target and method, so this removes the handler
                    // the ElementHost attached to its WPF child.
                    SizeChangedEventHandler h = (SizeChangedEventHandler)
                        Delegate.CreateDelegate(typeof(SizeChangedEventHandler), elementHost, "childFrameworkElement_SizeChanged");
                    childFrameworkElement.SizeChanged -= h;
                }
                // Detaches the WPF child from the host before the host itself is disposed.
                elementHost.Child = null;

                // Here the base form is disposed before the host. The field is then nulled, so a
                // second Dispose call skips this branch and only reaches base.Dispose.
                base.Dispose(disposing);
                elementHost.Dispose();
                elementHost.Parent = null;
                elementHost = null;
            }
            else
                base.Dispose(disposing);

        }

        private void SetWorkOffsetContainer_Load(object sender, EventArgs e)
        {
            // Every control except the host is hidden, which covers the inherited picture, title
            // and status label set up in the designer. The WPF page then owns the whole surface.
            if (this.Controls.Count > 1)    //title line and elementHost
            {
                foreach (var ctrl in this.Controls)
                {
                    if (ctrl != elementHost)
                    {
                        ((Control)ctrl).Visible = false;
                    }
                }
            }

            // Overrides the designer's 797x448 size at (3,2) so the host matches the form.
            elementHost.Size = this.Size;
        }
        #endregion

        #region Main functions
        public void InitForm(SetWOViewModel setWOScreenViewModel)
        {
            // Public entry point. It only forwards to SetWOButtonContent.
            SetWOButtonContent(setWOScreenViewModel);
        }

        private void SetWOButtonContent(SetWOViewModel setWOScreenViewModel)
        {
            SetWOView setWOView = elementHost.Child as SetWOView;

            // If the hosted child is not a SetWOView, the method returns without binding or
            // filling the view model.
            if (setWOView == null)
                return;

            setWOView.DataContext = setWOScreenViewModel;   //view==>data binding,only once

            // These seven entries are always present and always enabled. Only the bore entry also
            // sets LicenseFlag.
            List<PartsGroupInfoUI> partsGrpInfoList = new List<PartsGroupInfoUI>()
                {
                      new PartsGroupInfoUI() { PartName = GlobalResource.StringRes.PCD_MSG_POINT, PartImage = "/ImageResource;component/RESOURCES/MEASURE_POINT_961.ICO", ButtonEnable = true}
                    , new PartsGroupInfoUI() { PartName = GlobalResource.StringRes.PCD_BORE, PartImage = "/ImageResource;component/Resources/MEASURE_CIRCLEBORE_96.ICO", LicenseFlag = BtnState.AVAILABLE, ButtonEnable = true}
                    , new PartsGroupInfoUI() { PartName = GlobalResource.StringRes.PCD_BOSS, PartImage = "/ImageResource;component/Resources/MEASURE_CIRCLEBOSS_96.ICO", ButtonEnable = true}
                    , new PartsGroupInfoUI() { PartName = GlobalResource.StringRes.PCD_INSIDE_CORNER, PartImage = "/ImageResource;component/Resources/MEASURE_CORNERINSIDE_96.ICO", ButtonEnable = true}
                    , new PartsGroupInfoUI() { PartName = GlobalResource.StringRes.PCD_OUTSIDE_CORNER, PartImage = "/ImageResource;component/Resources/MEASURE_CORNEROUTSIDE_96.ICO", ButtonEnable = true}
                    , new PartsGroupInfoUI() { PartName = GlobalResource.StringRes.MSG_SPHERE, PartImage = "/ImageResource;component/Resources/MEASURE_SPHERE_96.ICO", ButtonEnable = true}
                    , new PartsGroupInfoUI() { PartName = GlobalResource.StringRes.PCD_MID_POINT, PartImage = "/ImageResource;component/Resources/MEAS_MID_POINT.ico", ButtonEnable = true } 
                };
            // A line feature is added only when rotary axes must be defined and the current
            // license level allows LINE_GENERAL.
            if (ProgramsManager.NeedDefineRotaryAxes)
            {
                if (LicenseModelLib.LicenseCategory.Instance.IsLicensedFunction(eNCGFunctions.LINE_GENERAL,
                    LicenseModelLib.LicenseCategory.Instance.FunctionLevel))
                {
                    PartsGroupInfoUI lineGrp = new PartsGroupInfoUI()
                    {
                        PartName = GlobalResource.StringRes.LINE_FEATURE,
                        PartImage = "/ImageResource;component/Resources/MEASURE_LINE_96.ICO",
                        ButtonEnable = true
                    };
                    partsGrpInfoList.Add(lineGrp);
                }
            }

            NCLiteCore.MachineManager m_machineManager = NCLiteCore.Core.MachineManager;
            if (m_machineManager.isMillTurn())
            {
                // Read once and shared by the three mill-turn entries below. Without a calibrated
                // rotary table for the saved spindle type, they are listed but disabled.
                bool isTtableCalibrated = NCLiteCore.Core.MachineManager.IsRotaryTableCalibrated(Core.GlobalManager.SaveSpindleType);

                if (LicenseModelLib.LicenseCategory.Instance.IsLicensedFunction(eNCGFunctions.KEYWAY,
                    LicenseModelLib.LicenseCategory.Instance.FunctionLevel))
                {
                    PartsGroupInfoUI keywayAngleGrp = new PartsGroupInfoUI()
                    {
                        PartName = GlobalResource.StringRes.PCD_KEYWAY,
                        PartImage = "/ImageResource;component/Resources/MEASURE_KEYWAY.ICO",
                        ButtonEnable = isTtableCalibrated
                    };
                    partsGrpInfoList.Add(keywayAngleGrp);
                }

                if (LicenseModelLib.LicenseCategory.Instance.IsLicensedFunction(eNCGFunctions.KEY,
                    LicenseModelLib.LicenseCategory.Instance.FunctionLevel))
                {
                    PartsGroupInfoUI keyAngleGrp = new PartsGroupInfoUI()
                    {
                        PartName = GlobalResource.StringRes.PCD_KEY,
                        PartImage = "/ImageResource;component/Resources/MEASURE_KEY.ICO",
                        ButtonEnable = isTtableCalibrated
                    };
                    partsGrpInfoList.Add(keyAngleGrp);
                }
                if (LicenseModelLib.LicenseCategory.Instance.IsLicensedFunction(eNCGFunctions.FLATANGLE,
                LicenseModelLib.LicenseCategory.Instance.FunctionLevel))
                {
                    PartsGroupInfoUI MillTurnFLATgrp = new PartsGroupInfoUI()
                    {
                        PartName = GlobalResource.StringRes.PCD_FLAT,
                        PartImage = "/ImageResource;component/Resources/Measure_Flat.ico",
                        ButtonEnable = isTtableCalibrated
                    };
                    partsGrpInfoList.Add(MillTurnFLATgrp);
                }

            }
            // A plane entry requires more than four axes, no wrists and a PLANE license.
            if (m_machineManager.AxisCount > 4 && m_machineManager.NumWrists == 0)
            {
                if (LicenseModelLib.LicenseCategory.Instance.IsLicensedFunction(eNCGFunctions.PLANE,
                 LicenseModelLib.LicenseCategory.Instance.FunctionLevel))
                {
                    PartsGroupInfoUI planeGrp = new PartsGroupInfoUI()
                    {
                        PartName = GlobalResource.StringRes.PCD_PLANE,
                        PartImage = "/ImageResource;component/Resources/MEASURE_PLANE_96.ico",
                        ButtonEnable = true
                    };
                    partsGrpInfoList.Add(planeGrp);
                }
            }
            // The order is the seven base entries, then line, keyway, key, flat and plane. For
            // example, take a mill-turn with an uncalibrated table, five axes, no wrists, every
            // license granted and no rotary axes to define. That gives 7 + 3 + 1 = 11 entries,
            // three of them disabled.
            setWOScreenViewModel.SetListValues(partsGrpInfoList);
        }
        #endregion
    }
}
