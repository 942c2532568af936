/*
 * Builds the setup node of the program tree from the global manager's settings. The root is named
 * by the measurement unit and holds four groups in this order: feed rates, probing distances, snap
 * values and tolerances. Each value becomes text through a Utilities conversion type chosen per
 * row: COSINE for feeds, distances and tolerances, DIMENSION_MM_HIGH_PRECISION for the snap
 * dimension and ANGLE1 for the snap angle.
 */
using System;
using NCLiteCore;
using Garrolor.Software.NCGage.HelperLib;

namespace UserControlLibrary.Extensions.ProgramTree
{
    public static class GlobalManagerExtensions
    {
        public static Model.ProgramTreeNode CreateStepupNode(this GlobalManager gm)
        {
            // Any unit other than METRIC gives the inch label, not only an explicit inch setting.
            String unit = (gm.MeasurementUnit == MeasurementUnits.METRIC) ? GlobalResource.StringRes.PCD_UNIT_MM : GlobalResource.StringRes.PCD_UNIT_INCH;

            Model.GroupTreeNode setupNode = new Model.GroupTreeNode(unit, ImageResource.IMGKeyResource.IMG_KEY_SETUP);

            // Each group gets its rows before it is added, and the setup node lists its children
            // in the order of the Add calls.
            Model.GroupTreeNode feedNode = new Model.GroupTreeNode(GlobalResource.StringRes.PCD_FEED_RATE, ImageResource.IMGKeyResource.IMG_KEY_FEEDRATE);
            feedNode.AddProperty(GlobalResource.StringRes.PCD_FEED_TRAVERSE, gm.TraverseFeedRate.ToString(Utilities.ConvertType.COSINE), ImageResource.IMGKeyResource.IMG_KEY_TRAVERSE);
            feedNode.AddProperty(GlobalResource.StringRes.PCD_FINDING, gm.FindingFeedRate.ToString(Utilities.ConvertType.COSINE), ImageResource.IMGKeyResource.IMG_KEY_FIND);
            feedNode.AddProperty(GlobalResource.StringRes.PCD_ROTATION, gm.RotationSpeed.ToString(Utilities.ConvertType.COSINE), ImageResource.IMGKeyResource.IMG_KEY_MOVE_ROTARY_AXES);

            setupNode.Add(feedNode);

            Model.GroupTreeNode distanceNode = new Model.GroupTreeNode(GlobalResource.StringRes.PCD_PROBING_DISTANCE, ImageResource.IMGKeyResource.IMG_KEY_PROBE_DISTANCE);

            distanceNode.AddProperty(GlobalResource.StringRes.PCD_PROBING_PREHIT, gm.PreHit.ToString(Utilities.ConvertType.COSINE), ImageResource.IMGKeyResource.IMG_KEY_PREHIT);
            distanceNode.AddProperty(GlobalResource.StringRes.PCD_PROBING_SEARCH, gm.SearchDistance.ToString(Utilities.ConvertType.COSINE), ImageResource.IMGKeyResource.IMG_KEY_SEARCH);

            setupNode.Add(distanceNode);

            Model.GroupTreeNode snapNode = new Model.GroupTreeNode(GlobalResource.StringRes.PCD_SNAP_VALUE, ImageResource.IMGKeyResource.IMG_KEY_SNAP_VALUE);

            // Among the lengths here, only the snap dimension uses the high-precision mm
            // conversion.
            snapNode.AddProperty(GlobalResource.StringRes.PCD_SNAP_DIMENSION, gm.SnapValue.ToString(Utilities.ConvertType.DIMENSION_MM_HIGH_PRECISION), ImageResource.IMGKeyResource.IMG_KEY_SNAP_DIM);
            snapNode.AddProperty(GlobalResource.StringRes.PCD_ANGLE, gm.SnapAngleValue.ToString(Utilities.ConvertType.ANGLE1), ImageResource.IMGKeyResource.IMG_KEY_SNAP_ANG);

            setupNode.Add(snapNode);

            Model.GroupTreeNode tolNode = new Model.GroupTreeNode(GlobalResource.StringRes.PCD_TOLERANCE, ImageResource.IMGKeyResource.IMG_KEY_TOLERANCE);

            tolNode.AddProperty(GlobalResource.StringRes.PCD_TOLERANCE_PLUS, gm.PlusTol.ToString(Utilities.ConvertType.COSINE), ImageResource.IMGKeyResource.IMG_KEY_TOL_PLUS);
            tolNode.AddProperty(GlobalResource.StringRes.PCD_TOLERANCE_MINUS, gm.MinusTol.ToString(Utilities.ConvertType.COSINE), ImageResource.IMGKeyResource.IMG_KEY_TOL_MINUS);

            setupNode.Add(tolNode);

            return setupNode;
        }
    }
}
