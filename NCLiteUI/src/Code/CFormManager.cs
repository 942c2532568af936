/*
 * Tracks the single form the main window currently shows and routes main-window requests to it.
 * The constructor registers view models in SimpleIoc, and Destroy unregisters them.
 * FormManagerStart subscribes to Mediator navigation and statistics messages, creates the start
 * form for the OEM and stores it as Global.gDefaultUI. SetCurrentForm wires each current form's
 * delegates back to this manager, so a form that opens another goes through NewFormCreated and the
 * new form becomes current. UpdateButtonTrigger must be assigned before a form is started, because
 * UpdateMainUI calls it without a null check.
 */
using NCLiteUI.Code.Calibration;
using NCLiteUI.Code.Measure;
using NCLiteUI.Code.TeachIn;
using NCLiteUI.Code.WorkOffset;
using System;
using System.Collections.Generic;
using System.Management;
using UserControlLibrary.Model;
using UserControlLibrary.ViewModel;
using UserControlLibrary.ViewModel.Controls;
using Kinematics;
using HelperLib.Constant;
using MvvmBase;
using MvvmBase.Ioc;
using Utilities;
using System.Windows.Forms;
using Utility.NC.Metrology;
using NCLiteUI.Code;
using Garrolor.Software.NCGage.WPFControls;
using Garrolor.Software.NCGage.HelperLib;

namespace NCLiteUI.Code
{
    //This class handles all forms
    //3 types of forms exist. Default screen, Window modal and graphic modal
    public class CFormManager
    {
        //Calling mainform UpdateForm() through delegate so that subform can update main form
        public delegate void UpdateButtonDelegate(bool isNewForm);
        /// <summary>
        /// Invoked by UpdateMainUI with a flag telling whether the buttons belong to a newly shown
        /// form.
        /// </summary>
        public UpdateButtonDelegate UpdateButtonTrigger;

        MachineConnectionViewModel _connectionViewModel;
        PelvavelCounterViewModel _counterViewModel;
        CustomizedTitleBarViewModel _titleBarViewModel;

        baseCode m_CurrentForm = null;
        public delegate void NotifyMainFrame(FormEventArgs e);
        public NotifyMainFrame gNotifyMainFrame = null;

        public event EventHandler UpdateProgramName = null;

        /// <summary>
        /// The counter view model exists only for ePelvavel, and is registered only if not already
        /// registered, so creating a second manager keeps the first counter.
        /// </summary>
        public CFormManager()
        {
            _connectionViewModel = new MachineConnectionViewModel();
            // The factory returns this same instance, so anything resolving
            // MachineConnectionViewModel shares the object that UpdateConnectStatus writes to.
            SimpleIoc.Default.Register<MachineConnectionViewModel>(() => { return _connectionViewModel; });

            if (eOEMType.ePelvavel == Utilities.NCGUtility.OEM && !SimpleIoc.Default.IsRegistered<PelvavelCounterViewModel>())
            {
                List<AxisDef> counterAxes;
                Global.GetCounterAxis(out counterAxes);

                _counterViewModel = new PelvavelCounterViewModel();
                _counterViewModel.InitCounter(counterAxes);
                SimpleIoc.Default.Register<PelvavelCounterViewModel>(() => { return _counterViewModel; });
            }

            _titleBarViewModel = new CustomizedTitleBarViewModel();
            SimpleIoc.Default.Register<CustomizedTitleBarViewModel>(() => { return _titleBarViewModel; });

            // Maps IKeyboardPopup to KeyboardPopup, which the container creates when the interface
            // is resolved.
            SimpleIoc.Default.Register<IKeyboardPopup, KeyboardPopup>();
        }

        /// <summary>
        /// Unregistration is guarded by IsRegistered, so calling Destroy twice or on a non-Pelvavel
        /// setup does not fail.
        /// </summary>
        public void Destroy()
        {
            Console.WriteLine("FormManager.cs -- Destroy()...");
            if (SimpleIoc.Default.IsRegistered<MachineConnectionViewModel>())
            {
                SimpleIoc.Default.Unregister<MachineConnectionViewModel>();
            }

            if (SimpleIoc.Default.IsRegistered<PelvavelCounterViewModel>())
            {
                SimpleIoc.Default.Unregister<PelvavelCounterViewModel>();
            }

            if (SimpleIoc.Default.IsRegistered<CustomizedTitleBarViewModel>())
            {
                SimpleIoc.Default.Unregister<CustomizedTitleBarViewModel>();
            }

            // Calls Mediator UnRegister, then destroys the default UI if one was started.
            Mediator.Instance.UnRegister();

            if (null != Global.gDefaultUI) Global.gDefaultUI.Destroy();
        }

