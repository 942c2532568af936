/*
 * Turns evaluated measurement results into report lines, in two forms. One form is fixed-width
 * text (LineInfo, built by the Add_ and List_Add_ methods). The other is a list of segmented
 * ReportLine entries (built by the Create methods). analysisFormat reads an XML report format and
 * returns which expression types become rows and which columns appear, in order. For each row,
 * Add_field or CreateAxis takes an EvaluationStruct from ReportParameters and rounds a copy of it
 * through UnitConvertIfInch, which recomputes deviation and out-of-tolerance via getEvaluation and
 * calculateOutofTol. It then emits the columns in title order, followed by a tolerance graphic.
 * All formatting and unit choices come from the shared Core.GlobalManager. The class also holds
 * reflection, statistic rounding, inch conversion and axis-name lookup helpers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Xml;
using System.Xml.Linq; 
using System.Globalization;
using System.Runtime.ExceptionServices;

using Utilities;
using Utility.NC.Metrology;
using Kinematics;
using GlobalResource;
using HelperLib;
using HelperLib.Constant;
using Garrolor.Software.NCGage.HelperLib;

using NCLiteCore.Commands;

namespace NCLiteCore
{
    /// <summary>
    /// Has no instance fields, and every member except getSmallestIndex is static, so callers use
    /// it without creating an instance.
    /// </summary>
    public class GlobalUtility
    {
        #region Instance Variable & Properties
        /// <summary>
        /// Public, static and writable, so a change made anywhere is seen by every later reader of
        /// this field.
        /// </summary>
        public static string ReservedProgramName = ConstantDef.PCD_DEFAULT_PROGRAM_NAME;
        // Two angles or lengths closer than this count as the same value.
        public const double FLOAT_MIN = 1.0e-6;
        // A counter value that holds no coordinate, as a not-given axis value is -1e20.
        public const double NO_COORD_NUM = -1e20;
        #endregion

        #region Report utility
        /// <summary>
        /// Builds one fixed-width text row for expType. It fetches that value's EvaluationStruct
        /// from the reporter, rounds a copy through UnitConvertIfInch and hands it to Add_Line with
        /// the row label. Width is the base column width that Add_Line scales per column. Each
        /// ExpressionType handled here must also be handled in CreateAxis and mapped in
        /// analysisFormat, or that row type cannot be reported in both forms.
        /// </summary>
        public static LineInfo Add_field(ExpressionType expType, ReportTitle[] title, ReportParameters reporter, int Width)
        {
            LineInfo lineinfo;
            // Position-like values use ConvertType.Position, the direction components I, J and K
            // use ConvertType.Other, and the angle rows use ConvertType.Angle. The same
            // ConvertType is passed to both the conversion and Add_Line.
            switch (expType)
            {
                case ExpressionType.X:
                    EvaluationStruct x = reporter.getX();
                    UnitConvertIfInch(ref x, ConvertType.Position);
                    lineinfo = Add_Line("X", title, x, Width, ConvertType.Position);
                    break;
                case ExpressionType.Y:
                    EvaluationStruct y = reporter.getY();
                    UnitConvertIfInch(ref y, ConvertType.Position);
                    lineinfo = Add_Line("Y", title, y, Width, ConvertType.Position);
                    break;
                case ExpressionType.Z:
                    EvaluationStruct z = reporter.getZ();
                    UnitConvertIfInch(ref z, ConvertType.Position);
                    lineinfo = Add_Line("Z", title, z, Width, ConvertType.Position);
                    break;
                case ExpressionType.D:
                    EvaluationStruct d = reporter.getD();
                    UnitConvertIfInch(ref d, ConvertType.Position);
                    lineinfo = Add_Line(StringRes.PCD_REPORT_D, title, d, Width, ConvertType.Position);
                    break;
                // I, J and K are converted as ConvertType.Other rather than Position, so whatever
                // unit handling FormatValue applies to positions is not applied to them.
                case ExpressionType.I:
                    EvaluationStruct i = reporter.getI();
                    UnitConvertIfInch(ref i, ConvertType.Other);
                    lineinfo = Add_Line(StringRes.PCD_REPORT_I, title, i, Width, ConvertType.Other);
                    break;
                case ExpressionType.J:
                    EvaluationStruct j = reporter.getJ();
                    UnitConvertIfInch(ref j, ConvertType.Other);
                    lineinfo = Add_Line(StringRes.PCD_REPORT_J, title, j, Width, ConvertType.Other);
                    break;
                case ExpressionType.K:
                    EvaluationStruct k = reporter.getK();
                    UnitConvertIfInch(ref k, ConvertType.Other);
                    lineinfo = Add_Line(StringRes.PCD_REPORT_K, title, k, Width, ConvertType.Other);
                    break;
                case ExpressionType.WIDTH:
                    EvaluationStruct width = reporter.getWidth();
                    UnitConvertIfInch(ref width, ConvertType.Position);
                    lineinfo = Add_Line(StringRes.PCD_WIDTH, title, width, Width, ConvertType.Position);
                    break;
                case ExpressionType.ANGLE:
                    EvaluationStruct angle = reporter.getAngle();
                    UnitConvertIfInch(ref angle, ConvertType.Angle);
                    lineinfo = Add_Line(StringRes.PCD_ANGLE, title, angle, Width, ConvertType.Angle);
                    break;
                case ExpressionType.STARTANGLE:
                    EvaluationStruct starAngle = reporter.getStartAngle();
                    UnitConvertIfInch(ref starAngle, ConvertType.Angle);
                    lineinfo = Add_Line(StringRes.PCD_START_ANGLE, title, starAngle, Width, ConvertType.Angle);
                    break;
                case ExpressionType.ALIGN:
                    EvaluationStruct align = reporter.getAlign();
                    UnitConvertIfInch(ref align, ConvertType.Angle);
                    lineinfo = Add_Line(StringRes.PCD_REPORT_ALIGN, title, align, Width, ConvertType.Angle);
                    break;
                case ExpressionType.DISTBETWEEN:
                    EvaluationStruct distanceBetween = reporter.getDistanceBetween();
                    UnitConvertIfInch(ref distanceBetween, ConvertType.Position);
                    // The default label is used unless the evaluation is the distance subtype,
                    // which carries its own distance kind.
                    string name = StringRes.PCD_NAME_DISTANCE;
                    if (distanceBetween is DistanceEvaluationStruct)
                    {
                        TypeOfDistance distanceType = (distanceBetween as DistanceEvaluationStruct).DistanceType;
                        // The label becomes the distance kind's text between vertical bars; for a
                        // kind whose text is "XY" the label reads |XY|. TypeOfDistanceToString
                        // must hold every kind, or the dictionary lookup throws
                        // KeyNotFoundException.
                        name = String.Format("|{0}|", GlobalEnumToString.TypeOfDistanceToString[distanceType]);
                    }
                    lineinfo = Add_Line(name, title, distanceBetween, Width, ConvertType.Position);
                    break;

                case ExpressionType.RunoutCenterline:
                    EvaluationStruct runoutCenterline = reporter.getRunoutCenterline();
                    UnitConvertIfInch(ref runoutCenterline, ConvertType.Position);
                    lineinfo = Add_Line(StringRes.PCD_MSG_RUNOUTCENTERLINE, title, runoutCenterline, Width, ConvertType.Position);
                    break;
                case ExpressionType.WriteVariable:
                    EvaluationStruct writeVariable = reporter.getWriteVariable();
                    UnitConvertIfInch(ref writeVariable, ConvertType.Position);
                    lineinfo = Add_Line(StringRes.PCD_NAME_WRITE_VAR, title, writeVariable, Width, ConvertType.Position);
                    break;
                case ExpressionType.ReadVariable:
                    EvaluationStruct readVariable = reporter.getReadVariable();
                    UnitConvertIfInch(ref readVariable, ConvertType.Position);
                    lineinfo = Add_Line(StringRes.PCD_NAME_READ_VAR, title, readVariable, Width, ConvertType.Position);
                    break;
                case ExpressionType.POSITION:
                    EvaluationStruct position = reporter.getPosition();
                    UnitConvertIfInch(ref position, ConvertType.Position);
                    lineinfo = Add_Line(StringRes.PCD_POSITIONAL_TOLERANCE, title, position, Width, ConvertType.Position);
                    break;
                case ExpressionType.FORM:
                    EvaluationStruct form = reporter.getForm();
                    UnitConvertIfInch(ref form, ConvertType.Position);
                    // The FORM row is labelled from the reporter's FormErrorName instead of a
                    // fixed resource string, so the label follows whichever form error the
                    // reporter holds.
                    lineinfo = Add_Line(reporter.FormErrorName, title, form, Width, ConvertType.Position);
                    break;

                case ExpressionType.PARALLELISM:
                    EvaluationStruct parallelism = reporter.getParallelism();
                    UnitConvertIfInch(ref parallelism, ConvertType.Position);
                    lineinfo = Add_Line(StringRes.PCD_MSG_PARALLELISM, title, parallelism, Width, ConvertType.Position);
                    break;
                case ExpressionType.PERPENDICULARITY:
                    EvaluationStruct perpendicularity = reporter.getPerpendicularity();
                    UnitConvertIfInch(ref perpendicularity, ConvertType.Position);
                    lineinfo = Add_Line(StringRes.PCD_MSG_PERPENDICULARITY, title, perpendicularity, Width, ConvertType.Position);
                    break;
                case ExpressionType.CONCENTRICITY:
                    EvaluationStruct concentricity = reporter.getConcentricity();
                    UnitConvertIfInch(ref concentricity, ConvertType.Position);
                    lineinfo = Add_Line(StringRes.PCD_MSG_CONCENTRICITY, title, concentricity, Width, ConvertType.Position);
                    break;
                case ExpressionType.Cylindricity:
                    EvaluationStruct cylindricity = reporter.getCylindricity();
                    UnitConvertIfInch(ref cylindricity, ConvertType.Position);
                    lineinfo = Add_Line(StringRes.FORM_Cylindricity, title, cylindricity, Width, ConvertType.Position);
                    break;

                case ExpressionType.ANGLETOX:
                    EvaluationStruct angleToX = reporter.getAngleToX();
                    UnitConvertIfInch(ref angleToX, ConvertType.Angle);
                    lineinfo = Add_Line(StringRes.PCD_ANGLE_TO_X, title, angleToX, Width, ConvertType.Angle);
                    break;
                case ExpressionType.ANGLETOY:
                    EvaluationStruct angleToY = reporter.getAngleToY();
                    UnitConvertIfInch(ref angleToY, ConvertType.Angle);
                    lineinfo = Add_Line(StringRes.PCD_ANGLE_TO_Y, title, angleToY, Width, ConvertType.Angle);
                    break;
                case ExpressionType.ANGLETOZ:
                    EvaluationStruct angleToZ = reporter.getAngleToZ();
                    UnitConvertIfInch(ref angleToZ, ConvertType.Angle);
                    lineinfo = Add_Line(StringRes.PCD_ANGLE_TO_Z, title, angleToZ, Width, ConvertType.Angle);
                    break;

                default:
                    // Any ExpressionType without a case here stops the whole report with this
                    // exception, which includes the type's name.
                    throw new Exception("Not found in ExpressionType in Add_field(...)!" + expType.ToString());
            }
            return lineinfo;

        }

        /// <summary>
        /// Returns four header lines: the program name, the comment, an empty spacer line and the
        /// unit, all at colour level 0. LineInfo is a value type here, since the array elements'
        /// fields are written without creating them first.
        /// </summary>
        public static LineInfo[] Add_Program(string partName, string comment, string unit)
        {
            LineInfo[] lineInfo = new LineInfo[4];
            // Keeps only the text after the last backslash and uppercases it; "parts\shaft.nc"
            // gives "SHAFT.NC". A name with no backslash is kept whole, and a null name throws.
            string[] nameSplit = partName.Split('\\');
            partName = nameSplit[nameSplit.Length - 1].ToUpper();
            lineInfo[0].LineText = string.Format(GlobalResource.StringRes.PCD_REPORT_PRG_NAME, partName);
            lineInfo[0].clrLevel = 0;
            lineInfo[1].LineText = string.Format(GlobalResource.StringRes.PCD_REPORT_COMMENT_INFO, comment);
            lineInfo[1].clrLevel = 0;
            lineInfo[2].clrLevel = 0;
            lineInfo[2].LineText = string.Empty;
            lineInfo[3].LineText = string.Format(GlobalResource.StringRes.PCD_REPORT_UNIT_INFO, unit);
            lineInfo[3].clrLevel = 0;
            return lineInfo;
        }

        /// <summary>
        /// Concatenates one fixed-width column per entry of title, in the given order, then a final
        /// column with the tolerance graphic. Values are expected to be converted already by the
        /// caller (Add_field does this through UnitConvertIfInch), so here they are only formatted
        /// as strings.
        /// </summary>
        public static LineInfo Add_Line(string Axis, ReportTitle[] title, EvaluationStruct value, int width, ConvertType convType)
        {
            string LineText = string.Empty;
            string tmpString = string.Empty;
            LineInfo lineInfo;
            // The colour level stays 0 unless an OutOfTol column is present and nonzero, so a
            // title list without OutOfTol never marks a row.
            lineInfo.clrLevel = 0;
            for (int i = 0; i < title.Length; i++)
            {
                switch (title[i])
                {
                    case ReportTitle.Axis:
                        // Widths use integer arithmetic: with width 10, the Axis column is 15
                        // wide, the Nominal, Measured, Deviation and OutOfTol columns are 12 wide
                        // (50 / 4), and the tolerance columns are 10. Add_Header uses the same
                        // factors, so headers and data line up.
                        tmpString = makeColumnString(Axis, width * 3 / 2, 0, false);
                        break;
                    case ReportTitle.Nominal:
                        tmpString = makeColumnString(Core.GlobalManager.FormatValue(value.m_nominal, false, ConvertType.StringOutput), width * 5 / 4, 0, false);
                        break;
                    case ReportTitle.Measured:
                        tmpString = makeColumnString(Core.GlobalManager.FormatValue(value.m_measured, false, ConvertType.StringOutput), width * 5 / 4, 0, false);
                        break;
                    case ReportTitle.PlusTol:
                        tmpString = makeColumnString(Core.GlobalManager.FormatValue(value.m_plusTol, false, ConvertType.StringOutput), width, 0, false);
                        break;
                    case ReportTitle.MinusTol:
                        tmpString = makeColumnString(Core.GlobalManager.FormatValue(value.m_minusTol, false, ConvertType.StringOutput), width, 0, false);
                        break;
                    case ReportTitle.Deviation:
                        tmpString = makeColumnString(Core.GlobalManager.FormatValue(value.m_deviation, false, ConvertType.StringOutput), width * 5 / 4, 0, false);
                        break;
                    case ReportTitle.OutOfTol:
                        // Any nonzero out-of-tolerance value, positive or negative, sets level 1;
                        // an in-tolerance row resets it to 0.
                        if (value.m_outoftol != 0) lineInfo.clrLevel = 1;
                        else lineInfo.clrLevel = 0;
                        tmpString = makeColumnString(Core.GlobalManager.FormatValue(value.m_outoftol, false, ConvertType.StringOutput), width * 5 / 4, 0, false);
                        break;
                }
                LineText += tmpString;
            }

            // The graphic is built from deviation and both tolerances and is padded to the base
            // width as the last column, whatever the title list holds.
            tmpString = ToleranceDrawingUtility.DrawGraphic(value.m_deviation, value.m_plusTol, value.m_minusTol);

            LineText += makeColumnString(tmpString, width, 0, false);
            lineInfo.LineText = LineText;

            return lineInfo;
        }

        /// <summary>
        /// Header for the work-offset update table: an empty leading column, then axis, feature,
        /// value and offset. Every column is width * 5 / 3 wide; width 12 gives 20-character
        /// columns. UpdateWOList_Add_Line uses the same layout.
        /// </summary>
        public static LineInfo UpdateWOList_Add_Header(int width)
        {
            string LineText = string.Empty;
            LineInfo lineInfo;

            int newWidth = width * 5 / 3;

            LineText += makeColumnString(string.Empty, newWidth, 0, false);
            LineText += makeColumnString(GlobalResource.StringRes.PCD_AXIS, newWidth, 0, false);
            LineText += makeColumnString(GlobalResource.StringRes.PCD_FEATURE, newWidth, 0, false);
            LineText += makeColumnString(GlobalResource.StringRes.PCD_VALUE, newWidth, 0, false);
            LineText += makeColumnString(GlobalResource.StringRes.PCD_NODE_OFFSET, newWidth, 0, false);

            lineInfo.LineText = LineText;
            lineInfo.clrLevel = 0;

            return lineInfo;
        }

        /// <summary>
        /// Header for the per-point runout table: an empty leading column, then point number,
        /// angle, nominal, measured and deviation. Each column is width * 5 / 3 wide, matching
        /// RunoutDeviationList_Add_Line.
        /// </summary>
        public static LineInfo RunoutDeviationList_Add_Header(int width)
        {
            string LineText = string.Empty;
            LineInfo lineInfo;

            int newWidth = width * 5 / 3;

            LineText += makeColumnString(string.Empty, newWidth, 0, false);
            LineText += makeColumnString(GlobalResource.StringRes.PCD_POINT_NUMBER, newWidth, 0, false);
            LineText += makeColumnString(GlobalResource.StringRes.PCD_ANGLE, newWidth, 0, false);
            LineText += makeColumnString(GlobalResource.StringRes.TOL_NOMINAL, newWidth, 0, false);
            LineText += makeColumnString(GlobalResource.StringRes.TOL_MEASURED, newWidth, 0, false);
            LineText += makeColumnString(GlobalResource.StringRes.TOL_DEVIATION, newWidth, 0, false);

            lineInfo.LineText = LineText;
            lineInfo.clrLevel = 0;

            return lineInfo;
        }

        /// <summary>
        /// One runout table row in the layout of RunoutDeviationList_Add_Header. Unlike
        /// CreateRunoutLineInfo, it formats the raw values directly, without the rounding copy.
        /// </summary>
        public static LineInfo RunoutDeviationList_Add_Line(RunoutInfo runoutDevInfo, int width)
        {
            string LineText = "";
            LineInfo lineInfo;

            int newWidth = width * 5 / 3;

            LineText += makeColumnString(string.Empty, newWidth, 0, false);
            LineText += makeColumnString(runoutDevInfo.number.ToString(), newWidth, 0, false);
            // The angle goes through FormatAngleValue, while the radii and deviation go through
            // FormatValue as positions.
            LineText += makeColumnString(Core.GlobalManager.FormatAngleValue(runoutDevInfo.angle, false), newWidth, 0, false);
            LineText += makeColumnString(Core.GlobalManager.FormatValue(runoutDevInfo.nominalRadius, false, ConvertType.Position), newWidth, 0, false);
            LineText += makeColumnString(Core.GlobalManager.FormatValue(runoutDevInfo.measuredRadius, false, ConvertType.Position), newWidth, 0, false);
            LineText += makeColumnString(Core.GlobalManager.FormatValue(runoutDevInfo.deviation, false, ConvertType.Position), newWidth, 0, false);

            lineInfo.LineText = LineText;
            lineInfo.clrLevel = 0;

            return lineInfo;
        }

        /// <summary>
        /// One work-offset row in the layout of UpdateWOList_Add_Header. The axis value and offset
        /// are formatted as positions.
        /// </summary>
        public static LineInfo UpdateWOList_Add_Line(UpdateWOInfo updateWOInfo, int width)
        {
            string LineText = "";
            LineInfo lineInfo;

            int newWidth = width * 5 / 3;

            LineText += makeColumnString(string.Empty, newWidth, 0, false);
            LineText += makeColumnString(updateWOInfo.axisName.ToString(), newWidth, 0, false);
            LineText += makeColumnString(updateWOInfo.featureName, newWidth, 0, false);
            LineText += makeColumnString(Core.GlobalManager.FormatValue(updateWOInfo.axisValue, false, ConvertType.Position), newWidth, 0, false);
            LineText += makeColumnString(Core.GlobalManager.FormatValue(updateWOInfo.offset, false, ConvertType.Position), newWidth, 0, false);

            lineInfo.LineText = LineText;
            lineInfo.clrLevel = 0;

            return lineInfo;
        }

        /// <summary>
        /// Appends one ReportLine of the given kind, with one segment per string in contents, in
        /// argument order. No contents gives a line with no segments.
        /// </summary>
        public static void CreateLine(System.Collections.Generic.List<ReportLine> rpBuilder, FeatureReportLineType type, params string[] contents)
        {
            ReportLine line = new ReportLine(contents.Length, type);
            for (int n = 0; n < contents.Length; n++)
            {
                line.AddSegment(contents[n]);
            }
            rpBuilder.Add(line);
        }

        /// <summary>
        /// Appends a column-header line whose segments are the resource labels of the titles, in
        /// title order. Only the Axis label is uppercased. A title value without a case adds no
        /// segment, so the header can then hold fewer segments than title has entries.
        /// </summary>
        public static void CreateHeader(System.Collections.Generic.List<ReportLine> rpBuilder, ReportTitle[] title)
        {
            ReportLine line = new ReportLine(title.Length, FeatureReportLineType.ColumnHeader);
            for (int i = 0; i < title.Length; i++)
            {
                switch (title[i])
                {
                    case ReportTitle.Axis:
                        line.AddSegment(StringRes.PCD_AXIS.ToUpper());
                        break;
                    case ReportTitle.Nominal:
                        line.AddSegment(StringRes.TOL_NOMINAL);
                        break;
                    case ReportTitle.Measured:
                        line.AddSegment(StringRes.TOL_MEASURED);
                        break;
                    case ReportTitle.PlusTol:
                        line.AddSegment(StringRes.TOL_PLUSTOL);
                        break;
                    case ReportTitle.MinusTol:
                        line.AddSegment(StringRes.TOL_MINUSTOL);
                        break;
                    case ReportTitle.Deviation:
                        line.AddSegment(StringRes.TOL_DEVIATION);
                        break;
                    case ReportTitle.OutOfTol:
                        line.AddSegment(StringRes.TOL_OUTOFTOL);
                        break;
                }
            }
            rpBuilder.Add(line);
        }

        /// <summary>
        /// Converts only ConvertType.Position values, and only when the report unit differs from
        /// the measurement unit. Angle and Other values are formatted unchanged.
        /// </summary>
        static private string FormatReportValue(double value, bool trim, ConvertType ctype)
        {
            GlobalManager gmgr = Core.GlobalManager;
            if (ctype == ConvertType.Position && gmgr.MeasurementUnit != gmgr.ReportUnit)
            {
                // When the report is in inches the value is divided by 25.4; otherwise it is
                // multiplied. For example, 50.8 mm becomes 2 in, and 2 in becomes 50.8 mm.
                if (gmgr.ReportUnit == MeasurementUnits.Inches)
                    value /= 25.4;
                else
                    value *= 25.4;
            }
            // Formatting uses ConvertType.StringOutput, so the unit step above is the only
            // conversion this method applies.
            return gmgr.FormatValue(value, trim, ConvertType.StringOutput);
        }

        /// <summary>
        /// Appends one data line with a segment per title, in title order, each value passed
        /// through FormatReportValue with convType. The tolerance graphic is always added as one
        /// extra final segment, so the line holds one more segment than title has entries.
        /// </summary>
        public static void CreateLine(List<ReportLine> rpBuilder, string Axis, ReportTitle[] title, EvaluationStruct value, ConvertType convType)
        {
            ReportLine line = new ReportLine(title.Length, FeatureReportLineType.Data);
            for (int i = 0; i < title.Length; i++)
            {
                switch (title[i])
                {
                    case ReportTitle.Axis:
                        line.AddSegment(Axis);
                        break;
                    case ReportTitle.Nominal:
                        line.AddSegment(FormatReportValue(value.m_nominal, false, convType));
                        break;
                    case ReportTitle.Measured:
                        line.AddSegment(FormatReportValue(value.m_measured, false, convType));
                        break;
                    case ReportTitle.PlusTol:
                        line.AddSegment(FormatReportValue(value.m_plusTol, false, convType));
                        break;
                    case ReportTitle.MinusTol:
                        line.AddSegment(FormatReportValue(value.m_minusTol, false, convType));
                        break;
                    case ReportTitle.Deviation:
                        line.AddSegment(FormatReportValue(value.m_deviation, false, convType));
                        break;
                    case ReportTitle.OutOfTol:
                        // The line turns red when the out-of-tolerance value is nonzero; otherwise
                        // FontColor is left as ReportLine set it.
                        if (value.m_outoftol != 0) line.FontColor = System.Drawing.Color.Red;
                        line.AddSegment(FormatReportValue(value.m_outoftol, false, convType));
                        break;
                }
            }
            // The graphic is computed from the same deviation and tolerances that were just
            // written as text.
            line.AddSegment(ToleranceDrawingUtility.DrawGraphic(value.m_deviation, value.m_plusTol, value.m_minusTol));
            rpBuilder.Add(line);
        }

        /// <summary>
        /// Under .NET Framework this attribute lets the catch below receive an
        /// AccessViolationException raised as a corrupted-state exception, which otherwise would
        /// not reach it.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        private static void UnitConvertIfInch(ref EvaluationStruct eval, ConvertType ctype)
        {
            try
            {
                GlobalManager gmgr = Core.GlobalManager;
                // All later writes go to the object Clone returns. Reassigning the ref makes the
                // caller see that copy.
                EvaluationStruct cloned = eval.Clone();
                eval = cloned;
                eval.m_nominal = Convert.ToDouble(gmgr.FormatValue(eval.m_nominal, true, ctype));
                eval.m_measured = Convert.ToDouble(gmgr.FormatValue(eval.m_measured, true, ctype));
                // Deviation and out-of-tolerance are recomputed from the rounded nominal and
                // measured values, so the deviation shown equals shown measured minus shown
                // nominal. This also sets m_usedforcmd on the copy.
                GlobalUtility.getEvaluation(ref eval, eval.m_nominal, eval.m_measured);
                eval.m_deviation = Convert.ToDouble(gmgr.FormatValue(eval.m_deviation, true, ctype));
                eval.m_minusTol = Convert.ToDouble(gmgr.FormatValue(eval.m_minusTol, true, ctype));
                eval.m_plusTol = Convert.ToDouble(gmgr.FormatValue(eval.m_plusTol, true, ctype));
                eval.m_outoftol = Convert.ToDouble(gmgr.FormatValue(eval.m_outoftol, true, ctype));
            }
            catch (AccessViolationException ex)
            {
                // Only AccessViolationException is caught; it is logged and swallowed. The caller
                // then gets the copy with whatever fields were converted before the fault.
                Bugout.WriteFile(DebugLevels.Critical, ex.Message + ex.Source + ex.StackTrace, false);
                Bugout.WriteException(ex);
            }
        }

        /// <summary>
        /// Adds a six-segment column header, then one data line per runout point, in list order. An
        /// empty list adds nothing, not even the header.
        /// </summary>
        public static void CreateRunoutReportInfo(List<ReportLine> rpBuilder, List<RunoutInfo> infoList)
        {
            if (infoList.Count > 0)
            {
                ReportLine header = new ReportLine(6, FeatureReportLineType.ColumnHeader);
                header.AddSegment(string.Empty);
                header.AddSegment(StringRes.PCD_POINT_NUMBER);
                header.AddSegment(StringRes.PCD_ANGLE);
                header.AddSegment(StringRes.TOL_NOMINAL);
                header.AddSegment(StringRes.TOL_MEASURED);
                header.AddSegment(StringRes.TOL_DEVIATION);
                rpBuilder.Add(header);
            }
            foreach (RunoutInfo val in infoList)
            {
                CreateRunoutLineInfo(rpBuilder, val);
            }
        }

        /// <summary>
        /// Adds a five-segment header, then one line per entry. An empty list adds nothing.
        /// </summary>
        public static void CreateUpdateWOInfo(List<ReportLine> rpBuilder, List<UpdateWOInfo> infoList)
        {
            if (infoList.Count > 0)
            {
                ReportLine header = new ReportLine(5, FeatureReportLineType.ColumnHeader);
                header.AddSegment(string.Empty);
                header.AddSegment(StringRes.PCD_AXIS);
                header.AddSegment(StringRes.PCD_FEATURE);
                header.AddSegment(StringRes.PCD_VALUE);
                header.AddSegment(StringRes.PCD_NODE_OFFSET);
                rpBuilder.Add(header);
            }
            foreach (UpdateWOInfo val in infoList)
            {
                // This calls the single-entry overload below, not this method again.
                CreateUpdateWOInfo(rpBuilder, val);
            }
        }

        /// <summary>
        /// Builds a new RunoutInfo with the angle rounded as an angle and the radii and deviation
        /// rounded as positions. The point number is copied unchanged, and then the new instance
        /// replaces the argument. The instance passed in is never written.
        /// </summary>
        static private void UnitConvertIfInch(ref RunoutInfo info)
        {
            GlobalManager gmgr = Core.GlobalManager;
            RunoutInfo cloned = new RunoutInfo();
            cloned.number = info.number;
            cloned.angle = Convert.ToDouble(gmgr.FormatValue(info.angle, true, ConvertType.Angle));
            cloned.measuredRadius = Convert.ToDouble(gmgr.FormatValue(info.measuredRadius, true, ConvertType.Position));
            cloned.nominalRadius = Convert.ToDouble(gmgr.FormatValue(info.nominalRadius, true, ConvertType.Position));
            cloned.deviation = Convert.ToDouble(gmgr.FormatValue(info.deviation, true, ConvertType.Position));
            info = cloned;
        }

        /// <summary>
        /// Rounds a copy of the point, then appends a line with an empty leading segment, the point
        /// number, angle, nominal radius, measured radius and deviation. This matches the header
        /// from CreateRunoutReportInfo.
        /// </summary>
        public static void CreateRunoutLineInfo(List<ReportLine> rpBuilder, RunoutInfo runoutDevInfo)
        {
            ReportLine line = new ReportLine(5, FeatureReportLineType.Data);
            UnitConvertIfInch(ref runoutDevInfo);
            line.AddSegment(string.Empty);
            line.AddSegment(runoutDevInfo.number.ToString());
            line.AddSegment(FormatReportValue(runoutDevInfo.angle, false, ConvertType.Angle));
            line.AddSegment(FormatReportValue(runoutDevInfo.nominalRadius, false, ConvertType.Position));
            line.AddSegment(FormatReportValue(runoutDevInfo.measuredRadius, false, ConvertType.Position));
            line.AddSegment(FormatReportValue(runoutDevInfo.deviation, false, ConvertType.Position));
            rpBuilder.Add(line);
        }

        /// <summary>
        /// Appends one work-offset line: empty, axis name, feature name, axis value and offset. The
        /// two numbers go through FormatReportValue only, without the rounding step used for runout
        /// points.
        /// </summary>
        public static void CreateUpdateWOInfo(List<ReportLine> rpBuilder, UpdateWOInfo devInfo)
        {
            ReportLine line = new ReportLine(5, FeatureReportLineType.Data);
            line.AddSegment(string.Empty);
            line.AddSegment(devInfo.axisName);
            line.AddSegment(devInfo.featureName);
            line.AddSegment(FormatReportValue(devInfo.axisValue, false, ConvertType.Position));
            line.AddSegment(FormatReportValue(devInfo.offset, false, ConvertType.Position));
            rpBuilder.Add(line);
        }

        /// <summary>
        /// Segmented-report counterpart of Add_field. For each expression type it takes the same
        /// reporter value, rounds a copy and uses the same label, then appends a data line through
        /// CreateLine. New ExpressionType cases must be added here and in Add_field together.
        /// </summary>
        public static void CreateAxis(System.Collections.Generic.List<ReportLine> rpBuilder, ExpressionType expType, ReportTitle[] title, ReportParameters reporter)
        {
            switch (expType)
            {
                case ExpressionType.X:
                    EvaluationStruct x = reporter.getX();
                    UnitConvertIfInch(ref x, ConvertType.Position);
                    CreateLine(rpBuilder, "X", title, x, ConvertType.Position);
                    break;
                case ExpressionType.Y:
                    EvaluationStruct y = reporter.getY();
                    UnitConvertIfInch(ref y, ConvertType.Position);
                    CreateLine(rpBuilder, "Y", title, y, ConvertType.Position);
                    break;
                case ExpressionType.Z:
                    EvaluationStruct z = reporter.getZ();
                    UnitConvertIfInch(ref z, ConvertType.Position);
                    CreateLine(rpBuilder, "Z", title, z, ConvertType.Position);
                    break;
                case ExpressionType.D:
                    EvaluationStruct d = reporter.getD();
                    UnitConvertIfInch(ref d, ConvertType.Position);
                    CreateLine(rpBuilder, StringRes.PCD_REPORT_D, title, d, ConvertType.Position);
                    break;
                case ExpressionType.I:
                    EvaluationStruct i = reporter.getI();
                    UnitConvertIfInch(ref i, ConvertType.Other);
                    CreateLine(rpBuilder, StringRes.PCD_REPORT_I, title, i, ConvertType.Other);
                    break;
                case ExpressionType.J:
                    EvaluationStruct j = reporter.getJ();
                    UnitConvertIfInch(ref j, ConvertType.Other);
                    CreateLine(rpBuilder, StringRes.PCD_REPORT_J, title, j, ConvertType.Other);
                    break;
                case ExpressionType.K:
                    EvaluationStruct k = reporter.getK();
                    UnitConvertIfInch(ref k, ConvertType.Other);
                    CreateLine(rpBuilder, StringRes.PCD_REPORT_K, title, k, ConvertType.Other);
                    break;
                case ExpressionType.WIDTH:
                    EvaluationStruct width = reporter.getWidth();
                    UnitConvertIfInch(ref width, ConvertType.Position);
                    CreateLine(rpBuilder, StringRes.PCD_WIDTH, title, width, ConvertType.Position);
                    break;
                case ExpressionType.ANGLE:
                    EvaluationStruct angle = reporter.getAngle();
                    UnitConvertIfInch(ref angle, ConvertType.Angle);
                    CreateLine(rpBuilder, StringRes.PCD_ANGLE, title, angle, ConvertType.Angle);
                    break;
                case ExpressionType.STARTANGLE:
                    EvaluationStruct starAngle = reporter.getStartAngle();
                    UnitConvertIfInch(ref starAngle, ConvertType.Angle);
                    CreateLine(rpBuilder, StringRes.PCD_START_ANGLE, title, starAngle, ConvertType.Angle);
                    break;
                case ExpressionType.ALIGN:
                    EvaluationStruct align = reporter.getAlign();
                    UnitConvertIfInch(ref align, ConvertType.Angle);
                    CreateLine(rpBuilder, StringRes.PCD_REPORT_ALIGN, title, align, ConvertType.Angle);
                    break;

                case ExpressionType.ANGLETOX:
                    EvaluationStruct angleToX = reporter.getAngleToX();
                    UnitConvertIfInch(ref angleToX, ConvertType.Angle);
                    CreateLine(rpBuilder, StringRes.PCD_ANGLE_TO_X, title, angleToX, ConvertType.Angle);
                    break;

                case ExpressionType.ANGLETOY:
                    EvaluationStruct angleToY = reporter.getAngleToY();
                    UnitConvertIfInch(ref angleToY, ConvertType.Angle);
                    CreateLine(rpBuilder, StringRes.PCD_ANGLE_TO_Y, title, angleToY, ConvertType.Angle);
                    break;
                case ExpressionType.ANGLETOZ:
                    EvaluationStruct angleToZ = reporter.getAngleToZ();
                    UnitConvertIfInch(ref angleToZ, ConvertType.Angle);
                    CreateLine(rpBuilder, StringRes.PCD_ANGLE_TO_Z, title, angleToZ, ConvertType.Angle);
                    break;

                // Same labelling as in Add_field: the distance subtype shows its distance kind
                // between vertical bars.
                case ExpressionType.DISTBETWEEN:
                    EvaluationStruct distanceBetween = reporter.getDistanceBetween();
                    UnitConvertIfInch(ref distanceBetween, ConvertType.Position);
                    string name = GlobalResource.StringRes.PCD_NAME_DISTANCE;
                    if (distanceBetween is DistanceEvaluationStruct)
                    {
                        TypeOfDistance distanceType = (distanceBetween as DistanceEvaluationStruct).DistanceType;
                        name = String.Format("|{0}|", GlobalEnumToString.TypeOfDistanceToString[distanceType]);
                    }
                    CreateLine(rpBuilder, name, title, distanceBetween, ConvertType.Position);
                    break;
                case ExpressionType.POSITION:
                    EvaluationStruct position = reporter.getPosition();
                    UnitConvertIfInch(ref position, ConvertType.Position);
                    CreateLine(rpBuilder, StringRes.PCD_POSITIONAL_TOLERANCE, title, position, ConvertType.Position);
                    break;
                case ExpressionType.FORM:
                    EvaluationStruct form = reporter.getForm();
                    UnitConvertIfInch(ref form, ConvertType.Position);
                    CreateLine(rpBuilder, reporter.FormErrorName, title, form, ConvertType.Position);
                    break;

                case ExpressionType.PARALLELISM:
                    EvaluationStruct parallelism = reporter.getParallelism();
                    UnitConvertIfInch(ref parallelism, ConvertType.Position);
                    CreateLine(rpBuilder, StringRes.PCD_MSG_PARALLELISM, title, parallelism, ConvertType.Position);
                    break;
                case ExpressionType.PERPENDICULARITY:
                    EvaluationStruct perpendicularity = reporter.getPerpendicularity();
                    UnitConvertIfInch(ref perpendicularity, ConvertType.Position);
                    CreateLine(rpBuilder, StringRes.PCD_MSG_PERPENDICULARITY, title, perpendicularity, ConvertType.Position);
                    break;
                case ExpressionType.Cylindricity:
                    EvaluationStruct cylindricity = reporter.getCylindricity();
                    UnitConvertIfInch(ref cylindricity, ConvertType.Position);
                    CreateLine(rpBuilder, StringRes.FORM_Cylindricity, title, cylindricity, ConvertType.Position);
                    break;
                case ExpressionType.CONCENTRICITY:
                    EvaluationStruct concentricity = reporter.getConcentricity();
                    UnitConvertIfInch(ref concentricity, ConvertType.Position);
                    CreateLine(rpBuilder, StringRes.PCD_MSG_CONCENTRICITY, title, concentricity, ConvertType.Position);
                    break;
                case ExpressionType.RunoutCenterline:
                    EvaluationStruct runoutCenterline = reporter.getRunoutCenterline();
                    UnitConvertIfInch(ref runoutCenterline, ConvertType.Position);
                    CreateLine(rpBuilder, StringRes.PCD_MSG_RUNOUTCENTERLINE, title, runoutCenterline, ConvertType.Position);
                    break;
                case ExpressionType.WriteVariable:
                    EvaluationStruct writeVariable = reporter.getWriteVariable();
                    UnitConvertIfInch(ref writeVariable, ConvertType.Position);
                    CreateLine(rpBuilder, StringRes.PCD_NAME_WRITE_VAR, title, writeVariable, ConvertType.Position);
                    break;
                case ExpressionType.ReadVariable:
                    EvaluationStruct readVariable = reporter.getReadVariable();
                    UnitConvertIfInch(ref readVariable, ConvertType.Position);
                    CreateLine(rpBuilder, StringRes.PCD_NAME_READ_VAR, title, readVariable, ConvertType.Position);
                    break;

                default:
                    // Unlike Add_field's message, this one does not include the unknown type's
                    // name.
                    throw new Exception("Not found in ExpressionType in Add_field(...)!");

            }
        }

        /// <summary>
        /// Feature title line: the name uppercased at colour level 0. A null name throws.
        /// </summary>
        public static LineInfo Add_FeatureInfo(string featureName)
        {
            LineInfo lineinfo;
            lineinfo.LineText = featureName.ToUpper();
            lineinfo.clrLevel = 0;
            return lineinfo;
        }

        /// <summary>
        /// Comment line copied as given, at colour level 0.
        /// </summary>
        public static LineInfo Add_FeatureComment(string comment)
        {
            LineInfo lineinfo;
            lineinfo.LineText = comment;
            lineinfo.clrLevel = 0;
            return lineinfo;
        }

        /// <summary>
        /// Fixed-width header row using the same per-column widths as Add_Line, so labels sit over
        /// their values. It has no label for the graphic column that Add_Line appends.
        /// </summary>
        public static LineInfo Add_Header(ReportTitle[] title, int width)
        {
            string LineText = "";
            string tmpString = "";
            LineInfo lineInfo;
            for (int i = 0; i < title.Length; i++)
            {
                switch (title[i])
                {
                    case ReportTitle.Axis:
                        tmpString = makeColumnString(GlobalResource.StringRes.PCD_AXIS.ToUpper(), width * 3 / 2, 0, false);
                        break;
                    case ReportTitle.Nominal:
                        tmpString = makeColumnString(GlobalResource.StringRes.TOL_NOMINAL, width * 5 / 4, 0, false);
                        break;
                    case ReportTitle.Measured:
                        tmpString = makeColumnString(GlobalResource.StringRes.TOL_MEASURED, width * 5 / 4, 0, false);
                        break;
                    case ReportTitle.PlusTol:
                        tmpString = makeColumnString(GlobalResource.StringRes.TOL_PLUSTOL, width, 0, false);
                        break;
                    case ReportTitle.MinusTol:
                        tmpString = makeColumnString(GlobalResource.StringRes.TOL_MINUSTOL, width, 0, false);
                        break;
                    case ReportTitle.Deviation:
                        tmpString = makeColumnString(GlobalResource.StringRes.TOL_DEVIATION, width * 5 / 4, 0, false);
                        break;
                    case ReportTitle.OutOfTol:
                        tmpString = makeColumnString(GlobalResource.StringRes.TOL_OUTOFTOL, width * 5 / 4, 0, false);
                        break;
                }
                LineText += tmpString;
            }

            lineInfo.LineText = LineText;
            lineInfo.clrLevel = 0;
            return lineInfo;
        }

        /// <summary>
        /// Pads target with spaces to width, measured in bytes under Encoding.Default rather than
        /// in characters, so a character that encodes to two bytes takes two columns. Text longer
        /// than width is returned whole, not cut. For example, "X" at width 4 with isLeftAlignText
        /// false gives "X" followed by three spaces.
        /// </summary>
        public static string makeColumnString(string target, int width, int adjust, bool isLeftAlignText)
        {
            string txt = "";
            // Only a positive adjust narrows the column; zero or negative leaves width as given.
            if (adjust > 0)
                width -= adjust;
            int byteCount = System.Text.Encoding.Default.GetByteCount(target);
            string padString = "";
            if (isLeftAlignText == true)
            {
                // With isLeftAlignText true the spaces go before the text, so the text ends at the
                // column's right edge.
                padString = (string.Empty).PadLeft((width > byteCount) ? width - byteCount : 0);
                txt = padString + target;
            }
            else
            {
                // With false, the spaces follow the text, which starts at the column's left edge.
                padString = (string.Empty).PadRight((width > byteCount) ? width - byteCount : 0);
                txt = target + padString;
            }
            return txt;
        }

        #endregion

        #region Util function

        /// <summary>
        /// calculate the deviation, outoftol, ... in evaluation structure using pNom and pActual
        /// </summary>
        /// <param name="target">evaluation structure for the calculation</param>
        /// <param name="pNom">nominal value</param>
        /// <param name="pActual">measured value</param>
        public static void getEvaluation(ref EvaluationStruct target, double pNom, double pActual)
        {
            // Marks the evaluation as used and stores both inputs before deviation is derived from
            // them.
            target.m_usedforcmd = true;
            target.m_nominal = pNom;
            target.m_measured = pActual;

            double tmpDouble = target.m_measured - target.m_nominal;

            // Only ExpressionType.ANGLE gets the wrap, and only when the difference is beyond 359.
            // For example, nominal 0.5 and measured 360 give 359.5, which becomes -0.5. A
            // difference of exactly 359 or less is kept. A single 360 shift is applied, so inputs
            // further apart are not fully wrapped.
            if (target.m_type == ExpressionType.ANGLE && Math.Abs(tmpDouble) > 359)
            {
                tmpDouble = tmpDouble > 0 ? (tmpDouble - 360) : (tmpDouble + 360);
            }
            
            target.m_deviation = tmpDouble;
            // Out-of-tolerance uses the tolerances already stored in target, so they must be set
            // before this call.
            target.m_outoftol = calculateOutofTol(target.m_deviation, target.m_plusTol, target.m_minusTol, target.m_type);
        }

        /// <summary>
        /// Returns how far dev lies beyond the tolerance band, or 0 inside it. mTol is treated as a
        /// signed lower limit, such as -0.05, not as a magnitude.
        /// </summary>
        public static double calculateOutofTol(double dev, double pTol, double mTol, ExpressionType expressionType)
        {
            double outofTol = 0;
            //calculator the deviation [dev ... 0 ... -dev]
            if (dev > pTol)
            {
                // Above the band the result is positive: dev 0.08 with pTol 0.05 gives 0.03.
                outofTol = dev - pTol;
            }
            else if (dev < mTol)
            {
                // Below the band the result is negative: dev -0.07 with mTol -0.05 gives -0.02.
                outofTol = dev - mTol;
            }
            else
            {
                // A dev equal to either limit counts as inside the band.
                outofTol = 0;
            }

            // For concentricity and cylindricity the sign is dropped, so a value below the lower
            // limit is reported as a positive excess.
            if (expressionType == ExpressionType.CONCENTRICITY || expressionType == ExpressionType.Cylindricity)
                return Math.Abs(outofTol);
            else
                return outofTol;

        }

        /// <summary>
        /// find the column's order from report format(xml)
        /// </summary>
        /// <param name="usedType">return The report items used by report format</param>
        /// <param name="usedTitle">return The report column used by report format</param>
        /// <param name="xmlFormat">report format(xml)</param>
        /// <param name="axisList">all report axislist</param>
        public static void analysisFormat(out ExpressionType[] usedType, out ReportTitle[] usedTitle, XmlNode xmlFormat, ReportAxisListClass axisList)
        {

            // Every child of xmlFormat, and every child of a ROW or COL element, is cast to
            // XmlElement. A comment or text node there throws InvalidCastException. Children named
            // other than ROW or COL are skipped.
            XmlNodeList xmlTreeNL = xmlFormat.ChildNodes;// format list

            List<ExpressionType> type = new List<ExpressionType>();
            List<ReportTitleInfo> title = new List<ReportTitleInfo>();

            // Both outputs stay null when no row or no column is both visible and enabled, so
            // callers must check for null before using them.
            usedType = null;
            usedTitle = null;

            foreach (XmlNode node in xmlTreeNL)
            {
                XmlElement xmlElement = (XmlElement)node;
                if (xmlElement.Name == "ROW")
                {
                    XmlNodeList xmlChildList = node.ChildNodes;
                    foreach (XmlNode xmlChildNode in xmlChildList)
                    {
                        xmlElement = (XmlElement)xmlChildNode;
                        bool tmpVisible = false;
                        // tmpVisible starts false before the attribute is read, and a row or
                        // column is added only when the read leaves it true.
                        XMLUtilities.GetAttribute(null, xmlElement, "Visible", ref tmpVisible);

                        switch (xmlElement.Name)
                        {
                            case "X":
                                if (tmpVisible && axisList.ReportX)
                                {
                                    type.Add(ExpressionType.X);
                                }
                                break;
                            case "Y":
                                if (tmpVisible && axisList.ReportY)
                                {
                                    type.Add(ExpressionType.Y);
                                }
                                break;
                            case "Z":
                                if (tmpVisible && axisList.ReportZ)
                                {
                                    type.Add(ExpressionType.Z);
                                }
                                break;
                            case "D":
                                if (tmpVisible && axisList.ReportD)
                                {
                                    type.Add(ExpressionType.D);
                                }
                                break;
                            case "I":
                                // I, J and K depend only on their Visible attribute; every other
                                // row type also needs its flag in axisList.
                                if (tmpVisible)
                                {
                                    type.Add(ExpressionType.I);
                                }
                                break;
                            case "J":
                                if (tmpVisible)
                                {
                                    type.Add(ExpressionType.J);
                                }
                                break;
                            case "K":
                                if (tmpVisible)
                                {
                                    type.Add(ExpressionType.K);
                                }
                                break;
                            case "WIDTH":
                                if (tmpVisible && axisList.ReportWIDTH)
                                {
                                    type.Add(ExpressionType.WIDTH);
                                }
                                break;
                            case "ANGLE":
                                if (tmpVisible && axisList.ReportANGLE)
                                {
                                    type.Add(ExpressionType.ANGLE);
                                }
                                break;
                            case "ALIGN":
                                if (tmpVisible && axisList.ReportALIGN)
                                {
                                    type.Add(ExpressionType.ALIGN);
                                }
                                break;
                            case "ANGLETOX":
                                if (tmpVisible && axisList.ReportAngleToX)
                                {
                                    type.Add(ExpressionType.ANGLETOX);
                                }
                                break;
                            case "ANGLETOY":
                                if (tmpVisible && axisList.ReportAngleToY)
                                {
                                    type.Add(ExpressionType.ANGLETOY);
                                }
                                break;
                            case "ANGLETOZ":
                                if (tmpVisible && axisList.ReportAngleToZ)
                                {
                                    type.Add(ExpressionType.ANGLETOZ);
                                }
                                break;
                            case "STARTANGLE":
                                if (tmpVisible && axisList.ReportSTARTANGLE)
                                {
                                    type.Add(ExpressionType.STARTANGLE);
                                }
                                break;
                            case "DISTBETWEEN":
                                if (tmpVisible && axisList.ReportDISTBETWEEN)
                                {
                                    type.Add(ExpressionType.DISTBETWEEN);
                                }
                                break;
                            case "POSITION":
                                if (tmpVisible && axisList.ReportPOSITION)
                                {
                                    type.Add(ExpressionType.POSITION);
                                }
                                break;
                            case "FORM":
                                if (tmpVisible && axisList.ReportFORM)
                                {
                                    type.Add(ExpressionType.FORM);
                                }
                                break;
                            case "PARALLELISM":
                                if (tmpVisible && axisList.ReportPARALLELISM)
                                {
                                    type.Add(ExpressionType.PARALLELISM);
                                }
                                break;
                            case "PERPENDICULARITY":
                                if (tmpVisible && axisList.ReportPERPENDICULARITY)
                                {
                                    type.Add(ExpressionType.PERPENDICULARITY);
                                }
                                break;
                            case "CONCENTRICITY":
                                if (tmpVisible && axisList.ReportCONCENTRICITY)
                                {
                                    type.Add(ExpressionType.CONCENTRICITY);
                                }
                                break;
                            case "CYLINDRICITY":
                                if (tmpVisible && axisList.ReportCylindricity)
                                {
                                    type.Add(ExpressionType.Cylindricity);
                                }
                                break;
                            case "RunoutCenterline":
                                if (tmpVisible && axisList.ReportRunoutCenterline)
                                {
                                    type.Add(ExpressionType.RunoutCenterline);
                                }
                                break;
                            case "WriteVariable":
                                if (tmpVisible && axisList.ReportWriteVariable)
                                {
                                    type.Add(ExpressionType.WriteVariable);
                                }
                                break;
                            case "ReadVariable":
                                if (tmpVisible && axisList.ReportReadVariable)
                                {
                                    type.Add(ExpressionType.ReadVariable);
                                }
                                break;
                            default:
                                // Any unknown row element name throws, which stops the whole
                                // format from loading.
                                throw new Exception("Row Type isn't defined!");
                        }
                    }
                }
                else if (xmlElement.Name == "COL")
                {
                    XmlNodeList xmlChildList = node.ChildNodes;
                    foreach (XmlNode xmlChildNode in xmlChildList)
                    {
                        xmlElement = (XmlElement)xmlChildNode;
                        bool tmpVisible = false;
                        int tmpIndex=0;
                        XMLUtilities.GetAttribute(null, xmlElement, "Visible", ref tmpVisible);
                        // Index sets the column's position in the output. It is the order here,
                        // not the order of elements in the XML, that decides column order.
                        XMLUtilities.GetAttribute(null, xmlElement, "Index",out tmpIndex);
                        ReportTitleInfo tmpInfo = new ReportTitleInfo();
                        tmpInfo.Index = tmpIndex;
                        tmpInfo.Visible = tmpVisible;
                        switch (xmlElement.Name)
                        {
                            case "Axis":
                                tmpInfo.Title = ReportTitle.Axis;
                                break;
                            case "Nominal":
                                tmpInfo.Title = ReportTitle.Nominal;
                                break;
                            case "Measured":
                                tmpInfo.Title = ReportTitle.Measured;
                                break;
                            case "PlusTol":
                                tmpInfo.Title = ReportTitle.PlusTol;
                                break;
                            case "MinusTol":
                                tmpInfo.Title = ReportTitle.MinusTol;
                                break;
                            case "Deviation":
                                tmpInfo.Title = ReportTitle.Deviation;
                                break;
                            case "OutOfTol":
                                tmpInfo.Title = ReportTitle.OutOfTol;
                                break;
                            default:
                                throw new Exception("Row Type isn't defined!");
                        }
                        // Hidden columns are dropped before sorting, so their Index values do not
                        // affect the order of the others.
                        if (tmpVisible)
                        {
                            title.Add(tmpInfo);
                        }
                    }
                }
            }
            // Row types keep the order in which they appear in the XML, across all ROW elements in
            // sequence.
            if (type.Count > 0)
            {
                usedType = new ExpressionType[type.Count];
                for (int i = 0; i < type.Count; i++)
                {
                    usedType[i] = type[i];
                }
            }
            if (title.Count > 0)
            {
                usedTitle = new ReportTitle[title.Count];
                ReportTitleInfo[] tmpTitle = new ReportTitleInfo[title.Count];

                title.CopyTo(tmpTitle, 0);

                // Selection by repeated minimum: each pass takes the entry with the lowest Index
                // from what remains and removes it. For example, Nominal 2, Axis 0 and Measured 1
                // give Axis, Measured, Nominal.
                for (int i = 0; i < tmpTitle.Length; i++)
                {
                    int smallestInex = title[0].Index;
                    ReportTitleInfo smallestTitle = title[0];
                    for (int j = 0; j < title.Count; j++)
                    {
                        // The strict comparison keeps the earliest entry when two columns share an
                        // Index, so ties follow XML order.
                        if (smallestInex > title[j].Index)
                        {
                            smallestInex = title[j].Index;
                            smallestTitle = title[j];
                        }
                    }
                    usedTitle[i] = smallestTitle.Title;
                    // List.Remove deletes the first entry equal to the chosen one, which shrinks
                    // the list for the next pass.
                    title.Remove(smallestTitle);
                }
            }

        }

        public void getSmallestIndex(List<ReportTitleInfo> title)
        {
            int smallestInex = 0;
            smallestInex = title[0].Index;
            for (int j = 0; j < title.Count; j++)
            {
                if (smallestInex > title[j].Index)
                    smallestInex = title[j].Index;
            }
        }

        /// <summary>
        /// Reads the named property through late binding on the object's runtime type. A missing
        /// member throws a MissingMemberException-family exception, and an exception thrown by the
        /// getter arrives wrapped in TargetInvocationException.
        /// </summary>
        public static object InvokePropertyForGet(object rObj, string proName)
        {
            if (rObj == null)
                throw new Exception("The object invoked is null.");
            Type objType = rObj.GetType();
            return objType.InvokeMember(proName, BindingFlags.GetProperty, null, rObj, null);
        }

        /// <summary>
        /// Writes val to the named property through late binding. val must be assignable to the
        /// property's type, or InvokeMember throws.
        /// </summary>
        public static void InvokePropertyForSet(object rObj, string proName, object val)
        {
            if (rObj == null)
                throw new Exception("The object invoked is null.");
            Type objType = rObj.GetType();
            objType.InvokeMember(proName, BindingFlags.SetProperty, null, rObj, new object[] { val });
        }

        /// <summary>
        /// Calls the named method with paramVals. Overloads are chosen by InvokeMember's default
        /// binder from the argument types, and exceptions from the method arrive wrapped in
        /// TargetInvocationException.
        /// </summary>
        public static object InvokeMethod(object rObj, string methodName, params object[] paramVals)
        {
            if (rObj == null)
                throw new Exception("The object invoked is null.");
            Type objType = rObj.GetType();
            return objType.InvokeMember(methodName, BindingFlags.InvokeMethod, null, rObj, paramVals);
        }


        /// <summary>
        /// Whether the current OEM platform supports two by two coordinate counters
        /// </summary>
        /// <returns>true, if the platform supports two by two, or false otherwise</returns>
        public static bool IsTwoByTwoCoordinateCounterSupported()
        {
            MachineManager machineManager = Core.MachineManager;
            // The answer depends only on NCGUtility.OEM: true for eOEMType.ierusalem and false for
            // every other value.
            if (NCGUtility.OEM == eOEMType.ierusalem)
            {
                return true;
            }
            else
            {
                return false;
            }
             
        }

        /// <summary>
        /// Math.Round here rounds midpoints to even, so 2.5 with 0 places gives 2.
        /// </summary>
        public static double FormatStatValue(double value, int decimalPlaces = 6)
        {
            return Math.Round(value, decimalPlaces);
        }

        /// <summary>
        /// Rounds the array's elements in place and returns the same array, so the caller's array
        /// is changed. A null array throws.
        /// </summary>
        public static double[] FormatStatValue(double[] value, int decimalPlaces = 6)
        {
            int length = value.Length;
            for (int i = 0; i < length; i++)
            {
                value[i] = FormatStatValue(value[i], decimalPlaces);
            }
            return value;
        }

        /// <summary>
        /// Rounds each space-separated number in value and rejoins them with single spaces. For
        /// example, "1.2345678  2" gives "1.234568 2". A null or empty string throws
        /// ArgumentNullException.
        /// </summary>
        public static string FormatStatValue(string value, int decimalPlaces = 6)
        {
            if (String.IsNullOrEmpty(value))
            {
                throw new ArgumentNullException();
            }

            string[] tokens = value.Split(' ');
            StringBuilder newValue = new StringBuilder();
            foreach (string v in tokens)
            {
                // Empty tokens, caused by repeated, leading or trailing spaces, are skipped, so
                // the output has no doubled spaces.
                if (String.IsNullOrEmpty(v))
                {
                    continue;
                }
                bool convert = false;
                // Tokens are parsed with the invariant culture, so a period is the decimal
                // separator. The success flag is not checked.
                double tmpValue = NCConvert.StringToDouble(v.Trim(), CultureInfo.InvariantCulture, out convert);
                tmpValue = FormatStatValue(tmpValue, decimalPlaces);
                // The format shows at most six decimals and drops trailing zeros, so 1.500000
                // prints as 1.5. A decimalPlaces above 6 still shows only six.
                newValue.Append(tmpValue.ToString("0.######"));
                newValue.Append(" ");
            }
            // Trim removes the space appended after the last token.
            return newValue.ToString().Trim();
        }

        /// <summary>
        /// Divides by 25.4 when the report unit is inches; for example, 50.8 gives 2. Otherwise the
        /// value is returned unchanged. Unlike FormatReportValue, it does not look at the
        /// measurement unit.
        /// </summary>
        public static double ToInchUnit(double value)
        {
            double ret = value;
            GlobalManager globalManager = Core.GlobalManager;
            if (globalManager.ReportUnit == MeasurementUnits.Inches)
            {
                // -1e+20, the same value as NO_COORD_NUM, passes through unconverted, so an axis
                // with no coordinate stays recognisable.
                if (value != -1e+20)
                    ret = value / 25.4;
            }
            return ret;
        }

        /// <summary>
        /// Converts only the first three elements into a new three-element array; the input array
        /// is not changed. An input shorter than three elements throws IndexOutOfRangeException.
        /// </summary>
        public static double[] ArrayToInchUnit(double[] axes)
        {
            double[] converted = new double[3];
            converted[0] = ToInchUnit(axes[0]);
            converted[1] = ToInchUnit(axes[1]);
            converted[2] = ToInchUnit(axes[2]);
            return converted;
        }
        #endregion

        /// Measured Axes * for display on machine or on screen
        public static string GetName(Dictionary<string, MachineAxesEnum> axisDictionary, string displayName)
        {
            MachineAxesEnum result;
            // For a display name not in the dictionary, result stays at the enum's default (zero)
            // value, and that value's name is returned instead of an error. A null displayName
            // throws ArgumentNullException.
            axisDictionary.TryGetValue(displayName, out result);
            return result.ToString();
        }

        public static string GetDisplayName(Dictionary<string, MachineAxesEnum> axisDictionary, MachineAxesEnum axisName)
        {
            // UNSPECIFIED never maps to a display name, even if the dictionary holds it.
            if (axisName == MachineAxesEnum.UNSPECIFIED)
                return String.Empty;
            // Reverse lookup by linear scan. When several keys map to the same axis, the first one
            // met in the dictionary's enumeration order is returned, and an axis with no key gives
            // an empty string.
            foreach (string key in axisDictionary.Keys)
            {
                if (axisDictionary[key] == axisName)
                    return key;
            }

            return String.Empty;
        }


    }
}
