/*
 * Exposes text entries as static read-only string properties on the partial StringRes class, one
 * for each resource key from PCD_NAME_INSIDE through PCD_ROTATION_CENTER. Each getter passes its
 * own key literal and the shared resourceCulture to ResourceManager.GetString and returns the
 * result directly, with no caching, formatting or fallback in this code. Because the lookup runs
 * on every read, the culture in force at that moment decides which text comes back. The properties
 * share only ResourceManager and resourceCulture, hold no state of their own, and need no
 * particular call order.
 */
namespace GlobalResource
{
  public partial class StringRes
  {
    /// <summary>
    /// Every member below follows this same shape: a get-only static property whose body is a
    /// single lookup. With no setter, the text can change only through the resource data or the
    /// culture value the lookup receives.
    /// </summary>
    public static string PCD_NAME_INSIDE
    {
      // The string literal is the only link between this property and its resource entry. Renaming
      // the property leaves the lookup unchanged. Changing the literal needs an entry with exactly
      // that name. Nothing is stored, so if resourceCulture changes between two reads, the second
      // read already uses the new culture.
      get { return ResourceManager.GetString("PCD_NAME_INSIDE", resourceCulture); }
    }

    /// <summary>
    /// The getter returns whatever the manager yields for this key, unchanged. If the entry has no
    /// text for the current culture, any substitute comes from the manager's own behaviour, because
    /// this code adds none.
    /// </summary>
    public static string PCD_NAME_NOT_AVAILABLE
    {
      get { return ResourceManager.GetString("PCD_NAME_NOT_AVAILABLE", resourceCulture); }
    }

    public static string PCD_NAME_OUTSIDE
    {
      get { return ResourceManager.GetString("PCD_NAME_OUTSIDE", resourceCulture); }
    }

    public static string PCD_NAME_READ_VAR
    {
      get { return ResourceManager.GetString("PCD_NAME_READ_VAR", resourceCulture); }
    }

    public static string PCD_NAME_SHAFT
    {
      get { return ResourceManager.GetString("PCD_NAME_SHAFT", resourceCulture); }
    }

    public static string PCD_NAME_UPDATE_WORK_OFFSET
    {
      get { return ResourceManager.GetString("PCD_NAME_UPDATE_WORK_OFFSET", resourceCulture); }
    }

    public static string PCD_NAME_WRITE_VAR
    {
      get { return ResourceManager.GetString("PCD_NAME_WRITE_VAR", resourceCulture); }
    }

    /// <summary>
    /// Like every member here, the property name and the key literal are identical. Keeping them
    /// identical when adding a member lets a reader find the resource entry from the property name
    /// alone.
    /// </summary>
    public static string PCD_NC_COLLECT
    {
      get { return ResourceManager.GetString("PCD_NC_COLLECT", resourceCulture); }
    }

    public static string PCD_NC_GAGE_AXIS_TYPE
    {
      get { return ResourceManager.GetString("PCD_NC_GAGE_AXIS_TYPE", resourceCulture); }
    }

    public static string PCD_NC_GAGE_CONFIGURE_TOOL
    {
      get { return ResourceManager.GetString("PCD_NC_GAGE_CONFIGURE_TOOL", resourceCulture); }
    }

    public static string PCD_NC_GAGE_LICENSE_MANAGER
    {
      get { return ResourceManager.GetString("PCD_NC_GAGE_LICENSE_MANAGER", resourceCulture); }
    }

    public static string PCD_NC_GAGE_LICENSE_REQUEST
    {
      get { return ResourceManager.GetString("PCD_NC_GAGE_LICENSE_REQUEST", resourceCulture); }
    }

    public static string PCD_NC_GAGE_PACKAGE
    {
      get { return ResourceManager.GetString("PCD_NC_GAGE_PACKAGE", resourceCulture); }
    }

    public static string PCD_NC_GAGE_REGISTRATION
    {
      get { return ResourceManager.GetString("PCD_NC_GAGE_REGISTRATION", resourceCulture); }
    }

    public static string PCD_NEGATIVE_AXIAL_DEV
    {
      get { return ResourceManager.GetString("PCD_NEGATIVE_AXIAL_DEV", resourceCulture); }
    }

    public static string PCD_NEGATIVE_DEV
    {
      get { return ResourceManager.GetString("PCD_NEGATIVE_DEV", resourceCulture); }
    }

    public static string PCD_NEW
    {
      get { return ResourceManager.GetString("PCD_NEW", resourceCulture); }
    }

    public static string PCD_NEW_ANGLE
    {
      get { return ResourceManager.GetString("PCD_NEW_ANGLE", resourceCulture); }
    }

