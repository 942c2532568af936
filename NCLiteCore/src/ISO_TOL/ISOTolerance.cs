/*
 * Looks up a standard tolerance width in millimetres from a fixed two-level table. The first key
 * is a basic size step index and the second is an ISO tolerance grade. The single static method
 * returns 0 at once for a negative step or the NONE grade. Otherwise an outer switch on the step
 * picks a row, and an inner switch on the grade picks the value within that row. Adjacent steps
 * often share one row through stacked case labels, so the 41 step indices 0 to 40 map onto 21
 * distinct rows. Nothing is cached or shared between calls, and any pair the table does not cover
 * yields 0 rather than an exception.
 */
namespace NCLiteCore.ISO_TOL
{
    public static partial class ISOTolerance
    {
        /// <summary>
        /// Get standard tolerance value(unit: mm)
        /// </summary>
        /// <param name="basic_size_step">basic size step level(0~40)</param>
        /// <param name="iso_grade">tolerance grade(0~20)</param>
        static public double get_standard_tolerance(int basic_size_step, ISO_TOL_GRADE iso_grade)
        {
            // Only a negative step and the NONE grade are turned away here. A step above 40, or a
            // grade other than IT1 to IT18, is not rejected; it passes through both switches
            // without matching and also comes back as 0. A caller that must tell "no entry" from a
            // real width can test for 0, because every entry in the table is positive; the
            // smallest is 0.0008 for step 0 at IT1.
            if ((basic_size_step < 0) || (iso_grade == ISO_TOL_GRADE.ISO_TOL_GRADE_NONE))
                return 0;

            // Zero is the fallback result and survives whenever no case assigns. Two examples:
            // step 41 with IT7 matches no outer case, and step 5 with a grade outside IT1 to IT18
            // matches no inner case.
            double tol_std_val = 0;

            // The outer switch has no default label, so the top case label, 40, is the largest
            // step that can produce a width. Down any one grade column the values never decrease
            // as the step rises. For example, IT18 runs 1.4, 1.8, 2.2, 2.7 and so on up to 28 and
            // 33 from step 0 to step 40. A new or edited row should keep that ordering against its
            // neighbours.
            switch (basic_size_step)
            {
                // Step 0 has its own row, which holds the smallest widths in the table: IT1 gives
                // 0.0008 and IT18 gives 1.4. Tracing get_standard_tolerance(0, IT7): 0.0100 is
                // assigned, the inner break leaves the grade switch, the outer break leaves the
                // step switch, and 0.01 is returned.
                case 0:
                    // The inner switch is keyed by grade. Its cases run from IT1 through IT18 with
                    // no default, so any other grade that gets past the guard leaves the result at
                    // 0. Every inner case ends in break because C# does not allow falling into the
                    // next case, and that break exits only this inner switch, not the outer one.
                    switch (iso_grade)
                    {
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1:		tol_std_val = 0.0008;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0012;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0020;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0030;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0040;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.0060;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.0100;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.0140;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.0250;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.0400;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 0.0600;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 0.1000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 0.1400;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 0.2500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 0.4000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 0.6000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 1.0000;	break;
                        // Within this row each grade is larger than the one before it, and that
                        // strictly rising order holds in every row of the table. Another rule also
                        // holds in every row: each grade from IT12 to IT18 is exactly ten times
                        // the grade five places below it. Here, for example, IT18 is 1.4 = 10 ×
                        // 0.14 (IT13), and IT17 is 1.0 = 10 × 0.1 (IT12). Either rule failing
                        // after an edit points to a mistyped entry.
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 1.4000;	break;	
                    }
                    // This break ends the step-0 block once the inner switch has run. Without it
                    // the outer switch would fall into case 1, which C# rejects at compile time.
                    break;

                // Step 1 has a row of its own, even though its first four grades equal those of
                // step 2. Check with IT12 = 10 × IT7: 0.12 = 10 × 0.012.
                case 1:
                    switch (iso_grade)
                    {
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1:		tol_std_val = 0.0010;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0015;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0025;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0040;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0050;	break;
                        // From IT5 onward step 1 and step 2 differ (0.005 against 0.006 here, then
                        // 0.008 against 0.009 at IT6). That difference is why steps 1 and 2 cannot
                        // be stacked onto one shared inner switch.
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.0080;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.0120;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.0180;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.0300;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.0480;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 0.0750;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 0.1200;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 0.1800;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 0.3000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 0.4800;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 0.7500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 1.2000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 1.8000;	break;	
                    }
                    break;

                // Step 2 is the last single-step row; from here the rows group two or three steps
                // each. Sample lookup: get_standard_tolerance(2, IT9) returns 0.036, and 10 ×
                // 0.036 = 0.36 matches IT14 in the same row.
                case 2:
                    switch (iso_grade)
                    {
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1:		tol_std_val = 0.0010;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0015;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0025;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0040;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0060;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.0090;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.0150;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.0220;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.0360;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.0580;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 0.0900;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 0.1500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 0.2200;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 0.3600;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 0.5800;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 0.9000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 1.5000;	break;
                        // This is the largest width in the step-2 row. IT18 equals 100 × IT8 (2.2
                        // = 100 × 0.022), which is the tenfold rule applied twice through IT13
                        // (0.22).
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 2.2000;	break;	

	                }
                    break;

                // Steps 3 and 4 are stacked labels on one shared row, so changing any value below
                // changes the result for both steps. For example, get_standard_tolerance(3, IT7)
                // and get_standard_tolerance(4, IT7) both return 0.018.
                case 3:
                case 4:
                    switch (iso_grade)
                    {
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1:		tol_std_val = 0.0012;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0020;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0030;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0050;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0080;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.0110;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.0180;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.0270;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.0430;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.0700;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 0.1100;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 0.1800;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 0.2700;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 0.4300;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 0.7000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 1.1000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 1.8000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 2.7000;	break;	
                    }
                    break;

                // Steps 5 and 6 share this row. Compared with the step 3/4 row, every grade is
                // wider; at IT11, for example, the width goes from 0.11 to 0.13.
                case 5:
                case 6:
                    switch (iso_grade)
                    {
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1:		tol_std_val = 0.0015;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0025;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0040;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0060;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0090;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.0130;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.0210;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.0330;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.0520;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.0840;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 0.1300;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 0.2100;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 0.3300;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 0.5200;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 0.8400;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 1.3000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 2.1000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 3.3000;	break;	
                    }
                    break;

                // Steps 7 and 8 share this row. Its IT1 to IT3 entries (0.0015, 0.0025, 0.004)
                // repeat those of the step 5/6 row, and the rows first differ at IT4 (0.007
                // against 0.006). For that reason the two groups stay separate. At IT10 this row
                // gives exactly 0.1.
                case 7:
                case 8:
                    switch (iso_grade)
                    {
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1:		tol_std_val = 0.0015;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0025;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0040;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0070;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0110;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.0160;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.0250;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.0390;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.0620;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.1000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 0.1600;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 0.2500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 0.3900;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 0.6200;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 1.0000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 1.6000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 2.5000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 3.9000;	break;	
                    }
                    break;

                // Steps 9 and 10 share this row. Ratio check: IT15 is 1.2 = 10 × 0.12 (IT10), and
                // IT16 is 1.9 = 10 × 0.19 (IT11).
                case 9:
                case 10:
                    switch (iso_grade)
                    {
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1:		tol_std_val = 0.0020;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0030;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0050;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0080;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0130;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.0190;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.0300;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.0460;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.0740;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.1200;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 0.1900;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 0.3000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 0.4600;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 0.7400;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 1.2000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 1.9000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 3.0000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 4.6000;	break;	
                    }
                    break;

                // Steps 11 and 12 share this row. A lookup such as get_standard_tolerance(12, IT6)
                // lands here and returns 0.022, the same result as step 11.
                case 11:
                case 12:
                    switch (iso_grade)
                    {
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1:		tol_std_val = 0.0025;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0040;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0060;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0100;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0150;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.0220;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.0350;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.0540;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.0870;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.1400;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 0.2200;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 0.3500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 0.5400;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 0.8700;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 1.4000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 2.2000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 3.5000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 5.4000;	break;	
                    }
                    break;

                // Steps 13, 14 and 15 are the first group of three stacked labels, and all three
                // return identical widths. For example, IT9 gives 0.1 for each of them, and IT14
                // gives 1.0 = 10 × 0.1.
                case 13:
                case 14:
                case 15:
                    switch (iso_grade)
                    {
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1:		tol_std_val = 0.0035;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0050;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0080;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0120;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0180;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.0250;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.0400;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.0630;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.1000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.1600;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 0.2500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 0.4000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 0.6300;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 1.0000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 1.6000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 2.5000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 4.0000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 6.3000;	break;	
                    }
                    break;

                // Steps 16, 17 and 18 form the second three-step group. Sample values are IT8 =
                // 0.072 and IT13 = 0.72, a tenfold step as in every row.
                case 16:
                case 17:
                case 18:
                    switch (iso_grade)
                    {
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1:		tol_std_val = 0.0045;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0070;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0100;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0140;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0200;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.0290;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.0460;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.0720;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.1150;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.1850;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 0.2900;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 0.4600;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 0.7200;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 1.1500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 1.8500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 2.9000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 4.6000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 7.2000;	break;	
                    }
                    break;

                // From here to the end each row is shared by exactly two steps, running 19/20,
                // 21/22 and so on to 39/40. A call with step 19 or step 20 and grade IT7 returns
                // 0.052.
                case 19:
                case 20:
                    switch (iso_grade)
                    {
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1:		tol_std_val = 0.0060;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0080;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0120;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0160;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0230;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.0320;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.0520;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.0810;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.1300;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.2100;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 0.3200;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 0.5200;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 0.8100;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 1.3000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 2.1000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 3.2000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 5.2000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 8.1000;	break;	
                    }
                    break;

                // Steps 21 and 22 share this row. Against the 19/20 row, IT1 rises from 0.006 to
                // 0.007 and IT18 from 8.1 to 8.9, which keeps every column non-decreasing.
                case 21:
                case 22:
                    switch (iso_grade)
                    {
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1:		tol_std_val = 0.0070;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0090;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0130;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0180;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0250;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.0360;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.0570;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.0890;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.1400;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.2300;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 0.3600;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 0.5700;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 0.8900;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 1.4000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 2.3000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 3.6000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 5.7000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 8.9000;	break;	
                    }
                    break;

                // Steps 23 and 24 share this row. Ratio check: IT14 is 1.55 = 10 × 0.155 (IT9).
                case 23:
                case 24:
                    switch (iso_grade)
                    {
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1:		tol_std_val = 0.0080;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0100;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0150;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0200;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0270;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.0400;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.0630;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.0970;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.1550;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.2500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 0.4000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 0.6300;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 0.9700;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 1.5500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 2.5000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 4.0000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 6.3000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 9.7000;	break;	
                    }
                    break;

                // Steps 25 and 26 share this row, which is the first row whose IT18 width reaches
                // two digits before the decimal point.
                case 25:
                case 26:
                    switch (iso_grade)
                    {
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1:		tol_std_val = 0.0090;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0110;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0160;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0220;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0320;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.0440;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.0700;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.1100;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.1750;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.2800;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 0.4400;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 0.7000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 1.1000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 1.7500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 2.8000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 4.4000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 7.0000;	break;
                        // At 11.0 mm this entry is 100 × 0.11 (IT8) and 10 × 1.1 (IT13), matching
                        // the ratio rule. Widths of this size are still returned as a plain double
                        // with no scaling.
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 11.0000;	break;	
                    }
                    break;

                // Steps 27 and 28 share this row. Sample lookup: get_standard_tolerance(28, IT10)
                // returns 0.32, and 10 × 0.32 = 3.2 at IT15.
                case 27:
                case 28:
                    switch (iso_grade)
                    {
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1:		tol_std_val = 0.0100;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0130;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0180;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0250;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0360;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.0500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.0800;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.1250;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.2000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.3200;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 0.5000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 0.8000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 1.2500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 2.0000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 3.2000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 5.0000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 8.0000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 12.5000;	break;	
                    }
                    break;

                // Steps 29 and 30 share this row. Its IT18 width of 14.0 is 100 × 0.14 (IT8).
                case 29:
                case 30:
                    switch (iso_grade)
                    {
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1:		tol_std_val = 0.0110;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0150;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0210;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0280;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0400;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.0560;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.0900;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.1400;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.2300;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.3600;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 0.5600;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 0.9000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 1.4000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 2.3000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 3.6000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 5.6000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 9.0000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 14.0000;	break;	
                    }
                    break;

                // Steps 31 and 32 share this row. Ratio check: IT17 is 10.5 = 10 × 1.05 (IT12).
                case 31:
                case 32:
                    switch (iso_grade)
                    {
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1:		tol_std_val = 0.0130;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0180;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0240;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0330;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0470;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.0660;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.1050;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.1650;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.2600;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.4200;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 0.6600;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 1.0500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 1.6500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 2.6000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 4.2000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 6.6000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 10.5000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 16.5000;	break;	
	                }
                    break;

                // Steps 33 and 34 share this row. Sample lookup: IT11 returns 0.78, which is one
                // tenth of the 7.8 stored at IT16.
                case 33:
                case 34:
                    switch (iso_grade)
                    {
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1:		tol_std_val = 0.0150;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0210;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0290;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0390;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0550;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.0780;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.1250;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.1950;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.3100;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.5000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 0.7800;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 1.2500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 1.9500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 3.1000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 5.0000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 7.8000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 12.5000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 19.5000;	break;
	                }
                    break;

                // Steps 35 and 36 share this row. IT15 here gives exactly 6.0, and IT10 gives 0.6.
                case 35:
                case 36:
                    switch (iso_grade)
                    {
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1:		tol_std_val = 0.0180;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0250;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0350;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0460;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0650;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.0920;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.1500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.2300;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.3700;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.6000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 0.9200;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 1.5000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 2.3000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 3.7000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 6.0000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 9.2000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 15.0000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 23.0000;	break;
	                }
                    break;

                // Steps 37 and 38 share this row, the second-to-last one.
                case 37:
                case 38:
                    switch (iso_grade)
                    {						
                        // This case spreads its assignment and break over three lines instead of
                        // one, but it works exactly like the single-line cases: IT1 at step 37 or
                        // 38 returns 0.022.
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1: 
                            tol_std_val = 0.0220;
                            break;
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0300;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0410;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0550;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0780;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.1100;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.1750;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.2800;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.4400;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.7000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 1.1000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 1.7500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 2.8000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 4.4000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 7.0000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 11.0000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 17.5000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 28.0000;	break;
	                }
                    break;

                // Steps 39 and 40 hold the widest widths, from 0.026 at IT1 to 33.0 at IT18. Any
                // step of 41 or more matches no label and returns 0, not this row's values.
                case 39:
                case 40:
                    switch (iso_grade)
                    {
						case ISO_TOL_GRADE.ISO_TOL_GRADE_IT1:		tol_std_val = 0.0260;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT2:		tol_std_val = 0.0360;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT3:		tol_std_val = 0.0500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:		tol_std_val = 0.0680;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:		tol_std_val = 0.0960;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:		tol_std_val = 0.1350;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:		tol_std_val = 0.2100;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:		tol_std_val = 0.3300;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT9:		tol_std_val = 0.5400;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT10:		tol_std_val = 0.8600;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT11:		tol_std_val = 1.3500;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT12:		tol_std_val = 2.1000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT13:		tol_std_val = 3.3000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT14:		tol_std_val = 5.4000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT15:		tol_std_val = 8.6000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT16:		tol_std_val = 13.5000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT17:		tol_std_val = 21.0000;	break;
                        case ISO_TOL_GRADE.ISO_TOL_GRADE_IT18:		tol_std_val = 33.0000;	break;
	                }
                    break;
            }

            // The result is whichever single value one inner case assigned, or the initial 0. The
            // table values are written as decimal literals stored in a double, and most, such as
            // 0.0008, have no exact binary form. A caller comparing the result against a literal
            // should therefore allow a small margin rather than test for exact equality.
            return tol_std_val;
        }
    }
}
