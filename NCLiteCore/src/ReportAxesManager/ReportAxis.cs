/*
 * Keeps, for one command type, the list of expression types (axes) that may be reported and a
 * default-report flag for each. A ReportAxisObject is built with its command type, filled through
 * AddAxis, then queried: IsAxisTypeValid asks whether a type is listed, checkAxisDefault reads its
 * flag, and getAllType lists every type. UpdateAxesDefault overwrites the stored flags from a
 * ReportAxisListClass. Lookups scan the list in insertion order and stop at the first match, so if
 * a type is added twice only its first entry answers queries.
 */
using System.Collections;
using System.Collections.Generic;
using Utilities;
using Utility.NC.Metrology;

namespace NCLiteCore.ReportAxesManager
{
   /// <summary>
    /// Report Axis
    /// </summary>
    public class ReportAxis
    {
        /// <summary>
        /// The axis type this entry stands for; lookups compare against it by equality.
        /// </summary>
        internal ExpressionType AxisName = ExpressionType.UNKNOWN;
        /// <summary>
        /// Whether this axis is reported by default; UpdateAxesDefault can overwrite it later.
        /// </summary>
        internal bool setDefault = false;

        /// <summary>
        /// Internal, so entries can only be created inside this assembly; outside callers use the
        /// AddAxis overload that takes a type and a flag.
        /// </summary>
        internal ReportAxis(ExpressionType ax, bool usedefault)
        {
            AxisName = ax;
            setDefault = usedefault;
        }

       
    }


    /// <summary>
    /// Stores what axis is allowed when report measured results 
    /// </summary>
    public class ReportAxisObject
    {
        /// <summary>
        /// Axes that may be reported, each with its default report state
        /// </summary>
        internal List<ReportAxis> axesSettings = new List<ReportAxis>();

        /// <summary>
        /// feature type of this object
        /// </summary>
        internal CommandType featureType = CommandType.UNKNOWN;


        /// <summary>
        /// The command type is fixed here and the axis list starts empty, so every query returns
        /// false until AddAxis is called.
        /// </summary>
        internal ReportAxisObject(CommandType type)
        {
            featureType = type;
        }

        /// <summary>
        /// Adds the given instance itself, with no duplicate check, so later changes to its flag
        /// through UpdateAxesDefault are visible to whoever holds it.
        /// </summary>
        public void AddAxis(ReportAxis axis)
        {
            axesSettings.Add(axis);
        }
        public void AddAxis(ExpressionType ax, bool usedefault)
        {
            ReportAxis ra1 = new ReportAxis(ax,usedefault);
            axesSettings.Add(ra1);
        }
        /// <summary>
        /// Returns the flag of the first entry whose type matches, or false when the list is empty
        /// or the type is absent. A false result therefore cannot tell "not listed" from "listed
        /// but off"; IsAxisTypeValid tells them apart.
        /// </summary>
        public bool checkAxisDefault(ExpressionType expType)
        {
            if (axesSettings.Count>0)
            {
                IEnumerator _enum = axesSettings.GetEnumerator();
                while(_enum.MoveNext())
                {
                    ReportAxis ra = _enum.Current as ReportAxis;
                    if (ra.AxisName == expType)
                    {
                        return ra.setDefault;
                    }
                }
               
            }
            return false;
        }

        /// <summary>
        /// To check what axis type can be used to store the measured value.
        /// </summary>
        public bool IsAxisTypeValid(ExpressionType expType)
        {
            // Same linear scan as checkAxisDefault, but it only reports whether the type appears,
            // ignoring its flag.
            if (axesSettings.Count > 0)
            {
                IEnumerator _enum = axesSettings.GetEnumerator();
                while (_enum.MoveNext())
                {
                    ReportAxis ra = _enum.Current as ReportAxis;
                    if (ra.AxisName == expType)
                    {
                        return true;
                    }
                }

            }
            return false;
        }

        
        /// <summary>
        /// Get all axis types
        /// </summary>
        public List<ExpressionType> getAllType()
        {
            // Builds a new list each call in insertion order; duplicates are kept and an empty
            // settings list gives an empty result.
            List<ExpressionType> alllist = new List<ExpressionType>();
            IEnumerator _enum = axesSettings.GetEnumerator();
            while (_enum.MoveNext())
            {
                ExpressionType exty = (_enum.Current as ReportAxis).AxisName;
                alllist.Add(exty);
            }
            return alllist;
        }