    public static string PCD_NEW_PROBE
    {
      get { return ResourceManager.GetString("PCD_NEW_PROBE", resourceCulture); }
    }

    public static string PCD_NEW_PROGRAM
    {
      get { return ResourceManager.GetString("PCD_NEW_PROGRAM", resourceCulture); }
    }

    public static string PCD_NEXT
    {
      get { return ResourceManager.GetString("PCD_NEXT", resourceCulture); }
    }

    public static string PCD_NEXT_PAGE
    {
      get { return ResourceManager.GetString("PCD_NEXT_PAGE", resourceCulture); }
    }

    public static string PCD_NO
    {
      get { return ResourceManager.GetString("PCD_NO", resourceCulture); }
    }

    public static string PCD_NODE_AXIS_X
    {
      get { return ResourceManager.GetString("PCD_NODE_AXIS_X", resourceCulture); }
    }

    public static string PCD_NODE_AXIS_Y
    {
      get { return ResourceManager.GetString("PCD_NODE_AXIS_Y", resourceCulture); }
    }

    public static string PCD_NODE_AXIS_Z
    {
      get { return ResourceManager.GetString("PCD_NODE_AXIS_Z", resourceCulture); }
    }

    public static string PCD_NODE_MAJOR
    {
      get { return ResourceManager.GetString("PCD_NODE_MAJOR", resourceCulture); }
    }

    public static string PCD_NODE_MINOR
    {
      get { return ResourceManager.GetString("PCD_NODE_MINOR", resourceCulture); }
    }

    public static string PCD_NODE_OFFSET
    {
      get { return ResourceManager.GetString("PCD_NODE_OFFSET", resourceCulture); }
    }

    public static string PCD_NODE_OFFSET_X
    {
      get { return ResourceManager.GetString("PCD_NODE_OFFSET_X", resourceCulture); }
    }

    public static string PCD_NODE_OFFSET_Y
    {
      get { return ResourceManager.GetString("PCD_NODE_OFFSET_Y", resourceCulture); }
    }

    public static string PCD_NODE_OFFSET_Z
    {
      get { return ResourceManager.GetString("PCD_NODE_OFFSET_Z", resourceCulture); }
    }

    public static string PCD_NODE_ROTATION
    {
      get { return ResourceManager.GetString("PCD_NODE_ROTATION", resourceCulture); }
    }

    public static string PCD_NODE_TOOL_OFFSET_TYPE
    {
      get { return ResourceManager.GetString("PCD_NODE_TOOL_OFFSET_TYPE", resourceCulture); }
    }

    public static string PCD_NODE_TOOL_POCKET
    {
      get { return ResourceManager.GetString("PCD_NODE_TOOL_POCKET", resourceCulture); }
    }

    public static string PCD_NODE_TOOL_TABLE
    {
      get { return ResourceManager.GetString("PCD_NODE_TOOL_TABLE", resourceCulture); }
    }

    /// <summary>
    /// PCD_NONE and PCD_NONE_VALUE are separate keys with separate lookups. This code does not make
    /// one an alias of the other, so their texts can differ and each must exist as its own entry.
    /// </summary>
    public static string PCD_NONE
    {
      get { return ResourceManager.GetString("PCD_NONE", resourceCulture); }
    }

    public static string PCD_NONE_VALUE
    {
      get { return ResourceManager.GetString("PCD_NONE_VALUE", resourceCulture); }
    }

    public static string PCD_NORMAL_ANGLE1
    {
      get { return ResourceManager.GetString("PCD_NORMAL_ANGLE1", resourceCulture); }
    }

    public static string PCD_NORMAL_ANGLE2
    {
      get { return ResourceManager.GetString("PCD_NORMAL_ANGLE2", resourceCulture); }
    }

    public static string PCD_NORMAL_TIME
    {
      get { return ResourceManager.GetString("PCD_NORMAL_TIME", resourceCulture); }
    }

    public static string PCD_NORMAL_VECTOR
    {
      get { return ResourceManager.GetString("PCD_NORMAL_VECTOR", resourceCulture); }
    }

    public static string PCD_NOT_PRINT
    {
      get { return ResourceManager.GetString("PCD_NOT_PRINT", resourceCulture); }
    }

    public static string PCD_NOT_SHOW_WARNING
    {
      get { return ResourceManager.GetString("PCD_NOT_SHOW_WARNING", resourceCulture); }
    }

    public static string PCD_NOTE
    {
      get { return ResourceManager.GetString("PCD_NOTE", resourceCulture); }
    }

