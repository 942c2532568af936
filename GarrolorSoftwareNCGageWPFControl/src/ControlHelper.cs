/*
 * Resolves string image keys to WPF pack URIs of icon and picture files compiled into the
 * ImageResource assembly. GetIconPath is the only public entry point. It reads a private
 * dictionary that the ImageKeyToImageMap getter builds on first access and then reuses for the
 * rest of the process. Keys come from IMGKeyResource constants and from the ToString text of
 * Utilities.FaceAlign and Utilities.MeasurementFace values, so a caller holding one of those
 * values looks it up by that text. A key that is not in the map gives null rather than an
 * exception, and the caller decides what to show instead.
 */
using System.Drawing;

using ImageResource;

namespace Garrolor.Software.NCGage.WPFControls
{
    /// <summary>
    /// Has only static members, so every caller in the application domain shares one map. No
    /// control gets its own copy, and nothing in the class can rebuild or reset the map once it has
    /// been filled.
    /// </summary>
    public static class ControlHelper
    {
        /// <summary>
        /// Key To Icon File Mapping.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, string> _imageKeyToImageMap;
        /// <summary>
        /// Returns iconpath for given key.
        /// </summary>
        /// <param name="imageKey">key to load icon image.</param>
        /// <returns>complete path, null if key is not found.</returns>
        public static string GetIconPath(string imageKey)
        {
            // The lookup uses the dictionary's default string comparer, which is ordinal and
            // case-sensitive, so a key must match the constant's text exactly, letter case
            // included. For example, IMGKeyResource.IMG_KEY_PLANE yields resourcePath followed by
            // Measure_plane_96.ICO. Reading ImageKeyToImageMap here is also what starts the build
            // on the first call. A null imageKey makes ContainsKey throw ArgumentNullException
            // instead of returning null.
            if (ImageKeyToImageMap.ContainsKey(imageKey))
                return ImageKeyToImageMap[imageKey];
            // Reached for any key the map lacks, such as an IMGKeyResource constant with no entry
            // below. Callers must check for null before building an image from the result.
            return null;
        }

