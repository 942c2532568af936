/*
 * Models Mazatrol tool data. Each MazatrolToolDataItem carries wear, length, diameter and tool-set
 * values plus an encoded tool name, part type, nominal size and suffix. MazatrolToolData keeps a
 * list of such items and one active index, and its ToolData overrides delegate to the item at that
 * index, returning null or empty results when the index is past the end of the list. The tool name
 * decides which value types an item offers, whether a display string can be built and how the
 * nominal is scaled, and IsValid depends on MazNameTypeToString recognising that name.
 */
using System;
using System.Collections.Generic;
using Garrolor.Software.NCGage.HelperLib;

using GlobalResource;
namespace Utilities.SupportInterface
{
	/// <summary>
	/// Holds the numeric fields of one Mazatrol tool entry and maps ToolOffsetType values onto
	/// them.
	/// </summary>
	public abstract class AbstractMazatrolToolData
	{
		public int ToolEntryNumber;
		public double WearCompX;
		public double WearCompY;
		public double WearCompZ;
        public double ToolLength;
        public double ToolLengthB;
        public double Diameter;
        public double ToolSetX;
        public double ToolSetZ;

        #region Constructors

        public AbstractMazatrolToolData()
		{
		}

		#endregion
		/// <summary>
		/// Both Length and LengthA read ToolLength, so an item that lists LengthA (GENERAL, GROOVE,
		/// SPECIAL) reports ToolLength under that key. Types without a case, such as GeoX, leave
		/// value null.
		/// </summary>
		public void GetValueByType(ToolOffsetType toType, out object value)
		{
            value = null;

            switch (toType)
            {
                case ToolOffsetType.WearX:
                    value = WearCompX;
                    break;
                case ToolOffsetType.WearY:
                    value = WearCompY;
                    break;
                case ToolOffsetType.WearZ:
                    value = WearCompZ;
                    break;
                case ToolOffsetType.Length:
                    value = ToolLength;
                    break;
                case ToolOffsetType.LengthA:
                    value = ToolLength;
                    break;
                case ToolOffsetType.LengthB:
                    value = ToolLengthB;
                    break;
                case ToolOffsetType.Diameter:
                    value = Diameter;
                    break;
                case ToolOffsetType.ToolSetX:
                    value = ToolSetX;
                    break;
                case ToolOffsetType.ToolSetZ:
                    value = ToolSetZ;
                    break;
                default:
                    break;
            }
		}
	}

    /// <summary>
    /// Adds the encoded name, part, nominal and suffix to the value fields; these decide the
    /// display text, the nominal scaling and which value types the item offers.
    /// </summary>
    public class MazatrolToolDataItem : AbstractMazatrolToolData
    {
        #region Constructors

        public MazatrolToolDataItem()
            : base()
        {
        }
        public MazatrolToolDataItem(ushort toolEntryNumber)
            : base()
        {
            this.ToolEntryNumber = toolEntryNumber;
        }

        /// <summary>
        /// The bytes are cast straight into the enums, so a byte with no matching member keeps its
        /// number and later falls to the default branches, which give empty strings.
        /// </summary>
        public MazatrolToolDataItem(ushort toolEntryNumber, byte name, byte part, uint nominal, byte suffix)
            : this(toolEntryNumber)
        {
            m_TDName = (MAZ_TD_NAME)name;
            m_PartType = (MAZ_TD_PART)part;
            m_Nom = nominal;
            m_Suffix = (MAZ_TD_SUFFIX)suffix;
        }

        #endregion
        #region Members

