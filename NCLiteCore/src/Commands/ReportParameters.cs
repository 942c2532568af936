/*
 * Keeps the report settings of one measured feature. It holds one EvaluationStruct record per
 * reported quantity, a ReportAxisListClass of flags that choose which quantities are reported, and
 * optional ISO limits-and-fits settings for the diameter. Each getter copies the matching flag
 * into its record's m_isReported and then hands out the record itself, so callers read and write
 * the live object. Clone copies another instance's records, flags and settings into this one.
 * applyISOTolerance rewrites the diameter tolerances from the ISO tables.
 */
using System;
using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using GlobalResource;
using NCLiteCore.ISO_TOL;

namespace NCLiteCore.Commands
{
	/// <summary>
	/// Summary description for ReportParameters.
	/// </summary>
	public class ReportParameters
	{
        /// <summary>
        /// Each quantity has its own record, built with only its expression type; these fields are
        /// never reassigned, so references handed out by the getters stay tied to this object.
        /// </summary>
        private EvaluationStruct m_x = new EvaluationStruct(ExpressionType.X);
        private EvaluationStruct m_y = new EvaluationStruct(ExpressionType.Y);
        private EvaluationStruct m_z = new EvaluationStruct(ExpressionType.Z);
        private EvaluationStruct m_d = new EvaluationStruct(ExpressionType.D);
        private EvaluationStruct m_i = new EvaluationStruct(ExpressionType.I);
        private EvaluationStruct m_j = new EvaluationStruct(ExpressionType.J);
        private EvaluationStruct m_k = new EvaluationStruct(ExpressionType.K);
        private EvaluationStruct m_width = new EvaluationStruct(ExpressionType.WIDTH);
        private EvaluationStruct m_startangle = new EvaluationStruct(ExpressionType.ARC_START_ANGLE);
        private EvaluationStruct m_angle = new EvaluationStruct(ExpressionType.ARC_ANGLE);
        /// <summary>
        /// From here on the records are built with the global PlusTol and 0; GlobalManager is read
        /// during field initialization, so it must exist before any ReportParameters is
        /// constructed.
        /// </summary>
        private EvaluationStruct m_align = new EvaluationStruct(ExpressionType.ALIGNMENT, NCLiteCore.Core.GlobalManager.PlusTol, 0);
        /// <summary>
        /// The distance record is the DistanceEvaluationStruct subtype, which lets copyStruct carry
        /// its DistanceType across in Clone.
        /// </summary>
        private EvaluationStruct m_distance = new DistanceEvaluationStruct();
        private EvaluationStruct m_position = new EvaluationStruct(ExpressionType.POSITION, NCLiteCore.Core.GlobalManager.PlusTol, 0);
        private EvaluationStruct m_form = new EvaluationStruct(ExpressionType.FORM, NCLiteCore.Core.GlobalManager.PlusTol, 0);
        private EvaluationStruct m_angletox = new EvaluationStruct(ExpressionType.ANGLETOX, NCLiteCore.Core.GlobalManager.PlusTol, 0);
        private EvaluationStruct m_angletoy = new EvaluationStruct(ExpressionType.ANGLETOY, NCLiteCore.Core.GlobalManager.PlusTol, 0);
        private EvaluationStruct m_angletoz = new EvaluationStruct(ExpressionType.ANGLETOZ, NCLiteCore.Core.GlobalManager.PlusTol, 0);
        private EvaluationStruct m_parallelism = new EvaluationStruct(ExpressionType.PARALLELISM, NCLiteCore.Core.GlobalManager.PlusTol, 0);
        private EvaluationStruct m_perpendicularity = new EvaluationStruct(ExpressionType.PERPENDICULARITY, NCLiteCore.Core.GlobalManager.PlusTol, 0);
        private EvaluationStruct m_concentricity = new EvaluationStruct(ExpressionType.CONCENTRICITY, NCLiteCore.Core.GlobalManager.PlusTol, 0);
        private EvaluationStruct m_runoutCenterline = new EvaluationStruct(ExpressionType.RUNOUT_CENTERLINE, NCLiteCore.Core.GlobalManager.PlusTol, 0);
        private EvaluationStruct m_cylindricity = new EvaluationStruct(ExpressionType.CYLINDRICITY, NCLiteCore.Core.GlobalManager.PlusTol, 0);
        private EvaluationStruct m_updateWO = new EvaluationStruct(ExpressionType.UPDATE_WO, NCLiteCore.Core.GlobalManager.PlusTol,0);
        private EvaluationStruct m_writeVariable = new EvaluationStruct(ExpressionType.WRITEVARIABLE, NCLiteCore.Core.GlobalManager.PlusTol, 0);
        private EvaluationStruct m_readVariable = new EvaluationStruct(ExpressionType.READVARIABLE, NCLiteCore.Core.GlobalManager.PlusTol, 0);
		/// <summary>
		/// Flags choosing which records are reported; the getters read it without a null check, so
		/// it must be set when they run.
		/// </summary>
		private ReportAxisListClass m_reportaxis = new ReportAxisListClass();