        /// <summary>
        /// Key To image file mapper.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, string> ImageKeyToImageMap
        {
            // Builds the map on its first read and afterwards returns the stored instance, so the
            // cost of creating all the entries is paid on the first lookup. Every later call is a
            // plain field read.
            get
            {
                // The application pack authority with the ImageResource;component prefix points at
                // a resource compiled into the referenced ImageResource assembly, not at a file on
                // disk. Each file name appended below is relative to that assembly's Resources
                // folder. The local is recomputed on each get but only used while the dictionary
                // is being filled.
                string resourcePath = "pack://application:,,,/ImageResource;component/Resources/";
                // This null check alone decides whether to build. Nothing in the class ever clears
                // the field once it is assigned, so the set of entries can't change after the
                // first access.
                if (_imageKeyToImageMap == null)
                {
                    // The collection initializer calls Add for each pair, and Add throws
                    // ArgumentException when a key is already present, so a new entry needs a key
                    // not used elsewhere in this list. Values, unlike keys, may repeat: each
                    // FaceAlign direction and the matching MeasurementFace direction name the same
                    // MEASURE_ file. Each path keeps its extension, .ICO or .png, exactly as
                    // written. Nothing here checks that the named file exists in the assembly, so
                    // a misspelt name only shows up when something loads the URI.
                    _imageKeyToImageMap = new System.Collections.Generic.Dictionary<string, string>()
                    {
                        #region Feature Icons
                        {IMGKeyResource.IMG_KEY_BLANK , resourcePath + "blank.ICO"},
                        {IMGKeyResource.IMG_KEY_CIRCLE_BORE, resourcePath + "Measure_circleBore_96.ICO"},
                        {IMGKeyResource.IMG_KEY_CIRCLE_BOSS, resourcePath + "Measure_circleBoss_96.ICO"},
                        {IMGKeyResource.IMG_KEY_CIRCLE_SHAFT, resourcePath + "Measure_circleShaft.ICO"},
                        {IMGKeyResource.IMG_KEY_PLANE, resourcePath + "Measure_plane_96.ICO"},
                        {IMGKeyResource.IMG_KEY_POINT, resourcePath + "Measure_point_96.ICO"},
                        {IMGKeyResource.IMG_KEY_LINE, resourcePath + "Measure_line_96.ICO"},
                        {IMGKeyResource.IMG_KEY_CYLINDER_BORE, resourcePath + "Measure_cylinderBore_96.ICO"},
                        {IMGKeyResource.IMG_KEY_CYLINDER_BOSS, resourcePath + "Measure_cylinderBoss_96.ICO"},
                        {IMGKeyResource.IMG_KEY_CONE_BORE, resourcePath + "Measure_coneBore_96.ICO"},
                        {IMGKeyResource.IMG_KEY_CONE_BOSS, resourcePath + "Measure_coneBoss_96.ICO"},
                        {IMGKeyResource.IMG_KEY_WEB, resourcePath + "Measure_web_96.ICO"},
                        {IMGKeyResource.IMG_KEY_POCKET, resourcePath + "Measure_pocket_96.ICO"},
                        {IMGKeyResource.IMG_KEY_CORNER_OUTSIDE, resourcePath + "Measure_cornerOutside_96.ICO"},
                        {IMGKeyResource.IMG_KEY_CORNER_INSIDE, resourcePath + "Measure_cornerInside_96.ICO"},
                        {IMGKeyResource.IMG_KEY_SPHERE, resourcePath + "Measure_sphere_96.ICO"},
                        {IMGKeyResource.IMG_KEY_KEYWAY, resourcePath + "Measure_Keyway.ICO"},
                        {IMGKeyResource.IMG_KEY_KEY, resourcePath + "Measure_Key.ICO"},
                        {IMGKeyResource.IMG_KEY_FLAT, resourcePath + "Measure_Flat.ICO"},
                        {IMGKeyResource.IMG_KEY_MM, resourcePath + "MM.ICO"},
                        {IMGKeyResource.IMG_KEY_INCH, resourcePath + "INCH.ICO"},
                        {IMGKeyResource.IMG_KEY_PROBE, resourcePath + "PROBE.ICO"},
                        {IMGKeyResource.IMG_KEY_MOVE_POINT, resourcePath + "Move_movePoint_96.ICO"},
                        {IMGKeyResource.IMG_KEY_ROTARY_TABLE, resourcePath + "ROTARY_TABLE_96.ICO"},
                        {IMGKeyResource.IMG_KEY_CLEARANCE_PLANE, resourcePath + "Move_clearancePlane_96.ICO"},
                        {IMGKeyResource.IMG_KEY_NEW_FILE, resourcePath + "NEW_FILE.ICO"},
                        {IMGKeyResource.IMG_KEY_DIAMETER, resourcePath + "Diameter_96.ICO"},
                        {IMGKeyResource.IMG_KEY_RADIUS, resourcePath + "Radius_96.ICO"},
                        {IMGKeyResource.IMG_KEY_WIDTH, resourcePath + "Width_96.ICO"},
                        {IMGKeyResource.IMG_KEY_LENGTH, resourcePath + "Length_96.ICO"},
                        {IMGKeyResource.IMG_KEY_MEASURED_VALUE, resourcePath + "ACTUAL.ICO"},
                        {IMGKeyResource.IMG_KEY_NOMINAL_VALUE, resourcePath + "NOMINAL.ICO"},
                        {IMGKeyResource.IMG_KEY_OFFSET, resourcePath + "locationOffset.ICO"},
                        {IMGKeyResource.IMG_KEY_LOCATION, resourcePath + "locationPoint.ICO"},
                        {IMGKeyResource.IMG_KEY_WORKOFFSET_SELECT, resourcePath + "WORKOFFSET_SELECT_96.ICO"},
                        {IMGKeyResource.IMG_KEY_WORKOFFSET_UPDATE, resourcePath + "WORKOFFSET_UPDATE_96.ICO"},
                        {IMGKeyResource.IMG_KEY_WORKOFFSET_SET, resourcePath + "WORKOFFSET_DEFINE_96.ICO"},
                        {IMGKeyResource.IMG_KEY_ROTATE_HEAD, resourcePath + "Rotate_Head.ICO"},
                        {IMGKeyResource.IMG_KEY_SETUP, resourcePath + "Main_setup_96.ICO"},
                        {IMGKeyResource.IMG_KEY_PROGRAM, resourcePath + "Main_program_96.ICO"},
                        {IMGKeyResource.IMG_KEY_FEEDRATE, resourcePath + "FEED_RATE.ICO"},
                        {IMGKeyResource.IMG_KEY_SNAP_VALUE, resourcePath + "SNAP_VALUE.ICO"},
                        {IMGKeyResource.IMG_KEY_PROBE_DISTANCE, resourcePath + "PROBE_DISTANCE.ICO"},
                        {IMGKeyResource.IMG_KEY_TOLERANCE, resourcePath + "Measure_tolerance_96.ICO"},
                        {IMGKeyResource.IMG_KEY_CENTER_POINT, resourcePath + "CENTER_POINT.ICO"},
                        {IMGKeyResource.IMG_KEY_CORNER_POINT, resourcePath + "CORNER_POINT.ICO"},
                        {IMGKeyResource.IMG_KEY_LINE_START, resourcePath + "START_POINT.ICO"},
                        {IMGKeyResource.IMG_KEY_HEIGHT, resourcePath + "HEIGHT.ICO"},
                        {IMGKeyResource.IMG_KEY_TRAVERSE, resourcePath + "TRAVERSE.ICO"},
                        {IMGKeyResource.IMG_KEY_FIND, resourcePath + "FIND.ICO"},
                        {IMGKeyResource.IMG_KEY_SEARCH, resourcePath + "SEARCH.ICO"},
                        {IMGKeyResource.IMG_KEY_PREHIT, resourcePath + "PREHIT.ICO"},
                        {IMGKeyResource.IMG_KEY_SNAP_DIM, resourcePath + "SNAP_DIM.ICO"},
                        {IMGKeyResource.IMG_KEY_SNAP_ANG, resourcePath + "SNAP_ANG.ICO"},
                        {IMGKeyResource.IMG_KEY_TOL_PLUS, resourcePath + "PLUS.ICO"},
                        {IMGKeyResource.IMG_KEY_TOL_MINUS, resourcePath + "MINUS.ICO"},
                        {IMGKeyResource.IMG_KEY_TIP_DIAMETER, resourcePath + "TIP_DIAMETER.ICO"},
                        {IMGKeyResource.IMG_KEY_CIRCLE_CENTER, resourcePath + "CENTER.ICO"},
                        {IMGKeyResource.IMG_KEY_CIRCLE_DIAM, resourcePath + "DIAMETER.ICO"},
                        {IMGKeyResource.IMG_KEY_APEX, resourcePath + "APEX.ICO"},
                        {IMGKeyResource.IMG_KEY_HALF_ANG, resourcePath + "HALF_ANGLE.ICO"},
                        {IMGKeyResource.IMG_KEY_ANGLE1, resourcePath + "1ST_VECTOR_ANG.ICO"},
                        {IMGKeyResource.IMG_KEY_ANGLE2, resourcePath + "2ND_VECTOR_ANG.ICO"},
                        {IMGKeyResource.IMG_KEY_START_ANG, resourcePath + "START_ANG.ICO"},
                        {IMGKeyResource.IMG_KEY_INCLUDE_ANG, resourcePath + "INCLUDED_ANGLE.ICO"},
                        {IMGKeyResource.IMG_KEY_POCKET_WIDTH, resourcePath + "WIDTH_POCKET.ICO"},
                        {IMGKeyResource.IMG_KEY_WEB_WIDTH, resourcePath + "WIDTH_WEB.ICO"},
                        {IMGKeyResource.IMG_KEY_POSITION, resourcePath + "POSITION.ICO"},
                        {IMGKeyResource.IMG_KEY_SPHERE_DIAM, resourcePath + "DIAMETER_SPHERE.ICO"},
                        {IMGKeyResource.IMG_KEY_SPHERE_CENTER, resourcePath + "CENTER_SPHERE.ICO"},
                        {IMGKeyResource.IMG_KEY_PROBE_NOT_AVAILABLE, resourcePath + "Probe_notAvailable.ICO"},
                        {IMGKeyResource.IMG_KEY_DIMENSION_DISTANCE, resourcePath + "DIMENSIONDISTANCE.png"},
                        {IMGKeyResource.IMG_KEY_LOCATION_CONCENTRICITY, resourcePath + "LOCATIONCONCENTRICITY.png"},
                        {IMGKeyResource.IMG_KEY_DIMENSION_ANGLE, resourcePath + "DIMENSIONANGLE.png"},
                        {IMGKeyResource.IMG_KEY_DIMENSION_PARALLELISM, resourcePath + "DIMENSIONPARALLELISM.png"},
                        {IMGKeyResource.IMG_KEY_DIMENSION_PERPENDICULARITY, resourcePath + "DIMENSIONPERPENDICULARITY.png"},
                        {IMGKeyResource.IMG_KEY_CONSTRUCT_CIRCLE, resourcePath + "CONSTRUCTCIRCLE.png"},
                        {IMGKeyResource.IMG_KEY_CONSTRUCT_LINE, resourcePath + "CONSTRUCTLINE.png"},
                        {IMGKeyResource.IMG_KEY_CONSTRUCT_POINT, resourcePath + "CONSTRUCTPOINT.png"},
                        {IMGKeyResource.IMG_KEY_CONSTRUCT_CYLINDER, resourcePath + "CONSTRUCTCYLINDER.png"},
                        {IMGKeyResource.IMG_KEY_G68, resourcePath + "WORKOFFSET_G68_96.png"},
                        {IMGKeyResource.IMG_KEY_FEATURE_FRAME, resourcePath + "FEATUREFRAME.png" },
                        {IMGKeyResource.IMG_KEY_NULL_FEATURE_FRAME, resourcePath + "NULLFEATUREFRAME.ICO"},
                        {IMGKeyResource.IMG_KEY_WRITE_VAR, resourcePath + "WriteVariable.png"},
                        {IMGKeyResource.IMG_KEY_READ_VAR, resourcePath + "ReadVariable.png"},
                        {IMGKeyResource.IMG_KEY_CURVE_3D, resourcePath + "CURVE3D.png"},
                        #endregion

                        #region Face Align
                        {Utilities.FaceAlign.X_NEGATIVE.ToString(), resourcePath + "MEASURE_X-_96.ICO"},
                        {Utilities.FaceAlign.X_POSITIVE.ToString(), resourcePath + "MEASURE_X+_96.ICO"},
                        {Utilities.FaceAlign.Y_NEGATIVE.ToString(), resourcePath + "MEASURE_Y-_96.ICO"},
                        {Utilities.FaceAlign.Y_POSITIVE.ToString(), resourcePath + "MEASURE_Y+_96.ICO"},
                        {Utilities.FaceAlign.Z_NEGATIVE.ToString(), resourcePath + "MEASURE_Z-_96.ICO"},
                        {Utilities.FaceAlign.Z_POSITIVE.ToString(), resourcePath + "MEASURE_Z+_96.ICO"},
                        #endregion
                        #region Measurement Face
                        {Utilities.MeasurementFace.X_NEGATIVE.ToString(), resourcePath + "MEASURE_X-_96.ICO"},
                        {Utilities.MeasurementFace.X_POSITIVE.ToString(), resourcePath + "MEASURE_X+_96.ICO"},
                        {Utilities.MeasurementFace.Y_NEGATIVE.ToString(), resourcePath + "MEASURE_Y-_96.ICO"},
                        {Utilities.MeasurementFace.Y_POSITIVE.ToString(), resourcePath + "MEASURE_Y+_96.ICO"},
                        {Utilities.MeasurementFace.Z_NEGATIVE.ToString(), resourcePath + "MEASURE_Z-_96.ICO"},
                        {Utilities.MeasurementFace.Z_POSITIVE.ToString(), resourcePath + "MEASURE_Z+_96.ICO"},
                        {Utilities.MeasurementFace.SKEW.ToString(), resourcePath + "SKEW_POINT.ICO"},
                        #endregion
                        #region Vectors
                        {IMGKeyResource.IMG_KEY_OFFSET_X, resourcePath + "Offset_X_96.ICO"},
                        {IMGKeyResource.IMG_KEY_OFFSET_Y, resourcePath + "Offset_Y_96.ICO"},
                        {IMGKeyResource.IMG_KEY_OFFSET_Z, resourcePath + "Offset_Z_96.ICO"},
                        #endregion
                        {IMGKeyResource.IMG_KEY_COORD_TRANSLATE, resourcePath + "CoordTranslate.png"},
                        {IMGKeyResource.IMG_KEY_COORD_ROTATE, resourcePath + "CoordRotate.png"},
                        {IMGKeyResource.IMG_KEY_UPDATE_CUTTING_TOOL_LEN, resourcePath + "Update_cutting_tool_length.ICO"},
                        {IMGKeyResource.IMG_KEY_INTERSECT_POINT, resourcePath + "INTERSECTION_96.ICO"},
                        {IMGKeyResource.IMG_KEY_MID_POINT, resourcePath + "MIDPOINT_96.ICO"},
                        {IMGKeyResource.IMG_KEY_PROJECT_POINT, resourcePath + "PROJECTION_96.ICO"},
                        {IMGKeyResource.IMG_KEY_MEASURE_FEATURE, resourcePath + "Main_measure_96.ICO"},
                        {IMGKeyResource.IMG_KEY_MOVE_ROTARY_AXES, resourcePath + "MoveRotaryAxis.png"},
                        {IMGKeyResource.IMG_KEY_SPINDLE_SELECT, resourcePath + "SPINDLE_SELECTION.ICO"},
                        {IMGKeyResource.IMG_KEY_SPINDLE_SELECTSUB, resourcePath + "SPINDLE_SELECTIONSUB.png"},
	                    {IMGKeyResource.IMG_KEY_SPINDLE_SELECTMAIN, resourcePath + "spindle_active1.png"}

                    };
                }
                // Returns the same dictionary object on every call after the build. It stays
                // private to this class, so outside code reads it only through GetIconPath and
                // can't add or remove entries.
                return _imageKeyToImageMap;
            }
        }
    }
}
