/*
 * Base form for feature-construction windows. It reports itself as a feature, applies
 * NCStyleVisitor styling when loaded, and gives subclasses a loading flag and an overridable
 * ForceConstruct.
 */
using System;
using SMcMaster;
using System.Windows.Forms;

namespace NCLiteUI.Forms
{
    public partial class Form_ConstructFeature : baseChildForm
    {
        #region 公共变量
        
        protected bool m_bFormLoading = false;    // 标记窗口是否正在加载，加载时不触发两个 XY,XZ 等CheckBox的CheckedChanged事件响应

        internal ancestorForm.Invokingdelegate frmDoConstructionWorkEvent = null;
        #endregion

        #region 公共方法
        public Form_ConstructFeature()
        {
            InitializeComponent();
        }
        
        public override bool IsFeature()
        {
            return true;
        }

        public void EnableFormLoading(bool bLoading)
        {
            m_bFormLoading = bLoading;
        }

        /// <summary>
        /// Does nothing here; subclasses override it.
        /// </summary>
        public virtual void ForceConstruct()
        { 
            
        }


        #endregion

        private void Form_ConstructFeature_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, so the styling is applied only at run time.
            if (!DesignMode)
            {
                NCLiteUI.Schema.NCStyleVisitor visitor = new NCLiteUI.Schema.NCStyleVisitor();
                visitor.Apply(this);
            }
        }
    }
}