        public string coordinates = null;
		//used to store Form Error Name
		private string m_formErrorName = GlobalResource.StringRes.FORM_Default; 
		public string FormErrorName { set { m_formErrorName = value; } get{ return m_formErrorName; } }


		//functions to fetch the  structures from the report parameters
		public EvaluationStruct getX() 
		{
			// The flag is written into the record on every call, so a change to the axis list
			// reaches the record only the next time this getter runs.
			m_x.m_isReported=m_reportaxis.ReportX;
			return m_x;
		}
		public EvaluationStruct getY() 
		{
			m_y.m_isReported=m_reportaxis.ReportY;
			return m_y;
		}
		public EvaluationStruct getZ() 
		{
			m_z.m_isReported=m_reportaxis.ReportZ;
			return m_z;
		}
		public EvaluationStruct getD() 
		{
			m_d.m_isReported=m_reportaxis.ReportD;
			return m_d;
		}
		public EvaluationStruct getI() 
		{
			// I, J and K have no axis flag here and are always marked as not reported, whatever
			// the list holds.
			m_i.m_isReported = false;
			return m_i;
		}
		public EvaluationStruct getJ() 
		{
			m_j.m_isReported = false;
			return m_j;
		}
		public EvaluationStruct getK() 
		{
			m_k.m_isReported = false;
			return m_k;
		}
		public EvaluationStruct getWidth() 
		{
			m_width.m_isReported=m_reportaxis.ReportWIDTH;
			return m_width;
		}
		public EvaluationStruct getStartAngle() 
		{
			m_startangle.m_isReported=m_reportaxis.ReportSTARTANGLE;
			return m_startangle;
		}
		public EvaluationStruct getAngle() 
		{
			m_angle.m_isReported=m_reportaxis.ReportANGLE;
			return m_angle;
		}
		public EvaluationStruct getParallelism() 
		{
			m_parallelism.m_isReported=m_reportaxis.ReportPARALLELISM;
			return m_parallelism;
		}

		public EvaluationStruct getPerpendicularity()
		{
			m_perpendicularity.m_isReported=m_reportaxis.ReportPERPENDICULARITY;
			return m_perpendicularity;
		}
		public EvaluationStruct getConcentricity()
		{
			m_concentricity.m_isReported=m_reportaxis.ReportCONCENTRICITY;
			return m_concentricity;
		}
		public EvaluationStruct getCylindricity()
		{
			m_cylindricity.m_isReported=m_reportaxis.ReportCylindricity;
			return m_cylindricity;
		}
		public EvaluationStruct getAlign() 
		{
			m_align.m_isReported=m_reportaxis.ReportALIGN;
			return m_align;
		}
		public EvaluationStruct getDistanceBetween() 
		{
			m_distance.m_isReported=m_reportaxis.ReportDISTBETWEEN;
			return m_distance;
		}
		public EvaluationStruct getForm() 
		{
			m_form.m_isReported=m_reportaxis.ReportFORM;
			return m_form;
		}
        public EvaluationStruct getAngleToX()
        {
            m_angletox.m_isReported = m_reportaxis.ReportAngleToX;
            return m_angletox;
        }
        public EvaluationStruct getAngleToY()
        {
            m_angletoy.m_isReported = m_reportaxis.ReportAngleToY;
            return m_angletoy;
        }
        public EvaluationStruct getAngleToZ()
        {
            m_angletoz.m_isReported = m_reportaxis.ReportAngleToZ;
            return m_angletoz;
        }
		public EvaluationStruct getPosition() 
		{
			m_position.m_isReported=m_reportaxis.ReportPOSITION;
			return m_position;
		}

        public EvaluationStruct getRunoutCenterline() 
        {
            m_runoutCenterline.m_isReported = m_reportaxis.ReportRunoutCenterline;
            return m_runoutCenterline;
        }     

		public EvaluationStruct getUpdateWOLine()
		{
			m_updateWO.m_isReported=m_reportaxis.ReportUpdateWO;
			return m_updateWO;
		}
		public EvaluationStruct getWriteVariable()
		{
			m_writeVariable.m_isReported=m_reportaxis.ReportWriteVariable;
			return m_writeVariable;
		}
		public EvaluationStruct getReadVariable()
		{
			m_readVariable.m_isReported=m_reportaxis.ReportReadVariable;
			return m_readVariable;
		}
        public string RunoutInfoListString { set; get; }