    /// <summary>
    /// Members are ordered ignoring case, with an underscore sorting ahead of letters. For example,
    /// PCD_NOT_SHOW_WARNING comes before PCD_NOTE, and PCD_NUM_OF_ROWS before
    /// PCD_NUMBER_AXES_LEARNED. The order has no effect on behaviour and only helps locate a key.
    /// </summary>
    public static string PCD_NOTOOL
    {
      get { return ResourceManager.GetString("PCD_NOTOOL", resourceCulture); }
    }

    public static string PCD_NUM_OF_POINTS
    {
      get { return ResourceManager.GetString("PCD_NUM_OF_POINTS", resourceCulture); }
    }

    public static string PCD_NUM_OF_ROWS
    {
      get { return ResourceManager.GetString("PCD_NUM_OF_ROWS", resourceCulture); }
    }

    public static string PCD_NUMBER_AXES_LEARNED
    {
      get { return ResourceManager.GetString("PCD_NUMBER_AXES_LEARNED", resourceCulture); }
    }

    public static string PCD_NUMBER_OF_AXIS
    {
      get { return ResourceManager.GetString("PCD_NUMBER_OF_AXIS", resourceCulture); }
    }

    public static string PCD_NUMBER_OF_LEVELS
    {
      get { return ResourceManager.GetString("PCD_NUMBER_OF_LEVELS", resourceCulture); }
    }

    public static string PCD_NUMBER_OF_POSITIONS
    {
      get { return ResourceManager.GetString("PCD_NUMBER_OF_POSITIONS", resourceCulture); }
    }

    public static string PCD_NUMBER_OF_TOUCHES
    {
      get { return ResourceManager.GetString("PCD_NUMBER_OF_TOUCHES", resourceCulture); }
    }

    public static string PCD_OFFSET
    {
      get { return ResourceManager.GetString("PCD_OFFSET", resourceCulture); }
    }

    public static string PCD_OFFSET_NUMBER
    {
      get { return ResourceManager.GetString("PCD_OFFSET_NUMBER", resourceCulture); }
    }

    public static string PCD_OFFSET_TYPE
    {
      get { return ResourceManager.GetString("PCD_OFFSET_TYPE", resourceCulture); }
    }

    public static string PCD_OFFSET_X
    {
      get { return ResourceManager.GetString("PCD_OFFSET_X", resourceCulture); }
    }

    public static string PCD_OFFSET_Y
    {
      get { return ResourceManager.GetString("PCD_OFFSET_Y", resourceCulture); }
    }

    public static string PCD_OFFSET_Z
    {
      get { return ResourceManager.GetString("PCD_OFFSET_Z", resourceCulture); }
    }

    public static string PCD_OK
    {
      get { return ResourceManager.GetString("PCD_OK", resourceCulture); }
    }

    /// <summary>
    /// PCD_OPTION and PCD_OPTIONS, like PCD_OPTION_DFF_PART and PCD_OPTION_DFF_ROTATED_WKO, each
    /// read their own entry. Removing one because it looks like a duplicate would leave callers of
    /// that property without their text.
    /// </summary>
    public static string PCD_OPTION
    {
      get { return ResourceManager.GetString("PCD_OPTION", resourceCulture); }
    }

    public static string PCD_OPTION_DFF_PART
    {
      get { return ResourceManager.GetString("PCD_OPTION_DFF_PART", resourceCulture); }
    }

    public static string PCD_OPTION_DFF_ROTATED_WKO
    {
      get { return ResourceManager.GetString("PCD_OPTION_DFF_ROTATED_WKO", resourceCulture); }
    }

    public static string PCD_OPTIONS
    {
      get { return ResourceManager.GetString("PCD_OPTIONS", resourceCulture); }
    }

    public static string PCD_ORDER_INFORMATION
    {
      get { return ResourceManager.GetString("PCD_ORDER_INFORMATION", resourceCulture); }
    }

    public static string PCD_ORDER_NUMBER
    {
      get { return ResourceManager.GetString("PCD_ORDER_NUMBER", resourceCulture); }
    }

    public static string PCD_ORDER_TYPE
    {
      get { return ResourceManager.GetString("PCD_ORDER_TYPE", resourceCulture); }
    }

    public static string PCD_OUT_OF_TOL
    {
      get { return ResourceManager.GetString("PCD_OUT_OF_TOL", resourceCulture); }
    }

    /// <summary>
    /// The key PCD_OUTOFTOL_NUMBER is distinct from PCD_OUT_OF_TOL above it, differing in
    /// underscores and suffix. Each literal must match its entry character for character.
    /// </summary>
    public static string PCD_OUTOFTOL_NUMBER
    {
      get { return ResourceManager.GetString("PCD_OUTOFTOL_NUMBER", resourceCulture); }
    }