        public MAZ_TD_NAME m_TDName;
        public MAZ_TD_PART m_PartType;
        public MAZ_TD_SUFFIX m_Suffix;
        public uint m_Nom;
        /// <summary>
        /// Only MazNameTypeToString sets this, and only to true.
        /// </summary>
        public bool m_IsValid = false;
        public bool IsValid
        {
            get
            {
                // The call is made for its side effect of setting m_IsValid when m_TDName maps to
                // a display string; the returned string is discarded.
                MazNameTypeToString( m_TDName );
                return m_IsValid;
            }
        }
        #endregion
        #region Functions
        /// <summary>
        /// Builds a display name only for the eight names checked below; any other name, such as
        /// DRILL or TAP_M, returns false with an empty string. The parts are name, part, nominal
        /// and suffix joined by single spaces, so a NO_USE suffix leaves a trailing space and an
        /// unmatched part leaves a double space.
        /// </summary>
        public bool getToolDisplayName(MeasurementUnits unit, out string dispName)
        {
            bool bSucceeded = false;

            if (m_TDName == MAZ_TD_NAME.BCK_FACE ||
                m_TDName == MAZ_TD_NAME.FCE_MILL ||
                m_TDName == MAZ_TD_NAME.END_MILL ||
                m_TDName == MAZ_TD_NAME.OTHER ||
                m_TDName == MAZ_TD_NAME.BAL_EMIL ||
                m_TDName == MAZ_TD_NAME.GENERAL ||
                m_TDName == MAZ_TD_NAME.GROOVE ||
                m_TDName == MAZ_TD_NAME.SPECIAL)
            {
                // NO_USE becomes an empty string; any other suffix is shown by its enum member
                // name, not by a resource string.
                string sSuffix = (m_Suffix == MAZ_TD_SUFFIX.NO_USE) ? (string.Empty) : (m_Suffix.ToString());
                // Every name accepted by the check above has a display string, so this call also
                // sets m_IsValid.
                dispName = string.Format("{0} {1} {2} {3}", MazNameTypeToString(m_TDName), MazPartTypeToString(m_PartType), MazNominalToString(m_Nom,unit), sSuffix);
                bSucceeded = true;
            }
            else
            {
                dispName = string.Empty;
                bSucceeded = false;
            }

            return bSucceeded;
        }

