/*
 * Builds rotary table and wrist models from a set of axis definitions, then uses them to convert
 * XYZ coordinates between the zero (work) system and machine (CNC) values. setKinematicsAxes must
 * run first. It resets the counters, keeps the enabled axes, builds up to two rotation models in
 * m_tables and m_wrists with their driving axis IDs in m_tableAxes and m_wristAxes, and fixes the
 * two-table stacking order. ConvertZeroToCNC and ConvertCNCToZero then pick a routine from the
 * table and wrist counts, reading each rotation angle from the input MachineAxes by the stored
 * axis ID. The query and update methods search the kept axis list by ID, type or grouped part.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Kinematics 
{
    /// <summary>
    /// Returned by WristModel, based on the number of wrists built.
    /// </summary>
    public enum eWristType
    {
        eNone       = 0,    //Cartesian  machine without wrist ( primary/sub )
        eSingleWrist    = 1,    //Cartesian machine with one wrist (sub )
        eDualWrist      = 10,   //Cartesian machine with two wrist ( primary),not support yet
    }

    /// <summary> Kinematics Model </summary>    
    public class KinematicsModel
    {
        /// <summary>
        /// Counts of tables, of wrists and of both together. Only AddTable and AddWrist raise them
        /// and ResetTables zeroes them, so m_numRotationAxes always equals tables plus wrists.
        /// </summary>
        private int m_numTables;
        private int m_numWrists;
        private int m_numRotationAxes;

        /// <summary>
        /// Enabled axes kept by the last setKinematicsAxes; they are the caller's objects, not
        /// copies, so edits on either side are shared.
        /// </summary>
        private List<AxisDef> m_kinematicsAxes = new List<AxisDef>();
        /// <summary>
        /// m_tableAxes[i] names the axis whose value sets the angle of m_tables[i]; m_wristAxes
        /// does the same for m_wrists.
        /// </summary>
        private MachineAxesEnum [] m_tableAxes = new MachineAxesEnum[2];
        private MachineAxesEnum [] m_wristAxes = new MachineAxesEnum[2];
        /// <summary>
        /// Indexes into m_tables giving the order in which the two tables are applied: {0,1} or
        /// {1,0}.
        /// </summary>
        private int [] m_stackingOrder = new int[2];

        /// <summary>
        /// AddTable and AddWrist fill these from index 0, and ResetTables does not clear them, so
        /// only the first NumTables or NumWrists entries are current.
        /// </summary>
        public RotaryTable [] m_tables = new RotaryTable[2];
        public Wrist [] m_wrists = new Wrist[2];

        public KinematicsModel()
        {
            this.m_numTables = 0;
            this.m_numWrists = 0;
            this.m_numRotationAxes = 0;
            this.m_stackingOrder[0] = 0;
            this.m_stackingOrder[1] = 1;
        }

        /// <summary>
        /// Returns the live list, so caller changes affect the model's queries but do not rebuild
        /// the tables or wrists.
        /// </summary>
        public List<AxisDef> KinematicsAxes
        {
            get
            {
                return m_kinematicsAxes;
            }
        }

        public int NumTables
        {
            get
            {
                return this.m_numTables;
            }
        }
        public int NumWrists
        {
            get
            {
                return this.m_numWrists;
            }
        }

        public int NumRotationAxes
        {
            get
            {
                return this.m_numRotationAxes;
            }
        }

        /// <summary>
        /// Two wrists give eDualWrist and one gives eSingleWrist; any other count gives eNone.
        /// </summary>
        public eWristType WristModel
        {
            get
            {
                if (m_numWrists == 2)
                {
                    return eWristType.eDualWrist;
                }
                else if (m_numWrists == 1)
                {
                    return eWristType.eSingleWrist;
                }
                return eWristType.eNone;
            }
        }

                
        /// <summary>
        /// Returns a new zero vector on every call.
        /// </summary>
        public double[] ConnectionPoint
        {
            get
            {
                return new double[3];
            }
        }
        

        /// <summary>
        /// Collects enabled axes of the given type in list order. The list holds the model's own
        /// objects and is empty, with false returned, when nothing matches.
        /// </summary>
        public bool GetKinematicAxisby(AxisType axisType, out List<AxisDef> axList)
        {
            axList = new List<AxisDef>();
            bool ret = false;
            foreach (var v in m_kinematicsAxes)
            {
                if (v.AxisEnabled && v.KinematicsType == axisType)
                {
                    axList.Add(v);      
                }
            }
            ret=axList.Count  >0;
            return ret;
        }

        /// <summary>
        /// Unlike the other overloads, this returns a copy made by CopyTo; when no enabled axis has
        /// the ID, retAxis is a fresh default AxisDef rather than null.
        /// </summary>
        public bool GetKinematicAxisby(MachineAxesEnum axisID, out AxisDef retAxis)
        {
            bool ret = false;
            retAxis = new AxisDef();
            foreach (var v in m_kinematicsAxes)
            {
                if (v.AxisEnabled && v.MaptoNCGAxisID == axisID)
                {
                    v.CopyTo(ref retAxis);
                    ret = true;
                    break;
                }
            }
            return ret;
        }


        /// <summary>
        /// Same as the type overload but filters on GroupedPart.
        /// </summary>
        public bool GetKinematicAxisby(eConnectType cnnType, out List<AxisDef> axList)
        {
            axList = new List<AxisDef>();
            bool ret = false;
            foreach (var v in m_kinematicsAxes)
            {
                if (v.AxisEnabled && v.GroupedPart == cnnType)
                {
                    axList.Add(v);
                }
            }
            ret = axList.Count > 0;
            return ret;
        }

        /// <summary>
        /// Succeeds only with exactly one wrist and a non-empty axis list. axis is then the first
        /// enabled wrist axis, and it stays null while true is still returned if no wrist axis is
        /// enabled. Two wrists give false.
        /// </summary>
        public bool GetPrimaryWristAxis(out AxisDef axis)
        {
            axis = null;

            if (m_numWrists > 0)
            {
                if (m_numWrists == 1)
                {
                    if (m_kinematicsAxes.Count > 0)
                    {
                        List<AxisDef> wAxes;
                        if (GetKinematicAxisby(AxisType.wrist, out wAxes))
                            axis = wAxes[0];
                        return true;
                    }
                }
                else if (m_numWrists == 2) // do not support 2 wrist
                {
                    return false;
                }
            }
            return false;
  
        }

        // get any one of table
        public bool GetAnyTableAxis(out AxisDef axis)
        {
            axis = null;
            List<AxisDef> wAxes;
            GetKinematicAxisby(AxisType.rotary_table, out wAxes);

            // The loop returns on its first element, so axis is the first enabled rotary_table
            // axis in list order; an empty list falls through to false with axis null.
            foreach (var v in wAxes)
            {
                axis = v;
                return true;
            }

            return false;
        }


        #region private methods

        /// <summary>
        /// Zeroes the counts only; the table and wrist arrays keep their old objects, which the
        /// next AddTable and AddWrist calls overwrite from index 0.
        /// </summary>
        public void ResetTables()
        {
            m_numTables = 0;
            m_numWrists = 0;
            m_numRotationAxes = 0;
        }


        /// <summary>
        /// Refuses once two rotation axes exist, which keeps every index within the two-element
        /// arrays, and accepts only A, B or C. On success the axis ID is stored beside the new
        /// table so the conversions can read its angle.
        /// </summary>
        private bool AddTable(AxisDef af)
        {
            if (this.m_numRotationAxes > 1 || this.m_numTables < 0)
            {
                return false;
            }

            // pnt and vec are the axis's own arrays, handed to RotaryTable as they are.
            double[] pnt= af.PivotXYZ;
            double[] vec = af.RotationIJK;
            MachineAxesEnum axis = af.MaptoNCGAxisID;
            

            if (axis != MachineAxesEnum.A && axis != MachineAxesEnum.B
             && axis != MachineAxesEnum.C)
            {
                return false;
            }

            m_tableAxes[m_numTables] = axis;
            m_tables [m_numTables] = new RotaryTable(pnt, vec);
            m_tables[m_numTables].ClockWise = (RotaryDirection.ClockWise == af.RotateDirection);
            m_numTables = m_numTables + 1;
            m_numRotationAxes = m_numRotationAxes + 1;
 
            return true;
        }

        /// <summary>
        /// Shares the two-axis limit with AddTable, so a table plus a wrist is allowed but a third
        /// rotation axis is not. wristZeroVector must be non-null with at most three elements, or
        /// CopyTo throws.
        /// </summary>
        private bool AddWrist(AxisDef af, double[] wristZeroVector)
        {
            if (this.m_numRotationAxes > 1 || this.m_numWrists < 0)
            {
                return false;
            }

            //get wrist zero vector
            double[] zVec = new double[3];
            wristZeroVector.CopyTo(zVec, 0);
            
            // The wrist gets fresh copies of both vectors, so later edits to the axis's
            // RotationIJK or to the caller's vector do not touch these arrays.
            double [] vec = new double[3];
            af.RotationIJK.CopyTo(vec, 0);

            MachineAxesEnum axis = af.MaptoNCGAxisID;

            // A, B and C map to indexes 0, 1 and 2, which are passed to the Wrist constructor; any
            // other ID adds no wrist.
            int axisIndex = 0;
            
            if (axis == MachineAxesEnum.A)
            {
                axisIndex = 0;
            }
            else if (axis == MachineAxesEnum.B)
            {
                axisIndex = 1;
            }
            else if (axis == MachineAxesEnum.C)
            {
                axisIndex = 2;
            }
            else
            {
                return false;
            }

            // The wrist angle is read from its own axis, A, B or C.
            m_wristAxes[m_numWrists]  = (MachineAxesEnum) ( (int)MachineAxesEnum.A + axisIndex);

            m_wrists[this.m_numWrists] = 
                new Wrist(vec, zVec, axisIndex);
            m_wrists[this.m_numWrists].ClockWise = (RotaryDirection.ClockWise == af.RotateDirection);
            this.m_numWrists = this.m_numWrists + 1;
            this.m_numRotationAxes = this.m_numRotationAxes + 1;

            return true;
        }

        #endregion

        #region public methods

        /// <summary>
        /// Returns the first rotary_table axis, enabled or not, whose ID differs from axis;
        /// otherAxis is left as passed when there is none. Example: with tables B and C, asking
        /// with B gives C.
        /// </summary>
        public bool GetOtherTableAxis(MachineAxesEnum axis,  ref MachineAxesEnum otherAxis)
        {
            bool ret = false;
            for (int i = 0 ; i < m_kinematicsAxes.Count; i++)
            {
                if (m_kinematicsAxes[i].MaptoNCGAxisID != axis
                    && m_kinematicsAxes[i].KinematicsType == AxisType.rotary_table)
                {
                    otherAxis = m_kinematicsAxes[i].MaptoNCGAxisID;
                    ret = true;
                    break;
                }
            }
            return ret;
        }


        /// <summary>
        /// query rotation axis pivot and vector info
        /// </summary>
        public bool GetRotaryAxis(MachineAxesEnum axisId, AxisDef returnkaxis)
        {
            bool ret = false;
            // Matches on ID alone, whatever the axis type. returnkaxis is filled in place, so the
            // caller must pass a non-null instance and reads the copied values from it.
            foreach (AxisDef kaxis in m_kinematicsAxes)
            {
                if (kaxis.MaptoNCGAxisID == axisId)
                {
                    kaxis.CopyTo(ref returnkaxis);
                    ret = true;
                    break;
                }
            }
            return ret;
        }


        /// <summary>
        /// Copies the pivot into the caller's array, which must hold at least three elements; point
        /// is left unchanged when the ID is not found.
        /// </summary>
        public bool GetRotaryAxisPivotXYZ(MachineAxesEnum axis, ref double[] point)
        {
            bool ret = false;
            for (int i = 0; i < m_kinematicsAxes.Count; i++)
            {
                if (m_kinematicsAxes[i].MaptoNCGAxisID == axis)
                {   
                    m_kinematicsAxes[i].PivotXYZ.CopyTo(point,0);
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// update the pivot and rotation vector of table
        /// purpose for connection caculation,NOT for direct kinematics
        /// </summary>
        public void UpdateRotaryPivot(MachineAxesEnum axisID, double[] pivotPos, double[] pivotVec)
        {
            // Writes the new pivot and vector in place into the first axis with this ID, so clones
            // made through CopyTo, which share RotationIJK, see the new vector too. For a rotary
            // table the matching built table is redefined as well; wrists are not rebuilt.
            foreach (AxisDef kaxis in m_kinematicsAxes)
            {
                if (kaxis.MaptoNCGAxisID == axisID)
                {
                        pivotPos.CopyTo(kaxis.PivotXYZ,0);
                        pivotVec.CopyTo(kaxis.RotationIJK,0);
                        if (kaxis.KinematicsType == AxisType.rotary_table)
                        {
                            if (m_numTables > 0 && m_tableAxes[0] == axisID)
                            {
                                m_tables[0].DefineTable(pivotPos, pivotVec);

                            }
                            else if (m_numTables > 1 && m_tableAxes[1] == axisID)
                            {
                                m_tables[1].DefineTable(pivotPos, pivotVec);

                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Passes the same values to each built table and skips tables not yet built.
        /// </summary>
        public void SetRelativeTableHeight(int third, double height)
        {
            if (m_numTables > 0 && m_tables[0] != null)
            {
                m_tables[0].UpdateTableRelative(third, height);
            }
            if (m_numTables > 1 && m_tables[1] != null)
            {
                m_tables[1].UpdateTableRelative(third, height);
            }
        }

        /// <summary>
        /// Copies the rotation vector into the caller's array, which must be long enough to hold
        /// it; vector is unchanged when the ID is not found.
        /// </summary>
        public bool GettRotaryAxisVector(MachineAxesEnum axis, ref double[] vector)
        {

            bool ret = false;
            for (int i= 0; i < m_kinematicsAxes.Count; i++)
            {
                if (m_kinematicsAxes[i].MaptoNCGAxisID == axis)
                {
                    m_kinematicsAxes[i].RotationIJK.CopyTo(vector, 0);
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Defaults to true when no axis has this ID.
        /// </summary>
        public bool GetClockwise(MachineAxesEnum axis)
        {
            bool ret = true;
            for (int i = 0; i < m_kinematicsAxes.Count; i++)
            {
                if (m_kinematicsAxes[i].MaptoNCGAxisID == axis)
                {
                    ret = m_kinematicsAxes[i].RotateDirection == RotaryDirection.ClockWise;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Set the kinematics axes and build the rotary tables and wrists from them
        /// </summary>
        /// <param name="axisList">Enabled axis vlaues</param>
        /// <param name="dominantAxis">Dominate axis for the calculation</param>
        /// <param name="wristZeroVector">Wrist zero vector, if there is a wrist,
        /// trial plane is defined if the wrist is zero position</param>
        /// 
        public void setKinematicsAxes(AxisDef[] axisList, 
            MachineAxesEnum dominantAxis, double [] wristZeroVector)
        {
            // Resetting before rebuilding makes AddTable and AddWrist start again at index 0.
            this.ResetTables();
            this.m_kinematicsAxes.Clear();
            for (int i = 0; i < axisList.Length; i++)
            {
                AxisDef thisone = axisList[i];
                // Null and disabled entries are skipped, and axes of types other than UNKNOWN,
                // rotary_table and wrist are not kept at all.
                if (thisone == null || thisone.AxisEnabled == false) 
                    continue;

                // UNKNOWN axes are kept for the queries but build no rotation model.
                if (thisone.KinematicsType == AxisType.UNKNOWN)
                {
                    this.m_kinematicsAxes.Add(thisone);
                }
                if (thisone.KinematicsType == AxisType.rotary_table)
                {
                    m_kinematicsAxes.Add(thisone);
                    // An axis that AddTable refuses, such as a third rotation axis or one not
                    // mapped to A, B or C, still stays in the list without a table.
                    this.AddTable(thisone);
                }
                if (thisone.KinematicsType == AxisType.wrist)
                {
                    this.m_kinematicsAxes.Add(thisone);
                    AddWrist(thisone, wristZeroVector);
                }
            }
            // Runs after every table is built, because the order depends on NumTables and on list
            // positions.
            this.SetStackingOrder(dominantAxis);
        }

        /// <summary>
        ///     Determine the order that the first table and second
        ///     table will be applied to the linear axis values for 
        ///     conversion of machine to Zero values or conversion
        ///     of Zero to machine values.
        ///     If the machine contains only one table all computations
        ///     will use the transformations corresponding to the one
        ///     rotation axis.
        ///     If the machine contains 2 tables, dominantAxis input parameter
        ///     is used to determine the stacking order of the two tables.
        ///     If the dominant axis is equal to the first rotary table's
        ///     axis, the stackingOrder length 2 array structure is set with
        ///     the following sequence (0,1)
        ///     If the dominatAxis is equal to the second rotary table's axis,
        ///     the staking order is set to (1,0)
        /// </summary>
        /// <param name="dominantAxis">Dominate axis for the calculation</param>
        private void SetStackingOrder(MachineAxesEnum dominantAxis)        
        {
            // Counts the rotary_table and wrist entries listed before the dominant axis. Example:
            // with a list of B table then C table and dominant C, the count is 1, so the order
            // becomes {1,0}. Dominant B gives 0 and {0,1}. A dominant axis not in the list gives
            // 2, equal to the rotation count, and leaves {0,1}.
            this.m_stackingOrder[0]  = 0;
            this.m_stackingOrder[1] = 1;

            if (this.m_numTables != 2)
                return ;
            int ind = 0;
            
            int dl;
            for (dl = 0; dl < m_kinematicsAxes.Count; dl++)
            {
               if (m_kinematicsAxes[dl].MaptoNCGAxisID == dominantAxis)
                break;
               if (this.m_kinematicsAxes[dl].KinematicsType == AxisType.rotary_table ||
                    this.m_kinematicsAxes[dl].KinematicsType == AxisType.wrist)
                {
                    ind++;
                }
            }
                        
            if (ind == m_numRotationAxes)
                return;
            else
            {
                this.m_stackingOrder[0] = ind;
                this.m_stackingOrder[1] = 1 - ind;
            }        
        }

        /// <summary>
        /// Returns the first rotary_table axis configured as the lower table of a stack, by
        /// reference and without checking AxisEnabled; null and false when there is none.
        /// </summary>
        public bool GetDominatAxis(out AxisDef dominatAxis)
        {
            dominatAxis = null;
            foreach (AxisDef kaxis in m_kinematicsAxes)
            {
                if (kaxis.KinematicsType == AxisType.rotary_table
                    && kaxis.RotaryTableType == eTableType.StackedTable
                    && kaxis.TablePosition == eTablePosition.Lower)
                {
                    dominatAxis = kaxis;
                    break;
                }
            }
            return dominatAxis != null;
        }

        /// <summary>
        /// Convert Zero values to machine values
        /// The zeroCoords input parameter should 
        /// be in the Zero/WKS coordinate system and has
        /// one of 6 values.  In addition, the calling
        /// specifies when the input values are a point
        /// or a vector.  When the point option is specified
        /// the Zero values are converted to machine position
        /// by adding the workOffsets to the zeroCoords values.
        /// For the vector input type, the input values are
        /// just passed to the transformation functions.
        /// The output coordinates correspond to the machine
        /// values.
        /// </summary>
        public bool ConvertZeroToCNC(MachineAxes zeroCoords, MachineAxes workOffset, 
                bool isPoint, ref MachineAxes cncCoords)
        {
            // With no rotation model built, the input is copied through unchanged.
            if (m_numRotationAxes < 1)
            {
                zeroCoords.CopyTo(ref cncCoords);
                return true;
            }

            // Two tables always mean no wrist, since at most two rotation axes are built; any
            // unmatched combination, such as two wrists, returns false.
            if (this.m_numTables == 2)
            {
                return ConvertZeroToCNCTwoTables( zeroCoords, workOffset, isPoint, ref cncCoords);
   
            }
            else if (this.m_numTables == 1 && this.m_numWrists == 0)
            {
                 return ConvertZeroToCNCOneTable( zeroCoords, workOffset, isPoint, ref cncCoords);
            }
            else if (this.m_numTables == 1 && this.m_numWrists == 1)
            {
                return ConvertZeroToCNCOneTableOneWrist(zeroCoords, workOffset, isPoint, ref cncCoords);
            }
            else if (this.m_numTables == 0 && this.m_numWrists == 1)
            {
                return ConvertZeroToCNCOneWrist(zeroCoords, workOffset, isPoint, ref cncCoords);
            }
            return false;
        }

        /// <summary>
        /// For a point, the work offset is added, the sum is rotated back through the table at the
        /// angle read from zeroCoords, and the offset is subtracted again; a vector is rotated
        /// without the offset. Only X, Y and Z of cncCoords are written, and a missing table angle
        /// returns false before anything is written.
        /// </summary>
        public bool ConvertZeroToCNCOneTable(MachineAxes zeroCoords, MachineAxes workOffset,
            bool isPoint, ref MachineAxes cncCoords)
        {
            double [] vecVal = new double [3];

            vecVal[0] = zeroCoords.X;
            vecVal[1] = zeroCoords.Y;
            vecVal[2] = zeroCoords.Z;

            if (isPoint == true)
            {
                vecVal[0] = vecVal[0] + workOffset.X;
                vecVal[1] = vecVal[1] + workOffset.Y;
                vecVal[2] = vecVal[2] + workOffset.Z;
            }

            double rotAngle = 0.0;
            if (zeroCoords.GetAxis((int)m_tableAxes[0], ref rotAngle) == false)
            {
                return false;
            }

            m_tables[0].SetAngle( rotAngle);
            m_tables[0].aaback(isPoint, vecVal, ref vecVal);
            cncCoords.X = vecVal[0];
            cncCoords.Y = vecVal[1];
            cncCoords.Z = vecVal[2];

            if (isPoint == true)
            {
                cncCoords.X = cncCoords.X - workOffset.X;
                cncCoords.Y = cncCoords.Y - workOffset.Y;
                cncCoords.Z = cncCoords.Z - workOffset.Z;
            }


            return true;
        }



        public bool ConvertZeroToCNCTwoTables(MachineAxes zeroCoords, MachineAxes workOffset, 
            bool isPoint, ref MachineAxes cncCoords)
        {
            //////////////////////////////////////////
            //ConvertZeroToCNC
            //////////////////////////////////////////

            int stage0 = this.m_stackingOrder[0];
            // stage0 and stage1 index both m_tables and m_tableAxes, so with order {1,0} the
            // second built table is applied first. All four angles are read before any table angle
            // changes, so a missing one returns false with the tables untouched.
            int stage1 = this.m_stackingOrder[1];
            double rotValA = 0;
            double rotValB = 0;
            double workOffA = 0;
            double workOffB = 0;
           
            if (zeroCoords.GetAxis((int)this.m_tableAxes[stage0], ref rotValA) == false)
            {
                return false;
            }
            
            if (zeroCoords.GetAxis((int)this.m_tableAxes[stage1], ref rotValB) == false)
            {
                return false;
            }

            if (workOffset.GetAxis((int)this.m_tableAxes[stage0], ref workOffA) == false)
            {
                return false;
            }

            if (workOffset.GetAxis((int)this.m_tableAxes[stage1], ref workOffB) == false)
            {
                return false;
            }

            // The rotation runs in three passes, which are the passes of ConvertCNCToZeroTwoTables
            // in reverse order with aaforw and aaback swapped.
            double[] vecVal = new double[3];
            vecVal[0] = zeroCoords.X;
            vecVal[1] = zeroCoords.Y;
            vecVal[2] = zeroCoords.Z;

            if (isPoint == true)
            {
                vecVal[0] = vecVal[0] + workOffset.X;
                vecVal[1] = vecVal[1] + workOffset.Y;
                vecVal[2] = vecVal[2] + workOffset.Z;
            }

            //Run zeroCoords through the stage0(first applied) table.                               
            m_tables[stage0].SetAngle(workOffA);
            m_tables[stage0].aaforw(isPoint, vecVal, ref vecVal);
            //Run zeroCoords through stage1 (second applied) table
            m_tables[stage1].SetAngle(rotValB);
            m_tables[stage1].aaback(isPoint, vecVal, ref vecVal);
            //recompute tall position with stage0 only motion;
            //which will be the most recent value of the stage0 table
            m_tables[stage0].SetAngle(rotValA + workOffA);
            m_tables[stage0].aaback(isPoint, vecVal, ref vecVal);


            cncCoords.X = vecVal[0];
            cncCoords.Y = vecVal[1];
            cncCoords.Z = vecVal[2];
            if (isPoint == true)
            {
                cncCoords.X = cncCoords.X - workOffset.X;
                cncCoords.Y = cncCoords.Y - workOffset.Y;
                cncCoords.Z = cncCoords.Z - workOffset.Z;
            }

            return true;

        }


        /// <summary>
        /// If the table step fails, false is returned and the wrist step does not run. workOffset
        /// is not used by the wrist step.
        /// </summary>
        public bool ConvertZeroToCNCOneTableOneWrist(MachineAxes zeroCoords, MachineAxes workOffset,
            bool isPoint, ref MachineAxes cncCoords)
        {
            // cord1 starts as a copy of zeroCoords because the table step writes only X, Y and Z,
            // so the wrist angle and the other axis values carry through to the wrist step.
            MachineAxes cord1 = new MachineAxes();
            zeroCoords.CopyTo(ref cord1);        
            if (ConvertZeroToCNCOneTable(zeroCoords, workOffset,isPoint, ref cord1) == false)
            {
                return false;
            }
            return ConvertZeroToCNCOneWrist(cord1, workOffset, isPoint, ref cncCoords);
        }


        public bool ConvertZeroToCNCOneWrist(MachineAxes zeroCoords, MachineAxes workOffset, bool isPoint, 
            ref MachineAxes cncCoords)
        {
            // Rotates X, Y and Z back through the first wrist at the angle read by its stored axis
            // ID, writing only those three values into cncCoords.
            double[] vecVal = new double[3];
            vecVal[0] = zeroCoords.X;
            vecVal[1] = zeroCoords.Y;
            vecVal[2] = zeroCoords.Z;

            double rotAngle = 0;
            
            if (zeroCoords.GetAxis((int)m_wristAxes[0], ref rotAngle) == false)
            {
                return false;
            }
            m_wrists[0].SetAngle(rotAngle);
            m_wrists[0].aaback(vecVal, ref vecVal);

            cncCoords.X = vecVal[0];
            cncCoords.Y = vecVal[1];
            cncCoords.Z = vecVal[2];

            return true;
        }

        public bool ConvertCNCToZero(MachineAxes CncCoords, MachineAxes workOffset, bool isPoint, 
            ref MachineAxes zeroCoords)
        {
            // Same pass-through as ConvertZeroToCNC when no rotation model exists.
            if (m_numRotationAxes < 1)
            {
                CncCoords.CopyTo(ref zeroCoords);
                return true;
            }

            // The cases match ConvertZeroToCNC but are checked in a different order; unmatched
            // combinations return false.
            if (this.m_numTables == 1 && this.m_numWrists == 0)
            {
                return ConvertCNCToZeroOneTable(CncCoords, workOffset, isPoint, ref zeroCoords);
            }
            else if (this.m_numTables == 2)
            {
                return ConvertCNCToZeroTwoTables(CncCoords, workOffset, isPoint, ref zeroCoords);
            }
            else if (this.m_numTables == 1 && this.m_numWrists == 1)
            {
                return ConvertCNCToZeroOneTableOneWrist(CncCoords, workOffset, isPoint, ref zeroCoords);
            }
            else if (this.m_numTables == 0 && this.m_numWrists == 1)
            {
                return ConvertCNCToZeroOneWrist(CncCoords, workOffset, isPoint, ref zeroCoords);
            }
            return false;
        }

        
        /// <summary>
        /// Mirror of ConvertZeroToCNCOneTable: the work offset is added to a point, the sum is
        /// rotated forward with aaforw at the table angle from CncCoords, and the offset is removed
        /// again.
        /// </summary>
        public bool ConvertCNCToZeroOneTable(MachineAxes CncCoords, MachineAxes workOffset,
            bool isPoint, ref MachineAxes zeroCoords)
        {
            double [] vecVal = new double [3];

            vecVal[0] = CncCoords.X;
            vecVal[1] = CncCoords.Y;
            vecVal[2] = CncCoords.Z;

            if (isPoint == true)
            {
                vecVal[0] = vecVal[0] + workOffset.X;
                vecVal[1] = vecVal[1] + workOffset.Y;
                vecVal[2] = vecVal[2] + workOffset.Z;
            }

            double rotAngle = 0.0;
            if (CncCoords.GetAxis((int)m_tableAxes[0], ref rotAngle) == false)
            {
                return false;
            }
            
            m_tables[0].SetAngle(rotAngle);
            m_tables[0].aaforw(isPoint, vecVal, ref vecVal);
            zeroCoords.X = vecVal[0];
            zeroCoords.Y = vecVal[1];
            zeroCoords.Z = vecVal[2];

            if (isPoint == true)
            {
                zeroCoords.X = zeroCoords.X - workOffset.X;
                zeroCoords.Y = zeroCoords.Y - workOffset.Y;
                zeroCoords.Z = zeroCoords.Z - workOffset.Z;
            }


            return true;
        }


        
        public bool ConvertCNCToZeroTwoTables(MachineAxes CncCoords, MachineAxes workOffset,
            bool isPoint, ref MachineAxes zeroCoords)
        {
            //////////////////////////////////////////
            //ConvertCNCToZero
            //////////////////////////////////////////

            int stage0 = this.m_stackingOrder[0];
            // Same stage indexing and up-front angle reads as ConvertZeroToCNCTwoTables. The
            // passes are stage0 forward at value plus offset, stage1 forward at its value, then
            // stage0 back at its offset angle.
            int stage1 = this.m_stackingOrder[1];
            double rotValA = 0;
            double rotValB = 0;
            double workOffA = 0;
            double workOffB = 0;

            if (CncCoords.GetAxis((int)this.m_tableAxes[stage0], ref rotValA) == false)
            {
                return false;
            }

            if (CncCoords.GetAxis((int)this.m_tableAxes[stage1], ref rotValB) == false)
            {
                return false;
            }

            if (workOffset.GetAxis((int)this.m_tableAxes[stage0], ref workOffA) == false)
            {
                return false;
            }

            if (workOffset.GetAxis((int)this.m_tableAxes[stage1], ref workOffB) == false)
            {
                return false;
            }

            double[] vecVal = new double[3];
            vecVal[0] = CncCoords.X;
            vecVal[1] = CncCoords.Y;
            vecVal[2] = CncCoords.Z;

            if (isPoint == true)
            {
                vecVal[0] = vecVal[0] + workOffset.X;
                vecVal[1] = vecVal[1] + workOffset.Y;
                vecVal[2] = vecVal[2] + workOffset.Z;
            }

            //Run CncCoords through the stage0(first applied) table.                               
            m_tables[stage0].SetAngle(rotValA + workOffA);
            m_tables[stage0].aaforw(isPoint, vecVal, ref vecVal);
            //Run CncCoords through stage1 (second applied) table
            m_tables[stage1].SetAngle(rotValB);
            m_tables[stage1].aaforw(isPoint, vecVal, ref vecVal);
            //recompute tall position with stage0 only motion;
            //which will be the most recent value of the stage0 table
            m_tables[stage0].SetAngle( workOffA);
            m_tables[stage0].aaback(isPoint, vecVal, ref vecVal);


            zeroCoords.X = vecVal[0];
            zeroCoords.Y = vecVal[1];
            zeroCoords.Z = vecVal[2];
            if (isPoint == true)
            {
                zeroCoords.X = zeroCoords.X - workOffset.X;
                zeroCoords.Y = zeroCoords.Y - workOffset.Y;
                zeroCoords.Z = zeroCoords.Z - workOffset.Z;
            }

            return true;
        }

        public bool ConvertCNCToZeroOneTableOneWrist(MachineAxes CncCoords, MachineAxes workOffset, bool isPoint,
            ref MachineAxes zeroCoords)
        {
            return ConvertCNCToZeroOneTable(CncCoords, workOffset, isPoint, ref zeroCoords);
        }


        public bool ConvertCNCToZeroOneWrist(MachineAxes CncCoords, MachineAxes workOffset, bool isPoint,
            ref MachineAxes zeroCoords)
        {
            // Inverse direction of ConvertZeroToCNCOneWrist: X, Y and Z are rotated forward with
            // aaforw at the wrist angle read from CncCoords.
            double[] vecVal = new double[3];
            vecVal[0] = CncCoords.X;
            vecVal[1] = CncCoords.Y;
            vecVal[2] = CncCoords.Z;

            double rotAngle = 0;

            if (CncCoords.GetAxis((int)m_wristAxes[0], ref rotAngle) == false)
            {
                return false;
            }

            m_wrists[0].SetAngle(rotAngle);
            m_wrists[0].aaforw(vecVal, ref vecVal);

            zeroCoords.X = vecVal[0];
            zeroCoords.Y = vecVal[1];
            zeroCoords.Z = vecVal[2];

            return true;
        }

        #endregion
    }

}
