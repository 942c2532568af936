/*
 * Puts a password prompt in front of a target page and only opens that page once the entered text
 * matches globalManager.PwdString. The prompt form is shown first, and TriggerUI keeps Apply
 * disabled while the input is empty. On a match the prompt is closed, the target is shown and
 * marked with IsVerifiedPWD, and the target's gPWDEventType is returned. If a feature frame was
 * given and the target is a baseFeature, the frame recreates the target in create mode instead of
 * showing the existing instance. Return closes the prompt and hands control to the feature frame
 * when there is one.
 */
namespace NCLiteUI.Code.Message
{    
    using ImageResource;
    using GlobalResource;
    using NCLiteUI.Code.Measure;

    public class PwdProtected : baseCode
    {
        /// <summary>
        /// Page that was active when the prompt opened; it becomes the parent of the target page.
        /// </summary>
        private baseCode m_parentPage;
        /// <summary>
        /// Page opened after a correct password; GotoTargetForm may replace it with the instance
        /// the feature frame creates.
        /// </summary>
        private baseCode m_targetPage;
       
        private NCLiteUI.Forms.Message.Msg_RequirePwd m_frm = new NCLiteUI.Forms.Message.Msg_RequirePwd();
        /// <summary>
        /// Optional frame; when it is null, the target is shown directly and Return notifies the
        /// page that CloseAndReturn yields.
        /// </summary>
        private CFeature m_featFrame = null;
        
        public PwdProtected()
        {

        }

        public PwdProtected(baseCode currentPg, baseCode targetPg)
        {
            m_parentPage = currentPg;
            m_targetPage = targetPg;
        }

        public PwdProtected(CFeature featFrame, baseCode currentPg, baseCode targetPg)
        {
            m_parentPage = currentPg;
            m_targetPage = targetPg;
            m_featFrame = featFrame;
        }

        public override void ShowForm(baseCode pParent)
        {
            base.ShowForm(pParent);

            m_frm.Show();

            // The form calls this delegate so the button states can be checked again; TriggerUI
            // then runs once here so that Apply starts disabled on an empty field.
            m_frm.enterpwdTrigger = new ancestorForm.Invokingdelegate(TriggerEnterPwd);
            TriggerUI();
        }

        void TriggerEnterPwd()
        {
            TriggerUI();
        }

        protected override void InitializeIcons()
        {
            SetupFormIcons(new ButtonDefinition[] 
            {
                new ButtonDefinition(eButtonNames.ApplyChange.ToString()   , IconResource.Setup_applyChanges_96 , eButtonType.eCommon | eButtonType.eReturn, StringRes.PCD_APPLY_CHANGES, ApplyChange_Click),
                new ButtonDefinition(eButtonNames.Help.ToString()          , IconResource.HELP      ,  eButtonType.eHelp,                                     string.Empty           , ViewHelp_Click),
                new ButtonDefinition(eButtonNames.Return.ToString()        , IconResource.Return_96  , eButtonType.eReturn,                                   StringRes.PCD_RETURN_WITHOUT_SAVING,  Return_Click)
            });

            CustomizeIcons();
        }

        private eEventType GotoTargetForm()
        {
            // The prompt is closed before the target opens, so the prompt form is not left open
            // behind the target.
            Destroy();

            baseFeature feature = m_targetPage as baseFeature;
            eEventType action = eEventType.eNone;
            
            if (m_featFrame != null && feature != null)
            {
                // The frame builds a fresh feature of the same command type, and IsVerifiedPWD and
                // the event type are then read from that new instance.
                m_targetPage = m_featFrame.ShowFeature(m_parentPage, feature.FormCommandType, FormStatus.eCreate, null);
                m_targetPage.IsVerifiedPWD = true;
                action = m_targetPage.gPWDEventType;
                OpenNewFormNotify(m_featFrame);
            }
            else
            {
                m_targetPage.ShowForm(m_parentPage);
                m_targetPage.IsVerifiedPWD = true;
                OpenNewFormNotify(m_targetPage);
            }
            action = m_targetPage.gPWDEventType;
            
            return action;
        }

        private eEventType ApplyChange_Click()
        {
            eEventType notify = eEventType.eNone;

            // When CompareTo returns a non-zero value, only the status text changes and eNone is
            // returned, so the prompt stays open for another try.
            if (globalManager.PwdString.CompareTo(m_frm.EnterPwd) == 0)
                notify = GotoTargetForm();
            else
                m_frm.SetStatusText(StringRes.MSG_PWD_INCORRECT);
            
            return notify;
        }

        private eEventType ViewHelp_Click()
        {
            ShowHelp(); 
            return eEventType.eNone;
        }

        protected override eEventType Return_Click()
        {
            // The prompt is closed first, and the feature frame, if present, replaces the page
            // that CloseAndReturn gives back as the page to notify.
            baseCode reachObj = CloseAndReturn(this);
            if (m_featFrame != null)
                reachObj = m_featFrame;

            OpenNewFormNotify(reachObj);
          
            return eEventType.eNone;
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        public override void Destroy()
        {
            if (m_frm != null)
            {
                m_frm.Close();
            }
        }

        protected override void TriggerUI()
        {
            // Apply is usable only while some password text is entered; Help and Return are always
            // enabled.
            searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = !string.IsNullOrEmpty(m_frm.EnterPwd);         

            searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;
            EnableButton(eButtonNames.Return.ToString(), true);
            RefreshButtonLayout(false);
        }
    }
}
