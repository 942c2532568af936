/*
 * Exposes each text entry of a localized resource table as a read-only static string property of
 * the partial StringRes class, so callers can write StringRes.MSG_CONNECTED instead of passing key
 * strings around. Each getter passes its own key literal, together with the class's
 * resourceCulture value, to ResourceManager.GetString and returns the result unchanged. There is
 * no caching, checking or shared state beyond those two members. Because every read is a fresh
 * lookup, the text always follows whatever resourceCulture holds at that moment. The properties
 * are listed in alphabetical order of key, from LIC_LIMITED_LICENSE to MSG_CORRUPTED_PROBE_FILE,
 * and the keys fall into prefix groups such as LIC_, MAZ_TD_, MAZERR_ and MSG_.
 */
namespace GlobalResource {
    using System.Resources;

    /// <summary>
    ///  Resource Manager에서 필요한 문자열을 불러올 수 있도록 스태틱 속성을 추가합니다.
    /// </summary>
    public partial class StringRes {
        /// <summary>
        /// Returns the resource text stored under the key LIC_LIMITED_LICENSE. As in every getter
        /// below, the property name and the key literal are written separately and nothing ties
        /// them together. Renaming the property leaves the lookup unchanged. Editing only the
        /// literal makes the property read a different entry, or null if no entry has that name.
        /// </summary>
        public static string LIC_LIMITED_LICENSE {
            // This is a getter with no setter, so the text cannot change through assignment. It
            // changes only when the resource entry is edited or when resourceCulture changes
            // between reads.
            get {
                // GetString first searches the resource set for the given culture, then its parent
                // cultures, then the neutral resources, and returns the first match. When
                // resourceCulture is null, the search starts from the current thread's UI culture.
                // The key is matched case-sensitively.
                return ResourceManager.GetString("LIC_LIMITED_LICENSE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the LIC_MSG_ keys, which run alphabetically from LIC_MSG_AUTHORIZED_OPTION to
        /// LIC_MSG_TRIAL_EXPIRED. Adding a new key at its sorted place keeps the listing easy to
        /// scan.
        /// </summary>
        public static string LIC_MSG_AUTHORIZED_OPTION {
            get {
                // If no resource set can be found anywhere in the fallback chain, the neutral one
                // included, GetString throws MissingManifestResourceException instead of returning
                // null. A missing compiled resource table therefore fails on the first property
                // read.
                return ResourceManager.GetString("LIC_MSG_AUTHORIZED_OPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads LIC_MSG_DEMO_EXPIRED. The string comes back exactly as stored, because nothing in
        /// these getters formats or trims it. Any placeholders in the entry are left for the caller
        /// to fill.
        /// </summary>
        public static string LIC_MSG_DEMO_EXPIRED {
            get {
                // If the entry under this key holds a non-string object, GetString throws
                // InvalidOperationException. Every key listed here is therefore expected to be a
                // plain string entry.
                return ResourceManager.GetString("LIC_MSG_DEMO_EXPIRED", resourceCulture);
            }
        }
        
        /// <summary>
        /// Separate from LIC_MSG_AUTHORIZED_OPTION above, even though the names match in part. Each
        /// key must exist in the resources on its own for its property to return text.
        /// </summary>
        public static string LIC_MSG_DISABLED_OPTION {
            get {
                return ResourceManager.GetString("LIC_MSG_DISABLED_OPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// When the current culture's resources and all of their fallbacks lack this key, the
        /// getter returns null, not an empty string. Passing that null to string.Format as the
        /// format would throw ArgumentNullException.
        /// </summary>
        public static string LIC_MSG_DROP_TO_BASIC {
            get {
                return ResourceManager.GetString("LIC_MSG_DROP_TO_BASIC", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each access repeats the lookup. A caller that reads this text many times, for example
        /// inside a loop, can read it once into a local instead of doing one lookup per iteration.
        /// </summary>
        public static string LIC_MSG_FREE_UPGRADE_EXPIRED {
            get {
                return ResourceManager.GetString("LIC_MSG_FREE_UPGRADE_EXPIRED", resourceCulture);
            }
        }
        
        /// <summary>
        /// LIC_MSG_FREE_YEAR sorts directly before LIC_MSG_FREE_YEAR_EXPIRED because the shorter
        /// key is a prefix of the longer one. Each still reads its own separate entry.
        /// </summary>
        public static string LIC_MSG_FREE_YEAR {
            get {
                return ResourceManager.GetString("LIC_MSG_FREE_YEAR", resourceCulture);
            }
        }
        
        public static string LIC_MSG_FREE_YEAR_EXPIRED {
            get {
                return ResourceManager.GetString("LIC_MSG_FREE_YEAR_EXPIRED", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lookup uses resourceCulture as it is at call time. A culture switch made after
        /// startup therefore shows up on the next read without any reset.
        /// </summary>
        public static string LIC_MSG_KEY_CODE_LOADED {
            get {
                return ResourceManager.GetString("LIC_MSG_KEY_CODE_LOADED", resourceCulture);
            }
        }
        
        public static string LIC_MSG_LIC_REQUIRED {
            get {
                return ResourceManager.GetString("LIC_MSG_LIC_REQUIRED", resourceCulture);
            }
        }
        
        public static string LIC_MSG_NEED_UPDATE {
            get {
                return ResourceManager.GetString("LIC_MSG_NEED_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key text is matched character for character, underscores included. An entry named
        /// with a different ending would not be found, and the getter would return null.
        /// </summary>
        public static string LIC_MSG_PC_NOT_MATCH {
            get {
                return ResourceManager.GetString("LIC_MSG_PC_NOT_MATCH", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last of the LIC_MSG_ keys. LIC_NAME_ follows because NAME sorts after MSG.
        /// </summary>
        public static string LIC_MSG_TRIAL_EXPIRED {
            get {
                return ResourceManager.GetString("LIC_MSG_TRIAL_EXPIRED", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the LIC_NAME_ keys. DAYS sorts before YEARS, which is why
        /// LIC_NAME_FREE_UPGRADE_DAYS comes before LIC_NAME_FREE_UPGRADE_YEARS, and both come
        /// before LIC_NAME_VALID_DAYS.
        /// </summary>
        public static string LIC_NAME_FREE_UPGRADE_DAYS {
            get {
                return ResourceManager.GetString("LIC_NAME_FREE_UPGRADE_DAYS", resourceCulture);
            }
        }
        
        public static string LIC_NAME_FREE_UPGRADE_YEARS {
            get {
                return ResourceManager.GetString("LIC_NAME_FREE_UPGRADE_YEARS", resourceCulture);
            }
        }
        
        public static string LIC_NAME_VALID_DAYS {
            get {
                return ResourceManager.GetString("LIC_NAME_VALID_DAYS", resourceCulture);
            }
        }
        
        /// <summary>
        /// LIC_NUM_OF_FEATURES and LIC_NUM_OF_TIMES share the LIC_NUM_OF_ prefix. They sit between
        /// the LIC_NAME_ and LIC_OPTION_ keys in sorted order.
        /// </summary>
        public static string LIC_NUM_OF_FEATURES {
            get {
                return ResourceManager.GetString("LIC_NUM_OF_FEATURES", resourceCulture);
            }
        }
        
        public static string LIC_NUM_OF_TIMES {
            // The lookup result is returned directly, so a null from a missing key passes straight
            // to the caller. Nothing here substitutes the key name or a default text.
            get {
                return ResourceManager.GetString("LIC_NUM_OF_TIMES", resourceCulture);
            }
        }
        
        /// <summary>
        /// LIC_OPTION_DISABLED and LIC_OPTION_ENABLED differ from LIC_MSG_DISABLED_OPTION and
        /// LIC_MSG_AUTHORIZED_OPTION in word order. They are therefore different keys and read
        /// different entries.
        /// </summary>
        public static string LIC_OPTION_DISABLED {
            get {
                return ResourceManager.GetString("LIC_OPTION_DISABLED", resourceCulture);
            }
        }
        
        public static string LIC_OPTION_ENABLED {
            get {
                return ResourceManager.GetString("LIC_OPTION_ENABLED", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the LIC_TYPE_ keys. The LIC_TYPE_OPT_ keys sort between LIC_TYPE_LIMITED and
        /// LIC_TYPE_TRIAL, because OPT comes after LIMITED and before TRIAL.
        /// </summary>
        public static string LIC_TYPE_FULL {
            get {
                return ResourceManager.GetString("LIC_TYPE_FULL", resourceCulture);
            }
        }
        
        public static string LIC_TYPE_LIMITED {
            get {
                return ResourceManager.GetString("LIC_TYPE_LIMITED", resourceCulture);
            }
        }
        
        public static string LIC_TYPE_OPT_DEMO {
            get {
                return ResourceManager.GetString("LIC_TYPE_OPT_DEMO", resourceCulture);
            }
        }
        
        public static string LIC_TYPE_OPT_PERMANENT {
            get {
                return ResourceManager.GetString("LIC_TYPE_OPT_PERMANENT", resourceCulture);
            }
        }
        
        /// <summary>
        /// LIC_TYPE_OPT_TRIAL and LIC_TYPE_TRIAL end in the same word but are distinct keys.
        /// Translating one of them in a culture does not supply text for the other.
        /// </summary>
        public static string LIC_TYPE_OPT_TRIAL {
            get {
                return ResourceManager.GetString("LIC_TYPE_OPT_TRIAL", resourceCulture);
            }
        }
        
        public static string LIC_TYPE_TRIAL {
            get {
                return ResourceManager.GetString("LIC_TYPE_TRIAL", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINE_FEATURE follows the LIC_ keys because LIN sorts after LIC. It has no other keys
        /// sharing its prefix in this listing.
        /// </summary>
        public static string LINE_FEATURE {
            get {
                return ResourceManager.GetString("LINE_FEATURE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only MAZ_API_ key here. It sorts before the MAZ_TD_ keys because API comes before
        /// TD.
        /// </summary>
        public static string MAZ_API_COMM_ERROR {
            get {
                return ResourceManager.GetString("MAZ_API_COMM_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the MAZ_TD_NAME_ keys. Their numbers are compared as text, not as values, so the
        /// order runs 1, 10 through 19, 2, 20, 21, 3, 33, 34, 43 and then 456789. For example, 10
        /// precedes 2 because its first character, 1, sorts before 2.
        /// </summary>
        public static string MAZ_TD_NAME_1_CTR_DR {
            get {
                return ResourceManager.GetString("MAZ_TD_NAME_1_CTR_DR", resourceCulture);
            }
        }
        
        /// <summary>
        /// Comes right after MAZ_TD_NAME_1_CTR_DR because, in this listing, the underscore after
        /// the 1 sorts ahead of the digit 0 in 10.
        /// </summary>
        public static string MAZ_TD_NAME_10_BCK_FACE {
            get {
                return ResourceManager.GetString("MAZ_TD_NAME_10_BCK_FACE", resourceCulture);
            }
        }
        
        public static string MAZ_TD_NAME_11_BOR_BAR {
            get {
                return ResourceManager.GetString("MAZ_TD_NAME_11_BOR_BAR", resourceCulture);
            }
        }
        
        public static string MAZ_TD_NAME_12_B_B_BAR {
            get {
                return ResourceManager.GetString("MAZ_TD_NAME_12_B_B_BAR", resourceCulture);
            }
        }
        
        public static string MAZ_TD_NAME_13_CHAMFER {
            get {
                return ResourceManager.GetString("MAZ_TD_NAME_13_CHAMFER", resourceCulture);
            }
        }
        
        public static string MAZ_TD_NAME_14_FCE_MILL {
            get {
                return ResourceManager.GetString("MAZ_TD_NAME_14_FCE_MILL", resourceCulture);
            }
        }
        
        public static string MAZ_TD_NAME_15_END_MILL {
            get {
                return ResourceManager.GetString("MAZ_TD_NAME_15_END_MILL", resourceCulture);
            }
        }
        
        public static string MAZ_TD_NAME_16_OTHER {
            get {
                return ResourceManager.GetString("MAZ_TD_NAME_16_OTHER", resourceCulture);
            }
        }
        
        public static string MAZ_TD_NAME_17_CHIP_VAC {
            get {
                return ResourceManager.GetString("MAZ_TD_NAME_17_CHIP_VAC", resourceCulture);
            }
        }
        
        public static string MAZ_TD_NAME_18_TOL_SENS {
            get {
                return ResourceManager.GetString("MAZ_TD_NAME_18_TOL_SENS", resourceCulture);
            }
        }
        
        public static string MAZ_TD_NAME_19_BAL_EMIL {
            get {
                return ResourceManager.GetString("MAZ_TD_NAME_19_BAL_EMIL", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 2 key follows the 19 entry rather than the 1 entry, a direct result of comparing the
        /// numbers as text.
        /// </summary>
        public static string MAZ_TD_NAME_2_DRILL {
            get {
                return ResourceManager.GetString("MAZ_TD_NAME_2_DRILL", resourceCulture);
            }
        }
        
        public static string MAZ_TD_NAME_20_AM_TOOL {
            get {
                return ResourceManager.GetString("MAZ_TD_NAME_20_AM_TOOL", resourceCulture);
            }
        }
        
        public static string MAZ_TD_NAME_21_BARREL {
            get {
                return ResourceManager.GetString("MAZ_TD_NAME_21_BARREL", resourceCulture);
            }
        }
        
        /// <summary>
        /// In text order, 3 comes after 21. A new key numbered 30 would sit between this one and
        /// MAZ_TD_NAME_33_GENERAL.
        /// </summary>
        public static string MAZ_TD_NAME_3_REAMER {
            get {
                return ResourceManager.GetString("MAZ_TD_NAME_3_REAMER", resourceCulture);
            }
        }
        
        public static string MAZ_TD_NAME_33_GENERAL {
            get {
                return ResourceManager.GetString("MAZ_TD_NAME_33_GENERAL", resourceCulture);
            }
        }
        
        public static string MAZ_TD_NAME_34_GROOVE {
            get {
                return ResourceManager.GetString("MAZ_TD_NAME_34_GROOVE", resourceCulture);
            }
        }
        
        public static string MAZ_TD_NAME_43_SPECIAL {
            get {
                return ResourceManager.GetString("MAZ_TD_NAME_43_SPECIAL", resourceCulture);
            }
        }
        
        /// <summary>
        /// The number part of this key is compared as text like the others. It sorts after 43
        /// because both start with 4 and the second character, 5, is greater than 3.
        /// </summary>
        public static string MAZ_TD_NAME_456789_TAP {
            get {
                return ResourceManager.GetString("MAZ_TD_NAME_456789_TAP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the MAZ_TD_PART_ keys, numbered 1 to 5. With single digits, text order and
        /// numeric order agree, so the listing reads 1, 2, 3, 4, 5.
        /// </summary>
        public static string MAZ_TD_PART_1_OUT {
            get {
                return ResourceManager.GetString("MAZ_TD_PART_1_OUT", resourceCulture);
            }
        }
        
        public static string MAZ_TD_PART_2_IN {
            get {
                return ResourceManager.GetString("MAZ_TD_PART_2_IN", resourceCulture);
            }
        }
        
        public static string MAZ_TD_PART_3_EDGE {
            get {
                return ResourceManager.GetString("MAZ_TD_PART_3_EDGE", resourceCulture);
            }
        }
        
        public static string MAZ_TD_PART_4_IN_BACK {
            get {
                return ResourceManager.GetString("MAZ_TD_PART_4_IN_BACK", resourceCulture);
            }
        }
        
        public static string MAZ_TD_PART_5_EDGE_BACK {
            get {
                return ResourceManager.GetString("MAZ_TD_PART_5_EDGE_BACK", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the MAZERR_ keys. Apart from MAZERR_OK_DESCRIPTION and MAZERR_UNKNOWN, every stem
        /// here appears twice, once with _DESCRIPTION and once with _SOLUTION. The _DESCRIPTION
        /// form always comes first because D sorts before S.
        /// </summary>
        public static string MAZERR_ARG_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_ARG_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the _SOLUTION partner of MAZERR_ARG_DESCRIPTION. The two are separate entries, so
        /// fallback happens per key. A culture that translates only the description still gets the
        /// solution text from a parent or neutral culture.
        /// </summary>
        public static string MAZERR_ARG_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_ARG_SOLUTION", resourceCulture);
            }
        }
        
        public static string MAZERR_AXIS_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_AXIS_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_AXIS_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_AXIS_SOLUTION", resourceCulture);
            }
        }
        
        public static string MAZERR_BUSY_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_BUSY_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_BUSY_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_BUSY_SOLUTION", resourceCulture);
            }
        }
        
        public static string MAZERR_CERTIFY_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_CERTIFY_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_CERTIFY_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_CERTIFY_SOLUTION", resourceCulture);
            }
        }
        
        public static string MAZERR_CLIMAX_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_CLIMAX_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_CLIMAX_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_CLIMAX_SOLUTION", resourceCulture);
            }
        }
        
        public static string MAZERR_DISPLAY_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_DISPLAY_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_DISPLAY_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_DISPLAY_SOLUTION", resourceCulture);
            }
        }
        
        public static string MAZERR_EDIT_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_EDIT_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_EDIT_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_EDIT_SOLUTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// A stem may itself contain underscores, as FILE_SIZE does. The stem ends where
        /// _DESCRIPTION or _SOLUTION begins.
        /// </summary>
        public static string MAZERR_FILE_SIZE_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_FILE_SIZE_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_FILE_SIZE_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_FILE_SIZE_SOLUTION", resourceCulture);
            }
        }
        
        public static string MAZERR_FUNC_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_FUNC_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_FUNC_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_FUNC_SOLUTION", resourceCulture);
            }
        }
        
        public static string MAZERR_HNDL_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_HNDL_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_HNDL_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_HNDL_SOLUTION", resourceCulture);
            }
        }
        
        public static string MAZERR_INTERFERING_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_INTERFERING_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_INTERFERING_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_INTERFERING_SOLUTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// MEM_CAP_EXC is another stem with inner underscores, paired the same way with
        /// MAZERR_MEM_CAP_EXC_SOLUTION just below.
        /// </summary>
        public static string MAZERR_MEM_CAP_EXC_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_MEM_CAP_EXC_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_MEM_CAP_EXC_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_MEM_CAP_EXC_SOLUTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// MAZERR_NONE_ and MAZERR_OK_ are separate stems with separate entries. Nothing here maps
        /// one to the other.
        /// </summary>
        public static string MAZERR_NONE_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_NONE_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_NONE_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_NONE_SOLUTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike its neighbours, this stem appears only with _DESCRIPTION. The next property is
        /// MAZERR_OPTION_DESCRIPTION, not an OK solution key.
        /// </summary>
        public static string MAZERR_OK_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_OK_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_OPTION_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_OPTION_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_OPTION_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_OPTION_SOLUTION", resourceCulture);
            }
        }
        
        public static string MAZERR_OVER_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_OVER_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_OVER_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_OVER_SOLUTION", resourceCulture);
            }
        }
        
        public static string MAZERR_PRONUM_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_PRONUM_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_PRONUM_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_PRONUM_SOLUTION", resourceCulture);
            }
        }
        
        public static string MAZERR_PROSIZE_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_PROSIZE_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_PROSIZE_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_PROSIZE_SOLUTION", resourceCulture);
            }
        }
        
        public static string MAZERR_RESTARTSEACH_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_RESTARTSEACH_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_RESTARTSEACH_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_RESTARTSEACH_SOLUTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// MAZERR_RUNMODE_ and MAZERR_RUNNING_ are neighbours only through sorting, since RUNM
        /// comes before RUNN. They read unrelated entries.
        /// </summary>
        public static string MAZERR_RUNMODE_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_RUNMODE_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_RUNMODE_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_RUNMODE_SOLUTION", resourceCulture);
            }
        }
        
        public static string MAZERR_RUNNING_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_RUNNING_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_RUNNING_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_RUNNING_SOLUTION", resourceCulture);
            }
        }
        
        public static string MAZERR_SERVERMAX_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_SERVERMAX_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_SERVERMAX_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_SERVERMAX_SOLUTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// SET_TDATA sorts after SERVERMAX because, after the shared SE, the third letter T comes
        /// after R.
        /// </summary>
        public static string MAZERR_SET_TDATA_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_SET_TDATA_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_SET_TDATA_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_SET_TDATA_SOLUTION", resourceCulture);
            }
        }
        
        public static string MAZERR_SOCK_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_SOCK_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_SOCK_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_SOCK_SOLUTION", resourceCulture);
            }
        }
        
        public static string MAZERR_SYS_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_SYS_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_SYS_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_SYS_SOLUTION", resourceCulture);
            }
        }
        
        public static string MAZERR_TIMEOUT_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_TIMEOUT_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_TIMEOUT_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_TIMEOUT_SOLUTION", resourceCulture);
            }
        }
        
        public static string MAZERR_TYPE_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_TYPE_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_TYPE_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_TYPE_SOLUTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// MAZERR_UNKNOWN carries neither suffix and sorts by its full key, which places it between
        /// the TYPE and VALUE pairs.
        /// </summary>
        public static string MAZERR_UNKNOWN {
            get {
                return ResourceManager.GetString("MAZERR_UNKNOWN", resourceCulture);
            }
        }
        
        /// <summary>
        /// The VALUE stem is the last MAZERR_ pair in the listing. MILLTURN_CAL_LABEL follows
        /// because MI sorts after MA.
        /// </summary>
        public static string MAZERR_VALUE_DESCRIPTION {
            get {
                return ResourceManager.GetString("MAZERR_VALUE_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MAZERR_VALUE_SOLUTION {
            get {
                return ResourceManager.GetString("MAZERR_VALUE_SOLUTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// A standalone key. If only this key is absent while the resource set itself loads, the
        /// getter returns null rather than throwing.
        /// </summary>
        public static string MILLTURN_CAL_LABEL {
            get {
                return ResourceManager.GetString("MILLTURN_CAL_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the MSG_ keys, which fill the rest of the listing in sorted order up to
        /// MSG_CORRUPTED_PROBE_FILE.
        /// </summary>
        public static string MSG_ACCEPT_VALUES {
            get {
                return ResourceManager.GetString("MSG_ACCEPT_VALUES", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal repeats the property name letter for letter. Respelling one of them
        /// without changing the resource entry name to match leaves the getter returning null.
        /// </summary>
        public static string MSG_ACITIVATE_TRIAL_LICENSE {
            get {
                return ResourceManager.GetString("MSG_ACITIVATE_TRIAL_LICENSE", resourceCulture);
            }
        }
        
        public static string MSG_ATTEMPT_CONNECT_MACHINE_CTLTYPE_ADDR {
            get {
                return ResourceManager.GetString("MSG_ATTEMPT_CONNECT_MACHINE_CTLTYPE_ADDR", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_BAD_CALIBRATION_HEIGHT is a prefix of MSG_BAD_CALIBRATION_HEIGHT_TOO_HIGH, so it
        /// sorts first. MSG_BAD_CALIBRATION_POSITION follows because P comes after H.
        /// </summary>
        public static string MSG_BAD_CALIBRATION_HEIGHT {
            get {
                return ResourceManager.GetString("MSG_BAD_CALIBRATION_HEIGHT", resourceCulture);
            }
        }
        
        public static string MSG_BAD_CALIBRATION_HEIGHT_TOO_HIGH {
            get {
                return ResourceManager.GetString("MSG_BAD_CALIBRATION_HEIGHT_TOO_HIGH", resourceCulture);
            }
        }
        
        public static string MSG_BAD_CALIBRATION_POSITION {
            get {
                return ResourceManager.GetString("MSG_BAD_CALIBRATION_POSITION", resourceCulture);
            }
        }
        
        public static string MSG_BAD_COMMAND {
            get {
                return ResourceManager.GetString("MSG_BAD_COMMAND", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MSG_CAL_ keys come before MSG_CALIBRATE_ON because, in this listing, the underscore
        /// after CAL sorts ahead of the letter I.
        /// </summary>
        public static string MSG_CAL_AXIS_PARAM {
            get {
                return ResourceManager.GetString("MSG_CAL_AXIS_PARAM", resourceCulture);
            }
        }
        
        public static string MSG_CAL_SPHERE_LESS_TIP {
            get {
                return ResourceManager.GetString("MSG_CAL_SPHERE_LESS_TIP", resourceCulture);
            }
        }
        
        public static string MSG_CAL_TEST_ALERT {
            get {
                return ResourceManager.GetString("MSG_CAL_TEST_ALERT", resourceCulture);
            }
        }
        
        public static string MSG_CAL_TEST_GUIDE {
            get {
                return ResourceManager.GetString("MSG_CAL_TEST_GUIDE", resourceCulture);
            }
        }
        
        public static string MSG_CAL_WRIST_AXIS_PARAM {
            get {
                return ResourceManager.GetString("MSG_CAL_WRIST_AXIS_PARAM", resourceCulture);
            }
        }
        
        public static string MSG_CAL_ZVALUE_LARGER_ZERO {
            get {
                return ResourceManager.GetString("MSG_CAL_ZVALUE_LARGER_ZERO", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_CALIBRATE_ON, MSG_CALIBRATED_PROBE_REQUIRED and MSG_CALIBRATION_INFO_SUCCESS share
        /// the stem CALIBRAT but are three separate keys. Each reads its own entry.
        /// </summary>
        public static string MSG_CALIBRATE_ON {
            get {
                return ResourceManager.GetString("MSG_CALIBRATE_ON", resourceCulture);
            }
        }
        
        public static string MSG_CALIBRATED_PROBE_REQUIRED {
            get {
                return ResourceManager.GetString("MSG_CALIBRATED_PROBE_REQUIRED", resourceCulture);
            }
        }
        
        public static string MSG_CALIBRATION_INFO_SUCCESS {
            get {
                return ResourceManager.GetString("MSG_CALIBRATION_INFO_SUCCESS", resourceCulture);
            }
        }
        
        public static string MSG_CANCEL_PRG_EXEC {
            get {
                return ResourceManager.GetString("MSG_CANCEL_PRG_EXEC", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_CAP_INVALID_PARAM and MSG_CAP_WARNING share the MSG_CAP_ prefix, and INVALID sorts
        /// before WARNING.
        /// </summary>
        public static string MSG_CAP_INVALID_PARAM {
            get {
                return ResourceManager.GetString("MSG_CAP_INVALID_PARAM", resourceCulture);
            }
        }
        
        public static string MSG_CAP_WARNING {
            get {
                return ResourceManager.GetString("MSG_CAP_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MSG_CIRCLE_ keys group by the next word: BORE, then BOSS, then SHAFT. Each group has
        /// its own POSITION or MEASURE variants.
        /// </summary>
        public static string MSG_CIRCLE_BORE_POSITION_CENTER {
            get {
                return ResourceManager.GetString("MSG_CIRCLE_BORE_POSITION_CENTER", resourceCulture);
            }
        }
        
        public static string MSG_CIRCLE_BORE_POSITION_EDGE_OR_EXECUTE {
            get {
                return ResourceManager.GetString("MSG_CIRCLE_BORE_POSITION_EDGE_OR_EXECUTE", resourceCulture);
            }
        }
        
        public static string MSG_CIRCLE_BORE_WORK_OFFSET_EDGE_OR_EXECUTE {
            get {
                return ResourceManager.GetString("MSG_CIRCLE_BORE_WORK_OFFSET_EDGE_OR_EXECUTE", resourceCulture);
            }
        }
        
        public static string MSG_CIRCLE_BOSS_MEASURE_EDGE {
            get {
                return ResourceManager.GetString("MSG_CIRCLE_BOSS_MEASURE_EDGE", resourceCulture);
            }
        }
        
        public static string MSG_CIRCLE_BOSS_MEASURE_TOP {
            get {
                return ResourceManager.GetString("MSG_CIRCLE_BOSS_MEASURE_TOP", resourceCulture);
            }
        }
        
        public static string MSG_CIRCLE_BOSS_POSITION_EDGE {
            get {
                return ResourceManager.GetString("MSG_CIRCLE_BOSS_POSITION_EDGE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_CIRCLE_SHAFT_POSITION is a prefix of the _SIDE and _TOP keys that follow it, which
        /// is why it comes first. All three are separate entries.
        /// </summary>
        public static string MSG_CIRCLE_SHAFT_POSITION {
            get {
                return ResourceManager.GetString("MSG_CIRCLE_SHAFT_POSITION", resourceCulture);
            }
        }
        
        public static string MSG_CIRCLE_SHAFT_POSITION_SIDE {
            get {
                return ResourceManager.GetString("MSG_CIRCLE_SHAFT_POSITION_SIDE", resourceCulture);
            }
        }
        
        public static string MSG_CIRCLE_SHAFT_POSITION_TOP {
            get {
                return ResourceManager.GetString("MSG_CIRCLE_SHAFT_POSITION_TOP", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_CLEARANCE_PLANE_NOT_DEFINED sits between the CIRCLE and CONE keys because CL sorts
        /// between CI and CO.
        /// </summary>
        public static string MSG_CLEARANCE_PLANE_NOT_DEFINED {
            get {
                return ResourceManager.GetString("MSG_CLEARANCE_PLANE_NOT_DEFINED", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MSG_CONE_INSIDE_ keys come before the MSG_CONE_OUTSIDE_ keys. Within each group,
        /// BOTTOM sorts before TOP, and among the OUTSIDE keys MEASURE sorts before POSITION.
        /// </summary>
        public static string MSG_CONE_INSIDE_POSITION_BOTTOM {
            get {
                return ResourceManager.GetString("MSG_CONE_INSIDE_POSITION_BOTTOM", resourceCulture);
            }
        }
        
        public static string MSG_CONE_INSIDE_POSITION_TOP {
            get {
                return ResourceManager.GetString("MSG_CONE_INSIDE_POSITION_TOP", resourceCulture);
            }
        }
        
        public static string MSG_CONE_OUTSIDE_MEASURE_BOTTOM_LEVEL {
            get {
                return ResourceManager.GetString("MSG_CONE_OUTSIDE_MEASURE_BOTTOM_LEVEL", resourceCulture);
            }
        }
        
        public static string MSG_CONE_OUTSIDE_MEASURE_TOP_CENTER {
            get {
                return ResourceManager.GetString("MSG_CONE_OUTSIDE_MEASURE_TOP_CENTER", resourceCulture);
            }
        }
        
        public static string MSG_CONE_OUTSIDE_MEASURE_TOP_LEVEL {
            get {
                return ResourceManager.GetString("MSG_CONE_OUTSIDE_MEASURE_TOP_LEVEL", resourceCulture);
            }
        }
        
        public static string MSG_CONE_OUTSIDE_POSITION_BOTTOM_LEVEL {
            get {
                return ResourceManager.GetString("MSG_CONE_OUTSIDE_POSITION_BOTTOM_LEVEL", resourceCulture);
            }
        }
        
        public static string MSG_CONE_OUTSIDE_POSITION_TOP_LEVEL {
            get {
                return ResourceManager.GetString("MSG_CONE_OUTSIDE_POSITION_TOP_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        /// CONFIG sorts after CONE because, at the fourth letter of the word, F comes after E.
        /// </summary>
        public static string MSG_CONFIG_USB_PORT {
            get {
                return ResourceManager.GetString("MSG_CONFIG_USB_PORT", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MSG_CONFIRM_ keys follow MSG_CONFIG_USB_PORT because the two words first differ at
        /// the sixth letter, where R comes after G.
        /// </summary>
        public static string MSG_CONFIRM_ROT_DATA_TO_WRITE {
            get {
                return ResourceManager.GetString("MSG_CONFIRM_ROT_DATA_TO_WRITE", resourceCulture);
            }
        }
        
        public static string MSG_CONFIRM_SAVE_PRB_LEN {
            get {
                return ResourceManager.GetString("MSG_CONFIRM_SAVE_PRB_LEN", resourceCulture);
            }
        }
        
        public static string MSG_CONFIRM_UPDATE_TOOL_LEN {
            get {
                return ResourceManager.GetString("MSG_CONFIRM_UPDATE_TOOL_LEN", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_CONNECTED is a prefix of MSG_CONNECTED_TO_MACHINE_TYPE and so sorts first. Changing
        /// the text of one entry leaves the other unchanged.
        /// </summary>
        public static string MSG_CONNECTED {
            get {
                return ResourceManager.GetString("MSG_CONNECTED", resourceCulture);
            }
        }
        
        public static string MSG_CONNECTED_TO_MACHINE_TYPE {
            get {
                return ResourceManager.GetString("MSG_CONNECTED_TO_MACHINE_TYPE", resourceCulture);
            }
        }
        
        public static string MSG_CONSISTED_FEATURE_NOT_LEARNED {
            get {
                return ResourceManager.GetString("MSG_CONSISTED_FEATURE_NOT_LEARNED", resourceCulture);
            }
        }
        
        public static string MSG_CONSTRUCTION_FAILED {
            get {
                return ResourceManager.GetString("MSG_CONSTRUCTION_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_COPY_INFO_SUCCESS precedes MSG_COPYING_INFO because the underscore after COPY sorts
        /// ahead of I. The same ordering applies to MSG_CAL_ above.
        /// </summary>
        public static string MSG_COPY_INFO_SUCCESS {
            get {
                return ResourceManager.GetString("MSG_COPY_INFO_SUCCESS", resourceCulture);
            }
        }
        
        public static string MSG_COPYING_INFO {
            get {
                return ResourceManager.GetString("MSG_COPYING_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MSG_CORNER_ keys vary by MEASURE or POSITION, by FIRST or SECOND side, and by FIRST
        /// or SECOND point. FIRST sorts before SECOND at each level, which gives the order seen
        /// here.
        /// </summary>
        public static string MSG_CORNER_MEASURE_FIRST_SIDE_FIRST_POINT {
            get {
                return ResourceManager.GetString("MSG_CORNER_MEASURE_FIRST_SIDE_FIRST_POINT", resourceCulture);
            }
        }
        
        public static string MSG_CORNER_MEASURE_FIRST_SIDE_SECOND_POINT {
            get {
                return ResourceManager.GetString("MSG_CORNER_MEASURE_FIRST_SIDE_SECOND_POINT", resourceCulture);
            }
        }
        
        public static string MSG_CORNER_MEASURE_SECOND_SIDE_FIRST_POINT {
            get {
                return ResourceManager.GetString("MSG_CORNER_MEASURE_SECOND_SIDE_FIRST_POINT", resourceCulture);
            }
        }
        
        public static string MSG_CORNER_MEASURE_SECOND_SIDE_SECOND_POINT {
            get {
                return ResourceManager.GetString("MSG_CORNER_MEASURE_SECOND_SIDE_SECOND_POINT", resourceCulture);
            }
        }
        
        public static string MSG_CORNER_POSITION_FIRST_SIDE_FIRST_POINT {
            get {
                return ResourceManager.GetString("MSG_CORNER_POSITION_FIRST_SIDE_FIRST_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key extends MSG_CORNER_POSITION_FIRST_SIDE_FIRST_POINT with 1_FOR_WRIST, so it
        /// sorts directly after that key and before the SECOND_POINT key. No other corner point has
        /// a FOR_WRIST key here.
        /// </summary>
        public static string MSG_CORNER_POSITION_FIRST_SIDE_FIRST_POINT1_FOR_WRIST {
            get {
                return ResourceManager.GetString("MSG_CORNER_POSITION_FIRST_SIDE_FIRST_POINT1_FOR_WRIST", resourceCulture);
            }
        }
        
        public static string MSG_CORNER_POSITION_FIRST_SIDE_SECOND_POINT {
            get {
                return ResourceManager.GetString("MSG_CORNER_POSITION_FIRST_SIDE_SECOND_POINT", resourceCulture);
            }
        }
        
        public static string MSG_CORNER_POSITION_SECOND_SIDE_FIRST_POINT {
            get {
                return ResourceManager.GetString("MSG_CORNER_POSITION_SECOND_SIDE_FIRST_POINT", resourceCulture);
            }
        }
        
        public static string MSG_CORNER_POSITION_SECOND_SIDE_SECOND_POINT {
            get {
                return ResourceManager.GetString("MSG_CORNER_POSITION_SECOND_SIDE_SECOND_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last property in the listing. CORRUPTED follows CORNER because, at the fourth letter, R
        /// comes after N.
        /// </summary>
        public static string MSG_CORRUPTED_PROBE_FILE {
            get {
                return ResourceManager.GetString("MSG_CORRUPTED_PROBE_FILE", resourceCulture);
            }
        }
    }
}
