/*
 * Holds one function's settings: its function type, license pack, command type and category. The
 * three-argument constructor always sets the category to eBasic3Axis, while the four-argument one
 * takes the category from the caller.
 */
using Utility.NC.Metrology;

namespace LicenseModelLib
{
    public class FunctionSetup
    {
        public eNCGFunctions FunctionType;
        public LicensePack Level;
        public CommandType CmdType;
        public eFunctionCategory CategoryType;

        public FunctionSetup(eNCGFunctions type, LicensePack lic, CommandType ctype) 
        {
            FunctionType = type;
            Level = lic;
            CmdType = ctype;

            CategoryType = eFunctionCategory.eBasic3Axis; // set a default value
        }

        public FunctionSetup(eNCGFunctions type, LicensePack lic, CommandType ctype, eFunctionCategory categoryType)
        {
            FunctionType = type;
            Level = lic;
            CmdType = ctype;
            CategoryType = categoryType;
        }
    }
}
