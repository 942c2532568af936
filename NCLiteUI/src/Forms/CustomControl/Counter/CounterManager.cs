/*
 * Drives a CounterControl, choosing which coordinate systems its panes show and feeding them
 * per-axis values and titles. UpdateCounter stores the latest machine, work, remaining and buffer
 * axis values, then, when the control is enabled and has a window handle, SetCounterValues picks a
 * pane layout from the current view and whether two-by-two counters are supported. Each pane gets
 * its title from GetCoordinateText and its values from GetCoordinate, which for machine,
 * work-offset and part coordinates converts the stored machine axes through GetPosition. set_View
 * and refresh_view rebuild the control's layout and enable it. A pane click calls back into
 * UpdateCounterData, which advances that pane's coordinate type in the global counter-view
 * settings and redraws. The m_bControlEnabled flag gates every write to the control.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;

using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using Utilities.EventArgs;
using NCLiteCore;
using Kinematics;


namespace NCLiteUI.Forms.CustomControl.Counter
{
    /// <summary>
    /// Holds the cached axis data and the display state shared by the update path (UpdateCounter)
    /// and the layout path (set_View / refresh_view), so both must go through the same instance.
    /// </summary>
    public class CounterManager
    {
        /// <summary>
        /// Created with the manager so the constructor can wire its callback; ShowCounter replaces
        /// it with a new control when this one has no window handle yet.
        /// </summary>
        private CounterControl m_Counter = new CounterControl();

        /// <summary>
        /// Fallback axis count: it sizes empty and zero coordinates before any values arrive, and
        /// it is the minimum axis-map length ShowCounter accepts.
        /// </summary>
        private const int BaseAxisNumber = 3;
        /// <summary>
        /// Set by ShowCounter to the axis-map length on machines with more than three axes,
        /// otherwise to 3; SetDefaultCounter switches layout on it.
        /// </summary>
        private int m_axesNumber = BaseAxisNumber;
        private MachineManager m_MachineManager;
        private Garrolor.Software.NCGage.HelperLib.MeasurementUnits m_unit;
        private eView m_view;
        /// <summary>
        /// Machine axis values in counter-axis order, refreshed by each UpdateCounter; ShowCounter
        /// fills it with zeros if no update has arrived yet.
        /// </summary>
        private double[] m_axisValues;
        /// <summary>
        /// Work, remaining and buffer values from the last location event; GetCoordinate reads them
        /// only when the OEM is TSG.
        /// </summary>
        private double[] m_posValues;
        private double[] m_remainValues;
        private double[] m_bufferValues;
        /// <summary>
        /// Keeps the axes object from the first UpdateCounter and is refreshed through SetValue
        /// afterwards; GetPosition clones it before converting so these raw machine values are
        /// kept.
        /// </summary>
        private KinematicsMachineAxes m_machineAxes;
        /// <summary>
        /// While false, titles, values, size and unit are not pushed to the control and pane clicks
        /// are ignored.
        /// </summary>
        private bool m_bControlEnabled = false;
        /// <summary>
        /// True only while UpdateCounter is inside SetCounterValues; EnableCounter(false) polls it
        /// to let that refresh finish.
        /// </summary>
        private bool m_bControlUpdated = false;


        /// <summary>
        /// Work-offset code chosen by the user; when empty, GetPosition falls back to the active
        /// work offset held by GlobalManager.
        /// </summary>
        private string m_userWko;
        public Color CounterBackColor
        {
            get { return m_Counter.BackColor; }
            set { m_Counter.BackColor = value; }
        }
        public string WorkOffsetName { get { return m_userWko; } }

        /// <summary>
        /// Takes the machine manager from Core and routes the control's counter-type callback to
        /// UpdateCounterData, so a pane click reports its index back here.
        /// </summary>
        public CounterManager()
        {
            m_MachineManager = Core.MachineManager;

            if (null != m_Counter)
                m_Counter.gEventUpdateCounterType = new CounterControl.UpdateCounterType(UpdateCounterData);
        }

        /// <summary>
        /// Returns the coordinate type after etype in enum order, wrapping to the first entry.
        /// Example: if etype sits at index 2 of a 3-entry range, nPos becomes 3 and wraps to 0.
        /// With two-by-two counters, a WKO successor is skipped (if WKO is last, the skip also
        /// wraps to 0). If etype is not inside the range, the first enum value is returned.
        /// </summary>
        private eCoordinateType LoopNext(eCoordinateType etype)
        {
            eCoordinateType returnCoordType = ((eCoordinateType[])Enum.GetValues(typeof(eCoordinateType)))[0];

            //get all supported coordinate type in Utilities.eCoordinateType
            string[] vsType = ((eCoordinateType[])Enum.GetValues(typeof(eCoordinateType))).Distinct().Select(v => v.ToString()).ToArray();

            int nPosDiff = vsType.Length;
            // Without two-by-two counters, the cycle is limited to the first (int)RCS + 1 entries,
            // so later types are never offered.
            if (!GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                //Machine/Position can not be selected individually if not two by two counters
                nPosDiff = (int)eCoordinateType.RCS + 1;

            int nPos = 0;
            for (int i = 0; i < nPosDiff; i++)
            {
                if (vsType[i].CompareTo(etype.ToString()) == 0)
                {
                    nPos = i + 1;
                    if ((nPos < nPosDiff) && GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                    {
                        // This parse only serves the WKO test below; the value returned is always
                        // taken from vsType[nPos] after the wrap check.
                        returnCoordType = (eCoordinateType)Enum.Parse(typeof(eCoordinateType), vsType[nPos]);
                        if (returnCoordType == eCoordinateType.WKO)
                            nPos++;
                    }

                    break;
                }
            }

            if (nPos >= nPosDiff)
                nPos = 0;

            returnCoordType = (eCoordinateType)Enum.Parse(typeof(eCoordinateType), vsType[nPos]);

            return returnCoordType;
        }

        /// <summary>
        /// Maps a pane index to a struct field: 0 top left, 1 top right, 2 bottom left, 3 bottom
        /// right. Any other index leaves scs unchanged; ref is needed because the struct is an
        /// array element edited in place.
        /// </summary>
        private void updateCoordTypeByIndex(ref structCounterView scs, int controlIndex, eCoordinateType ecoordtype)
        {
            switch (controlIndex)
            {
                case 0:
                    scs.leftCoord = ecoordtype;
                    break;

                case 1:
                    scs.rightCoord = ecoordtype;
                    break;

                case 2:
                    scs.bottomleftCoord = ecoordtype;
                    break;

                case 3:
                    scs.bottomrightCoord = ecoordtype;
                    break;
            }
        }

        /// <summary>
        /// Reads the field matching the pane index with the same 0 to 3 mapping as
        /// updateCoordTypeByIndex; any other index yields MCX.
        /// </summary>
        private eCoordinateType getCoordTypeByIndex(structCounterView scs, int controlIndex)
        {
            eCoordinateType ecoordtype = eCoordinateType.MCX;
            switch (controlIndex)
            {
                case 0:
                    ecoordtype = scs.leftCoord;
                    break;

                case 1:
                    ecoordtype = scs.rightCoord;
                    break;

                case 2:
                    ecoordtype = scs.bottomleftCoord;
                    break;

                case 3:
                    ecoordtype = scs.bottomrightCoord;
                    break;
            }

            return ecoordtype;
        }

        /// <summary>
        /// Pane-click handler: advances the clicked pane's coordinate type in the stored
        /// counter-view settings and redraws. It does nothing while the control is disabled, when
        /// no rotary axes need defining, or in HalfByHalf and MachineOnly views. It changes nothing
        /// with two-by-two counters, though it still writes back and redraws. Exceptions are logged
        /// through Bugout rather than raised into the control's event.
        /// </summary>
        private void UpdateCounterData(int ControlIndex)
        {
            try
            {
                if (m_bControlEnabled == false)
                    return;

                if (!ProgramsManager.NeedDefineRotaryAxes)
                {
                    //if none of the rotaries is defined, do not allow to change the coordinates
                    return;
                }

                GlobalManager gMgr = Core.GlobalManager;
                // Entries are modified in place through ref below, and the whole array is then
                // assigned back to CounterViewParam at the end.
                structCounterView[] counterViewParam = gMgr.CounterViewParam;
                eCoordinateType ecto = eCoordinateType.MCX;

                switch (m_view)
                {
                    case eView.HalfByHalf:
                        //View is fixed HalfByHalf, do not change the counter type
                    case eView.MachineOnly:
                        return;

                    case eView.StandardTool:
                        if (!GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                        {
                            for (int i = 0; i < counterViewParam.Length; ++i)
                            {
                                // Only the first entry for StandardTool is advanced; the loop
                                // stops after it.
                                if (counterViewParam[i].counterView == eView.StandardTool)
                                {
                                    ecto = getCoordTypeByIndex(counterViewParam[i], ControlIndex);

                                    ecto = LoopNext(ecto);

                                    updateCoordTypeByIndex(ref counterViewParam[i], ControlIndex, ecto);

                                    break;
                                }
                            }
                        }
                        break;

                    case eView.StandardFix:
                    case eView.ToolAxis:
                    case eView.StdToolAndFix:
                        if (!GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                        {
                            // Only used to check whether the current program has a work offset
                            // when deciding if WKO may be offered.
                            NCLiteCore.Program prg = ProgramsManager.GetCurrentProgram();

                            for (int i = 0; i < counterViewParam.Length; ++i)
                            {
                                // StandardFix, ToolAxis and StdToolAndFix views all edit the first
                                // entry stored for StandardFix or StdToolAndFix, not an entry for
                                // ToolAxis.
                                if (counterViewParam[i].counterView == eView.StandardFix || counterViewParam[i].counterView == eView.StdToolAndFix)
                                {
                                    ecto = getCoordTypeByIndex(counterViewParam[i], ControlIndex);

                                    ecto = LoopNext(ecto);
                                    // Keeps stepping past RCS every time, and past WKO when the
                                    // current program has no work offset, so neither can be chosen
                                    // in these views.
                                    while (ecto == eCoordinateType.RCS ||
                                            (ecto == eCoordinateType.WKO && (!prg.HasWorkOffset)))
                                    {
                                        ecto = LoopNext(ecto);
                                    }

                                    updateCoordTypeByIndex(ref counterViewParam[i], ControlIndex, ecto);

                                    break;
                                }
                            }
                        }
                        break;
                }

                // Written back and redrawn in every view that reaches here, including the
                // two-by-two case where nothing changed.
                gMgr.CounterViewParam = counterViewParam;

                SetCounterValues();
            }
            catch (Exception e)
            {
                Bugout.CreateException(e);
            }
        }

        /// <summary>
        /// Enabling returns at once. Disabling first clears the flag so no new refresh starts, then
        /// waits for a refresh already running in UpdateCounter. iTrys is incremented before the
        /// check, so there are at most 40 sleeps, about 2 seconds, before giving up.
        /// </summary>
        public void EnableCounter(bool bEnabled)
        {
            m_bControlEnabled = bEnabled;
            if (!m_bControlEnabled)
            {
                int iTrys = 0;
                while (m_bControlUpdated)
                {
                    if (++iTrys > 40)
                        //wait at most 50ms * 40
                        break;

                    Thread.Sleep(50);
                }
            }
        }

        /// <summary>
        /// The axis arrays are refreshed on every call, even while disabled, so the next enable or
        /// view change draws current data. The control is only touched once its handle exists.
        /// finally clears m_bControlUpdated even when SetCounterValues throws, otherwise
        /// EnableCounter(false) would wait the full timeout.
        /// </summary>
        public void UpdateCounter(KinematicsLocationArgs arg)
        {
            KinematicsMachineAxes axes = arg.Axes;
            //Update first
            m_axisValues = ExtractAxisValues(axes);
            m_posValues = ExtractAxisValues(arg.WKAxes);
            m_remainValues = ExtractAxisValues(arg.RemainAxes);
            m_bufferValues = ExtractAxisValues(arg.BufferAxes);
            // The first event's axes object is kept as the machine-axes holder; later calls only
            // copy values into it through SetValue.
            if (null == m_machineAxes)
            {
                m_machineAxes = axes;
            }

            m_machineAxes.SetValue(axes);

            if (true == m_bControlEnabled && null != m_Counter && m_Counter.IsHandleCreated)
            {
                try
                {
                    m_bControlUpdated = true;

                    SetCounterValues();
                }
                catch (Exception exc)
                {
                    Bugout.CreateException(exc);
                }
                finally
                {
                    m_bControlUpdated = false;
                }
            }
        }

        /// <summary>
        /// Builds one entry per known axis, all set to -100000. It is used where a standard-layout
        /// pane has no title and to blank work-offset or position panes; the length follows
        /// m_axisValues, or 3 before any values exist.
        /// </summary>
        private double[] get_EmptyCoordinate()
        {
            int axesNumber = null != m_axisValues ? m_axisValues.Length : BaseAxisNumber;

            double[] coord = new double[axesNumber];

            for (int i = 0; i < axesNumber; ++i)
            {
                coord[i] = -100000;
            }

            return coord;
        }

        /// <summary>
        /// Same length rule as get_EmptyCoordinate but all zeros; it is used for untitled panes in
        /// the four-pane layout and as the base for buffer and remaining values.
        /// </summary>
        private double[] get_ZeroCoordinate()
        {
            int axesNumber = null != m_axisValues ? m_axisValues.Length : BaseAxisNumber;

            double[] coord = new double[axesNumber];

            for (int i = 0; i < axesNumber; ++i)
            {
                coord[i] = 0;
            }

            return coord;
        }

        /// <summary>
        /// Fills the two top panes. For each pane the title is computed first; an empty title means
        /// nothing can be shown, so the pane gets the empty coordinate instead of a computed
        /// position.
        /// </summary>
        private void SetupStandardCounter(eCoordinateType left, eCoordinateType right)
        {
            GlobalManager gMgr = Core.GlobalManager;

            //update counter title
            string counterLeft = GetCoordinateText(left, gMgr.get_CoordDispMode(left));
            SetCoordinateName(eCoords.TopLeft, counterLeft);
            double[] pos;
            if (string.IsNullOrEmpty(counterLeft))
                pos = get_EmptyCoordinate();
            else
                pos = GetCoordinate(left, gMgr.get_CoordDispMode(left));
            SetCoordinateValue(eCoords.TopLeft, pos);


            string counterRight = GetCoordinateText(right, gMgr.get_CoordDispMode(right));
            SetCoordinateName(eCoords.TopRight, counterRight);
            if (string.IsNullOrEmpty(counterRight))
                pos = get_EmptyCoordinate();
            else
                pos = GetCoordinate(right, gMgr.get_CoordDispMode(right));
            SetCoordinateValue(eCoords.TopRight, pos);
        }

        /// <summary>
        /// Four-pane version of SetupStandardCounter, filling top left, top right, bottom left and
        /// bottom right in that order; untitled panes get zeros rather than the empty coordinate.
        /// </summary>
        private void SetupOEMCounter(eCoordinateType topLeft, eCoordinateType topRight,
                                    eCoordinateType bottomLeft, eCoordinateType bottomRight)
        {
            GlobalManager gMgr = Core.GlobalManager;

            //update counter title
            string counterTopLeft = GetCoordinateText(topLeft, gMgr.get_CoordDispMode(topLeft));
            SetCoordinateName(eCoords.TopLeft, counterTopLeft);
            double[] pos;
            if (string.IsNullOrEmpty(counterTopLeft))
                pos = get_ZeroCoordinate();
            else
                pos = GetCoordinate(topLeft, gMgr.get_CoordDispMode(topLeft));
            SetCoordinateValue(eCoords.TopLeft, pos);

            string counterTopRight = GetCoordinateText(topRight, gMgr.get_CoordDispMode(topRight));
            SetCoordinateName(eCoords.TopRight, counterTopRight);
            if (string.IsNullOrEmpty(counterTopRight))
                pos = get_ZeroCoordinate();
            else
                pos = GetCoordinate(topRight, gMgr.get_CoordDispMode(topRight));

            SetCoordinateValue(eCoords.TopRight, pos);

            string counterBottomLeft = GetCoordinateText(bottomLeft, gMgr.get_CoordDispMode(bottomLeft));
            SetCoordinateName(eCoords.BottomLeft, counterBottomLeft);
            if (string.IsNullOrEmpty(counterBottomLeft))
                pos = get_ZeroCoordinate();
            else
                pos = GetCoordinate(bottomLeft, gMgr.get_CoordDispMode(bottomLeft));
            SetCoordinateValue(eCoords.BottomLeft, pos);

            string counterBottomRight = GetCoordinateText(bottomRight, gMgr.get_CoordDispMode(bottomRight));
            SetCoordinateName(eCoords.BottomRight, counterBottomRight);
            if (string.IsNullOrEmpty(counterBottomRight))
                pos = get_ZeroCoordinate();
            else
                pos = GetCoordinate(bottomRight, gMgr.get_CoordDispMode(bottomRight));
            SetCoordinateValue(eCoords.BottomRight, pos);
        }

        /// <summary>
        /// With exactly three axes the panes are fixed to MCX and WKO; otherwise the left and right
        /// types stored for the current view in GlobalManager are used, which UpdateCounterData may
        /// have cycled.
        /// </summary>
        private void SetDefaultCounter()
        {
            GlobalManager gMgr = Core.GlobalManager;

            if (m_axesNumber == BaseAxisNumber)
                SetupStandardCounter(eCoordinateType.MCX, eCoordinateType.WKO);
            else	//axes number > 3, M5 configuration
            {
                structCounterView csv = gMgr.get_CounterView(m_view);
                SetupStandardCounter(csv.leftCoord, csv.rightCoord);
            }
        }

        /// <summary>
        /// Single-pane layout: only the top-left pane, showing the machine coordinates with their
        /// display mode and title.
        /// </summary>
        private void SetDefaultSingleCoord()
        {
            GlobalManager gMgr = Core.GlobalManager;

            double[] pos = GetCoordinate(eCoordinateType.MCX, gMgr.get_CoordDispMode(eCoordinateType.MCX));
            SetCoordinateValue(eCoords.TopLeft, pos);

            string counterName = GetCoordinateText(eCoordinateType.MCX, gMgr.get_CoordDispMode(eCoordinateType.MCX));
            SetCoordinateName(eCoords.TopLeft, counterName);
        }

        /// <summary>
        /// Chooses what each pane shows from m_view. With two-by-two counters, every view except
        /// ToolAxis shows Pos, Buff, MCX and Rem; ToolAxis shows MCX and Pos. Without them,
        /// HalfByHalf shows WKO then MCX, MachineOnly shows one machine pane, and the other views
        /// use SetDefaultCounter.
        /// </summary>
        private void SetCounterValues()
        {
            GlobalManager gMgr = Core.GlobalManager;

            switch (m_view)
            {
                case eView.HalfByHalf:
                    if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                    {
                        SetupOEMCounter(eCoordinateType.Pos, eCoordinateType.Buff, eCoordinateType.MCX, eCoordinateType.Rem);
                    }
                    else
                    {
                        SetupStandardCounter(eCoordinateType.WKO, eCoordinateType.MCX);
                    }
                    break;

                case eView.StandardTool:
                    if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                    {
                        SetupOEMCounter(eCoordinateType.Pos, eCoordinateType.Buff, eCoordinateType.MCX, eCoordinateType.Rem);
                    }
                    else
                    {
                        SetDefaultCounter();
                    }
                    break;

                case eView.ToolAxis:
                    if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                    {
                        SetupStandardCounter(eCoordinateType.MCX, eCoordinateType.Pos);
                    }
                    else
                    {
                        SetDefaultCounter();
                    }
                    break;

                case eView.StandardFix:
                case eView.StdToolAndFix:
                    if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                    {
                        SetupOEMCounter(eCoordinateType.Pos, eCoordinateType.Buff, eCoordinateType.MCX, eCoordinateType.Rem);
                    }
                    else
                    {
                        SetDefaultCounter();
                    }
                    break;

                case eView.MachineOnly:
                    if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                    {
                        SetupOEMCounter(eCoordinateType.Pos, eCoordinateType.Buff, eCoordinateType.MCX, eCoordinateType.Rem);
                    }
                    else
                    {
                        SetDefaultSingleCoord();
                    }
                    break;
            }

            // In these single-layout views the measurement unit is pushed again after the values,
            // taken from GlobalManager.
            if (!GlobalUtility.IsTwoByTwoCoordinateCounterSupported() &&
                ((m_view == eView.StandardTool) || (m_view == eView.MachineOnly) || (m_view == eView.HalfByHalf)))
            {
                set_Unit(gMgr.MeasurementUnit);
            }
        }

        /// <summary>
        /// Blanks the top-left pane when no work offset has been chosen by the user, the current
        /// view's left coordinate is WKO and the control is enabled.
        /// </summary>
        private void HidePositionInitially(GlobalManager gMgr)
        {
            if (string.IsNullOrEmpty(m_userWko))
            {
                structCounterView csv = gMgr.get_CounterView(m_view);
                //On MX machine XYZ counter, Position is not shown until WKO selected
                if ((csv.leftCoord == eCoordinateType.WKO) && m_bControlEnabled)
                {
                    m_Counter.SetCoordinateValue(eCoords.TopLeft, get_EmptyCoordinate());
                    m_Counter.SetCoordinateTitle(eCoords.TopLeft, string.Empty);
                }
            }
        }

        /// <summary>
        /// A non-empty code triggers a full redraw using that work offset. An empty code instead
        /// blanks whichever top pane shows WKO, with the left pane checked first, except in
        /// HalfByHalf with two-by-two counters. It always returns true; exceptions are logged.
        /// </summary>
        public bool set_UserSelectedWorkoffset(string gCode)
        {
            try
            {
                m_userWko = gCode;
                if (!string.IsNullOrEmpty(m_userWko))
                    SetCounterValues();
                else
                {
                    //this is for select rotary alignment for XYZ on new MX machine
                    //and then select "None" in WKO selection
                    //fix this issue cause WKO and MCX counters moved to VCM
                    if (!GlobalUtility.IsTwoByTwoCoordinateCounterSupported() || m_view != eView.HalfByHalf)
                    {
                        GlobalManager gMgr = Core.GlobalManager;
                        structCounterView csv = gMgr.get_CounterView(m_view);
                        //On MX machine XYZ counter, Position is not shown until WKO selected
                        if ((csv.leftCoord == eCoordinateType.WKO) && m_bControlEnabled)
                        {
                            // Writes directly to the control, so the m_bControlEnabled check in
                            // the condition above stands in for the one in SetCoordinateValue.
                            m_Counter.SetCoordinateValue(eCoords.TopLeft, get_EmptyCoordinate());
                            m_Counter.SetCoordinateTitle(eCoords.TopLeft, string.Empty);
                        }
                        else if ((csv.rightCoord == eCoordinateType.WKO) && m_bControlEnabled)
                        {
                            m_Counter.SetCoordinateValue(eCoords.TopRight, get_EmptyCoordinate());
                            m_Counter.SetCoordinateTitle(eCoords.TopRight, string.Empty);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Bugout.CreateException(ex);
            }

            return true;
        }

        /// <summary>
        /// Reads each counter axis by its mapped axis ID into a new array in counter-axis order; an
        /// axis that GetAxis does not report stays 0.
        /// </summary>
        private double[] ExtractAxisValues(MachineAxes axes)
        {
            List<AxisDef> counterAxis;
            GetCounterAxis(out counterAxis);

            double[] values = new double[counterAxis.Count];
            for (int i = 0; i < counterAxis.Count; ++i)
            {
                double value = 0;
                if (axes.GetAxis(counterAxis[i].MaptoNCGAxisID, ref value))
                {
                    values[i] = value;
                }
            }

            return values;
        }

        /// <summary>
        /// Matches each counter axis against every item by Equals. If several items match, the last
        /// one wins, and an axis with no match stays 0. The result follows counter-axis order, not
        /// item order.
        /// </summary>
        private double[] ExtractAxisValues(KinematicsMachineAxes axes)
        {
            List<AxisDef> counterAxis;
            GetCounterAxis(out counterAxis);

            double[] values = new double[counterAxis.Count];

            for (int i = 0; i < counterAxis.Count; ++i)
            {
                foreach (var assitem in axes.AxesItems)
                {
                    if (counterAxis[i].Equals(assitem.Axis))
                    {
                        values[i] = assitem.Value;
                    }
                }
            }

            return values;
        }

        /// <summary>
        /// On TSG machines the counter shows every available axis of the machine manager; elsewhere
        /// it shows the axes of the active kinematics model. It always returns true.
        /// </summary>
        private bool GetCounterAxis(out List<AxisDef> counterAxis)
        {
            //No need to use the m_axesNumber to decide the values,
            //because the m_axesNumber was initialized in OnLoad method,
            //and at this moment, the kinematic machine maybe not created completely.
            MachineManager mMgr = Core.MachineManager;
            if (global::Utility.NC.Metrology.eOEMType.TSG == NCGUtility.OEM)
            {
                counterAxis = mMgr.GetAllAvailableAxis();
            }
            else
            {
                KinematicsModel km = mMgr.GetActiveModel();
                counterAxis = km.KinematicsAxes;
            }

            return true;
        }

        /// <summary>
        /// Needs both cached machine values and the axes holder, which UpdateCounter sets; before
        /// that, it returns the cached array itself and false. Otherwise it picks a tip (by wrist
        /// angle on mill-turn machines, else the program's last probe) and a work offset
        /// (user-chosen or active). It then converts the raw machine axes to the requested
        /// coordinate type and display mode, and reads the result back in counter-axis order.
        /// </summary>
        private bool GetPosition(eCoordinateType eCoord, CounterDisplayMode eDisp, out double[] pos)
        {
            if (null != m_axisValues && null != m_machineAxes)
            {
                pos = new double[m_axisValues.Length];
                m_axisValues.CopyTo(pos, 0);

                GlobalManager gMgr = Core.GlobalManager;
                TipManager tipMgr = Core.TipManager;
                TipObject tipObj = null;
                if (m_MachineManager.isMillTurn())
                {
                    double wristAngle = 0;
                    AxisDef wristAxis = m_MachineManager.GetWristAxis();
                    if (null != wristAxis)
                    {
                        wristAngle = m_machineAxes.GetValue(wristAxis);
                    }
                    tipObj = tipMgr.GetTip(wristAngle, true);
                }
                else
                    tipObj = Core.ProgramsManager.LastProbeInCurrentProgram;

                MachineAxes wkoAxes = new MachineAxes();
                if (string.IsNullOrEmpty(m_userWko))
                {
                    wkoAxes = gMgr.ActiveWorkOffset.gAxes;
                }
                else
                {
                    m_MachineManager.GetMachineWorkOffset(m_userWko, ref wkoAxes);
                }

                MachineAxes WKAxes = new MachineAxes();
                MachineAxes machAxes = m_machineAxes.ToMachineAxes();
                m_MachineManager.CovertCoordsForDisplayCounter(machAxes, eCoord, eDisp, wkoAxes, tipObj, ref WKAxes);

                // The conversion result goes into a clone, so m_machineAxes keeps the raw machine
                // values for the next call.
                KinematicsMachineAxes newMachAxes = (KinematicsMachineAxes)m_machineAxes.Clone();
                newMachAxes.SetValue(WKAxes);

                pos = ExtractAxisValues(newMachAxes);
                return true;
            }
            else
            {
                pos = m_axisValues;
                return false;
            }
        }

        /// <summary>
        /// Machine and part coordinates come straight from GetPosition, while WKO and Pos both
        /// compute work-offset coordinates. On TSG machines, Pos, Buff and Rem use the values from
        /// the last location event, copied from index 0, so the target must be at least as long.
        /// Buff and Rem stay zero on other OEMs, and an unhandled type returns zeros sized to the
        /// counter axes.
        /// </summary>
        private double[] GetCoordinate(eCoordinateType eCoord, CounterDisplayMode eDisp)
        {
            List<AxisDef> counterAxis;
            GetCounterAxis(out counterAxis);

            double[] pos = new double[counterAxis.Count];

            switch (eCoord)
            {
                case eCoordinateType.MCX:
                    GetPosition(eCoordinateType.MCX, eDisp, out pos);
                    break;
                case eCoordinateType.WKO:		//for the old WKO types except part coordinates
                case eCoordinateType.Pos:
                    {
                        GetPosition(eCoordinateType.WKO, eDisp, out pos);
                        //Hide Part Coordinate counter values on MX machines
                        if (global::Utility.NC.Metrology.eOEMType.TSG == NCGUtility.OEM)
                        {
                            if (null != m_posValues)
                                m_posValues.CopyTo(pos, 0);
                        }
                        break;
                    }
                case eCoordinateType.RCS:
                    //the counter location numbers should be coordinate location with reverse transform on the tip
                    //nothing different for MX line machine and standard tools
                    GetPosition(eCoordinateType.RCS, eDisp, out pos);
                    break;
                case eCoordinateType.Buff:
                    {
                        pos = get_ZeroCoordinate();
                        if (global::Utility.NC.Metrology.eOEMType.TSG == NCGUtility.OEM)
                        {
                            if (null != m_bufferValues)
                                m_bufferValues.CopyTo(pos, 0);
                        }

                        break;
                    }
                case eCoordinateType.Rem:
                    {
                        pos = get_ZeroCoordinate();
                        if (global::Utility.NC.Metrology.eOEMType.TSG == NCGUtility.OEM)
                        {
                            if (null != m_remainValues)
                                m_remainValues.CopyTo(pos, 0);
                        }

                        break;
                    }
            }
            return pos;
        }

        /// <summary>
        /// Sets the thread's UI culture first so the resource strings come out in the chosen
        /// language. An empty coordinate name returns an empty title whatever the display mode,
        /// which callers treat as a blank pane. AllInOne draw types show the name alone; others
        /// append the mode, so ToolAxis mode gives the name followed by a bare colon.
        /// </summary>
        private string GetCoordinateText(eCoordinateType eCoord, CounterDisplayMode eDisp)
        {
            //get current GlobalManager
            GlobalManager gMgr = Core.GlobalManager;
            //change the culture to choosen language
            Thread.CurrentThread.CurrentUICulture = gMgr.CurrentUICulture;

            string coordName = string.Empty;
            switch (eCoord)
            {
                case eCoordinateType.MCX:
                    coordName = GlobalConstParameters.CounterName;
                    break;
                case eCoordinateType.WKO:
                    coordName = GetActiveWorkOffsetName();
                    break;
                case eCoordinateType.RCS:
                    coordName = GlobalResource.StringRes.PCD_PART_COORDINATE;
                    break;
                case eCoordinateType.Pos:
                    coordName = GlobalResource.StringRes.PCD_MSG_POSITION;
                    break;
                case eCoordinateType.Buff:
                    coordName = GlobalResource.StringRes.PCD_COORD_BUFFER;
                    break;
                case eCoordinateType.Rem:
                    coordName = GlobalResource.StringRes.PCD_COORD_REMAIN;
                    break;
                default:
                    coordName = string.Empty;
                    break;
            }

            string dispName = string.Empty;
            switch (eDisp)
            {
                //display as tool end
                case CounterDisplayMode.ToolEnd:
                    dispName = GlobalResource.StringRes.PCD_TOOLEND;
                    break;
                //display as tool axis
                case CounterDisplayMode.ToolAxis:
                    break;
                //display as tool center
                case CounterDisplayMode.ToolCenter:
                    dispName = GlobalResource.StringRes.PCD_TIPCENTER;
                    break;
            }

            if (string.IsNullOrEmpty(coordName))
                return string.Empty;

            if (eDrawType.AllInOne == m_Counter.DrawType)
                return coordName;
            else
                return string.Format("{0}:{1}", coordName, dispName);
        }

        /// <summary>
        /// Returns an empty string when the active offset's name equals
        /// GlobalConstParameters.ConstCounter, which makes the WKO pane untitled and blanked by its
        /// caller.
        /// </summary>
        private string GetActiveWorkOffsetName()
        {
            GlobalManager gMgr = Core.GlobalManager;
            //change the culture to choosen language
            Thread.CurrentThread.CurrentUICulture = gMgr.CurrentUICulture;

            return string.Compare(gMgr.ActiveWorkOffset.gName, GlobalConstParameters.ConstCounter) == 0 ? string.Empty : gMgr.ActiveWorkOffset.gName;
        }

        public Control get_CounterControl()
        {
            if (null != m_Counter)
            {
                return m_Counter;
            }

            return null;
        }

        /// <summary>
        /// Ignored while disabled, so the size must be set again after enabling.
        /// </summary>
        public void set_CounterSize(Size s)
        {
            if (null != m_Counter && m_bControlEnabled)
                m_Counter.Size = s;     //Auto-resize
        }

        /// <summary>
        /// The view is stored before refreshing because the whole layout and pane choice in
        /// ShowCounter and SetCounterValues read m_view.
        /// </summary>
        public Control set_View(eView vi)
        {
            m_view = vi;

            return refresh_view();      //update text labels if language has been changed
        }

        /// <summary>
        /// Rebuilds the axis labels from the current counter axes on each call, since the axis
        /// count may have changed since the last layout.
        /// </summary>
        public Control refresh_view()
        {
            GlobalManager gMgr = Core.GlobalManager;

            //update the default axes map because the m_axesNumber may be changed
            //it is necessary to update the counter view parameter
            List<AxisDef> counterAxis;
            bool bGot = GetCounterAxis(out counterAxis);
            List<string> axesMap = new List<string>();
            foreach (var axis in counterAxis)
            {
                axesMap.Add(axis.DisplayedName);
            }

            return ShowCounter(axesMap);
        }

        /// <summary>
        /// Applies the axis map, window and draw types for m_view, then enables the control and
        /// fills it. The returned control may be a new instance, so callers should use it rather
        /// than one held earlier.
        /// </summary>
        private Control ShowCounter(List<string> axesMap)
        {
            // When fewer than three names are present, X, Y and Z are appended after them, so an
            // empty list becomes X, Y, Z.
            if (null == axesMap || axesMap.Count < BaseAxisNumber)
            {
                axesMap.Add("X");
                axesMap.Add("Y");
                axesMap.Add("Z");
            }
            if (m_MachineManager.IsAxesMoreThan3Machine)
                m_axesNumber = axesMap.Count;
            else
                m_axesNumber = BaseAxisNumber;

            // A new control starts without the callback, so it is wired again to keep pane clicks
            // reaching UpdateCounterData.
            if ((null == m_Counter) || (!m_Counter.IsHandleCreated))
            {
                m_Counter = new CounterControl();

                m_Counter.gEventUpdateCounterType = new CounterControl.UpdateCounterType(UpdateCounterData);
            }

            if (NCLiteUI.Global.AxesNumber != m_axesNumber)
            {
                NCLiteUI.Global.AxesNumber = m_axesNumber;
            }
            m_Counter.AxesNumber = m_axesNumber;
            m_Counter.WindowType = eCounterWindow.TwoCoordinates;
            m_Counter.View = m_view;

            // Gives the empty and zero coordinates a length before the first location update
            // arrives.
            if (null == m_axisValues)
                m_axisValues = new double[m_axesNumber];

            m_Counter.CopyAxesMap(axesMap);

            // WindowType defaults to TwoCoordinates from above and is only changed to the
            // two-by-two or single layout here. DrawType must be set before SetCounterValues
            // because GetCoordinateText formats titles from it.
            switch (m_view)
            {
                case eView.StandardTool:
                    m_Counter.DrawType = eDrawType.AllInOne;
                    if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                    {
                        m_Counter.WindowType = eCounterWindow.TwoByTwoCoordinates;
                    }
                    break;

                case eView.StandardFix:
                    if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                    {
                        m_Counter.DrawType = eDrawType.AllInOne;
                        m_Counter.WindowType = eCounterWindow.TwoByTwoCoordinates;
                    }
                    else
                    {
                        m_Counter.DrawType = eDrawType.Vertical;
                    }
                    break;

                case eView.StdToolAndFix:
                    if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                    {
                        m_Counter.DrawType = eDrawType.AllInOne;
                        m_Counter.WindowType = eCounterWindow.TwoByTwoCoordinates;
                    }
                    else
                    {
                        m_Counter.DrawType = eDrawType.Horizontal;
                    }
                    break;

                case eView.HalfByHalf:
                    m_Counter.DrawType = eDrawType.AllInOne;
                    if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                    {
                        m_Counter.WindowType = eCounterWindow.TwoByTwoCoordinates;
                    }
                    break;

                case eView.ToolAxis:
                    //Tool Separate
                    m_Counter.DrawType = eDrawType.Horizontal;
                    break;

                case eView.MachineOnly:
                    m_Counter.DrawType = eDrawType.AllInOne;
                    if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                    {
                        //MachineOnly with work offset counter is two by two counter
                        m_Counter.WindowType = eCounterWindow.TwoByTwoCoordinates;
                    }
                    else
                    {
                        m_Counter.WindowType = eCounterWindow.MachineOnly;
                    }
                    break;
            }

            m_Counter.RedrawCounter(m_view);

            // Enabling must come before SetCounterValues, since SetCoordinateName and
            // SetCoordinateValue skip their writes while disabled.
            EnableCounter(true);

            SetCounterValues();

            return m_Counter;
        }

        private void SetCoordinateName(eCoords eTarget, string txtName)
        {
            if (null != m_Counter && m_bControlEnabled)
            {
                m_Counter.SetCoordinateTitle(eTarget, txtName);
            }
        }

        private void SetCoordinateValue(eCoords eTarget, double[] coordinate)
        {
            if (null != m_Counter && m_bControlEnabled)
            {
                m_Counter.SetCoordinateValue(eTarget, coordinate);
            }
        }

        /// <summary>
        /// The unit is always remembered but only pushed to the control while enabled;
        /// SetCounterValues pushes it again in some views.
        /// </summary>
        public void set_Unit(Garrolor.Software.NCGage.HelperLib.MeasurementUnits unit)
        {
            m_unit = unit;

            //Always update the controls when the inches/millimeters has been changed, cause the coordinates need to be translated again
            if (null != m_Counter && m_bControlEnabled)
            {
                m_Counter.SetUnit(m_unit);
            }
        }

        /// <summary>
        /// Passes the control to its own RefreshSize; does nothing when there is no control.
        /// </summary>
        public void refreshCounterSize()
        {
            if (m_Counter != null)
            {
                m_Counter.RefreshSize(m_Counter);
            }
        }
    }
}