        /// <summary>
        /// Maps the name to a resource string, with all six TAP variants sharing one string. An
        /// unknown name returns an empty string and leaves m_IsValid as it was.
        /// </summary>
        private string MazNameTypeToString(MAZ_TD_NAME pName)
        {
            string displayString = string.Empty;
            switch (pName)
            {
                case MAZ_TD_NAME.CTR_DR:
                    displayString = StringRes.MAZ_TD_NAME_1_CTR_DR;
                    break;
                case MAZ_TD_NAME.DRILL:
                    displayString = StringRes.MAZ_TD_NAME_2_DRILL;
                    break;
                case MAZ_TD_NAME.REAMER:
                    displayString = StringRes.MAZ_TD_NAME_3_REAMER;
                    break;
                case MAZ_TD_NAME.TAP_M:
                case MAZ_TD_NAME.TAP_UN:
                case MAZ_TD_NAME.TAP_PT:
                case MAZ_TD_NAME.TAP_PF:
                case MAZ_TD_NAME.TAP_PS:
                case MAZ_TD_NAME.TAP_OTHER:
                    displayString = StringRes.MAZ_TD_NAME_456789_TAP;
                    break;
                case MAZ_TD_NAME.BCK_FACE:
                    displayString = StringRes.MAZ_TD_NAME_10_BCK_FACE;
                    break;
                case MAZ_TD_NAME.BOR_BAR:
                    displayString = StringRes.MAZ_TD_NAME_11_BOR_BAR;
                    break;
                case MAZ_TD_NAME.B_B_BAR:
                    displayString = StringRes.MAZ_TD_NAME_12_B_B_BAR;
                    break;
                case MAZ_TD_NAME.CHAMFER:
                    displayString = StringRes.MAZ_TD_NAME_13_CHAMFER;
                    break;
                case MAZ_TD_NAME.FCE_MILL:
                    displayString = StringRes.MAZ_TD_NAME_14_FCE_MILL;
                    break;
                case MAZ_TD_NAME.END_MILL:
                    displayString = StringRes.MAZ_TD_NAME_15_END_MILL;
                    break;
                case MAZ_TD_NAME.OTHER:
                    displayString = StringRes.MAZ_TD_NAME_16_OTHER;
                    break;
                case MAZ_TD_NAME.CHIP_VAC:
                    displayString = StringRes.MAZ_TD_NAME_17_CHIP_VAC;
                    break;
                case MAZ_TD_NAME.TOL_SENS:
                    displayString = StringRes.MAZ_TD_NAME_18_TOL_SENS;
                    break;
                case MAZ_TD_NAME.BAL_EMIL:
                    displayString = StringRes.MAZ_TD_NAME_19_BAL_EMIL;
                    break;
                case MAZ_TD_NAME.AM_TOOL:
                    displayString = StringRes.MAZ_TD_NAME_20_AM_TOOL;
                    break;
                case MAZ_TD_NAME.BARREL:
                    displayString = StringRes.MAZ_TD_NAME_21_BARREL;
                    break;
                case MAZ_TD_NAME.GENERAL:
                    displayString = StringRes.MAZ_TD_NAME_33_GENERAL;
                    break;
                case MAZ_TD_NAME.GROOVE:
                    displayString = StringRes.MAZ_TD_NAME_34_GROOVE;
                    break;
                case MAZ_TD_NAME.SPECIAL:
                    displayString = StringRes.MAZ_TD_NAME_43_SPECIAL;
                    break;
                default:
                    break;
            }

            // A non-empty result marks the item valid, and this is how the IsValid getter learns
            // about the name.
            if (displayString != string.Empty)
            {
                m_IsValid = true;
            }

            return displayString;
        }
        /// <summary>
        /// An unknown part value returns an empty string, which getToolDisplayName still puts
        /// between spaces.
        /// </summary>
        private string MazPartTypeToString(MAZ_TD_PART part)
        {
            string sPart = string.Empty;
            switch (part)
            {
                case MAZ_TD_PART.OUT:
                    sPart = StringRes.MAZ_TD_PART_1_OUT;
                    break;
                case MAZ_TD_PART.IN:
                    sPart = StringRes.MAZ_TD_PART_2_IN;
                    break;
                case MAZ_TD_PART.EDGE:
                    sPart = StringRes.MAZ_TD_PART_3_EDGE;
                    break;
                case MAZ_TD_PART.IN_BACK:
                    sPart = StringRes.MAZ_TD_PART_4_IN_BACK;
                    break;
                case MAZ_TD_PART.EDGE_BACK:
                    sPart = StringRes.MAZ_TD_PART_5_EDGE_BACK;
                    break;
                default:
                    break;
            }
            return sPart;
        }
        /// <summary>
        /// mm: divide by 10; in: divide by 100
        /// </summary>
        /// <param name="nominal"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        private string MazNominalToString(double nominal, MeasurementUnits unit)
        {
            string sNominal = string.Empty;
            // Multiplying by 0.1 or 0.01 is the divide by 10 or 100 from the summary: nominal 125
            // gives 12.5 in mm and 1.25 in inches.
            double divideFactor = (unit == MeasurementUnits.mm) ? (0.1) : (0.01);
            switch (m_TDName)
            {
                case MAZ_TD_NAME.BCK_FACE:
                    // Convert.ToString formats with the current culture, so the decimal separator
                    // can be a comma.
                    sNominal = Convert.ToString(nominal * divideFactor); 
                    break;
                case MAZ_TD_NAME.FCE_MILL:
                    sNominal = Convert.ToString(nominal * divideFactor); 
                    break;
                case MAZ_TD_NAME.END_MILL:
                    sNominal = Convert.ToString(nominal * divideFactor); 
                    break;
                case MAZ_TD_NAME.OTHER:
                    sNominal = Convert.ToString(nominal * divideFactor); 
                    break;
                case MAZ_TD_NAME.BAL_EMIL:
                    sNominal = Convert.ToString(nominal * divideFactor); 
                    break;
                case MAZ_TD_NAME.GENERAL:
                    // GENERAL, GROOVE and SPECIAL scale by 0.01 whatever the unit, so nominal 125
                    // gives 1.25 even in mm.
                    sNominal = Convert.ToString(nominal * 0.01); 
                    break;
                  case MAZ_TD_NAME.GROOVE:
                    sNominal = Convert.ToString(nominal * 0.01); 
                    break;
                  case MAZ_TD_NAME.SPECIAL:
                    sNominal = Convert.ToString(nominal * 0.01); 
                    break;
                // Any other name gives an empty nominal; getToolDisplayName only calls this for
                // the eight names above.
                default:
                    break;
            }
            return sNominal;
        }
        /// <summary>
        /// Each list starts with ToolSetX and ToolSetZ, and every name except AM_TOOL ends with
        /// WearX, WearY and WearZ. For example, END_MILL gives ToolSetX, ToolSetZ, Length,
        /// Diameter, WearX, WearY, WearZ, while an unknown name gets only the two tool-set types
        /// and the three wear types.
        /// </summary>
        private void GetValueTypeList(MAZ_TD_NAME mazName, out List<ToolOffsetType> ofTypeList)
        {
            ofTypeList = new List<ToolOffsetType>();

            ofTypeList.Add(ToolOffsetType.ToolSetX);
            ofTypeList.Add(ToolOffsetType.ToolSetZ);

            switch (mazName)
            {
                case MAZ_TD_NAME.CTR_DR:
                case MAZ_TD_NAME.DRILL:
                case MAZ_TD_NAME.REAMER:
                case MAZ_TD_NAME.TAP_M:
                case MAZ_TD_NAME.TAP_UN:
                case MAZ_TD_NAME.TAP_PT:
                case MAZ_TD_NAME.TAP_PF:
                case MAZ_TD_NAME.TAP_PS:
                case MAZ_TD_NAME.TAP_OTHER:
                case MAZ_TD_NAME.BCK_FACE:
                case MAZ_TD_NAME.BOR_BAR:
                case MAZ_TD_NAME.B_B_BAR:
                case MAZ_TD_NAME.CHAMFER:
                case MAZ_TD_NAME.CHIP_VAC:
                case MAZ_TD_NAME.TOL_SENS:
                case MAZ_TD_NAME.BARREL:
                    ofTypeList.Add(ToolOffsetType.Length);
                    break;
                case MAZ_TD_NAME.FCE_MILL:
                case MAZ_TD_NAME.END_MILL:
                case MAZ_TD_NAME.OTHER:
                case MAZ_TD_NAME.BAL_EMIL:
                    ofTypeList.Add(ToolOffsetType.Length);
                    ofTypeList.Add(ToolOffsetType.Diameter);
                    break;
                case MAZ_TD_NAME.GENERAL:
                case MAZ_TD_NAME.GROOVE:
                case MAZ_TD_NAME.SPECIAL:
                    // These names use LengthA and LengthB instead of Length, and GetValueByType
                    // reads LengthA from ToolLength.
                    ofTypeList.Add(ToolOffsetType.LengthA);
                    ofTypeList.Add(ToolOffsetType.LengthB);
                    break;
                case MAZ_TD_NAME.AM_TOOL:
                    // Returning here skips the wear types appended after the switch.
                    ofTypeList.Add(ToolOffsetType.Length);
                    //type list has only three item for this type of tool
                    return;
                default:
                    break;
            }

            ofTypeList.Add(ToolOffsetType.WearX);
            ofTypeList.Add(ToolOffsetType.WearY);
            ofTypeList.Add(ToolOffsetType.WearZ);
        }

