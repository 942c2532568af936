/*
 * Decides whether a function or command type may be used, from a table of FunctionSetup entries
 * and two pieces of shared state: the licence pack level and the list of licensed categories. One
 * shared instance is reached through Instance. DefineFunctionLevel fills the table,
 * ResetCategoryList and AddLicensedCategory build the category list, and FunctionLevel sets the
 * pack. FunctionEnabled and CommandTypeEnabled pass the current pack into IsLicensedFunction and
 * IsLicensedCommandType. These look up the first matching table entry, run its category mask
 * through IsLicensedCategory and then compare the pack with the entry's level. Until
 * DefineFunctionLevel has run, every function check fails while every command-type check passes,
 * so the table must be filled before any query.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility.NC.Metrology;

namespace LicenseModelLib
{
    /// <summary>
    /// Keeps the function table, the pack level and the licensed categories in instance fields, so
    /// every caller going through Instance shares one table and one licence state.
    /// </summary>
    public class LicenseCategory
    {
        /// <summary>
        /// Creates the object on the first read and returns that same object afterwards; the class
        /// has an implicit public constructor, so constructing it directly elsewhere gives a
        /// separate object with its own empty table.
        /// </summary>
        public static LicenseCategory Instance
        {
            get
            {
                // Nothing is built until the first read; the new object starts with an empty
                // table, an empty category list and AdvancedPack as its level.
                if (_instance == null)
                {
                    _instance = new LicenseCategory();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Appends the whole table of FunctionSetup entries. Each entry names a function, the
        /// lowest pack that unlocks it, the command type it maps to and, for some, a category mask.
        /// Calling it again appends a second copy; because lookups take the first match the answers
        /// stay the same, but the list grows.
        /// </summary>
        public void DefineFunctionLevel()
        {
            // Order in this array matters because lookups take the first match.
            // CommandType.Condition first appears with ConditionCmd at AdvancedPack, so a
            // Condition command needs AdvancedPack even though the later FlowControl entry for
            // Condition lists BasicPack. FlowControl as a function is judged by its first entry,
            // the one with CommandType.Delay. Measure3DCurve is listed twice with the same values,
            // so its second copy never changes a result. Entries built with three arguments get
            // whatever category the FunctionSetup constructor assigns by default.
            m_funcList.AddRange(new FunctionSetup[]
            {
                //1.TeachMode 
                new FunctionSetup(eNCGFunctions.TeachMode,
                                  LicensePack.BasicPack, 
                                  CommandType.Teach, eFunctionCategory.eKinematicsAnalysis|eFunctionCategory.eBasic3Axis),
                //2.AutoTeach, 
                new FunctionSetup(eNCGFunctions.AutoTeach, LicensePack.AdvancedPack, CommandType.AutoTeach),
                //3.DynamicTeaching
                new FunctionSetup(eNCGFunctions.DynamicTeaching, LicensePack.AdvancedPack, CommandType.AutoTeach), //Same as autoteach
                //4.SingleInspItem, 
                new FunctionSetup(eNCGFunctions.SingleInspItem, LicensePack.BasicPack, CommandType.SingleInspItem),
                //5.AxisAlignment, 
                new FunctionSetup(eNCGFunctions.AxisAlignment, LicensePack.AdvancedPack, CommandType.AxisAlignment, eFunctionCategory.eKinematicsAnalysis|eFunctionCategory.eBasic3Axis),
				//7.UserDefinedAction, 
                new FunctionSetup(eNCGFunctions.UserDefinedAction, LicensePack.BasicPack, CommandType.UserDefinedAction),
                //9.Move2NestPos, 
                new FunctionSetup(eNCGFunctions.Move2NestPos, LicensePack.BasicPack, CommandType.Move2NestPos),
                //10.Move2SaftyPos, 
                new FunctionSetup(eNCGFunctions.Move2SaftyPos, LicensePack.BasicPack, CommandType.Move2SaftyPos),
                //11.Move2Point
                new FunctionSetup(eNCGFunctions.Move2Point, LicensePack.BasicPack, CommandType.Move2Point),
                //12.Snapshot
                new FunctionSetup(eNCGFunctions.Snapshot, LicensePack.BasicPack, CommandType.Snapshot),
                //13.ExtractFeatureTmpl
                new FunctionSetup(eNCGFunctions.ExtractFeatureTmpl, LicensePack.AdvancedPack, CommandType.ExtractFeature),
                //14.PickUpStylus 
                new FunctionSetup(eNCGFunctions.PickUpStylus, LicensePack.BasicPack, CommandType.PickUpStylus),
                //15.ReleaseStylus 
                new FunctionSetup(eNCGFunctions.ReleaseStylus, LicensePack.BasicPack, CommandType.ReleaseStylus),
                //16.ReplaceStylus 
                new FunctionSetup(eNCGFunctions.ReplaceStylus, LicensePack.BasicPack, CommandType.ReplaceStylus),
                //17.SelectStylus 
                new FunctionSetup(eNCGFunctions.SelectStylus, LicensePack.BasicPack, CommandType.SelectStylus),
                //18.StylusAlignment
                new FunctionSetup(eNCGFunctions.StylusAlignment, LicensePack.AdvancedPack, CommandType.StylusAlignment),
                //19.StylusCalibration
                new FunctionSetup(eNCGFunctions.StylusCalibration, LicensePack.AdvancedPack, CommandType.StylusCalibration),
                //20.StylusInspection
                new FunctionSetup(eNCGFunctions.StylusInspection, LicensePack.AdvancedPack, CommandType.StylusInspection),
                //21.StylusManualCal
                new FunctionSetup(eNCGFunctions.StylusManualCal, LicensePack.AdvancedPack, CommandType.StylusManual),
                //22.StylusTipTracking
                new FunctionSetup(eNCGFunctions.StylusTipTracking, LicensePack.AdvancedPack, CommandType.StylusTipTracking),
                //23.StylusRouter
                new FunctionSetup(eNCGFunctions.StylusRouter, LicensePack.AdvancedPack, CommandType.StylusRouter),
                //24.RelocateAndResearch
                new FunctionSetup(eNCGFunctions.RelocateAndResearch, LicensePack.AdvancedPack, CommandType.RelocateAndResearch),
                //25 LoadUnLoadModel, 
                new FunctionSetup(eNCGFunctions.LoadUnLoadModel, LicensePack.AdvancedPack, CommandType.LoadUnLoadModel),
                new FunctionSetup(eNCGFunctions.ProfileChange, LicensePack.AdvancedPack, CommandType.ProfileChange),
                new FunctionSetup(eNCGFunctions.Measure3DCurve, LicensePack.AdvancedPack, CommandType.Measure3DCurve, eFunctionCategory.eMeasure3DCurve),
                //26IO Command, 
                new FunctionSetup(eNCGFunctions.IoCommand, LicensePack.AdvancedPack, CommandType.IO),
                //27
                new FunctionSetup(eNCGFunctions.IoWaitSignal, LicensePack.AdvancedPack, CommandType.IOWait), //27
                //28
                new FunctionSetup(eNCGFunctions.ComputationalCmd, LicensePack.AdvancedPack, CommandType.Computation),
                //29
                new FunctionSetup(eNCGFunctions.IoCheckSignalGroup, LicensePack.AdvancedPack, CommandType.IOCheckGroup),
                //30
                new FunctionSetup(eNCGFunctions.IoCheckSignal, LicensePack.AdvancedPack, CommandType.IOCheck),
                //31
                new FunctionSetup(eNCGFunctions.MultiAction, LicensePack.AdvancedPack, CommandType.MultiAction),
                new FunctionSetup(eNCGFunctions.DataTransferCmd, LicensePack.AdvancedPack, CommandType.DataTransfer),
                new FunctionSetup(eNCGFunctions.ConditionCmd, LicensePack.AdvancedPack, CommandType.Condition),
                new FunctionSetup(eNCGFunctions.LoopCmd, LicensePack.AdvancedPack, CommandType.Loop),
                new FunctionSetup(eNCGFunctions.NewProgram, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.OpenProgram, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.SaveProgram, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.SaveProgramAs, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.RunProgram, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.EditProgram, LicensePack.AdvancedPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.DebugProgram, LicensePack.AdvancedPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.PrintReport, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.ExportReport, LicensePack.AdvancedPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.ViewResult, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.ViewLog, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.PointInspection, LicensePack.BasicPack, CommandType.PointInsp),
                new FunctionSetup(eNCGFunctions.LineInspection, LicensePack.BasicPack, CommandType.LineInsp),
                new FunctionSetup(eNCGFunctions.CircleInspection, LicensePack.BasicPack, CommandType.CircleInsp),
                new FunctionSetup(eNCGFunctions.PlaneInspection, LicensePack.BasicPack, CommandType.PlaneInsp),
                new FunctionSetup(eNCGFunctions.DistanceInspection, LicensePack.BasicPack, CommandType.DistanceInsp),
                //51
                new FunctionSetup(eNCGFunctions.advAxisInspection, LicensePack.AdvancedPack, CommandType.AutoTeach),
                //52
                new FunctionSetup(eNCGFunctions.AddRMove2Point, LicensePack.BasicPack, CommandType.AutoTeach),
                //53
                new FunctionSetup(eNCGFunctions.AddAxisAlignment, LicensePack.BasicPack, CommandType.AxisAlignmentEx, eFunctionCategory.eKinematicsAnalysis|eFunctionCategory.eBasic3Axis),
                new FunctionSetup(eNCGFunctions.MearsureCompare, LicensePack.AdvancedPack, CommandType.CompareMeasuredResult),
                new FunctionSetup(eNCGFunctions.SaveData2File, LicensePack.BasicPack, CommandType.SaveData2File),
                new FunctionSetup(eNCGFunctions.CompensationAndSelection, LicensePack.BasicPack, CommandType.StylusComp),
                new FunctionSetup(eNCGFunctions.SaveStylusMap, LicensePack.AdvancedPack, CommandType.ExportStylusMap, eFunctionCategory.eKinematicsAnalysis|eFunctionCategory.eExtraAxis),
                new FunctionSetup(eNCGFunctions.StylusInspectionWithMap, LicensePack.AdvancedPack, CommandType.AutoTeach, eFunctionCategory.eExtraAxis),
                new FunctionSetup(eNCGFunctions.StylusTipSepWithMap, LicensePack.AdvancedPack, CommandType.StylusTipSepWithMap, eFunctionCategory.eExtraAxis),
                new FunctionSetup(eNCGFunctions.OIS_Calibration, LicensePack.AdvancedPack, CommandType.OISCalibration, eFunctionCategory.eExtraAxis),
                new FunctionSetup(eNCGFunctions.ExtraAxisCalibration, LicensePack.AdvancedPack, CommandType.AutoTeach, eFunctionCategory.eExtraAxis),
                new FunctionSetup(eNCGFunctions.ExtraAxisInspection, LicensePack.AdvancedPack, CommandType.AutoTeach, eFunctionCategory.eExtraAxis),

                new FunctionSetup(eNCGFunctions.ResourceSchedulerCmd, LicensePack.AdvancedPack, CommandType.AutoTeach, eFunctionCategory.eKinematicsAnalysis|eFunctionCategory.eMultiExtraAxis),
                new FunctionSetup(eNCGFunctions.StylusCleanCmd, LicensePack.AdvancedPack, CommandType.AutoTeach, eFunctionCategory.eKinematicsAnalysis),
                new FunctionSetup(eNCGFunctions.MeasureDifference, LicensePack.AdvancedPack, CommandType.AutoTeach, eFunctionCategory.eKinematicsAnalysis|eFunctionCategory.eMultiExtraAxis),
                new FunctionSetup(eNCGFunctions.MachinePCDiff, LicensePack.AdvancedPack, CommandType.MachinePCDiff),
                new FunctionSetup(eNCGFunctions.CalibrateEndEffector, LicensePack.AdvancedPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.CisscrewSensorInspection, LicensePack.AdvancedPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.RunMLXSDK, LicensePack.AdvancedPack, CommandType.AutoTeach),

                new FunctionSetup(eNCGFunctions.SaveNCFile, LicensePack.AdvancedPack, CommandType.SaveNCFile, eFunctionCategory.eExtraAxis),

                new FunctionSetup(eNCGFunctions.SharedMemCmd, LicensePack.AdvancedPack, CommandType.SharedMem, eFunctionCategory.eKinematicsAnalysis|eFunctionCategory.eExtraAxis),

                new FunctionSetup(eNCGFunctions.Move2Home, LicensePack.AdvancedPack, CommandType.Move2Home, eFunctionCategory.eExtraAxis),
                new FunctionSetup(eNCGFunctions.MachineMGCmd, LicensePack.BasicPack, CommandType.MachineMG),
                new FunctionSetup(eNCGFunctions.SimpleFindFeature, LicensePack.AdvancedPack, CommandType.SimpleFindFeature),
				new FunctionSetup(eNCGFunctions.SystemModeScheduler, LicensePack.AdvancedPack, CommandType.AutoTeach),

                new FunctionSetup(eNCGFunctions.FlowControl, LicensePack.BasicPack, CommandType.Delay),
                new FunctionSetup(eNCGFunctions.FlowControl, LicensePack.BasicPack, CommandType.Condition),
                new FunctionSetup(eNCGFunctions.FlowControl, LicensePack.BasicPack, CommandType.Message),

                new FunctionSetup(eNCGFunctions.OIS_Profile, LicensePack.AdvancedPack, CommandType.OISProfile, eFunctionCategory.eExtraAxis),
                new FunctionSetup(eNCGFunctions.OIS_TipSeparationM, LicensePack.AdvancedPack, CommandType.OISTipSeparationM, eFunctionCategory.eExtraAxis),
                new FunctionSetup(eNCGFunctions.OIS_TipTracking, LicensePack.AdvancedPack, CommandType.OISTipTracking, eFunctionCategory.eExtraAxis),

				new FunctionSetup(eNCGFunctions.ExecuteScanModeCmd, LicensePack.AdvancedPack, CommandType.ExecuteScanMode),
                new FunctionSetup(eNCGFunctions.Measure3DCurve, LicensePack.AdvancedPack, CommandType.Measure3DCurve, eFunctionCategory.eMeasure3DCurve),

                // The screens' functions. Like NewProgram above they take CommandType.AutoTeach,
                // whose first entry keeps deciding the command-type rule.
                new FunctionSetup(eNCGFunctions.FEATURE_MEASURE_POINT, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.FEATURE_MEASURE_CIRCLEBORE, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.FEATURE_MEASURE_CIRCLEBOSS, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.FEATURE_MEASURE_CIRCLESHAFT, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.FEATURE_MEASURE_WEB, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.FEATURE_MEASURE_POCKET, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.FEATURE_MEASURE_OUTSIDE_CORNER, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.FEATURE_MEASURE_INSIDE_CORNER, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.FEATURE_MEASURE_PLANE, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.FEATURE_MEASURE_LINE, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.FEATURE_MEASURE_CYLINDERBORE, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.FEATURE_MEASURE_CYLINDERBOSS, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.FEATURE_MEASURE_CONEBORE, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.FEATURE_MEASURE_CONEBOSS, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.FEATURE_MEASURE_KEYWAY, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.FEATURE_MEASURE_KEY, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.FEATURE_MEASURE_FLAT, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.SINGLE_BALL, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.AUTO_EVAL_ANGLE, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.AUTO_EVAL_DIST, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.WORKOFFSET_TILTED, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.WORKOFFSET_UPDATE, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.TOOLLENGTH, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.WRITEVARIABLE, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.READVARIABLE, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.IMRingCal, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.eSetSphereWKO, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.eAutoSaveResult, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.eAutoStats, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.ePasswordEnabled, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.eUserCustomizedTolerance, LicensePack.BasicPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.FEATURE_ADV_LCSYS_POINT, LicensePack.AdvancedPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.FEATURE_ADV_LCSYS_LINE, LicensePack.AdvancedPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.FEATURE_ADV_LCSYS_CIRCLE, LicensePack.AdvancedPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.FEATURE_ADV_LCSYS_CYLINDER, LicensePack.AdvancedPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.EVAL_CONCENTRICITY, LicensePack.AdvancedPack, CommandType.AutoTeach),
                new FunctionSetup(eNCGFunctions.eAdvancedFormality, LicensePack.AdvancedPack, CommandType.AutoTeach),
                // Rotary and five-axis work: the extra-axis category of the licence.
                new FunctionSetup(eNCGFunctions.IMRotaryRedundancy, LicensePack.AdvancedPack, CommandType.AutoTeach, eFunctionCategory.eExtraAxis),
                new FunctionSetup(eNCGFunctions.eRotaryAxes, LicensePack.AdvancedPack, CommandType.AutoTeach, eFunctionCategory.eExtraAxis),
                new FunctionSetup(eNCGFunctions.Link3Axes, LicensePack.AdvancedPack, CommandType.AutoTeach, eFunctionCategory.eExtraAxis),
                new FunctionSetup(eNCGFunctions.MeasureSkewedPoint, LicensePack.AdvancedPack, CommandType.AutoTeach, eFunctionCategory.eExtraAxis),
                new FunctionSetup(eNCGFunctions.MeasureSkewedPlane, LicensePack.AdvancedPack, CommandType.AutoTeach, eFunctionCategory.eExtraAxis),
                new FunctionSetup(eNCGFunctions.eSetAngleWhitLine, LicensePack.AdvancedPack, CommandType.AutoTeach, eFunctionCategory.eExtraAxis),
                new FunctionSetup(eNCGFunctions.eSetAngleTurnMidKey, LicensePack.AdvancedPack, CommandType.AutoTeach, eFunctionCategory.eExtraAxis),
                new FunctionSetup(eNCGFunctions.eSetAngleByKeyWay, LicensePack.AdvancedPack, CommandType.AutoTeach, eFunctionCategory.eExtraAxis),
                new FunctionSetup(eNCGFunctions.eSetRotMidFlat, LicensePack.AdvancedPack, CommandType.AutoTeach, eFunctionCategory.eExtraAxis),
                new FunctionSetup(eNCGFunctions.eSetRotMidPlane, LicensePack.AdvancedPack, CommandType.AutoTeach, eFunctionCategory.eExtraAxis),
            });
        }

        /// <summary>
        /// Filled by DefineFunctionLevel and searched from the front by both lookup methods; empty
        /// until that method runs.
        /// </summary>
        private List<FunctionSetup> m_funcList = new List<FunctionSetup>();

        /// <summary>
        /// Finds the first entry for efunc and grants it only when that entry's category is
        /// licensed and licInfo is at least the entry's level; a function with no entry is refused.
        /// The &gt;= compares LicensePack values numerically, so the enum's order decides which
        /// packs cover which. In the table as filled, ViewLog is set to BasicPack and EditProgram
        /// to AdvancedPack.
        /// </summary>
        public bool IsLicensedFunction(eNCGFunctions efunc, LicensePack licInfo)
        {
            bool bResult = false;
            // Only the first entry for the function counts; later entries for the same function
            // are ignored.
            FunctionSetup fs = m_funcList.FirstOrDefault(p => p.FunctionType == efunc);
            if (fs != null)
            {
                // Category is checked before level, so a high pack cannot open a function whose
                // category is not licensed.
                if(IsLicensedCategory(fs.CategoryType))
                {
                    if(licInfo >= fs.Level)
                        bResult = true;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Same test as IsLicensedFunction but keyed by command type, with one difference: a
        /// command type absent from the table is allowed rather than refused.
        /// </summary>
        public bool IsLicensedCommandType(CommandType type, LicensePack licinfo)
        {
            bool bResult = false;
            // Many functions share CommandType.AutoTeach, so for that type only the first
            // AutoTeach entry, the AutoTeach function at AdvancedPack, decides the answer for all
            // of them.
            FunctionSetup fs = m_funcList.FirstOrDefault(p => p.CmdType == type);
            if(fs != null)
            {
                if(IsLicensedCategory(fs.CategoryType))
                {
                    if (licinfo >= fs.Level)
                        bResult = true;
                }
            }
            else
            {
                // Unlisted command types pass without any category or pack check, and so does
                // every command type while the table is still empty.
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Checks efunc against the pack held in FunctionLevel, so the answer changes as soon as
        /// that property is set.
        /// </summary>
        public bool FunctionEnabled(eNCGFunctions efunc)
        {
            return IsLicensedFunction(efunc, FunctionLevel);
        }

        /// <summary>
        /// Command-type counterpart of FunctionEnabled, using the same stored pack.
        /// </summary>
        public bool CommandTypeEnabled(CommandType eType)
        {
            return IsLicensedCommandType(eType, FunctionLevel);
        }

        /// <summary>
        /// The pack that FunctionEnabled and CommandTypeEnabled compare against. A new value
        /// applies from the next check onward and leaves the category list untouched.
        /// </summary>
        public LicensePack FunctionLevel
        {
            get { return m_functionLevel; }
            set
            {
                m_functionLevel = value;
                string sText = string.Empty;
                if (value == LicensePack.BasicPack)
                    sText = GlobalResource.StringRes.OPT_LIC_POWER_BASIC;
                else if (value == LicensePack.AdvancedPack)
                    sText = GlobalResource.StringRes.OPT_LIC_POWER_ADVANCED;
                else if (value == LicensePack.CategoryModule)
                    sText = GlobalResource.StringRes.OPT_LIC_CATEGORY_MODULE;
            }
        }
        /// <summary>
        /// Starts at AdvancedPack, which is the level used by every check until FunctionLevel is
        /// set.
        /// </summary>
        private LicensePack m_functionLevel = LicensePack.AdvancedPack;

        /// <summary>
        /// Empties the licensed categories. Until categories are added again, only masks carrying
        /// the eBasic3Axis bit pass IsLicensedCategory.
        /// </summary>
        public void ResetCategoryList()
        {
            m_LicensedCategory.Clear();
        }

        /// <summary>
        /// Adds one category with no duplicate check. A duplicate changes nothing for the bit
        /// tests, but it raises the count that IsLicensedCategory reads when eKineSetupOnly is
        /// present.
        /// </summary>
        public void AddLicensedCategory(eFunctionCategory type)
        {
            m_LicensedCategory.Add(type);
        }

        /// <summary>
        /// Decides whether a category mask is licensed. With eKineSetupOnly in the list, any mask
        /// with the eKinematicsAnalysis bit passes at once, and if eKineSetupOnly is the list's
        /// only entry every other mask fails. Otherwise a mask passes when it has the eBasic3Axis
        /// bit or shares any bit with a licensed category. A mask with no bits set never passes.
        /// </summary>
        public bool IsLicensedCategory(eFunctionCategory type)
        {
            // Records only whether eKineSetupOnly is present; the loop stops at the first one
            // found.
            bool bHasKineOnly = false;
            foreach(eFunctionCategory category in m_LicensedCategory)
            {
                if(category == eFunctionCategory.eKineSetupOnly)
                {
                    bHasKineOnly = true;
                    break;
                }
            }

            if(bHasKineOnly)
            {
                // Bit test on the underlying values: any overlap with eKinematicsAnalysis counts,
                // so TeachMode's eKinematicsAnalysis|eBasic3Axis mask passes here.
                uint bCheckKineCategory = (uint)type & (uint)eFunctionCategory.eKinematicsAnalysis;
                if (bCheckKineCategory != 0)
                    return true;
                else
                {
                    // A count of one means eKineSetupOnly is all that is licensed. With the list
                    // [eKineSetupOnly], eExtraAxis is refused, and so is a plain eBasic3Axis mask,
                    // because this return comes before the basic-axis rule. With [eKineSetupOnly,
                    // eExtraAxis] the code falls through and eExtraAxis then passes in the loop
                    // below. Adding eKineSetupOnly twice also gives a count of two and falls
                    // through.
                    bool bOnlyKine = 1 == m_LicensedCategory.Count;
                    if (bOnlyKine)
                        return false;
                }
            }

            // Basic three-axis work passes with no category licensed at all, including when the
            // list is empty.
            if ((type & eFunctionCategory.eBasic3Axis) != 0)
                return true;
            // Any shared bit is enough; for example, eKinematicsAnalysis|eMultiExtraAxis passes
            // when only eMultiExtraAxis is licensed.
            foreach (eFunctionCategory category in m_LicensedCategory)
            {
                if((type & category) != 0)
                    return true;
            }
            // Reached when no licensed category overlaps the mask, which includes every mask
            // without eBasic3Axis when the list is empty.
            return false;
        }

        /// <summary>
        /// Categories granted by the licence; filled through AddLicensedCategory, cleared by
        /// ResetCategoryList, and empty at the start.
        /// </summary>
        private List<eFunctionCategory> m_LicensedCategory = new List<eFunctionCategory>();
        /// <summary>
        /// Backing field for Instance; null until the first read.
        /// </summary>
        private static LicenseCategory _instance = null;
    }
}