		public ReportAxisListClass ReportAxis
		{
			get
			{
				// Creates an empty list on first read if the field is null, for example after the
				// one-argument constructor was given null, so this getter never returns null.
				if (m_reportaxis==null) 
					m_reportaxis=new ReportAxisListClass();
				return m_reportaxis;
			}
			set
			{
				// Copies through value.CopyTo with the field passed by ref instead of storing
				// value; a null value throws NullReferenceException.
				value.CopyTo(ref m_reportaxis);
			}
		}
		public bool CheckAxesForDisplay
		{
			get
			{
				// True when at least one of the listed report flags is set; with no list it
				// returns false rather than throwing.
				if (m_reportaxis==null) return false;
				if (m_reportaxis.ReportALIGN || 
					m_reportaxis.ReportANGLE ||	
					m_reportaxis.ReportD ||	
					m_reportaxis.ReportDISTBETWEEN ||
					m_reportaxis.ReportFORM || 
					m_reportaxis.ReportSTARTANGLE || 
					m_reportaxis.ReportWIDTH ||	
					m_reportaxis.ReportX ||
					m_reportaxis.ReportY || 
					m_reportaxis.ReportZ ||	
					m_reportaxis.ReportAngleToX ||
					m_reportaxis.ReportAngleToY ||
					m_reportaxis.ReportAngleToZ ||
					m_reportaxis.ReportPOSITION || 
					m_reportaxis.ReportPARALLELISM ||			
					m_reportaxis.ReportPERPENDICULARITY ||
					m_reportaxis.ReportCONCENTRICITY ||
					m_reportaxis.ReportWriteVariable ||
					m_reportaxis.ReportReadVariable)
					
				{ return true; }
				return false;
			}
			
		}

		/// <summary>
		/// The ISO lookup for the diameter is off by default and needs a class and a grade as well
		/// as this switch; see getISOTolerance.
		/// </summary>
		public bool useISOLimitsandFits = false;
		public ISO_TOL_CLASS isoClass = ISO_TOL_CLASS.ISO_TOL_CLASS_NONE;
		public ISO_TOL_GRADE isoGrade = ISO_TOL_GRADE.ISO_TOL_GRADE_NONE;

        public ReportParameters(ReportAxisListClass rptAxis)
		{
			// Stores the caller's list itself, so changes made through either reference are seen
			// by both; a null argument leaves the field null.
			m_reportaxis = rptAxis;
		}
        public ReportParameters() { }

		/// <summary>
		/// Copies the global angle tolerances onto the angle-like records: arc angle, start angle,
		/// I, J, K and the angles to X, Y and Z; nominals and all other records keep their values.
		/// </summary>
		public void ResetAngleToleranceDefaults()
        {
            double minusTol = NCLiteCore.Core.GlobalManager.MinusTolAngle;
            double plusTol = NCLiteCore.Core.GlobalManager.PlusTolAngle;
            m_angle.m_minusTol = minusTol;
            m_angle.m_plusTol = plusTol;
            m_startangle.m_minusTol = minusTol;
            m_startangle.m_plusTol = plusTol;
            m_i.m_minusTol = minusTol;
            m_i.m_plusTol = plusTol;
            m_j.m_minusTol = minusTol;
            m_j.m_plusTol = plusTol;
            m_k.m_minusTol = minusTol;
            m_k.m_plusTol = plusTol;
            m_angletox.m_minusTol = minusTol;
            m_angletox.m_plusTol = plusTol;
            m_angletoy.m_minusTol = minusTol;
            m_angletoy.m_plusTol = plusTol;
            m_angletoz.m_minusTol = minusTol;
            m_angletoz.m_plusTol = plusTol;
        }

        public void copyStruct(EvaluationStruct esSrc, EvaluationStruct esTarget)
        {
			EvaluationStructUtility.copyStruct(esSrc, esTarget);
        }