        public void GetValueTypeList(out List<ToolOffsetType> ofTypeList)
        {
            GetValueTypeList(this.m_TDName, out ofTypeList);
        }
        #endregion
    }

    /// <summary>
    /// Wraps a list of items as one ToolOffsetData entry, and each override reads only the item at
    /// ActiveIndex. The wear methods are not overridden, so they return (None, Value).
    /// </summary>
    public class MazatrolToolData : ToolOffsetData
    {
        public List<MazatrolToolDataItem> ToolData;
        /// <summary>
        /// Index into ToolData of the item that the overrides and ActiveDataItem read; nothing
        /// checks it against the list when it is set.
        /// </summary>
        public int ActiveIndex = 0; 


        public MazatrolToolData(int tofsNumber)
            : base((ushort)tofsNumber)
        {
            ToolData = new List<MazatrolToolDataItem>();
        }

        public MazatrolToolDataItem ActiveDataItem
        {
            get
            {
                // Indexes the list without a guard, so an empty list, or an ActiveIndex at or past
                // Count, throws ArgumentOutOfRangeException, unlike the overrides below.
                return ToolData[ActiveIndex];
            }
        }

        public override void GetValueByType(ToolOffsetType toType, out object value)
        {
            value = null;
            if (ToolData != null)
            {
                // Count >= ActiveIndex + 1 means ActiveIndex < Count: with two items and
                // ActiveIndex 2 the check fails and value stays null.
                if (ToolData.Count >= ActiveIndex + 1)
                {
                    ToolData[ActiveIndex].GetValueByType(toType, out value);
                }
            }
        }

        public override void GetValueTypeList(out List<ToolOffsetType> toTypeList)
        {
            // Starts empty so that callers get an empty list, not null, when there is no active
            // item.
            toTypeList = new List<ToolOffsetType>();
            if (ToolData != null)
            {
                if (ToolData.Count >= ActiveIndex + 1)
                {
                    ToolData[ActiveIndex].GetValueTypeList(out toTypeList);
                }
            }
        }

        public override void GetValueList(out Dictionary<ToolOffsetType, double> typeToValueMap)
        {
            typeToValueMap = new Dictionary<ToolOffsetType, double>();
            if (ToolData != null)
            {
                if (ToolData.Count >= ActiveIndex + 1)
                {
                    List<ToolOffsetType> toTypeList = new List<ToolOffsetType>();
                    // The keys come from the item's own type list, so the dictionary holds exactly
                    // the types that item offers; a GENERAL item gives ToolSetX, ToolSetZ,
                    // LengthA, LengthB, WearX, WearY and WearZ.
                    ToolData[ActiveIndex].GetValueTypeList(out toTypeList);

                    foreach (ToolOffsetType toType in toTypeList)
                    {
                        object value;
                        ToolData[ActiveIndex].GetValueByType(toType, out value);
                        
                        if (value != null)
                        {
                            typeToValueMap.Add(toType, Convert.ToDouble(value));
                        }
                    }
                }
            }
        }
    }
}
