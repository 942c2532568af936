/*
 * Extension method that maps an expression type to the kind of unit conversion its values need.
 * None maps to NoUnits, and I, J, K and the angle types map to Angle. Every other type falls
 * through to the default SizePos.
 */
using Garrolor.Software.NCGage.HelperLib;
namespace Utilities
{
    public static class UnitConvertUtility
    {
        public static ConvertType GetConvertType(this ExpressionType dimensionType)
        {
            ConvertType ret = ConvertType.SizePos;
            switch (dimensionType)
            {
                case ExpressionType.None:
                    ret = ConvertType.NoUnits;
                    break;
                case ExpressionType.I:
                case ExpressionType.J:
                case ExpressionType.K:
                case ExpressionType.ANGLE:
                case ExpressionType.STARTANGLE:
                case ExpressionType.ANGLETOX:
                case ExpressionType.ANGLETOY:
                case ExpressionType.ANGLETOZ:
                    ret = ConvertType.Angle;
                    break;
                default:
                    break;
            }
            return ret;
        }
    }
}
