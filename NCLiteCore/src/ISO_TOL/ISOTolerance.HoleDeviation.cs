/*
 * Looks up the fundamental deviation of a hole tolerance band in a hard-coded two-level table: an
 * outer switch on the basic size step index, which covers 0 to 40, and an inner switch on the
 * tolerance class. Most entries are plain constants. JS is instead half of what
 * get_standard_tolerance returns, J picks a constant by exact grade, and several classes from K
 * onward add a delta from get_delta_for_fund_dev for the finer grades. That delta is fetched once,
 * after the input guard and before the table is entered. Any input the table does not cover,
 * whether a rejected argument, a step above 40 or a class missing from a row, yields 0.
 */
using System.Linq;

namespace NCLiteCore.ISO_TOL
{
    /// <summary>
    /// ISO公差库：用于配合轴孔的加工
    /// </summary>
    public static partial class ISOTolerance
    {
        /// <summary>
        /// 计算公差的基本结构
        /// </summary>
        /// <param name="basic_size_step">基本尺寸段（按照孔查找表）</param>
        /// <param name="iso_class">公差带等级(从A-ZC)</param>
        /// <param name="iso_grade">公差等级(从4-18)</param>
        /// <returns>基本孔的偏差</returns>
        public static double get_fundamental_dev_hole(int basic_size_step, ISO_TOL_CLASS iso_class, ISO_TOL_GRADE iso_grade)
        {
            // Rejects a negative step, a NONE grade or a NONE class before anything else runs, so
            // get_delta_for_fund_dev and get_standard_tolerance never see those values. The early
            // 0 is the same value H returns, so the result alone cannot tell a caller that an
            // input was rejected rather than looked up. Steps above 40 are not caught here; they
            // pass the guard, call get_delta_for_fund_dev, and then reach the outer default, which
            // also gives 0.
            if (basic_size_step < 0 || iso_grade == ISO_TOL_GRADE.ISO_TOL_GRADE_NONE
                       || iso_class == ISO_TOL_CLASS.ISO_TOL_CLASS_NONE)
                return (0);

            // fund_devia starts at 0.0 and keeps that value on every path that assigns nothing.
            // Those paths are a class with no case in the chosen row, J with a grade other than
            // IT6, IT7 or IT8, K above IT8 at step 1 and later, and any step past 40. The 0.0
            // given to delta is overwritten straight away by the lookup that follows.
            double fund_devia = 0.0, delta = 0.0;
            //获取公差delta并赋值给变量delta
            delta = get_delta_for_fund_dev(basic_size_step, iso_grade);

            // delta is already known here for every class, including A to H, which never read it;
            // only the K, M, N and P-onward branches that add it depend on its value. Each outer
            // case is one row of the table and holds its own inner switch on iso_class. Every
            // outer case must end with break, because C# does not allow one case section to run on
            // into the next label.
            switch (basic_size_step)
            {
                // Step 0 is the first row. It is one of only three rows, 0 to 2, that carry the
                // intermediate classes CD, EF and FG. It has no T, V or Y cases, so those classes
                // return 0 at this step. Unlike every later row up to 24, K, M and N here never
                // add delta.
                case 0:
                    // Each case below assigns fund_devia once and breaks out of this inner switch.
                    // Control then reaches the outer break at the end of the step, so exactly one
                    // table value is chosen per call.
                    switch (iso_class)
                    {
                        // A holds the largest positive value in this row, 0.27, and the values
                        // fall through B, C and the rest down to 0 at H. Worked call: step 0,
                        // class A, grade IT7 passes the guard, fetches delta, enters case 0 and
                        // returns 0.27 with delta unused.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 0.27;
                                break;
                        // B is 0.14 here and stays 0.14 at step 1. A and B change more slowly than
                        // C to G from one row to the next.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.14;
                                break;
                        // C is 0.06 here and grows to 0.07 at step 1 and 0.08 at step 2.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.06;
                                break;
                        // CD sits between C (0.06) and D (0.02) at 0.034. Only rows 0 to 2 have a
                        // CD case, so asking for CD at step 3 or higher falls to that row's
                        // default and returns 0.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_CD:
                                fund_devia = 0.034;
                                break;
                        // D is 0.02 at step 0. D is one of the few classes listed in every row
                        // from 0 to 40, together with E, F, G, H, JS, K, M, N, P, R, S and U.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.02;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.014;
                                break;
                        // EF, like CD and FG, exists only in rows 0 to 2. Here it is 0.01, between
                        // E at 0.014 and F at 0.006.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_EF:
                                fund_devia = 0.01;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.006;
                                break;
                        // FG is 0.004 here, halfway between F at 0.006 and G at 0.002. It too
                        // returns 0 for any step above 2.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_FG:
                                fund_devia = 0.004;
                                break;
                        // G is the smallest positive entry in the row, 0.002. It is also the last
                        // entry before the zero value of H.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.002;
                                break;
                        // H is the zero line of the table: it is 0 in every row from 0 to 40. That
                        // is the same value returned for a rejected input or an unlisted class, so
                        // a caller that needs to tell these apart would have to check its
                        // arguments itself.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        // JS uses no fixed number. It calls get_standard_tolerance with the same
                        // step and grade and halves what comes back, so its result depends on the
                        // grade even though the other A to H entries do not. If that call returned
                        // 0.010, the result here would be 0.005. delta is not used.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J is the only class chosen by an exact grade match rather than by a <=
                        // comparison. At step 0, IT6, IT7 and IT8 give 0.002, 0.004 and 0.006.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    // Each J value grows with the grade: at this step IT7 is twice
                                    // IT6 and IT8 is three times IT6.
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.002;
                                        break;
									case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.004;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.006;
                                        break;
                                    // Grades other than IT6 to IT8, such as IT4, IT5 or IT9
                                    // upward, match nothing in this nested switch and keep the
                                    // initial 0.0. This break leaves only the nested switch; the
                                    // break after its closing brace leaves the class switch.
                                    default:
                                        break;
                                }
                                break;
                        // At step 0, K assigns 0.0 on both sides of the grade test, so it returns
                        // 0 for every valid grade and never adds delta. From step 1 to 24, K
                        // instead adds delta for grades up to IT8 and has no else branch.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                // The test compares enum values by their underlying integers, so
                                // it holds for IT8 and for every grade member whose value is below
                                // IT8's. The same <= pattern recurs in every K, M and N case in
                                // the table.
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = 0.0;
                                }
                                else // level higher than 8
                                {
                                    fund_devia = 0.0;
                                }
                                break;
                        // M at step 0 is -0.002 for every grade. As with K and N in this row, both
                        // branches hold the same number and delta plays no part.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.002;
                                }
                                else // level higher than 8
                                {
                                    fund_devia = -0.002;
                                }
                                break;
                        // N at step 0 is -0.004 for all grades. From step 1 to 24 N takes a
                        // different shape: it adds delta up to IT8 and becomes 0.000 above IT8,
                        // rather than keeping its base value as M does.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.004;
                                }
                                else // level higher than 8
                                {
                                    fund_devia = -0.004;
                                }
                                break;
                        // From P onward the grade split moves down one level. The test is against
                        // IT7, so IT6 and IT7 (and any lower-valued grade) get base plus delta,
                        // while IT8 and coarser get the bare base. Worked: at step 0, P with IT7
                        // gives -0.006 + delta; with a delta of 0.003 that is -0.003, and with IT8
                        // it is exactly -0.006.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    // delta is added, not subtracted, so a positive delta moves
                                    // the negative base toward zero. The sum is done in double
                                    // arithmetic and may not come out as the exact decimal a hand
                                    // calculation gives.
                                    fund_devia = -0.006 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.006;
                                }
                                break;
                        // R, S, U, X, Z, ZA, ZB and ZC below repeat P's pattern, with bases that
                        // grow more negative: at step 0 they are -0.010, -0.014, -0.018, -0.020,
                        // -0.026, -0.032, -0.040 and -0.060. There are no T, V or Y cases in this
                        // row.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.010 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.010;
                                }
                                break;
                        // S here is -0.014, plus delta for IT7 and finer. With IT9 the result is
                        // exactly -0.014.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.014 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.014;
                                }
                                break;
                        // U at step 0 is -0.018. The next case is X, because V has no case at this
                        // step.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.018 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.018;
                                }
                                break;
                        // X is -0.020 at step 0, only 0.002 below U. Y, which would sit between X
                        // and Z, is not listed until step 5.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.020 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.020;
                                }
                                break;
                        // Z is -0.026, plus delta for grades up to IT7.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.026 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.026;
                                }
                                break;
                        // ZA, ZB and ZC continue the sequence at -0.032, -0.040 and -0.060. As
                        // with every class from P onward, the IT7 test decides whether delta is
                        // added.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.032 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.032;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.040 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.040;
                                }
                                break;
                        // ZC holds the most negative base in the row, -0.060. For IT6 or IT7 the
                        // result is -0.060 + delta; for any coarser grade it is exactly -0.060.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.060 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.060;
                                }
                                break;
                        // Reached by T, V, Y and any other class value with no case at step 0.
                        // Nothing is assigned, so fund_devia remains 0.0.
                        default:
                            break;
                    }
                    // Ends row 0. Removing an outer break would not merge two rows; C# would
                    // reject the switch at compile time.
                    break;
                // Step 1 lists the same classes as step 0, A to ZC including CD, EF and FG but
                // without T, V and Y. K, M and N now add delta. A and B keep their step 0 values,
                // 0.27 and 0.14, while C through G grow, for example C from 0.06 to 0.07 and G
                // from 0.002 to 0.004.
                case 1:
                    switch (iso_class)
                    {
                        // A is still 0.27 in this row. The worked call step 1, class A, grade IT11
                        // returns 0.27, because A ignores both the grade and delta.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 0.27;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.14;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.07;
                                break;
                        // CD is 0.046 here, up from 0.034 at step 0; it is listed once more, at
                        // step 2, and never after that.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_CD:
                                fund_devia = 0.046;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.03;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.02;
                                break;
                        // EF is 0.014 at step 1. This is the same number E had at step 0, but the
                        // two come from separate rows and classes.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_EF:
                                fund_devia = 0.014;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.01;
                                break;
                        // FG is 0.006 at step 1 and 0.008 at step 2, after which its case
                        // disappears.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_FG:
                                fund_devia = 0.006;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.004;
                                break;
                        // H again yields 0 regardless of grade and delta.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        // Same formula as in every row: half of get_standard_tolerance for this
                        // step and the requested grade. Because the step is passed through, the
                        // same grade can give a different JS value at each step.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J at step 1: IT6 gives 0.005, IT7 0.006, IT8 0.01, and other grades 0.
                        // Every value is larger than at step 0; IT8 rises from 0.006 to 0.01.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.005;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.006;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.01;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K from step 1 adds delta to -0.001 for grades up to IT8. There is no
                        // else, so for IT9 and coarser nothing is assigned and the result is the
                        // initial 0.0. Worked: with IT7 and a delta of 0.003 the result is -0.001
                        // + 0.003 = 0.002.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    // Because delta is added to a small negative base, the sign of
                                    // K's result depends on delta: any delta above 0.001 makes the
                                    // result positive at this step.
                                    fund_devia = -0.001 + delta;
                                }
                                break;
                        // M at step 1 gives -0.004 + delta up to IT8 and the bare -0.004 above it.
                        // Rows 1 to 24 all share this two-branch shape for M.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.004 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.004;
                                }
                                break;
                        // N at step 1 gives -0.008 + delta up to IT8. Above IT8 the else assigns
                        // 0.000 instead of -0.008, so for coarse grades N's result does not depend
                        // on this row's base.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.008 + delta;
                                }
                                else// level higher than 8
                                {
                                    // Coarse-grade N gives 0.000 here and in every row up to step
                                    // 24. Only step 0, and steps 25 onward, give N a non-zero
                                    // value for these grades.
                                    fund_devia = 0.000;
                                }
                                break;
                        // P at step 1 is -0.012, plus delta for grades up to IT7. The rest of the
                        // row follows the same rule with bases -0.015 (R), -0.019 (S), -0.023 (U),
                        // -0.028 (X), -0.035 (Z), -0.042 (ZA), -0.050 (ZB) and -0.080 (ZC).
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.012 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.012;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.015 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.015;
                                }
                                break;
                        // S is -0.019 at step 1. Worked: for IT6 with a delta of 0.002 the result
                        // is -0.017; for IT8 it is -0.019.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.019 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.019;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.023 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.023;
                                }
                                break;
                        // X at step 1 is -0.028. As at step 0, there is no V case before it and no
                        // Y case after it.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.028 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.028;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.035 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.035;
                                }
                                break;
                        // ZA is -0.042 here, ZB -0.050. The jump from ZB to ZC, 0.030, is the
                        // widest gap in this row.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.042 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.042;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.050 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.050;
                                }
                                break;
                        // ZC at step 1 is -0.080, the largest magnitude in the row. For IT8 or
                        // coarser it is returned exactly; for IT6 or IT7 it is -0.080 + delta.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.080 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.080;
                                }
                                break;
                        // T, V, Y and any other unlisted class end here with fund_devia still 0.0.
                        default:
                            break;
                    }
                    // Closes row 1; the next label starts an unrelated row.
                    break;
                // Step 2 is the last row with CD, EF and FG. A and B step up to 0.28 and 0.15, and
                // every negative base from M onward is more negative than at step 1; for example P
                // goes from -0.012 to -0.015.
                case 2:
                    switch (iso_class)
                    {
                        // A is 0.28 at step 2. Any grade gives the same result.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 0.28;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.15;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.08;
                                break;
                        // CD is 0.056 here. From step 3 on there is no CD case, so CD requests at
                        // larger steps return 0 through the default.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_CD:
                                fund_devia = 0.056;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.04;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.025;
                                break;
                        // EF is 0.018 at step 2, its last appearance in the table.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_EF:
                                fund_devia = 0.018;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.013;
                                break;
                        // FG is 0.008 at step 2. Like CD and EF, it has no case in any later row.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_FG:
                                fund_devia = 0.008;
                                break;
                        // G at step 2 is 0.005, the smallest non-zero positive value in the row.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.005;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        // JS here is half of get_standard_tolerance at step 2.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J at step 2: IT6 stays at 0.005 as at step 1, IT7 rises to 0.008 and IT8
                        // to 0.012. Other grades yield 0.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.005;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.008;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.012;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K at step 2 keeps the -0.001 base from step 1, still with no branch for
                        // grades above IT8. Worked: IT6 with a delta of 0.001 gives 0.000.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.001 + delta;
                                }
                                break;
                        // M at step 2 uses -0.006: -0.006 + delta for IT8 and finer, exactly
                        // -0.006 above.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.006 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.006;
                                }
                                break;
                        // N's base at step 2 is -0.010; grades above IT8 still get 0.000.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.010 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P is -0.015 at step 2; R to ZC follow at -0.019, -0.023, -0.028, -0.034,
                        // -0.042, -0.052, -0.067 and -0.097, each plus delta for IT7 and finer.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.015 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.015;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.019 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.019;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.023 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.023;
                                }
                                break;
                        // U at step 2 is -0.028, the same number X had at step 1.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.028 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.028;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.034 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.034;
                                }
                                break;
                        // Z is -0.042 here. Worked: IT7 with a delta of 0.006 gives -0.036.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.042 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.042;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.052 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.052;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.067 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.067;
                                }
                                break;
                        // ZC at step 2 is -0.097. The gap to ZB, 0.030, matches the ZB-to-ZC gap
                        // at step 1.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.097 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.097;
                                }
                                break;
                        // At this step the default catches T, V and Y as well as any unlisted
                        // value.
                        default:
                            break;
                    }
                    break;
                // Step 3 drops the CD, EF and FG cases, so from here on the positive range has
                // only A, B, C, D, E, F and G, with H and JS after them. T, V and Y are still
                // absent. A is 0.29, B stays at 0.15 and C jumps from 0.08 to 0.095.
                case 3:
                    switch (iso_class)
                    {
                        // A is 0.29; steps 3 and 4 share this value.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 0.29;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.15;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                // C at step 3 is 0.095, the largest one-row change for C in the
                                // early rows (0.08 at step 2).
                                fund_devia = 0.095;
                                break;
                        // D directly follows C now that CD has no case.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.05;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.032;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.016;
                                break;
                        // G at step 3 is 0.006, and F just above it is 0.016.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.006;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        // JS is computed the same way as in earlier rows; only the step index
                        // passed to get_standard_tolerance differs.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J at step 3: IT6 0.006, IT7 0.01, IT8 0.015. Step 4 repeats these three
                        // values.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.006;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.01;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.015;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K's base is still -0.001 at step 3. The rows where K's base changes are
                        // 5, 11, 16 and 23.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.001 + delta;
                                }
                                break;
                        // M at step 3 is -0.007 + delta up to IT8, otherwise -0.007.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.007 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.007;
                                }
                                break;
                        // N at step 3 is -0.012 + delta up to IT8, otherwise 0.000.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.012 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P is -0.018 at step 3; the row continues with R -0.023, S -0.028, U
                        // -0.033, X -0.040, Z -0.050, ZA -0.064, ZB -0.090 and ZC -0.130.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.018 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.018;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.023 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.023;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.028 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.028;
                                }
                                break;
                        // U at step 3 is -0.033. The next case is X, so V has no entry in this
                        // row.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.033 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.033;
                                }
                                break;
                        // X is -0.040 at step 3; it changes to -0.045 at step 4 while P, R, S and
                        // U keep their step 3 values.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.040 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.040;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.050 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.050;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.064 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.064;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.090 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.090;
                                }
                                break;
                        // ZC at step 3 is -0.130. Worked: IT7 with a delta of 0.010 gives -0.120;
                        // IT10 gives -0.130.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.130 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.130;
                                }
                                break;
                        // CD, EF and FG now fall here too, along with T, V and Y. All of them
                        // return 0 at this step.
                        default:
                            break;
                    }
                    break;
                // Step 4 repeats step 3's values for A to G, J, K, M, N, P, R, S and U exactly,
                // adds the first V case, and uses larger magnitudes for X, Z, ZA, ZB and ZC.
                // Because each outer case is an independent row, shared values are written out
                // again rather than referenced.
                case 4:
                    switch (iso_class)
                    {
                        // A at step 4 is 0.29, the same as at step 3.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 0.29;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.15;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.095;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.05;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.032;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.016;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.006;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J values match step 3: 0.006, 0.01 and 0.015 for IT6, IT7 and IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.006;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.01;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.015;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K keeps -0.001 for the last time; from step 5 its base is -0.002.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.001 + delta;
                                }
                                break;
                        // M at step 4 is -0.007, as at step 3.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.007 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.007;
                                }
                                break;
                        // N is -0.012 at step 4, as at step 3, with 0.000 above IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.012 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P, R, S and U carry the same bases as at step 3 (-0.018, -0.023, -0.028,
                        // -0.033).
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.018 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.018;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.023 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.023;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.028 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.028;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.033 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.033;
                                }
                                break;
                        // V has its first case here, at -0.039. At steps 0 to 3 V returned 0
                        // through the default. It follows the same IT7 delta rule as its
                        // neighbours.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.039 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.039;
                                }
                                break;
                        // X at step 4 is -0.045, now below V's -0.039 instead of following U
                        // directly.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.045 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.045;
                                }
                                break;
                        // Z is -0.060 at step 4, up in magnitude from -0.050 at step 3.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.060 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.060;
                                }
                                break;
                        // ZA -0.077 and ZB -0.108 here; both add delta only for IT7 and finer.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.077 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.077;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.108 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.108;
                                }
                                break;
                        // ZC at step 4 is -0.150. Worked: IT6 with a delta of 0.004 gives -0.146.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.150 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.150;
                                }
                                break;
                        // T and Y still have no case at step 4 and land here with 0.0.
                        default:
                            break;
                    }
                    break;
                // Step 5 adds Y and still has no T. A is 0.3 and B 0.16; K's base moves to -0.002,
                // M's to -0.008 and N's to -0.015.
                case 5:
                    switch (iso_class)
                    {
                        // A at step 5 is 0.3; step 6 repeats it.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 0.3;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.16;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.11;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.065;
                                break;
                        // E is 0.04 here and F exactly half of it, 0.02.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.04;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.02;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.007;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    // J at step 5: IT6 0.008, IT7 0.012, IT8 0.02. Other grades
                                    // still give 0.
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.008;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.012;
                                        break;
									case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.02;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K's base is now -0.002. Worked: IT8 with a delta of 0.005 gives 0.003;
                        // IT9 gives 0.0 because there is no else branch.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.002 + delta;
                                }
                                break;
                        // M at step 5 is -0.008 + delta for IT8 and finer, otherwise -0.008.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.008 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.008;
                                }
                                break;
                        // N at step 5 is -0.015 + delta up to IT8; coarser grades get 0.000.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.015 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P at step 5 is -0.022. R and S follow at -0.028 and -0.035; T has no
                        // case yet.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.022 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.022;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.028 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.028;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.035 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.035;
                                }
                                break;
                        // U at step 5 is -0.041, followed by V at -0.047.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.041 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.041;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.047 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.047;
                                }
                                break;
                        // X at step 5 is -0.054.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.054 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.054;
                                }
                                break;
                        // Y has its first case here at -0.063, between X (-0.054) and Z (-0.073).
                        // Like the other late classes it adds delta only for IT7 and finer.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.063 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.063;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.073 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.073;
                                }
                                break;
                        // ZA is -0.098 and ZB -0.136 at step 5.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.098 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.098;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.136 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.136;
                                }
                                break;
                        // ZC at step 5 is -0.188. Worked: IT8 returns exactly -0.188.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.188 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.188;
                                }
                                break;
                        // T is the only class from the P-to-ZC range still missing, so it returns
                        // 0 here, as do CD, EF and FG.
                        default:
                            break;
                    }
                    break;
                // Step 6 is the first row with every class from A to ZC apart from CD, EF and FG;
                // it adds T. Its values for A to G, J, K, M, N and P, R, S repeat step 5, while U
                // onward differ and T is new.
                case 6:
                    switch (iso_class)
                    {
                        // A at step 6 is 0.3, as at step 5.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 0.3;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.16;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.11;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.065;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.04;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.02;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.007;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    // J at step 6 repeats step 5: 0.008, 0.012 and 0.02.
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.008;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.012;
                                        break;
									case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.02;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K keeps -0.002, with delta added only up to IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.002 + delta;
                                }
                                break;
                        // M at step 6 is -0.008, as at step 5.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.008 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.008;
                                }
                                break;
                        // N at step 6 is -0.015 + delta for IT8 and finer, otherwise 0.000.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.015 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P is -0.022 here, the same as at step 5.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.022 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.022;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.028 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.028;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.035 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.035;
                                }
                                break;
                        // T gets its first case here, at -0.041, between S (-0.035) and U
                        // (-0.048). In rows 0 to 5 T returned 0. Up to step 24 T follows the IT7
                        // delta rule; from step 25 it becomes a plain constant.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.041 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.041;
                                }
                                break;
                        // U at step 6 is -0.048, up in magnitude from -0.041 at step 5, which is
                        // now T's base.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.048 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.048;
                                }
                                break;
                        // V at step 6 is -0.055, X -0.064 and Y -0.075.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.055 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.055;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.064 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.064;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.075 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.075;
                                }
                                break;
                        // Z is -0.088 at step 6. Worked: IT7 with a delta of 0.008 gives -0.080.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.088 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.088;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.118 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.118;
                                }
                                break;
                        // ZB at step 6 is -0.160.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.160 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.160;
                                }
                                break;
                        // ZC at step 6 is -0.218, plus delta for IT7 and finer.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.218 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.218;
                                }
                                break;
                        // Only CD, EF, FG and values with no case anywhere reach this default from
                        // step 6 on.
                        default:
                            break;
                    }
                    break;
                // Step 7 has the full class set that rows 6 to 24 share. A rises to 0.31, C to
                // 0.12 and G to 0.009; K keeps -0.002 while M and N go to -0.009 and -0.017.
                case 7:
                    switch (iso_class)
                    {
                        // A at step 7 is 0.31.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 0.31;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.17;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.12;
                                break;
                        // D is 0.08 and E 0.05 here; step 8 keeps both.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.08;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.05;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.025;
                                break;
                        // G is 0.009 at step 7, up from 0.007.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.009;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        // JS at step 7 is half the standard tolerance for step 7 and the grade
                        // passed in.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J at step 7: IT6 0.01, IT7 0.014, IT8 0.024. The IT8 value is more than
                        // twice the IT6 value.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.01;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.014;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.024;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K at step 7 is -0.002 + delta up to IT8, nothing above.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.002 + delta;
                                }
                                break;
                        // M at step 7 is -0.009; grades above IT8 get -0.009 exactly.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.009 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.009;
                                }
                                break;
                        // N at step 7 is -0.017 + delta up to IT8. Worked: IT8 with a delta of
                        // 0.009 gives -0.008; IT10 gives 0.000.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.017 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P at step 7 is -0.026; R -0.034, S -0.043.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.026 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.026;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.034 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.034;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.043 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.043;
                                }
                                break;
                        // T at step 7 is -0.048. Worked: IT6 with a delta of 0.003 gives -0.045.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.048 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.048;
                                }
                                break;
                        // U is -0.060 and V -0.068 at step 7.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.060 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.060;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.068 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.068;
                                }
                                break;
                        // X -0.080 and Y -0.094 at step 7.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.080 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.080;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.094 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.094;
                                }
                                break;
                        // Z is -0.112 at step 7, the first Z base beyond -0.1.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.112 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.112;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.148 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.148;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.200 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.200;
                                }
                                break;
                        // ZC at step 7 is -0.274.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.274 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.274;
                                }
                                break;
                        // Unmatched classes, including CD, EF and FG, leave fund_devia at 0.0.
                        default:
                            break;
                    }
                    break;
                // Step 8 shares D to G, J, K, M, N, P, R and S with step 7, but raises A to 0.32,
                // B to 0.18 and C to 0.13. Every class from T onward is more negative; for example
                // T is -0.054 against -0.048.
                case 8:
                    switch (iso_class)
                    {
                        // A at step 8 is 0.32.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 0.32;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.18;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.13;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.08;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.05;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.025;
                                break;
                        // G stays at 0.009, as at step 7.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.009;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J at step 8 repeats step 7: 0.01, 0.014 and 0.024.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.01;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.014;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.024;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K at step 8 is -0.002, with delta up to IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.002 + delta;
                                }
                                break;
                        // M is -0.009 at step 8, as at step 7.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.009 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.009;
                                }
                                break;
                        // N at step 8 is -0.017, with 0.000 above IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.017 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P, R and S keep step 7's bases: -0.026, -0.034 and -0.043.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.026 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.026;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.034 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.034;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.043 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.043;
                                }
                                break;
                        // T is -0.054 at step 8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.054 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.054;
                                }
                                break;
                        // U at step 8 is -0.070. Worked: IT6 gives -0.070 + delta; IT8 gives
                        // -0.070.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.070 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.070;
                                }
                                break;
                        // V -0.081, X -0.097 and Y -0.114 follow.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.081 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.081;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.097 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.097;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.114 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.114;
                                }
                                break;
                        // Z at step 8 is -0.136.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.136 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.136;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.180 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.180;
                                }
                                break;
                        // ZB -0.242 here.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.242 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.242;
                                }
                                break;
                        // ZC at step 8 is -0.325.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.325 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.325;
                                }
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 9 raises every positive value (A 0.34 to G 0.01) and moves K, M and N to
                // -0.002, -0.011 and -0.020. J becomes 0.013, 0.018 and 0.028.
                case 9:
                    switch (iso_class)
                    {
                        // A is 0.34 at step 9.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 0.34;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.19;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.14;
                                break;
                        // D at step 9 is 0.1; step 10 keeps it.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.1;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.06;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.03;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.01;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        // JS uses step 9 in its call to get_standard_tolerance.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J at step 9: IT6 0.013, IT7 0.018, IT8 0.028.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.013;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.018;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.028;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K's base is still -0.002 at step 9, with delta added only up to IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.002 + delta;
                                }
                                break;
                        // M at step 9 is -0.011 + delta up to IT8, -0.011 above.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.011 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.011;
                                }
                                break;
                        // N at step 9 is -0.020 + delta up to IT8. Worked: IT8 with a delta of
                        // 0.012 gives -0.008; IT9 gives 0.000.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.020 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P is -0.032 at step 9; R -0.041 and S -0.053.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.032 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.032;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.041 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.041;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.053 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.053;
                                }
                                break;
                        // T at step 9 is -0.066.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.066 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.066;
                                }
                                break;
                        // U is -0.087 and V -0.102.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.087 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.087;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.102 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.102;
                                }
                                break;
                        // X at step 9 is -0.122 and Y -0.144.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.122 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.122;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.144 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.144;
                                }
                                break;
                        // Z is -0.172 here.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.172 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.172;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.226 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.226;
                                }
                                break;
                        // ZB at step 9 is -0.300.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.300 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.300;
                                }
                                break;
                        // ZC at step 9 is -0.405. Worked: IT7 with a delta of 0.015 gives -0.390.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.405 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.405;
                                }
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 10 keeps step 9's D to G, J, K, M, N and P, but raises A, B and C to 0.36,
                // 0.2 and 0.15. R onward are more negative, starting with R at -0.043 against
                // -0.041.
                case 10:
                    switch (iso_class)
                    {
                        // A at step 10 is 0.36.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 0.36;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.2;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.15;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.1;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.06;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.03;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.01;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J at step 10 matches step 9: 0.013, 0.018 and 0.028.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.013;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.018;
                                        break;
									case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.028;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K at step 10 is -0.002, plus delta up to IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.002 + delta;
                                }
                                break;
                        // M is -0.011 at step 10.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.011 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.011;
                                }
                                break;
                        // N is -0.020 at step 10; coarse grades still give 0.000.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.020 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P at step 10 is -0.032, the same as at step 9.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.032 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.032;
                                }
                                break;
                        // R is -0.043 at step 10.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.043 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.043;
                                }
                                break;
                        // S is -0.059 and T -0.075 here.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.059 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.059;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.075 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.075;
                                }
                                break;
                        // U at step 10 is -0.102.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.102 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.102;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.120 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.120;
                                }
                                break;
                        // X at step 10 is -0.146, Y -0.174.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.146 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.146;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.174 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.174;
                                }
                                break;
                        // Z is -0.210 at step 10.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.210 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.210;
                                }
                                break;
                        // ZA -0.274 at step 10. This is the same number as ZC at step 7.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.274 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.274;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.360 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.360;
                                }
                                break;
                        // ZC at step 10 is -0.480.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.480 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.480;
                                }
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 11 raises A to 0.38 and E to 0.072, and K's base moves to -0.003, M's to
                // -0.013 and N's to -0.023. J becomes 0.016, 0.022 and 0.034.
                case 11:
                    switch (iso_class)
                    {
                        // A at step 11 is 0.38.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 0.38;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.22;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.17;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.12;
                                break;
                        // E at step 11 is 0.072 and F 0.036, exactly half of E.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.072;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.036;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.012;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J at step 11: IT6 0.016, IT7 0.022, IT8 0.034.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.016;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.022;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.034;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K's base is now -0.003. Worked: IT7 with a delta of 0.007 gives 0.004;
                        // IT11 gives 0.0.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.003 + delta;
                                }
                                break;
                        // M at step 11 is -0.013 + delta up to IT8, otherwise -0.013.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.013 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.013;
                                }
                                break;
                        // N at step 11 is -0.023 + delta up to IT8, otherwise 0.000.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.023 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P is -0.037 at step 11; R -0.051, S -0.071.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.037 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.037;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.051 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.051;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.071 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.071;
                                }
                                break;
                        // T is -0.091 at step 11.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.091 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.091;
                                }
                                break;
                        // U -0.124, V -0.146.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.124 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.124;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.146 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.146;
                                }
                                break;
                        // X at step 11 is -0.178 and Y -0.214.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.178 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.178;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.214 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.214;
                                }
                                break;
                        // Z at step 11 is -0.258.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.258 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.258;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.335 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.335;
                                }
                                break;
                        // ZB -0.445 here.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.445 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.445;
                                }
                                break;
                        // ZC at step 11 is -0.585.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.585 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.585;
                                }
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 12 shares D to G, J, K, M, N and P with step 11, raises A, B and C to 0.41,
                // 0.24 and 0.18, and makes R onward more negative (R -0.054).
                case 12:
					switch (iso_class)
                    {
                        // A at step 12 is 0.41.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 0.41;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.24;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.18;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.12;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.072;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.036;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.012;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J values are the same as at step 11.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.016;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.022;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.034;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K is -0.003 at step 12.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.003 + delta;
                                }
                                break;
                        // M at step 12 is -0.013, as at step 11.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.013 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.013;
                                }
                                break;
                        // N at step 12 is -0.023.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.023 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P at step 12 is -0.037.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.037 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.037;
                                }
                                break;
                        // R is -0.054, S -0.079 at step 12.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.054 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.054;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.079 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.079;
                                }
                                break;
                        // T at step 12 is -0.104.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.104 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.104;
                                }
                                break;
                        // U -0.144, V -0.172.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.144 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.144;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.172 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.172;
                                }
                                break;
                        // X at step 12 is -0.210, Y -0.254.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.210 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.210;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.254 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.254;
                                }
                                break;
                        // Z is -0.310 at step 12.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.310 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.310;
                                }
                                break;
                        // ZA is -0.400 and ZB -0.525.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.400 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.400;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.525 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.525;
                                }
                                break;
                        // ZC at step 12 is -0.690. Worked: IT6 with a delta of 0.016 gives -0.674.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.690 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.690;
                                }
                                break;
                        default:
                            break;
                    }
					break;
                // Step 13 raises A to 0.46 and D to 0.145, and moves M to -0.015, N to -0.027 and
                // P to -0.043. K stays at -0.003. J becomes 0.018, 0.026 and 0.041.
                case 13:
                    switch (iso_class)
                    {
                        // A at step 13 is 0.46.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 0.46;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.26;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.2;
                                break;
                        // D at step 13 is 0.145; steps 14 and 15 keep it.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.145;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.085;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.043;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.014;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J at step 13: IT6 0.018, IT7 0.026, IT8 0.041. Steps 14 and 15 repeat
                        // these.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.018;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.026;
                                        break;
									case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.041;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K is still -0.003 at step 13.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.003 + delta;
                                }
                                break;
                        // M is -0.015 at step 13, plus delta for IT8 and finer.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.015 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.015;
                                }
                                break;
                        // N at step 13 is -0.027 + delta up to IT8, 0.000 above.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.027 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P is -0.043 at step 13, the base steps 14 and 15 also use.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.043 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.043;
                                }
                                break;
                        // R is -0.063 and S -0.092 at step 13.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.063 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.063;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.092 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.092;
                                }
                                break;
                        // T at step 13 is -0.122.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.122 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.122;
                                }
                                break;
                        // U -0.170, V -0.202.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.170 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.170;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.202 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.202;
                                }
                                break;
                        // X -0.248, Y -0.300.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.248 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.248;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.300 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.300;
                                }
                                break;
                        // Z at step 13 is -0.365.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.365 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.365;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.470 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.470;
                                }
                                break;
                        // ZB -0.620 here.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.620 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.620;
                                }
                                break;
                        // ZC at step 13 is -0.800.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.800 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.800;
                                }
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 14 keeps step 13's D to G, J, K, M, N and P and raises A, B and C to 0.52,
                // 0.28 and 0.21. R onward grow in magnitude, with R at -0.065.
                case 14:
                    switch (iso_class)
                    {
                        // A at step 14 is 0.52.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 0.52;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.28;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.21;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.145;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.085;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.043;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.014;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J at step 14 is the same as at step 13.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.018;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.026;
                                        break;
									case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.041;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K at step 14 is -0.003.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.003 + delta;
                                }
                                break;
                        // M at step 14 is -0.015.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.015 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.015;
                                }
                                break;
                        // N is -0.027 at step 14.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.027 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P at step 14 is -0.043.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.043 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.043;
                                }
                                break;
                        // R -0.065 and S -0.100 at step 14.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.065 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.065;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.100 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.100;
                                }
                                break;
                        // T at step 14 is -0.134.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.134 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.134;
                                }
                                break;
                        // U -0.190, V -0.228.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.190 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.190;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.228 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.228;
                                }
                                break;
                        // X -0.280, Y -0.340.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.280 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.280;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.340 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.340;
                                }
                                break;
                        // Z is -0.415 here.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.415 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.415;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.535 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.535;
                                }
                                break;
                        // ZB at step 14 is -0.700.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.700 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.700;
                                }
                                break;
                        // ZC at step 14 is -0.900. Worked: IT8 returns exactly -0.900.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.900 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.900;
                                }
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 15 again keeps D to G, J, K, M, N and P from steps 13 and 14, raises A to
                // 0.58, B to 0.31 and C to 0.23, and moves R to -0.068.
                case 15:
                    switch (iso_class)
                    {
                        // A at step 15 is 0.58.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 0.58;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.31;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.23;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.145;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.085;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.043;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.014;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J at step 15 matches steps 13 and 14.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.018;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.026;
                                        break;
									case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.041;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K at step 15 is -0.003.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.003 + delta;
                                }
                                break;
                        // M at step 15 is -0.015.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.015 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.015;
                                }
                                break;
                        // N at step 15 is -0.027.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.027 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P at step 15 is -0.043.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.043 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.043;
                                }
                                break;
                        // R -0.068 and S -0.108.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.068 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.068;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.108 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.108;
                                }
                                break;
                        // T at step 15 is -0.146.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.146 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.146;
                                }
                                break;
                        // U -0.210 and V -0.252.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.210 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.210;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.252 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.252;
                                }
                                break;
                        // X -0.310, Y -0.380.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.310 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.310;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.380 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.380;
                                }
                                break;
                        // Z at step 15 is -0.465.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.465 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.465;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.600 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.600;
                                }
                                break;
                        // ZB at step 15 is -0.780.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.780 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.780;
                                }
                                break;
                        // ZC at step 15 is -1.00, the first base in the table to reach a magnitude
                        // of 1. Worked: IT7 with a delta of 0.015 gives -0.985.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.00 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.00;
                                }
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 16 raises D to 0.17, E to 0.1 and G to 0.015, moves K to -0.004, M to
                // -0.017, N to -0.031 and P to -0.050, and sets J to 0.022, 0.03 and 0.047.
                case 16:
                    switch (iso_class)
                    {
                        // A at step 16 is 0.66.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 0.66;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.34;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.24;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.17;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.1;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.05;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.015;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J at step 16: IT6 0.022, IT7 0.03, IT8 0.047. Steps 17 and 18 repeat
                        // these.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.022;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.03;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.047;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K's base moves to -0.004 here. Worked: IT8 with a delta of 0.009 gives
                        // 0.005.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.004 + delta;
                                }
                                break;
                        // M at step 16 is -0.017 + delta up to IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.017 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.017;
                                }
                                break;
                        // N at step 16 is -0.031 + delta up to IT8, 0.000 above.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.031 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P is -0.050 at step 16, shared with steps 17 and 18.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.050 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.050;
                                }
                                break;
                        // R -0.077 and S -0.122.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.077 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.077;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.122 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.122;
                                }
                                break;
                        // T at step 16 is -0.166.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.166 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.166;
                                }
                                break;
                        // U -0.236, V -0.284.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.236 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.236;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.284 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.284;
                                }
                                break;
                        // X -0.350, Y -0.425.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.350 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.350;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.425 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.425;
                                }
                                break;
                        // Z at step 16 is -0.520.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.520 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.520;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.670 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.670;
                                }
                                break;
                        // ZB -0.880.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.880 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.880;
                                }
                                break;
                        // ZC at step 16 is -1.15.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.15 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.15;
                                }
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 17 keeps step 16's D to G, J, K, M, N and P, raises A, B and C to 0.74,
                // 0.38 and 0.26, and moves R to -0.080.
                case 17:
                    switch (iso_class)
                    {
                        // A at step 17 is 0.74.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 0.74;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.38;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.26;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.17;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.1;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.05;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.015;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J at step 17 repeats step 16.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.022;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.03;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.047;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K at step 17 is -0.004.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.004 + delta;
                                }
                                break;
                        // M at step 17 is -0.017.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.017 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.017;
                                }
                                break;
                        // N at step 17 is -0.031.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.031 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P at step 17 is -0.050.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.050 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.050;
                                }
                                break;
                        // R -0.080 and S -0.130.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.080 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.080;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.130 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.130;
                                }
                                break;
                        // T is -0.180 at step 17.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.180 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.180;
                                }
                                break;
                        // U -0.258, V -0.310.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.258 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.258;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.310 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.310;
                                }
                                break;
                        // X -0.385, Y -0.470.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.385 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.385;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.470 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.470;
                                }
                                break;
                        // Z at step 17 is -0.575.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.575 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.575;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.740 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.740;
                                }
                                break;
                        // ZB -0.960.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.960 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.960;
                                }
                                break;
                        // ZC at step 17 is -1.25.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.25 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.25;
                                }
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 18 is the third row sharing D to G, J, K, M, N and P. It raises A, B and C
                // to 0.82, 0.42 and 0.28 and moves R to -0.084.
                case 18:
                    switch (iso_class)
                    {
                        // A at step 18 is 0.82.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 0.82;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.42;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.28;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.17;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.1;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.05;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.015;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J at step 18 repeats step 16.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.022;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.03;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.047;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K at step 18 is -0.004.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.004 + delta;
                                }
                                break;
                        // M is -0.017 at step 18.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.017 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.017;
                                }
                                break;
                        // N is -0.031 at step 18.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.031 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P at step 18 is -0.050.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.050 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.050;
                                }
                                break;
                        // R -0.084 and S -0.140.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.084 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.084;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.140 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.140;
                                }
                                break;
                        // T at step 18 is -0.196.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.196 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.196;
                                }
                                break;
                        // U -0.284, V -0.340.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.284 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.284;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.340 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.340;
                                }
                                break;
                        // X -0.425, Y -0.520.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.425 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.425;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.520 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.520;
                                }
                                break;
                        // Z at step 18 is -0.640.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.640 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.640;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.820 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.820;
                                }
                                break;
                        // ZB at step 18 is -1.05.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.05 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.05;
                                }
                                break;
                        // ZC at step 18 is -1.35. Worked: IT6 with a delta of 0.020 gives -1.33.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.35 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.35;
                                }
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 19 raises D to 0.19, E to 0.11 and G to 0.017, moves M to -0.020, N to
                // -0.034 and P to -0.056, and sets J to 0.025, 0.036 and 0.055. K stays at -0.004.
                case 19:
                    switch (iso_class)
                    {
                        // A at step 19 is 0.92.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 0.92;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.48;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.3;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.19;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.11;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.056;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.017;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J at step 19: IT6 0.025, IT7 0.036, IT8 0.055.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.025;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.036;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.055;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K at step 19 is still -0.004.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.004 + delta;
                                }
                                break;
                        // M is -0.020 at step 19.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.020 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.020;
                                }
                                break;
                        // N is -0.034 at step 19, 0.000 above IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.034 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P at step 19 is -0.056.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.056 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.056;
                                }
                                break;
                        // R -0.094, S -0.158.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.094 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.094;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.158 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.158;
                                }
                                break;
                        // T at step 19 is -0.218.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.218 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.218;
                                }
                                break;
                        // U -0.315, V -0.385.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.315 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.315;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.385 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.385;
                                }
                                break;
                        // X -0.475, Y -0.580.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.475 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.475;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.580 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.580;
                                }
                                break;
                        // Z at step 19 is -0.710.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.710 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.710;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.920 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.920;
                                }
                                break;
                        // ZB at step 19 is -1.2.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.2 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.2;
                                }
                                break;
                        // ZC at step 19 is -1.55.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.55 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.55;
                                }
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 20 keeps step 19's D to G, J, K, M, N and P and raises A to 1.05, the first
                // A value above 1. B and C become 0.54 and 0.33, and R moves to -0.098.
                case 20:
                    switch (iso_class)
                    {
                        // A at step 20 is 1.05. Worked: any grade returns 1.05, because A never
                        // reads the grade or delta.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 1.05;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.54;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.33;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.19;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.11;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.056;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.017;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J at step 20 repeats step 19.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.025;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.036;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.055;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K at step 20 is -0.004.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.004 + delta;
                                }
                                break;
                        // M at step 20 is -0.020.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.020 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.020;
                                }
                                break;
                        // N at step 20 is -0.034.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.034 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P is -0.056 at step 20.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.056 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.056;
                                }
                                break;
                        // R -0.098, S -0.170.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.098 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.098;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.170 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.170;
                                }
                                break;
                        // T at step 20 is -0.240.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.240 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.240;
                                }
                                break;
                        // U -0.350, V -0.425.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.350 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.350;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.425 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.425;
                                }
                                break;
                        // X -0.525, Y -0.650.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.525 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.525;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.650 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.650;
                                }
                                break;
                        // Z at step 20 is -0.790.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.790 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.790;
                                }
                                break;
                        // ZA at step 20 is -1.00.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.00 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.00;
                                }
                                break;
                        // ZB -1.3.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.3 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.3;
                                }
                                break;
                        // ZC at step 20 is -1.7.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.7 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.7;
                                }
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 21 raises A to 1.2, D to 0.21 and E to 0.125, moves M to -0.021, N to
                // -0.037 and P to -0.062, and sets J to 0.029, 0.039 and 0.06.
                case 21:
                    switch (iso_class)
                    {
                        // A at step 21 is 1.2.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 1.2;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.6;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.36;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.21;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.125;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.062;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.018;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J at step 21: IT6 0.029, IT7 0.039, IT8 0.06.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.029;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.039;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.06;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K at step 21 is -0.004.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.004 + delta;
                                }
                                break;
                        // M at step 21 is -0.021.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.021 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.021;
                                }
                                break;
                        // N at step 21 is -0.037.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.037 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P at step 21 is -0.062.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.062 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.062;
                                }
                                break;
                        // R -0.108, S -0.190.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.108 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.108;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.190 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.190;
                                }
                                break;
                        // T at step 21 is -0.268.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.268 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.268;
                                }
                                break;
                        // U -0.390, V -0.475.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.390 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.390;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.475 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.475;
                                }
                                break;
                        // X -0.590, Y -0.730.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.590 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.590;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.730 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.730;
                                }
                                break;
                        // Z is -0.900 at step 21.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.900 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.900;
                                }
                                break;
                        // ZA's two branches are written -1.150 and -1.15; they are the same
                        // double, so only the delta term separates them.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.150 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.15;
                                }
                                break;
                        // ZB -1.500.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.500 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.500;
                                }
                                break;
                        // ZC at step 21 is -1.900.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.900 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.900;
                                }
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 22 keeps step 21's D to G, J, K, M, N and P, raises A, B and C to 1.35,
                // 0.68 and 0.4, and moves R to -0.114.
                case 22:
                    switch (iso_class)
                    {
                        // A at step 22 is 1.35.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 1.35;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.68;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.4;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.21;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.125;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.062;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.018;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J at step 22 repeats step 21.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.029;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.039;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.06;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K at step 22 is -0.004.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.004 + delta;
                                }
                                break;
                        // M at step 22 is -0.021.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.021 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.021;
                                }
                                break;
                        // N at step 22 is -0.037.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.037 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P at step 22 is -0.062.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.062 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.062;
                                }
                                break;
                        // R -0.114, S -0.208.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.114 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.114;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.208 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.208;
                                }
                                break;
                        // T at step 22 is -0.294.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.294 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.294;
                                }
                                break;
                        // U -0.435, V -0.530.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.435 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.435;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.530 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.530;
                                }
                                break;
                        // X -0.660, Y -0.820.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.660 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.660;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.820 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.820;
                                }
                                break;
                        // Z is -1.000 at step 22.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.000 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.000;
                                }
                                break;
                        // ZA -1.300.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.300 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.300;
                                }
                                break;
                        // ZB -1.65.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.65 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.65;
                                }
                                break;
                        // ZC at step 22 is -2.1, the first base at or beyond -2. Worked: IT7 with
                        // a delta of 0.025 gives -2.075.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -2.1 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -2.1;
                                }
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 23 raises A to 1.5, D to 0.23 and G to 0.02, moves K to -0.005, M to
                // -0.023, N to -0.040 and P to -0.068, and sets J to 0.033, 0.043 and 0.066.
                case 23:
                    switch (iso_class)
                    {
                        // A at step 23 is 1.5.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 1.5;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.76;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.44;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.23;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.135;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.068;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.02;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J at step 23: IT6 0.033, IT7 0.043, IT8 0.066.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.033;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.043;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.066;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K's base moves to -0.005, its most negative value. Worked: IT8 with a
                        // delta of 0.012 gives 0.007.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.005 + delta;
                                }
                                break;
                        // M at step 23 is -0.023.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.023 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.023;
                                }
                                break;
                        // N at step 23 is -0.040.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.040 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P at step 23 is -0.068.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.068 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.068;
                                }
                                break;
                        // R -0.126, S -0.232.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.126 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.126;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.232 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.232;
                                }
                                break;
                        // T at step 23 is -0.330.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.330 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.330;
                                }
                                break;
                        // U -0.490, V -0.595.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.490 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.490;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.595 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.595;
                                }
                                break;
                        // X -0.740, Y -0.920.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.740 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.740;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.920 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.920;
                                }
                                break;
                        // Z is -1.100 at step 23.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.100 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.100;
                                }
                                break;
                        // ZA -1.450.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.450 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.450;
                                }
                                break;
                        // ZB -1.850.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.850 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.850;
                                }
                                break;
                        // ZC at step 23 is -2.400.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -2.400 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -2.400;
                                }
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 24 is the last row with A, B, C, J, V, X, Y and Z to ZC; from step 25 those
                // classes have no case. It keeps step 23's D to G, J, K, M, N and P and raises A
                // to 1.65, the largest positive value in the table.
                case 24:
                    switch (iso_class)
                    {
                        // A at step 24 is 1.65, the maximum anywhere in the table.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_A:
                                fund_devia = 1.65;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_B:
                                fund_devia = 0.84;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_C:
                                fund_devia = 0.48;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.23;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.135;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.068;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.02;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // J at step 24 repeats step 23. This is J's last row; from step 25 J
                        // returns 0 for every grade.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_J:
                                //  items from 6-8 and higher than 8
                                switch (iso_grade)
                                {
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT6:
                                        fund_devia = 0.033;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT7:
                                        fund_devia = 0.043;
                                        break;
                                    case ISO_TOL_GRADE.ISO_TOL_GRADE_IT8:
                                        fund_devia = 0.066;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        // K at step 24 is -0.005 + delta up to IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.005 + delta;
                                }
                                break;
                        // M at step 24 is -0.023, with delta for IT8 and finer; this is M's last
                        // grade-dependent row.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.023 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = -0.023;
                                }
                                break;
                        // N's last grade-dependent row: -0.040 + delta up to IT8, 0.000 above.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = -0.040 + delta;
                                }
                                else// level higher than 8
                                {
                                    fund_devia = 0.000;
                                }
                                break;
                        // P at step 24 is -0.068.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.068 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.068;
                                }
                                break;
                        // R -0.132, S -0.252.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.132 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.132;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.252 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.252;
                                }
                                break;
                        // T at step 24 is -0.360.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.360 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.360;
                                }
                                break;
                        // U -0.540, V -0.660.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.540 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.540;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_V:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.660 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.660;
                                }
                                break;
                        // X -0.820, Y -1.000.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_X:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -0.820 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -0.820;
                                }
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Y:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.000 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.000;
                                }
                                break;
                        // Z's two branches are written -1.250 and -1.25; they are the same double.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_Z:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.250 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.25;
                                }
                                break;
                        // ZA -1.600.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZA:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -1.600 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -1.600;
                                }
                                break;
                        // ZB -2.100.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZB:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -2.100 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -2.100;
                                }
                                break;
                        // ZC at step 24 is -2.600, the most negative ZC in the table.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_ZC:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT7)// levels 6-7
                                {
                                    fund_devia = -2.600 + delta;
                                }
                                else // level higher than 7
                                {
                                    fund_devia = -2.600;
                                }
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 25 begins the coarser rows 25 to 40, which list only D, E, F, G, H, JS, K,
                // M, N, P, R, S, T and U. A, B, C, J, V, X, Y and Z to ZC have no case there, so
                // they return 0 for any step above 24. M to U here ignore both the grade and
                // delta.
                case 25:
                    switch (iso_class)
                    {
                        // D is 0.26 at step 25, now the largest positive value in the row because
                        // A, B and C are gone.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.26;
                                break;
                        // E 0.145, F 0.076, G 0.022 at step 25.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.145;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.076;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.022;
                                break;
                        // H is 0 as in every row.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        // JS still calls get_standard_tolerance with step 25 and halves the
                        // result.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                                break;
                        // K at step 25 is delta alone for grades up to IT8, with a zero base, and
                        // stays at the initial 0.0 above IT8. Worked: IT7 with a delta of 0.010
                        // gives 0.010.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = delta;
                                }
                                break;
                        // M is -0.026 whatever the grade. From step 25 there is no grade test and
                        // no delta, unlike rows 1 to 24, where finer grades added delta.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                fund_devia = -0.026;
                                break;
                        // N is a constant -0.044 for every grade, so grades above IT8 no longer
                        // become 0.000 as they did in rows 1 to 24.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                fund_devia = -0.044;
                                break;
                        // P at step 25 is -0.078 for every grade. Worked: IT6 and IT12 both return
                        // -0.078.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                fund_devia = -0.078;
                                break;
                        // R -0.15, S -0.28 at step 25.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                fund_devia = -0.15;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                fund_devia = -0.28;
                                break;
                        // T at step 25 is -0.4 and U -0.6; both are plain constants from this row
                        // on.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                fund_devia = -0.4;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                fund_devia = -0.6;
                                break;
                        // A, B, C, J, V, X, Y, Z, ZA, ZB and ZC end here at step 25 and return 0.
                        default:
                            break;
                    }
					break;
                // Step 26 repeats step 25 for D to P and differs from R on: -0.155, -0.31, -0.45
                // and -0.66. Its inner switch has no default label; in C# an unmatched class then
                // just skips the switch, so the result is the same 0.0 as in rows that have one.
                case 26:
                    switch (iso_class)
                    {
                        // D at step 26 is 0.26, as at step 25.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            fund_devia = 0.26;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            fund_devia = 0.145;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            fund_devia = 0.076;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            fund_devia = 0.022;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            fund_devia = 0;
                            break;
                        // JS at step 26 is half the standard tolerance for step 26.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                            break;
                        // 0 + delta gives the same value as the plain delta at step 25; only
                        // grades up to IT8 assign it.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                            {
                                    fund_devia = 0 + delta;
                            }
                            break;
                        // M at step 26 is -0.026 for every grade.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            fund_devia = -0.026;
                            break;
                        // N is -0.044, P -0.078.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            fund_devia = -0.044;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            fund_devia = -0.078;
                            break;
                        // R at step 26 is -0.155, only 0.005 beyond step 25.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            fund_devia = -0.155;
                            break;
                        // S -0.31, T -0.45.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            fund_devia = -0.31;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            fund_devia = -0.45;
                            break;
                        // U at step 26 is -0.66.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            fund_devia = -0.66;
                            break;
                    }
					break;
                // Step 27 raises D to 0.29, E to 0.16, F to 0.08 and G to 0.024, and moves M, N
                // and P to -0.030, -0.050 and -0.088. Like step 26 it has no default label.
                case 27:
                    switch (iso_class)
                    {
                        // D at step 27 is 0.29.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            fund_devia = 0.29;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            fund_devia = 0.16;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            fund_devia = 0.08;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            fund_devia = 0.024;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            fund_devia = 0;
                            break;
                        // JS uses step 27 in the get_standard_tolerance call.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                            break;
                        // K at step 27 is delta up to IT8, nothing assigned above.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                            {
                                    fund_devia = 0 + delta;
                            }
                            break;
                        // M is -0.030 at step 27.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            fund_devia = -0.030;
                            break;
                        // N -0.050, P -0.088.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            fund_devia = -0.050;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            fund_devia = -0.088;
                            break;
                        // R at step 27 is -0.175.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            fund_devia = -0.175;
                            break;
                        // S -0.34, T -0.5.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            fund_devia = -0.34;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            fund_devia = -0.5;
                            break;
                        // U at step 27 is -0.74.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            fund_devia = -0.74;
                            break;
                    }
					break;
                // Step 28 keeps step 27's D to G, M, N and P, changes R, S, T and U to -0.185,
                // -0.38, -0.56 and -0.84, and again has no default label.
                case 28:
                    switch (iso_class)
                    {
                        // D at step 28 is 0.29, as at step 27.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                            fund_devia = 0.29;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                            fund_devia = 0.16;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                            fund_devia = 0.08;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                            fund_devia = 0.024;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                            fund_devia = 0;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                            fund_devia = get_standard_tolerance(basic_size_step, iso_grade) / 2;
                            break;
                        // K at step 28 is delta for grades up to IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                            if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                            {
                                    fund_devia = 0 + delta;
                            }
                            break;
                        // M -0.030, the same as at step 27.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                            fund_devia = -0.030;
                            break;
                        // N -0.050, P -0.088.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                            fund_devia = -0.050;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                            fund_devia = -0.088;
                            break;
                        // R at step 28 is -0.185.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                            fund_devia = -0.185;
                            break;
                        // S -0.38, T -0.56.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                            fund_devia = -0.38;
                            break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                            fund_devia = -0.56;
                            break;
                        // U at step 28 is -0.84.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                            fund_devia = -0.84;
                            break;
                    }
					break;
                // Step 29 raises D to 0.32 and moves M, N and P to -0.034, -0.056 and -0.100. This
                // row has a default label again.
                case 29:
                    switch (iso_class)
                    {
                        // D at step 29 is 0.32.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.32;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.17;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.086;
                                break;
                        // G is 0.026 at step 29.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.026;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        // JS is half of get_standard_tolerance at step 29.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step,iso_grade) / 2;
                                break;
                        // K at step 29 is delta up to IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = 0 + delta;
                                }
                                break;
                        // M is -0.034 at step 29.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                fund_devia = -0.034;
                                break;
                        // N -0.056, P -0.100.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                fund_devia = -0.056;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                fund_devia = -0.100;
                                break;
                        // R -0.21, S -0.43.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                fund_devia = -0.21;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                fund_devia = -0.43;
                                break;
                        // T -0.62, U -0.94 at step 29.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                fund_devia = -0.62;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                fund_devia = -0.94;
                                break;
                        // Classes with no case in the coarse rows return 0.0 here.
                        default:
                            break;
                    }
					break;
                // Step 30 keeps step 29's D to G, M, N and P and changes R, S, T and U to -0.22,
                // -0.47, -0.68 and -1.05.
                case 30:
                    switch (iso_class)
                    {
                        // D at step 30 is 0.32.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.32;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.17;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.086;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.026;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step,iso_grade) / 2;
                                break;
                        // K at step 30 is delta up to IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = 0 + delta;
                                }
                                break;
                        // M -0.034 at step 30.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                fund_devia = -0.034;
                                break;
                        // N -0.056, P -0.100.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                fund_devia = -0.056;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                fund_devia = -0.100;
                                break;
                        // R -0.22, S -0.47.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                fund_devia = -0.22;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                fund_devia = -0.47;
                                break;
                        // T -0.68 at step 30.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                fund_devia = -0.68;
                                break;
                        // U at step 30 is -1.05, the first U beyond -1.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                fund_devia = -1.05;
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 31 raises D to 0.35 and E to 0.195 and moves M, N and P to -0.040, -0.066
                // and -0.120.
                case 31:
                    switch (iso_class)
                    {
                        // D at step 31 is 0.35.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.35;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.195;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.098;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.028;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step,iso_grade) / 2;
                                break;
                        // K at step 31 is delta up to IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = 0 + delta;
                                }
                                break;
                        // M is -0.040 at step 31.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                fund_devia = -0.040;
                                break;
                        // N -0.066, P -0.120.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                fund_devia = -0.066;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                fund_devia = -0.120;
                                break;
                        // R -0.25, S -0.52.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                fund_devia = -0.25;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                fund_devia = -0.52;
                                break;
                        // T -0.78, U -1.15 at step 31.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                fund_devia = -0.78;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                fund_devia = -1.15;
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 32 keeps step 31's D to G, M, N and P and changes R, S, T and U to -0.26,
                // -0.58, -0.84 and -1.30.
                case 32:
                    switch (iso_class)
                    {
                        // D at step 32 is 0.35.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.35;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.195;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.098;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.028;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step,iso_grade) / 2;
                                break;
                        // K at step 32 is delta up to IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = 0 + delta;
                                }
                                break;
                        // M -0.040 at step 32.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                fund_devia = -0.040;
                                break;
                        // N -0.066, P -0.120.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                fund_devia = -0.066;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                fund_devia = -0.120;
                                break;
                        // R -0.26, S -0.58.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                fund_devia = -0.26;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                fund_devia = -0.58;
                                break;
                        // T -0.84, U -1.30 at step 32.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                fund_devia = -0.84;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                fund_devia = -1.30;
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 33 raises D to 0.39 and G to 0.03 and moves M, N and P to -0.048, -0.078
                // and -0.14.
                case 33:
                    switch (iso_class)
                    {
                        // D at step 33 is 0.39.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.39;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.22;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.11;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.03;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step,iso_grade) / 2;
                                break;
                        // K at step 33 is delta up to IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = 0 + delta;
                                }
                                break;
                        // M -0.048 at step 33.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                fund_devia = -0.048;
                                break;
                        // N -0.078, P -0.14.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                fund_devia = -0.078;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                fund_devia = -0.14;
                                break;
                        // R -0.3, S -0.64.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                fund_devia = -0.3;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                fund_devia = -0.64;
                                break;
                        // T -0.96, U -1.45 at step 33.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                fund_devia = -0.96;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                fund_devia = -1.45;
                                break;
                        default:
                            break;
                    }
					break;
                // Step 34 keeps step 33's D to G, M, N and P and changes R, S, T and U to -0.33,
                // -0.72, -1.05 and -1.60.
                case 34:
                    switch (iso_class)
                    {
                        // D at step 34 is 0.39.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.39;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.22;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.11;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.03;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step,iso_grade) / 2;
                                break;
                        // K at step 34 is delta up to IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = 0 + delta;
                                }
                                break;
                        // M -0.048 at step 34.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                fund_devia = -0.048;
                                break;
                        // N -0.078, P -0.14.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                fund_devia = -0.078;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                fund_devia = -0.14;
                                break;
                        // R -0.33, S -0.72.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                fund_devia = -0.33;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                fund_devia = -0.72;
                                break;
                        // T -1.05, U -1.60 at step 34.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                fund_devia = -1.05;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                fund_devia = -1.60;
                                break;
                        default:
                            break;
                    }
					break;
                // Step 35 raises D to 0.43 and moves M, N and P to -0.058, -0.092 and -0.17.
                case 35:
                    switch (iso_class)
                    {
                        // D at step 35 is 0.43.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.43;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.24;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.12;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.032;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step,iso_grade) / 2;
                                break;
                        // K at step 35 is delta up to IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = 0 + delta;
                                }
                                break;
                        // M -0.058 at step 35.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                fund_devia = -0.058;
                                break;
                        // N -0.092, P -0.17.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                fund_devia = -0.092;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                fund_devia = -0.17;
                                break;
                        // R -0.37, S -0.82.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                fund_devia = -0.37;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                fund_devia = -0.82;
                                break;
                        // T -1.20, U -1.85 at step 35.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                fund_devia = -1.20;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                fund_devia = -1.85;
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 36 keeps step 35's D to G, M, N and P and changes R, S, T and U to -0.4,
                // -0.92, -1.35 and -2.
                case 36:
                    switch (iso_class)
                    {
                        // D at step 36 is 0.43.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.43;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.24;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.12;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.032;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step,iso_grade) / 2;
                                break;
                        // K at step 36 is delta up to IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = 0 + delta;
                                }
                                break;
                        // M -0.058 at step 36.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                fund_devia = -0.058;
                                break;
                        // N -0.092, P -0.17.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                fund_devia = -0.092;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                fund_devia = -0.17;
                                break;
                        // R -0.4, S -0.92.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                fund_devia = -0.4;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                fund_devia = -0.92;
                                break;
                        // T -1.35; U is written -2, an int literal converted to double -2.0 on
                        // assignment.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                fund_devia = -1.35;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                fund_devia = -2;
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 37 raises D to 0.48 and moves M, N and P to -0.068, -0.11 and -0.195.
                case 37:
                    switch (iso_class)
                    {
                        // D at step 37 is 0.48.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.48;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.26;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.13;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.034;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step,iso_grade) / 2;
                                break;
                        // K at step 37 is delta up to IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = 0 + delta;
                                }
                                break;
                        // M -0.068 at step 37.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                fund_devia = -0.068;
                                break;
                        // N -0.11, P -0.195.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                fund_devia = -0.11;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                fund_devia = -0.195;
                                break;
                        // R -0.44, S -1.0.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                fund_devia = -0.44;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                fund_devia = -1.0;
                                break;
                        // T -1.5, U -2.3 at step 37.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                fund_devia = -1.5;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                fund_devia = -2.3;
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 38 keeps step 37's D to G, M, N and P and changes R, S, T and U to -0.46,
                // -1.1, -1.65 and -2.5.
                case 38:
                    switch (iso_class)
                    {
                        // D at step 38 is 0.48.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.48;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.26;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.13;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.034;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step,iso_grade) / 2;
                                break;
                        // K at step 38 is delta up to IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = 0 + delta;
                                }
                                break;
                        // M -0.068 at step 38.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                fund_devia = -0.068;
                                break;
                        // N -0.11, P -0.195.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                fund_devia = -0.11;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                fund_devia = -0.195;
                                break;
                        // R -0.46, S -1.1.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                fund_devia = -0.46;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                fund_devia = -1.1;
                                break;
                        // T -1.65, U -2.5 at step 38.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                fund_devia = -1.65;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                fund_devia = -2.5;
                                break;
                        default:
                            break;
                    }
                    break;
                // Step 39 raises D to 0.52, E to 0.29, F to 0.145 and G to 0.038, and moves M, N
                // and P to -0.076, -0.135 and -0.24.
                case 39:
                    switch (iso_class)
                    {
                        // D at step 39 is 0.52.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.52;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.29;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.145;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.038;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step,iso_grade) / 2;
                                break;
                        // K at step 39 is delta up to IT8.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = 0 + delta;
                                }
                                break;
                        // M -0.076 at step 39.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                fund_devia = -0.076;
                                break;
                        // N -0.135, P -0.24.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                fund_devia = -0.135;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                fund_devia = -0.24;
                                break;
                        // R -0.55, S -1.25.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                fund_devia = -0.55;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                fund_devia = -1.25;
                                break;
                        // T -1.9, U -2.9 at step 39.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                fund_devia = -1.9;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                fund_devia = -2.9;
                                break;
                        default:
                            break;
                    }
					break;
                // Step 40 is the last row; any larger step reaches the outer default. It keeps
                // step 39's D to G, M, N and P and changes R, S, T and U to -0.58, -1.4, -2.1 and
                // -3.2.
                case 40:
                    switch (iso_class)
                    {
                        // D at step 40 is 0.52.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_D:
                                fund_devia = 0.52;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_E:
                                fund_devia = 0.29;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_F:
                                fund_devia = 0.145;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_G:
                                fund_devia = 0.038;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_H:
                                fund_devia = 0;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_JS:
                                fund_devia = get_standard_tolerance(basic_size_step,iso_grade) / 2;
                                break;
                        // K at step 40 is delta up to IT8, as in every row from 25.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_K:
                                if (iso_grade <= ISO_TOL_GRADE.ISO_TOL_GRADE_IT8)// levels 6-8
                                {
                                    fund_devia = 0 + delta;
                                }
                                break;
                        // M -0.076 at step 40.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_M:
                                fund_devia = -0.076;
                                break;
                        // N -0.135, P -0.24.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_N:
                                fund_devia = -0.135;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_P:
                                fund_devia = -0.24;
                                break;
                        // R -0.58, S -1.4.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_R:
                                fund_devia = -0.58;
                                break;
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_S:
                                fund_devia = -1.4;
                                break;
                        // T -2.1 at step 40.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_T:
                                fund_devia = -2.1;
                                break;
                        // U at step 40 is -3.2, the most negative value anywhere in the table.
                        case ISO_TOL_CLASS.ISO_TOL_CLASS_U:
                                fund_devia = -3.2;
                                break;
                        default:
                            break;
                    }
                    break;
                // Any step above 40 lands here, and the method returns the initial 0.0, just as
                // the guard does for a negative step. Worked: step 41 with class H and grade IT7
                // returns 0.
                default:
                    break;
            }

            // Single exit for every table path. The value is whatever the selected case wrote, or
            // the initial 0.0 when nothing matched.
            return (fund_devia);
        }
        
    }
}
