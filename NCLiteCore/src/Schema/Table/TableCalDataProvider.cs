/*
 * Loads, saves and queries the rotary-table calibration file, keeping one shared RotaryTables set
 * in m_tables that all methods read and change. LoadFile fills that set from the current schema,
 * or migrates it through the legacy schema; SetTableInfo writes a calibration command's results
 * into it, and the Get methods copy stored values back into a command or return single vectors.
 * Entries are keyed by axis and spindle type through GetAxis. Nothing is written to disk until
 * SaveFile is called with a path.
 */
using System;

using System.Text;
using Garrolor.Software.NCGage.HelperLib;

namespace NCLiteCore.Schema.Table
{
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Kinematics;
    using NCLiteCore.Commands.CalibrationCommand;
    using Utilities;

    public class TableCalDataProvider
    {
        private string strFileName = Utilities.NCGUtility.PublicDocPath + HelperLib.Constant.ConstantDef.PCD_CALIBRATION_ROTARY_TABLE_FILE;
        private string pathToXsd = Utilities.NCGUtility.AppInstalledFolder + HelperLib.Constant.ConstantDef.PCD_TABLE_CAL_DATA_SCHEMA;
        private string pathToLegacyXsd = Utilities.NCGUtility.AppInstalledFolder + HelperLib.Constant.ConstantDef.PCD_TABLE_CAL_DATA_SCHEMA_LEGACY;
        /// <summary>
        /// Stays null until LoadFile succeeds or SetTableInfo loads the defaults; the lookup
        /// methods treat null as no entries.
        /// </summary>
        private RotaryTables m_tables = null;
        private const int NOT_FOUND = -1;

        /// <summary>
        /// Shows the error box and then asks the application to exit; control still returns here,
        /// so LoadFile goes on to return false.
        /// </summary>
        private void HandleCorruptDatFile()
        {
            System.Windows.Forms.MessageBox.Show(
                string.Format(GlobalResource.StringRes.ERROR_FAILE_CORRUPT_FILE, Utilities.NCGUtility.OEMBehavior.DataFileName()),
                "Error",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            System.Windows.Forms.Application.Exit();
        }


        /// <summary>
        /// When the calibration file is missing, the initial-calibration sentinel time is returned
        /// instead of a file time.
        /// </summary>
        public DateTime GetFileTime()
        {
            if (System.IO.File.Exists(strFileName))
                return System.IO.File.GetLastWriteTime(strFileName);
            else
                return HelperLib.Constant.DefaultValues.DateTime_InitCalibration;
        }
        /// <summary>
        /// Returns false without touching m_tables when the file is absent. Only IOException is
        /// caught here; any other exception passes to the caller.
        /// </summary>
        public bool LoadFile()
        {
            bool bReturn = true;
            if (!System.IO.File.Exists(strFileName))
            {
                return false;
            }

            try
            {
                // The InvariantCultureContext scope encloses the stream and the deserializer, and
                // it is disposed when the block ends.
                using (new InvariantCultureContext())
                {
                    using (System.IO.FileStream fileStream = new System.IO.FileStream(strFileName, System.IO.FileMode.Open))
                    {
                        // The current schema is tried first and the legacy schema second; a file
                        // that fits neither is reported as corrupt.
                        if (XMLUtilities.Validate(fileStream, pathToXsd))
                        {

                            XmlSerializer deserializer = new XmlSerializer(typeof(RotaryTables));
                            m_tables = (RotaryTables)deserializer.Deserialize(fileStream);
                        }
                        else if (XMLUtilities.Validate(fileStream, pathToLegacyXsd))
                        {
                            XmlSerializer deserializer = new XmlSerializer(typeof(legacy.RotaryTable));
                            legacy.RotaryTable legacyTable = (legacy.RotaryTable)deserializer.Deserialize(fileStream);
                            // The legacy record is converted into the current layout, using the
                            // current schema path for its default entry.
                            this.m_tables = legacy.TableCalData.Migrate(pathToXsd, legacyTable);
                        }
                        else
                        {
                            HandleCorruptDatFile();
                            bReturn = false;
                        }
                    }
                }
            }
            catch (System.IO.IOException ex)
            {
                bReturn = false;
                Bugout.CreateException(ex);
                Bugout.WriteException(ex);
            }
            return bReturn;
        }
        /// <summary>
        /// Writes m_tables to the given path rather than to the file LoadFile reads.
        /// FileMode.Create replaces any existing file, and any exception is logged and turned into
        /// a false result.
        /// </summary>
        public bool SaveFile(string filepath)
        {
            bool bReturn = false;
            try
            {
                using (new InvariantCultureContext())
                {
                    using (System.IO.FileStream fileStream = new System.IO.FileStream(filepath, System.IO.FileMode.Create))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(RotaryTables));
                        serializer.Serialize(fileStream, m_tables);
                    }
                }
                bReturn = true;
            }
            catch (Exception e)
            {
                Console.WriteLine("TableCalData provider exception : " + e.StackTrace);
                Bugout.CreateException(e);
                Bugout.WriteException(e);
                return bReturn;
            }
            return bReturn;
        }
        /// <summary>
        /// Hands the whole current table set to the statistics writer; as with SaveFile, any
        /// exception results in false.
        /// </summary>
        public bool SaveStatisticsFile(string filepath)
        {
            bool bReturn = false;
            try
            {
                using (new InvariantCultureContext())
                {
                    Stastistics.TableCalibrationStatistics stats = new Stastistics.TableCalibrationStatistics(this.m_tables);
                    stats.OutputFile(filepath);
                }
                bReturn = true;
            }
            catch (Exception e)
            {
                Console.WriteLine("TableCalData provider exception : " + e.StackTrace);
                Bugout.CreateException(e);
                Bugout.WriteException(e);
                return bReturn;
            }
            return bReturn;
        }