    public static string PCD_OUTPUT_SETTINGS
    {
      get { return ResourceManager.GetString("PCD_OUTPUT_SETTINGS", resourceCulture); }
    }

    public static string PCD_OUTSIDE_CORNER
    {
      get { return ResourceManager.GetString("PCD_OUTSIDE_CORNER", resourceCulture); }
    }

    public static string PCD_OVERWRITE
    {
      get { return ResourceManager.GetString("PCD_OVERWRITE", resourceCulture); }
    }

    public static string PCD_PACK
    {
      get { return ResourceManager.GetString("PCD_PACK", resourceCulture); }
    }

    /// <summary>
    /// The stored text is returned as is. Nothing here substitutes values into it, so any
    /// filling-in suggested by the key name has to be done by the caller after reading the
    /// property.
    /// </summary>
    public static string PCD_PARAM_TABLE_P1_IS_ON_TABLE_P2
    {
      get { return ResourceManager.GetString("PCD_PARAM_TABLE_P1_IS_ON_TABLE_P2", resourceCulture); }
    }

    public static string PCD_PARAMETER
    {
      get { return ResourceManager.GetString("PCD_PARAMETER", resourceCulture); }
    }

    /// <summary>
    /// PCD_PART_COORD and PCD_PART_COORDINATE are independent lookups on different keys. Changing
    /// the text of one does not affect the other.
    /// </summary>
    public static string PCD_PART_COORD
    {
      get { return ResourceManager.GetString("PCD_PART_COORD", resourceCulture); }
    }

    public static string PCD_PART_COORDINATE
    {
      get { return ResourceManager.GetString("PCD_PART_COORDINATE", resourceCulture); }
    }

    /// <summary>
    /// The password-related texts are plain lookups like the rest. This code only returns text and
    /// takes no part in deciding whether protection is on.
    /// </summary>
    public static string PCD_PASSWORD_PROTECTION_DISABLED
    {
      get { return ResourceManager.GetString("PCD_PASSWORD_PROTECTION_DISABLED", resourceCulture); }
    }

    public static string PCD_PASSWORD_PROTECTION_STRING
    {
      get { return ResourceManager.GetString("PCD_PASSWORD_PROTECTION_STRING", resourceCulture); }
    }

    public static string PCD_PASSWORD_REQUIRED_TO_CHANGE_SETUP_VALUES
    {
      get { return ResourceManager.GetString("PCD_PASSWORD_REQUIRED_TO_CHANGE_SETUP_VALUES", resourceCulture); }
    }

    public static string PCD_PASTE_FROM_CLIPBOARD
    {
      get { return ResourceManager.GetString("PCD_PASTE_FROM_CLIPBOARD", resourceCulture); }
    }

    public static string PCD_PASTE_THE_LICENSE_TEXT
    {
      get { return ResourceManager.GetString("PCD_PASTE_THE_LICENSE_TEXT", resourceCulture); }
    }

    public static string PCD_PATH_POINTS
    {
      get { return ResourceManager.GetString("PCD_PATH_POINTS", resourceCulture); }
    }

    public static string PCD_PIVOT
    {
      get { return ResourceManager.GetString("PCD_PIVOT", resourceCulture); }
    }

    public static string PCD_PIVOT_WRIST_CENTER
    {
      get { return ResourceManager.GetString("PCD_PIVOT_WRIST_CENTER", resourceCulture); }
    }

    public static string PCD_PIVOT_WRIST_ZERO
    {
      get { return ResourceManager.GetString("PCD_PIVOT_WRIST_ZERO", resourceCulture); }
    }

    public static string PCD_PLANE
    {
      get { return ResourceManager.GetString("PCD_PLANE", resourceCulture); }
    }

    public static string PCD_PLANE_HEIGHT
    {
      get { return ResourceManager.GetString("PCD_PLANE_HEIGHT", resourceCulture); }
    }

    public static string PCD_PLEASE_DO_NOT_DUPLICATE_THE_MACRO
    {
      get { return ResourceManager.GetString("PCD_PLEASE_DO_NOT_DUPLICATE_THE_MACRO", resourceCulture); }
    }

    public static string PCD_PLEASE_INPUT_LICENSE_KEY_CODE
    {
      get { return ResourceManager.GetString("PCD_PLEASE_INPUT_LICENSE_KEY_CODE", resourceCulture); }
    }

    /// <summary>
    /// PCD_PLUS_TOL and PCD_PLUS_TOLERANCE are two keys with two entries. Callers choose which one
    /// to display, and this code does not relate them.
    /// </summary>
    public static string PCD_PLUS_TOL
    {
      get { return ResourceManager.GetString("PCD_PLUS_TOL", resourceCulture); }
    }

