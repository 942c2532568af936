namespace NCLiteCore
{
    using System;
    using Utilities;
    using System.Xml;
    using NCLiteCore.MathRoutines;
    using Kinematics;
    using NCLiteCore.Commands;
    using Garrolor.Software.NCGage.HelperLib;

    public class TipObject
    {
        /// <summary>
        /// Written as the FileVersion attribute of the PROBE element that ConvertOldFormat builds;
        /// it is not read back in this class.
        /// </summary>
        private int m_fileVersion = 16;
        private double m_tipRadiusNominal = 0;
        /// <summary>
        /// Kept as a unit vector by the Direction_Nominal and Probe_Offset_Nominal setters; the
        /// nominal length lives separately in m_tipLengthNominal, and the nominal offset is
        /// direction times that length.
        /// </summary>
        private double[] m_tipDirectionNominal = new double[3];
        private double m_tipRadiusMeasured = 0;
        /// <summary>
        /// Measured offset direction; the Measured_Length setter reverses it whenever the signed
        /// length changes side, so the orientation is carried here rather than by a negative
        /// magnitude.
        /// </summary>
        private double[] m_tipDirectionMeasured = new double[3];
        private double m_tipLengthNominal = 0;
        /// <summary>
        /// Magnitude of the measured length; the Measured_Length setter and LoadTipData store it as
        /// an absolute value, and Probe_Offset_Measured multiplies the measured direction by it.
        /// </summary>
        private double m_tipLengthMeasured = 0;
        /// <summary>
        /// Signed counterpart of m_tipLengthMeasured returned by Measured_Length; a negative value
        /// marks a tip whose measured direction has been reversed, which NormalVector and
        /// TipLengthCenter take into account.
        /// </summary>
        private double m_MeasuredLength = 0;
        /// <summary>
        /// Length captured by the last sphere or ring calibration, or loaded from file; later edits
        /// through Measured_Length or TipLengthCenter leave it unchanged.
        /// </summary>
        private double m_tipLengthCalibrated;
        /// <summary>
        /// Count of probed points from the last calibration; the compute methods test it against
        /// their thresholds to decide whether a compensation map is built.
        /// </summary>
        private int m_NumberOfPoints = 0;
        private double[] m_actualCenter = new double[3];
        private double m_formError = 0;
        private double m_radialError = 0;
        private double m_tangentialError = 0;
        private double m_axialError = 0;
        /// <summary>
        /// Decides which axis ComputeRingCalibration treats as the ring axis when it projects error
        /// vectors into the ring plane.
        /// </summary>
        private MeasurementFace m_face = MeasurementFace.Face_Pos_K;
        private CalType m_tipCalType = CalType.Invalid;
        /// <summary>
        /// Per-direction radius error map; null until a calibration or load builds one, and
        /// GetEffectiveRadius reads it from whichever tip the manager picks to compensate.
        /// </summary>
        private VectorCompensation m_vectorCompNew;
        private bool m_useVectorComp = false;
        /// <summary>
        /// Wrist angle of this tip; ComputeCalibration turns it into a nominal wrist vector, and
        /// GetEffectiveRadius rotates error vectors by the difference between two tips' angles.
        /// </summary>
        private double m_dAngleLocation = 0;
        private Kinematics.eSpindleType m_spindleType = eSpindleType.Invalid;
        /// <summary>
        /// Drives IsCalibrated; the compute methods stamp the current time, and the load paths
        /// overwrite it from file, which in turn decides whether artifact settings are read.
        /// </summary>
        protected System.DateTime m_dtCalTime = HelperLib.Constant.DefaultValues.DateTime_InitCalibration;
        private bool m_isVirtual = false;
        /// <summary>
        /// Frame built from the calibration normal; persisted with the compensation map and
        /// restored with it on load.
        /// </summary>
        private Transform m_calibrationTransform = new Transform();
        /// <summary>
        /// Owning tip manager; Radius_Nominal and Load dereference it, so it has to be supplied
        /// through a constructor for those members to work.
        /// </summary>
        private TipManager m_probeObject = null;

        /// <summary>
        /// Artifact geometry the tip is calibrated against; both compute methods read the centre
        /// and radius, so they must be set before either is called.
        /// </summary>
        private double[] m_artifactCenter = new double[3];
        private double[] m_artifactVector = new double[3];
        private double m_artifactRadius = 0;
        private string m_usedWorkoffset = string.Empty;
        private double[] m_rotaryABC = new double[3];
        private double m_feedRate = 0;
        private double m_prehit = 0;
        private int m_numberOfPointsOnEquator = 24;//7.2

        #region Constructor
        /// <summary>
        /// Every constructor takes the spindle type from the global saved spindle type, not from an
        /// argument.
        /// </summary>
        public TipObject(TipManager pObject)
        {
            InitDefaultParameters();
            m_probeObject = pObject;
            m_spindleType = Core.GlobalManager.SaveSpindleType;
        }
        /// <summary>
        /// Leaves m_probeObject null, so Radius_Nominal, Diameter_Nominal, TipRadius on an
        /// uncalibrated tip, TipLengthEnd and Load need an instance built by one of the other
        /// constructors.
        /// </summary>
        public TipObject()
        {
            InitDefaultParameters();
            m_spindleType = Core.GlobalManager.SaveSpindleType;
        }

        public TipObject(TipManager pObject, double i_RotateAngle, bool i_isVirtualTip = false)
        {
            InitDefaultParameters();
            // Rounds to the global decimal places, e.g. 89.99999 with 3 places becomes 90.0; this
            // matters because GetEffectiveRadius compares tip angles with exact equality.
            m_dAngleLocation = System.Math.Round(i_RotateAngle, Core.GlobalManager.DecimalPlaces);
            m_isVirtual = i_isVirtualTip;
            m_probeObject = pObject;
            m_spindleType = Core.GlobalManager.SaveSpindleType;
        }

        /// <summary>
        /// Called first by every constructor; starts the tip with no measured radius and an Invalid
        /// cal type, which the compute and load methods later overwrite.
        /// </summary>
        private void InitDefaultParameters()
        {
            m_tipRadiusMeasured = 0;
            m_tipCalType = CalType.Invalid;
        }
        //Copy info from current tip to a new tip with different spindle type
        public void CopyTo(ref TipObject tip)
        {
            // Copies only cal type, nominal geometry, face, angle, calibration time and point
            // count; measured radius, direction, lengths, artifact settings and the compensation
            // map of the target stay as they were.
            tip.TipCalType = this.m_tipCalType;
            // Uses the raw radius field rather than Radius_Nominal, so a probe-defined radius is
            // not carried over; the target's setter halves the doubled value back to the same
            // radius.
            tip.Diameter_Nominal = this.m_tipRadiusNominal * 2.0;
            tip.Face = this.m_face;
            // The setter copies into the target's own array and normalises it, so the two tips
            // never share the direction array.
            tip.Direction_Nominal = this.m_tipDirectionNominal;
            tip.m_tipLengthNominal = this.m_tipLengthNominal;
            tip.AngleLocation = this.m_dAngleLocation;
            // Copying the time also copies the calibrated status, since IsCalibrated is derived
            // from it.
            tip.CalibrationTime = this.m_dtCalTime;
            tip.NumberOfMeasuredPoints = this.m_NumberOfPoints;
            // The target receives the current global spindle type, not this tip's SpindleType.
            tip.SpindleType = Core.GlobalManager.SaveSpindleType;
        }
        #endregion

        public Kinematics.eSpindleType SpindleType
        {
            get
            {
                return m_spindleType;
            }
            set
            {
                m_spindleType = value;
            }
        }

        public double FeedRate
        {
            get { return m_feedRate; }
            set { m_feedRate = value; }
        }
        public double Prehit
        {
            get { return m_prehit; }
            set { m_prehit = value; }
        }

        /// <summary>
        /// The getter returns a fresh three-element copy, so callers cannot alter the stored centre
        /// through it; the setter copies into the existing array, which fails for a null value or
        /// one longer than three elements.
        /// </summary>
        public double[] ArtifactCenter
        {
            get
            {
                double[] center = new double[3];
                m_artifactCenter.CopyTo(center, 0);
                return center;
            }
            set
            {
                value.CopyTo(m_artifactCenter, 0);
            }
        }

        /// <summary>
        /// Same copy-in, copy-out rule as ArtifactCenter.
        /// </summary>
        public double[] ArtifactVector
        {
            get
            {
                double[] center = new double[3];
                m_artifactVector.CopyTo(center, 0);
                return center;
            }
            set
            {
                value.CopyTo(m_artifactVector, 0);
            }
        }

        /// <summary>
        /// Same copy rule as ArtifactCenter; the values are only carried through SaveTipData and
        /// LoadTipData.
        /// </summary>
        public double[] RotaryABC
        {
            get
            {
                double[] center = new double[3];
                m_rotaryABC.CopyTo(center, 0);
                return center;
            }
            set
            {
                value.CopyTo(m_rotaryABC, 0);
            }
        }

        public double ArtifactRadius
        {
            get
            {
                return m_artifactRadius;
            }
            set
            {
                m_artifactRadius = value;
            }
        }

        public string UsedWorkoffset
        {
            get { return m_usedWorkoffset; }
            set { m_usedWorkoffset = value; }
        }

        /// <summary>
        /// Only stored and persisted through SaveTipData and LoadTipData; nothing in this class
        /// uses it in a calculation.
        /// </summary>
        public int NumberOfPointsOnEquator
        {
            get { return m_numberOfPointsOnEquator; }
            set { m_numberOfPointsOnEquator = value; }
        }

        public bool isVirtualTip
        {
            get
            {
                return m_isVirtual;
            }
            set
            {
                m_isVirtual = value;
            }
        }
        /// <summary>
        /// Setting this also changes IsCalibrated, and with it whether TipDirection, TipRadius,
        /// Probe_Offset and TipLengthCenter return measured or nominal values.
        /// </summary>
        public DateTime CalibrationTime
        {
            get
            {
                return m_dtCalTime;
            }
            set
            {
                m_dtCalTime = value;
            }
        }
        /// <summary>
        /// Unlike the angle constructor, this setter stores the value without rounding.
        /// </summary>
        public double AngleLocation
        {
            get
            {
                return m_dAngleLocation;
            }
            set
            {
                m_dAngleLocation = value;
            }
        }
        #region nominal and measured direction
        /// <summary>
        /// The getter returns a normalised copy; the setter normalises the stored vector, so
        /// assigning (0,0,-120) keeps only (0,0,-1) and leaves NominalLength unchanged.
        /// </summary>
        public double[] Direction_Nominal
        {
            get
            {
                double[] ijk = new double[MathRoutines.NCMath.VectorLength];
                m_tipDirectionNominal.CopyTo(ijk, 0);
                NCMath.normalize(MathRoutines.NCMath.VectorLength, ref ijk);
                return ijk;
            }
            set
            {
                value.CopyTo(m_tipDirectionNominal, 0);
                NCMath.normalize(MathRoutines.NCMath.VectorLength, ref m_tipDirectionNominal);
            }
        }
        /// <summary>
        /// Same as Direction_Nominal for the measured vector; assigning through it drops the
        /// magnitude and updates neither measured length field.
        /// </summary>
        public double[] Direction_Measured
        {
            get
            {
                double[] ijk = new double[MathRoutines.NCMath.VectorLength];
                m_tipDirectionMeasured.CopyTo(ijk, 0);
                NCMath.normalize(MathRoutines.NCMath.VectorLength, ref ijk);
                return ijk;
            }
            set
            {
                value.CopyTo(m_tipDirectionMeasured, 0);
                NCMath.normalize(MathRoutines.NCMath.VectorLength, ref m_tipDirectionMeasured);
            }
        }
        
        /// <summary>
        /// Measured direction once IsCalibrated is true, nominal otherwise; both come back as
        /// normalised copies.
        /// </summary>
        public double[] TipDirection
        {
            get
            {
                if (IsCalibrated)
                    return Direction_Measured;
                else
                    return Direction_Nominal;
            }
        }
        // This is the vector opposite to the tip direction.
        // Probe_Offset = NormalVector * TipLength
        public double[] NormalVector
        {
            // Built from the nominal direction even on a calibrated tip: negated, then flipped
            // back when Measured_Length is negative. With nominal (0,0,1) it yields (0,0,-1) for a
            // positive length and (0,0,1) for a negative one, so combined with the signed
            // TipLengthCenter both cases move a point the same way.
            get
            {
                double[] ijk = new double[MathRoutines.NCMath.VectorLength];
                m_tipDirectionNominal.CopyTo(ijk, 0);
                NCMath.normalize(MathRoutines.NCMath.VectorLength, ref ijk);
                NCMath.dscale(MathRoutines.NCMath.VectorLength, -1, ref ijk);
                if (Measured_Length < 0.0)
                    NCMath.dscale(MathRoutines.NCMath.VectorLength, -1, ref ijk);
                return ijk;
            }
        }
        #endregion

        #region nominal and measured length
        /// <summary>
        /// The getter scales the stored direction by the nominal length; the setter splits a vector
        /// into unit direction and magnitude, e.g. (0,0,-120) becomes direction (0,0,-1) and length
        /// 120.
        /// </summary>
        public double[] Probe_Offset_Nominal
        {
            get
            {
                double[] offset = new double[MathRoutines.NCMath.VectorLength];
                m_tipDirectionNominal.CopyTo(offset, 0);
                NCMath.dscale(MathRoutines.NCMath.VectorLength, m_tipLengthNominal, ref offset);
                return offset;
            }
            set
            {
                value.CopyTo(m_tipDirectionNominal, 0);
                m_tipLengthNominal = NCMath.normalize(MathRoutines.NCMath.VectorLength, ref m_tipDirectionNominal);
            }
        }

        /// <summary>
        /// The setter keeps the signed field, the unsigned field and the measured direction
        /// consistent, so it is the way to change the length when its sign may change.
        /// </summary>
        public double Measured_Length
        {
            get
            {
                return m_MeasuredLength;
            }
            set
            {
                // Zero counts as the positive side, so going from -5 to 0 is a side change.
                bool isSameSide = (m_MeasuredLength < 0 && value < 0) || (m_MeasuredLength >= 0 && value >= 0);
                if (!isSameSide)
                {
                    // On a side change the measured direction is reversed. Example: length 100
                    // with direction (0,0,1), set to -100, gives direction (0,0,-1),
                    // m_tipLengthMeasured 100, m_MeasuredLength -100 and Probe_Offset_Measured
                    // (0,0,-100).
                    NCMath.dscale(MathRoutines.NCMath.VectorLength, -1, ref m_tipDirectionMeasured);
                }
                m_tipLengthMeasured = System.Math.Abs(value);
                m_MeasuredLength = (value >= 0) ? m_tipLengthMeasured : -1 * m_tipLengthMeasured;
            }
        }

        /// <summary>
        /// The offset is the measured direction times the unsigned length, so a negative
        /// Measured_Length shows only through the reversed direction. The setter splits a vector as
        /// Probe_Offset_Nominal does but leaves m_MeasuredLength untouched.
        /// </summary>
        public double[] Probe_Offset_Measured
        {
            get
            {
                double[] offset = new double[MathRoutines.NCMath.VectorLength];
                m_tipDirectionMeasured.CopyTo(offset, 0);
                NCMath.dscale(MathRoutines.NCMath.VectorLength, m_tipLengthMeasured, ref offset);
                return offset;
            }
            set
            {
                value.CopyTo(m_tipDirectionMeasured, 0);
                m_tipLengthMeasured = NCMath.normalize(MathRoutines.NCMath.VectorLength, ref m_tipDirectionMeasured);
            }
        }

        /// <summary>
        /// Chooses measured or nominal offset by IsCalibrated, so the tip reads as nominal until
        /// its calibration time passes the IsCalibrated check.
        /// </summary>
        public double[] Probe_Offset
        {
            get
            { // Summary:
              // Returns the calibrated vector offset
              //
              return IsCalibrated ? Probe_Offset_Measured : Probe_Offset_Nominal; }
        }
        #endregion
        
        public CalType TipCalType
        {
            get
            {
                return m_tipCalType;
            }
            set
            {
                m_tipCalType = value;
            }
        }

        /// <summary>
        /// Returns the probe's DefinedTipRadius when the owning probe's model type is PROBE_DEFINE,
        /// otherwise the stored nominal radius; needs m_probeObject to be non-null.
        /// </summary>
        public double Radius_Nominal
        {
            get
            {
                if (m_probeObject.ModelType == eProbeType.PROBE_DEFINE)
                {
                    return m_probeObject.DefinedTipRadius;
                }
                return m_tipRadiusNominal;
            }
            set
            {
                m_tipRadiusNominal = value;
            }
        }
        /// <summary>
        /// The getter goes through Radius_Nominal but the setter writes the stored field, so under
        /// PROBE_DEFINE setting 6 stores radius 3 while the getter still returns twice the probe's
        /// defined radius.
        /// </summary>
        public double Diameter_Nominal
        {
            get
            {
                return 2 * Radius_Nominal;
            }
            set
            {
                m_tipRadiusNominal = value / 2;
            }
        }
        public double Radius_Measured
        {
            get
            {
                return m_tipRadiusMeasured;
            }
            set
            {
                m_tipRadiusMeasured = value;
            }
        }
        public double Diameter_Measured
        {
            get
            {
                return 2 * m_tipRadiusMeasured;
            }
            set
            {
                m_tipRadiusMeasured = value / 2;
            }
        }

        /// <summary>
        /// The four error values are only stored here and persisted by the save and load methods;
        /// no method in this class computes them.
        /// </summary>
        public double FormError
        {
            get
            {
                return m_formError;
            }
            set
            {
                m_formError = value;
            }
        }
        public double Radial_Error
        {
            get
            {
                return m_radialError;
            }
            set
            {
                m_radialError = value;
            }
        }
        public double Tangential_Error
        {
            get
            {
                return m_tangentialError;
            }
            set
            {
                m_tangentialError = value;
            }
        }
        public double Axial_Error
        {
            get
            {
                return m_axialError;
            }
            set
            {
                m_axialError = value;
            }
        }
        /// <summary>
        /// Measured radius once calibrated, otherwise the nominal radius, which may come from the
        /// probe definition; GetEffectiveRadius uses measured radii regardless.
        /// </summary>
        public double TipRadius
        {
            get
            {
                if (IsCalibrated)
                    return Radius_Measured;
                else
                    return Radius_Nominal;
            }
        }

        /// <summary>
        /// Writes the length only; the nominal direction is untouched, so Probe_Offset_Nominal
        /// rescales to the new length.
        /// </summary>
        public double NominalLength
        {
            get
            {
                return m_tipLengthNominal;
            }
            set
            {
                m_tipLengthNominal = value;
            }
        }

        public double TipLengthCalibrated
        {
            get
            {
                return m_tipLengthCalibrated;
            }
        }

        /// <summary>
        /// When calibrated, the unsigned measured length with the sign of Measured_Length, e.g. 100
        /// with Measured_Length -100 gives -100; otherwise the nominal length as stored.
        /// </summary>
        public double TipLengthCenter
        {
            get
            {
                if (IsCalibrated)
                    return (Measured_Length >= 0.0) ? m_tipLengthMeasured : -1 * m_tipLengthMeasured;

                else
                    return NominalLength;
            }
            // Ignored on an uncalibrated tip. It writes only m_tipLengthMeasured, so the getter
            // still applies the sign of Measured_Length: setting 50 while Measured_Length is
            // negative reads back as -50, and m_MeasuredLength keeps its old value.
            set
            {
                if (IsCalibrated)
                    m_tipLengthMeasured = value;
            }
        }

        /// <summary>
        /// Centre length plus the active tip radius, e.g. 100 + 3 = 103; the setter subtracts the
        /// radius, so setting 110 stores 107 through TipLengthCenter, and does nothing on an
        /// uncalibrated tip.
        /// </summary>
        public double TipLengthEnd
        {
            get
            {
                return this.TipLengthCenter + this.TipRadius;
            }
            set
            {
                this.TipLengthCenter = value - this.TipRadius;
            }
        }

        public int NumberOfMeasuredPoints
        {
            get
            {
                return m_NumberOfPoints;
            }
            set
            {
                m_NumberOfPoints = value;
            }
        }
        /// <summary>
        /// Read-only here; the compute and load methods set it, and setUseVectorCompValue changes
        /// it without touching the map.
        /// </summary>
        public bool UseVectorComp
        {
            get
            {
                return m_useVectorComp;
            }
        }
        
        /// <summary>
        /// A tip counts as calibrated only when the year of its calibration time is past the fixed
        /// threshold here; both compute methods stamp the current time.
        /// </summary>
        public bool IsCalibrated
        {
            get
            {
                return m_dtCalTime.Year > 2010;
            }
        }
        
        public MeasurementFace Face
        {//added for 5.0
            get { return m_face; }
            set { m_face = value; }
        }
        /// <summary>
        /// May be null when no compensation was built or loaded.
        /// </summary>
        public VectorCompensation VectorMap
        {
            get { return m_vectorCompNew;}
        }

        public void setUseVectorCompValue(bool value)
        {
            m_useVectorComp = value;
        }

        /// <summary>
        /// Replaces the map only; UseVectorComp and the calibration transform keep their values.
        /// </summary>
        public void setVectorComp(VectorCompensation vectorComp)
        {
            m_vectorCompNew = vectorComp;
        }

        #region[for ring calibration]
        /// <summary>
        /// Calibrates against a ring, where measuredCenter and measuredRadius describe the circle
        /// fitted to the probed points. It sets measured radius, direction, all three lengths and
        /// the calibration time, builds a hemispherical compensation map when at least 13 points
        /// result, and returns whether compensation is now in use. Artifact centre and radius must
        /// be set first.
        /// </summary>
        public bool ComputeRingCalibration(double[] measuredCenter, double measuredRadius, double[] normal, ref CommandPointBuffer pointBuffer)
        {
            // Frame from the ring normal, saved later alongside any compensation map.
            m_calibrationTransform = new Transform(normal);
            // The fitted circle is smaller than the ring by one tip radius: ring radius 25 and
            // measured radius 22 give a tip radius of 3.
            m_tipRadiusMeasured = m_artifactRadius - measuredRadius;
            //Roll back the measured center to the center equator
            NCMath.delta(measuredCenter, -m_tipRadiusMeasured, normal, ref measuredCenter);

            // The ring offset is artifact minus measured centre, the opposite order to
            // ComputeCalibration. Example: artifact (10,20,5) and rolled-back centre (10,20,105)
            // give (0,0,-100), stored as direction (0,0,-1) and length 100.
            m_tipDirectionMeasured[0] = m_artifactCenter[0] - measuredCenter[0];
            m_tipDirectionMeasured[1] = m_artifactCenter[1] - measuredCenter[1];
            m_tipDirectionMeasured[2] = m_artifactCenter[2] - measuredCenter[2];
            // The one normalized length is stored in three places; the field is set directly so
            // the freshly computed direction is not flipped by the Measured_Length setter.
            m_tipLengthMeasured = m_tipLengthCalibrated = m_MeasuredLength = NCMath.normalize(MathRoutines.NCMath.VectorLength, ref m_tipDirectionMeasured);

            measuredCenter.CopyTo(m_actualCenter, 0);
            m_useVectorComp = false;
            m_dtCalTime = System.DateTime.Now;
            //Save number of points on the pointBuffer   
            m_NumberOfPoints = pointBuffer.NumberPoints + 1; //the number points is from 0 to n-1
            //handle vector comp if number of point is greater than 12
            if (m_NumberOfPoints >= 13)
            {
                // m_NumberOfPoints is one more than the buffer count, leaving a slot for the axis
                // entry added after the loop; 12 probed points make the count 13, which is enough
                // to enable compensation.
                m_useVectorComp = true;

                int x = 0, y = 1, z = 2;
                switch (m_face)
                {
                    case MeasurementFace.Face_Neg_I:
                    case MeasurementFace.Face_Pos_I:
                        x = 1; y = 2; z = 0;
                        break;
                    case MeasurementFace.Face_Neg_J:
                    case MeasurementFace.Face_Pos_J:
                        x = 2; y = 0; z = 1;
                        break;
                    case MeasurementFace.Face_Neg_K:
                    case MeasurementFace.Face_Pos_K:
                        x = 0; y = 1; z = 2;
                        break;
                }
                
                // True requests the hemispherical form, the same flag the load paths pass for Ring
                // calibrations.
                m_vectorCompNew = new VectorCompensation(m_NumberOfPoints, true);
                double[] ptOrig = new double[MathRoutines.NCMath.VectorLength];
                double[] vector = new double[MathRoutines.NCMath.VectorLength];
                // Runs once per probed point, m_NumberOfPoints - 1 times; the last map slot is
                // filled separately below.
                for (int i = 0; i < m_NumberOfPoints - 1; i++)
                {//to number of points -2
                    //
                    //Retrieve the point
                    pointBuffer.GetUncompedPoint(i, ref ptOrig);
                    //
                    //Process the vector from tip deflection   
                    //vector is defined as points on sphere - points on ring, moved into the JK plane
                    // error is the distance out from the sphere toward the points but calced based on the tip radius
                    vector[x] = measuredCenter[x] - (ptOrig[x]);
                    vector[y] = measuredCenter[y] - (ptOrig[y]);
                    // Zeroing the axis component projects the vector into the ring plane before
                    // normalising, so only radial deviation counts.
                    vector[z] = 0;
                    // Positive when the point lies inside the fitted circle: radius 22 and an
                    // in-plane distance of 21.99 give 0.01, with vector left as the in-plane unit
                    // direction.
                    double errorMag = measuredRadius - NCMath.normalize(MathRoutines.NCMath.VectorLength, ref vector);
                    Bugout.WriteFile(DebugLevels.WriteDebuggingMessages, "    UnComped " + i.ToString() + "  " + ptOrig[0].ToString() + " " + ptOrig[1].ToString() + " " + ptOrig[2].ToString(), false);
                    Bugout.WriteFile(DebugLevels.WriteDebuggingMessages, "    Vector   " + i.ToString() + "V " + vector[0].ToString() + " " + vector[1].ToString() + " " + vector[2].ToString() + " FE " + errorMag.ToString(), false);
                    //
                    //Define error
                    m_vectorCompNew.DefineError(i, vector, errorMag);
                }//for i
                //define error map for center
                int idx = m_NumberOfPoints - 1;
                // The final entry is the unit ring axis with zero error, covering probing straight
                // along the axis.
                vector[x] = 0;
                vector[y] = 0;
                vector[z] = 1;
                double e = 0;
                m_vectorCompNew.DefineError(idx, vector, e);

            }//end if
            // A completed calibration clears the virtual flag.
            m_isVirtual = false;
            return m_useVectorComp;
        }

        /// <summary>
        /// Recomputes only the measured direction and both measured length fields from a supplied
        /// artifact centre; radius, calibration time, m_tipLengthCalibrated and the compensation
        /// map stay as they were.
        /// </summary>
        public void UpdateTipOffset(double[] artifactCenter, double[] measuredCenter)
        {
            // the artifact center has been passed in, therefore it had to be calculated
            // the machine identifies the artifact Z center, and the ring caller passes us the XY poisition
            m_tipDirectionMeasured[0] = artifactCenter[0] - measuredCenter[0];
            m_tipDirectionMeasured[1] = artifactCenter[1] - measuredCenter[1];
            m_tipDirectionMeasured[2] = artifactCenter[2] - measuredCenter[2];
            // Both length fields get the positive magnitude, so any earlier negative sign is
            // dropped without reversing the new direction.
            m_MeasuredLength = m_tipLengthMeasured = NCMath.normalize(MathRoutines.NCMath.VectorLength, ref m_tipDirectionMeasured);
        }
        #endregion

        #region[for sphere calibration]
        /// <summary>
        /// Calibrates against a sphere, where measuredCenter and measuredRadius describe the sphere
        /// fitted to the probed points. It sets measured radius, direction, lengths and time,
        /// builds a full-sphere compensation map when at least 25 points were taken, and returns
        /// whether compensation is in use. Artifact centre and radius must be set first.
        /// </summary>
        public bool ComputeCalibration(double[] measuredCenter, double measuredRadius, ref CommandPointBuffer pointBuffer)
        {//measure center is the wrist index
            // Starts from the K axis and lets the machine manager replace it with the nominal
            // wrist vector for this tip's angle; the result only feeds the calibration transform.
            double[] normVector = { 0, 0, 1 };//default wrist index is k-axis
            MachineManager machine = Core.MachineManager;
            machine.GetNominalMillturnWristVector(AngleLocation, ref normVector);
            m_calibrationTransform = new Transform(normVector);

            Bugout.WriteFile(DebugLevels.WriteDebuggingMessages, "ComputeCalibration Artifact " + m_artifactCenter[0].ToString() + " " + m_artifactCenter[1].ToString() + " " + m_artifactCenter[2].ToString() + " R " + m_artifactRadius.ToString(), false);
            Bugout.WriteFile(DebugLevels.WriteDebuggingMessages, "ComputeCalibration Measured " + measuredCenter[0].ToString() + " " + measuredCenter[1].ToString() + " " + measuredCenter[2].ToString() + " R " + measuredRadius.ToString(), false);
            // The fitted sphere is larger than the artifact by one tip radius: 15.5 on a 12.5
            // artifact gives a tip radius of 3.
            m_tipRadiusMeasured = measuredRadius - m_artifactRadius;
            // Sphere offset is measured centre minus artifact centre; (0,0,100) against (0,0,0)
            // normalises to direction (0,0,1) and length 100.
            NCMath.vminus(MathRoutines.NCMath.VectorLength, measuredCenter, m_artifactCenter, ref m_tipDirectionMeasured);
            Bugout.WriteFile(DebugLevels.WriteDebuggingMessages, "ComputeCalibration Offset " + m_tipDirectionMeasured[0].ToString() + " " + m_tipDirectionMeasured[1].ToString() + " " + m_tipDirectionMeasured[2].ToString() + " PR " + m_tipRadiusMeasured.ToString(), false);
            // All three length fields start positive here, so any earlier negative Measured_Length
            // is cleared along with its reversed direction.
            m_tipLengthMeasured = m_tipLengthCalibrated = m_MeasuredLength = NCMath.normalize(MathRoutines.NCMath.VectorLength, ref m_tipDirectionMeasured);

            measuredCenter.CopyTo(m_actualCenter, 0);
            m_useVectorComp = false;
            // Unlike the ring case the buffer count is used as is, with no extra axis slot; 25 or
            // more points enable compensation.
            m_NumberOfPoints = pointBuffer.NumberPoints;
            if (m_NumberOfPoints >= 25)
            {
                m_useVectorComp = true;

                m_vectorCompNew = new VectorCompensation(m_NumberOfPoints, false);
                double[] ptOrig = new double[MathRoutines.NCMath.VectorLength];
                double[] vector = new double[MathRoutines.NCMath.VectorLength];
                for (int i = 0; i < m_NumberOfPoints; i++)
                {
                    //Retrieve the point
                    pointBuffer.GetUncompedPoint(i, ref ptOrig);
                    //
                    //Process the vector from tip deflection   
                    NCMath.vminus(MathRoutines.NCMath.VectorLength, measuredCenter, ptOrig, ref vector);
                    // Positive when the point lies outside the fitted sphere: distance 15.51
                    // against radius 15.5 gives 0.01, and vector becomes the unit direction from
                    // the point towards the centre.
                    double errorMag = NCMath.normalize(MathRoutines.NCMath.VectorLength, ref vector) - measuredRadius;
                    Bugout.WriteFile(DebugLevels.WriteDebuggingMessages, "    UnComped " + i.ToString() + "  " + ptOrig[0].ToString() + " " + ptOrig[1].ToString() + " " + ptOrig[2].ToString(), false);
                    Bugout.WriteFile(DebugLevels.WriteDebuggingMessages, "    Vector   " + i.ToString() + "V " + vector[0].ToString() + " " + vector[1].ToString() + " " + vector[2].ToString() + " FE " + errorMag.ToString(), false);
                    m_vectorCompNew.DefineError(i, vector, errorMag);
                }//for i
            }//end if
            m_isVirtual = false;
            // The time is stamped last, so IsCalibrated turns true only after every measured value
            // is in place.
            m_dtCalTime = System.DateTime.Now;
            return m_useVectorComp;
        }
        #endregion

        #region get effective radius
        /// <summary>
        /// Returns the radius to use for a hit along ijk. Without a compensating tip from the
        /// manager it is this tip's measured radius alone; otherwise that tip's measured radius
        /// plus the error its map gives for ijk, after rotating ijk into that tip's frame when the
        /// two tips sit at different wrist angles.
        /// </summary>
        public double GetEffectiveRadius(double[] ijk)
        {
            TipManager tips = Core.TipManager;
            TipObject defTipObj = null;
            double iRadius = m_tipRadiusMeasured;
            if (!tips.FindCompensatedTip(this, ref defTipObj))
                return iRadius;
            else
            {
                iRadius = defTipObj.Radius_Measured;
                Bugout.WriteFile(DebugLevels.WriteProcedureInfo, "[Vector Comp]Find a fully calibrated tip at angle {0}", defTipObj.AngleLocation);
                double[] errorVector = new double[MathRoutines.NCMath.VectorLength];
                ijk.CopyTo(errorVector, 0);
                Bugout.WriteFile(DebugLevels.WriteProcedureInfo, "[Vector Comp]Error Vector is {0}", ijk);
                Bugout.WriteFile(DebugLevels.WriteProcedureInfo, "[Vector Comp]Current Tip Angle is {0}, IsFullyCalibrated={1}", AngleLocation, m_useVectorComp.ToString());
                MachineManager mach = Core.MachineManager;
                double rErrorValue = 0.0;
                // Exact angle equality selects a direct lookup on a copy of ijk.
                if (AngleLocation == defTipObj.AngleLocation)
                {
                    rErrorValue = defTipObj.VectorMap.GetError(errorVector);
                    Bugout.WriteFile(DebugLevels.WriteProcedureInfo, "[Vector Comp]Error Vector is compensated by same tip, err is {0}", rErrorValue);
                    Bugout.WriteFile(DebugLevels.WriteDebuggingMessages, String.Format("Vector Comp returned Adjustment {0} For Vector {1} {2} {3}", rErrorValue, errorVector[0], errorVector[1], errorVector[2]), false);
                }
                else if (mach.NumWrists > 0)
                {
                    // Rotation is the angle difference about the wrist axis, negated for
                    // counterclockwise wrists: a compensating tip at 90 and this tip at 0 rotate
                    // ijk by 90, or by -90 for counterclockwise.
                    double angValue = defTipObj.AngleLocation;
                    MachineManager config = Core.MachineManager;
                    RotaryDirection dir = RotaryDirection.Unknown;
                    config.GetWristAxisRotDirection(ref dir);
                    double delta = angValue - AngleLocation;
                    int sign = (dir == RotaryDirection.CounterClockwise) ? -1 : 1;
                    NCMath.RotateVector2D(config.GetWristAxisIndex(), ijk, delta * sign, ref ijk);
                    Bugout.WriteFile(DebugLevels.WriteProcedureInfo, "[Vector Comp]Error Vector is rotated to {0}", ijk);
                    rErrorValue = defTipObj.VectorMap.GetError(ijk);
                    iRadius = defTipObj.Radius_Measured;
                }
                Bugout.WriteFile(DebugLevels.WriteProcedureInfo, "[Vector Comp]Measured Tip Radius is {0}, Finally the error value is {1}", iRadius, rErrorValue);
                // With different angles and no wrists the error stays 0, so the compensating tip's
                // radius is returned alone.
                return iRadius + rErrorValue;
            }
        }
        #endregion

        #region[save tip parameter for xml]
        /// <summary>
        /// Copies this tip into schema parameters and always returns true. Artifact and motion
        /// settings are written only for calibrated tips; everything else, including the
        /// compensation map when present, is written every time.
        /// </summary>
        public bool SaveTipData(ref NCLiteCore.Schema.ProbeDataProvider.TipParameters tipParam)
        {
            bool bRet = false;
            if (IsCalibrated)
            {
                // since we have execut a calculation where digits are being chopped off
                //   we are introducing error every time we save the file
                //   lets only update calibration values only when the artifact was calibrated
                tipParam.settings.artifact.Center = GlobalUtility.FormatStatValue(m_artifactCenter, 6);
                tipParam.settings.artifact.Vector = GlobalUtility.FormatStatValue(m_artifactVector, 6);
                tipParam.settings.artifact.Radius = GlobalUtility.FormatStatValue(m_artifactRadius, 6);
                tipParam.settings.UsedWorkOffset = m_usedWorkoffset;
                tipParam.settings.NumberOfPointsOnEquator = m_numberOfPointsOnEquator;//for 7.2 used
                tipParam.settings.artifact.RotaryABC = GlobalUtility.FormatStatValue(m_rotaryABC, 6);
                tipParam.settings.FeedRate = GlobalUtility.FormatStatValue(m_feedRate, 6);
                tipParam.settings.Prehit = GlobalUtility.FormatStatValue(m_prehit, 6);
            }
            tipParam.ProbeCalType = m_tipCalType;
            tipParam.PrimaryAxisAngle = GlobalUtility.FormatStatValue(m_dAngleLocation, 6);
            tipParam.CalibrationTime = m_dtCalTime;
            tipParam.UseVectorComp = m_useVectorComp;
            tipParam.NumberOfMeasuredPoints = m_NumberOfPoints;
            tipParam.SecondaryAxisAngle = 0;

            // Either branch yields the signed Measured_Length value, so a reversed tip of
            // magnitude 100 stores -100, which LoadTipData splits back into magnitude and sign.
            tipParam.MeasuredLength = (m_tipLengthMeasured != Measured_Length) ? Measured_Length : m_tipLengthMeasured;
            tipParam.CalibratedLength = m_tipLengthCalibrated;
            Bugout.WriteFile(DebugLevels.WriteProcedureInfo, "[Tip Measured Length] m_tipLengthMeasured = {0}, Measured_Length = {1}", m_tipLengthMeasured, Measured_Length);
            tipParam.MeasuredRadius = GlobalUtility.FormatStatValue(m_tipRadiusMeasured, 6);
            tipParam.MeasuredOffset = GlobalUtility.FormatStatValue(Probe_Offset_Measured, 6);
            tipParam.NominalOffset = GlobalUtility.FormatStatValue(this.Probe_Offset_Measured, 6);
            tipParam.FormError = GlobalUtility.FormatStatValue(m_formError, 6);
            tipParam.AxialError = GlobalUtility.FormatStatValue(m_axialError, 6);
            tipParam.RadialError = GlobalUtility.FormatStatValue(m_radialError, 6);
            tipParam.TangentialError = GlobalUtility.FormatStatValue(m_tangentialError, 6);

            // Transform and map are written only when a non-empty map exists; otherwise
            // VectorErrors is cleared so no earlier map is saved.
            if (m_vectorCompNew != null && m_vectorCompNew.ErrorMap != null && m_vectorCompNew.ErrorMap.Length != 0)
            {
                tipParam.vectorComp.transform.Origin = GlobalUtility.FormatStatValue(m_calibrationTransform.Origin, 6);
                tipParam.vectorComp.transform.XVector = GlobalUtility.FormatStatValue(m_calibrationTransform.XVector, 6);
                tipParam.vectorComp.transform.YVector = GlobalUtility.FormatStatValue(m_calibrationTransform.YVector, 6);
                tipParam.vectorComp.transform.ZVector = GlobalUtility.FormatStatValue(m_calibrationTransform.ZVector, 6);
                tipParam.vectorComp.SetVectorErrorMap(m_vectorCompNew.ErrorMap);
            }
            else
                tipParam.vectorComp.VectorErrors = null;
            bRet = true;
            return bRet;
        }


        /// <summary>
        /// Restores a tip from schema parameters in the layout SaveTipData writes, and always
        /// returns true; compensation is rebuilt only when UseVectorComp is set and errors are
        /// present.
        /// </summary>
        public bool LoadTipData(ref NCLiteCore.Schema.ProbeDataProvider.TipParameters tipParam)
        {
            bool bRet = false;
            m_tipCalType = tipParam.ProbeCalType;
            m_dAngleLocation = tipParam.PrimaryAxisAngle;
            m_dtCalTime = tipParam.CalibrationTime;
            // The time was loaded just above, so this check reflects the file's calibration state
            // and controls whether artifact settings are taken.
            if (IsCalibrated)
            {
                // we need to leave these values as they were defined
                m_artifactCenter = tipParam.settings.artifact.Center;
                m_artifactVector = tipParam.settings.artifact.Vector;
                m_artifactRadius = tipParam.settings.artifact.Radius;
                m_usedWorkoffset = tipParam.settings.UsedWorkOffset;
                m_numberOfPointsOnEquator = tipParam.settings.NumberOfPointsOnEquator;
                m_rotaryABC = tipParam.settings.artifact.RotaryABC;
                m_prehit = tipParam.settings.Prehit;
                m_feedRate = tipParam.settings.FeedRate;
            }
            // The spindle type comes from the file, replacing the global value set by the
            // constructor.
            m_spindleType = (eSpindleType)tipParam.TipSpindleType;
            m_useVectorComp = tipParam.UseVectorComp;
            m_NumberOfPoints = tipParam.NumberOfMeasuredPoints;

            // A saved -100 becomes magnitude 100 and signed length -100.
            double dMeasured_Length = tipParam.MeasuredLength;
            m_tipLengthMeasured = System.Math.Abs(dMeasured_Length);
            m_tipLengthCalibrated = tipParam.CalibratedLength;
            m_MeasuredLength = dMeasured_Length;

            m_tipRadiusMeasured = tipParam.MeasuredRadius;
            // The setter copies the offset into the measured direction and recomputes
            // m_tipLengthMeasured as its magnitude, replacing the value set above; a saved
            // (0,0,-100) yields direction (0,0,-1) and 100.
            this.Probe_Offset_Measured = tipParam.MeasuredOffset;
            // Nominal direction and length are taken from the same saved measured offset.
            this.Probe_Offset_Nominal = tipParam.MeasuredOffset;

            m_formError = tipParam.FormError;
            m_axialError = tipParam.AxialError;
            m_radialError = tipParam.RadialError;
            m_tangentialError = tipParam.TangentialError;

            if (m_useVectorComp)
            {
                if(tipParam.vectorComp.VectorErrors != null)
                { 
                    double[] origin = new double[MathRoutines.NCMath.VectorLength];
                    double[] xVector = new double[MathRoutines.NCMath.VectorLength];
                    double[] yVector = new double[MathRoutines.NCMath.VectorLength];
                    double[] zVector = new double[MathRoutines.NCMath.VectorLength];
                    origin = tipParam.vectorComp.transform.Origin;
                    xVector = tipParam.vectorComp.transform.XVector;
                    yVector = tipParam.vectorComp.transform.YVector;
                    zVector = tipParam.vectorComp.transform.ZVector;
                    m_calibrationTransform.Set(origin, xVector, yVector, zVector);
                    // The map size follows the saved error count, and Ring calibrations get the
                    // hemispherical form.
                    m_vectorCompNew = new VectorCompensation(tipParam.vectorComp.VectorErrors.Length, (m_tipCalType == CalType.Ring ? true : false));
                    m_vectorCompNew.SetupErrorMap(tipParam.vectorComp.VectorErrors);
                }
            }
            bRet = true;
            return bRet;
        }
        #endregion
        #region[original disk save and load]
        /// <summary>
        /// Writes this tip into an existing XML element in the layout Load reads; the transform and
        /// compensation map are added only when compensation is on, and the map only if one exists.
        /// </summary>
        public void Save(XmlDocument xmlDoc, XmlElement xmlElem)
        {
            XMLUtilities.AddAttribute(xmlDoc, xmlElem, "CalTime", m_dtCalTime, true);

            XMLUtilities.CreateElement(xmlDoc, xmlElem, "UsingVectorCompensation", "Value", m_useVectorComp);
            XMLUtilities.CreateElement(xmlDoc, xmlElem, "FormError", "Measured", m_formError);
            XMLUtilities.CreateElement(xmlDoc, xmlElem, "AxialError", "Measured", m_axialError);
            XMLUtilities.CreateElement(xmlDoc, xmlElem, "RadialError", "Measured", m_radialError);
            XMLUtilities.CreateElement(xmlDoc, xmlElem, "TangentialError", "Measured", m_tangentialError);

            XmlElement tipElem = XMLUtilities.CreateElement(xmlDoc, xmlElem, "Radius", "Nominal", m_tipRadiusNominal);
            XMLUtilities.AddAttribute(xmlDoc, tipElem, "Measured", m_tipRadiusMeasured, true);

            tipElem = XMLUtilities.CreateElement(xmlDoc, xmlElem, "Length", "Nominal", m_tipLengthNominal);
            XMLUtilities.AddAttribute(xmlDoc, tipElem, "Measured", m_tipLengthMeasured, true);
            XMLUtilities.AddAttribute(xmlDoc, tipElem, "Calibrated", m_tipLengthCalibrated, true);

            tipElem = XMLUtilities.AddElement(xmlDoc, xmlElem, "TipOffset");
            XMLUtilities.AddAttribute(xmlDoc, tipElem, "Nominal", m_tipDirectionNominal, true, GlobalConstParameters.ArrayCount3);
            XMLUtilities.AddAttribute(xmlDoc, tipElem, "Measured", m_tipDirectionMeasured, true, GlobalConstParameters.ArrayCount3);
            XMLUtilities.CreateElement(xmlDoc, xmlElem, "NumberOfMeasuredPoints", "Value", m_NumberOfPoints);

           
            tipElem = XMLUtilities.AddElement(xmlDoc, xmlElem, "CalType");
            XMLUtilities.AddAttribute(xmlDoc, tipElem, "Type", this.m_tipCalType.ToString(), true);
            if (m_useVectorComp)
            {
                tipElem = XMLUtilities.AddElement(xmlDoc, xmlElem, "Transform");
                XMLUtilities.AddAttribute(xmlDoc, tipElem, "Origin", m_calibrationTransform.Origin, true, GlobalConstParameters.ArrayCount3);
                XMLUtilities.AddAttribute(xmlDoc, tipElem, "XVector", m_calibrationTransform.XVector, true, GlobalConstParameters.ArrayCount3);
                XMLUtilities.AddAttribute(xmlDoc, tipElem, "YVector", m_calibrationTransform.YVector, true, GlobalConstParameters.ArrayCount3);
                XMLUtilities.AddAttribute(xmlDoc, tipElem, "ZVector", m_calibrationTransform.ZVector, true, GlobalConstParameters.ArrayCount3);

                if (m_vectorCompNew != null)
                {
                    tipElem = XMLUtilities.AddElement(xmlDoc, xmlElem, "VectorCompensation");
                    m_vectorCompNew.Save(xmlDoc, tipElem);
                }
            }
        }

        /// <summary>
        /// Reads a tip written by Save, or an older layout chosen by version. It pushes the nominal
        /// radius into the owning probe, may add a pivot distance to the lengths for some versions,
        /// takes artifact settings from the probe object for calibrated tips, and rebuilds the
        /// compensation map when enabled.
        /// </summary>
        public void Load(XmlDocument xmlDoc, XmlElement xmlElem, int version)
        {
            XMLUtilities.GetAttribute(xmlDoc, xmlElem, "CalTime", ref m_dtCalTime);
            XMLUtilities.GetElementValue(xmlDoc, xmlElem, "UsingVectorCompensation", "Value", out m_useVectorComp);
            XMLUtilities.GetElementValue(xmlDoc, xmlElem, "FormError", "Measured", out m_formError);
            XMLUtilities.GetElementValue(xmlDoc, xmlElem, "AxialError", "Measured", out m_axialError);
            XMLUtilities.GetElementValue(xmlDoc, xmlElem, "RadialError", "Measured", out m_radialError);
            XMLUtilities.GetElementValue(xmlDoc, xmlElem, "TangentialError", "Measured", out m_tangentialError);

            XMLUtilities.GetElementValue(xmlDoc, xmlElem, "Radius", "Nominal", out m_tipRadiusNominal);
            // Pushes the loaded nominal radius into the owning probe, so m_probeObject must be
            // set.
            m_probeObject.DefinedTipRadius = m_tipRadiusNominal;
            XMLUtilities.GetElementValue(xmlDoc, xmlElem, "Radius", "Measured", out m_tipRadiusMeasured);

            double dMaxPivotX = 0.0;
            // From FileVersion_2 on, lengths are stored explicitly; older files keep only offset
            // vectors and take the else branch.
            if (version >= GlobalConstParameters.FileVersion_2)//2
            {
                XMLUtilities.GetElementValue(xmlDoc, xmlElem, "Length", "Nominal", out m_tipLengthNominal);
                XMLUtilities.GetElementValue(xmlDoc, xmlElem, "Length", "Measured", out m_tipLengthMeasured);
                XMLUtilities.GetElementValue(xmlDoc, xmlElem, "Length", "Calibrated", out m_tipLengthCalibrated);

                // Only files before FileVersion_5 carry a pivot distance, and it is discarded
                // unless the machine is a mill-turn.
                if (version < GlobalConstParameters.FileVersion_5)//5
                    XMLUtilities.GetElementValue(xmlDoc, xmlElem, "Distance", "Pivot", out dMaxPivotX);
                MachineManager mach = Core.MachineManager;
                if (!mach.isMillTurn())
                    dMaxPivotX = 0;

                XMLUtilities.GetElementValue(xmlDoc, xmlElem, "TipOffset", "Nominal", ref m_tipDirectionNominal);
                XMLUtilities.GetElementValue(xmlDoc, xmlElem, "TipOffset", "Measured", ref m_tipDirectionMeasured);
            }
            else//1
            {
                // Old layout: lengths are recovered as the magnitudes of the stored offsets, which
                // also normalises both directions and replaces the nominal length read here.
                XMLUtilities.GetElementValue(xmlDoc, xmlElem, "Length", "Nominal", out m_tipLengthNominal);
                XMLUtilities.GetElementValue(xmlDoc, xmlElem, "TipOffset", "Nominal", ref m_tipDirectionNominal);
                XMLUtilities.GetElementValue(xmlDoc, xmlElem, "TipOffset", "Measured", ref m_tipDirectionMeasured);

                dMaxPivotX = 0;
                m_tipLengthNominal = NCMath.normalize(MathRoutines.NCMath.VectorLength, ref m_tipDirectionNominal);
                m_tipLengthMeasured = NCMath.normalize(MathRoutines.NCMath.VectorLength, ref m_tipDirectionMeasured);
            }
            // For versions after FileVersion_2 and before FileVersion_5 the pivot distance is
            // added to the nominal and measured lengths, and the calibrated length is reset to the
            // new measured one: pivot 50 and measured 100 give 150 for both. FileVersion_2 itself
            // reads the pivot but does not add it.
            if (version > GlobalConstParameters.FileVersion_2 && version < GlobalConstParameters.FileVersion_5)//5
            {
                m_tipLengthNominal += dMaxPivotX;
                m_tipLengthCalibrated = m_tipLengthMeasured += dMaxPivotX;
            }

            XMLUtilities.GetElementValue(xmlDoc, xmlElem, "NumberOfMeasuredPoints", "Value", out m_NumberOfPoints);
           
            string strType;
            // The cal type changes only when the element exists; an unknown name makes Enum.Parse
            // throw.
            if (XMLUtilities.GetElementValue(xmlDoc, xmlElem, "CalType", "Type", out strType))
                m_tipCalType = (CalType)Enum.Parse(typeof(CalType), strType);

            // Calibrated tips take artifact centre, radius and work offset from the probe object
            // after it loads the artifact tool for this cal type.
            if (IsCalibrated)
            {
                m_probeObject.LoadArtifactTool(m_tipCalType);

                double[] artifactCenter;
                double artifactRadius;
                string usedWorkoffset;
                m_probeObject.GetArtifactSettingsFromOldFile(out artifactCenter, out artifactRadius, out usedWorkoffset);
                artifactCenter.CopyTo(m_artifactCenter, 0);
                m_artifactRadius = artifactRadius;
                m_usedWorkoffset = usedWorkoffset;
            }

            if (m_useVectorComp)
            {
                // Only files after FileVersion_6 hold a transform; older ones keep the current
                // transform.
                if (version > GlobalConstParameters.FileVersion_6)//7
                {
                    double[] origin = new double[MathRoutines.NCMath.VectorLength];
                    double[] xVector = new double[MathRoutines.NCMath.VectorLength];
                    double[] yVector = new double[MathRoutines.NCMath.VectorLength];
                    double[] zVector = new double[MathRoutines.NCMath.VectorLength];

                    XMLUtilities.GetElementValue(xmlDoc, xmlElem, "Transform", "Origin", ref origin);
                    XMLUtilities.GetElementValue(xmlDoc, xmlElem, "Transform", "XVector", ref xVector);
                    XMLUtilities.GetElementValue(xmlDoc, xmlElem, "Transform", "YVector", ref yVector);
                    XMLUtilities.GetElementValue(xmlDoc, xmlElem, "Transform", "ZVector", ref zVector);
                    

                    m_calibrationTransform.Set(origin, xVector, yVector, zVector);
                }
                XmlElement tipElem = XMLUtilities.GetElement(xmlDoc, xmlElem, "VectorCompensation");
                bool bHemi = false;
                if (m_tipCalType == CalType.Ring)
                    bHemi = true;
                // Ring calibrations use the hemispherical map, matching ComputeRingCalibration.
                m_vectorCompNew = new VectorCompensation(bHemi);
                m_vectorCompNew.Load(xmlDoc, tipElem, version);
            }
        }
        #endregion

        #region[convert from old to new]
        /// <summary>
        /// Reads a tip stored in an older probe file format into this object's fields, then writes
        /// a new-format document holding that single tip and returns it through xmlDoc. Each field
        /// is read or defaulted according to the old FileVersion attribute. Any exception is logged
        /// and makes the result false, with xmlDoc left null or partly built.
        /// </summary>
        public bool ConvertOldFormat(XmlDocument xmlOldDoc, XmlElement xmlOldElem, out XmlDocument xmlDoc)
        {
            bool bRet = false;
            string iProbeFileName = string.Empty;
            int iPocket = 0;
            double feedRate = 0;
            double preHit = 0;
            string strUsingWorkorffset = string.Empty;
            string strProgramName = string.Empty;
            // Assigned before the try so the out parameter is set on every path.
            xmlDoc = null;
            try
            {
                int version = 0;
                XmlElement xmlElement;
                XMLUtilities.GetAttribute(xmlOldDoc, xmlOldElem, "FileVersion", out version);
                int number = 0;
                string text1 = string.Empty;
                //
                //Read the data with the version it was written with
                //
                if (version > 7)
                {//8 -9.0 or greater
                    XMLUtilities.GetAttribute(xmlOldDoc, xmlOldElem, "ProbeFileName", ref iProbeFileName);
                }
                if (version > 0)
                {//2
                    XMLUtilities.GetAttribute(xmlOldDoc, xmlOldElem, "CalibrationDate", ref m_dtCalTime);
                }
                // Read regardless of version, unlike most attributes here.
                XMLUtilities.GetAttribute(xmlOldDoc, xmlOldElem, "UsingVectorCompensation", ref m_useVectorComp);
                if (version > 11)//12 - 7.0 or greater
                    XMLUtilities.GetAttribute(xmlOldDoc, xmlOldElem, "ProbePocket", out iPocket);
                // Version 15 on stores a single measured form error.
                if (version > 14)//15 - 8.0 or greater; not sure why this was changed
                {
                    xmlElement = XMLUtilities.GetElement(xmlOldDoc, xmlOldElem, "FormError");
                    XMLUtilities.GetAttribute(xmlOldDoc, xmlElement, "Measured", ref m_formError);
                }
                else
                {//12 - 7.0 or greater
                    // Versions 12 to 14 keep separate sphere and ring form errors and the larger
                    // wins: 0.002 and 0.003 give 0.003; earlier versions leave m_formError
                    // unchanged.
                    if (version > 11)
                    {
                        double dSphereFormE = 0.0;
                        double dRingFormE = 0.0;

                        xmlElement = XMLUtilities.GetElement(xmlOldDoc, xmlOldElem, "FormError");
                        XMLUtilities.GetAttribute(xmlOldDoc, xmlElement, "SphereMeasured", ref dSphereFormE);
                        XMLUtilities.GetAttribute(xmlOldDoc, xmlElement, "RingMeasured", ref dRingFormE);
                        if (dRingFormE > dSphereFormE)
                            m_formError = dRingFormE;
                        else
                            m_formError = dSphereFormE;
                    }
                }

                xmlElement = XMLUtilities.GetElement(xmlOldDoc, xmlOldElem, "Radius");
                XMLUtilities.GetAttribute(xmlOldDoc, xmlElement, "Nominal", ref m_tipRadiusNominal);
                XMLUtilities.GetAttribute(xmlOldDoc, xmlElement, "Measured", ref m_tipRadiusMeasured);

                if (version > 13)//14 - 8.0 or greater
                {
                    xmlElement = XMLUtilities.GetElement(xmlOldDoc, xmlOldElem, "Length");
                    XMLUtilities.GetAttribute(xmlOldDoc, xmlElement, "Nominal", ref m_tipLengthNominal);
                }
                xmlElement = XMLUtilities.GetElement(xmlOldDoc, xmlOldElem, "TipOffset");
                XMLUtilities.GetAttribute(xmlOldDoc, xmlElement, "Nominal", ref m_tipDirectionNominal, GlobalConstParameters.ArrayCount3);
                XMLUtilities.GetAttribute(xmlOldDoc, xmlElement, "Measured", ref m_tipDirectionMeasured, GlobalConstParameters.ArrayCount3);
                // Lengths come from the offset magnitudes, replacing any Length value read above,
                // and both directions end up normalised.
                m_tipLengthNominal = NCMath.normalize(MathRoutines.NCMath.VectorLength, ref m_tipDirectionNominal);
                m_tipLengthMeasured = NCMath.normalize(MathRoutines.NCMath.VectorLength, ref m_tipDirectionMeasured);

                xmlElement = XMLUtilities.GetElement(xmlOldDoc, xmlOldElem, "NumberOfMeasuredPoints"); 
                XMLUtilities.GetAttribute(xmlOldDoc, xmlElement, "Value", out number);
                m_NumberOfPoints = number;

                #region[Artifact Settings]
                double iSphereRadius = 0, iRingRadius = 0;
                double[] iSphereCenter = new double[ GlobalConstParameters.ArrayCount3 ];
                double[] iRingCenter = new double[GlobalConstParameters.ArrayCount3]; 
                double[] tArtifactCenter = new double[GlobalConstParameters.ArrayCount3];//now only define the calType and artifact corresponding parameters
                double tArtifactRadius = 0;

                // Version 15 on stores one artifact; earlier files store sphere and ring
                // separately, and the pair to use is chosen below once the cal type is known.
                if (version > 14)//15
                {
                    xmlElement = XMLUtilities.GetElement(xmlOldDoc, xmlOldElem, "Artifact");
                    XMLUtilities.GetAttribute(xmlOldDoc, xmlElement, "Center", ref tArtifactCenter, GlobalConstParameters.ArrayCount3);
                    XMLUtilities.GetAttribute(xmlOldDoc, xmlElement, "Radius", ref tArtifactRadius);
                }
                else
                {
                    xmlElement = XMLUtilities.GetElement(xmlOldDoc, xmlOldElem, "Sphere");
                    XMLUtilities.GetAttribute(xmlOldDoc, xmlElement, "ArtifactCenter", ref iSphereCenter, GlobalConstParameters.ArrayCount3);
                    XMLUtilities.GetAttribute(xmlOldDoc, xmlElement, "Radius", ref iSphereRadius);
                    xmlElement = XMLUtilities.GetElement(xmlOldDoc, xmlOldElem, "Ring");
                    XMLUtilities.GetAttribute(xmlOldDoc, xmlElement, "ArtifactCenter", ref iRingCenter, GlobalConstParameters.ArrayCount3);
                    XMLUtilities.GetAttribute(xmlOldDoc, xmlElement, "Radius", ref iRingRadius);
                }

                if (version > 7)//8
                {
                    xmlElement = XMLUtilities.GetElement(xmlOldDoc, xmlOldElem, "CalType");
                    XMLUtilities.GetAttribute(xmlOldDoc, xmlElement, "Type", ref text1);
                    m_tipCalType = (CalType)Enum.Parse(typeof(CalType), text1);
                }

                // Ring cal types take the ring artifact; any other, including Invalid when no
                // CalType was read before version 8, takes the sphere.
                if(version < 15)
                {
                    if(m_tipCalType == CalType.Ring)
                    {
                        tArtifactCenter = iRingCenter;
                        tArtifactRadius = iRingRadius;
                    }
                    else
                    {
                        tArtifactCenter = iSphereCenter;
                        tArtifactRadius = iSphereRadius ;
                    }
                 }
                #endregion[Artifact Settings]

                // Files before version 6 have no motion parameters, so the global traverse feed
                // rate and prehit are used.
                if (version > 5)//6 Feed rate
                {
                    xmlElement = XMLUtilities.GetElement(xmlOldDoc, xmlOldElem, "MotionParameters");
                    XMLUtilities.GetAttribute(xmlOldDoc, xmlElement, "FeedRate", ref feedRate);
                    XMLUtilities.GetAttribute(xmlOldDoc, xmlElement, "PreHit", ref preHit);
                }
                else
                {
                    feedRate = Core.GlobalManager.TraverseFeedRate;
                    preHit = Core.GlobalManager.PreHit;
                }

                if (version > 6)//7
                {//7
                    xmlElement = XMLUtilities.GetElement(xmlOldDoc, xmlOldElem, "UsedWorkOffset");
                    XMLUtilities.GetAttribute(xmlOldDoc, xmlElement, "Name", ref strUsingWorkorffset);
                }
                else
                {
                    MachineManager mach = Core.MachineManager;
                    // Files before version 7 get the counter name as work offset.
                    strUsingWorkorffset = GlobalConstParameters.CounterName;
                }

                // The program name exists only from version 13; earlier files write an empty
                // Instruction value.
                if (version > 12)//13
                {
                    xmlElement = XMLUtilities.GetElement(xmlOldDoc, xmlOldElem, "Instructions");
                    XMLUtilities.GetAttribute(xmlOldDoc, xmlElement, "Name", ref strProgramName);
                }
                // Ring cal types load a hemispherical map; the old file's version is passed
                // through to the map loader.
                if (m_useVectorComp)
                {
                    xmlElement = XMLUtilities.GetElement(xmlOldDoc, xmlOldElem, "VectorCompensation");
                    bool bHemi = false;
                    if (this.m_tipCalType == CalType.Ring)
                        bHemi = true;
                    m_vectorCompNew = new VectorCompensation(bHemi);
                    m_vectorCompNew.Load(xmlOldDoc, xmlElement, version);
                }
                //
                // end reading the older file
                //
                //
                // write the new data to a new file format
                //
                xmlDoc = new XmlDocument();
                // The declaration uses the Unicode encoding's display name as its encoding string.
                XmlDeclaration xmlDec = xmlDoc.CreateXmlDeclaration("1.0", System.Text.Encoding.Unicode.EncodingName, "yes");
                xmlDoc.AppendChild(xmlDec);
                XmlComment comment = xmlDoc.CreateComment("NC Gage Probe Data.");
                xmlDoc.AppendChild(comment);

                XmlElement xmlProElem = xmlDoc.CreateElement("PROBE");
                xmlDoc.AppendChild(xmlProElem);
                // The new document carries m_fileVersion as its FileVersion.
                XMLUtilities.AddAttribute(xmlDoc, xmlProElem, "FileVersion", m_fileVersion, true);
                XmlElement Element1 = XMLUtilities.CreateElement(xmlDoc, xmlProElem, "ArtifactToolSettings");

                // probe file is no longer written to each individual file
                XmlElement Element2 = XMLUtilities.CreateElement(xmlDoc, Element1, m_tipCalType.ToString());
                // Artifact settings go under an element named after the cal type, e.g. Ring.
                XMLUtilities.CreateElement(xmlDoc, Element2, "Center", "Value", tArtifactCenter);
                XMLUtilities.CreateElement(xmlDoc, Element2, "Radius", "Value", tArtifactRadius);
                XMLUtilities.CreateElement(xmlDoc, Element2, "UsedWorkOffset", "Value", strUsingWorkorffset);

                // This probe-level CalType element holds the PROBE_DEFINE model name; the tip's
                // own cal type is written per tip further down.
                XMLUtilities.CreateElement(xmlDoc, xmlProElem, "CalType", "Value", eProbeType.PROBE_DEFINE.ToString());
                XMLUtilities.CreateElement(xmlDoc, xmlProElem, "PocketNumber", "Value", iPocket);

                Element1 = XMLUtilities.CreateElement(xmlDoc, xmlProElem, "MotionParameters");
                XMLUtilities.CreateElement(xmlDoc, Element1, "FeedRate", "Value", feedRate);
                XMLUtilities.CreateElement(xmlDoc, Element1, "PreHit", "Value", preHit);

                XMLUtilities.CreateElement(xmlDoc, xmlProElem, "UsedWorkOffset", "Value", strUsingWorkorffset);
                XMLUtilities.CreateElement(xmlDoc, xmlProElem, "Instruction", "Value", strProgramName);
                // The converted file always holds exactly one tip, Tip0 at angle 0, regardless of
                // this tip's AngleLocation.
                Element1 = XMLUtilities.CreateElement(xmlDoc, xmlProElem, "Tips", "Count", 1);
                Element1 = XMLUtilities.CreateElement(xmlDoc, Element1, "Tip0", "AngleLocate", 0);

                XMLUtilities.AddAttribute(xmlDoc, Element1, "CalTime", m_dtCalTime, true);
                XMLUtilities.CreateElement(xmlDoc, Element1, "UsingVectorCompensation", "Value", m_useVectorComp);
                XMLUtilities.CreateElement(xmlDoc, Element1, "FormError", "Measured", m_formError);

                XmlElement xmlTipElem = XMLUtilities.CreateElement(xmlDoc, Element1, "Radius", "Nominal", m_tipRadiusNominal);
                XMLUtilities.AddAttribute(xmlDoc, xmlTipElem, "Measured", m_tipRadiusMeasured, true);

                xmlTipElem = XMLUtilities.CreateElement(xmlDoc, Element1, "Length", "Nominal", m_tipLengthNominal);
                XMLUtilities.AddAttribute(xmlDoc, xmlTipElem, "Measured", m_tipLengthMeasured, true);
                XMLUtilities.AddAttribute(xmlDoc, xmlTipElem, "Calibrated", m_tipLengthCalibrated, true);

                xmlTipElem = XMLUtilities.CreateElement(xmlDoc, Element1, "TipOffset");
                XMLUtilities.AddAttribute(xmlDoc, xmlTipElem, "Nominal", m_tipDirectionNominal, true, GlobalConstParameters.ArrayCount3);
                XMLUtilities.AddAttribute(xmlDoc, xmlTipElem, "Measured", m_tipDirectionMeasured, true, GlobalConstParameters.ArrayCount3);
                XMLUtilities.CreateElement(xmlDoc, Element1, "NumberOfMeasuredPoints", "Value", m_NumberOfPoints);
                
                xmlTipElem = XMLUtilities.AddElement(xmlDoc, Element1, "CalType");
                XMLUtilities.AddAttribute(xmlDoc, xmlTipElem, "Type", this.m_tipCalType.ToString(), true);
                // Unlike Save, no Transform element is written here.
                if (m_useVectorComp)
                {
                    if (m_vectorCompNew != null)
                    {
                        xmlTipElem = XMLUtilities.AddElement(xmlDoc, Element1, "VectorCompensation");
                        m_vectorCompNew.Save(xmlDoc, xmlTipElem);
                    }
                }
                bRet = true;
            }
            catch (Exception e)
            {
                bRet = false;
                Bugout.CreateException(e);
                Bugout.WriteException(e);
            }
            return bRet;
        }


        #endregion
        #region convert tip direction to rotary's
        /// <summary>
        /// Converts a tip-centre position to the pivot by moving along NormalVector by the signed
        /// TipLengthCenter. Nominal direction (0,0,1) with calibrated length 100 gives NormalVector
        /// (0,0,-1) and pivot = tip - (0,0,100); with Measured_Length -100 both signs flip and the
        /// pivot is the same. Vector and result are also written to the console.
        /// </summary>
        public void GetConnectionPosition(double[] tipXyz, ref double[] pivotXyz)
        {
            double[] probeOffsetNormalVector = new double[MathRoutines.NCMath.VectorLength];
            this.NormalVector.CopyTo(probeOffsetNormalVector, 0);
            NCMath.delta(tipXyz, 
                         this.TipLengthCenter, 
                         probeOffsetNormalVector, 
                         ref pivotXyz);
            Console.WriteLine(string.Format("TipObject.cs -- GetConnectionPosition vector:({0}, {1}, {2}), TipLengthCenter={3}, Tip Offset: ({4}, {5}, {6})", probeOffsetNormalVector[0],
                probeOffsetNormalVector[1], probeOffsetNormalVector[2], (TipLengthCenter), Probe_Offset_Measured[0], Probe_Offset_Measured[1], Probe_Offset_Measured[2]));
            Console.WriteLine(string.Format("TipObject.cs -- Convert tip to pivot: ({0}, {1}, {2})", pivotXyz[0], pivotXyz[1],pivotXyz[2]));
        }

        /// <summary>
        /// Moves the pivot along TipDirection by the unsigned TipLengthCenter, e.g. pivot +
        /// (0,0,100) for direction (0,0,1) and length 100; it reverses GetConnectionPosition only
        /// when TipDirection equals the nominal direction.
        /// </summary>
        public void GetTipPosition(double[] pivotXyz, ref double[] tipXyz)
        {
            double[] direction = new double[MathRoutines.NCMath.VectorLength];
            this.TipDirection.CopyTo(direction, 0);

            NCMath.delta(pivotXyz, System.Math.Abs(TipLengthCenter),
                         direction, ref tipXyz);
        }

        /// <summary>
        /// Uses the caller's direction as given and the unsigned nominal length, ignoring
        /// calibration, e.g. direction (1,0,0) and nominal length 80 give pivot + (80,0,0).
        /// </summary>
        public void GetTipPositionBySphereCenter(double[] pivotXyz, double[] direction, ref double[] tipXyz)
        {
            double[] directionTemp = new double[MathRoutines.NCMath.VectorLength];
            direction.CopyTo(directionTemp, 0);

            NCMath.delta(pivotXyz, System.Math.Abs(NominalLength),
                         directionTemp, ref tipXyz);
        }

        #endregion
        
    }
}
