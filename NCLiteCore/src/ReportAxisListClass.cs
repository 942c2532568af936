using System.Collections.Generic;
using Utilities;

namespace NCLiteCore
{
    /// <summary>
    /// Which report items (axes, vectors, form and the other evaluations) a command reports. Each
    /// flag is the isReported choice of the ReportParameters item of the same name.
    /// </summary>
    public class ReportAxisListClass
    {
        public bool ReportX;
        public bool ReportY;
        public bool ReportZ;
        public bool ReportD;
        public bool ReportWIDTH;
        public bool ReportANGLE;
        public bool ReportSTARTANGLE;
        public bool ReportALIGN;
        public bool ReportDISTBETWEEN;
        public bool ReportFORM;
        public bool ReportAngleToX;
        public bool ReportAngleToY;
        public bool ReportAngleToZ;
        public bool ReportPOSITION;
        public bool ReportPARALLELISM;
        public bool ReportPERPENDICULARITY;
        public bool ReportCONCENTRICITY;
        public bool ReportRunoutCenterline;
        public bool ReportCylindricity;
        public bool ReportUpdateWO;
        public bool ReportWriteVariable;
        public bool ReportReadVariable;

        /// <summary>
        /// Clears every flag, so nothing is reported.
        /// </summary>
        public void Reset()
        {
            ReportAxisListClass self = this;
            new ReportAxisListClass().CopyTo(ref self);
        }

        /// <summary>
        /// Copies every flag into target, creating it when it is null.
        /// </summary>
        public void CopyTo(ref ReportAxisListClass target)
        {
            if (target == null)
                target = new ReportAxisListClass();
            target.ReportX = ReportX;
            target.ReportY = ReportY;
            target.ReportZ = ReportZ;
            target.ReportD = ReportD;
            target.ReportWIDTH = ReportWIDTH;
            target.ReportANGLE = ReportANGLE;
            target.ReportSTARTANGLE = ReportSTARTANGLE;
            target.ReportALIGN = ReportALIGN;
            target.ReportDISTBETWEEN = ReportDISTBETWEEN;
            target.ReportFORM = ReportFORM;
            target.ReportAngleToX = ReportAngleToX;
            target.ReportAngleToY = ReportAngleToY;
            target.ReportAngleToZ = ReportAngleToZ;
            target.ReportPOSITION = ReportPOSITION;
            target.ReportPARALLELISM = ReportPARALLELISM;
            target.ReportPERPENDICULARITY = ReportPERPENDICULARITY;
            target.ReportCONCENTRICITY = ReportCONCENTRICITY;
            target.ReportRunoutCenterline = ReportRunoutCenterline;
            target.ReportCylindricity = ReportCylindricity;
            target.ReportUpdateWO = ReportUpdateWO;
            target.ReportWriteVariable = ReportWriteVariable;
            target.ReportReadVariable = ReportReadVariable;
        }

        /// <summary>
        /// The reported items, in the order of ExpressionType.
        /// </summary>
        public List<ExpressionType> getAllReportType()
        {
            List<ExpressionType> types = new List<ExpressionType>();
            if (ReportX) types.Add(ExpressionType.X);
            if (ReportY) types.Add(ExpressionType.Y);
            if (ReportZ) types.Add(ExpressionType.Z);
            if (ReportD) types.Add(ExpressionType.D);
            if (ReportWIDTH) types.Add(ExpressionType.WIDTH);
            if (ReportANGLE) types.Add(ExpressionType.ANGLE);
            if (ReportSTARTANGLE) types.Add(ExpressionType.STARTANGLE);
            if (ReportALIGN) types.Add(ExpressionType.ALIGN);
            if (ReportDISTBETWEEN) types.Add(ExpressionType.DISTBETWEEN);
            if (ReportFORM) types.Add(ExpressionType.FORM);
            if (ReportAngleToX) types.Add(ExpressionType.ANGLETOX);
            if (ReportAngleToY) types.Add(ExpressionType.ANGLETOY);
            if (ReportAngleToZ) types.Add(ExpressionType.ANGLETOZ);
            if (ReportPOSITION) types.Add(ExpressionType.POSITION);
            if (ReportPARALLELISM) types.Add(ExpressionType.Parallelism);
            if (ReportPERPENDICULARITY) types.Add(ExpressionType.Perpendicularity);
            if (ReportCONCENTRICITY) types.Add(ExpressionType.Concentricity);
            if (ReportRunoutCenterline) types.Add(ExpressionType.RunoutCenterline);
            if (ReportCylindricity) types.Add(ExpressionType.Cylindricity);
            if (ReportUpdateWO) types.Add(ExpressionType.UpdateWO);
            if (ReportWriteVariable) types.Add(ExpressionType.WriteVariable);
            if (ReportReadVariable) types.Add(ExpressionType.ReadVariable);
            return types;
        }
    }
}
