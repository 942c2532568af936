/*
 * Drives the main window's function-key menu. It picks a screen layout template from the machine's
 * control type, sorts the current sub-form's button definitions into a page-by-key grid, and
 * pushes each page's images, enabled states and tooltips to the template. Key presses, page
 * arrows, Help, Return and Minimize come back through ScreenTemplateEvent, which runs the matching
 * button's Click and then re-sorts or redraws the grid according to the event type it returns. A
 * background thread started by CreateScreen polls the connection and spindle state every second
 * and refreshes the title and buttons on a change. On Quit, settings are saved and shutdown waits
 * for that thread and the thread pool to drain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteUI.Code;
using NCLiteCore;
using Utilities;
using Utilities.Settings;
using GlobalResource;
using NCLiteUI.Code.Calibration;
using NCLiteUI.Code.WorkOffset;
using LicenseModelLib;
using Utility.NC.Metrology;
using ImageResource;

namespace NCLiteUI
{
   /// <summary>
   /// One instance serves one main window; the constructor must get a Form_Main, and CreateScreen
   /// must run before any resize, key event or polling reaches m_template.
   /// </summary>
   public class MenuManager
    {
        /// <summary>
        /// The main window as a plain Form; m_frame below is the same object cast to Form_Main, and
        /// the constructor uses it without a null check.
        /// </summary>
        private Form m_mainfrm = null;
        private Form_Main m_frame = null;
        /// <summary>
        /// Null until CreateScreen assigns it; resize events are ignored until the frame reports
        /// InitialFinished.
        /// </summary>
        private ScreenLayoutTemplate m_template = null;
        /// <summary>
        /// Supplies the current sub-form's button list, page number and status checks that the grid
        /// and the left-navigator logic read.
        /// </summary>
        public CFormManager m_frmManager = null;

        private System.Windows.Forms.Timer WindowsTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Set by CreateScreen through the thread pool; the Quit path waits until this thread is no
        /// longer alive before destroying the core.
        /// </summary>
        private System.Threading.Thread UpdateCnnStateThread = null;
        /// <summary>
        /// Zero-based index into the first dimension of m_buttonArray; the page arrows wrap it
        /// between 0 and _pgCount - 1.
        /// </summary>
        private int _CurrentPageNumber = 0;
        /// <summary>
        /// Grid indexed [page, key] with zero-based keys, while the template numbers screen keys
        /// from 1, so slot i is drawn on button i + 1; null until the first SortFormButtons.
        /// </summary>
        private ButtonDefinition[,] m_buttonArray = null;
        /// <summary>
        /// Page count from the last SortFormButtons, used only to wrap the Left and Right arrows.
        /// </summary>
        private int _pgCount = 0;
        /// <summary>
        /// ChangeScreen text of the last clicked function button, stored before its Click runs and
        /// compared later in ChangeLeftButton.
        /// </summary>
        private string _FormNavigator = string.Empty;
        private string _ButtonTooltip = string.Empty;
        /// <summary>
        /// Updated on every handled resize with the frame's new size.
        /// </summary>
        private Size _lastSize = new Size(1024, 768);

        public delegate void NotifyMainFrame(FormEventArgs e);
        /// <summary>
        /// Receives minimize requests that arrive off the UI thread; if nothing is attached, such
        /// requests are dropped.
        /// </summary>
        public NotifyMainFrame gNotifyMainFrame = null;

        /// <summary>
        /// Wires callbacks in both directions: frame resize and screen events come here,
        /// form-manager button changes and sub-form notifications come here, and focus and keyboard
        /// disposal on the frame go straight to the form manager.
        /// </summary>
        public MenuManager(Form mainfrm)
        {
            m_mainfrm = mainfrm;
            m_frame = mainfrm as Form_Main;

            // Created before the delegate assignments below, which hang callbacks on this
            // instance.
            m_frmManager = new CFormManager();

            m_frame.SizeChanged += new EventHandler(m_frame_SizeChanged);
            m_frame.g_processScreenEvent = new Form_Main.ProcessScreenEvent(ProcessFrameEvent);
            m_frmManager.UpdateButtonTrigger = new CFormManager.UpdateButtonDelegate(m_frmManager_ButtonImageChanged);
            m_frmManager.gNotifyMainFrame = new CFormManager.NotifyMainFrame(NotifyFrameFromSubForm);
            m_frame.g_processFormFocus = new Form_Main.ProcessFormEvent(m_frmManager.SetDefaultFocus);
            m_frame.g_processFormDisposeKeyboard = new Form_Main.ProcessFormEvent(m_frmManager.DisposeKeyboard);
        }

        /// <summary>
        /// Handles Quit and Minimize requests from sub-forms and from the Minimize key; any other
        /// event type is ignored, and nothing happens once m_mainfrm is null.
        /// </summary>
        public void NotifyFrameFromSubForm(FormEventArgs e)
        {
            if (m_mainfrm == null)
                return;

            if (e.type== EventType.Quit)
            {
                m_mainfrm.Dispose();
                // Window position and state are written to GlobalManager and saved to the default
                // setup file together with the size.
                GlobalManager g = Core.GlobalManager;
                g.StartupLocation = m_mainfrm.Location;
                g.NcGageWindowState = m_mainfrm.WindowState;
                // The size is kept only in Normal state, so a maximized window does not overwrite
                // the stored restore size.
                if (m_mainfrm.WindowState == FormWindowState.Normal)
                    g.NcGageWindowSize = m_mainfrm.Size;
                g.SaveDefaultSetupFile();
                m_frmManager?.Destroy();
                // Clearing this flag ends both loops in UpdateCnnState, which check it at least
                // once a second; the wait that follows keeps Core.Destroy from running while that
                // thread still reads Core.MachineManager.
                NCGUtility.ApplicationRunning = false;
                while (UpdateCnnStateThread != null && UpdateCnnStateThread.IsAlive)
                {
                    Thread.Sleep(50);
                }
                Core.Destroy();

                // Wait for other threads to shutdown
                while (NCGThreadPool.Instance.ThreadCount > 1)
                {
                    Thread.Sleep(50);
                }
            }
            else if (e.type == EventType.Minimize && Core.GlobalManager.ScreenMinimizeAllowed)
            {
                // Off the UI thread the request goes to gNotifyMainFrame instead of setting
                // WindowState directly.
                if (m_mainfrm.InvokeRequired)
                {
                    if (gNotifyMainFrame != null)
                    {
                        gNotifyMainFrame(e);
                    }
                }
                else
                {
                    m_mainfrm.WindowState = FormWindowState.Minimized;
                }
            }
        }

        /// <summary>
        /// Frame-level screen event: the form manager is reset to its default first, then the
        /// Return path runs with key number -1, which ScreenTemplateEvent treats as a request from
        /// the frame rather than a key press. Returns false if either step throws.
        /// </summary>
        private bool ProcessFrameEvent()
        {
            bool bProcessed = false;
            try
            {
                m_frmManager.TurnToDefault();
                bProcessed = ScreenTemplateEvent(ScreenTriggerType.ReturnClicked, -1);
            }
            catch (Exception newMessage)
            {
                Bugout.WriteException(newMessage);
                Bugout.CreateException(newMessage);
            }
            return bProcessed;
        }

        /// <summary>
        /// The on-screen keyboard is disposed on every size change, even when the rest is skipped
        /// for a missing handle, a minimized window or an unfinished frame. Otherwise the template
        /// lays out again first, so the buttons redrawn on the current page and the resized
        /// sub-form fit the new layout.
        /// </summary>
        void m_frame_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                DisposeKeyBoard();

                Form fmMain = sender as Form;
                if (fmMain == null || !fmMain.IsHandleCreated || fmMain.WindowState == FormWindowState.Minimized || !(fmMain as Form_Main).InitialFinished)
                    return;

                int formMinimunWidth = Global.FormLimitWidth;
                int formMinimunHeight = Global.FormLimitHeight;
                Size curSize = fmMain.Size;
                _lastSize = curSize;
                           
                m_template.CreateScreenLayout(ref fmMain);
                UpdateCurrentButtonsLayout();
                m_frmManager.ResizeCurrentSubForm();
            }
            catch (Exception newMessage)
            {
                Bugout.WriteException(newMessage);
                Bugout.CreateException(newMessage);
            }
        }

        /// <summary>
        /// Form-manager callback: true re-sorts the grid for a new form's buttons, false only
        /// redraws.
        /// </summary>
        void m_frmManager_ButtonImageChanged(bool bNewForm)
        {
            UpdateCurrentButtonsLayout(bNewForm);   
        }

        /// <summary>
        /// Takes the page number from the form manager instead of _CurrentPageNumber, and does
        /// nothing until the frame has a window handle.
        /// </summary>
        void UpdateCurrentButtonsLayout(bool bNewForm)
        {
            try
            {
                if (m_frame == null || !m_frame.IsHandleCreated)
                    return ;

                int pgNumber = m_frmManager.GetCurrentPageNumber();
                UpdateCurrentButtonsLayout(bNewForm, pgNumber);
            }
            catch (Exception newMessage)
            {
                Bugout.WriteFile(DebugLevels.eEvents, "UpdateCurrentButtonsLayout(bool bNewForm)");
                Bugout.WriteException(newMessage);
                Bugout.CreateException(newMessage);
            }
        }

        /// <summary>
        /// Redraws the current page without re-sorting; used by the page arrows, resize and the
        /// polling thread.
        /// </summary>
        void UpdateCurrentButtonsLayout()
        {
            try
            {
                UpdateCurrentButtonsLayout(false, _CurrentPageNumber );
            }
            catch (Exception newMessage)
            {
                Bugout.WriteFile(DebugLevels.eEvents, "UpdateCurrentButtonsLayout()");
                Bugout.WriteException(newMessage);
                Bugout.CreateException(newMessage);
            }
        }

        /// <summary>
        /// With bNewForm the grid is rebuilt, every template button is disabled, and the form
        /// manager re-applies its statuses before drawing. The page is then stored here and in the
        /// form manager, and every key slot of that page is pushed to the template.
        /// </summary>
        private void UpdateCurrentButtonsLayout(bool bNewForm, int pgNumber)
        {
            if (bNewForm)
            {
                SortFormButtons();
                m_template.EnableAllButtons(false);
                m_frmManager.UpdateButtonStatusForCurrentForm();
            }

            // A missing main-window handle is logged, followed by a short spin and a second check;
            // drawing continues either way.
            if (!m_mainfrm.IsHandleCreated)
            {
                Bugout.WriteException(new Exception("****The handle of main form isn't created. Fatal error!!****"));
                Bugout.WriteFile(DebugLevels.eEvents, "****The handle of main form isn't created. Fatal error!!****");
                System.Threading.Thread.SpinWait(100);

                if (!m_mainfrm.IsHandleCreated)
                {
                    Bugout.WriteFile(DebugLevels.eEvents, "****The handle of main form still isn't created after 100 ms. Fatal error!!****");
                }
            }

            // Stored before the range check, so an out-of-range number is kept as given while the
            // page drawn below falls back to 0.
            _CurrentPageNumber = pgNumber;
            m_frmManager.SetCurrentPageNumber(pgNumber);

            if (m_buttonArray != null)
            {
                // A number at or past the page count is replaced by 0 for drawing only.
                pgNumber = TestPageNumber(pgNumber);                
                Bugout.WriteFile(DebugLevels.eEvents, "[Menu Manager] Current form object name is {0}", m_frmManager.GetCurrentForm().GetFormObject().Name);

                // Each slot draws its definition, or a blank icon, a disabled key and the PCD_NONE
                // tooltip when the slot is empty.
                for (int i = 0; i < m_template.NumberofButtons; i++)
                {
                    ButtonDefinition bd = m_buttonArray[pgNumber, i];
                    if (bd != null)
                    {
                        // A definition without a default image aborts the redraw; callers catch
                        // and log it.
                        if (bd.DefaultImage == null)
                            throw new Exception("Default Image is NULL. <UpdateCurrentButtonsLayout>");
                        m_template.SetScreenButtonImage(i + 1, bd.DefaultImage);
                        m_template.EnableScreenButton(i + 1, bd.Enabled);
                        m_template.SetScreenButtonTooltip(i + 1, bd.ToolTip);

                        // On Garrolor every drawn definition passes through UpdateLeftNavigator,
                        // which reacts only to the Stop button.
                        if (NCGUtility.OEM == eOEMType.Garrolor)         // process for left collaboration module

                            UpdateLeftNavigator(bd);
                    }
                    else
                    {
                        m_template.SetScreenButtonImage(i + 1, Global.ImageFromIcon(IconResource.blank));
                        m_template.EnableScreenButton(i + 1, false);
                        m_template.SetScreenButtonTooltip(i + 1, StringRes.PCD_NONE);
                    }                    
                }
                // Called once, after all slots are set.
                m_template.RefreshButtons();
            }            
        }

        /// <summary>
        /// Mirrors the Stop key inversely: Stop enabled disables the left navigator, and Stop
        /// disabled enables it.
        /// </summary>
        private void UpdateLeftNavigator(ButtonDefinition bd)
        {
            if (bd.ButtonID == eButtonNames.Stop.ToString())
            {
                if (!bd.Enabled)
                {
                    EnableLeftNavigator(true);
                }
                else
                {
                    EnableLeftNavigator(false);
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid in passes over the button list. Fixed-position types are placed first,
        /// then second-page, third-page and common buttons each take the first empty slot, scanning
        /// keys and then later pages. The fixed slots must already be filled so the scans skip
        /// them. Help definitions get no slot; the Help key reaches them by type.
        /// </summary>
        private void SortFormButtons()
        {
            List<ButtonDefinition> buttonList = m_frmManager.GetButtonList();

            // The navigator arrows show only when there is more than one page.
            int pgCount = TestHowManyPages(buttonList);

            m_template.EnableNavigator(pgCount != 1);

            _pgCount = pgCount;

            // A new grid each call, so placements from the previous form do not carry over.
            m_buttonArray = new ButtonDefinition[pgCount, m_template.NumberofButtons];
            int count = buttonList.Count;
            int cntGrouped = getGroupedCnt(buttonList);
            int number = 0;
            int theRestNumbers = 0;
            int startOfSorting = m_template.NumberofButtons;
            if (m_template.LastKeysReserved)
                startOfSorting = m_template.NumberofButtons - m_template.NumberOfKeysReserved;
            if (!m_template.HelpDefined && !m_template.LastKeysReserved)
                startOfSorting--;
            startOfSorting -= cntGrouped;

            for (int index = 0; index < count; index++)
            {
                ButtonDefinition bd = buttonList[index];
                // eAll goes to the group start key on every page, and eQuit goes there on page 0
                // only.
                if (bd.ButtonType == eButtonType.eAll)
                {
                    for (int i = 0; i < pgCount; i++)
                        m_buttonArray[i, m_template.GroupStartIndex] = bd;
                }
                else if (bd.ButtonType == eButtonType.eQuit)
                {
                    m_buttonArray[0, m_template.GroupStartIndex] = bd;  // first button in first group
                }
                else if (bd.ButtonType == eButtonType.eStop)            // process for left navigator
                {
                    // The Stop button is placed only on page 1, the second page.
                    m_buttonArray[1, m_template.GroupStartIndex] = bd;
                }
                else if (bd.ButtonType == eButtonType.eGrouped)
                {
                    // The counter is raised before placement, so grouped buttons start one key
                    // after the group start: with GroupStartIndex 4, the first two go to keys 5
                    // and 6 on every page.
                    number++;
                    for (int i = 0; i < pgCount; i++)
                        m_buttonArray[i, m_template.GroupStartIndex + number] = bd;
                }
                else if (bd.ButtonType == eButtonType.eHelp)
                {
                }
                else if (bd.ButtonType == eButtonType.eReturn || bd.ButtonType == eButtonType.eMinimize)
                {
                    // Return or Minimize takes the last key on every page.
                    for (int i = 0; i < pgCount; i++)
                        m_buttonArray[i, m_template.NumberofButtons - 1] = bd;
                }
                else if (bd.ButtonType == eButtonType.eYes)
                {
                    // theRestNumbers stays 0, so Yes, No and Save go to page 0; with 10 keys they
                    // land in slots 8, 9 and 7, shown as buttons 9, 10 and 8.
                    m_buttonArray[theRestNumbers, m_template.NumberofButtons - 2] = bd;
                }
                else if (bd.ButtonType == eButtonType.eNo)
                {
                    m_buttonArray[theRestNumbers, m_template.NumberofButtons - 1] = bd;
                }
                else if (bd.ButtonType == eButtonType.eSave)
                {
                    m_buttonArray[theRestNumbers, m_template.NumberofButtons - 3] = bd;
                }
                else if (bd.ButtonType == eButtonType.eExit)
                {
                    ScreenPelvavel10B st = m_template as ScreenPelvavel10B;
                    if (st != null)
                    {
                        // Only the Pelvavel layout gets an Exit key, on page 1 three keys from the
                        // end.
                        m_buttonArray[1, m_template.NumberofButtons - 3] = bd;
                    }
                }
                else if (bd.ButtonType == eButtonType.eSetup)
                {
                    // Setup shares Save's slot on page 0; with both present, the one later in the
                    // list keeps it.
                    m_buttonArray[0, m_template.NumberofButtons - 3] = bd;
                }                
            }

            //Arrange the non-grouped second type buttons
            for (int index = 0; index < count; index++)
            {                
                ButtonDefinition bd = buttonList[index];
                if (bd.ButtonType == eButtonType.eSecondPage)
                {
                    // Second-page buttons fill from page 1, key 0; with keys 0-5 already taken
                    // there, the first goes to slot [1, 6].
                    int pgNumber = 1;
                    int keyNumber = 0;

                    //find out the empty place
                    ButtonDefinition tempbd = m_buttonArray[pgNumber, keyNumber];
                    while (tempbd != null)
                    {
                        // After the last key the scan moves to key 0 of the next page.
                        if (keyNumber >= m_template.NumberofButtons - 1)
                        {
                            keyNumber = 0;
                            pgNumber++;
                        }
                        else
                            keyNumber++;
                        tempbd = m_buttonArray[pgNumber, keyNumber];
                    }

                    if (tempbd == null)
                        m_buttonArray[pgNumber, keyNumber] = bd;
                    else
                        throw new Exception("Out of index during arranging the second page buttons.");
                }
            }


            //Arrange the non-grouped third type buttons
            for (int index = 0; index < count; index++)
            {
                ButtonDefinition bd = buttonList[index];
                if (bd.ButtonType == eButtonType.eThirdPage)
                {
                    // Third-page buttons use the same scan, starting at page 2.
                    int pgNumber = 2;
                    int keyNumber = 0;

                    //find out the empty place
                    ButtonDefinition tempbd = m_buttonArray[pgNumber, keyNumber];
                    while (tempbd != null)
                    {
                        if (keyNumber >= m_template.NumberofButtons - 1)
                        {
                            keyNumber = 0;
                            pgNumber++;
                        }
                        else
                            keyNumber++;
                        tempbd = m_buttonArray[pgNumber, keyNumber];
                    }

                    if (tempbd == null)
                        m_buttonArray[pgNumber, keyNumber] = bd;
                    else
                        throw new Exception("Out of index during arranging the Third page buttons.");
                }
            }

            // Arrange the common buttons
            for (int index = 0; index < count; index++)
            {
                ButtonDefinition bd = buttonList[index];
                if (bd.ButtonType == eButtonType.eCommon)
                {
                    // Common buttons fill last from page 0, key 0, so they take whatever slots
                    // remain and spill onto later pages.
                    int pgNumber = 0;
                    int keyNumber = 0;

                    //find out the empty place
                    ButtonDefinition tempbd = m_buttonArray[pgNumber, keyNumber];
                    while (tempbd != null)
                    {
                        if (keyNumber >= m_template.NumberofButtons - 1)
                        {
                            pgNumber++;
                            keyNumber = 0;
                        }
                        else
                            keyNumber++;
                        tempbd = m_buttonArray[pgNumber, keyNumber];
                    }

                    if (tempbd == null)
                        m_buttonArray[pgNumber, keyNumber] = bd;
                    else
                        throw new Exception("Out of index during arranging the common buttons.");
                }
            }
        }
       
        /// <summary>
        /// Bitwise test: true as soon as any definition's type contains all bits of the target, so
        /// a combined type counts for each of its parts.
        /// </summary>
        private bool IsTypeIn(List<ButtonDefinition> bdList, eButtonType etargettype)
        {
            foreach (ButtonDefinition bd in bdList)
            {
                if ((bd.ButtonType & etargettype) == etargettype)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Counts the pages SortFormButtons needs. One page suffices when the counted buttons fit
        /// the keys and no second- or third-page type exists. Otherwise, each page holds the usable
        /// keys times a factor, and the walk starts a new page each time the counted buttons fill
        /// one. Example: 10 keys, help defined, no reserved keys, 2 grouped gives 8 per page; 12
        /// common buttons reach 8 once, so the result is 2 pages.
        /// </summary>
        private int TestHowManyPages(List<ButtonDefinition> bdList)
        {                     
            int page = 1;
            int count = bdList.Count;

            // process for left collaboration module

            if (NCGUtility.OEM == eOEMType.Garrolor)
            {
                // On Garrolor one left-navigator definition is not counted against the keys;
                // SingleOrDefault throws if more than one matches.
                ButtonDefinition bdStop = bdList.Where(b => b.ButtonType == eButtonType.eLeftNavigator).SingleOrDefault();
                if (bdStop != null)
                    count--;
            }

            int buttonNumber = m_template.NumberofButtons;
            // The early exit returns 1 page.
            if (count <= buttonNumber && !IsTypeIn(bdList, eButtonType.eSecondPage) && !IsTypeIn(bdList, eButtonType.eThirdPage))
                return page;

            int number = 0;
            int index = 0;
            int cntGrouped = getGroupedCnt(bdList);

            // Usable keys per page: all keys, less the reserved ones when the last keys are
            // reserved, less one when neither help nor reserved keys exist, less the count from
            // getGroupedCnt.
            int startOfSorting = m_template.NumberofButtons;
            if (m_template.LastKeysReserved)
                startOfSorting = m_template.NumberofButtons - m_template.NumberOfKeysReserved;
            if (!m_template.HelpDefined && !m_template.LastKeysReserved)
                startOfSorting--;
            startOfSorting -= cntGrouped;

            //determine the n times of startOfSorting
            int factor = 1;

            // The third-page factor overrides the second; the count then starts at that many pages
            // and the capacity grows by the same factor.
            if (IsTypeIn(bdList, eButtonType.eSecondPage))
                factor = 2;

            if (IsTypeIn(bdList, eButtonType.eThirdPage))
                factor = 3;

            startOfSorting = factor * startOfSorting;
            page = factor;

            while(index < count)
            {                
                ButtonDefinition bd = bdList[index];
                index++;
                // Hidden and Help definitions never take up a key.
                if ( bd.ButtonType == eButtonType.eHide || bd.ButtonType == eButtonType.eHelp)
                    continue;

                // Only common, second-page and third-page buttons advance the counter, plus Return
                // and Minimize when the last keys are not reserved.
                if (bd.ButtonType == eButtonType.eCommon || bd.ButtonType == eButtonType.eSecondPage ||
                    bd.ButtonType == eButtonType.eThirdPage)
                    number++;
                else if (( bd.ButtonType == eButtonType.eReturn || bd.ButtonType == eButtonType.eMinimize) && !m_template.LastKeysReserved)
                    number++;

                // Filling the capacity adds a page and restarts the count.
                if (number >= startOfSorting)
                {
                    page++;
                    number = 0;
                }                    
            }

            // An exact fill leaves the counter at 0, so the extra page is taken back: exactly 8
            // counted buttons with 8 per page give 2 - 1 = 1.
            if (number == 0)
                page--;

            return page;
        }

        /// <summary>
        /// Page count is the grid's total slots divided by keys per page; a 3 x 10 grid gives 30 /
        /// 10 = 3, and page 3 or higher becomes 0.
        /// </summary>
        private int TestPageNumber(int pgNumber)
        {            
            //test pgNumber
            int chkPgs = m_buttonArray.Length / m_template.NumberofButtons;
            if (pgNumber >= chkPgs)
                pgNumber = 0;
            return pgNumber;
          
        }

        /// <summary>
        /// Called once by CreateScreen; the chosen template fixes the key count and layout the grid
        /// is built for.
        /// </summary>
        private ScreenLayoutTemplate CreateScreenTemplate()
        {
            MachineManager _MachineManager = Core.MachineManager;
            string type = _MachineManager.ControlType.ToString();
            // The control type name is matched by lower-case substring; any type not containing
            // lorvelio or pelvavel gets the Fanuc layout.
            if (type.Contains("lorvelio"))
            {
                return new ScreenLorvelio8B();
            }
            else if (type.Contains("pelvavel"))
            {
                return new ScreenPelvavel10B();
            }
            else
            {
                return new ScreenFanuc10B();
            }
        }

        /// <summary>
        /// Order matters. The template is built and laid out before the form manager starts, key
        /// events are hooked after that, and the polling thread starts last because it redraws
        /// through m_template straight away.
        /// </summary>
        public void CreateScreen()
        {
            m_template = CreateScreenTemplate();
            m_template.CreateScreenLayout(ref m_mainfrm);
            
            m_frmManager.FormManagerStart();
  
            m_template.ScreenTriggerEvent = new ScreenLayoutTemplate.ScreenTrigger(ScreenTemplateEvent);
            CreateCleanFilesTask();
            // The thread is stored by reference in UpdateCnnStateThread so the Quit path can wait
            // for it.
            NCGThreadPool.Instance.CreateThread(ref this.UpdateCnnStateThread, new ThreadStart(UpdateCnnState),
                "MenuManager MakeScreen (menumanager.cs)",
                System.Globalization.CultureInfo.CurrentUICulture,
                System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Starts a one-off cleanup thread and keeps no reference to it; only the pool counter
        /// tracks it.
        /// </summary>
        private void CreateCleanFilesTask()
        {
            Thread cleanTask = null;
            NCGThreadPool.Instance.CreateThread(ref cleanTask, new ThreadStart(CleanPeriodFiles),
                System.Globalization.CultureInfo.CurrentUICulture,
                System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Raises the pool counter on entry and lowers it in finally, so the counter drops even if
        /// the cleanup throws.
        /// </summary>
        void CleanPeriodFiles()
        {
            NCGThreadPool.Instance.IncremetalThread();
            Bugout.LogThread("[MenuManager]CleanPeriodFiles");
            try
            {
                PelvavelFileSettings.CleanPeriodFiles();
            }
            finally
            {
                NCGThreadPool.Instance.DecrementalThread();
            }
        }

        /// <summary>
        /// Counts definitions carrying the eGrouped bits, except those that carry both the
        /// second-page and third-page bits.
        /// </summary>
        private int getGroupedCnt(List<ButtonDefinition> bdList)
        {
            int result = 0;
            foreach(ButtonDefinition bd in bdList)
            {
                if ((bd.ButtonType & eButtonType.eGrouped) == eButtonType.eGrouped &&
                    ((bd.ButtonType & eButtonType.eSecondPage) != eButtonType.eSecondPage ||
                    (bd.ButtonType & eButtonType.eThirdPage) != eButtonType.eThirdPage) )
                {
                    result++;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true at the first definition whose type carries the eSecondPage bits.
        /// </summary>
        private bool IsNewPageIn(List<ButtonDefinition> bdList)
        {
            bool bResult = false;
            foreach (ButtonDefinition bd in bdList)
            {
                if ((bd.ButtonType & eButtonType.eSecondPage) == eButtonType.eSecondPage)
                {
                    bResult = true;
                    break;                    
                }
            }
            return bResult;
        }

        /// <summary>
        /// The saved states are written only by the polling thread and compared inside its wait
        /// loop.
        /// </summary>
        private bool bSavedCnnState = false;
        private bool bSavedSpindleState = false;
        /// <summary>
        /// Polling thread. The outer loop refreshes the title, the connection indicator and the
        /// buttons. The inner loop then sleeps in one-second steps until the connection, the
        /// spindle match or the saved spindle type changes, or shutdown begins. Any exception ends
        /// the thread after logging.
        /// </summary>
        private void UpdateCnnState()
        {
            try
            {
                NCGThreadPool.Instance.IncremetalThread();
                Bugout.LogThread("[MenuManager]UpdateCnnState");

                MachineManager _MachineManager = Core.MachineManager;                
                bool bIsConnected = false;
                bool bIsSameSpindle = false;

                // Initial snapshot, so the first refresh shows the current state before any change
                // is awaited.
                bSavedCnnState = bIsConnected = _MachineManager.IsConnected();
                bSavedSpindleState = bIsSameSpindle = Core.GlobalManager.SaveSpindleType == _MachineManager.GetMachineSpindle();
                Kinematics.eSpindleType savedSpindleType = Core.GlobalManager.SaveSpindleType;

                DateTime curDate = DateTime.Now.Date;
                // Midnight today plus PelvavelFileSettings.TimeDeletion hours; only hour, minute
                // and second are compared later, so a value of 2 fires at 02:00:00 on any day.
                DateTime timeDeletion = curDate.AddHours(PelvavelFileSettings.TimeDeletion);
                
                while (NCGUtility.ApplicationRunning)
                {
                    UpdateTitleText();
                    m_template.UpdateConnectionStatus(bIsConnected, Core.GlobalManager.SaveSpindleType);
                    m_frmManager.UpdateButtonStatusForCurrentForm();  // don't call this line within UpdateCurrentButtonsLayout() due to the circular problem
                    m_frmManager.UpdateConnectStatus(bIsConnected);
                    UpdateCurrentButtonsLayout();                    

                    // Forms manipulation may just be inserted into here, which send by machine controller from outside NCGage 
                    // So detecting changes of spindle types is not robust!!
                    bSavedCnnState = bIsConnected;     
                    // Refreshed before each wait, so the wait compares against the value seen at
                    // this refresh.
                    savedSpindleType = Core.GlobalManager.SaveSpindleType;
                    bSavedSpindleState = bIsSameSpindle;
                    while (bSavedCnnState == bIsConnected && NCGUtility.ApplicationRunning &&
                          bSavedSpindleState == bIsSameSpindle && Core.GlobalManager.SaveSpindleType == savedSpindleType)
                    {
                        Thread.Sleep(1000);
                        bIsConnected = _MachineManager.IsConnected();
                        bIsSameSpindle = Core.GlobalManager.SaveSpindleType == _MachineManager.GetMachineSpindle();
                        DateTime curTime = DateTime.Now;
                        // A cleanup thread is started only when a poll happens in exactly that
                        // second.
                        if (curTime.Hour.Equals(timeDeletion.Hour) &&
                            curTime.Minute.Equals(timeDeletion.Minute) &&
                            curTime.Second.Equals(timeDeletion.Second))
                        {
                            CreateCleanFilesTask();
                        }
                    }
                }
            }
            catch (Exception newMessage)
            {
                Bugout.CreateException(newMessage);
            }
            finally
            {
                // Runs on normal exit and after an exception, keeping the Quit wait on the pool
                // counter from stalling.
                NCGThreadPool.Instance.DecrementalThread();
            }
        }

        /// <summary>
        /// Builds the title from the product name, the connected or disconnected text and the
        /// current program name; under the BMK_INSPECTION license method, the trial-version text is
        /// added in angle brackets after the product name.
        /// </summary>
        private void UpdateTitleText()
        {
            MachineManager _MachineManager = Core.MachineManager;
            bool bIsConnected = _MachineManager.IsConnected();
            string connectionSts = StringRes.PCD_TITLE_CONNECTION;
            if (!bIsConnected)
            {
                connectionSts = StringRes.PCD_TITLE_DISCONNECTION;
            }
            string curProgramName = ProgramsManager.GetCurrentProgram().Name;
            if (LicenseModel.LicMgrObj != null && LicenseModel.LicMgrObj.LicenseData._LicMethod==LicenseModelLib.LicensingMethod.BMK_INSPECTION)
                m_frame.UpdateTitle(string.Format("{0} <{1}> {2} {3}", NCGUtility.OEMBehavior.ProductName(), StringRes.PCD_TITLE_TRIAL_VERSION, connectionSts, curProgramName));
            else
                m_frame.UpdateTitle(string.Format("{0} {1} {2} ", NCGUtility.OEMBehavior.ProductName(), connectionSts, curProgramName));
        }

        /// <summary>
        /// Key numbers are 1-based: key 3 on page 1 reads slot [1, 2]. An out-of-range current page
        /// is reset to 0 and written back first. Returns null while no grid exists.
        /// </summary>
        private ButtonDefinition GetButtonDefinitionByKeyNumber(int keyNumber)
        {
            this._CurrentPageNumber = TestPageNumber(this._CurrentPageNumber);
            ButtonDefinition buttonDefinition = null;
            if (this.m_buttonArray != null)
            {
                buttonDefinition = this.m_buttonArray[this._CurrentPageNumber, keyNumber - 1];
            }
            return buttonDefinition;
        }

        /// <summary>
        /// Exact type match, not bitwise, on a fresh list from the form manager, so it works
        /// whether or not the button has a grid slot; returns the first match or null.
        /// </summary>
        private ButtonDefinition GetButtonDefinitionByType(eButtonType btnType)
        {
            ButtonDefinition target = null;
            List < ButtonDefinition > bdList = m_frmManager.GetButtonList();
            foreach (ButtonDefinition bd in bdList)
            {
                if (bd.ButtonType == btnType)
                {
                    target = bd;
                    break;
                }
            }
            return target;
        }

        /// <summary>
        /// Null-guarded pass-through; used before every screen event and on resize.
        /// </summary>
        private void DisposeKeyBoard()
        {
            if (m_frmManager != null)
            {
                m_frmManager.DisposeKeyboard();
            }
        }

        private void RestoreOriginalState()
        {
            if (m_frmManager != null)
            {
                m_frmManager.RestoreOriginalState();
            }
        }

        /// <summary>
        /// Dispatches template triggers; the keyboard is disposed first for every kind. Returns
        /// true unless a handler throws, in which case the exception is logged and false is
        /// returned.
        /// </summary>
        private bool ScreenTemplateEvent(ScreenTriggerType triggertype, int keyNumber)
        {
            bool bEventProssed = false;

            try
            {
                DisposeKeyBoard();
                switch (triggertype)
                {
                    case ScreenTriggerType.FunctionClicked:
                        if (this.m_buttonArray != null)
                        {
                            ButtonDefinition buttonDefinition = this.GetButtonDefinitionByKeyNumber(keyNumber);

                            // Empty slots and buttons without a Click handler are ignored.
                            if (buttonDefinition?.Click != null)
                            {
                                this._ButtonTooltip = buttonDefinition.ToolTip;
                                this._FormNavigator = buttonDefinition.ChangeScreen;
                                // The result chooses the refresh: button change resets to page 0
                                // and re-sorts, title change redraws the current page, both does
                                // both, and anything else only updates the left navigator on
                                // Garrolor.
                                eEventType bdls = buttonDefinition.Click();
                                if (bdls == eEventType.eButtonChanged)
                                {
                                    _CurrentPageNumber = 0;
                                    m_frmManager.UpdateButtonStatusForCurrentForm();
                                    UpdateCurrentButtonsLayout(true);
                                }
                                else if (bdls == eEventType.eTitleChanged)
                                {
                                    UpdateTitleText();
                                    m_frmManager.UpdateButtonStatusForCurrentForm();
                                    UpdateCurrentButtonsLayout();
                                }
                                else if (bdls == eEventType.eBoth)
                                {
                                    _CurrentPageNumber = 0;
                                    UpdateTitleText();
                                    m_frmManager.UpdateButtonStatusForCurrentForm();
                                    UpdateCurrentButtonsLayout(true);
                                }
                                else
                                {
                                    if (NCGUtility.OEM == eOEMType.Garrolor)
                                        ChangeLeftButton(buttonDefinition);
                                }
                            }
                        }
                        break;
                    // Wraps backward: with 3 pages, page 0 goes to page 2.
                    case ScreenTriggerType.LeftClicked:
                        if (_CurrentPageNumber > 0)
                            _CurrentPageNumber--;
                        else
                            _CurrentPageNumber = _pgCount - 1;
                        UpdateCurrentButtonsLayout();
                        break;
                    case ScreenTriggerType.RightClicked:
                        // Wraps forward: the last page goes to page 0.
                        if (_CurrentPageNumber >= _pgCount - 1)
                        {
                            _CurrentPageNumber = 0;
                        }
                        else
                        {
                            _CurrentPageNumber++;
                        }
                        UpdateCurrentButtonsLayout();
                        break;
                    case ScreenTriggerType.HelpClicked:
                        // The Help button is found by type; its Click result is not used and
                        // nothing is redrawn.
                        ButtonDefinition bdHelp = GetButtonDefinitionByType(eButtonType.eHelp);
                        if (bdHelp != null)
                        {
                            eEventType bdls = bdHelp.Click();
                        }
                        break;
                    case ScreenTriggerType.ReturnClicked:
                        // Original state is restored before the button is chosen. Without a Return
                        // button, a key press falls back to the left-navigator button.
                        RestoreOriginalState();
                        ButtonDefinition bdq = GetButtonDefinitionByType(eButtonType.eReturn);
                        // A return request from the frame itself (keyNumber -1) on Garrolor sends
                        // the Exit button's click instead of Return.
                        if (keyNumber == -1 && NCGUtility.OEM == eOEMType.Garrolor)       // need to send exit type to main GUI
                        {
                            bdq = GetButtonDefinitionByType(eButtonType.eExit);
                        }
                        else
                        {
                            if (bdq == null)
                            {
                                Bugout.WriteFile(DebugLevels.eEvents, "[Return-Click] Get button type of return is NULL.");
                                bdq = GetButtonDefinitionByType(eButtonType.eLeftNavigator);
                            }
                        }
                        if (bdq != null)
                        {
                            Bugout.WriteFile(DebugLevels.eEvents, "[Return-Click] Get button type of return is {0}", bdq.ButtonID);
                            eEventType bdls = bdq.Click();
                            // Only a button-change result re-sorts and redraws; other results
                            // leave the keys as they are.
                            if (bdls == eEventType.eButtonChanged)
                            {
                                _CurrentPageNumber = 0;
                                m_frmManager.UpdateButtonStatusForCurrentForm();
                                UpdateCurrentButtonsLayout(true);
                            }
                        }
                        break;
                    case ScreenTriggerType.MinimizeClicked:
                        // Acts only when the current form defines a Minimize button;
                        // NotifyFrameFromSubForm still checks ScreenMinimizeAllowed.
                        ButtonDefinition bdMini = GetButtonDefinitionByType(eButtonType.eMinimize);
                        if (bdMini != null)
                        {
                            NotifyFrameFromSubForm(new FormEventArgs(null, EventType.Minimize));
                        }
                        break;
                }
                bEventProssed = true;
            }
            catch (Exception newMessage)
            {
                Bugout.WriteException(newMessage);
                Bugout.CreateException(newMessage);
            }

            return bEventProssed;
        }

        // for left collaboration GUI
        private void EnableLeftNavigator(bool bEnabled)
        {
            // Both receive the same flag; whichever is null is skipped.
            m_frmManager?.EnableNavigation(bEnabled);
            m_template?.EnableLeftNavigator(bEnabled);
        }

        /// <summary>
        /// Sets the left navigator after a click whose result asked for no layout change.
        /// Execute-type and ReadPoint buttons lock it, Stop, Cancel and ApplyChange free it, and
        /// StartMeasure decides by form type. Buttons not named here leave it unchanged.
        /// </summary>
        private void ChangeLeftButton(ButtonDefinition bd)
        {            
            if (bd.ButtonID == eButtonNames.ExecuteAll.ToString() ||
                bd.ButtonID == eButtonNames.ExecuteToEnd.ToString() ||
                bd.ButtonID == eButtonNames.Executeblock.ToString() ||
                bd.ButtonID == eButtonNames.ReadPoint.ToString())
            {
                EnableLeftNavigator(false);
            }
            else if (bd.ButtonID == eButtonNames.Execute.ToString() && bd.ButtonType == eButtonType.eGrouped)
            {
                // A grouped Execute follows the form manager: enabled when it is writing a
                // variable, disabled otherwise.
                if (m_frmManager.IsWriteVariable())
                    EnableLeftNavigator(true);
                else
                    EnableLeftNavigator(false);
            }
            else if (bd.ButtonID == eButtonNames.Stop.ToString() || 
                     bd.ButtonID == eButtonNames.Cancel.ToString() ||
                     bd.ButtonID == eButtonNames.ApplyChange.ToString())
            {
                EnableLeftNavigator(true);
            }
            else if (bd.ButtonID == eButtonNames.RemovePoint.ToString())
            {
                // Re-enabled only once no points remain; otherwise the state is left as it was.
                int cnt = m_frmManager.GetCurrentPoint();
                if (cnt < 1)
                    EnableLeftNavigator(true);
            }
            else if (bd.ButtonID == eButtonNames.StartMeasure.ToString())
            {
                // The CFindCenter test stands apart from the chain below, so that form still goes
                // through the later checks, down to the IsSelectWorkOffset and IsShowCancel
                // branches if no typed branch applies.
                baseCode form = m_frmManager.GetFormType();
                if(form is CFindCenter)
                {
                    EnableLeftNavigator(false);
                }
                if (form is CBaseCalibration)
                {                    
                    // Compares the ChangeScreen text saved at click time with the find-center
                    // confirmation string.
                    if (_FormNavigator == StringRes.PCD_CONFIRM_FIND_CENTER)
                    {
                        EnableLeftNavigator(true);
                    }
                    else
                    {
                        EnableLeftNavigator(false);
                    }
                }
                else if (form is CRotTableCalibration || form is CWristHeadCalibration)
                {
                    // Rotary-table and wrist-head calibration keep the navigator off while Cancel
                    // is available.
                    if (m_frmManager.IsCancelEnabled())
                    {
                        EnableLeftNavigator(false);
                    }
                    else
                    {
                        EnableLeftNavigator(true);
                    }
                }
                else if (form is CalibrationMenu)
                {
                    EnableLeftNavigator(true);
                }
                else if(form is CSetWorkOffsetBase)
                {
                    // Work-offset forms enable it on the confirm screen and otherwise leave it
                    // unchanged.
                    if (_FormNavigator == StringRes.PCD_CONFIRM)
                    {
                        EnableLeftNavigator(true);
                    }
                }
                else if (m_frmManager.IsSelectWorkOffset())
                {
                    EnableLeftNavigator(false);
                }
                else
                {
                    // Otherwise the navigator is enabled when no Cancel is shown.
                    bool bIsShowCancel = m_frmManager.IsShowCancel();
                    if (!bIsShowCancel)
                    {
                        EnableLeftNavigator(true);
                    }
                }                
            }
        }        

        /// <summary>
        /// Has no body; shutdown work is done in the Quit branch of NotifyFrameFromSubForm.
        /// </summary>
        public void Destroy()
        {
        }
    }
}