        /// <summary>
        /// Shows the start form, keeps it as the default UI for TurnToDefault, makes it current
        /// (resize, font, delegates), notifies it that it loaded, then rebuilds buttons as for a
        /// new form. Any exception is reported through Bugout and not rethrown, so the manager can
        /// be left without a current form.
        /// </summary>
        public void FormManagerStart()
        {
            try
            {
                Mediator.Instance.Register(StatusNotificationKeys.onNavigation, OnNavigation);
                Mediator.Instance.Register(StatusNotificationKeys.onStatistics, OnStatistics);

                baseCode frm = null;
                
                if (eOEMType.ePelvavel == NCGUtility.OEM)
                {                    
                    frm = new CPelvavelDashBoard();
                }
                else
                {
                    
                    frm = new CDefault();
                }

                frm.ShowForm();
                Global.gDefaultUI = frm;

                SetCurrentForm(frm);
                frm.FormLoaded();
                UpdateMainUI(true);
            }
            catch (Exception e)
            {
                Bugout.CreateException(e);
            }
        }

        /// <summary>
        /// Does nothing when the default form is already current. Otherwise it destroys the current
        /// form and shows the default one again; unlike FormManagerStart, it does not call
        /// UpdateMainUI.
        /// </summary>
        public void TurnToDefault()
        {
            if (m_CurrentForm == Global.gDefaultUI)
                return;

            m_CurrentForm.Destroy();

            baseCode frm = Global.gDefaultUI;
            frm.ShowForm();
            SetCurrentForm(frm);
            frm.FormLoaded();
            m_CurrentForm.ResizeForm();
        }

        /// <summary>
        /// Throws when no form is current; otherwise passes bNewForm on to UpdateButtonTrigger.
        /// </summary>
        public void UpdateMainUI(bool bNewForm)
        {
            if (null != m_CurrentForm)
            {
                UpdateButtonTrigger(bNewForm);
            }
            else
                throw new Exception("UpdateMainUI in CFormManager.cs has null current form handle.");

        }

        public void UpdateButtonStatusForCurrentForm()
        {
            if (null != m_CurrentForm)
            {
                m_CurrentForm.InitControlStates();
            }
            else
            {

            }
        }

        /// <summary>
        /// This accessor and the ones below it use m_CurrentForm without a null check, so they
        /// require a started manager.
        /// </summary>
        public string getCurrentProgramName()
        {
            return m_CurrentForm.CurrentProgramName;
        }

        public List<ButtonDefinition> GetButtonList()
        {
            return m_CurrentForm.get_ButtonList();
        }

        public void SetCurrentPageNumber(int pageNumber)
        {
            m_CurrentForm.PageNumber = pageNumber;
        }

        public int GetCurrentPageNumber()
        {
            return m_CurrentForm.PageNumber;
        }

        public baseCode GetCurrentForm()
        {
            return m_CurrentForm;
        }

        //=================================================
        //================ private functions ==============
        //=================================================
        private void NewFormCreated(baseCode newform)
        {
            // Handler behind each current form's CreateNewFormHandler: the new form becomes
            // current and is brought to the front. If its window handle does not exist yet, the
            // exception is logged, and the button update, FormLoaded, focus and keyboard placement
            // are skipped.
            try
            {
                SetCurrentForm(newform);
                if (m_CurrentForm.GetFormObject().IsHandleCreated)
                    Global.BringToFront(newform.GetFormObject().Handle);
                else
                    throw new Exception("Form Handle is not created!");

                UpdateMainUI(true);

                m_CurrentForm.FormLoaded();

                m_CurrentForm.GetFormObject().Focus();

                //To correctly place the location of the keyboard
                m_CurrentForm.InitKeyBoardPosition();

            }
            catch (Exception e)
            {
                Bugout.CreateException(e);
            }
        }

