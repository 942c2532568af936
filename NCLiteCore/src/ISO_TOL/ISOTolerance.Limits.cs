/*
 * Looks up ISO tolerance data for a diameter and grade and turns it into upper and lower deviation
 * limits. get_basic_size_step maps a diameter to a size-range index. That index keys
 * get_delta_for_fund_dev's delta table, and inside get_iso_tolerance_from_tables it also keys the
 * standard tolerance and fundamental deviation lookups. get_iso_tolerance_from_tables picks which
 * limit the fundamental deviation fixes. It derives the other limit by adding or subtracting the
 * standard tolerance width, or splits the width evenly for JS. All members are static, and the
 * methods keep no state between calls.
 */
namespace NCLiteCore.ISO_TOL
{
	public static partial class ISOTolerance
	{
		// Number of Tolerance Classes
		public static int NUM_ISO_TOL_CLASSES = 28;
		// Number of Standard Grades
		public static int NUM_ISO_TOL_GRADES = 18;

		/// <summary>
		/// Returns the delta for a size step and grade from a fixed table; only grades IT3 through
		/// IT8 have entries, and any other grade leaves the result at 0. Example: step 9 (diameter
		/// over 50 up to 65) with IT7 gives 0.011.
		/// </summary>
		public static double get_delta_for_fund_dev(int basic_size_step, ISO_TOL_GRADE iso_grade)
		{
			// A negative step is the "no range found" result of get_basic_size_step, and
			// GRADE_NONE has no table column, so both give 0 before any lookup.
			if ((basic_size_step < 0) || (iso_grade == ISO_TOL_GRADE.ISO_TOL_GRADE_NONE))
				return 0;

			// Starts at 0 so that steps with no case (25 and above) and grades outside IT3–IT8
			// fall through every switch and return 0.
			double delta_value = 0;
			switch (basic_size_step)
			{
				// The smallest size step has a delta of 0 for every listed grade.
				case 0:
					switch (iso_grade)
					{
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3: delta_value = 0;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4: delta_value = 0;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5: delta_value = 0;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6: delta_value = 0;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7: delta_value = 0;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8: delta_value = 0;
							break;
					}
					break;
				case 1:
				switch (iso_grade)
					{
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3: delta_value = 0.001;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4: delta_value = 0.0015;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5: delta_value = 0.001;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6: delta_value = 0.003;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7: delta_value = 0.004;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8: delta_value = 0.006;
							break;
					}
					break;
				case 2:
				switch (iso_grade)
					{
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3: delta_value = 0.001;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4: delta_value = 0.0015;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5: delta_value = 0.002;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6: delta_value = 0.003;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7: delta_value = 0.006;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8: delta_value = 0.007;
							break;
					}
					break;
				// Adjacent steps share a case when their row is identical; here steps 3 and 4
				// (diameters over 10 up to 18) use the same values.
				case 3:
				case 4:
				switch (iso_grade)
					{
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3: delta_value = 0.001;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4: delta_value = 0.002;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5: delta_value = 0.003;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6: delta_value = 0.003;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7: delta_value = 0.007;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8: delta_value = 0.009;
							break;
					}
					break;
				case 5:
				case 6:
				switch (iso_grade)
					{
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3: delta_value = 0.0015;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4: delta_value = 0.002;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5: delta_value = 0.003;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6: delta_value = 0.004;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7: delta_value = 0.008;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8: delta_value = 0.012;
							break;
					}
					break;
				case 7:
				case 8:
				switch (iso_grade)
					{
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3: delta_value = 0.0015;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4: delta_value = 0.003;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5: delta_value = 0.004;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6: delta_value = 0.005;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7: delta_value = 0.009;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8: delta_value = 0.014;
							break;
					}
					break;
				case 9:
				case 10:
				switch (iso_grade)
					{
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3: delta_value = 0.002;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4: delta_value = 0.003;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5: delta_value = 0.005;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6: delta_value = 0.006;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7: delta_value = 0.011;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8: delta_value = 0.016;
							break;
					}
					break;
				case 11:
				case 12:
				switch (iso_grade)
					{
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3: delta_value = 0.002;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4: delta_value = 0.004;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5: delta_value = 0.005;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6: delta_value = 0.007;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7: delta_value = 0.013;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8: delta_value = 0.019;
							break;
					}
					break;
				// Three steps share this row, covering diameters over 120 up to 180.
				case 13:
				case 14:
				case 15:
				switch (iso_grade)
					{
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3: delta_value = 0.003;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4: delta_value = 0.004;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5: delta_value = 0.006;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6: delta_value = 0.007;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7: delta_value = 0.015;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8: delta_value = 0.023;
							break;
					}
					break;
				case 16:
				case 17:
				case 18:
				switch (iso_grade)
					{
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3: delta_value = 0.003;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4: delta_value = 0.004;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5: delta_value = 0.006;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6: delta_value = 0.009;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7: delta_value = 0.017;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8: delta_value = 0.026;
							break;
					}
					break;
				case 19:
				case 20:
				switch (iso_grade)
					{
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3: delta_value = 0.004;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4: delta_value = 0.004;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5: delta_value = 0.007;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6: delta_value = 0.009;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7: delta_value = 0.020;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8: delta_value = 0.029;
							break;
					}
					break;
				case 21:
				case 22:
				switch (iso_grade)
					{
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3: delta_value = 0.004;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4: delta_value = 0.005;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5: delta_value = 0.007;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6: delta_value = 0.011;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7: delta_value = 0.021;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8: delta_value = 0.032;
							break;
					}
					break;
				// Steps 23 and 24 (over 400 up to 500) form the last row here; larger steps from
				// get_basic_size_step reach no case and keep 0.
				case 23:
				case 24:
				switch (iso_grade)
					{
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3: delta_value = 0.005;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4: delta_value = 0.005;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5: delta_value = 0.007;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6: delta_value = 0.013;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7: delta_value = 0.023;
							break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8: delta_value = 0.034;
							break;
					}
					break;
			}
			return delta_value;
		}
		/// <summary>
		/// Maps a diameter to a zero-based size-range index by testing upper bounds in ascending
		/// order; each bound is inclusive, so 3 gives step 0 and 3.0001 gives step 1. Example: 25
		/// fails every test up to 24 and passes &lt;= 30, giving step 6.
		/// </summary>
		public static int get_basic_size_step(double user_diameter)
		{
			// -1 is returned for anything outside the ranges: zero, negative, above 3150, or NaN,
			// since every comparison with NaN is false.
			int basic_size_step = -1;

			if  (user_diameter > 0)
			{
				// Order matters: each branch checks only the upper bound and relies on earlier
				// branches having taken all smaller diameters.
				if (user_diameter <= 3) 				    basic_size_step = 0;
				else if (user_diameter <= 6)				basic_size_step = 1;
				else if (user_diameter <= 10)				basic_size_step = 2;
				else if (user_diameter <= 14)				basic_size_step = 3;
				else if (user_diameter <= 18)				basic_size_step = 4;
				else if (user_diameter <= 24)				basic_size_step = 5;
				else if (user_diameter <= 30)				basic_size_step = 6;
				else if (user_diameter <= 40)				basic_size_step = 7;
				else if (user_diameter <= 50)				basic_size_step = 8;
				else if (user_diameter <= 65)				basic_size_step = 9;
				else if (user_diameter <= 80)				basic_size_step = 10;
				else if (user_diameter <= 100)				basic_size_step = 11;
				else if (user_diameter <= 120)				basic_size_step = 12;
				else if (user_diameter <= 140)				basic_size_step = 13;
				else if (user_diameter <= 160)				basic_size_step = 14;
				else if (user_diameter <= 180)				basic_size_step = 15;
				else if (user_diameter <= 200)				basic_size_step = 16;
				else if (user_diameter <= 225)				basic_size_step = 17;
				else if (user_diameter <= 250)				basic_size_step = 18;
				else if (user_diameter <= 280)				basic_size_step = 19;
				else if (user_diameter <= 315)				basic_size_step = 20;
				else if (user_diameter <= 355)				basic_size_step = 21;
				else if (user_diameter <= 400)				basic_size_step = 22;
				else if (user_diameter <= 450)				basic_size_step = 23;
				else if (user_diameter <= 500)				basic_size_step = 24;
				else if (user_diameter <= 560)				basic_size_step = 25;
				else if (user_diameter <= 630)				basic_size_step = 26;
				else if (user_diameter <= 710)				basic_size_step = 27;
				else if (user_diameter <= 800)				basic_size_step = 28;
				else if (user_diameter <= 900)				basic_size_step = 29;
				else if (user_diameter <= 1000)				basic_size_step = 30;
				else if (user_diameter <= 1120)				basic_size_step = 31;
				else if (user_diameter <= 1250)				basic_size_step = 32;
				else if (user_diameter <= 1400)				basic_size_step = 33;
				else if (user_diameter <= 1600)				basic_size_step = 34;
				else if (user_diameter <= 1800)				basic_size_step = 35;
				else if (user_diameter <= 2000)				basic_size_step = 36;
				else if (user_diameter <= 2240)				basic_size_step = 37;
				else if (user_diameter <= 2500)				basic_size_step = 38;
				else if (user_diameter <= 2800)				basic_size_step = 39;
				else if (user_diameter <= 3150)				basic_size_step = 40;
			}
			return basic_size_step;
		}
		/// <summary>
		/// Based on already inner-defined tolerances, the function generates tolerance parameters for the tolerance limits
		/// </summary>
		public static void get_iso_tolerance_from_tables(ISO_TOL_CLASS iso_class, ISO_TOL_GRADE iso_grade, double user_diameter, bool shaft_or_hole, out double es, out double ei)
		{
			// Both limits default to 0, so a diameter with no size step returns es = ei = 0, the
			// same as a zero-width zone at zero offset.
			es = ei = 0;
			// The same step index keys both the standard tolerance and the fundamental deviation
			// lookups.
			int step_value = get_basic_size_step(user_diameter);
			if (step_value < 0)
				return;

			double std_tol_value = 0;

			// True selects hole (internal) limits and false selects shaft (external) limits; the
			// two branches mirror each other in which limit the fundamental deviation fixes.
			if (shaft_or_hole) // Hole - Internal
			{
				// The standard tolerance is the zone width, es minus ei, for this step and grade.
				std_tol_value = get_standard_tolerance(step_value, iso_grade);
				// JS is tested first, so its position in the enum does not matter; the zone is
				// centred on zero. Example: a width of 0.021 gives es = 0.0105 and ei = -0.0105.
				if (iso_class == ISO_TOL_CLASS.ISO_TOL_CLASS_JS)
				{
					es = std_tol_value/2;
					ei = (-1) * es;
				}
				else if ((int)iso_class <= 11)
				{
					// For holes, classes with enum value up to 11 fix the lower limit, and the
					// upper limit is that value plus the width. Example: deviation 0.007 and width
					// 0.021 give ei = 0.007 and es = 0.028.
					ei = get_fundamental_dev_hole(step_value, iso_class, iso_grade);
					es = ei + std_tol_value;
				}
				else
				{
					// Higher hole classes fix the upper limit instead and subtract the width to
					// get the lower one.
					es = get_fundamental_dev_hole(step_value, iso_class, iso_grade);
					ei = es - std_tol_value;
				}
			}
			else // Shaft - External
			{
				std_tol_value = get_standard_tolerance(step_value, iso_grade);
				if (iso_class == ISO_TOL_CLASS.ISO_TOL_CLASS_JS)
				{
					es = std_tol_value/2;
					ei = (-1) * es;
				}
				else if ((int)iso_class <= 11)
				{
					// For shafts the roles swap, and classes up to 11 fix the upper limit with the
					// width subtracted. Example: deviation -0.007 and width 0.013 give es = -0.007
					// and ei = -0.020.
					es = get_fundamental_dev_shaft(step_value, iso_class, iso_grade);
					ei = es - std_tol_value;
				}
				else
				{
					// Higher shaft classes fix the lower limit and add the width.
					ei = get_fundamental_dev_shaft(step_value, iso_class, iso_grade);
					es = ei + std_tol_value;
				}
			}
		}
	}
}
