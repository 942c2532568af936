namespace NCLiteUI.Code.Measure
{
    using System;
    using System.Collections.Generic;
    using Utilities;
    using Utilities.ExternalFile;
    using Utilities.ExternalFile.QuindosGear;
    using NCLiteUI.Forms.Measure.Features;

    /// <summary>
    /// The rows of the 3-D curve grid, built from the path file's features.
    /// </summary>
    public partial class CMeasure_Curve3D
    {
        /// <summary>
        /// One row per path element: its feature, id, kind and position (the axis angles for a
        /// rotation) with the probing direction.
        /// </summary>
        private List<CurvePathObject> ConvertPathData(List<Gear3DPath> paths)
        {
            List<CurvePathObject> rows = new List<CurvePathObject>();
            if (paths == null) return rows;
            foreach (Gear3DPath path in paths)
            {
                foreach (IPathObject obj in path.PathObjects)
                {
                    PathElement el = obj as PathElement;
                    CurvePathObject row = new CurvePathObject { Name = path.FeatureName, Id = obj.ID, Type = obj.PathType };
                    if (el != null && el.XYZ != null)
                    {
                        row.X = globalManager.FormatValue(el.XYZ[0], false);
                        row.Y = globalManager.FormatValue(el.XYZ[1], false);
                        row.Z = globalManager.FormatValue(el.XYZ[2], false);
                    }
                    else if (el != null && el.ABC != null)
                    {
                        row.X = globalManager.FormatAngleValue(el.ABC[0], false);
                        row.Y = globalManager.FormatAngleValue(el.ABC[1], false);
                        row.Z = globalManager.FormatAngleValue(el.ABC[2], false);
                    }
                    if (el != null && el.IJK != null)
                    {
                        row.I = globalManager.FormatValue(el.IJK[0], false, ConvertType.NoConvertLinear);
                        row.J = globalManager.FormatValue(el.IJK[1], false, ConvertType.NoConvertLinear);
                        row.K = globalManager.FormatValue(el.IJK[2], false, ConvertType.NoConvertLinear);
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        /// <summary>
        /// The path rows with each probing point's measured result, in the order the feature's
        /// probing points were measured.
        /// </summary>
        private List<CurvePathObject> ConvertResultData(List<Gear3DPath> paths)
        {
            List<CurvePathObject> rows = ConvertPathData(paths);
            if (paths == null) return rows;
            int rowIndex = 0;
            foreach (Gear3DPath path in paths)
            {
                int measured = 0;
                foreach (IPathObject obj in path.PathObjects)
                {
                    CurvePathObject row = rows[rowIndex++];
                    if (obj.PathType != ePathType.Probe || path.MeasuredPoints == null || measured >= path.MeasuredPoints.Count)
                        continue;
                    GearMeasurePoint point = path.MeasuredPoints[measured++] as GearMeasurePoint;
                    if (point == null) continue;
                    if (point.XYZ != null)
                    {
                        row.MeasuredX = globalManager.FormatValue(point.XYZ[0], false);
                        row.MeasuredY = globalManager.FormatValue(point.XYZ[1], false);
                        row.MeasuredZ = globalManager.FormatValue(point.XYZ[2], false);
                    }
                    if (point.IJK != null)
                    {
                        row.MeasuredI = globalManager.FormatValue(point.IJK[0], false, ConvertType.NoConvertLinear);
                        row.MeasuredJ = globalManager.FormatValue(point.IJK[1], false, ConvertType.NoConvertLinear);
                        row.MeasuredK = globalManager.FormatValue(point.IJK[2], false, ConvertType.NoConvertLinear);
                    }
                }
            }
            return rows;
        }
    }
}
