using System;
using System.Security.Cryptography;
using GlobalResource;

namespace NCLiteCore.Commands.CalibrationCommand
{
    /// <summary>
    /// CommandCalibration class, The base class for Machine Tool Calibration
    /// </summary>
    public abstract class CommandCalibration : CommandFeature
    {
        protected TipManager m_probeObj = new TipManager();

        protected double[] m_learnCenter = new double[3];
        /// <summary>
        /// Default of four points around the equator of round calibration features.
        /// </summary>
        protected int m_NumberOfPointsOnEquator = 4;

        /// <summary>
        /// Allowed Z range, in machine units, when checking calibration features.
        /// </summary>
        protected const double ZCheckRange = 25.0;  // General Z axis Range checking parameter for hole, post, sphere, pcd, pcc

        public CommandCalibration(ref NCLiteCore.ExecuteManager.ExecuteManagerClass executeManager, int commandID, TipObject tip)
            : base(ref executeManager, commandID, tip)
        { }

        public override void SetPartTransform()
        {
            // Calibration runs in machine coordinates, so no part transform is applied.
            SetPartTransformAsNone();
        }

        public override void SetProbeTipInWristAngle()
        {
            // Calibration uses the probe tip at the wrist angle in effect when it runs.
            SetProbeTipInCurrentWristAngle();
        }

        public int NumberOfPointsOnEquator { get => m_NumberOfPointsOnEquator; set => m_NumberOfPointsOnEquator = value; }
        public TipManager ProbeObject { get => m_probeObj; }
    }
}