        /// <summary>
        /// Linear search that skips null slots and returns the first entry whose axis and spindle
        /// type both match. The spindle type is compared by integer value, so the two enumerations
        /// must share the same numbering. Returns NOT_FOUND when there are no tables or no match.
        /// </summary>
        private int GetAxis(MachineAxesEnum axis, eSpindleType spindleType)
        {
            int i = NOT_FOUND;
            if (null == m_tables)
            {
                return i;
            }
            for (i = 0; i < m_tables.RotaryTable.Length; i++)
            {
                if (null == m_tables.RotaryTable[i]) continue;
                if ((m_tables.RotaryTable[i].AxisID == TableCalData.Convert(axis))
                    && ((int)m_tables.RotaryTable[i].SpindleType == (int)spindleType))
                {
                    return i;
                }
            }
            return NOT_FOUND;
        }
        /// <summary>
        /// Creates the default set when nothing is loaded, and adds a new slot when the axis and
        /// spindle pair is unknown. Only a new slot gets the spindle type written; AxisID is set
        /// later by StoreTableCalibrationResults. The method always returns true.
        /// </summary>
        public bool SetTableInfo(MachineAxesEnum axis, eSpindleType spindleType, CommandRotTableCalibration cmd)
        {
            if (null == m_tables)
            {
                m_tables = TableCalData.LoadDefault(pathToXsd);
            }

            int index = GetAxis(axis, spindleType);
            if (index < 0)
            {
                index = InsertTable();
                m_tables.RotaryTable[index].SpindleType = (MachineSpindleType)spindleType;
            }

            StoreTableCalibrationResults(m_tables.RotaryTable[index], cmd);
            StoreTableCalibrationSettings(m_tables.RotaryTable[index], cmd);

            return true;
        }