    public static string PCD_PLUS_TOLERANCE
    {
      get { return ResourceManager.GetString("PCD_PLUS_TOLERANCE", resourceCulture); }
    }

    public static string PCD_POINT_COMPENSATION
    {
      get { return ResourceManager.GetString("PCD_POINT_COMPENSATION", resourceCulture); }
    }

    public static string PCD_POINT_LOCATION
    {
      get { return ResourceManager.GetString("PCD_POINT_LOCATION", resourceCulture); }
    }

    public static string PCD_POINT_NUMBER
    {
      get { return ResourceManager.GetString("PCD_POINT_NUMBER", resourceCulture); }
    }

    public static string PCD_POINT_POSITION
    {
      get { return ResourceManager.GetString("PCD_POINT_POSITION", resourceCulture); }
    }

    public static string PCD_POINTS
    {
      get { return ResourceManager.GetString("PCD_POINTS", resourceCulture); }
    }

    public static string PCD_POINTS_PER_LEVEL
    {
      get { return ResourceManager.GetString("PCD_POINTS_PER_LEVEL", resourceCulture); }
    }

    public static string PCD_POINTS_PER_ROW
    {
      get { return ResourceManager.GetString("PCD_POINTS_PER_ROW", resourceCulture); }
    }

    public static string PCD_POINTS_PER_SPHERE
    {
      get { return ResourceManager.GetString("PCD_POINTS_PER_SPHERE", resourceCulture); }
    }

    public static string PCD_PORT
    {
      get { return ResourceManager.GetString("PCD_PORT", resourceCulture); }
    }

    public static string PCD_POSITIONAL_TOLERANCE
    {
      get { return ResourceManager.GetString("PCD_POSITIONAL_TOLERANCE", resourceCulture); }
    }

    public static string PCD_POSITIVE_AXIAL_DEV
    {
      get { return ResourceManager.GetString("PCD_POSITIVE_AXIAL_DEV", resourceCulture); }
    }

    public static string PCD_POSITIVE_DEV
    {
      get { return ResourceManager.GetString("PCD_POSITIVE_DEV", resourceCulture); }
    }

    public static string PCD_POST_CODE
    {
      get { return ResourceManager.GetString("PCD_POST_CODE", resourceCulture); }
    }

    public static string PCD_PREHIT_ANGLE
    {
      get { return ResourceManager.GetString("PCD_PREHIT_ANGLE", resourceCulture); }
    }

    public static string PCD_PRESS
    {
      get { return ResourceManager.GetString("PCD_PRESS", resourceCulture); }
    }

    public static string PCD_PREV_PAGE
    {
      get { return ResourceManager.GetString("PCD_PREV_PAGE", resourceCulture); }
    }

    public static string PCD_PRIMARY_AXIS
    {
      get { return ResourceManager.GetString("PCD_PRIMARY_AXIS", resourceCulture); }
    }

    public static string PCD_PRIMARY_DIRECTION
    {
      get { return ResourceManager.GetString("PCD_PRIMARY_DIRECTION", resourceCulture); }
    }

    public static string PCD_PRINT
    {
      get { return ResourceManager.GetString("PCD_PRINT", resourceCulture); }
    }

    public static string PCD_PROBE
    {
      get { return ResourceManager.GetString("PCD_PROBE", resourceCulture); }
    }

    public static string PCD_PROBE_BIT_PLC_ADDRESS
    {
      get { return ResourceManager.GetString("PCD_PROBE_BIT_PLC_ADDRESS", resourceCulture); }
    }

    public static string PCD_PROBE_COORDINATE
    {
      get { return ResourceManager.GetString("PCD_PROBE_COORDINATE", resourceCulture); }
    }

    public static string PCD_PROBE_DELETE
    {
      get { return ResourceManager.GetString("PCD_PROBE_DELETE", resourceCulture); }
    }

    public static string PCD_PROBE_FILE_NAME
    {
      get { return ResourceManager.GetString("PCD_PROBE_FILE_NAME", resourceCulture); }
    }

    /// <summary>
    /// The mixed-case literal is passed exactly as written, so the resource entry must carry the
    /// same name. The property name repeats that mixed case, which places it among the upper-case
    /// PCD_PROBE_ members in the case-ignoring order.
    /// </summary>
    public static string PCD_Probe_Length_Has_Been_Calibrated
    {
      get { return ResourceManager.GetString("PCD_Probe_Length_Has_Been_Calibrated", resourceCulture); }
    }

