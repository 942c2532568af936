/*
 * Declares an empty view model that has only a parameterless constructor.
 */
namespace UserControlLibrary.ViewModel
{
    public class ProgramTreeViewModel
    {
        public ProgramTreeViewModel()
        {
        }
    }
}