        private void RefreshButtonEvent(bool bForceNew)
        {
            UpdateMainUI(bForceNew);
        }

        private void SetCurrentForm(baseCode frm)
        {
            // Reselecting the current form returns early, so resizing and delegate wiring happen
            // once per switch. Each delegate is assigned rather than added, so only this manager's
            // handlers remain on the form.
            if (m_CurrentForm == frm)
                return;
            m_CurrentForm = frm;
            //update UI size for each form
            m_CurrentForm.ResizeForm();

            //update the card font
            Global.UpdateControlFont(m_CurrentForm.GetFormObject());

            //connect Delegate of events
            m_CurrentForm.CreateNewFormHandler = new baseCode.CreateNewFormNotify(
                NewFormCreated);
            m_CurrentForm.RefreshScreenButton = new baseCode.RefreshScreenButtonDelegate(
                RefreshButtonEvent);
            // Sub-form notifications pass through NotifyFrameFromSubForm, which drops them while
            // gNotifyMainFrame is unset.
            m_CurrentForm.gNotifyMainFrame = (FormEventArgs e) =>
                { NotifyFrameFromSubForm(e); };

            Win32API.SetMeForeground();
        }

        private void NotifyFrameFromSubForm(FormEventArgs e)
        {
            if (null != gNotifyMainFrame)
                gNotifyMainFrame(e);
        }

        /// <summary>
        /// Brings the current form to the front and refreshes buttons without the new-form flag;
        /// throws when the form's handle is not created.
        /// </summary>
        private void feat_UpdatedScreen(object sender, EventArgs e)
        {
            if (m_CurrentForm.GetFormObject().IsHandleCreated)
                Global.BringToFront(m_CurrentForm.GetFormObject().Handle);
            else
                throw new Exception("Form Handle is not created!");

            UpdateMainUI(false);
        }

        private void fm_UpdateTitleProgramNameEvent(object sender, EventArgs e)
        {
            if (null != UpdateProgramName)
            {
                UpdateProgramName(sender, e);
            }
        }

        //09/02/09  To resize current form components 
        public void ResizeCurrentSubForm()
        {
            // Requires a current form; resizes it, refreshes its tree view and reapplies the
            // control font.
            m_CurrentForm.ResizeForm();
            m_CurrentForm.RefreshTreeView();

            //refresh the card font
            Global.UpdateControlFont(m_CurrentForm.GetFormObject());
        }

        public void SetDefaultFocus()
        {
            if (m_CurrentForm != null)
            {
                m_CurrentForm.SetDefaultFormFocus();
            }
        }

        public void DisposeKeyboard()
        {
            if (m_CurrentForm != null)
            {
                m_CurrentForm.DisposeKeyBoard();
            }
        }

        public void RestoreOriginalState()
        {
            if (m_CurrentForm != null)
            {
                m_CurrentForm.RestoreOriginalState();
            }
        }

        #region Form Type Information
        /// <summary>
        /// Gets the learned point count from whichever supported form type is current; no form, or
        /// a form of another type, gives 0. CSetWorkOffsetContainer is tested before
        /// CSetWorkOffsetBase, so a form matching both uses GetCurrentPoint rather than the
        /// command's CurrentLearnPoint.
        /// </summary>
        public int GetCurrentPoint()
        {
            if (null == m_CurrentForm) return 0;
            else if (m_CurrentForm is CFeature)
            {
                CFeature cf = m_CurrentForm as CFeature;
                return cf.GetCurrentPoint();
            }
            else if (m_CurrentForm is CTeachInSphereTool)
            {
                CTeachInSphereTool cr = m_CurrentForm as CTeachInSphereTool;
                return cr.m_command.CurrentLearnPoint;
            }
            else if (m_CurrentForm is CSetWorkOffsetContainer)
            {
                CSetWorkOffsetContainer cr = m_CurrentForm as CSetWorkOffsetContainer;
                return cr.GetCurrentPoint();
            }
            else if (m_CurrentForm is CSetWorkOffsetBase)
            {
                CSetWorkOffsetBase cr = m_CurrentForm as CSetWorkOffsetBase;
                return cr.m_command.CurrentLearnPoint;
            }
            else
                return 0;
        }