    /// <summary>
    /// The literal is used exactly as spelled, and the lookup only finds an entry whose name has
    /// that same spelling. Correcting the spelling on one side alone would break the link between
    /// them.
    /// </summary>
    public static string PCD_PROBE_MAUFACTURER
    {
      get { return ResourceManager.GetString("PCD_PROBE_MAUFACTURER", resourceCulture); }
    }

    public static string PCD_PROBE_MODEL
    {
      get { return ResourceManager.GetString("PCD_PROBE_MODEL", resourceCulture); }
    }

    public static string PCD_PROBE_PARAMETERS
    {
      get { return ResourceManager.GetString("PCD_PROBE_PARAMETERS", resourceCulture); }
    }

    public static string PCD_PROBE_POCKET
    {
      get { return ResourceManager.GetString("PCD_PROBE_POCKET", resourceCulture); }
    }

    public static string PCD_PROBE_SAVE
    {
      get { return ResourceManager.GetString("PCD_PROBE_SAVE", resourceCulture); }
    }

    public static string PCD_PROBE_SERIAL_NUMBER
    {
      get { return ResourceManager.GetString("PCD_PROBE_SERIAL_NUMBER", resourceCulture); }
    }

    public static string PCD_PROBING_DISTANCE
    {
      get { return ResourceManager.GetString("PCD_PROBING_DISTANCE", resourceCulture); }
    }

    public static string PCD_PROBING_PREHIT
    {
      get { return ResourceManager.GetString("PCD_PROBING_PREHIT", resourceCulture); }
    }

    public static string PCD_PROBING_SEARCH
    {
      get { return ResourceManager.GetString("PCD_PROBING_SEARCH", resourceCulture); }
    }

    public static string PCD_PROCESS_HISTORY
    {
      get { return ResourceManager.GetString("PCD_PROCESS_HISTORY", resourceCulture); }
    }

    public static string PCD_PROGRAM
    {
      get { return ResourceManager.GetString("PCD_PROGRAM", resourceCulture); }
    }

    public static string PCD_PROGRAM_BLOCK
    {
      get { return ResourceManager.GetString("PCD_PROGRAM_BLOCK", resourceCulture); }
    }

    public static string PCD_PROGRAM_COPY
    {
      get { return ResourceManager.GetString("PCD_PROGRAM_COPY", resourceCulture); }
    }

    public static string PCD_PROGRAM_CUT
    {
      get { return ResourceManager.GetString("PCD_PROGRAM_CUT", resourceCulture); }
    }

    public static string PCD_PROGRAM_DELETE
    {
      get { return ResourceManager.GetString("PCD_PROGRAM_DELETE", resourceCulture); }
    }

    public static string PCD_PROGRAM_EXECUTE_TO_END
    {
      get { return ResourceManager.GetString("PCD_PROGRAM_EXECUTE_TO_END", resourceCulture); }
    }

    public static string PCD_PROGRAM_EXIT_NO
    {
      get { return ResourceManager.GetString("PCD_PROGRAM_EXIT_NO", resourceCulture); }
    }

    public static string PCD_PROGRAM_NUMBER
    {
      get { return ResourceManager.GetString("PCD_PROGRAM_NUMBER", resourceCulture); }
    }

    public static string PCD_PROGRAM_PASTE
    {
      get { return ResourceManager.GetString("PCD_PROGRAM_PASTE", resourceCulture); }
    }

    public static string PCD_PROGRAM_RUN
    {
      get { return ResourceManager.GetString("PCD_PROGRAM_RUN", resourceCulture); }
    }

    public static string PCD_PROGRAM_SAVE_EXIT
    {
      get { return ResourceManager.GetString("PCD_PROGRAM_SAVE_EXIT", resourceCulture); }
    }

    public static string PCD_PROGRAM_STOP
    {
      get { return ResourceManager.GetString("PCD_PROGRAM_STOP", resourceCulture); }
    }

    /// <summary>
    /// PCD_R is read like every other member, by passing its literal key and the shared culture.
    /// Its text comes only from the resource entry of that name.
    /// </summary>
    public static string PCD_R
    {
      get { return ResourceManager.GetString("PCD_R", resourceCulture); }
    }

    public static string PCD_RADIAL
    {
      get { return ResourceManager.GetString("PCD_RADIAL", resourceCulture); }
    }

    public static string PCD_RANGE
    {
      get { return ResourceManager.GetString("PCD_RANGE", resourceCulture); }
    }

    public static string PCD_RANGE_OF_DEVIATION
    {
      get { return ResourceManager.GetString("PCD_RANGE_OF_DEVIATION", resourceCulture); }
    }

