/*
 * Keeps wrist-head calibration data in memory as a WristHead whose Wrist array holds one entry per
 * axis and spindle-type pair, and moves it to and from an XML file. LoadFile reads the file under
 * either the current schema or the legacy 3.0 schema; legacy data is migrated into the current
 * form. SetTableInfo finds the entry for an axis and spindle type, appending one when none exists,
 * and copies a calibration command's results and settings into it. SaveFile and SaveStatisticsFile
 * then write the in-memory data out, as XML or as statistics.
 */
using System;
using System.Linq;
using System.Text;
using NCLiteCore.Stastistics;
using NCLiteCore.Commands.CalibrationCommand;
using Utilities;
using Kinematics;
using System.IO;
using System.Xml.Serialization;
using HelperLib.Constant;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore.Schema.Wrist.Legacy30;

namespace NCLiteCore.Schema.Wrist
{
    public class WristCalDataProvider
    {
        /// <summary>
        /// Returned by GetAxis when no entry matches; GetWrist turns it into null and SetTableInfo
        /// into an append.
        /// </summary>
        private const int INDEX_NOT_FOUND = -1;
        private WristHead m_wristData = null;
        /// <summary>
        /// The current schema path is also handed to WristCalDatUtils.Migrate and
        /// WristCalData.Create when entries are built.
        /// </summary>
        private string m_pathToXsd = NCGUtility.AppInstalledFolder + ConstantDef.PCD_WRIST_CAL_DATA_SCHEMA;
        private string m_pathToFile = NCGUtility.PublicDocPath + ConstantDef.PCD_CALIBRATION_WRIST_FILE;
        private string m_pathToLegacy30Xsd = NCGUtility.AppInstalledFolder + ConstantDef.PCD_WRIST_CAL_DATA_SCHEMA_30LEGACY;

        public WristCalDataProvider()
        {
            // Starts with a one-slot array whose slot is null; GetAxis skips null slots, so this
            // placeholder never matches a lookup.
            m_wristData = new WristHead();
            m_wristData.Wrist = new WristHeadWrist[1];
        }

        /// <summary>
        /// Returns the file's last write time, or DefaultValues.DateTime_InitCalibration when the
        /// file is absent.
        /// </summary>
        public DateTime GetFileTime()
        {
            if (File.Exists(m_pathToFile))
            {
                return File.GetLastWriteTime(m_pathToFile);
            }

            return DefaultValues.DateTime_InitCalibration;
        }