        public bool IsWriteVariable()
        {
            if (m_CurrentForm != null && m_CurrentForm is CFeature)
            {
                CFeature cf = m_CurrentForm as CFeature;
                return cf.IsWriteVariable();                
            }

            return false;
        }

        /// <summary>
        /// Defaults differ here: without a CFeature the cancel button is shown (true), while
        /// IsWriteVariable and IsSelectWorkOffset return false.
        /// </summary>
        public bool IsShowCancel()
        {
            if (m_CurrentForm != null && m_CurrentForm is CFeature)
            {
                CFeature cf = m_CurrentForm as CFeature;
                return cf.IsShowCancelButton();                
            }

            return true;
        }

        /// <summary>
        /// Only the two calibration forms can disable cancel; every other form, or no form, reports
        /// true.
        /// </summary>
        public bool IsCancelEnabled()
        {
            if (m_CurrentForm != null && m_CurrentForm is CRotTableCalibration)
            {
                CRotTableCalibration cf = m_CurrentForm as CRotTableCalibration;
                return cf.IsCancelEnabled();
            }
            else if (m_CurrentForm != null && m_CurrentForm is CWristHeadCalibration)
            {
                CWristHeadCalibration cf = m_CurrentForm as CWristHeadCalibration;
                return cf.IsCancelEnabled();
            }

            return true;
        }

        public baseCode GetFormType()
        {
            return m_CurrentForm;
        }

        public bool IsSelectWorkOffset()
        {
            if (m_CurrentForm != null && m_CurrentForm is CFeature)
            {
                CFeature cf = m_CurrentForm as CFeature;
                return cf.IsSelectWorkOffset();
            }

            return false;
        }

        #endregion Form Type Information

        /// <summary>
        /// The payload is converted to text and parsed as an eNavigations name or number.
        /// Unparseable values, and messages that arrive before a form is current, are ignored.
        /// Title-bar targets are handled first; anything else goes to the form's NavigationTo.
        /// </summary>
        private void OnNavigation(object e)
        {
            eNavigations screen;
            if (m_CurrentForm != null && Enum.TryParse(e.ToString(), out screen))
            {
                if (!OnTtitleBarNavigation(screen))
                {
                    m_CurrentForm.NavigationTo(screen);
                }
            }
        }

        /// <summary>
        /// A null payload is passed on as null rather than converted to text.
        /// </summary>
        private void OnStatistics(object e)
        {
            if (m_CurrentForm != null)
                m_CurrentForm.OnStatistics(e == null ? null : e.ToString());
        }

        /// <summary>
        /// Returns true for the five title-bar targets even when no form is current, which stops
        /// OnNavigation from passing them on. Minimize goes to the main frame with no form
        /// attached; the other four call the current form.
        /// </summary>
        private bool OnTtitleBarNavigation(eNavigations screen)
        {
            if (screen == eNavigations.Minimize)
            {
                NotifyFrameFromSubForm(new FormEventArgs(null, EventType.Minimize));
            }
            else if (screen == eNavigations.Home)
            {
                if (m_CurrentForm != null) { m_CurrentForm.GoHome(); }
            }
            else if (screen == eNavigations.Setup)
            {
                if (m_CurrentForm != null) { m_CurrentForm.GotoSetupPage(); }
            }
            else if (screen == eNavigations.Help)
            {
                if (m_CurrentForm != null) { m_CurrentForm.ShowHelp(); }
            }
            else if (screen == eNavigations.Close)
            {
                if (m_CurrentForm != null) { m_CurrentForm.GoExit(); }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the connection view model registered in the constructor is updated.
        /// </summary>
        public void UpdateConnectStatus(bool bConn)
        {
            if (_connectionViewModel != null) _connectionViewModel.IsConnected = bConn;
        }

        //enable or disable Menu buttons based on licensing of NC-Gage system
        //09/04/09 incorporated into faults on each form for future
        //form <=>  button lists
        public void EnableNavigation(bool bEnabled)
        {
            // The title bar view model and the current form both receive the same enabled state.
            if (_titleBarViewModel != null) { _titleBarViewModel.Enable(bEnabled); }
            if (m_CurrentForm != null) { m_CurrentForm.EnableNavigation(bEnabled); }
        }
    }
}