		/// <summary>
		/// Copies rp's state into this instance rather than returning a new one. Reading through
		/// rp's getters first refreshes rp's m_isReported flags from rp's axis list, and I, J and K
		/// arrive as not reported.
		/// </summary>
		public void Clone(ReportParameters rp)
		{
            copyStruct(rp.getX(), m_x);
			copyStruct(rp.getY(), m_y);
			copyStruct(rp.getZ(), m_z);
			copyStruct(rp.getD(), m_d);
            copyStruct(rp.getI(), m_i);
            copyStruct(rp.getJ(), m_j);
            copyStruct(rp.getK(), m_k);
            copyStruct(rp.getWidth(), m_width);
			copyStruct(rp.getStartAngle(), m_startangle);
			copyStruct(rp.getAngle(), m_angle);
			copyStruct(rp.getAlign(), m_align);
			copyStruct(rp.getDistanceBetween(), m_distance);
			copyStruct(rp.getForm(), m_form);
			copyStruct(rp.getAngleToX(), m_angletox);
			copyStruct(rp.getAngleToY(), m_angletoy);
			copyStruct(rp.getAngleToZ(), m_angletoz);
			copyStruct(rp.getPosition(), m_position);
			copyStruct(rp.getParallelism(), m_parallelism);
			copyStruct(rp.getPerpendicularity(), m_perpendicularity);
			copyStruct(rp.getConcentricity(), m_concentricity);
			copyStruct(rp.getCylindricity(), m_cylindricity);
			copyStruct(rp.getWriteVariable(), m_writeVariable);
			copyStruct(rp.getReadVariable(), m_readVariable);
			copyStruct(rp.getRunoutCenterline(), m_runoutCenterline);
            copyStruct(rp.getUpdateWOLine(), m_updateWO);
            // Strings are immutable, so sharing them by plain assignment is enough here.
            RunoutInfoListString = rp.RunoutInfoListString;

            useISOLimitsandFits = rp.useISOLimitsandFits;
            isoClass = rp.isoClass;
            isoGrade = rp.isoGrade;
			
            // The axis list is copied after the records, so this object's getters later reapply
            // the same flags that were just copied; if rp's list is null, rp.ReportAxis first
            // creates one on rp.
            rp.ReportAxis.CopyTo(ref m_reportaxis);
            coordinates = rp.coordinates;
            FormErrorName= rp.FormErrorName;
		}


		/// <summary>
		/// Outputs zero for both limits unless the lookup applies: ISO enabled, nominal diameter
		/// above zero, and class and grade both set. For example, with ISO on but a nominal of 0,
		/// es and ei stay 0 and the tables are not consulted.
		/// </summary>
		private void getISOTolerance(bool isHole, out double es, out double ei)
		{
			double nominal = m_d.m_nominal;

			es = ei = 0;

			if (useISOLimitsandFits && nominal > 0 && isoClass != ISO_TOL_CLASS.ISO_TOL_CLASS_NONE && isoGrade != ISO_TOL_GRADE.ISO_TOL_GRADE_NONE )
			{
				ISOTolerance.get_iso_tolerance_from_tables(isoClass, isoGrade, nominal, isHole, out es, out ei);
			}
		}

		/// <summary>
		/// Writes the upper limit es into D's plus tolerance and the lower limit ei into its minus
		/// tolerance. When the lookup does not apply, both come back as 0, so calling this with ISO
		/// off or a zero nominal clears D's existing tolerances.
		/// </summary>
		public void applyISOTolerance(bool isHole)
		{
			GlobalManager global = NCLiteCore.Core.GlobalManager;
			double es, ei;

			getISOTolerance(isHole, out es, out ei);
			
			m_d.m_plusTol = es;
			m_d.m_minusTol = ei;
		}

	}

    public class EvaluationStructUtility
    {
        /// <summary>
        /// Copies the eleven listed fields from source to target, including the target's type and
        /// report flag; members not listed here are not copied, and the target keeps its identity.
        /// </summary>
        public static void copyStruct(EvaluationStruct esSrc, EvaluationStruct esTarget)
        {
            esTarget.m_nominal = esSrc.m_nominal;
            esTarget.m_minusTol = esSrc.m_minusTol;
            esTarget.m_plusTol = esSrc.m_plusTol;
            esTarget.m_usedforcmd = esSrc.m_usedforcmd;
            esTarget.m_measured = esSrc.m_measured;
            esTarget.m_isReported = esSrc.m_isReported;
            esTarget.m_deviation = esSrc.m_deviation;
            esTarget.m_type = esSrc.m_type;
            esTarget.m_outoftol = esSrc.m_outoftol;
            esTarget.m_warningLimitLower = esSrc.m_warningLimitLower;
            esTarget.m_warningLimitUpper = esSrc.m_warningLimitUpper;

            // DistanceType is carried over only when both records are DistanceEvaluationStruct; if
            // either is a plain record, the step is skipped without error.
            if (esSrc is DistanceEvaluationStruct && esTarget is DistanceEvaluationStruct)
            {
                (esTarget as DistanceEvaluationStruct).DistanceType = (esSrc as DistanceEvaluationStruct).DistanceType;
            }
        }
    }
}