    public static string PCD_READ_MACHINE
    {
      get { return ResourceManager.GetString("PCD_READ_MACHINE", resourceCulture); }
    }

    public static string PCD_READ_POINT
    {
      get { return ResourceManager.GetString("PCD_READ_POINT", resourceCulture); }
    }

    public static string PCD_READ_POSITION
    {
      get { return ResourceManager.GetString("PCD_READ_POSITION", resourceCulture); }
    }

    public static string PCD_READ_TABLE_CENTER
    {
      get { return ResourceManager.GetString("PCD_READ_TABLE_CENTER", resourceCulture); }
    }

    public static string PCD_READ_WRITE_MACRO_VARIABLES
    {
      get { return ResourceManager.GetString("PCD_READ_WRITE_MACRO_VARIABLES", resourceCulture); }
    }

    public static string PCD_RECEIVING_REPORT_FROM_NC_SERVER
    {
      get { return ResourceManager.GetString("PCD_RECEIVING_REPORT_FROM_NC_SERVER", resourceCulture); }
    }

    public static string PCD_REFERENCE
    {
      get { return ResourceManager.GetString("PCD_REFERENCE", resourceCulture); }
    }

    public static string PCD_REFERENCE_TOOL_LENGTH
    {
      get { return ResourceManager.GetString("PCD_REFERENCE_TOOL_LENGTH", resourceCulture); }
    }

    public static string PCD_REFERENCE_ZERO_OFFSET
    {
      get { return ResourceManager.GetString("PCD_REFERENCE_ZERO_OFFSET", resourceCulture); }
    }

    public static string PCD_REMOVE
    {
      get { return ResourceManager.GetString("PCD_REMOVE", resourceCulture); }
    }

    public static string PCD_REMOVE_POINT
    {
      get { return ResourceManager.GetString("PCD_REMOVE_POINT", resourceCulture); }
    }

    public static string PCD_REPORT_ALIGN
    {
      get { return ResourceManager.GetString("PCD_REPORT_ALIGN", resourceCulture); }
    }

    public static string PCD_REPORT_COMMENT_INFO
    {
      get { return ResourceManager.GetString("PCD_REPORT_COMMENT_INFO", resourceCulture); }
    }

    public static string PCD_REPORT_D
    {
      get { return ResourceManager.GetString("PCD_REPORT_D", resourceCulture); }
    }

    public static string PCD_REPORT_I
    {
      get { return ResourceManager.GetString("PCD_REPORT_I", resourceCulture); }
    }

    public static string PCD_REPORT_J
    {
      get { return ResourceManager.GetString("PCD_REPORT_J", resourceCulture); }
    }

    public static string PCD_REPORT_K
    {
      get { return ResourceManager.GetString("PCD_REPORT_K", resourceCulture); }
    }

    /// <summary>
    /// The value is returned without any formatting call. If the entry holds a pattern, applying it
    /// to arguments is left to whoever reads the property.
    /// </summary>
    public static string PCD_REPORT_NAME_FORMAT
    {
      get { return ResourceManager.GetString("PCD_REPORT_NAME_FORMAT", resourceCulture); }
    }

    public static string PCD_REPORT_PRG_NAME
    {
      get { return ResourceManager.GetString("PCD_REPORT_PRG_NAME", resourceCulture); }
    }

    public static string PCD_REPORT_SAVE_OPTION
    {
      get { return ResourceManager.GetString("PCD_REPORT_SAVE_OPTION", resourceCulture); }
    }

    public static string PCD_REPORT_SCROLL_DOWN
    {
      get { return ResourceManager.GetString("PCD_REPORT_SCROLL_DOWN", resourceCulture); }
    }

    public static string PCD_REPORT_SCROLL_UP
    {
      get { return ResourceManager.GetString("PCD_REPORT_SCROLL_UP", resourceCulture); }
    }

    public static string PCD_REPORT_UNIT_INFO
    {
      get { return ResourceManager.GetString("PCD_REPORT_UNIT_INFO", resourceCulture); }
    }

    public static string PCD_REPORTING_DISTANCE
    {
      get { return ResourceManager.GetString("PCD_REPORTING_DISTANCE", resourceCulture); }
    }

    public static string PCD_REPORTING_Z
    {
      get { return ResourceManager.GetString("PCD_REPORTING_Z", resourceCulture); }
    }

    public static string PCD_REPORTS
    {
      get { return ResourceManager.GetString("PCD_REPORTS", resourceCulture); }
    }

    public static string PCD_REQUIRE_PWD
    {
      get { return ResourceManager.GetString("PCD_REQUIRE_PWD", resourceCulture); }
    }

