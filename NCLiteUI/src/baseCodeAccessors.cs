using NCLiteCore;

namespace NCLiteUI
{
    /// <summary>
    /// baseCode's members in the form the screens read them: a property beside baseCode's
    /// get_ProgramsManager(), which stays. It stands in this base class because C# reserves the
    /// name get_ProgramsManager for a property ProgramsManager of the same class.
    /// </summary>
    public class baseCodeAccessors
    {
        public ProgramsManager ProgramsManager
        {
            get { return ((baseCode)this).get_ProgramsManager(); }
        }
    }
}