        public bool LoadFile()
        {
            // Stays false when the file is missing or matches neither schema, and m_wristData is
            // then left as it was.
            bool breturn = false;

            if (!File.Exists(m_pathToFile))
            {
                Bugout.WriteFile(DebugLevels.JustTheFacts, "Wrist Cal data file is not found.");
                return breturn;
            }

            using (new InvariantCultureContext())
            {
                using (var fs = new FileStream(m_pathToFile, FileMode.Open))
                {
                    // The current schema is tried first; only if that check fails is the same
                    // stream checked against the legacy schema.
                    if (XMLUtilities.Validate(fs, m_pathToXsd))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(WristHead));
                        m_wristData = (WristHead)serializer.Deserialize(fs);
                        breturn = true;
                    }
                    else if (XMLUtilities.Validate(fs, m_pathToLegacy30Xsd))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(Legacy30.WristHead));
                        var legacy30data = (Legacy30.WristHead)serializer.Deserialize(fs);
                        // Legacy data is not kept in its old shape; it is converted into a current
                        // WristHead, built with the current schema path.
                        m_wristData = WristCalDatUtils.Migrate(m_pathToXsd, legacy30data);
                        breturn = true;
                    }
                }
            }

            return breturn;
        }

        /// <summary>
        /// FileMode.Create overwrites any existing file. Exceptions are logged through Bugout and
        /// the console and not rethrown, so a caller gets no sign that the save failed.
        /// </summary>
        public void SaveFile(string pathFile)
        {
            try
            {
                using (new InvariantCultureContext())
                {
                    using (var fs = new FileStream(pathFile, FileMode.Create))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(WristHead));
                        serializer.Serialize(fs, m_wristData);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("WristCalDataProvider.SaveData exception : " + e.StackTrace);
                Bugout.CreateException(e);
                Bugout.WriteException(e);
            }
        }

        public void SaveStatisticsFile(string pathFile)
        {
            try
            {
                using (new InvariantCultureContext())
                {
                    // Statistics are built from whatever is in memory now, so they reflect unsaved
                    // changes made by SetTableInfo.
                    WristCalibrationStatistics statistics = new WristCalibrationStatistics(m_wristData);

                    statistics.OutputFile(pathFile);
                }
            }
            catch (Exception e)
            {
                // As in SaveFile, failures are logged and swallowed rather than passed to the
                // caller.
                Bugout.WriteFile(DebugLevels.JustTheFacts, "SaveStatisticsFile Exception " + e.Message);
                Console.WriteLine("WristCalDataProvider.SaveStatisticsFile exception : " + e.StackTrace);
            }
        }

        #region Access WristCal data

        /// <summary>
        /// Returns null when no entry matches the axis and spindle type.
        /// </summary>
        public WristHeadWrist GetWrist(MachineAxesEnum axis, eSpindleType spindleType)
        {
            int index = GetAxis(axis, spindleType);

            WristHeadWrist result = null;
            if (!(index == INDEX_NOT_FOUND))
            {
                result = m_wristData.Wrist[index];
            }
            return result;
        }

        /// <summary>
        /// Linear scan that returns the first entry whose converted axis ID and spindle type,
        /// compared as ints, both match; with duplicate entries only the first is ever found. Right
        /// after the constructor the array is [null], so every lookup returns -1.
        /// </summary>
        private int GetAxis(MachineAxesEnum axisID, eSpindleType spindleType)
        {
            int result = INDEX_NOT_FOUND;

            if (m_wristData == null)
                return result;

            for (int index = 0; index < m_wristData.Wrist.Length; index++)
            {
                if (m_wristData.Wrist[index] == null)
                    continue;

                if (m_wristData.Wrist[index].AxisID == WristCalData.Convert(axisID) && (int)m_wristData.Wrist[index].SpindleType == (int)spindleType)
                {
                    return index;
                }
            }
            return result;
        }

        public bool SetTableInfo(MachineAxesEnum axisID, eSpindleType spindleType, CommandWristHeadCalibration cmd)
        {
            if (m_wristData == null)
            {
                LoadFile();
            }

            int index = GetAxis(axisID, spindleType);

            // On no match a new entry is appended and keyed with this axis and spindle type, so
            // the next lookup finds it; the method returns true in every path.
            if (index < 0)
            {
                index = InsertTable();
                m_wristData.Wrist[index].AxisID = WristCalData.Convert(axisID);
                m_wristData.Wrist[index].SpindleType = (MachineSpindleType)spindleType;
            }
            // The results and the settings that produced them are written into the same entry,
            // replacing earlier values for this pair.
            StoreTableCalibrationResults(m_wristData.Wrist[index], cmd);
            StoreTableCalibrationSettings(m_wristData.Wrist[index], cmd);
            return true;
        }

        private void StoreTableCalibrationResults(WristHeadWrist wrist, CommandWristHeadCalibration cmd)
        {
            CalibrationResults calResults = new CalibrationResults(wrist);
            calResults.RotateRadius = cmd.ActualRadius;
            calResults.RotateVector = cmd.ActualNormal;
            calResults.RotateCenter = cmd.ActualMeasurePoint;
            // The calibration time is set directly on the entry, not through CalibrationResults.
            wrist.CalibrationTime = cmd.CalibrateTime;
        }

        private void StoreTableCalibrationSettings(WristHeadWrist wrist, CommandWristHeadCalibration cmd)
        {
            CalibrationSettings calSettings = new CalibrationSettings(wrist);
            calSettings.ArtifactCenter = cmd.SphereToolCenter;
            calSettings.ArtifactRadius = cmd.SphereToolRadius;
            calSettings.StemVector = cmd.SphereToolVector;
            calSettings.RotaryABC = cmd.SphereToolTableAngles;
            calSettings.FeedRate = cmd.MotionParams.m_moveSpeed;
            calSettings.Prehit = cmd.MotionParams.m_prehit;
            calSettings.SafeHeight = cmd.ClearancePlaneHeight;
            calSettings.UsedWorkOffset = cmd.WorkOffset.gName;
            // ToArray gives Positions its own array, so later changes to the command's list do not
            // reach it.
            calSettings.Positions = cmd.WristAngleList.ToArray();
            calSettings.PointsPerSphere = cmd.NumPointsPerSphere;
        }

        /// <summary>
        /// Grows the array by one and returns the new last index. For example, length 1 becomes 2
        /// and index 1 gets a fresh entry from WristCalData.Create, while slot 0, even a null
        /// placeholder, is kept.
        /// </summary>
        private int InsertTable()
        {
            int result = INDEX_NOT_FOUND;

            WristHeadWrist[] buffer = m_wristData.Wrist;
            int length = m_wristData.Wrist.Length;
            Array.Resize(ref buffer, m_wristData.Wrist.Length + 1);
            m_wristData.Wrist = buffer;
            result = length;
            m_wristData.Wrist[result] = WristCalData.Create(m_pathToXsd);
            return result;
        }
        #endregion
    }
}
