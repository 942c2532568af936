/*
 * Provides the shared base for screen-logic objects. Each object holds the button definitions that
 * the main frame displays, builds confirmation button sets, and forwards clicks to virtual
 * handlers that subclasses override. Navigation goes through RequireProtectedForm and
 * RequireProtectedChildForm, which either show the target screen with this one as its parent or
 * show a password prompt first. ShowForm runs initialForm, which records the parent, builds the
 * icons and runs any pending protected operation. The frame learns about new screens, button
 * refreshes and quit or minimize requests through three delegate fields, and each call is skipped
 * while its delegate is null. The base GetFormObject returns null, so helpers that need a form do
 * nothing until a subclass supplies one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NCLiteUI.Forms;
using System.Diagnostics;
using Garrolor.Software.NCGage.HelperLib;
using ImageResource;
using NCLiteCore;
using GlobalResource;
using Statistics.Interface;
using Kinematics;
using System.Drawing;
using NCLiteUI.Forms.CustomControl.ProgramView;
using Utilities;
using Utilities.EventArgs;
using Utility.NC.Metrology;
using System.Data.Common;
using UserControlLibrary.ViewModel.Controls;
using System.Windows.Interop;
using MvvmBase.Ioc;
using UserControlLibrary.Model;


namespace NCLiteUI
{
    /// <summary>
    /// Subclasses give a screen its behavior by overriding hooks such as GetFormObject,
    /// InitializeIcons, the Button*_Click handlers and the Protected*Op methods.
    /// </summary>
    public class baseCode : baseCodeAccessors
    {
        /// <summary>
        /// This is the screen that CloseAndReturn reopens. initialForm replaces it only when a
        /// non-null parent is passed, so ShowForm(null) keeps the parent already stored.
        /// </summary>
        private baseCode m_parent = null;
        protected int m_iBtnType = 0;

        protected FormStatus m_frmStatus = FormStatus.eCreate;
        /// <summary>
        /// These are the buttons the frame lays out for this screen. Confirmation prompts replace
        /// them, and BaseDestroy empties the list.
        /// </summary>
        protected List<ButtonDefinition> m_buttonList = new List<ButtonDefinition>();
        /// <summary>
        /// The field initializer reads the shared manager once, when the object is constructed. The
        /// dirty-file flag, the password settings, the exit option and the UI culture are all read
        /// from it.
        /// </summary>
        protected GlobalManager globalManager = Core.GlobalManager;
        public int m_iPageNumber = 0;

        private bool m_mointorrunning = false;
        private bool m_waitformonitorrunning = false;
        protected bool m_haveFindCenter = false;

        protected NCLiteUI.Code.OperationType m_operation = NCLiteUI.Code.OperationType.None;
        /// <summary>
        /// The help file choice reads the control type from this manager, and initialForm reads the
        /// spindle-orient flag from it.
        /// </summary>
        private MachineManager mgr = Core.MachineManager;
        /// <summary>
        /// This is the topic string that ShowHelp passes to Help.ShowHelp with HelpNavigator.Topic.
        /// Subclasses can reassign it to open their own page.
        /// </summary>
        protected string m_helpContent = "start.htm#Introducing_NC_Gage";

        //program name
        private string m_prgName;
        #region delegate notify member
        public delegate void NotifyMainFrame(FormEventArgs e);
        /// <summary>
        /// The frame assigns this callback. NotifyFrameWithEvent skips the call while it is null,
        /// so Quit and Minimize events are silently dropped until it is set.
        /// </summary>
        public NotifyMainFrame gNotifyMainFrame = null;

        public delegate void CreateNewFormNotify(baseCode newForm);
        /// <summary>
        /// OpenNewFormNotify invokes this callback each time another screen object is shown, so the
        /// frame can switch its current screen.
        /// </summary>
        public CreateNewFormNotify CreateNewFormHandler = null;

        public delegate void RefreshScreenButtonDelegate(bool bForceNew);
        /// <summary>
        /// RefreshButtons invokes this callback after m_buttonList changes. true asks the frame for
        /// a fresh layout.
        /// </summary>
        public RefreshScreenButtonDelegate RefreshScreenButton = null;

        #endregion

        /// <summary>
        /// Holds the result of the last ProcessProtectedOp call. It is reset to eNone at the start
        /// of every call.
        /// </summary>
        public eEventType gPWDEventType = eEventType.eNone;
        private eButtonInformationType m_formButtonType = eButtonInformationType.eNormal;
        /// <summary>
        /// RequireProtectedForm checks this flag on the calling screen, while
        /// RequireProtectedChildForm checks it on the target screen.
        /// </summary>
        protected bool m_isVerifiedPwd = false;
        /// <summary>
        /// Selects which protected operation ProcessProtectedOp runs when the screen is next
        /// initialized. CloseAndReturn resets the parent's value to None before reopening it.
        /// </summary>
        private ePwdProtectedOP m_ePwdOp = ePwdProtectedOP.None;

        #region member
        protected ProgramViewManager programViewObj = Global.get_ProgramView();

        #endregion

        #region delegate
        public delegate void InvokingObject(object obj);
        public delegate void InvokingEventArgs(EventArgs e);

        public delegate void Invokingdelegate();
        /// <summary>
        /// Optional hook that subclasses assign. InvokeLoadProbeQuery calls it only when it is set.
        /// </summary>
        protected Invokingdelegate LoadProbeQuery       = null;

        public delegate void InvokingDelegateEvent(EventType eEvent);

        #endregion

        ~baseCode()
        {
        }

        #region private method
        protected void InvokeLoadProbeQuery()
        {
            if (LoadProbeQuery != null)
            {
                LoadProbeQuery();
            }
        }
        #endregion

        #region public method

        #region properties
        public ePwdProtectedOP ProtectedOp
        {
            get { return m_ePwdOp; }
            set { m_ePwdOp = value; }
        }


        #endregion

        public virtual void MotionStart()
        { 
        }

        /// <summary>
        /// Shuts the application down in this order: close the form, clear the buttons, tell the
        /// frame Quit, disconnect the statistics manager, then end the process with exit code 0.
        /// </summary>
        public void QuitNcGage()
        {
            Destroy();
            BaseDestroy();
            FormEventArgs eventObject = new FormEventArgs(this, EventType.Quit);
            NotifyFrameWithEvent(eventObject);
            Bugout.WriteFile(DebugLevels.Release, "COMPLETED: QuitNcGage()");
            Bugout.WriteFile(DebugLevels.Release, "Calling QuitNcGage()...");
            QsStatManager.Instance.DisconnectQsStat();
            // Environment.Exit ends the process, so no code after a call to QuitNcGage runs.
            Environment.Exit(0);
        }

        protected virtual void MinimizeNcGage()
        {
            FormEventArgs eventObject = new FormEventArgs(this, EventType.Minimize);
            NotifyFrameWithEvent(eventObject);
        }
       
        /// <summary>
        /// Has the signature of a button click handler, which lets it serve as the Minimize
        /// button's action. Returning eNone leaves the buttons unchanged.
        /// </summary>
        protected eEventType Minimize_Click()
        {
            MinimizeNcGage();
            return eEventType.eNone;
        }
        
        /// <summary>
        /// Forwards the event to the frame only when a handler is assigned. Otherwise the event is
        /// ignored without logging.
        /// </summary>
        public void NotifyFrameWithEvent(FormEventArgs e)
        {
            if(gNotifyMainFrame != null)
            {
                Bugout.WriteFile(DebugLevels.Release, "Calling NotifyFrameWithEvent()...");
                gNotifyMainFrame(e);
            }

        }


        #region Password protected

            /// <summary>
            /// initialForm calls this during ShowForm. With ProtectedOp None the result is eNone.
            /// Delete and Save dispatch to virtual methods whose base versions also return eNone,
            /// so subclasses must override them to act.
            /// </summary>
            protected eEventType ProcessProtectedOp()
            {
                gPWDEventType = eEventType.eNone;
                switch (m_ePwdOp)
                {
                    case ePwdProtectedOP.None :
                        break;
                    case ePwdProtectedOP.Delete :
                        gPWDEventType = ProtectedDeleteOp();
                        break;
                    case ePwdProtectedOP.Save :
                        gPWDEventType = ProtectedSaveOp();
                        break;
                }
                return gPWDEventType;
            }

            protected virtual eEventType ProtectedDeleteOp()
            {
                return eEventType.eNone;
            }

            protected virtual eEventType ProtectedSaveOp()
            {
                return eEventType.eNone;
            }


        #endregion
        public bool IsVerifiedPWD
        {
            get { return m_isVerifiedPwd; }
            set { m_isVerifiedPwd = value; }
        }

        public string CurrentProgramName
        {
            get { return m_prgName; }
            set { m_prgName = value; }
        }

        protected eButtonInformationType FormButtonType
        {
            get { return m_formButtonType; }
            set { m_formButtonType = value; }
        }

        /// <summary>
        /// Replaces the button set and resets the prompt type to eNormal. Null entries in the
        /// collection are skipped, so a sequence of 4 items with one null leaves 3 buttons.
        /// </summary>
        protected void SetupFormIcons(IEnumerable<ButtonDefinition> collection)
        {
            m_formButtonType = eButtonInformationType.eNormal;
            m_buttonList.Clear();

            // The list is cleared before this enumeration starts. If the collection were
            // m_buttonList itself, it would already be empty here.
            IEnumerator<ButtonDefinition> itr = collection.GetEnumerator();

            while (itr.MoveNext())
            {
                if (itr.Current != null)
                {
                    m_buttonList.Add(itr.Current);
                }
            }
        }

        /// <summary>
        /// Copies the entries into an array before delegating. Because an array is not a List, the
        /// IEnumerable overload is chosen. If the caller passes m_buttonList itself, the copy keeps
        /// the entries from being lost when that overload clears the list.
        /// </summary>
        protected void SetupFormIcons(List<ButtonDefinition> bdList)
        {
            ButtonDefinition[] eIconBtn = new ButtonDefinition[bdList.Count];
            for (int i = 0; i < bdList.Count; i++)
            {
                ButtonDefinition def = bdList[i];
                eIconBtn[i] = def;
            }
            SetupFormIcons(eIconBtn);

        }

        /// <summary>
        /// Compares the IDs with string.Compare, which is culture-sensitive, and stops at the first
        /// match. An empty list returns false.
        /// </summary>
        protected bool FindButtonDefinition(string id)
        {
            
            bool bFound = false;
            
            for (int i = 0; i < m_buttonList.Count; i++)
            {
                ButtonDefinition def = m_buttonList[i];
                if (string.Compare(def.ButtonID, id) == 0)
                {
                    bFound = true;
                   break;
                }
            }
            return bFound;
        }

        /// <summary>
        /// Removes only the first button whose ID matches. Later duplicates stay, and a missing ID
        /// changes nothing.
        /// </summary>
        protected void RemoveButtonDefinition(string id)
        {
         
            for (int i = 0; i < m_buttonList.Count; i++)
            {
                ButtonDefinition def = m_buttonList[i];
                if (string.Compare(def.ButtonID, id) == 0)
                {
                    m_buttonList.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Removes only the first non-null button of the given type.
        /// </summary>
        protected void RemoveButtonDefinition(eButtonType eType)
        {
            IEnumerator<ButtonDefinition> itr = (IEnumerator<ButtonDefinition>)m_buttonList.GetEnumerator();
            while (itr.MoveNext())
            {
                if (itr.Current != null)
                {
                    ButtonDefinition btn = itr.Current;
                    if(btn.ButtonType == eType)
                    {
                        // The list is modified during enumeration, so the break right after it is
                        // required. Another MoveNext on the list's enumerator after a change would
                        // throw InvalidOperationException.
                        m_buttonList.Remove(btn);
                        break;
                    }
                }
            }
        }

       


        /// <summary>
        /// Inserts only when no button with the same ID exists, so calling it twice for one ID adds
        /// it once. index must be between 0 and Count, otherwise List.Insert throws.
        /// </summary>
        protected void InsertButtonDefinition(int index, ButtonDefinition buttonDef)
        {
            ButtonDefinition bd = buttonDef;
            if (!FindButtonDefinition(bd.ButtonID))
            {
                m_buttonList.Insert(index, bd);
            }
        }

        //create yes or no button
        protected void CreateYesNoQueryButtons( ButtonDefinition.EventClick yesAction, ButtonDefinition.EventClick noAction)
        {
            // Goes through the virtual get_ButtonList rather than m_buttonList, so an override
            // that returns another list receives the Yes and No buttons instead.
            List<ButtonDefinition> buttonList = get_ButtonList();
            buttonList.Clear();
            // The prompt type is recorded so that code reading FormButtonType can tell a yes/no
            // prompt from the normal button set.
            m_formButtonType = eButtonInformationType.eYesNo;
            buttonList.AddRange(new ButtonDefinition[] {
                new ButtonDefinition((eButtonNames.Yes).ToString(), IconResource.Setup_applyChanges_96, eButtonType.eYes, StringRes.PCD_YES, new ButtonDefinition.EventClick(yesAction)),
                new ButtonDefinition((eButtonNames.No).ToString(), IconResource.Program_cancel_96, eButtonType.eNo, StringRes.PCD_NO, new ButtonDefinition.EventClick(noAction))
            });

        }

        //create yes or not save buttons
        protected void CreateYesNoSaveQueryButtons(ButtonDefinition.EventClick yesAction, 
                                    ButtonDefinition.EventClick noAction, ButtonDefinition.EventClick saveAction)
        {
            List<ButtonDefinition> buttonList = get_ButtonList();
            buttonList.Clear();
            m_formButtonType = eButtonInformationType.eYesNoSave;
            buttonList.AddRange(new ButtonDefinition[] { 
                new ButtonDefinition((eButtonNames.Yes).ToString(),IconResource.Setup_applyChanges_96,eButtonType.eYes,StringRes.PCD_YES,new ButtonDefinition.EventClick(yesAction)),
                new ButtonDefinition((eButtonNames.No).ToString(),IconResource.Program_cancel_96,eButtonType.eNo,StringRes.PCD_NO,new ButtonDefinition.EventClick(noAction)),
                new ButtonDefinition((eButtonNames.Save).ToString(),IconResource.FileManager_saveProgram_96,eButtonType.eSave,StringRes.PCD_SAVE, new ButtonDefinition.EventClick(saveAction))
            });
        }
        
        //create yes,no,save
        protected void CreateInformationQueryButtons(eButtonInformationType type, params object[] tips)
        {
            // Unlike the two Create*QueryButtons methods above, this writes to m_buttonList
            // directly and binds the clicks to the private Yes_Click, No_Click and Save_Click
            // wrappers. Any other type value leaves the list empty.
            m_buttonList.Clear();

            // Each tip becomes a button caption through ToString. eYesNo needs at least 2 tips and
            // eYesNoSave at least 3, or the indexing below throws. A null tip throws during the
            // conversion.
            string[] tipsValuesArray = new string[tips.Length];

            for (int i = 0; i < tips.Length; i++)
            {
                tipsValuesArray[i] = tips[i].ToString();
            }

            switch (type)
            {
                case eButtonInformationType.eYesNo:
                    m_formButtonType = eButtonInformationType.eYesNo;
                    m_buttonList.AddRange(new ButtonDefinition[] { 
                                new ButtonDefinition((eButtonNames.Yes).ToString(),IconResource.Setup_applyChanges_96,eButtonType.eYes,tipsValuesArray[0],
                                            new ButtonDefinition.EventClick(Yes_Click)),
                                new ButtonDefinition((eButtonNames.No).ToString(),IconResource.Program_cancel_96,eButtonType.eNo,tipsValuesArray[1],
                                            new ButtonDefinition.EventClick(No_Click))
                            });
                    break;
                case eButtonInformationType.eYesNoSave:
                    m_formButtonType = eButtonInformationType.eYesNoSave;
                    m_buttonList.AddRange(new ButtonDefinition[] { 
                                new ButtonDefinition((eButtonNames.Yes).ToString(),IconResource.Setup_applyChanges_96,eButtonType.eYes,tipsValuesArray[0],
                                            new ButtonDefinition.EventClick(Yes_Click)),
                                new ButtonDefinition((eButtonNames.No).ToString(),IconResource.Program_cancel_96,eButtonType.eNo,tipsValuesArray[1],
                                            new ButtonDefinition.EventClick(No_Click)),
                                new ButtonDefinition((eButtonNames.Save).ToString(),IconResource.FileManager_saveProgram_96,eButtonType.eSave,tipsValuesArray[2],
                                            new ButtonDefinition.EventClick(Save_Click))
                            });
                    break;
            }

        }
        protected virtual eEventType ButtonYes_Click()
        {
            return eEventType.eNone;
        }

        protected virtual eEventType ButtonNo_Click()
        {
            return eEventType.eNone;
        }
        protected virtual eEventType ButtonSave_Click()
        {
            return eEventType.eNone;
        }
        /// <summary>
        /// These private wrappers give the delegates fixed targets and forward to the virtual
        /// Button*_Click methods, so a subclass's override runs for buttons built here.
        /// </summary>
        private eEventType Yes_Click()
        {
            
            return ButtonYes_Click();
        }
        private eEventType No_Click()
        {
           
            return ButtonNo_Click();
        }
        private eEventType Save_Click()
        {
            
            return ButtonSave_Click();
        }

        protected void OpenNewFormNotify(baseCode newform)
        {
            if(CreateNewFormHandler != null) CreateNewFormHandler(newform);
        }

        protected void RefreshButtons(bool bForceNew)
        {
            if(RefreshScreenButton != null)RefreshScreenButton(bForceNew);
        }

        /// <summary>
        /// The base version only asks the frame to re-lay out the buttons. By default it does not
        /// force a new layout.
        /// </summary>
        public virtual void RefreshButtonLayout(bool bForceNew = false)
        {
            RefreshButtons(bForceNew);
        }



        /// <summary>
        /// Works like SetButtonsEnabled but reports success and logs the button ID when no button
        /// matches. It returns false in that case.
        /// </summary>
        protected bool EnableButton(string buttonId, bool bEnabled)
        {
            bool bResult = false;
            ButtonDefinition bd = searchButtonBy(buttonId);
            if (bd != null)
            {
                bd.Enabled  = bEnabled;
                bResult = true;
            }
            else
            {
                Bugout.WriteFile(DebugLevels.Release, System.String.Concat("EnableButton method in basecode.cs fails to find the button id ", buttonId));
             
            }
            return bResult;
        }


        /// <summary>
        /// Returns the first button whose ID compares equal, or null when none does. A button with
        /// a null ButtonID would make CompareTo throw.
        /// </summary>
        protected ButtonDefinition searchButtonBy(string buttonId)
        {
            ButtonDefinition btnDef = null;
            foreach (ButtonDefinition bd in m_buttonList)
            {
                if (bd.ButtonID.CompareTo(buttonId) == 0)
                {
                    btnDef = bd;
                    break;
                }
            }
            return btnDef;
        }
        
        protected void SetButtonsEnabled(string buttonId, bool bEnabled)
        {
            ButtonDefinition bd = searchButtonBy(buttonId);
            if (bd != null)
            {
                bd.Enabled = bEnabled;
            }
        }

        /// <summary>
        /// Sets every button in the list to the given state.
        /// </summary>
        protected void SetAllButtonsEnabled(bool bEnabled)
        {
            foreach (ButtonDefinition bd in m_buttonList)
            {
                bd.Enabled = bEnabled;
                // For the ePelvavel OEM value, minimize buttons are turned back on right after
                // being set. Disabling everything therefore leaves the custom-added Minimize
                // button usable.
                if (NCGUtility.OEM == eOEMType.ePelvavel)
                {
                    if (bd.ButtonType == eButtonType.eMinimize) {
                        bd.Enabled = true; // Minimize always enabled
                    }
                }
            }
        }

        public virtual void EnableNavigation(bool bEnabled)
        {
 
        }

        public bool WaitForMonitorStart
        {
            get { return m_waitformonitorrunning; }
            set { m_waitformonitorrunning = value; }
        }

        /// <summary>
        /// Setting this property also copies the value into the global manager, so the screen and
        /// the shared state agree on whether monitoring runs.
        /// </summary>
        public bool IsMonitorStart
        {
            get { return m_mointorrunning; }
            set { m_mointorrunning = value;
                  NCLiteCore.Core.GlobalManager.IsMonitorStart = value;
            }
        }

        public virtual int PageNumber
        {
            get { return m_iPageNumber; }
            set { m_iPageNumber = value; }
        }
        /// <summary>
        /// Builds the path of the compiled help file. The default name is replaced when the control
        /// type's name contains one of several fixed substrings; the checks run in order, so the
        /// first match wins. An eMAPPS OEM overrides all of them. The matching is case-sensitive.
        /// </summary>
        private string HelpPath {
            get
            {
                string htmlHelpName = "NCGage.CHM";
                string mtype = mgr.ControlType.ToString();
                if (mtype.Contains("fanuc"))
                    htmlHelpName = "NCGage_fanuc.CHM";
                else if (mtype.Contains("mitsubishi"))
                    htmlHelpName = "NCGage_Mitsubishi.chm";
                else if (mtype.Contains("pelvavel"))
                    htmlHelpName = "DravoTor.chm";
                else if (mtype.Contains("lorvelio"))
                    htmlHelpName = "NCGage_lorvelio.CHM";


                if (NCGUtility.OEM == eOEMType.eMAPPS)
                {
                    htmlHelpName = "NCGage_MAPPS.chm";
                }

                System.Globalization.CultureInfo culture = globalManager.CurrentUICulture;
                string path = string.Empty;
                // The folder comes from the language that matches the current UI culture name. If
                // no language matches, the path stays empty.
                Language lang = Language.GetLanguageByCode(culture.Name);
                if (lang != null)
                    path = lang.HelpFolder + htmlHelpName;

                return path;
            }
        }
        public void ShowHelp()
        {
            try
            {
                // The new, never-shown Form acts as the owner of the help window, and it supplies
                // the help icon converted from the HELP bitmap resource.
                System.Windows.Forms.Form f=new Form();
                f.Icon = System.Drawing.Icon.FromHandle(ImageResource.IconResource.HELP.GetHicon());

                Help.ShowHelp((Control)f, this.HelpPath, HelpNavigator.Topic, m_helpContent);
                // Links the help owner form to this screen so the help-window callback can find
                // them both.
                HelpWindowCallback.RegisterParentForms(f, this);
                // The owner form becomes topmost only when the global setting asks for it.
                // Otherwise it keeps the default z-order.
                if (globalManager.ScreenTopMost)
                {
                    f.TopMost = (true);
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening help is logged and swallowed, so ShowHelp never throws
                // to its caller.
                Bugout.WriteException(ex);
                Console.WriteLine("basecode.cs --- ShowHelp() throw exception...");
                Console.WriteLine(ex.Message);
                Bugout.CreateException(ex);
            }

        }
        #region protected method

        protected virtual void ShowErrorMessage(Utilities.EventArgs.ErrorReportArgs e)
        {
            
        }

        #endregion

        #region virtual method
        /// <summary>
        /// Sends the message text to the status area of the parent baseForm. Nothing is sent when
        /// GetFormObject does not return a baseForm, which is always the case for the base
        /// GetFormObject.
        /// </summary>
        protected virtual void PassErrorMessage(Utilities.EventArgs.ErrorReportArgs e)
        {
            baseForm parentFrm = GetBaseForm();
            if(parentFrm != null)
            {
                parentFrm.UpdateMachineStatusInfo(e.errmsg);
            }
        }

        /// <summary>
        /// Reads the status message currently shown on the parent baseForm. The result is an empty
        /// string when there is no such form.
        /// </summary>
        protected virtual string GetPrevErrorMessage()
        {
            string preMsg = string.Empty;
            baseForm parentFrm = GetBaseForm();
            if(parentFrm != null)
            {
                preMsg = parentFrm.GetPrevMsg();
            }
            return preMsg;
        }

        /// <summary>
        /// Sets NeedUpdateUI on the parent baseForm so it re-validates its inputs.
        /// </summary>
        protected virtual void NeedValidation()
        { 
            baseForm parentFrm = GetBaseForm();
            if(parentFrm != null)
            {
                parentFrm.NeedUpdateUI = true;
            }
        }

        protected virtual void TriggerUI()
        {
        }

        public virtual void InitControlStates()
        {
        }

        /// <summary>
        /// Runs after the form has loaded: it first applies the small-working-area layout when
        /// needed, then sets up the title bar through the virtual InitTitleBarStatus.
        /// </summary>
        public virtual void FormLoaded()
        {   
            ApplySmallWorkingAreaForm();
            InitTitleBarStatus();
        }

        protected void EnableTitleBar(bool bEnabled)
        {
            // The title-bar view model is resolved from the IoC container only when it is
            // registered. Otherwise this call does nothing.
            if (SimpleIoc.Default.IsRegistered<CustomizedTitleBarViewModel>())
            {
                var customizedTitleBarViewModel = SimpleIoc.Default.GetInstance<CustomizedTitleBarViewModel>();
                customizedTitleBarViewModel.Enable(bEnabled);

            }
        }

        protected virtual void InitTitleBarStatus()
        {
            EnableTitleBar(true);
        }

        #endregion

        #region private member




        #region private method






        /// <summary>
        /// Narrows the screen's form to baseForm. Null is returned when there is no form or the
        /// form is only an ancestorForm.
        /// </summary>
        private baseForm GetBaseForm()
        {
            ancestorForm parentFrm = this.GetFormObject();
            return (parentFrm != null && parentFrm is baseForm) ? (baseForm)parentFrm : null;
        }
        /// <summary>
        /// Switches the form to its small-working-area layout only when both a baseForm exists and
        /// Global reports a small working area.
        /// </summary>
        private void ApplySmallWorkingAreaForm()
        {
            baseForm parentFrm = GetBaseForm();
            if (parentFrm != null)
            {
                if (Global.IsSmallWorkingArea())
                {
                    parentFrm.SmallWorkingAreaForm();
                }
            }
        }
        #endregion
        #endregion

        #region virtual method


        #region action
        
        /// <summary>
        /// Subclasses that override this are expected to call initialForm, which sets up the icons,
        /// the counter, the parent and any pending protected operation.
        /// </summary>
        public virtual void ShowForm(baseCode pParent = null)
        {
            initialForm(pParent);
        }

        public virtual bool IsConfirmSetup()
        {
            return true;
        }

        /// <summary>
        /// Leaves without doing anything when this screen is already the setup screen.
        /// </summary>
        public virtual void GotoSetupPage()
        {
            if (this is NCLiteUI.Code.Setup.CSetup)
            {
                return;
            }

            // When there are unsaved changes and this screen asks for confirmation, the setup
            // screen does not open yet. The user gets Yes, No and Save buttons plus a red "not
            // saved" message, and Yes then runs SetupYesAction. A subclass whose IsConfirmSetup
            // returns false skips this prompt.
            if (IsConfirmSetup() && globalManager.IsDirtyFile)
            {
                ErrorReportArgs eventObject = new ErrorReportArgs();
                eventObject.forecolor = Color.Red;
                eventObject.errmsg = StringRes.MSG_FILE_NOT_SAVED;
                CreateYesNoSaveQueryButtons(new ButtonDefinition.EventClick(SetupYesAction), new ButtonDefinition.EventClick(NoAction), new ButtonDefinition.EventClick(SaveAction));
                ShowErrorMessage(eventObject);
                // Forcing a new layout makes the frame redraw the replaced button set.
                RefreshButtons(true);
            }
            else
            {
                SetupYesAction();
            }
        }

        public virtual bool IsConfirmHome()
        {
            return true;
        }

        /// <summary>
        /// Mirrors GotoSetupPage for the dashboard, but it is not virtual, and it returns at once
        /// when this screen is already the dashboard.
        /// </summary>
        public void GoHome()
        {
            if (this is NCLiteUI.Code.CPelvavelDashBoard)
            {
                return;
            }

            if (IsConfirmHome() && globalManager.IsDirtyFile)
            {
                ErrorReportArgs eventObject = new ErrorReportArgs();
                eventObject.forecolor = Color.Red;
                eventObject.errmsg = StringRes.MSG_FILE_NOT_SAVED;
                CreateYesNoSaveQueryButtons(new ButtonDefinition.EventClick(HomeYesAction), new ButtonDefinition.EventClick(NoAction), new ButtonDefinition.EventClick(SaveAction));
                ShowErrorMessage(eventObject);
                RefreshButtons(true);
            }
            else
            {
                HomeYesAction();
            } 
        }

        public virtual void GoExit()
        {
            // The system setup's exit option: no warning quits at once.
            if (globalManager.ExitOption == eExitBehavior.NotShowWarning) { QuitNcGage(); return; }
            // When there are unsaved changes, the user gets Yes, No and Save plus a red "not
            // saved" message. Otherwise the user gets Yes and No plus a gray quit warning. In both
            // cases Yes quits.
            ErrorReportArgs eventObject = new ErrorReportArgs();
            if (globalManager.IsDirtyFile)
            {
                eventObject.forecolor = Color.Red;
                eventObject.errmsg = StringRes.MSG_FILE_NOT_SAVED;
                CreateYesNoSaveQueryButtons(new ButtonDefinition.EventClick(CloseYesAction), new ButtonDefinition.EventClick(NoAction), new ButtonDefinition.EventClick(SaveAction));
            }
            else
            {
                eventObject.forecolor = Color.Gray;
                // The current status message is saved only on the no-unsaved-changes path, so
                // NoAction can show it again after the quit prompt is dismissed.
                m_PrevMessage = GetPrevErrorMessage();
                eventObject.errmsg = StringRes.MSG_QUIT_WARNING;
                CreateYesNoQueryButtons(new ButtonDefinition.EventClick(CloseYesAction), new ButtonDefinition.EventClick(NoAction));
                
            }
            ShowErrorMessage(eventObject);
            RefreshButtons(true);
           
        }

        /// <summary>
        /// Copies the current program's spindle type into the global manager, writing only when the
        /// value differs. A program without a spindle leaves the global value unchanged. A current
        /// program must exist, or HasSpindle throws.
        /// </summary>
        protected void RestoreSpindleType()
        {
            Program program = ProgramsManager.GetCurrentProgram();

            if (program.HasSpindle)
            {
                eSpindleType eType = program.GetProgramSpindleType();
                if (globalManager.SaveSpindleType != eType)
                {
                    globalManager.SaveSpindleType = eType;
                }
            }
        }

        protected eEventType CloseYesAction()
        {
            QuitNcGage();
            return eEventType.eNone;
        }
        /// <summary>
        /// Closes the form but keeps the button list, unlike HomeYesAction. It also turns slave
        /// mode off before the setup screen is created.
        /// </summary>
        protected virtual eEventType SetupYesAction()
        {
            Destroy();

            Core.g_isSlaveMode = false;
            NCLiteUI.Code.Setup.CSetup sf = new NCLiteUI.Code.Setup.CSetup();
            // The setup screen is password-checked (isUse is true) and keeps this screen as its
            // parent, so CloseAndReturn from setup comes back here.
            RequireProtectedForm(sf, true, false);
            return eEventType.eNone;
        }

        /// <summary>
        /// Closes the form, clears the buttons and turns slave mode on before the dashboard is
        /// created.
        /// </summary>
        protected virtual eEventType HomeYesAction()
        {
            Destroy();
            BaseDestroy();

            Core.g_isSlaveMode = true;
            NCLiteUI.Code.CPelvavelDashBoard dashboardForm = new NCLiteUI.Code.CPelvavelDashBoard();
            // The password check is skipped (isUse is false), and the dashboard is shown with a
            // null parent. For a new dashboard, GetParentForm then returns null.
            RequireProtectedForm(dashboardForm, false, true);
            return eEventType.eNone;
            
        }
        /// <summary>
        /// Status message saved by GoExit. NoAction shows it again and then clears it.
        /// </summary>
        private string m_PrevMessage = string.Empty;
        /// <summary>
        /// Dismisses a confirmation prompt without acting on it. It rebuilds the icons, clears the
        /// status text through both the parent-form and the virtual paths, lets the subclass
        /// refresh its UI, then shows the saved message again.
        /// </summary>
        private eEventType NoAction()
        {
            InitializeIcons();
            ErrorReportArgs eventObject = new ErrorReportArgs();
            eventObject.errmsg = string.Empty;
            PassErrorMessage(eventObject);
            ShowErrorMessage(eventObject);
            TriggerUI();
            // The saved message is shown again only when it is non-empty and is not the quit
            // warning itself. This keeps the warning from persisting after the user cancels.
            if (!string.IsNullOrEmpty(m_PrevMessage) && !m_PrevMessage.Equals(StringRes.MSG_QUIT_WARNING))
            {
                eventObject.errmsg = m_PrevMessage;
                PassErrorMessage(eventObject);
            }
            m_PrevMessage = string.Empty;

            // Runs after the message is restored, so a screen's own re-validation can overwrite
            // the restored message.
            RestoreWarningMessage();

            // eButtonChanged tells the caller that the button set was replaced and needs a new
            // layout.
            return eEventType.eButtonChanged;

        }

      
        /// <summary>
        /// Revert the warning error.
        /// </summary>
        private void RestoreWarningMessage()
        {
            ancestorForm currFrm = GetFormObject();
            if (currFrm != null)
            {
                // Only two screen types get re-checked: a probe form has its inputs validated
                // again, and a tool-length form runs its own input checks. Every other form is
                // left as it is.
                if (currFrm is Form_NewProbe)
                    NeedValidation();
                else if (currFrm is Forms.Construction.Form_UpdateToolLength)
                    ((Forms.Construction.Form_UpdateToolLength)currFrm).CheckInputs();
            }
        }

        /// <summary>
        /// Closes the current form and opens the file manager with this screen as its parent. The
        /// user can then save the file and return here.
        /// </summary>
        private eEventType SaveAction()
        {
            InitializeIcons();
            Destroy();
            NCLiteUI.Code.CFileManager fileManager = new NCLiteUI.Code.CFileManager();
            fileManager.ShowForm(this);
            OpenNewFormNotify(fileManager);
            return eEventType.eNone;
        }

        #endregion

        public virtual void CreateFormEvent()
        {
        }

        /// <summary>
        /// Reads the spindle-orient flag, rebuilds the icons and turns the counter view on or off
        /// according to what the form reports.
        /// </summary>
        protected void initialForm(baseCode pParent)
        {
            m_haveFindCenter = mgr.IsSpindleOrientEnable();

            InitializeIcons();

            NCLiteUI.Forms.CustomControl.Counter.CounterManager counter = NCLiteUI.Global.get_CounterManager();
            if (counter != null)
            {
                ancestorForm form = GetFormObject();
                if (form != null)
                    counter.EnableCounter(form.HasCounterView);
            }

           
            // A null argument keeps the existing parent. For example, CloseAndReturn calls
            // parent.ShowForm(null), so the reopened screen still returns to its own parent.
            if (pParent != null)
                m_parent = pParent;

            // Runs last, after the icons and the parent are set, so a protected Delete or Save
            // override sees the screen fully prepared.
            ProcessProtectedOp();
        }

        public virtual bool IsCommand()
        {
            return false;
        }

        public virtual bool IsMove()
        {
            return false;
        }



        public virtual baseCode GetParentForm()
        {
            return m_parent;
        }

        public virtual ancestorForm GetFormObject()
        {
            return (ancestorForm)null;
        }

        #region KeyBoard events

        /// <summary>
        /// recursively call SetTopMost method of the active keyboard control.
        /// </summary>
        /// <param name="ctrl"></param>
        private void SetKeyBoardTopMost(Control ctrl)
        {
            if (ctrl != null)
            {
                if (ctrl is KeyBoard.IKeyBoard)
                {
                    KeyBoard.IKeyBoard eachRCtrl = ctrl as KeyBoard.IKeyBoard;
                    eachRCtrl.SetTopMost();
                }
                else
                {
                    // Recursion follows the ActiveControl chain through nested containers and
                    // stops at the first keyboard control, a null, or a control that is neither.
                    if (ctrl is ContainerControl)
                    {
                        ContainerControl rCtrl = ctrl as ContainerControl;
                        SetKeyBoardTopMost(rCtrl.ActiveControl);
                    }
                }
            }
        }


        /// <summary>
        /// Needs a form whose window handle exists. The keyboard is brought to the top only when
        /// the on-screen keyboard is enabled.
        /// </summary>
        public virtual void SetDefaultFormFocus()
        {
            ancestorForm form = GetFormObject();
            if (form != null && form.IsHandleCreated)
            {
                form.SetDefaultFocus();

                if (KeyBoard.KeyBoardData.EnableKeyBoard)
                {
                    SetKeyBoardTopMost(form.ActiveControl);
                }
            }
        }

        /// <summary>
        /// recursively call InitUnPinPosition method of the active keyboard control.
        /// </summary>
        /// <param name="ctrl"></param>
        private void InitKeyBoardPosition(Control ctrl)
        {
            if (ctrl != null)
            {
                if (ctrl is KeyBoard.IKeyBoard)
                {
                    KeyBoard.IKeyBoard eachRCtrl = ctrl as KeyBoard.IKeyBoard;
                    eachRCtrl.InitUnPinPosition();
                }
                else
                {
                    if (ctrl is ContainerControl)
                    {
                        ContainerControl rCtrl = ctrl as ContainerControl;
                        InitKeyBoardPosition(rCtrl.ActiveControl);
                    }
                }
            }
        }

        /// <summary>
        /// Nothing happens when the on-screen keyboard is disabled or the form has no handle yet.
        /// </summary>
        public virtual void InitKeyBoardPosition()
        {
            if (!KeyBoard.KeyBoardData.EnableKeyBoard)
                return;

            ancestorForm form = GetFormObject();
            if (form != null && form.IsHandleCreated)
            {
                InitKeyBoardPosition(form.ActiveControl);
            }
        }

        /// <summary>
        /// recursively call DisposeKeyBoard method of the active keyboard control.
        /// </summary>
        /// <param name="ctrl"></param>
        private void DisposeKeyBoard(Control ctrl)
        {
            if (ctrl != null)
            {
                if (ctrl is KeyBoard.IKeyBoard)
                {
                    KeyBoard.IKeyBoard eachRCtrl = ctrl as KeyBoard.IKeyBoard;
                    eachRCtrl.DisposeKeyBoard();
                }
                else
                {
                    if (ctrl is ContainerControl)
                    {
                        ContainerControl rCtrl = ctrl as ContainerControl;
                        DisposeKeyBoard(rCtrl.ActiveControl);
                    }
                }
            }
        }

        public virtual void DisposeKeyBoard()
        {
            if (!KeyBoard.KeyBoardData.EnableKeyBoard)
                return;

            ancestorForm form = GetFormObject();
            if (form != null && form.IsHandleCreated)
            {
                DisposeKeyBoard(form.ActiveControl);
            }
        }

        /// <summary>
        /// Unlike the other keyboard helpers, this checks only the form's immediate active control.
        /// A keyboard control nested inside a container is not restored.
        /// </summary>
        public virtual void RestoreOriginalState()
        {
            if (!KeyBoard.KeyBoardData.EnableKeyBoard)
                return;

            ancestorForm form = GetFormObject();
            if (form != null && form.IsHandleCreated)
            {
                Control activeCtrl = form.ActiveControl;
                if (activeCtrl != null)
                {
                    if (activeCtrl is KeyBoard.IKeyBoard)
                    {
                        KeyBoard.IKeyBoard eachRCtrl = activeCtrl as KeyBoard.IKeyBoard;
                        eachRCtrl.RestoreOriginalState();
                    }
                }
            }
        }
        #endregion

        public virtual List<ButtonDefinition> get_ButtonList()
        {
            return m_buttonList;
        }

        /// <summary>
        /// Closes the screen's form when there is one. The button list is kept; BaseDestroy clears
        /// it.
        /// </summary>
        public virtual void Destroy()
        {
            Bugout.WriteFile(DebugLevels.Release, "Calling Destroy()...");
            ancestorForm form = GetFormObject();
            if (form != null)
            {
                form.Close();
            }
        }

        /// <summary>
        /// Clears the buttons separately from Destroy. SetupYesAction calls only Destroy, while the
        /// quit and close paths call both methods.
        /// </summary>
        public void BaseDestroy()
        {
            m_buttonList.Clear();
        }

        #region get method
        public virtual FormType GetFormType()
        {
            return FormType.BaseCode;
        }
        #endregion

        #region icons control

        protected virtual void InitializeIcons()
        {
            CustomizeIcons();
        }

        protected void CustomizeIcons()
        {
            // Button customization applies only to the ePelvavel OEM value. For any other value,
            // InitializeIcons leaves the list unchanged.
            if (NCGUtility.OEM == eOEMType.ePelvavel)
            {
                CustomizeIconsForPelvavel();
            }
        }

        /// <summary>
        /// Replaces the first standard Return button with a Minimize button and a custom Return
        /// button, both appended at the end of the list.
        /// </summary>
        private void CustomizeIconsForPelvavel()
        {
            RemoveButtonDefinition(eButtonType.eReturn);
            ButtonDefinition bd = new ButtonDefinition((eButtonNames.Minimize).ToString(), IconResource.Minimize, eButtonType.eMinimize, StringRes.PCD_MINIMIZE, new ButtonDefinition.EventClick(Minimize_Click));
            m_buttonList.Add(bd);
            // The custom Return button uses type eCustomReturn, so the eReturn removal above does
            // not match it. Its click goes to the virtual Return_Click.
            bd = new ButtonDefinition((eButtonNames.Return).ToString(), IconResource.Return_96, eButtonType.eCustomReturn, StringRes.PCD_RETURN, new ButtonDefinition.EventClick(Return_Click));
            m_buttonList.Add(bd);
        }

        protected virtual eEventType Return_Click()
        {
            return eEventType.eNone;
        }

        public virtual void InsertSpecialButtonDefinition()
        {
        }
        #endregion

        #region other

        public void MenuLog(int clickNum)
        {
        }

        /// <summary>
        /// A measurement is allowed only when the form has a nominal available and IsThereNULL
        /// reports true for the code. Without a nominal the result is always false.
        /// </summary>
        protected bool CanMeasure(baseForm frm, int code)
        {
            if (frm.CheckNominalAvailable())
            {
                return frm.IsThereNULL(code);
            }
            return false;
        }
        #endregion

        #region ProgramsManager object
        public ProgramsManager get_ProgramsManager()
        {
            return Core.ProgramsManager;
        }

        #endregion
        #endregion
        #endregion

        #region Upgrade for control
        /// <summary>
        /// Opens the target screen, or a password prompt for it. The prompt appears only when
        /// password protection is on, this screen is not yet verified and isUse is true; since
        /// isUse defaults to false, callers must opt in. Returns true when a new screen or prompt
        /// was shown.
        /// </summary>
        protected bool RequireProtectedForm(baseCode target, bool isUse = false, bool isParentNull = false)
        {
            bool bHaveNext = false;
            if ((globalManager.IsPwdProtected && !m_isVerifiedPwd) & isUse)
            {
                NCLiteUI.Code.Message.PwdProtected message = new NCLiteUI.Code.Message.PwdProtected(this, target);
                // When a screen asks to protect itself, the prompt is parented to this screen's
                // parent rather than to the screen itself.
                if (this == target)
                {
                    message = new NCLiteUI.Code.Message.PwdProtected(this.GetParentForm(), target);
                }
                // isParentNull shows the prompt or the target with no parent. The shown screen
                // then keeps whatever parent it already had.
                message.ShowForm(isParentNull ? null : this);
                OpenNewFormNotify(message);
                bHaveNext = true;
            }
            else
            {

                // Asking to open this screen itself without a prompt shows nothing and returns
                // false.
                if (this != target)
                {
                    
                    target.ShowForm(isParentNull ? null : this);
                    OpenNewFormNotify(target);
                    bHaveNext = true;
                }
            }
            return bHaveNext;
        }


        /// <summary>
        /// Variant used for child screens of a feature frame.
        /// </summary>
        protected bool RequireProtectedChildForm(Code.CFeature featFrame, baseCode target)
        {
            bool bHaveNext = false;

            // Checks the target's verified flag, not this screen's flag.
            if (globalManager.IsPwdProtected && !target.m_isVerifiedPwd)
            {
                NCLiteUI.Code.Message.PwdProtected message = new NCLiteUI.Code.Message.PwdProtected(featFrame,this, target);
                // When the target is this screen and featFrame is non-null, the prompt's parent
                // becomes this screen's parent; a self-request with no featFrame shows nothing.
                if (this == target && featFrame != null)
                {
                    message = new NCLiteUI.Code.Message.PwdProtected(featFrame, this.GetParentForm(), target);
                }
                if (this != target || featFrame != null)
                {
                    message.ShowForm(this);
                    // The feature frame gets the new-screen notice when it is supplied. Otherwise
                    // the notice goes to this screen's own frame handler.
                    if (featFrame != null)
                        featFrame.Feature_OpenNewFormNotify(message);
                    else
                        OpenNewFormNotify(message);
                    bHaveNext = true;
                }
                
            }
            else if (this != target)
            {
                // Without protection, targets that report IsCommand are not opened, and the method
                // returns false for them.
                if (!target.IsCommand())
                {
                    target.ShowForm(this);
                    OpenNewFormNotify(target);
                    bHaveNext = true;
                }
            }
            return bHaveNext;
        }

        /// <summary>
        /// Closes and clears this screen, then reopens its parent with no pending protected
        /// operation and fires the parent's CreateFormEvent. Returns the parent, or null when there
        /// is none, in which case nothing is reopened.
        /// </summary>
        public baseCode CloseAndReturn(baseCode bfrm)
        {
            Destroy();
            BaseDestroy();
            baseCode parent = GetParentForm();
            if (parent != null)
            {
                parent.ProtectedOp = ePwdProtectedOP.None;
                // Passing null keeps the parent's own stored parent unchanged, as initialForm
                // ignores null.
                parent.ShowForm(null);
                parent.CreateFormEvent();
            }

            return parent;
        }

        public bool CheckProbeCalibrated()
        {
            return NCLiteCore.Core.ProgramsManager.CheckProbeCalibrated();
        }

        /// <summary>
        /// Shows the probe-not-calibrated guide text only when calibration is missing. Otherwise
        /// the existing guide text is left untouched.
        /// </summary>
        public virtual void UpdateStatusText(NCLiteUI.Code.baseFeature frm)
        {
            if (!CheckProbeCalibrated())
            {
                frm.GuideInfo = StringRes.PCD_MSG_PROBE_NOT_CALIBRATED;
            }
        }

        public FormStatus EditingStatus
        {
            get { return m_frmStatus; }
            set { m_frmStatus = value; }
        }

        /// <summary>
        /// Sizes the form to the frame's width and height. It needs GetFormObject to return a form,
        /// which the base version does not.
        /// </summary>
        public virtual void ResizeForm()
        {
            GetFormObject().Size = new Size(Global.get_FrameWidth(), Global.get_FrameHeight());
        }

        public virtual void RefreshTreeView()
        {
            return;
        }

        /// <summary>
        /// Tells the frame to quit, then starts the helper program named by the OEM product ID plus
        /// "Assistant.exe" from the startup directory, with no window. For a product ID "X" the
        /// file is "XAssistant.exe". This method itself does not end the process.
        /// </summary>
        protected void Restart()
        {
            FormEventArgs eventObject = new FormEventArgs(this, EventType.Quit);
            NotifyFrameWithEvent(eventObject);
            Process proc = new Process();
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            proc.StartInfo.FileName = Customization.OEMFactory.Instance.OEMBehavior().ProductID() + "Assistant.exe";
            proc.StartInfo.WorkingDirectory = Application.StartupPath;
            proc.Start();
        }

        public void IncreaseLicenseCounter()
        {
            return;
        }

        public virtual void OnStatistics(string info)
        { 
        }

        public virtual void NavigationTo(eNavigations screen) { }

        public virtual void ChangeCounter(KinematicsLocationArgs args)
        {

        }
        #endregion
    }

}