        /// <summary>
        /// Creates the Reporting and AxisInfo objects when they are missing, then overwrites them
        /// from the command.
        /// </summary>
        private void StoreTableCalibrationResults(RotaryTablesRotaryTable table, CommandRotTableCalibration cmd)
        {
            if (null == table.Reporting)
                table.Reporting = new RotaryTablesRotaryTableReporting();

            if (null == table.Reporting.AxisInfo)
                table.Reporting.AxisInfo = new AxisInfo();

            table.Reporting.AxisInfo.CircleCenter = NCConvert.VectorToString(cmd.m_circleCenter);
            table.Reporting.AxisInfo.RotateRadius = cmd.ActualRadius;
            table.Reporting.AxisInfo.RotateVector = NCConvert.VectorToString(cmd.ActualNormal);
            table.Reporting.AxisInfo.RotateCenter = NCConvert.VectorToString(cmd.ActualMeasurePoint);
            table.CalibrationTime = cmd.CalibrateTime;
            table.AxisID = TableCalData.Convert(cmd.AxisID);
            // The sphere list is replaced, not merged. Each row of m_sphereData holds the angle in
            // column 0, the centre X, Y and Z in columns 1 to 3, the radius in column 4 and the
            // form error in column 5.
            table.Reporting.Spheres = new Sphere[cmd.NumPositions];
            for (int i = 0; i < cmd.NumPositions; i++)
            {
                table.Reporting.Spheres[i] = new Sphere();
                table.Reporting.Spheres[i].Angle = cmd.m_sphereData[i, 0];
                string strCenter = NCConvert.VectorToString(cmd.m_sphereData[i, 1], cmd.m_sphereData[i, 2], cmd.m_sphereData[i, 3]);
                table.Reporting.Spheres[i].Center = strCenter;
                table.Reporting.Spheres[i].Radius = cmd.m_sphereData[i, 4];
                table.Reporting.Spheres[i].FormError = cmd.m_sphereData[i, 5];
            }
        }
        /// <summary>
        /// Settings and ArtifactTool are created when missing. Positions is stored as a
        /// space-separated angle list built from the two sweep limits, not the sweep values
        /// themselves.
        /// </summary>
        private void StoreTableCalibrationSettings(RotaryTablesRotaryTable table, CommandRotTableCalibration cmd)
        {
            if (null == table.Settings)
                table.Settings = new Settings();

            if (null == table.Settings.ArtifactTool)
                table.Settings.ArtifactTool = new SettingsArtifactTool();

            table.Settings.ArtifactTool.Center = NCConvert.VectorToString(cmd.SphereToolCenter);
            table.Settings.ArtifactTool.Radius = cmd.SphereToolRadius;
            table.Settings.ArtifactTool.RotaryABC = NCConvert.VectorToString(cmd.SphereToolTableAngle);
            table.Settings.ArtifactTool.StemVector = NCConvert.VectorToString(cmd.SphereToolVector);
            table.Settings.FeedRate = cmd.MotionParams.m_moveSpeed;
            table.Settings.Prehit = cmd.MotionParams.m_prehit;
            table.Settings.PointsPerSphere = cmd.NumSpherePoints;
            table.Settings.Positions = ComputePositions(cmd.Sweeps[0], cmd.Sweeps[1], cmd.NumPositions);

            table.Settings.SafeHeight = cmd.ClearancePlaneHeight;
            table.Settings.UsedWorkOffset = cmd.WorkOffset.gName;
        }
        /// <summary>
        /// A zero span or a span of 360 (within 0.001) counts as a full turn: the positions are
        /// spread as 360/npos, so the end angle does not repeat the start. For example, 0 to 360
        /// with 4 positions gives delta 90 and "0 90 180 270". Any other span includes both
        /// endpoints, so 0 to 90 with 4 positions gives delta 30 and "0 30 60 90".
        /// </summary>
        private string ComputePositions(double startAngle, double endAngle, int npos)
        {
            double delta = 0.0;
            if ((Math.Abs(endAngle - startAngle) < 0.001)
                || (Math.Abs(Math.Abs(endAngle - startAngle) - 360.0) < 0.001))
            {
                delta = 360.0 / (double)npos;
            }
            else
                delta = (endAngle - startAngle) / (double)(npos - 1);
            string strPositions = string.Empty;
            for (int i = 0; i < npos; i++)
            {
                double dValue = startAngle + delta * (double)i;
                // Values are joined with single spaces and have no trailing space, which is the
                // form IsTableCalibrated and RestoreTableCalibrationSettings split on.
                strPositions += dValue.ToString();
                if (i < npos - 1)
                    strPositions += " ";
            }
            return strPositions;
        }

