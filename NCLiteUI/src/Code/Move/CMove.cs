/*
 * Shows the Move menu, whose buttons each open a move-type feature editor. The buttons are
 * registered once in InitializeIcons. Their enabled state is then recomputed from licensing and
 * machine setup every time InitControlStates runs. Clicking a feature button reuses one CFeature,
 * passes it the matching command type and the current editing status, tears this menu down and
 * hands control to the feature form.
 */
using System.Windows.Forms;
using GlobalResource;
using ImageResource;
using Utility.NC.Metrology;
using LicenseModelLib;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteUI.Code.Measure;

namespace NCLiteUI.Code.Move
{
    public class CMove : CDefault
    {
        /// <summary>
        /// Holds the most recent result of CFeature.ShowFeature; it is overwritten on each feature
        /// button click.
        /// </summary>
        private baseFeature m_Move = null;
        /// <summary>
        /// Created on the first feature click and reused afterwards, so repeated clicks go through
        /// the same CFeature instance.
        /// </summary>
        private CFeature m_feature = null;

        public enum eMoveButtons : int
        {
            MovePoint = 0,
            CylinderClearancePlane,
            ClearancePlane,
            Help,
            Return
        }

        public CMove()
        {
            m_helpContent = "start.htm#Inserting_Move_Commands";
        }

        protected override void InitializeIcons()
        {

            ButtonDefinition btn = null;
            SetupFormIcons(new ButtonDefinition[]{
                new ButtonDefinition(eMoveButtons.MovePoint.ToString(), IconResource.Move_movePoint_96, eButtonType.eCommon,StringRes.PCD_TITLE_MOVE_POINT, MovePoint_Click), 
                new ButtonDefinition(eMoveButtons.ClearancePlane.ToString(),IconResource.Move_clearancePlane_96, eButtonType.eCommon,StringRes.PCD_CLEARANCE_PLANE, ClearancePlane_Click),  
                btn,
                new ButtonDefinition(eMoveButtons.Help.ToString(), IconResource.HELP, eButtonType.eHelp, string.Empty, ViewHelp_Click),
                new ButtonDefinition(eMoveButtons.Return.ToString(),IconResource.Return_96, eButtonType.eReturn, StringRes.PCD_RETURN, Return_Click)});

            CustomizeIcons();
        }

        public override void ShowForm(baseCode parent)
        {
            // Builds a new form when none exists or when the old one's window handle is gone,
            // since a closed form cannot be shown again.
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                m_frm = new Form_Default();
            }
            m_frm.Show();
            base.ShowForm(parent);
        }
        private eEventType MovePoint_Click()
        {
            if (m_feature == null)
            {
                m_feature = new CFeature();
            }

            m_Move = m_feature.ShowFeature(this, CommandType.eEdgeFinderMovePoint, EditingStatus);

            // The menu destroys itself before the framework is told to open the feature form, so
            // only the feature screen stays active.
            Destroy();
            OpenNewFormNotify(m_feature);
            return eEventType.eNone;
        }
        private eEventType ClearancePlane_Click()
        {
            if (m_feature == null)
            {
                m_feature = new CFeature();
            }
            m_Move = m_feature.ShowFeature(this, CommandType.eClearancePlane, EditingStatus);

            Destroy();
            OpenNewFormNotify(m_feature);
            return eEventType.eNone;
        }
        private eEventType CylinderClearancePlane_Click()
        {
            if (m_feature == null)
            {
                m_feature = new CFeature();
            }
            m_Move = m_feature.ShowFeature(this, CommandType.eCylinderClearancePlane, EditingStatus);

            Destroy();
            OpenNewFormNotify(m_feature);
            return eEventType.eNone;
        }

        private eEventType ViewHelp_Click()
        {
            ShowHelp();
            return eEventType.eNone;
        }
        protected override eEventType Return_Click()
        {
            baseCode pForm = CloseAndReturn(this);
            OpenNewFormNotify(pForm);
            // Unlike the feature clicks, this returns eButtonChanged because the parent screen's
            // buttons replace this menu's.
            return eEventType.eButtonChanged;
        }

        private void TriggerScreenUI()
        {
            MachineManager mMgr = Core.MachineManager;
            NCLiteCore.Program program = ProgramsManager.GetCurrentProgram();

            // Every button is disabled first, so a button is enabled only when a rule below
            // explicitly allows it.
            SetAllButtonsEnabled(false);
            if (LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eFuncGeneralFeatures))
            {
                searchButtonBy(eMoveButtons.MovePoint.ToString()).Enabled = true;
            }
            if (LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eFuncClearancePlane))
            {
                // On a machine with three or fewer axes the clearance plane is always offered;
                // above three axes the current program must also have rotary axes.
                if (!mMgr.IsAxesMoreThan3Machine || (mMgr.IsAxesMoreThan3Machine && program.HasRotaryAxes))
                    searchButtonBy(eMoveButtons.ClearancePlane.ToString()).Enabled = true;
            }

            searchButtonBy(eMoveButtons.Help.ToString()).Enabled = true;
            EnableButton(eMoveButtons.Return.ToString(), true);

            CommandMoveRotaryAxes rtDef = ProgramsManager.GetCurrentProgram().getLastRTAxesDef();
            // The lookup is checked for null first because a button may not be registered under
            // that name; it is enabled only after a rotary-axis definition exists in the current
            // program.
            if (rtDef != null && searchButtonBy(eMoveButtons.CylinderClearancePlane.ToString()) != null)
            {
                searchButtonBy(eMoveButtons.CylinderClearancePlane.ToString()).Enabled = true;
            }
        }

        public override void InitControlStates()
        {
            TriggerScreenUI();
        }
    }
}
