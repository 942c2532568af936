/*
 * Holds a command type, defaulting to ELSECOMMAND, and a CurrentID starting at 1.
 */
using Utility.NC.Metrology;

namespace Utilities
{
    public class CommandTypeMgr
    {
        public CommandType type = CommandType.ELSECOMMAND;

        public int CurrentID = 1;

        public CommandTypeMgr()
        {
        }
    }
}