        /// <summary>
        /// The result stays at the initial-calibration sentinel unless an entry exists and passes
        /// the sphere-count check.
        /// </summary>
        public void GetTableCalibrationTime(MachineAxesEnum axis, eSpindleType spindleType, out DateTime dTime)
        {
            int index = GetAxis(axis, spindleType);
            dTime = HelperLib.Constant.DefaultValues.DateTime_InitCalibration;
            if (index >= 0)
            {
                RotaryTablesRotaryTable table = m_tables.RotaryTable[index];
                if (IsTableCalibrated(table))
                    dTime = table.CalibrationTime;
            }
        }
        /// <summary>
        /// True only when the stored time is strictly later than the sentinel, so an entry still
        /// holding the sentinel time counts as uncalibrated.
        /// </summary>
        public bool IsTableCalibrated(MachineAxesEnum axis, eSpindleType spindleType)
        {
            DateTime dTime;
            GetTableCalibrationTime(axis, spindleType, out dTime);
            if (dTime.CompareTo(HelperLib.Constant.DefaultValues.DateTime_InitCalibration) > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Counts as calibrated when there is at least one sphere and the sphere count equals the
        /// number of space-separated tokens in Positions. For example, "0 90 180 270" with 4
        /// spheres passes, but with 3 spheres it fails.
        /// </summary>
        private bool IsTableCalibrated(RotaryTablesRotaryTable table)
        {
            bool bReturn = false;
            if (table != null)
            {
                if (table.Reporting.Spheres.Length > 0)
                {
                    string pos = table.Settings.Positions.Trim();
                    string[] split = pos.Split(' ');
                    if (table.Reporting.Spheres.Length == split.Length)
                    {
                        bReturn = true;
                    }
                }

            }
            return bReturn;
        }
        /// <summary>
        /// Returns false when there are no tables or no matching entry, and then leaves cmd
        /// untouched.
        /// </summary>
        public bool GetTableInfo(MachineAxesEnum axis, eSpindleType spindleType, CommandRotTableCalibration cmd)
        {
            if (null == m_tables)
                return false;
            int index = GetAxis(axis, spindleType);

            if (index >= 0)
            {
                cmd.AxisID = axis;

                AxisDef[] axesDef = Core.MachineManager.DefinedAxes;
                // Every enabled axis definition mapped to this axis overwrites the nominal point
                // and normal, so the last matching definition wins.
                for (int i = 0; i < axesDef.Length; i++)
                {
                    if (axesDef[i].AxisEnabled && axesDef[i].MaptoNCGAxisID == axis)
                    {
                        cmd.NominalMeasurePoint = axesDef[i].PivotXYZ;
                        cmd.NominalNormal = axesDef[i].RotationIJK;
                    }
                }
                AxisDef def = Core.MachineManager.GetMachineAxis(axis);
                cmd.IsClockwise = (def.RotateDirection == RotaryDirection.Clockwise);

                // Settings are restored after results because both set NumPositions: the count
                // from the Positions tokens replaces the sphere count.
                RestoreTableCalibrationResults(cmd, m_tables.RotaryTable[index]);
                RestoreTableCalibrationSettings(cmd, m_tables.RotaryTable[index]);
            }
            return (index < 0 ? false : true);
        }

        private void RestoreTableCalibrationResults(CommandRotTableCalibration cmd, RotaryTablesRotaryTable table)
        {
            cmd.m_circleCenter = NCConvert.StringToVector(table.Reporting.AxisInfo.CircleCenter);
            cmd.ActualRadius = table.Reporting.AxisInfo.RotateRadius;
            // The stored rotate vector is copied into both the actual normal and the plane normal.
            cmd.ActualNormal = cmd.m_planeNormal = NCConvert.StringToVector(table.Reporting.AxisInfo.RotateVector);
            cmd.ActualMeasurePoint = NCConvert.StringToVector(table.Reporting.AxisInfo.RotateCenter);
            // CalibrateTime is reset to the sentinel first, so an entry that fails the
            // sphere-count check reads as uncalibrated.
            cmd.CalibrateTime = HelperLib.Constant.DefaultValues.DateTime_InitCalibration;
            if (IsTableCalibrated(table))
            {
                cmd.CalibrateTime = table.CalibrationTime;
            }
            cmd.NumPositions = table.Reporting.Spheres.Length;
            // The sphere data is rebuilt with the same six-column layout that
            // StoreTableCalibrationResults reads.
            cmd.m_sphereData = new double[cmd.NumPositions, 6];
            for (int i = 0; i < cmd.NumPositions; i++)
            {
                Sphere sph = table.Reporting.Spheres[i];
                double[] center = new double[3];
                center = DataParseUtil.ToPCDPoint(sph.Center);
                cmd.m_sphereData[i, 0] = sph.Angle;
                cmd.m_sphereData[i, 1] = center[0];
                cmd.m_sphereData[i, 2] = center[1];
                cmd.m_sphereData[i, 3] = center[2];
                cmd.m_sphereData[i, 4] = sph.Radius;
                cmd.m_sphereData[i, 5] = sph.FormError;
            }
        }
        private void RestoreTableCalibrationSettings(CommandRotTableCalibration cmd, RotaryTablesRotaryTable table)
        {
            cmd.SphereToolCenter = NCConvert.StringToVector(table.Settings.ArtifactTool.Center);
            cmd.SphereToolRadius = table.Settings.ArtifactTool.Radius;
            cmd.SphereToolTableAngle = NCConvert.StringToVector(table.Settings.ArtifactTool.RotaryABC);
            cmd.SphereToolVector = NCConvert.StringToVector(table.Settings.ArtifactTool.StemVector);
            cmd.MotionParams.m_moveSpeed = table.Settings.FeedRate;
            cmd.MotionParams.m_prehit = table.Settings.Prehit;
            string[] splitpos = table.Settings.Positions.Split(' ');
            bool result = true;
            // The sweep limits come back from the first and last tokens. For a full turn stored as
            // "0 90 180 270", they return as 0 and 270; ComputePositions(0, 270, 4) then takes the
            // other branch with delta 90 and rebuilds the same list.
            cmd.Sweeps[0] = NCConvert.StringToDouble(splitpos[0], out result);
            cmd.Sweeps[1] = NCConvert.StringToDouble(splitpos[splitpos.Length - 1], out result);
            cmd.NumPositions = splitpos.Length;
            cmd.NumSpherePoints = table.Settings.PointsPerSphere;
            cmd.ClearancePlaneHeight = table.Settings.SafeHeight;
            cmd.WorkOffset.gName = table.Settings.UsedWorkOffset;
        }
        /// <summary>
        /// The caller's array is replaced with three zeros before the lookup, so a false result
        /// still leaves a zero vector.
        /// </summary>
        public bool GetRotateVector(MachineAxesEnum axis, eSpindleType spindleType, ref double[] rotvec)
        {
            bool bReturn = false;
            int iAxis = GetAxis(axis, spindleType);
            rotvec = new double[3];
            if (iAxis >= 0)
            {
                RotaryTablesRotaryTable table = m_tables.RotaryTable[iAxis];
                rotvec = NCConvert.StringToVector(table.Reporting.AxisInfo.RotateVector);
                bReturn = true;
            }
            return bReturn;
        }
        /// <summary>
        /// Same pattern as GetRotateVector: zeros and false when no entry matches the axis and
        /// spindle type.
        /// </summary>
        public bool GetRotateCenter(MachineAxesEnum axis, eSpindleType spindleType, ref double[] rotcenter)
        {
            bool bReturn = false;
            int iAxis = GetAxis(axis, spindleType);
            rotcenter = new double[3];
            if (iAxis >= 0)
            {
                RotaryTablesRotaryTable table = m_tables.RotaryTable[iAxis];
                rotcenter = NCConvert.StringToVector(table.Reporting.AxisInfo.RotateCenter);
                bReturn = true;
            }
            return bReturn;
        }

        /// <summary>
        /// Needs m_tables to be loaded. A null slot is reused first; otherwise the array grows by
        /// one. For example, a full array of length 2 becomes length 3 and the new entry goes at
        /// index 2. The slot is filled with a fresh default entry.
        /// </summary>
        private int InsertTable()
        {
            int index = -1;
            for (int i = 0; i < m_tables.RotaryTable.Length; i++)
            {
                if (m_tables.RotaryTable[i] == null)
                {
                    index = i;
                    break;
                }
            }
            if (index == -1)
            {
                RotaryTablesRotaryTable[] newarr = m_tables.RotaryTable;
                int oldLength = m_tables.RotaryTable.Length;
                Array.Resize<RotaryTablesRotaryTable>(ref newarr, m_tables.RotaryTable.Length + 1);
                m_tables.RotaryTable = newarr;
                index = oldLength;
            }
            m_tables.RotaryTable[index] = TableCalData.Create(pathToXsd);
            return index;
        }
    }
}
