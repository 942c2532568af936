/*
 * Provides a child sub-form for building a location-concentricity feature from two selected
 * features, a nominal value and a read-only measured value. It is embedded in a host window rather
 * than shown on its own, with the host handle, position and size coming from Global. Two list
 * controls supply the features. Picking a feature in either list raises
 * frmDoConstructionWorkEvent, except while the form is still loading. Both numeric values pass
 * through globalManager.FormatValue with ConvertType.FromThousand whether they are read or
 * written.
 */
using KeyBoard;
using NCLiteUI.Forms.CustomControl;
using System.Collections.Generic;
using System.Windows.Forms;
using Utilities;
using Utilities.EventArgs;
using static KeyBoard.Flags;

namespace NCLiteUI.Forms.Construction
{
    public partial class Form_LocationConcentricity : Form_ConstructFeature
    {
        #region Initialize Objects

        public Form_LocationConcentricity()
        {
            InitializeComponent();
            // The form must not be top-level, because CreateParams below gives it WS_CHILD and a
            // parent window.
            this.SetTopLevel(false);
            InitialResourceString();
        }

        protected override void InitialResourceString()
        {
            this.gb_parameter.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            this.lbl_con.Text = GlobalResource.StringRes.PCD_MSG_CONCENTRICITY + ":";
            this.label2.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL + ":";
            this.label3.Text = GlobalResource.StringRes.Form_Caption_Measured + ":";
        }

        #region Windows 窗体设计器生成的代码
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Assignment replaces every style bit from base.CreateParams, so only these two
                // styles apply.
                cp.Style = (int)WindowStyles.WS_CHILD + (int)WindowStyles.WS_CLIPSIBLINGS;
                cp.Height = Global.SubFormHeight;
                cp.Width = Global.SubFormWidth;
                cp.X = Global.SubFormLocation.X;
                cp.Y = Global.SubFormLocation.Y;

                // The window is created inside the host's feature area, at the global sub-form
                // location and size.
                cp.Parent = Global.FeatureHandle;
                return cp;
            }
        }
        #endregion
        #endregion Initialize Objects

        #region public properties
        public override System.Drawing.Image getIconImage()
        {
            return Global.LogoImageList.Images["LOCATIONCONCENTRICITY"];
        }

        public double NominalConcentricity
        {
            // The nominal value is read from PCDText, while ActualConcentricity reads the plain
            // Text of tb_actCon.
            get { return globalManager.FormatValue(Global.ConvertToDouble(this.tb_nomCon.PCDText), Utilities.ConvertType.FromThousand); }
            set
            {
                this.textControl(this.tb_nomCon, globalManager.FormatValue(value, false, Utilities.ConvertType.FromThousand));
            }
        }

        public double ActualConcentricity
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(this.tb_actCon.Text), Utilities.ConvertType.FromThousand); }
            set
            {
                this.textControl(this.tb_actCon, globalManager.FormatValue(value, false, Utilities.ConvertType.FromThousand));
            }
        }

        public List<string> FeatureList1
        {
            get { return myControl.leftTextList; }
            set
            {
                // The old entries are cleared before the new list is assigned.
                myControl.leftTextList_Clear();
                myControl.leftTextList = value;
            }
        }
        public List<string> FeatureList2
        {
            // This property is write-only, so only the selected right item can be read back,
            // through SelectedValue2.
            set
            {
                myControl.rightTextList_Clear();
                myControl.rightTextList = value;
            }
        }

        public string SelectedValue1
        {
            get { return myControl.leftSelectedItem; }

            set { myControl.leftSelectedItem = value; }
        }

        public string SelectedValue2
        {
            get { return myControl.rightSelectedItem; }
            set { myControl.rightSelectedItem = value; }
        }

        public string NameForFeatureList1
        {
            set { myControl.leftCaption = value; }
        }

        public string NameForFeatureList2
        {
            set { myControl.rightCaption = value; }
        }
        #endregion public properties

        public override void SetDefaultFocus()
        {
            this.myControl.Focus();
        }

        #region private methods
        private void constructfeaturelistcontrol_FeatureIsSelected(SelectedFeatureArgs args)
        {
            // Selections made while m_bFormLoading is set do not start construction, and nothing
            // happens if no handler is attached.
            if (frmDoConstructionWorkEvent != null && !this.m_bFormLoading)
            {
                frmDoConstructionWorkEvent();
            }
        }
        #endregion
        /// <summary>
        /// 强制构造
        /// </summary>
        public override void ForceConstruct()
        {
            // Asks the list control to invoke its item-selected event, so construction can start
            // without a new user pick.
            this.myControl.ForceInvokeItemSelectedEvent();
        }
        public override void ClearAllInput()
        {
            // This caption uses PCD_PARAMETER, not the Form_Caption_Parameters string set in
            // InitialResourceString.
            this.gb_parameter.Text = GlobalResource.StringRes.PCD_PARAMETER;
            this.removeText(this.tb_actCon);
            // The nominal field is set to 0 through the property setter, so it is formatted like
            // any other value. Feature lists and selections are left as they are.
            this.NominalConcentricity =0;
        }
    }
}
