using CtrlrInterface;
using Utilities;

using NCLiteCore.ExecuteManager;
using NCLiteCore.ReportAxesManager;
using NCLiteCore.MathRoutines;
using GlobalResource;

namespace NCLiteCore.Commands.ConstructedFeature
{
    /// <summary>
    /// A base object for supporting the command that uses feature operation.
    /// </summary>
    public abstract class ConstructCommandFeature : ConstructCommand
    {


        /// <summary>
        /// The execute manager is supplied by the caller at construction and shared with it.
        /// </summary>
        protected ExecuteManagerClass m_executeManager = null;
        protected bool m_setG68Completed = false;

        protected ExecuteList m_executeList = new ExecuteList(0);

        /// <summary>
        /// Initializes a new instance of the <see cref="ConstructCommandFeature"/> class.
        /// </summary>
        /// <param name="executeManager">The execute manage.</param>
        /// <param name="commandID">The command was assigned.</param>
        /// <param name="tip">The probe tip definition.</param>
        public ConstructCommandFeature(ref ExecuteManagerClass executeManager, int commandID, TipObject tip)
            : base(commandID, tip)
        {
            m_executeManager = executeManager;

        }




    }
}