    public static string PCD_RESTART
    {
      get { return ResourceManager.GetString("PCD_RESTART", resourceCulture); }
    }

    public static string PCD_RESTORE_RB
    {
      get { return ResourceManager.GetString("PCD_RESTORE_RB", resourceCulture); }
    }

    public static string PCD_RETURN
    {
      get { return ResourceManager.GetString("PCD_RETURN", resourceCulture); }
    }

    public static string PCD_RETURN_WITHOUT_SAVING
    {
      get { return ResourceManager.GetString("PCD_RETURN_WITHOUT_SAVING", resourceCulture); }
    }

    public static string PCD_RIGHT
    {
      get { return ResourceManager.GetString("PCD_RIGHT", resourceCulture); }
    }

    public static string PCD_RIGHT_SIDE
    {
      get { return ResourceManager.GetString("PCD_RIGHT_SIDE", resourceCulture); }
    }

    public static string PCD_RING_CALIBRATION
    {
      get { return ResourceManager.GetString("PCD_RING_CALIBRATION", resourceCulture); }
    }

    public static string PCD_ROT_TABLE_CALIBRATION
    {
      get { return ResourceManager.GetString("PCD_ROT_TABLE_CALIBRATION", resourceCulture); }
    }

    /// <summary>
    /// PCD_Rotary is a separate member with its own mixed-case key, apart from the upper-case
    /// PCD_ROTARY_AXES, PCD_ROTARY_AXIS and later members. Each property reads only its own
    /// literal.
    /// </summary>
    public static string PCD_Rotary
    {
      get { return ResourceManager.GetString("PCD_Rotary", resourceCulture); }
    }

    public static string PCD_ROTARY_AXES
    {
      get { return ResourceManager.GetString("PCD_ROTARY_AXES", resourceCulture); }
    }

    public static string PCD_ROTARY_AXIS
    {
      get { return ResourceManager.GetString("PCD_ROTARY_AXIS", resourceCulture); }
    }

    public static string PCD_ROTARY_TABLE
    {
      get { return ResourceManager.GetString("PCD_ROTARY_TABLE", resourceCulture); }
    }

    public static string PCD_ROTARY_TABLE_POSITION
    {
      get { return ResourceManager.GetString("PCD_ROTARY_TABLE_POSITION", resourceCulture); }
    }

    public static string PCD_ROTARY_TABLE_TYPE
    {
      get { return ResourceManager.GetString("PCD_ROTARY_TABLE_TYPE", resourceCulture); }
    }

    public static string PCD_ROTARYTOOL
    {
      get { return ResourceManager.GetString("PCD_ROTARYTOOL", resourceCulture); }
    }

    public static string PCD_ROTATE
    {
      get { return ResourceManager.GetString("PCD_ROTATE", resourceCulture); }
    }

    public static string PCD_ROTATE_HEAD
    {
      get { return ResourceManager.GetString("PCD_ROTATE_HEAD", resourceCulture); }
    }

    public static string PCD_ROTATE_TABLE
    {
      get { return ResourceManager.GetString("PCD_ROTATE_TABLE", resourceCulture); }
    }

    public static string PCD_ROTATION
    {
      get { return ResourceManager.GetString("PCD_ROTATION", resourceCulture); }
    }

    public static string PCD_ROTATION_AXIS
    {
      get { return ResourceManager.GetString("PCD_ROTATION_AXIS", resourceCulture); }
    }

    /// <summary>
    /// PCD_ROTATION_AXIS_I, PCD_ROTATION_AXIS_J and PCD_ROTATION_AXIS_K differ only in their final
    /// letter, and each getter is independent. Adding another sibling means a new property with its
    /// own literal and a matching resource entry.
    /// </summary>
    public static string PCD_ROTATION_AXIS_I
    {
      get { return ResourceManager.GetString("PCD_ROTATION_AXIS_I", resourceCulture); }
    }

    public static string PCD_ROTATION_AXIS_J
    {
      get { return ResourceManager.GetString("PCD_ROTATION_AXIS_J", resourceCulture); }
    }

    public static string PCD_ROTATION_AXIS_K
    {
      get { return ResourceManager.GetString("PCD_ROTATION_AXIS_K", resourceCulture); }
    }

    /// <summary>
    /// Like the others, this getter repeats the lookup on each read rather than keeping a copy. A
    /// caller that needs a stable value across a culture change must store the returned string
    /// itself.
    /// </summary>
    public static string PCD_ROTATION_CENTER
    {
      get { return ResourceManager.GetString("PCD_ROTATION_CENTER", resourceCulture); }
    }
  }
}
