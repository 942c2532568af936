/*
 * Looks up the fundamental deviation of a shaft tolerance zone in a hard-coded table. The lookup
 * is indexed first by basic_size_step, rows 0 to 40, and then by iso_class; iso_grade matters only
 * for classes JS, J and K. Every tabulated figure is an integer-valued literal divided by 1000.0,
 * so a figure of -270 comes back as -0.27. JS is not tabulated: it is half of
 * get_standard_tolerance for the same step and grade, so that method must accept the same row
 * numbering. Any combination the table does not list, including steps above 40, returns 0.0, which
 * is also what class H yields.
 */
namespace NCLiteCore.ISO_TOL
{
    public static partial class ISOTolerance
    {

        //*****************************************************************
        // get fundamental deviation (outer dim: shaft) via ISO 286-1
        //*****************************************************************
        public static double get_fundamental_dev_shaft(int basic_size_step, ISO_TOL_CLASS iso_class, ISO_TOL_GRADE iso_grade)
        {
            // Rejects a negative step and either NONE sentinel before any lookup. The grade check
            // matters even for classes that ignore the grade: classes A to H never read iso_grade,
            // so without it step 2, class A and grade NONE would return -0.28 instead of 0.0.
            // There is no upper bound check here; a step above 40 is left to fall through the
            // outer switch.
            if (basic_size_step < 0 || iso_grade == ISO_TOL_GRADE.ISO_TOL_GRADE_NONE
                || iso_class == ISO_TOL_CLASS.ISO_TOL_CLASS_NONE)
            {
                // 0.0 is also the genuine result for class H in every row and for K at many
                // grades, so a caller cannot tell a rejected input from a real zero deviation by
                // the returned value alone.
                return 0.0;
            }
            // Starts at 0.0 and keeps that value whenever the matched row has no case for
            // iso_class, or an inner grade switch has no case for iso_grade. Neither level has a
            // default that signals a miss, so every unlisted combination returns zero without any
            // error.
            double ret_val = 0.0;
            // Dispatches on the size row. Rows 0 to 24 run from A to ZC with gaps that vary by
            // row, rows 25 to 40 list only D, E, F, G, H, JS, K, M, N, P, R, S, T and U, and any
            // step above 40 matches no case, so control goes straight to the final return with
            // 0.0.
            switch (basic_size_step)
            {
                // Row 0 is the only row where J has an IT8 entry and where K returns 0.0 for every
                // grade. CD, EF and FG are listed here, as they are only in rows 0 to 2. T, V and
                // Y have no case in this row, so requests for them return 0.0.
                case 0:
                    // Within a row, the class switch picks a single literal. Classes A to G are
                    // negative, H is zero, JS is computed, and M to ZC are positive and rise
                    // toward ZC. In this row M gives 0.002 and ZC gives 0.06.
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            // Trace: -270.0 / 1000.0 evaluates to -0.27. Every tabulated entry
                            // uses the same form, an integer-valued numerator over 1000.0, so
                            // changing a table value means changing only the numerator.
                            ret_val = -270.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -140.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -60.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_CD:
                            ret_val = -34.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -20.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -14.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_EF:
                            ret_val = -10.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -6.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_FG:
                            ret_val = -4.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -2.0 / 1000.0;
                            break;
                        // H is 0.0 in every row from 0 to 40, independent of step and grade, so it
                        // is the one class whose result never varies.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            // JS halves the standard tolerance for this step and grade. If
                            // get_standard_tolerance returned 0.006, this case would yield 0.003.
                            // The result is positive, unlike A to G, and it depends on iso_grade
                            // even though the value is not tabulated. Every row from 0 to 40 has
                            // this same JS line, so a change to get_standard_tolerance affects JS
                            // in all rows at once.
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            // J depends on the grade. IT5 and IT6 share one value through stacked
                            // labels, IT7 and IT8 each have their own value, and any other grade
                            // matches no case and leaves ret_val at 0.0. For example, J with IT4
                            // in this row returns 0.0.
                            switch (iso_grade)
                            {
                                // The two stacked labels run the same body, so IT5 and IT6 both
                                // return -0.002 in row 0; the blank line inside the body has no
                                // effect.
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -2.0 / 1000.0;

                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -4.0 / 1000.0;
                                    break;
                                // IT8 has a J entry only in this row. In rows 1 to 24 the J switch
                                // stops at IT7, so J with IT8 returns 0.0 there; rows 25 to 40
                                // have no J case at all.
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                    ret_val = -6.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            // K in row 0 has two branches that both assign 0, so every grade, IT4
                            // to IT7 included, returns 0.0. In rows 1 to 24 the IT4 to IT7 branch
                            // gives a small positive value instead, while the default stays 0.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 0;
                                    break;
                                // The default catches every grade other than IT4 to IT7. It
                                // assigns the integer literal 0, which converts to 0.0 for the
                                // double ret_val.
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        // From M upward the values are positive and increase with the class
                        // letter: M, N, P, R and S give 0.002, 0.004, 0.006, 0.010 and 0.014 in
                        // this row.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 2.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 4.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 6.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            ret_val = 10.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 14.0 / 1000.0;
                            break;
                        // U is listed but T and V are not, so in row 0 a U request returns 0.018
                        // while T or V falls through the class switch and returns 0.0.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 18.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 20.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 26.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 32.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 40.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            // ZC at 60.0 / 1000.0 = 0.06 is the largest value in row 0, three
                            // times the X value of 0.02.
                            ret_val = 60.0 / 1000.0;
                            break;
                    }
                    // Each row ends with break, so control leaves the outer switch and reaches the
                    // single return with whatever ret_val holds after the inner lookups.
                    break;
                // Row 1 keeps A and B from row 0 (-0.27 and -0.14), but every other tabulated
                // class changes. For example, C moves from -0.06 to -0.07 and ZC from 0.06 to
                // 0.08. CD, EF and FG are still listed, and T, V and Y still have no case.
                case 1:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            // A and B repeat the row 0 values, so for these two classes the step
                            // change between rows 0 and 1 has no effect on the result.
                            ret_val = -270.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -140.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -70.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_CD:
                            ret_val = -46.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -30.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -20.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_EF:
                            ret_val = -14.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -10.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_FG:
                            ret_val = -6.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -4.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            // Same JS rule as every row: half of get_standard_tolerance(1,
                            // iso_grade). The row index is passed through unchanged, so both
                            // methods must agree on what row 1 means.
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            // From this row on, J lists only IT5, IT6 and IT7. IT8 and every other
                            // grade return 0.0. Here IT5 and IT6 give -0.002 and IT7 gives -0.004,
                            // the same as row 0 for those three grades.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -2.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -4.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            // Unlike row 0, K now separates grades: IT4 to IT7 give 0.001, while
                            // any other grade reaches the default and returns 0.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    // Trace: 1.0 / 1000.0 = 0.001, the smallest nonzero magnitude
                                    // anywhere in the table.
                                    ret_val = 1.0 / 1000.0;
                                    break;
                                default:

                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            // M at 0.004 is double its row 0 value; N, P and R follow at 0.008,
                            // 0.012 and 0.015.
                            ret_val = 4.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 8.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 12.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            ret_val = 15.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 19.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 23.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 28.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 35.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 42.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 50.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            // ZC at 0.08 closes row 1; class ZC rises in every following row up to
                            // row 24, after which it has no entry.
                            ret_val = 80.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 2 is the last row with CD, EF and FG; from row 3 on, those three classes
                // return 0.0. Trace for class F: -13.0 / 1000.0 = -0.013. T, V and Y are still
                // absent.
                case 2:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            ret_val = -280.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -150.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            // C steps to -0.08 here, continuing the row 0 to row 2 sequence -0.06,
                            // -0.07, -0.08.
                            ret_val = -80.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_CD:
                            ret_val = -56.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -40.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -25.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_EF:
                            ret_val = -18.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -13.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_FG:
                            ret_val = -8.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -5.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            // J here differs from row 1 only at IT7, which moves from -0.004 to
                            // -0.005; IT5 and IT6 stay at -0.002.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -2.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -5.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            // K for IT4 to IT7 stays at 0.001, the same as in row 1; any other
                            // grade gives 0.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 1.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;

                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 6.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 10.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 15.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            ret_val = 19.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 23.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 28.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 34.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 42.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 52.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 67.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            // ZC reaches 0.097, the largest value in row 2; ZB is 0.067 and ZA
                            // 0.052.
                            ret_val = 97.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 3 has no CD, EF or FG case, so those classes return 0.0 here and in every
                // later row. Rows 3 and 4 have identical values for A to G, J, K and M to U, and
                // differ only from X upward, where row 4 also adds V. T and Y are still absent in
                // this row.
                case 3:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            ret_val = -290.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -150.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -95.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -50.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -32.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -16.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -6.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            // J in row 3 gives -0.003 for IT5 and IT6 and -0.006 for IT7; row 4
                            // repeats exactly these values.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -3.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -6.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            // K for IT4 to IT7 remains 0.001, as in rows 1 and 2; the default
                            // still returns 0 for other grades.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 1.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 7.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 12.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 18.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            ret_val = 23.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 28.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 33.0 / 1000.0;
                            break;
                        // X gives 0.040 here; in row 4 the same class gives 0.045. In class order,
                        // X is the first class at which the two rows differ.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 40.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 50.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 64.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 90.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            // ZC is 0.13 in this row against 0.15 in row 4.
                            ret_val = 130.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 4 repeats row 3 from A to U and is the first row to list V, at 0.039. T and
                // Y are still absent, so they return 0.0. From X onward its values are larger than
                // row 3's; for example, Z is 0.06 against 0.05.
                case 4:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            ret_val = -290.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -150.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -95.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -50.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -32.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -16.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -6.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -3.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -6.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            // Row 4 is the last row where K for IT4 to IT7 is 0.001; row 5 raises
                            // it to 0.002.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 1.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 7.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 12.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 18.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            ret_val = 23.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 28.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 33.0 / 1000.0;
                            break;
                        // V has a case from this row through row 24; in rows 0 to 3 a V request
                        // returns 0.0.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 39.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            // Trace: 45.0 / 1000.0 = 0.045, which is 0.005 above the row 3 value
                            // for the same class.
                            ret_val = 45.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 60.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 77.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 108.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            ret_val = 150.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 5 adds Y, at 0.063, but still has no T case, so T returns 0.0 here and 0.041
                // in row 6. Rows 5 and 6 share A to G, J, K and M to S; U and every class above it
                // differ between them.
                case 5:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            ret_val = -300.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -160.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -110.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -65.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -40.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -20.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -7.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            // J gives -0.004 for IT5 and IT6 and -0.008 for IT7, identical in row
                            // 6.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -4.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -8.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            // K for IT4 to IT7 rises to 0.002 and keeps that value through row 10.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 2.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 8.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 15.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 22.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            ret_val = 28.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 35.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 41.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 47.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 54.0 / 1000.0;
                            break;
                        // Y appears for the first time here, so rows 0 to 4 return 0.0 for Y.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                            ret_val = 63.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 73.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 98.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 136.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            // ZC at 0.188 is the largest value in row 5; row 6 raises it to 0.218.
                            ret_val = 188.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 6 is the first row with a T case. From here to row 24, every row lists the
                // full run M, N, P, R, S, T, U, V, X, Y, Z, ZA, ZB and ZC. Trace for T: 41.0 /
                // 1000.0 = 0.041.
                case 6:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            ret_val = -300.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -160.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -110.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -65.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -40.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -20.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -7.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            // J repeats row 5's -0.004 and -0.008; any grade outside IT5 to IT7
                            // still returns 0.0.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -4.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -8.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            // K for IT4 to IT7 is 0.002, unchanged from row 5.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 2.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 8.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 15.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 22.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            ret_val = 28.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 35.0 / 1000.0;
                            break;
                        // T sits between S at 0.035 and U at 0.048, so adding it keeps the
                        // positive classes ascending.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 41.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 48.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 55.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 64.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                            ret_val = 75.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 88.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 118.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 160.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            // ZC at 0.218 closes row 6; row 7 raises it to 0.274.
                            ret_val = 218.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 7 changes every tabulated class from row 6. Rows 7 and 8 share D to G, J, K
                // and M to S. A, B and C differ between them (-0.31, -0.17, -0.12 here against
                // -0.32, -0.18, -0.13 in row 8), as do T and every class above it.
                case 7:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            // A here is -0.31; A grows in magnitude in every row from 2 to 24,
                            // reaching -1.65 in row 24, and has no case after that.
                            ret_val = -310.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -170.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -120.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -80.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -50.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -25.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -9.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            // J gives -0.005 for IT5 and IT6 and -0.01 for IT7, the same in row 8.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -5.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -10.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 2.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 9.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 17.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 26.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            ret_val = 34.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 43.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            // T gives 0.048 here against 0.054 in row 8. In class order, T is the
                            // first positive class at which rows 7 and 8 differ.
                            ret_val = 48.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 60.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 68.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 80.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                            ret_val = 94.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 112.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 148.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 200.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            // ZC at 274.0 / 1000.0 = 0.274 is the largest value in row 7.
                            ret_val = 274.0 / 1000.0;
                            break;

                    }
                    break;
                // Row 8 repeats row 7 from D to S. A, B and C and every class from T to ZC are
                // larger in magnitude; for example, ZC is 0.325 against 0.274.
                case 8:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            // A at -0.32 is 0.01 more negative than row 7, and B and C follow the
                            // same 0.01 step.
                            ret_val = -320.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -180.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -130.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -80.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -50.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -25.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -9.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            // J repeats row 7: -0.005 for IT5 and IT6, -0.01 for IT7.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -5.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -10.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 2.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 9.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 17.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 26.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            ret_val = 34.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 43.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            // T at 0.054, against 0.048 in row 7.
                            ret_val = 54.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 70.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 81.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 97.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                            ret_val = 114.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 136.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 180.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 242.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            // ZC at 0.325 ends row 8.
                            ret_val = 325.0 / 1000.0;
                            break;
                    }
                    break;
                // Rows 9 and 10 share D to G (-0.1, -0.06, -0.03, -0.01), J (-0.007 and -0.012), K
                // (0.002) and M, N and P (0.011, 0.02 and 0.032). A, B and C and R upward differ;
                // for example, R is 0.041 here and 0.043 in row 10.
                case 9:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            // A is -0.34 here and -0.36 in row 10.
                            ret_val = -340.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -190.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -140.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -100.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -60.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -30.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -10.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            // J gives -0.007 for IT5 and IT6 and -0.012 for IT7.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -7.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -12.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 2.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 11.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 20.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 32.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.041 is the first positive class that differs between rows 9
                            // and 10.
                            ret_val = 41.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 53.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 66.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 87.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 102.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 122.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                            ret_val = 144.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 172.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 226.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 300.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            // ZC at 0.405 is the largest value in row 9.
                            ret_val = 405.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 10 repeats row 9 for D to G, J, K, M, N and P. A is -0.36, and R upward is
                // larger, reaching ZC at 0.48.
                case 10:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            ret_val = -360.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -200.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -150.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -100.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -60.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -30.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -10.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -7.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -12.0 / 1000.0;
                                    break;
                            }
                            break;
                        // Row 10 is the last row where K for IT4 to IT7 gives 0.002; rows 11 to 15
                        // use 0.003.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 2.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 11.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 20.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 32.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.043, against 0.041 in row 9.
                            ret_val = 43.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 59.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 75.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 102.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 120.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 146.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                            ret_val = 174.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 210.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 274.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 360.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            // ZC at 0.48 ends row 10.
                            ret_val = 480.0 / 1000.0;
                            break;
                    }
                    break;
                // Rows 11 and 12 share D to G (-0.12, -0.072, -0.036, -0.012), J (-0.009 and
                // -0.015), K (0.003) and M, N and P (0.013, 0.023 and 0.037). A, B and C and R
                // upward differ: A is -0.38 here and -0.41 in row 12.
                case 11:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            ret_val = -380.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -220.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -170.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -120.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -72.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -36.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -12.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            // J gives -0.009 for IT5 and IT6 and -0.015 for IT7; other grades
                            // return 0.0.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -9.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -15.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            // K for IT4 to IT7 rises to 0.003 and keeps that value through row 15.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 3.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 13.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 23.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 37.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.051 here, against 0.054 in row 12.
                            ret_val = 51.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 71.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 91.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 124.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 146.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 178.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                            ret_val = 214.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 258.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 335.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 445.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            ret_val = 585.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 12 repeats row 11 for D to G, J, K, M, N and P. A, B and C are -0.41, -0.24
                // and -0.18, and R to ZC are larger, with ZC at 0.69.
                case 12:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            // A steps 0.03 more negative than row 11, from -0.38 to -0.41.
                            ret_val = -410.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -240.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -180.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -120.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -72.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -36.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -12.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -9.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -15.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 3.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 13.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 23.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 37.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.054; every class from R to ZC is larger here than in row 11.
                            ret_val = 54.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 79.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 104.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 144.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 172.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 210.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                            ret_val = 254.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 310.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 400.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 525.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            // ZC at 0.69 is the largest value in row 12.
                            ret_val = 690.0 / 1000.0;
                            break;
                    }
                    break;
                // Rows 13, 14 and 15 share D to G (-0.145, -0.085, -0.043, -0.014), J (-0.011 and
                // -0.018), K (0.003) and M, N and P (0.015, 0.027 and 0.043). A, B and C and R
                // upward grow in each of the three rows.
                case 13:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            // A is -0.46 here, -0.52 in row 14 and -0.58 in row 15.
                            ret_val = -460.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -260.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -200.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -145.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -85.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -43.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -14.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            // J gives -0.011 for IT5 and IT6 and -0.018 for IT7 in all three rows.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -11.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -18.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            // K still returns 0.003 for IT4 to IT7 and 0 for any other grade.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 3.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;

                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 15.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 27.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 43.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            ret_val = 63.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 92.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 122.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 170.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 202.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 248.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                            ret_val = 300.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 365.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 470.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 620.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            ret_val = 800.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 14 repeats row 13 for D to G, J, K, M, N and P. A, B and C are -0.52, -0.28
                // and -0.21, and R to ZC are larger, with ZC at 0.9.
                case 14:
                    switch (iso_class)
                    {

                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            // Trace: -520.0 / 1000.0 = -0.52.
                            ret_val = -520.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -280.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -210.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -145.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -85.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -43.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -14.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -11.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -18.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 3.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 15.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 27.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 43.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.065 lies between the row 13 value of 0.063 and the row 15
                            // value of 0.068.
                            ret_val = 65.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 100.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 134.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 190.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 228.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 280.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                            ret_val = 340.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 415.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 535.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 700.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            // ZC at 0.9 closes row 14.
                            ret_val = 900.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 15 is the last row of the group sharing D to P with rows 13 and 14. A, B and
                // C are -0.58, -0.31 and -0.23, and R to ZC are larger again.
                case 15:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            // A at -0.58 continues the steps of -0.06 from row 13 through row 14.
                            ret_val = -580.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -310.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -230.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -145.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -85.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -43.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -14.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -11.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -18.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 3.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 15.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 27.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 43.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.068, the largest R among rows 13 to 15.
                            ret_val = 68.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 108.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 146.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 210.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 252.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 310.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                            ret_val = 380.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 465.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 600.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 780.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            // 1000.0 / 1000.0 gives exactly 1.0, the first tabulated value with
                            // magnitude 1 in the table.
                            ret_val = 1000.0 / 1000.0;
                            break;
                    }
                    break;
                // Rows 16, 17 and 18 share D to G (-0.17, -0.1, -0.05, -0.015), J (-0.013 and
                // -0.021), K (0.004) and M, N and P (0.017, 0.031 and 0.05). A, B and C and R
                // upward grow in each of the three rows.
                case 16:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            ret_val = -660.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -340.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -240.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            // D is -0.17 in all three rows of this group, up from -0.145 in rows
                            // 13 to 15.
                            ret_val = -170.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -100.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -50.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -15.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            // J gives -0.013 for IT5 and IT6 and -0.021 for IT7.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -13.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -21.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            // K for IT4 to IT7 rises to 0.004 and keeps that value through row 22.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 4.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 17.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 31.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 50.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            ret_val = 77.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 122.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 166.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 236.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 284.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 350.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                            ret_val = 425.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 520.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 670.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 880.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            // ZC at 1.15 is the largest value in row 16.
                            ret_val = 1150.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 17 repeats row 16 for D to G, J, K, M, N and P. A, B and C are -0.74, -0.38
                // and -0.26, and R to ZC are larger, with ZC at 1.25.
                case 17:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            // A at -0.74 is 0.08 more negative than in row 16.
                            ret_val = -740.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -380.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -260.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -170.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -100.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -50.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -15.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -13.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -21.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 4.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 17.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 31.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 50.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.08 here, against 0.077 in row 16 and 0.084 in row 18.
                            ret_val = 80.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 130.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 180.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 258.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 310.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 385.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                            ret_val = 470.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 575.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 740.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 960.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            // ZC at 1.25 closes row 17.
                            ret_val = 1250.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 18 completes the group with rows 16 and 17, with identical D to P values. A,
                // B and C are -0.82, -0.42 and -0.28, and R to ZC are larger, with ZC at 1.35.
                case 18:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            // A at -0.82, again 0.08 more negative than the previous row.
                            ret_val = -820.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -420.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -280.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -170.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -100.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -50.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -15.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -13.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -21.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 4.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 17.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 31.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 50.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.084, the largest R in rows 16 to 18.
                            ret_val = 84.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 140.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 196.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 284.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 340.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 425.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                            ret_val = 520.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 640.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 820.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 1050.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            // ZC at 1.35 ends row 18.
                            ret_val = 1350.0 / 1000.0;
                            break;
                    }
                    break;
                // Rows 19 and 20 share D to G (-0.19, -0.11, -0.056, -0.017), J (-0.016 and
                // -0.026), K (0.004) and M, N and P (0.02, 0.034 and 0.056). A, B and C and R
                // upward differ between them.
                case 19:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            ret_val = -920.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -480.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -300.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            // D is -0.19 in rows 19 and 20.
                            ret_val = -190.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -110.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -56.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -17.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            // J gives -0.016 for IT5 and IT6 and -0.026 for IT7.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -16.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -26.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 4.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 20.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 34.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 56.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.094 here, against 0.098 in row 20.
                            ret_val = 94.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 158.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 218.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 315.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 385.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 475.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                            ret_val = 580.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 710.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 920.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 1200.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            ret_val = 1550.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 20 repeats row 19 for D to G, J, K, M, N and P. A, B and C are -1.05, -0.54
                // and -0.33, and R to ZC are larger.
                case 20:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            // Trace: -1050.0 / 1000.0 = -1.05, the first A value with magnitude
                            // above 1.
                            ret_val = -1050.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -540.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -330.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -190.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -110.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -56.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -17.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -16.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -26.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 4.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 20.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 34.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 56.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.098, against 0.094 in row 19.
                            ret_val = 98.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 170.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 240.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 350.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 425.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 525.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                            ret_val = 650.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 790.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            // ZA here is exactly 1.0.
                            ret_val = 1000.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 1300.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            ret_val = 1700.0 / 1000.0;
                            break;
                    }
                    break;
                // Rows 21 and 22 share D to G (-0.21, -0.125, -0.062, -0.018), J (-0.018 and
                // -0.028), K (0.004) and M, N and P (0.021, 0.037 and 0.062). A, B and C and R
                // upward differ between them.
                case 21:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            ret_val = -1200.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -600.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -360.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            // D at -0.21 for both rows of this pair.
                            ret_val = -210.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -125.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -62.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -18.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            // J gives -0.018 for IT5 and IT6 and -0.028 for IT7.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -18.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -28.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 4.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 21.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 37.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 62.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            ret_val = 108.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 190.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 268.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 390.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 475.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 590.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                            ret_val = 730.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            // Z at 0.9 here; row 22 raises it to exactly 1.0.
                            ret_val = 900.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 1150.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 1500.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            // ZC at 1.9 is the largest value in row 21.
                            ret_val = 1900.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 22 repeats row 21 for D to G, J, K, M, N and P. A, B and C are -1.35, -0.68
                // and -0.4, and R to ZC are larger, with ZC at 2.1.
                case 22:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            // A at -1.35 is 0.15 more negative than in row 21.
                            ret_val = -1350.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -680.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -400.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -210.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -125.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -62.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -18.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -18.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -28.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 4.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 21.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 37.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 62.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            ret_val = 114.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 208.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 294.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 435.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 530.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 660.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                            ret_val = 820.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            // Z here is exactly 1.0.
                            ret_val = 1000.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 1300.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 1650.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            // ZC at 2.1 ends row 22.
                            ret_val = 2100.0 / 1000.0;
                            break;
                    }
                    break;
                // Rows 23 and 24 share D to G (-0.23, -0.135, -0.068, -0.02), J (-0.02 and
                // -0.032), K (0.005) and M, N and P (0.023, 0.04 and 0.068). A, B and C and R
                // upward differ between them.
                case 23:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            ret_val = -1500.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -760.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -440.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            // D at -0.23 for both rows of this pair.
                            ret_val = -230.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -135.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -68.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -20.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -20.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -32.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            // K for IT4 to IT7 reaches 0.005, its largest value, in rows 23 and 24
                            // only.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    // Trace: 5.0 / 1000.0 = 0.005.
                                    ret_val = 5.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 23.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 40.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 68.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            ret_val = 126.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 232.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 330.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 490.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 595.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 740.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                            ret_val = 920.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 1100.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 1450.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 1850.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            // ZC at 2.4 here, against 2.6 in row 24.
                            ret_val = 2400.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 24 is the last row with A, B, C, J and V to ZC cases; from row 25 those
                // classes return 0.0. It repeats row 23 for D to G, J, K, M, N and P.
                case 24:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                            // A at -1.65 is the most negative value in the table.
                            ret_val = -1650.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                            ret_val = -840.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                            ret_val = -480.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -230.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -135.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -68.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -20.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                    ret_val = -20.0 / 1000.0;
                                    break;
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = -32.0 / 1000.0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 5.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;

                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 23.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 40.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 68.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            ret_val = 132.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 252.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 360.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 540.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                            ret_val = 660.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                            ret_val = 820.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                            // Y here is exactly 1.0.
                            ret_val = 1000.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                            ret_val = 1250.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                            ret_val = 1600.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                            ret_val = 2100.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                            // ZC at 2.6 is the largest ZC in the table, since later rows have no
                            // ZC case.
                            ret_val = 2600.0 / 1000.0;
                            break;
                    }
                    break;
                // Rows 25 to 40 list only D, E, F, G, H, JS, K, M, N, P, R, S, T and U. A, B, C,
                // J, V, X, Y, Z, ZA, ZB and ZC return 0.0 in these rows. Rows pair up from here
                // (25 and 26, 27 and 28, and so on to 39 and 40), sharing D to G and M, N and P
                // within each pair.
                case 25:
                    // For this row, D to G are -0.26, -0.145, -0.076 and -0.022, and M, N and P
                    // are 0.026, 0.044 and 0.078, the same as row 26.
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -260.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -145.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -76.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -22.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;

                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            // K in rows 25 to 40 assigns zero in both branches, so every grade
                            // returns 0.0, as in row 0.
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    // 0.0 / 1000.0 evaluates to 0.0.
                                    ret_val = 0.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 26.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 44.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 78.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R, S, T and U are 0.15, 0.28, 0.4 and 0.6 here; these four classes
                            // are where rows 25 and 26 differ.
                            ret_val = 150.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 280.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 400.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            // U is the last class listed in rows 25 to 40; any class after it
                            // returns 0.0.
                            ret_val = 600.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 26 repeats row 25 for D to G, K, M, N and P. R, S, T and U are larger:
                // 0.155, 0.31, 0.45 and 0.66.
                case 26:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -260.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -145.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -76.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -22.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 0.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;

                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 26.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 44.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 78.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // Trace: 155.0 / 1000.0 = 0.155, 0.005 above row 25.
                            ret_val = 155.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 310.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 450.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            // U at 0.66, against 0.6 in row 25.
                            ret_val = 660.0 / 1000.0;
                            break;
                    }
                    break;
                // Rows 27 and 28 share D to G (-0.29, -0.16, -0.08, -0.024) and M, N and P (0.03,
                // 0.05 and 0.088). R, S, T and U differ: 0.175, 0.34, 0.5 and 0.74 here.
                case 27:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            // D at -0.29 for both rows of this pair.
                            ret_val = -290.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -160.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -80.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -24.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 0.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 30.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 50.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 88.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.175, against 0.185 in row 28.
                            ret_val = 175.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 340.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 500.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 740.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 28 repeats row 27 except R, S, T and U, which are 0.185, 0.38, 0.56 and
                // 0.84.
                case 28:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -290.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -160.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -80.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -24.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 0.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 30.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 50.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 88.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.185; the remaining classes of the pair are unchanged.
                            ret_val = 185.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 380.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 560.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 840.0 / 1000.0;
                            break;
                    }
                    break;
                // Rows 29 and 30 share D to G (-0.32, -0.17, -0.086, -0.026) and M, N and P
                // (0.034, 0.056 and 0.1). R, S, T and U are 0.21, 0.43, 0.62 and 0.94 here.
                case 29:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            // D at -0.32 for both rows of this pair.
                            ret_val = -320.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -170.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -86.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -26.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 0.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 34.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 56.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 100.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.21, against 0.22 in row 30.
                            ret_val = 210.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 430.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 620.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 940.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 30 repeats row 29 except R, S, T and U, which are 0.22, 0.47, 0.68 and 1.05.
                case 30:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -320.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -170.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -86.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -26.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 0.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 34.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 56.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 100.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.22.
                            ret_val = 220.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 470.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 680.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            // U at 1.05 is the first U value above 1.
                            ret_val = 1050.0 / 1000.0;
                            break;
                    }
                    break;
                // Rows 31 and 32 share D to G (-0.35, -0.195, -0.098, -0.028) and M, N and P
                // (0.04, 0.066 and 0.12). R, S, T and U are 0.25, 0.52, 0.78 and 1.15 here.
                case 31:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            // D at -0.35 for both rows of this pair.
                            ret_val = -350.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -195.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -98.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -28.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 0.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 40.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 66.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 120.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.25, against 0.26 in row 32.
                            ret_val = 250.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 520.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 780.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 1150.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 32 repeats row 31 except R, S, T and U, which are 0.26, 0.58, 0.84 and 1.3.
                case 32:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -350.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -195.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -98.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -28.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 0.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 40.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 66.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 120.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.26.
                            ret_val = 260.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 580.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 840.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 1300.0 / 1000.0;
                            break;
                    }
                    break;
                // Rows 33 and 34 share D to G (-0.39, -0.22, -0.11, -0.03) and M, N and P (0.048,
                // 0.078 and 0.14). R, S, T and U are 0.3, 0.64, 0.96 and 1.45 here.
                case 33:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            // D at -0.39 for both rows of this pair.
                            ret_val = -390.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -220.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -110.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -30.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 0.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 48.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 78.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 140.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.3, against 0.33 in row 34.
                            ret_val = 300.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 640.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 960.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 1450.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 34 repeats row 33 except R, S, T and U, which are 0.33, 0.72, 1.05 and 1.6.
                case 34:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -390.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -220.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -110.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -30.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 0.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 48.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 78.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 140.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.33.
                            ret_val = 330.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 720.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 1050.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 1600.0 / 1000.0;
                            break;
                    }
                    break;
                // Rows 35 and 36 share D to G (-0.43, -0.24, -0.12, -0.032) and M, N and P (0.058,
                // 0.092 and 0.17). R, S, T and U are 0.37, 0.82, 1.2 and 1.85 here.
                case 35:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            // D at -0.43 for both rows of this pair.
                            ret_val = -430.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -240.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -120.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -32.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 0.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 58.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 92.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 170.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.37, against 0.4 in row 36.
                            ret_val = 370.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 820.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 1200.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 1850.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 36 repeats row 35 except R, S, T and U, which are 0.4, 0.92, 1.35 and 2.0.
                case 36:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -430.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -240.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -120.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -32.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 0.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 58.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 92.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 170.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.4.
                            ret_val = 400.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 920.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 1350.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            // U here is exactly 2.0.
                            ret_val = 2000.0 / 1000.0;
                            break;
                    }
                    break;
                // Rows 37 and 38 share D to G (-0.48, -0.26, -0.13, -0.034) and M, N and P (0.068,
                // 0.11 and 0.195). R, S, T and U are 0.44, 1.0, 1.5 and 2.3 here.
                case 37:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            // D at -0.48 for both rows of this pair.
                            ret_val = -480.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -260.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -130.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -34.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 0.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 68.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 110.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 195.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            ret_val = 440.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            // S here is exactly 1.0, against 1.1 in row 38.
                            ret_val = 1000.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 1500.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 2300.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 38 repeats row 37 except R, S, T and U, which are 0.46, 1.1, 1.65 and 2.5.
                case 38:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -480.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -260.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -130.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -34.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 0.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 68.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 110.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 195.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            ret_val = 460.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            // S at 1.1.
                            ret_val = 1100.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 1650.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 2500.0 / 1000.0;
                            break;
                    }
                    break;
                // Rows 39 and 40 share D to G (-0.52, -0.29, -0.145, -0.038) and M, N and P
                // (0.076, 0.135 and 0.24). R, S, T and U are 0.55, 1.25, 1.9 and 2.9 here.
                case 39:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            // D at -0.52 is the most negative D in the table.
                            ret_val = -520.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -290.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -145.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -38.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 0.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 76.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 135.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 240.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            // R at 0.55, against 0.58 in row 40.
                            ret_val = 550.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 1250.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 1900.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            ret_val = 2900.0 / 1000.0;
                            break;
                    }
                    break;
                // Row 40 is the last row; any larger step reaches no case and returns 0.0. It
                // repeats row 39 except R, S, T and U, which are 0.58, 1.4, 2.1 and 3.2.
                case 40:
                    switch (iso_class)
                    {
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            ret_val = -520.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            ret_val = -290.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            ret_val = -145.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            ret_val = -38.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            ret_val = 0.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            ret_val = get_standard_tolerance(basic_size_step, iso_grade) / 2.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            switch (iso_grade)
                            {
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT4:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT5:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                    ret_val = 0.0 / 1000.0;
                                    break;
                                default:
                                    ret_val = 0;
                                    break;
                            }
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            ret_val = 76.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            ret_val = 135.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            ret_val = 240.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            ret_val = 580.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            ret_val = 1400.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            ret_val = 2100.0 / 1000.0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            // U at 3.2 is the largest value in the whole table.
                            ret_val = 3200.0 / 1000.0;
                            break;
                    }
                    // After this break control reaches the return; no row matches a step above 40,
                    // so such calls arrive here with ret_val still 0.0.
                    break;
            }
            // Single exit. ret_val is returned without rounding, and since each quotient such as
            // 97.0 / 1000.0 is the double nearest to 0.097, results compare equal to the
            // corresponding decimal literals in C#.
            return ret_val;
        }
    }
}