        /// <summary>
        /// Returns false only when reportAxis is null; otherwise it returns true even if no entry
        /// matched. The parameter is passed by ref but never reassigned here.
        /// </summary>
        public bool UpdateAxesDefault(ref ReportAxisListClass reportAxis)
        {
            if (reportAxis != null)
            {
                IEnumerator _enum = axesSettings.GetEnumerator();
                while (_enum.MoveNext())
                {
                    ReportAxis ra = _enum.Current as ReportAxis;
                    // Every entry is visited, duplicates included, and a type not named in the
                    // switch keeps its current flag. Example: entries X(false) and FORM(true) with
                    // ReportX true and ReportFORM false end as X(true) and FORM(false).
                    switch(ra.AxisName)
                    {
                        case ExpressionType.X:
                            ra.setDefault = reportAxis.ReportX;
                            break;
                        case ExpressionType.Y:
                            ra.setDefault = reportAxis.ReportY;
                            break;
                        case ExpressionType.Z:
                            ra.setDefault = reportAxis.ReportZ;
                            break;
                        case ExpressionType.D:
                            ra.setDefault = reportAxis.ReportD;
                            break;
                        case ExpressionType.ANGLE:
                            ra.setDefault = reportAxis.ReportANGLE;
                            break;
                        case ExpressionType.ALIGN:
                            ra.setDefault = reportAxis.ReportALIGN;
                            break;
                        case ExpressionType.DISTBETWEEN:
                            ra.setDefault = reportAxis.ReportDISTBETWEEN;
                            break;
                        case ExpressionType.STARTANGLE:
                            ra.setDefault = reportAxis.ReportSTARTANGLE;
                            break;
                        case ExpressionType.WIDTH:
                            ra.setDefault = reportAxis.ReportWIDTH;
                            break;
                        case ExpressionType.POSITION:
                            ra.setDefault = reportAxis.ReportPOSITION;
                            break;
                        case ExpressionType.FORM:
                            ra.setDefault = reportAxis.ReportFORM;
                            break;
                        case ExpressionType.ANGLETOX:
                            ra.setDefault = reportAxis.ReportAngleToX;
                            break;
                        case ExpressionType.ANGLETOY:
                            ra.setDefault = reportAxis.ReportAngleToY;
                            break;
                        case ExpressionType.ANGLETOZ:
                            ra.setDefault = reportAxis.ReportAngleToZ;
                            break;
                        case ExpressionType.PARALLELISM:
                            ra.setDefault = reportAxis.ReportPARALLELISM;
                            break;
                        case ExpressionType.PERPENDICULARITY:
                            ra.setDefault = reportAxis.ReportPERPENDICULARITY;
                            break;
                        case ExpressionType.CONCENTRICITY:
                            ra.setDefault = reportAxis.ReportCONCENTRICITY;
                            break;
                        case ExpressionType.CYLINDRICITY:
                            ra.setDefault = reportAxis.ReportCylindricity;
                            break;
                        case ExpressionType.RUNOUTCENTERLINE:
                            ra.setDefault = reportAxis.ReportRunoutCenterline;
                            break;
                        case ExpressionType.WRITEVAR:
                            ra.setDefault = reportAxis.ReportWriteVariable;
                            break;
                        case ExpressionType.READVAR:
                            ra.setDefault = reportAxis.ReportReadVariable;
                            break;
                    }
                }
                return true;
            }
            return false;
        }

      

    }
}
