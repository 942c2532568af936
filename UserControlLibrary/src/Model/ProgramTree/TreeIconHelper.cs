/*
 * Supplies the icon for each program-tree node: a lazily built, shared dictionary maps string
 * image keys to WPF pack URIs of icon files compiled into the ImageResource assembly. Most keys
 * are IMGKeyResource constants; the rest are the ToString names of FaceAlign and MeasurementFace
 * values. ProgramTreeNode looks up its icon here in its constructor, so every image key handed to
 * a node must appear in this map. The dictionary is filled on the first read of
 * ImageKeyToImageMap, and every later read returns that same instance.
 */
using GlobalResource;
using ImageResource;
using System.Collections.Generic;
using Utilities;

namespace UserControlLibrary.Model.ProgramTree
{
    /// <summary>
    /// Holds no instance state; everything lives in static members, so the map is shared by every
    /// caller in the application domain and creating an instance adds nothing.
    /// </summary>
    public class TreeIconHelper
    {
        /// <summary>
        /// Cache for the map: null until the first read of ImageKeyToImageMap, then kept for reuse,
        /// since nothing in this class clears it.
        /// </summary>
        private static Dictionary<string, string> _imageKeyToImageMap;
        /// <summary>
        /// Returns the live dictionary, not a copy, so a caller that adds, removes or replaces an
        /// entry changes the icon that every later node gets for that key. Lookups use the default
        /// string comparer, which is ordinal and case-sensitive, so a key that differs only in
        /// letter case finds nothing.
        /// </summary>
        public static Dictionary<string, string> ImageKeyToImageMap
        {
            // Only a getter, so callers cannot swap the dictionary for another one, only change
            // its contents.
            get
            {
                // Prefix in WPF pack URI form: the application authority, then the resource
                // assembly named before ';component', then the folder path inside that assembly.
                // Each value is this prefix plus a file name, so the blank key resolves to the
                // prefix followed by blank.ICO. Because both parts are constants, each
                // concatenation is folded at compile time and building the map joins no strings at
                // run time. Both .ICO and .png files are listed, and the extension in each stored
                // string must match the embedded file's name exactly.
                const string BaseKey = "pack://application:,,,/ImageResource;component/Resources/";

                // The map is built only while the cache is empty, so the long initializer runs
                // once and every later read goes straight to the return.
                if (_imageKeyToImageMap == null)
                {
                    // The collection initializer calls Add for each pair, so every key must be
                    // distinct: a repeated key throws ArgumentException during this first read,
                    // and because the field is assigned only after all Adds finish it stays null
                    // and the next read tries again. Several keys may share one file, as the face
                    // entries do. The FaceAlign and MeasurementFace entries are keyed by each
                    // value's ToString name; their Positive members point at the files whose names
                    // carry a minus sign, their Negative members at those with a plus sign, and
                    // MeasurementFace.Mixed has its own skew-point icon.
                    _imageKeyToImageMap = new Dictionary<string, string>
                    {
                        { IMGKeyResource.IMG_KEY_BLANK, BaseKey + "blank.ICO" },
                        { IMGKeyResource.IMG_KEY_CIRCLE_BORE, BaseKey + "Measure_circleBore_96.ICO" },
                        { IMGKeyResource.IMG_KEY_CIRCLE_BOSS, BaseKey + "Measure_circleBoss_96.ICO" },
                        { IMGKeyResource.IMG_KEY_CIRCLE_SHAFT, BaseKey + "Measure_circleShaft.ICO" },
                        { IMGKeyResource.IMG_KEY_PLANE, BaseKey + "Measure_plane_96.ICO" },
                        { IMGKeyResource.IMG_KEY_POINT, BaseKey + "Measure_point_96.ICO" },
                        { IMGKeyResource.IMG_KEY_LINE, BaseKey + "Measure_line_96.ICO" },
                        { IMGKeyResource.IMG_KEY_CYLINDER_BORE, BaseKey + "Measure_cylinderBore_96.ICO" },
                        { IMGKeyResource.IMG_KEY_CYLINDER_BOSS, BaseKey + "Measure_cylinderBoss_96.ICO" },
                        { IMGKeyResource.IMG_KEY_CONE_BORE, BaseKey + "Measure_coneBore_96.ICO" },
                        { IMGKeyResource.IMG_KEY_CONE_BOSS, BaseKey + "Measure_coneBoss_96.ICO" },
                        { IMGKeyResource.IMG_KEY_WEB, BaseKey + "Measure_web_96.ICO" },
                        { IMGKeyResource.IMG_KEY_POCKET, BaseKey + "Measure_pocket_96.ICO" },
                        { IMGKeyResource.IMG_KEY_CORNER_OUTSIDE, BaseKey + "Measure_cornerOutside_96.ICO" },
                        { IMGKeyResource.IMG_KEY_CORNER_INSIDE, BaseKey + "Measure_cornerInside_96.ICO" },
                        { IMGKeyResource.IMG_KEY_SPHERE, BaseKey + "Measure_sphere_96.ICO" },
                        { IMGKeyResource.IMG_KEY_KEYWAY, BaseKey + "Measure_Keyway.ICO" },
                        { IMGKeyResource.IMG_KEY_KEY, BaseKey + "Measure_Key.ICO" },
                        { IMGKeyResource.IMG_KEY_FLAT, BaseKey + "Measure_Flat.ICO" },
                        { IMGKeyResource.IMG_KEY_MM, BaseKey + "MM.ICO" },
                        { IMGKeyResource.IMG_KEY_INCH, BaseKey + "INCH.ICO" },
                        { IMGKeyResource.IMG_KEY_PROBE, BaseKey + "PROBE.ICO" },
                        { IMGKeyResource.IMG_KEY_MOVE_POINT, BaseKey + "Move_movePoint_96.ICO" },
                        { IMGKeyResource.IMG_KEY_ROTARY_TABLE, BaseKey + "ROTARY_TABLE_96.ICO" },
                        { IMGKeyResource.IMG_KEY_CLEARANCE_PLANE, BaseKey + "Move_clearancePlane_96.ICO" },
                        { IMGKeyResource.IMG_KEY_NEW_FILE,BaseKey + "NEW_FILE.ICO" },
                        { IMGKeyResource.IMG_KEY_DIAMETER, BaseKey + "Diameter_96.ICO" },
                        { IMGKeyResource.IMG_KEY_RADIUS, BaseKey + "Radius_96.ICO" },
                        { IMGKeyResource.IMG_KEY_WIDTH, BaseKey + "Width_96.ICO" },
                        { IMGKeyResource.IMG_KEY_LENGTH, BaseKey + "Length_96.ICO" },
                        { IMGKeyResource.IMG_KEY_MEASURED_VALUE, BaseKey + "ACTUAL.ICO" },
                        { IMGKeyResource.IMG_KEY_NOMINAL_VALUE, BaseKey + "NOMINAL.ICO" },
                        { IMGKeyResource.IMG_KEY_OFFSET, BaseKey + "locationOffset.ICO" },
                        { IMGKeyResource.IMG_KEY_LOCATION, BaseKey + "locationPoint.ICO" },
                        { IMGKeyResource.IMG_KEY_WORKOFFSET_SELECT, BaseKey + "WORKOFFSET_SELECT_96.ICO" },
                        { IMGKeyResource.IMG_KEY_WORKOFFSET_UPDATE, BaseKey + "WORKOFFSET_UPDATE_96.ICO" },
                        { IMGKeyResource.IMG_KEY_WORKOFFSET_SET, BaseKey + "WORKOFFSET_DEFINE_96.ICO" },
                        { IMGKeyResource.IMG_KEY_ROTATE_HEAD, BaseKey + "Rotate_Head.ICO" },
                        { IMGKeyResource.IMG_KEY_SETUP, BaseKey + "Main_setup_96.ICO" },
                        { IMGKeyResource.IMG_KEY_PROGRAM, BaseKey + "Main_program_96.ICO" },
                        { IMGKeyResource.IMG_KEY_FEEDRATE, BaseKey + "FEED_RATE.ICO" },
                        { IMGKeyResource.IMG_KEY_SNAP_VALUE, BaseKey + "SNAP_VALUE.ICO" },
                        { IMGKeyResource.IMG_KEY_PROBE_DISTANCE, BaseKey + "PROBE_DISTANCE.ICO" },
                        { IMGKeyResource.IMG_KEY_TOLERANCE, BaseKey + "Measure_tolerance_96.ICO" },
                        { IMGKeyResource.IMG_KEY_CENTER_POINT, BaseKey + "CENTER_POINT.ICO" },
                        { IMGKeyResource.IMG_KEY_CORNER_POINT, BaseKey + "CORNER_POINT.ICO" },
                        { IMGKeyResource.IMG_KEY_LINE_START, BaseKey + "START_POINT.ICO" },
                        { IMGKeyResource.IMG_KEY_HEIGHT, BaseKey + "HEIGHT.ICO" },
                        { IMGKeyResource.IMG_KEY_TRAVERSE, BaseKey + "TRAVERSE.ICO" },
                        { IMGKeyResource.IMG_KEY_FIND, BaseKey + "FIND.ICO" },
                        { IMGKeyResource.IMG_KEY_SEARCH, BaseKey + "SEARCH.ICO" },
                        { IMGKeyResource.IMG_KEY_PREHIT, BaseKey + "PREHIT.ICO" },
                        { IMGKeyResource.IMG_KEY_SNAP_DIM, BaseKey + "SNAP_DIM.ICO" },
                        { IMGKeyResource.IMG_KEY_SNAP_ANG, BaseKey + "SNAP_ANG.ICO" },
                        { IMGKeyResource.IMG_KEY_TOL_PLUS, BaseKey + "PLUS.ICO" },
                        { IMGKeyResource.IMG_KEY_TOL_MINUS, BaseKey + "MINUS.ICO" },
                        { IMGKeyResource.IMG_KEY_TIP_DIAMETER, BaseKey + "TIP_DIAMETER.ICO" },
                        { IMGKeyResource.IMG_KEY_CIRCLE_CENTER, BaseKey + "CENTER.ICO" },
                        { IMGKeyResource.IMG_KEY_CIRCLE_DIAM, BaseKey + "DIAMETER.ICO" },
                        { IMGKeyResource.IMG_KEY_APEX, BaseKey + "APEX.ICO" },
                        { IMGKeyResource.IMG_KEY_HALF_ANG, BaseKey + "HALF_ANGLE.ICO" },
                        { IMGKeyResource.IMG_KEY_ANGLE1, BaseKey + "1ST_VECTOR_ANG.ICO" },
                        { IMGKeyResource.IMG_KEY_ANGLE2, BaseKey + "2ND_VECTOR_ANG.ICO" },
                        { IMGKeyResource.IMG_KEY_START_ANG, BaseKey + "START_ANG.ICO" },
                        { IMGKeyResource.IMG_KEY_INCLUDE_ANG, BaseKey + "INCLUDED_ANGLE.ICO" },
                        { IMGKeyResource.IMG_KEY_POCKET_WIDTH, BaseKey + "WIDTH_POCKET.ICO" },
                        { IMGKeyResource.IMG_KEY_WEB_WIDTH, BaseKey + "WIDTH_WEB.ICO" },
                        { IMGKeyResource.IMG_KEY_POSITION, BaseKey + "POSITION.ICO" },
                        { IMGKeyResource.IMG_KEY_SPHERE_DIAM, BaseKey + "DIAMETER_SPHERE.ICO" },
                        { IMGKeyResource.IMG_KEY_SPHERE_CENTER, BaseKey + "CENTER_SPHERE.ICO" },
                        { IMGKeyResource.IMG_KEY_PROBE_NOT_AVAILABLE, BaseKey + "Probe_notAvailable.ICO" },
                        { IMGKeyResource.IMG_KEY_DIMENSION_DISTANCE, BaseKey + "DIMENSIONDISTANCE.png" },
                        { IMGKeyResource.IMG_KEY_LOCATION_CONCENTRICITY, BaseKey + "LOCATIONCONCENTRICITY.png" },
                        { IMGKeyResource.IMG_KEY_DIMENSION_ANGLE, BaseKey + "DIMENSIONANGLE.png" },
                        { IMGKeyResource.IMG_KEY_DIMENSION_PARALLELISM, BaseKey + "DIMENSIONPARALLELISM.png" },
                        { IMGKeyResource.IMG_KEY_DIMENSION_PERPENDICULARITY, BaseKey + "DIMENSIONPERPENDICULARITY.png" },
                        { IMGKeyResource.IMG_KEY_CONSTRUCT_CIRCLE, BaseKey + "CONSTRUCTCIRCLE.png" },
                        { IMGKeyResource.IMG_KEY_CONSTRUCT_LINE, BaseKey + "CONSTRUCTLINE.png" },
                        { IMGKeyResource.IMG_KEY_CONSTRUCT_POINT, BaseKey + "CONSTRUCTPOINT.png" },
                        { IMGKeyResource.IMG_KEY_CONSTRUCT_CYLINDER, BaseKey + "CONSTRUCTCYLINDER.png" },
                        { IMGKeyResource.IMG_KEY_G68, BaseKey + "WORKOFFSET_G68_96.png" },
                        { IMGKeyResource.IMG_KEY_FEATURE_FRAME, BaseKey + "FEATUREFRAME.png" },
                        { IMGKeyResource.IMG_KEY_NULL_FEATURE_FRAME, BaseKey + "NULLFEATUREFRAME.ICO" },
                        { IMGKeyResource.IMG_KEY_WRITE_VAR, BaseKey + "WriteVariable.png" },
                        { IMGKeyResource.IMG_KEY_READ_VAR, BaseKey + "ReadVariable.png" },
                        { IMGKeyResource.IMG_KEY_CURVE_3D, BaseKey + "CURVE3D.png" },
                        { FaceAlign.PositiveX.ToString(), BaseKey + "MEASURE_X-_96.ICO" },
                        { FaceAlign.NegativeX.ToString(), BaseKey + "MEASURE_X+_96.ICO" },
                        { FaceAlign.PositiveY.ToString(), BaseKey + "MEASURE_Y-_96.ICO" },
                        { FaceAlign.NegativeY.ToString(), BaseKey + "MEASURE_Y+_96.ICO" },
                        { FaceAlign.PositiveZ.ToString(), BaseKey + "MEASURE_Z-_96.ICO" },
                        { FaceAlign.NegativeZ.ToString(), BaseKey + "MEASURE_Z+_96.ICO" },
                        { MeasurementFace.PositiveX.ToString(), BaseKey + "MEASURE_X-_96.ICO" },
                        { MeasurementFace.NegativeX.ToString(), BaseKey + "MEASURE_X+_96.ICO" },
                        { MeasurementFace.PositiveY.ToString(), BaseKey + "MEASURE_Y-_96.ICO" },
                        { MeasurementFace.NegativeY.ToString(), BaseKey + "MEASURE_Y+_96.ICO" },
                        { MeasurementFace.PositiveZ.ToString(), BaseKey + "MEASURE_Z-_96.ICO" },
                        { MeasurementFace.NegativeZ.ToString(), BaseKey + "MEASURE_Z+_96.ICO" },
                        { MeasurementFace.Mixed.ToString(), BaseKey + "SKEW_POINT.ICO" },
                        { IMGKeyResource.IMG_KEY_OFFSET_X, BaseKey + "Offset_X_96.ICO" },
                        { IMGKeyResource.IMG_KEY_OFFSET_Y, BaseKey + "Offset_Y_96.ICO" },
                        { IMGKeyResource.IMG_KEY_OFFSET_Z, BaseKey + "Offset_Z_96.ICO" },
                        { IMGKeyResource.IMG_KEY_COORD_TRANSLATE, BaseKey + "CoordTranslate.png" },
                        { IMGKeyResource.IMG_KEY_COORD_ROTATE, BaseKey + "CoordRotate.png" },
                        { IMGKeyResource.IMG_KEY_UPDATE_CUTTING_TOOL_LEN, BaseKey + "Update_cutting_tool_length.ICO" },
                        { IMGKeyResource.IMG_KEY_INTERSECT_POINT, BaseKey + "INTERSECTION_96.ICO" },
                        { IMGKeyResource.IMG_KEY_MID_POINT, BaseKey + "MIDPOINT_96.ICO" },
                        { IMGKeyResource.IMG_KEY_PROJECT_POINT, BaseKey + "PROJECTION_96.ICO" },
                        { IMGKeyResource.IMG_KEY_MEASURE_FEATURE, BaseKey + "Main_measure_96.ICO" },
                        { IMGKeyResource.IMG_KEY_MOVE_ROTARY_AXES, BaseKey + "MoveRotaryAxis.png" },
                        { IMGKeyResource.IMG_KEY_SPINDLE_SELECT, BaseKey + "SPINDLE_SELECTION.ICO" },
                        { IMGKeyResource.IMG_KEY_SPINDLE_SELECTSUB, BaseKey + "SPINDLE_SELECTIONSUB.png" },
                        { IMGKeyResource.IMG_KEY_SPINDLE_SELECTMAIN, BaseKey + "spindle_active1.png" }
                    };
                }
                // A key missing from the map is not handled here; a caller that reads it through
                // the indexer, as ProgramTreeNode's constructor does, gets KeyNotFoundException.
                return _imageKeyToImageMap;
            }
        }

    }
}
