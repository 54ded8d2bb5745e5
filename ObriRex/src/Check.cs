/*
 * Cleans up pen strokes as they arrive: CheckDot is called once per incoming Dot with the caller's
 * stroke buffer srcDots and output list effectDots, and fills effectDots with the points to emit
 * for that call. A position is x + fx/128 and y + fy/128, and the rules compare segment lengths
 * from dis and turn angles from angle (180 for a straight run) against fixed thresholds. While a
 * stroke grows, judge looks at the newest five points and settles the third-newest, so output
 * trails input by two points. When a stroke ends, judgeless handles strokes of at most five points
 * and judgeend settles the last three of longer ones. Stray points are moved next to a neighbour
 * (firstDotMod, lastDotMod), to a midpoint (middleDotMod) or to the crossing of two lines
 * (computeCrossingDotX/Y), and corrected dots are written back into srcDots so later windows see
 * them. The caller must pass the same srcDots list for every dot of one pen, since it is the only
 * state carried between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ObriRex
{
    /// <summary>
    /// Keeps no stroke state in its fields, which are only thresholds; everything that changes
    /// between calls lives in the srcDots list the caller passes in.
    /// </summary>
    public class Check
    {
        /// <summary>
        /// Segment-length threshold in position units (x + fx/128); rules compare steps against 4
        /// and against 2 * DISTANCE = 8 to tell short steps from long ones.
        /// </summary>
        private int DISTANCE = 4;
        /// <summary>
        /// Turn-angle bound in degrees, used only in the five-point case of judgeless, where a turn
        /// above 140 at third, together with a sharp turn at second, pulls first onto second.
        /// </summary>
        private int ANGLE = 140;
        /// <summary>
        /// Minimum step length, mostly used scaled: 0.2 * mindis = 0.1 and 0.5 * mindis = 0.25 are
        /// the floors that steps must exceed before some angle rules in judge and judgeend apply.
        /// </summary>
        float mindis = 0.5f;

        /// <summary>
        /// Buffers one incoming dot and returns effectDots with whatever is ready to emit, which
        /// may be nothing. effectDots is cleared on entry, and the judge helpers append into that
        /// same list and return it, so the result holds only this call's output. Pen-state
        /// transitions decide whether the dot extends the current stroke, ends it, or ends it and
        /// starts a new one.
        /// </summary>
        public List<Dot> CheckDot(Dot dot, ref List<Dot> srcDots, ref List<Dot> effectDots)
        {
            effectDots.Clear();
            int SrcDotSize = srcDots.Count;
            if (SrcDotSize == 0)
            {
                // A lone first dot cannot be judged, so it is only buffered and the empty list is
                // returned.
                srcDots.Add(dot);
                return effectDots;
            }
            else if(SrcDotSize > 0)
            {
                // The newest buffered dot; its pen state compared with the new dot's decides which
                // transition applies.
                Dot checkDot = srcDots.ElementAt(SrcDotSize - 1);
                if (checkDot.type == DotType.PEN_UP && dot.type == DotType.PEN_MOVE)
                {
                    // 当上一次落笔，一次未运动，一次仍为落笔时，第二个点(用于判断)需强制为上落笔标志
                    dot.type = DotType.PEN_DOWN;
                }
                // Two pen-downs in a row when the previous one has a non-zero count: a pen-up copy
                // of the previous dot with its count raised by one is emitted by itself. The
                // buffer then restarts from the new dot without running any finalizing judge on
                // the old points.
                if ((checkDot.type == DotType.PEN_DOWN) && (dot.type == DotType.PEN_DOWN) && (checkDot.count != 0))
                { 
                    Dot updot = checkDot;
                    updot.type = DotType.PEN_UP;
                    updot.count = checkDot.count + 1;
                    srcDots.Add(updot);
                    effectDots.Add(updot);
                    srcDots.Clear();
                    srcDots.Add(dot);
                    return effectDots;
                }
                else if (checkDot.type == DotType.PEN_MOVE && dot.type == DotType.PEN_DOWN)
                {
                    // A move followed directly by a pen-down means the stroke ended without a
                    // pen-up. One is made from the last move dot with a count one higher and
                    // appended, and the stroke is finalized before the buffer restarts.
                    Dot updot = new Dot(checkDot);
                    updot.type = DotType.PEN_UP;
                    updot.count = checkDot.count + 1;    // 强制上落笔点的时间标志+1
                    srcDots.Add(updot);
                    // Five or fewer points, including the synthetic pen-up, means the stroke had
                    // at most four before it, so judge never ran and judgeless outputs them all.
                    // Otherwise judge has emitted up to the fourth-newest point, and judgeend
                    // settles the last three.
                    if (srcDots.Count <= 5)
                    {
                        effectDots = judgeless(effectDots, ref srcDots);
                    }
                    else
                    {
                        effectDots = judgeend(effectDots, ref srcDots);
                    }
                    // The new pen-down becomes the first dot of the next stroke's buffer.
                    srcDots.Clear();
                    srcDots.Add(dot);
                    return effectDots;
                }
                else if (checkDot.Equals(dot))
                {
                    // A repeat of the last buffered dot, by Dot.Equals, is ignored: nothing is
                    // buffered or output.
                    return effectDots;
                }
            }
            SrcDotSize = srcDots.Count;
            if (dot.type == DotType.PEN_UP)  // 如果是笔画上落笔点
            {
                Console.WriteLine("笔画结束");
                // The pen-up is appended unless it repeats the last dot. The stroke is then
                // finalized the same way as above, and the buffer is emptied so the next dot takes
                // the empty-buffer path.
                if (!srcDots.ElementAt(SrcDotSize - 1).Equals(dot))
                {
                    srcDots.Add(dot);
                }
                if (srcDots.Count <= 5)
                {
                    effectDots = judgeless(effectDots, ref srcDots);
                }
                else
                {
                    effectDots = judgeend(effectDots, ref srcDots);
                }
                srcDots.Clear(); 
            }
            else// 如果是笔画正常点
            {
                Console.WriteLine("笔画正常");
                srcDots.Add(dot);
                // Once the buffer holds five or more points, each new point runs judge on the
                // newest five, which normally emits the third-newest; with fewer than five nothing
                // is emitted yet. Example: after the seventh point the window is indices 2 to 6
                // and index 4 is judged.
                if (srcDots.Count >= 5)
                {
                    effectDots = judge(effectDots, ref srcDots);
                }
            }
            return effectDots;
        }

        /// <summary>
        /// Judges the five newest points and emits the middle one, A, after any correction. On the
        /// very first window (exactly five points) it also corrects and emits C and B first. After
        /// page-id repair, rules run in a fixed order and the first match writes A (sometimes also
        /// D) back into srcDots and returns; if none matches, A is emitted as it stands.
        /// </summary>
        private List<Dot> judge(List<Dot> effectDots, ref List<Dot> srcDots)
        {
            int SrcDotSize = srcDots.Count;
            // Time order is C, B, A, D, E: C = n-5, B = n-4, A = n-3, D = n-2, E = n-1, so A has
            // two points on each side.
            Dot A = srcDots.ElementAt(SrcDotSize - 3);
            Dot B = srcDots.ElementAt(SrcDotSize - 4);
            Dot C = srcDots.ElementAt(SrcDotSize - 5);
            Dot D = srcDots.ElementAt(SrcDotSize - 2);
            Dot E = srcDots.ElementAt(SrcDotSize - 1);
            // dis_ca is the C–B step (not C to A), and angle_cba is the turn at B between C and A.
            // Angles are 180 for a straight run and approach 0 when the path doubles back.
            float dis_ca = dis(C, B);
            float dis_ba = dis(B, A);
            float dis_ad = dis(A, D);
            float dis_de = dis(D, E);
            float angle_cba = angle(C, B, A);
            float angle_bad = angle(B, A, D);
            float angle_ade = angle(A, D, E);

            float k1 = slope(C, B);
            float k2 = slope(B, A);
            float k3 = slope(A, D);
            float k4 = slope(D, E);
            // 最前一个点 倒数第五个点
            if (SrcDotSize == 5)
            {
                // Page ids of the first three points are made to agree: a C that differs from
                // matching B and A takes their page, and a B that differs while C and A match
                // takes C's page.
                if (C.pageId != B.pageId && B.pageId == A.pageId)
                {
                    C.pageId = A.pageId;
                }
                if (C.pageId != B.pageId && C.pageId == A.pageId)
                {
                    B.pageId = C.pageId;
                }

                // firstDotMod(X, Y, ...) moves X to just below Y, so these rules pull an early
                // point onto its successor. C–B and B–A both over 8 pull B onto A. A C–B over 8
                // before a shorter B–A pulls C onto B when the turn at B is under 120 or C–B
                // exceeds ten times B–A.
                if (dis_ca > 2 * DISTANCE && dis_ba > 2 * DISTANCE)
                {
                    B = firstDotMod(B, A, D);
                }
                if (dis_ca > 2 * DISTANCE && dis_ba < 2 * DISTANCE)
                {
                    if ((angle_cba < 120) || dis_ca > dis_ba * 10)
                    {
                        C = firstDotMod(C, B, A);
                    }
                }
                // The dis_ and angle_ locals keep the values of the original positions, while the
                // inline angle(...) calls here see any dot already moved by an earlier rule, so
                // reordering these rules can change results.
                if (dis_ca > DISTANCE)
                {
                    if (dis_ba > 2 * DISTANCE && angle_cba < 60)
                    {
                        B = firstDotMod(B, A, D);
                    }
                    else if (dis_ad > DISTANCE && (angle(C, A, D) < 60 || angle(C, B, D) < 60))
                    {
                        // A and B are both moved to just below D, landing on the same spot.
                        A = firstDotMod(A, D, E);
                        B = firstDotMod(B, D, E);
                    }
                }
                else if (dis_ba > 2 * DISTANCE && dis_ad < 2 * DISTANCE)
                {
                    if (angle_cba < 120 || dis_ba > dis_ca * 5 && dis_ba > dis_ad * 5)
                    {
                        B = firstDotMod(B, A, D);
                        C = firstDotMod(C, B, A);
                    }
                }
                if (dis_ca > DISTANCE && dis_ba > DISTANCE && angle_cba < 120 && angle(C, A, D) > 150)
                {
                    B = firstDotMod(C, B, A);
                }
                // Steps over 2 each way, but C and A within 0.1 of each other and a turn under 30
                // at B: B is a spike that returns to where it left, and it is pulled onto A.
                if (dis_ca > 2 && dis_ba > 2 && dis(C, A) < 0.1 && angle_cba < 30)
                {
                    B = firstDotMod(B, A, D);
                }
                // With all of the first three steps over 0.5, a bend at D, and every listed angle
                // at B and A under 60, A is moved just below D and then B just below the moved A.
                if (dis_ca > mindis && dis_ba > mindis && dis_ad > mindis && angle_ade < 150)
                {
                    if (angle(C, B, D) < 60 && angle(C, A, D) < 60 && angle(C, B, E) < 60 && angle(C, A, E) < 60)
                    {
                        A = firstDotMod(A, D, E);
                        B = firstDotMod(B, A, D);
                    }
                }
                // Short first steps (C–B between 0.4 and 4, B–A between 0.2 and 4) get finer turn
                // tests at B; each match pulls B onto A.
                if (dis_ca > 0.4 && dis_ca < DISTANCE && dis_ba > 0.2 && dis_ba < DISTANCE)
                {
                    if (angle_cba < 135 && angle_cba > 90 && angle_bad < 150 && angle_ade < 150 && angle(C, A, D) > 150)
                    {
                        B = firstDotMod(B, A, D);
                    }
                    if (angle_cba > 30 && angle_cba < 90 && angle(C, A, D) > 150 && angle_bad < 120)
                    {
                        B = firstDotMod(B, A, D);
                    }
                    if (dis_ca < 1 && dis_ba < 1 && angle_cba > 30 && angle_cba < 60)
                    {
                        B = firstDotMod(B, A, D);
                    }
                    if (angle_cba < 30 && dis(C, A) < 1 && angle(C, A, D) < 120 && angle_bad < 150)
                    {
                        B = firstDotMod(B, A, D);
                    }
                }
                // && binds tighter than ||, so this reads (C–B > 10 × B–A and B–A > 0.015) or
                // (turn at B < 120 and (C–B > 4 × B–A or turn at A > 150)). Example: C–B = 2 and
                // B–A = 0.1 match the first half, and C is pulled onto B because both steps exceed
                // 0.05.
                if (dis_ca > 10 * dis_ba && dis_ba > 0.015 || angle_cba < 120 && (dis_ca > 4 * dis_ba || angle_bad > 150))
                {
                    if (dis_ca > 0.05 && dis_ba > 0.05)
                    {
                        C = firstDotMod(C, B, A);
                    }
                }
                // Sub-unit steps with a sharp turn at B, a straight run through A and C–A–D under
                // 120 also pull C onto B.
                if (dis_ca > 0.2 * mindis && dis_ba > 0.5 * mindis && dis_ca < 1 && dis_ba < 1 && dis_ad < 1 && angle_cba < 90 && angle_bad > 150 && angle(C, A, D) < 120)
                {
                    C = firstDotMod(C, B, A);
                }

                // Writes the corrected C and B over positions 0 and 1: Insert shifts the old dot
                // one place right, and RemoveAt at the next index deletes it. Example: [c, b, a,
                // d, e] → insert C at 0 → [C, c, b, a, d, e] → remove 1 → [C, b, a, d, e], then
                // the same at index 1 for B.
                srcDots.Insert(SrcDotSize - 5, C);
                srcDots.RemoveAt(SrcDotSize + 1 - 5);
                srcDots.Insert(SrcDotSize - 4, B);
                srcDots.RemoveAt(SrcDotSize + 1 - 4);
                // Only this first window emits C and B; later windows emit at most their A, so
                // output follows stroke order.
                effectDots.Add(C);
                effectDots.Add(B);
            }

            // Page-id repair run on every window: an A whose page differs from both B and D while
            // they agree takes C's page; when B, A and D agree, C and E follow A; when C, A and B
            // agree, D and E follow A.
            if (B.pageId == D.pageId && A.pageId != B.pageId && A.pageId != D.pageId)
            {
                A.pageId = C.pageId;
            }
            if (B.pageId == A.pageId && A.pageId == D.pageId)
            {
                if (C.pageId != A.pageId || E.pageId != A.pageId)
                {
                    C.pageId = A.pageId;
                    E.pageId = A.pageId;
                }
            }
            if (C.pageId == A.pageId && A.pageId == B.pageId)
            {
                if (E.pageId != A.pageId || D.pageId != A.pageId)
                {
                    D.pageId = A.pageId;
                    E.pageId = A.pageId;
                }
            }
            if (C.pageId == A.pageId && A.pageId == B.pageId)
            {
                if (B.pageId != A.pageId || C.pageId != A.pageId)
                {
                    B.pageId = A.pageId;
                    C.pageId = A.pageId;
                }
            }

            // From here rules are tried in order, and the first match decides A. A keep rule
            // writes A back unchanged and emits it; a snap rule first moves A to just past B with
            // lastDotMod(C, B, A). Here B–A and A–D both exceed 2 while B and D are within 0.5 of
            // each other, so A sticks out and is snapped back.
            if (dis_ba > 2 && dis_ad > 2 && dis(B, D) < 0.5)
            {
                A = lastDotMod(C, B, A);

                // Replaces index n-3 in place: Insert pushes the old A to n-2 and RemoveAt(n-2)
                // deletes it. Example with n = 7: insert at 4, remove at 5.
                srcDots.Insert(SrcDotSize - 3, A);
                srcDots.RemoveAt(SrcDotSize + 1 - 3);
                effectDots.Add(A);
                return effectDots;
            }
            // A long jump into A, a tiny A–D step and a long jump out: A is snapped to B, then D
            // to just past the new A. Example with non-negative coordinates: B at x = 10 gives A
            // at 10 + 1/128 and D at 10 + 2/128.
            if (dis_ba > 2 * DISTANCE && dis_ad < 1 && dis_de > 2 * DISTANCE)
            {
                A = lastDotMod(C, B, A);
                D = lastDotMod(B, A, D);

                srcDots.Insert(SrcDotSize - 3, A);
                srcDots.RemoveAt(SrcDotSize + 1 - 3);
                // D is replaced at n-2 the same way. It is not emitted now but becomes A in the
                // next window, so its corrected position is what gets judged next.
                srcDots.Insert(SrcDotSize - 2, D);
                srcDots.RemoveAt(SrcDotSize + 1 - 2);

                effectDots.Add(A);
                return effectDots;
            }
            // Both steps over DISTANCE with a turn under 30 at A: an out-and-back spike, snapped
            // onto B.
            if (dis_ba > DISTANCE && dis_ad > DISTANCE && angle_bad < 30)
            {
                A = lastDotMod(C, B, A);

                srcDots.Insert(SrcDotSize - 3, A);
                srcDots.RemoveAt(SrcDotSize + 1 - 3);

                effectDots.Add(A);
                return effectDots;
            }
            // All three turns over 160 mean a nearly straight run; A is kept as it is.
            if (angle_cba > 160 && angle_bad > 160 && angle_ade > 160)
            {
                srcDots.Insert(SrcDotSize - 3, A);
                srcDots.RemoveAt(SrcDotSize + 1 - 3);

                effectDots.Add(A);
                return effectDots;
            }
            if (dis_ca < 0.016 && dis_ba > 120 && dis_ad < 2 * DISTANCE && dis_ad < 10 * dis_de && dis_ba < 2 * DISTANCE)
            {
                srcDots.Insert(SrcDotSize - 3, A);
                srcDots.RemoveAt(SrcDotSize + 1 - 3);
                effectDots.Add(A);
                return effectDots;
            }
            // Keep rules comparing the local turn B–A–D with the wider C–A–E over two steps.
            // Example: C–A–E = 70 with B–A–D = 130 matches here, and A is emitted unmoved.
            if (angle(C, A, E) < 90 && angle_bad > 120)
            {
                srcDots.Insert(SrcDotSize - 3, A);
                srcDots.RemoveAt(SrcDotSize + 1 - 3);

                effectDots.Add(A);
                return effectDots;
            }
            if (angle(C, A, E) < 60 && angle_bad > 90)
            {
                srcDots.Insert(SrcDotSize - 3, A);
                srcDots.RemoveAt(SrcDotSize + 1 - 3);

                effectDots.Add(A);
                return effectDots;
            }
            if (angle(C, A, E) < 60 && angle_cba > 150 && angle_ade > 150)
            {
                srcDots.Insert(SrcDotSize - 3, A);
                srcDots.RemoveAt(SrcDotSize + 1 - 3);

                effectDots.Add(A);
                return effectDots;
            }
            if (angle_bad > angle(C, A, D) && angle_bad > angle(B, A, E) && angle(C, A, E) < 90)
            {
                srcDots.Insert(SrcDotSize - 3, A);
                srcDots.RemoveAt(SrcDotSize + 1 - 3);

                effectDots.Add(A);
                return effectDots;
            }
            // The single & is the non-short-circuit boolean AND; with bool operands the result
            // equals that of &&.
            if (angle_cba > 150 & angle(C, A, E) > 150 && angle_ade < 90)
            {
                srcDots.Insert(SrcDotSize - 3, A);
                srcDots.RemoveAt(SrcDotSize + 1 - 3);

                effectDots.Add(A);
                return effectDots;
            }
            // A nearly straight turn at A (over 160) beside a neighbour turn over 150 is kept.
            if (angle_bad > 160)
            {
                if (angle_cba > 150 || angle_ade > 150)
                {
                    srcDots.Insert(SrcDotSize - 3, A);
                    srcDots.RemoveAt(SrcDotSize + 1 - 3);

                    effectDots.Add(A);
                    return effectDots;
                }
            }
            // && binds tighter than ||: (B–A < 2, A–D > 8, D–E < 2, and B–A or D–E under 1) or
            // (A–D more than 20 times each of C–B, B–A and D–E). Returning here emits nothing and
            // leaves A unchanged in the buffer; the next window sees it as B, not A. Example: B–A
            // = 0.5, A–D = 9, D–E = 1.5 matches.
            if (dis_ba < 2 && dis_ad > 8 && dis_de < 2 && (dis_ba < 1 || dis_de < 1) ||
                dis_ad > 20 * dis_ca && dis_ad > 20 * dis_ba && dis_ad > 20 * dis_de)
            {
                //薄笔画
                return effectDots;
            }
            // Short steps on both sides of A after a C–B step above 0.016: the nested rules choose
            // between keeping A and snapping it onto B.
            if(dis_ca > 0.016 && dis_ba < DISTANCE && dis_ad < DISTANCE)
            {   
                // Reads (B–A > 0.1 and A–D > 0.1) or (B–A > 1 and A–D > 0.02) or (A–D > 1 and B–A
                // > 0.02), so one side may be tiny if the other exceeds 1.
                if (dis_ba > 0.2 * mindis && dis_ad > 0.2 * mindis || (dis_ba > 1 && dis_ad > 0.02) || (dis_ad > 1 && dis_ba > 0.02))
                {
                    // A turn under 30 at A next to a straight neighbour is kept when the two-step
                    // angle from B or D is sharp. The following rule snaps the same sharp turn
                    // when a neighbour bends under 120.
                    if (angle_bad < 30)
                    {
                        if (angle_cba > 150 || angle_ade > 150)
                        {
                            if (angle(C, B, E) < 60 || angle(C, D, E) < 60)
                            {
                                srcDots.Insert(SrcDotSize - 3, A);
                                srcDots.RemoveAt(SrcDotSize + 1 - 3);
                                effectDots.Add(A);
                                return effectDots;
                            }
                        }
                    }
                    if (angle_bad < 30)
                    {
                        if (angle_cba < 120 || angle_ade < 120)
                        {
                            A = lastDotMod(C, B, A);

                            srcDots.Insert(SrcDotSize - 3, A);
                            srcDots.RemoveAt(SrcDotSize + 1 - 3);
                            effectDots.Add(A);
                            return effectDots;
                        }
                    }
                    // A turn between 30 and 60 that is sharper than D's snaps A when a neighbour
                    // bends under 120, or when both bend under 150 and some two-step angle through
                    // B or D exceeds 135.
                    if (angle_ade > angle_bad && angle_bad > 30 && angle_bad < 60)
                    {
                        if (angle_cba < 120 || angle_ade < 120 || angle_cba < 150 && angle_ade < 150 && (angle(C, B, D) > 135 || angle(C, B, E) > 135 || angle(C, D, E) > 135 || angle(B, D, E) > 135))
                        {
                            A = lastDotMod(C, B, A);

                            srcDots.Insert(SrcDotSize - 3, A);
                            srcDots.RemoveAt(SrcDotSize + 1 - 3);
                            effectDots.Add(A);
                            return effectDots;
                        }
                    }
                    // With D's turn over 75 and A sharper than a neighbour, rules go by bands of
                    // the turn at A. The first (90 to 120, a wide neighbour, a sharp C–B–E or
                    // B–D–E) keeps A. Every later one in this block snaps A to B when its wider
                    // angles through B and D pass.
                    if (angle_ade > 75)
                    {
                        if (angle_bad < angle_ade || angle_bad < angle_cba)
                        {
                            if (angle_bad > 90 && angle_bad < 120)
                            {
                                if (angle_cba > 150 || angle_ade > 150)
                                {
                                    if (angle(C, B, E) < 90 || angle(B, D, E) < 90)
                                    {
                                        srcDots.Insert(SrcDotSize - 3, A);
                                        srcDots.RemoveAt(SrcDotSize + 1 - 3);
                                        effectDots.Add(A);
                                        return effectDots;
                                    }
                                }
                            }
                            if (angle_bad > 90 && angle_bad < 120)
                            {
                                if (angle_cba < 150 || angle_ade < 150)
                                {
                                    if (angle(C, B, D) > 150 || angle(C, B, E) > 150 || angle(C, D, E) > 150 || angle(B, D, E) > 150)
                                    {
                                        A = lastDotMod(C, B, A);

                                        srcDots.Insert(SrcDotSize - 3, A);
                                        srcDots.RemoveAt(SrcDotSize + 1 - 3);
                                        effectDots.Add(A);
                                        return effectDots;
                                    }
                                }
                            }
                            if (angle_bad > 120 && angle_bad < 150 && angle_cba < 150 && angle_ade < 150 && angle(C, B, D) > 150 && angle(B, D, E) > 150 && angle(C, B, E) > 150 && angle(C, D, E) > 150)
                            {
                                A = lastDotMod(C, B, A);

                                srcDots.Insert(SrcDotSize - 3, A);
                                srcDots.RemoveAt(SrcDotSize + 1 - 3);
                                effectDots.Add(A);
                                return effectDots;
                            }
                            if (angle_bad > 60 && angle_bad < 120 && angle_ade > 90)
                            {
                                if (angle_cba < 150 || angle_ade < 150)
                                {
                                    if (angle(C, B, D) > 150 || angle(C, B, E) > 150 || angle(C, D, E) > 150 || angle(B, D, E) > 150)
                                    {
                                        A = lastDotMod(C, B, A);

                                        srcDots.Insert(SrcDotSize - 3, A);
                                        srcDots.RemoveAt(SrcDotSize + 1 - 3);
                                        effectDots.Add(A);
                                        return effectDots;
                                    }
                                }
                            }
                            if (angle_bad < 120 && angle_bad > 60 && angle_cba > 150 && angle_ade > 150)
                            {
                                if (angle(C, B, D) > 160 || angle(B, D, E) > 160)
                                {
                                    A = lastDotMod(C, B, A);

                                    srcDots.Insert(SrcDotSize - 3, A);
                                    srcDots.RemoveAt(SrcDotSize + 1 - 3);
                                    effectDots.Add(A);
                                    return effectDots;
                                }
                            }
                            if (angle_bad < 90)
                            {
                                if (angle_cba > 150 || angle_ade > 150)
                                {
                                    if (angle(C, B, D) > 120 || angle(B, D, E) > 120)
                                    {
                                        A = lastDotMod(C, B, A);

                                        srcDots.Insert(SrcDotSize - 3, A);
                                        srcDots.RemoveAt(SrcDotSize + 1 - 3);
                                        effectDots.Add(A);
                                        return effectDots;
                                    }
                                }
                            }
                            if (angle_bad < 150 && angle_cba > 150 && angle_ade > 150 && angle(C, B, D) > 160 && angle(C, B, E) > 160 && angle(C, D, E) > 160 && angle(B, D, E) > 160)
                            {
                                A = lastDotMod(C, B, A);

                                srcDots.Insert(SrcDotSize - 3, A);
                                srcDots.RemoveAt(SrcDotSize + 1 - 3);
                                effectDots.Add(A);
                                return effectDots;
                            }
                            if (angle_bad < 150)
                            {
                                if (angle_cba > 150 || angle_ade > 150)
                                {
                                    if (angle(C, B, D) > 150 && angle(C, B, E) > 150 && angle(C, D, E) > 150 && angle(B, D, E) > 150)
                                    {
                                        A = lastDotMod(C, B, A);

                                        srcDots.Insert(SrcDotSize - 3, A);
                                        srcDots.RemoveAt(SrcDotSize + 1 - 3);
                                        effectDots.Add(A);
                                        return effectDots;
                                    }
                                }
                            }
                            if (angle_bad > 150 && angle_bad < 160 && angle_cba > 160 && angle_ade > 150)
                            {
                                if ((angle(C, B, D) > 160 && angle(C, B, E) > 160) || (angle(C, D, E) > 160 && angle(B, D, E) > 160))
                                {
                                    A = lastDotMod(C, B, A);

                                    srcDots.Insert(SrcDotSize - 3, A);
                                    srcDots.RemoveAt(SrcDotSize + 1 - 3);
                                    effectDots.Add(A);
                                    return effectDots;
                                }
                            }
                            // Precedence makes B–D–E over 170 enough on its own; the B–A–D bound
                            // only guards the C–B–D half.
                            if ((angle_bad < 150 && angle(C, B, D) > 170) || angle(B, D, E) > 170)
                            {
                                A = lastDotMod(C, B, A);

                                srcDots.Insert(SrcDotSize - 3, A);
                                srcDots.RemoveAt(SrcDotSize + 1 - 3);
                                effectDots.Add(A);
                                return effectDots;
                            }
                            if (dis_ba > 0.5 && dis_ad > 0.5 && angle_bad > 120 && angle_bad < 160)
                            {
                                if (angle_cba < 150 || angle_ade < 150)
                                {
                                    if ((angle(C, B, D) > 160 && angle(C, B, E) > 160) || (angle(C, D, E) > 160 && angle(B, D, E) > 160))
                                    {
                                        A = lastDotMod(C, B, A);

                                        srcDots.Insert(SrcDotSize - 3, A);
                                        srcDots.RemoveAt(SrcDotSize + 1 - 3);
                                        effectDots.Add(A);
                                        return effectDots;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached when no earlier rule returned: long steps on both sides and a turn between
            // 60 and 120 at A snap A onto B when one of the wider angle tests holds.
            if (dis_ba > DISTANCE && dis_ad > DISTANCE && angle_bad > 60 && angle_bad < 120)
            {
                if (angle(C, B, D) > 150 || angle(C, B, E) < 150 || angle(C, D, E) > 150 || angle(B, D, E) > 150)
                {
                    A = lastDotMod(C, B, A);

                    srcDots.Insert(SrcDotSize - 3, A);
                    srcDots.RemoveAt(SrcDotSize + 1 - 3);
                    effectDots.Add(A);
                    return effectDots;
                }
            }
            if (dis_ba > DISTANCE && dis_ad > DISTANCE && angle_bad < 60 && dis_ca < 1 && dis_ba < 1)
            {
                A = lastDotMod(C, B, A);

                srcDots.Insert(SrcDotSize - 3, A);
                srcDots.RemoveAt(SrcDotSize + 1 - 3);
                effectDots.Add(A);
                return effectDots;
            }
            if (dis_ba > DISTANCE && dis_ba < 1 && dis_ad > DISTANCE && angle(C, B, E) > 120)
            {
                A = lastDotMod(C, B, A);
                D = lastDotMod(B, A, D);
                srcDots.Insert(SrcDotSize - 3, A);
                srcDots.RemoveAt(SrcDotSize + 1 - 3);
                srcDots.Insert(SrcDotSize - 2, D);
                srcDots.RemoveAt(SrcDotSize + 1 - 2);
                effectDots.Add(A);
                return effectDots;
            }
            // Either side long with a turn under 90 at A: A is snapped onto B when one of the
            // wider angle tests holds.
            if (dis_ba > DISTANCE || dis_ad > DISTANCE)
            {
                if (angle_bad < 90)
                {
                    if (angle(C, B, D) > 150 || angle(C, B, E) < 150 || angle(C, D, E) > 150 || angle(B, D, E) > 150)
                    {
                        A = lastDotMod(C, B, A);

                        srcDots.Insert(SrcDotSize - 3, A);
                        srcDots.RemoveAt(SrcDotSize + 1 - 3);
                        effectDots.Add(A);
                        return effectDots;
                    }
                }
            }
            // Turns under 30 at A and at D, seen from B and E: A goes onto B and D onto the new A,
            // as in the earlier A-and-D rule.
            if (angle(B, A, E) < 30 && angle(B, D, E) < 30)
            {
                A = lastDotMod(C, B, A);
                D = lastDotMod(B, A, D);

                srcDots.Insert(SrcDotSize - 3, A);
                srcDots.RemoveAt(SrcDotSize + 1 - 3);
                srcDots.Insert(SrcDotSize - 2, D);
                srcDots.RemoveAt(SrcDotSize + 1 - 2);

                effectDots.Add(A);
                return effectDots;
            }

            // No rule matched: A is emitted without being moved.
            effectDots.Add(A);
            return effectDots;
        }

        /// <summary>
        /// Finalizes a stroke of one to five points. Each size has its own rules on steps and
        /// turns; then srcDots is cleared and refilled with the adjusted points, and all of them
        /// are appended to effectDots in order. Any other count emits nothing, but CheckDot only
        /// calls this with one to five points.
        /// </summary>
        private List<Dot> judgeless(List<Dot> effectDots, ref List<Dot> srcDots)
        {
            if (srcDots.Count == 1)
            {
                effectDots.Add(srcDots.ElementAt(0));
                return effectDots;
            }
            else if (srcDots.Count == 2)
            {
                Dot first = srcDots.ElementAt(0);
                Dot second = srcDots.ElementAt(1);
                // Two points more than 4 apart: second is moved onto first plus one 1/128 step in
                // each axis, shrinking the stroke to a dot. Example: first at (10 + 5/128, 20)
                // puts second at (10 + 6/128, 20 + 1/128).
                if (dis(srcDots.ElementAt(0), srcDots.ElementAt(1)) > 4)
                {
                    second.x = first.x;
                    second.fx = first.fx + 1;
                    second.y = first.y;
                    second.fy = first.fy + 1;
                }
                srcDots.Clear();
                srcDots.Add(first);
                srcDots.Add(second);
                effectDots.Add(first);
                effectDots.Add(second);
                return effectDots;
            }
            else if (srcDots.Count == 3)
            {
                Dot first = srcDots.ElementAt(0);
                Dot second = srcDots.ElementAt(1);
                Dot third = srcDots.ElementAt(2);
                float dis_12 = dis(first, second);
                float dis_23 = dis(second, third);
                float k1 = slope(first, second);
                float k2 = slope(second, third);
                float angle_123 = angle(first, second, third);

                // Three points: a long first step before a short one pulls first onto second when
                // the turn is under 120 and the first step is over five times the second. Two long
                // steps of near-equal length (within 1) with a turn under 120, or any turn under
                // 30, move second to the midpoint of first and third. A long last step pulls third
                // onto second.
                if (dis_12 > DISTANCE)
                {
                    if (dis_23 < DISTANCE)
                    {
                        if (angle_123 < 120 && dis_12 > dis_23 * 5)
                        {
                            first = firstDotMod(first, second, third);
                        }
                    }
                    else if ((angle_123 < 120 && Math.Abs(dis_12 - dis_23) < 1) || angle_123 < 30)
                    {
                        second = middleDotMod(first, second, third);
                    }
                }
                else if (dis_23 > DISTANCE)
                {
                    if ((angle_123 < 150 && dis_23 > dis_12 * 5) || (dis_12 < 1 && dis_23 > dis_12 * 10))
                    {
                        third = lastDotMod(first, second, third);
                    }
                }
                else
                {
                    if ((angle_123 < 120 && dis_12 > dis_23 * 10))
                    {
                        first = firstDotMod(first, second, third);
                    }
                    if ((angle_123 < 120 && dis_23 > dis_12 * 10))
                    {
                        third = lastDotMod(first, second, third);
                    }
                }
                // Applied after the branches, still with the original distances and angle: a step
                // under 1 beside one more than five times longer, with a turn under 90, pulls the
                // short step's outer point onto second. Example: first–second 6, second–third 0.5
                // and a turn of 70 move third to just past second.
                if (dis_12 > dis_23 * 5 && angle_123 < 90 && dis_23 < 1)
                {
                    third = lastDotMod(first, second, third);
                }
                if (dis_23 > dis_12 * 5 && angle_123 < 90 && dis_12 < 1)
                {
                    first = firstDotMod(first, second, third);
                }

                srcDots.Clear();
                srcDots.Add(first);
                srcDots.Add(second);
                srcDots.Add(third);
                effectDots.Add(first);
                effectDots.Add(second);
                effectDots.Add(third);
                return effectDots;
            }
            else if (srcDots.Count == 4)
            {
                Dot first = srcDots.ElementAt(0);
                Dot second = srcDots.ElementAt(1);
                Dot third = srcDots.ElementAt(2);
                Dot fourth = srcDots.ElementAt(3);
                float dis_12 = dis(first, second);
                float dis_23 = dis(second, third);
                float dis_34 = dis(third, fourth);
                float angle_123 = angle(first, second, third);
                float angle_234 = angle(second, third, fourth);
                // Four points: branches on which of the three steps exceed DISTANCE, then two
                // general rules follow, and all four are written back and emitted.
                if (dis_12 < DISTANCE)
                {
                    if (dis_23 > DISTANCE)
                    {
                        if (dis_34 < DISTANCE)
                        {
                            // A lone long middle step between short ones, with a turn under 150 at
                            // second or a middle step over ten times each neighbour: second
                            // becomes a pen-up with zero force.
                            if (angle_123 < 150 || (dis_23 > 10 * dis_12 && dis_23 > 10 * dis_34))
                            {
                                second.force = 0;
                                second.type = DotType.PEN_UP;
                            }
                        }
                        else if (angle_234 < 80)
                        {
                            // Long middle and last steps with a turn under 80 at third: third
                            // moves to the midpoint of second and fourth.
                            third = middleDotMod(second, third, fourth);
                        }
                    }
                    else if (dis_34 > DISTANCE && angle_234 < 150)
                    {
                        fourth = lastDotMod(second, third, fourth);
                    }
                }
                else if (dis_23 < DISTANCE)
                {
                    if (dis_34 < DISTANCE && angle_123 < 150)
                    {
                        first = firstDotMod(first, second, third);
                    }
                }
                else if (dis_34 < DISTANCE)
                {
                    if (angle_123 < 120)
                    {
                        second = middleDotMod(first, second, third);
                    }
                }
                else
                {
                    if (angle_123 < 120)
                    {
                        second = middleDotMod(first, second, third);
                    }
                    if (angle_234 < 120)
                    {
                        third = middleDotMod(second, third, fourth);
                    }
                }

                // A turn under 120 at second followed by a straight turn at third (over 150) pulls
                // first onto second, given a sharp first–third–fourth angle or a first step under
                // 1.
                if (angle_123 < 120)
                {
                    if (angle(first, third, fourth) < 120 || dis_12 < 1)
                    {
                        if (angle_234 > 150)
                        {
                            first = firstDotMod(first, second, third);
                        }
                    }
                }
                // All steps under 1, straight at second but turning under 90 at third: fourth is
                // pulled onto third.
                if (dis_12 < 1 && dis_23 < 1 && dis_34 < 1 && angle_123 > 150 && angle_234 < 90)
                {
                    fourth = lastDotMod(second, third, fourth);
                }

                srcDots.Clear();
                srcDots.Add(first);
                srcDots.Add(second);
                srcDots.Add(third);
                srcDots.Add(fourth);
                effectDots.Add(first);
                effectDots.Add(second);
                effectDots.Add(third);
                effectDots.Add(fourth);
                return effectDots;
            }
            else if (srcDots.Count == 5)
            {
                Dot first = srcDots.ElementAt(0);
                Dot second = srcDots.ElementAt(1);
                Dot third = srcDots.ElementAt(2);
                Dot fourth = srcDots.ElementAt(3);
                Dot fifth = srcDots.ElementAt(4);
                float dis_12 = dis(first, second);
                float dis_23 = dis(second, third);
                float dis_34 = dis(third, fourth);
                float dis_45 = dis(fourth, fifth);
                float angle_123 = angle(first, second, third);
                float angle_234 = angle(second, third, fourth);
                float angle_345 = angle(third, fourth, fifth);
                float k1 = slope(first, second);
                float k2 = slope(second, third);
                float k3 = slope(third, fourth);
                float k4 = slope(fourth, fifth);
                // Every step under 0.5: the five points are written back and emitted untouched.
                if (dis_12 < 0.5 && dis_23 < 0.5 && dis_34 < 0.5 && dis_45 < 0.5)
                {
                    srcDots.Clear();
                    srcDots.Add(first);
                    srcDots.Add(second);
                    srcDots.Add(third);
                    srcDots.Add(fourth);
                    srcDots.Add(fifth);
                    effectDots.Add(first);
                    effectDots.Add(second);
                    effectDots.Add(third);
                    effectDots.Add(fourth);
                    effectDots.Add(fifth);
                    return effectDots;
                }
                else if (dis_12 < DISTANCE)
                {
                    if (dis_23 < DISTANCE)
                    {
                        if (dis_34 < DISTANCE)
                        {
                            if (dis_45 < DISTANCE)
                            {
                                // All four steps short: sharp turns move points onto their
                                // neighbours, or move third to a midpoint. angle(first, second,
                                // third) is recomputed after second may have moved, unlike
                                // angle_123.
                                if (angle_123 < 120)
                                {
                                    if (angle(first, third, fourth) > 120)
                                    {
                                        second = firstDotMod(second, third, fourth);
                                    }
                                    if (angle_234 > ANGLE && angle(first, second, third) < 120)
                                    {
                                        first = firstDotMod(first, second, third);
                                    }
                                }
                                if (angle_345 < 120)
                                {
                                    if (angle(second, third, fifth) > 150 || angle_123 < 150)
                                    {
                                        fourth = lastDotMod(second, third, fourth);
                                    }
                                }
                                if (angle_234 < 60)
                                {
                                    third = middleDotMod(second, third, fourth);
                                }
                                // Precedence: (turn at third < 120 and both first–second–fourth
                                // and first–second–fifth over 150) or (first–fourth–fifth and
                                // second–fourth–fifth both over 150); either way third goes to
                                // just past second.
                                if (angle_234 < 120 && angle(first, second, fourth) > 150 &&
                                            angle(first, second, fifth) > 150 || angle(first, fourth, fifth) > 150 && angle(second, fourth, fifth) > 150)
                                {
                                    third = lastDotMod(first, second, third);
                                }
                            }
                            else
                            {
                                if (angle_345 < 150)
                                {
                                    fifth = lastDotMod(third, fourth, fifth);
                                }
                                if (angle_123 < 120)
                                {
                                    second = firstDotMod(second, third, fourth);
                                }
                                if (angle_234 < 120)
                                {
                                    // Long last step with a turn under 120 at third: third is
                                    // rebuilt as the crossing of line first–second with line
                                    // fourth–fifth, using the dots as already adjusted above. The
                                    // float result is split into integer and 1/128 parts: 12.75 →
                                    // y = 12, fy = 96.
                                    float crossX = computeCrossingDotX(ref first, ref second, ref fourth, ref fifth);
                                    float crossY = computeCrossingDotY(ref first, ref second, ref fourth, ref fifth);
                                    third.y = (int)crossY;
                                    third.fy = (int)((crossY - third.y) * 128);
                                    third.x = (int)crossX;
                                    third.fx = (int)((crossX - third.x) * 128);
                                }
                            }
                        }
                        else if (dis_45 > DISTANCE)
                        {
                            if (angle_345 < 80)
                            {
                                fourth = middleDotMod(third, fourth, fifth);
                            }
                            if (angle_123 < 120)
                            {
                                second = firstDotMod(second, third, fourth);
                            }
                        }
                    }
                    else if (dis_34 < DISTANCE)
                    {
                        // Short first step, long second, short third: a long last step with a turn
                        // under 150 at fourth pulls fifth onto fourth; otherwise a turn under 120
                        // at fourth pulls fourth onto third.
                        if (dis_45 > DISTANCE)
                        {
                            if (angle_345 < 150)
                            {
                                fifth = lastDotMod(third, fourth, fifth);
                            }
                        }
                        else if (angle_345 < 120)
                        {
                            fourth = lastDotMod(second, third, fourth);
                        }
                    }
                    else if (dis_45 < DISTANCE)
                    {
                        if (angle_234 < 80)
                        {
                            third = middleDotMod(second, third, fourth);
                        }
                    }
                    else
                    {
                        if (angle_234 < 80)
                        {
                            float crossX = computeCrossingDotX(ref first, ref second, ref fourth, ref fifth);
                            float crossY = computeCrossingDotY(ref first, ref second, ref fourth, ref fifth);
                            third.y = (int)crossY;
                            third.fy = (int)((crossY - third.y) * 128);
                            third.x = (int)crossX;
                            third.fx = (int)((crossX - third.x) * 128);
                        }
                        if (angle(third, fourth, fifth) < 150)
                        {
                            fifth = lastDotMod(third, fourth, fifth);
                        }
                    }
                }
                else if (dis_23 < DISTANCE)
                {
                    // Long first step then a short one: first is pulled onto second when it enters
                    // at a turn under 150 ahead of a straight turn at third, or when it is over
                    // ten times the second step.
                    if (angle_123 < 150 && angle_234 > 150 || dis_12 > 10 * dis_23)
                    {
                        first = firstDotMod(first, second, third);
                    }
                    if (dis_34 < DISTANCE)
                    {
                        if (dis_45 < DISTANCE)
                        {
                            if (angle_234 < 120)
                            {
                                float crossX = computeCrossingDotX(ref first, ref second, ref fourth, ref fifth);
                                float crossY = computeCrossingDotY(ref first, ref second, ref fourth, ref fifth);
                                third.y = (int)crossY;
                                third.fy = (int)((crossY - third.y) * 128);
                                third.x = (int)crossX;
                                third.fx = (int)((crossX - third.x) * 128);
                            }
                            if (angle_345 < 120)
                            {
                                fourth = lastDotMod(second, third, fourth);
                            }
                        }
                        else if (angle_345 < 150)
                        {
                            fifth = lastDotMod(third, fourth, fifth);
                        }
                    }
                    else if (dis_45 > DISTANCE)
                    {
                        if (angle_345 < 80)
                        {
                            fourth = middleDotMod(third, fourth, fifth);
                        }
                    }
                }
                else if (dis_34 < DISTANCE)
                {
                    // Long first and second steps, short third: a V under 80 at second moves
                    // second to the midpoint of first and third, and the tail is pulled in as in
                    // the other branches.
                    if (angle_123 < 80)
                    {
                        second = middleDotMod(first, second, third);
                    }
                    if (dis_45 < DISTANCE)
                    {
                        if (angle_345 < 120)
                        {
                            fourth = lastDotMod(second, third, fourth);
                        }
                    }
                    else if (angle_345 < 150)
                    {
                        fifth = lastDotMod(third, fourth, fifth);
                    }
                }

                // All four steps long: first is pulled in ahead of a straight run; fifth is pulled
                // onto fourth where a straight run ends in a turn under 120; and a V under 60 at
                // third between straight sides moves third to the midpoint of second and fourth.
                if (dis_12 > DISTANCE && dis_23 > DISTANCE && dis_34 > DISTANCE && dis_45 > DISTANCE)
                {
                    if (angle_123 < 150 || dis_12 > 4 * dis_23)
                    {
                        if (angle_234 > 150 && (angle_345 > 150))
                        {
                            first = firstDotMod(first, second, third);
                        }
                    }
                    if (angle_123 > 150 && angle_234 > 150 && angle_345 < 120)
                    {
                        fifth = lastDotMod(third, fourth, fifth);
                    }
                    if (angle(first, second, fourth) > 150 && angle_234 < 60 && angle(second, fourth, fifth) > 150)
                    {
                        third = middleDotMod(second, third, fourth);
                    }
                }
                // Holds whenever this branch runs, since srcDots is not changed until the rewrite
                // below. Distances here come from the buffered originals (fart is index 0, first1
                // to fourth1 are indices 1 to 4), while angle_123_ and the rest come from the
                // adjusted locals.
                if (srcDots.Count == 5)
                {
                    Dot fart = srcDots.ElementAt(0);
                    Dot first1 = srcDots.ElementAt(1);
                    Dot second1 = srcDots.ElementAt(2);
                    Dot third1 = srcDots.ElementAt(3);
                    Dot fourth1 = srcDots.ElementAt(4);
                    float dis_12_ = dis(fart, first1);
                    float dis_23_ = dis(first1, second1);
                    float dis_34_ = dis(second1, third1);
                    float dis_45_ = dis(third1, fourth1);
                    float angle_123_ = angle(first, second, third);
                    float angle_234_ = angle(second, third, fourth);
                    float angle_345_ = angle(third, fourth, fifth);
                    // These start from the buffered originals, so any earlier change to third or
                    // fourth is replaced. Third becomes the original third set just past the
                    // original second, and fourth becomes the original fourth set just past the
                    // original third.
                    if (dis_23_ > DISTANCE && dis_34_ > DISTANCE && angle_234_ < 120)
                    {
                        third = lastDotMod(fart, first1, second1);
                    }
                    if (dis_23_ > DISTANCE && dis_45_ > DISTANCE)
                    {
                        if (angle_234_ < 120 || angle_345_ < 120)
                        {
                            third = lastDotMod(fart, first1, second1);
                            fourth = lastDotMod(first1, second1, third1);
                        }
                    }
                    // Long first and third original steps with a sharp angle at the original
                    // second or third: third goes just below the current fourth, then second just
                    // below the new third.
                    if (dis_12_ > DISTANCE && dis_34_ > DISTANCE)
                    {
                        if (angle(fart, first1, third1) < 60 || angle(fart, second1, third1) < 60)
                        {
                            third = firstDotMod(third, fourth, fifth);
                            second = firstDotMod(second, third, fourth);
                        }
                    }

                }
                // The buffer is rebuilt from the adjusted five points, and all of them are
                // emitted.
                srcDots.Clear();
                srcDots.Add(first);
                srcDots.Add(second);
                srcDots.Add(third);
                srcDots.Add(fourth);
                srcDots.Add(fifth);
                effectDots.Add(first);
                effectDots.Add(second);
                effectDots.Add(third);
                effectDots.Add(fourth);
                effectDots.Add(fifth);
                return effectDots;
            }
            return effectDots;
        }

        /// <summary>
        /// Finalizes a stroke of more than five points after its pen-up is appended. Uses the last
        /// five points with judge's C, B, A, D, E naming, corrects the last three (A, D, E), puts
        /// them back at the end of srcDots and emits them in order. Apart from the straight-run
        /// shortcut, rules do not return early: each later test sees dots moved by earlier ones.
        /// </summary>
        private List<Dot> judgeend(List<Dot> effectDots, ref List<Dot> srcDots)
        {
            int SrcDotSize = srcDots.Count;
            Dot A = srcDots.ElementAt(SrcDotSize - 3);
            Dot B = srcDots.ElementAt(SrcDotSize - 4);
            Dot C = srcDots.ElementAt(SrcDotSize - 5);
            Dot D = srcDots.ElementAt(SrcDotSize - 2);
            Dot E = srcDots.ElementAt(SrcDotSize - 1);
            float dis_ca = dis(C, B);
            float dis_ba = dis(B, A);
            float dis_ad = dis(A, D);
            float dis_de = dis(D, E);
            float k1 = slope(C, B);
            float k2 = slope(B, A);
            float k3 = slope(A, D);
            float k4 = slope(D, E);
            float angle_cba = angle(C, B, A);
            float angle_bad = angle(B, A, D);
            float angle_ade = angle(A, D, E);
            // Reads B ≠ D or (A ≠ B and A ≠ D). A then takes C's page, and if B and D differ, D
            // and then E take B's. Example: pages C 1, B 1, A 2, D 1 → A becomes 1.
            if (B.pageId != D.pageId || A.pageId != B.pageId && A.pageId != D.pageId)
            {
                A.pageId = C.pageId;
                if (B.pageId != D.pageId)
                {
                    D.pageId = B.pageId;
                    if (B.pageId != E.pageId)
                    {
                        E.pageId = B.pageId;
                    }
                }
            }



            // Straight through B and A (over 160 each) and straight at D or a tiny A–D step: A, D
            // and E are written back and emitted as they stand, skipping every other rule.
            if (angle_cba > 160 && angle_bad > 160)
            {
                if (angle_ade > 160 || (dis_ad < 0.1 && dis_ad > 0.001))
                {
                    srcDots.RemoveRange(SrcDotSize - 3, 3);

                    srcDots.Add(A);
                    srcDots.Add(D);
                    srcDots.Add(E);
                    effectDots.Add(A);
                    effectDots.Add(D);
                    effectDots.Add(E);
                    return effectDots;
                }
            }
            // A long A–D step between a much shorter B–A and a tiny D–E, bending under 150 at A: A
            // becomes a pen-up and D a pen-down, marking a lift between them. Example: B–A 0.1,
            // A–D 3, D–E 0.05 and a turn of 100 match.
            if (dis_ad > 2 && dis_de < 0.1 && dis_ad > 10 * dis_ba && dis_ad > 10 * dis_de && angle_bad < 150)
            {
                A.type = DotType.PEN_UP;
                D.type = DotType.PEN_DOWN;
            }
            // The same lift is marked when the turn at B or A is under 90, A–D exceeds ten times
            // B–A and D–E is under 0.01.
            if (angle_bad < 90 || angle_cba < 90)
            {
                if (dis_ad > 10 * dis_ba && dis_de < 0.01)
                {
                    A.type = DotType.PEN_UP;
                    D.type = DotType.PEN_DOWN;
                }
            }

            // From here the rules branch on which of B–A, A–D and D–E exceed DISTANCE, as in
            // judgeless; inside a branch every listed test runs in turn.
            if (dis_ba < DISTANCE)
            {
                if (dis_ad < DISTANCE)
                {
                    // A bend under 150 at A with a wide angle through B or D, a bent neighbour and
                    // D's turn over 90: A is snapped to just past B.
                    if (dis_ba > 0.2 * mindis && dis_ad > 0.2 * mindis && dis_ad > 0.2 * mindis && angle_bad < 150)
                    {
                        if (angle(C, B, D) > 120 || angle(B, D, E) > 120)
                        {
                            if (angle_cba < 150 || angle_ade < 150)
                            {
                                if (angle_ade > 90)
                                {
                                    A = lastDotMod(C, B, A);
                                }
                            }
                        }
                    }
                    // With the last step short as well: when D's turn is over 90, bands of the
                    // turn at A may snap A onto B. Then bands of the turn at D may snap D to just
                    // past A, and an over-long or bent last step may snap E onto D.
                    if (dis_de < DISTANCE && dis_ba > 0.2 * mindis && dis_ad > 0.2 * mindis && dis_ad > 0.2 * mindis)
                    {
                        if (angle_ade > 90)
                        {
                            if (angle_bad > 120 && angle_bad < 135 && angle(C, B, D) > 150 && angle(C, B, E) > 150 && angle(C, D, E) > 150 && angle(B, D, E) > 150)
                            {
                                A = lastDotMod(C, B, A);
                            }
                            if (angle_bad > 90 && angle_bad < 120)
                            {
                                if ((angle(C, B, D) > 150 && angle(C, B, E) > 150) || (angle(C, D, E) > 150 && angle(B, D, E) > 150))
                                {
                                    A = lastDotMod(C, B, A);
                                }
                            }
                            if (angle_bad > 30 && angle_bad < 90)
                            {
                                if ((angle(C, B, D) > 150 && angle(C, B, E) > 150) || (angle(C, D, E) > 150 && angle(B, D, E) > 150))
                                {
                                    A = lastDotMod(C, B, A);
                                }
                            }
                            if (angle_bad < 30)
                            {
                                if (angle(C, B, D) > 150 || angle(C, B, E) > 150 || angle(C, D, E) > 150 || angle(B, D, E) > 150)
                                {
                                    A = lastDotMod(C, B, A);
                                }
                            }
                        }
                        if (angle_ade > 120 && angle_ade < 135 && angle_bad < 150 && angle_cba > 150 && angle(C, B, E) > 150 && angle(B, A, E) > 150 && angle(C, A, E) > 150)
                        {
                            D = lastDotMod(B, A, D);
                        }
                        if (angle_ade > 90 && angle_ade < 120 && angle_bad < 150)
                        {
                            if (angle(A, B, E) > 150 || angle(C, A, E) > 150 || angle(B, A, E) > 150 || angle(E, B, A) > 150 || angle(A, B, E) > 150 || angle(A, E, B) > 150)
                            {
                                D = lastDotMod(B, A, D);
                            }
                        }
                        if (angle_ade > 30 && angle_ade < 90 && angle_bad < 150)
                        {
                            if (angle(C, B, A) > 120 || angle(C, A, E) > 150 || angle(B, E, A) > 150 || angle(E, B, A) > 150 || angle(A, B, E) > 150 || angle(A, E, B) > 150)
                            {
                                D = lastDotMod(B, A, D);
                            }
                        }
                        if (angle_ade < 30 && dis(A, E) < 1 && angle_bad < 150)
                        {
                            D = firstDotMod(B, A, D);
                        }
                        if (dis_de > 10 * dis_ad && angle_ade < 150 && angle_ade > 120)
                        {
                            E = lastDotMod(A, D, E);
                        }
                        if (dis_ad > 3 * dis_ba && angle(A, D, E) < 120 && angle(B, A, D) > 150)
                        {
                            if (angle(C, B, D) > 150 || angle(C, A, D) > 150)
                            {
                                E = lastDotMod(A, D, E);
                            }
                        }
                    }
                    // Reads: D–E > DISTANCE and either ((D–E > 20 × A–D or (D's turn < 150 and D–E
                    // > 5 × A–D)) and A's turn > 120), or D–E > 30 × A–D, or the first three steps
                    // under 1 with D–E > 8 and D's turn under 140, or D–E > 20 with A–D < 2 and
                    // D's turn under 120. Example: A–D 0.2 and D–E 7 pass because 7 > 30 × 0.2 =
                    // 6.
                    if (dis_de > DISTANCE && ((dis_de > 20 * dis_ad || (angle_ade < 150 && dis_de > 5 * dis_ad))
                        && angle_bad > 120 || (dis_de > 30 * dis_ad || (dis_ca < 1 && dis_ba < 1 && dis_ad < 1
                        && dis_de > 8 && angle_ade < 140) || (dis_de > 20 && dis_ad < 2 && angle_ade < 120))))
                    {
                        E = lastDotMod(A, D, E);
                    }
                }
                else if (dis_de < DISTANCE)
                {
                    // Short B–A, long A–D, short D–E with a turn under 150 at B: B gets zero force
                    // and the pen-up type.
                    if (angle_cba < 150)
                    {
                        B.force = 0;
                        B.type = DotType.PEN_UP;
                    }
                }
                else
                {
                    // Short B–A then two long steps: a turn under 120 at D with a wide angle in
                    // triangle B, A, E moves D to the midpoint of A and E. A turn between 80 and
                    // 150 at D pulls E onto D, and a turn under 30 pulls D onto A. Each test sees
                    // the dots moved by the tests before it.
                    if (angle_ade < 120)
                    {
                        if (angle(B, A, E) > 120 || angle(E, B, A) > 120 || angle(B, E, A) > 120)
                        {
                            D = middleDotMod(A, D, E);
                        }
                    }
                    if (angle_ade < 150 && angle_ade > 80)
                    {
                        E = lastDotMod(A, D, E);
                    }
                    if (angle_ade < 30)
                    {
                        D = lastDotMod(B, A, D);
                    }
                }
            }
            else if (dis_ad < DISTANCE)
            {
                // Long B–A then short A–D: a turn under 150 at B makes B a zero-force pen-up and A
                // a pen-down. The tail is then pulled in: D onto A for a turn under 120 at D, or E
                // onto D when D–E is long.
                if (angle_cba < 150)
                {
                    B.force = 0;
                    B.type = DotType.PEN_UP;
                    A.type = DotType.PEN_DOWN;
                }
                if (dis_de < DISTANCE)
                {
                    if (angle_ade < 120)
                    {
                        D = lastDotMod(B, A, D);
                    }
                }
                else
                {
                    E = lastDotMod(A, D, E);
                }
            }
            else if (dis_de < DISTANCE)
            {
                // Long B–A and A–D but short D–E: a turn under 80 at A moves A to the midpoint of
                // B and E, skipping D.
                if (angle_bad < 80)
                {
                    A = middleDotMod(B, A, E);
                }
            }
            else
            {
                // All three steps long: besides the midpoint move, E is pulled onto D when B–D–E
                // is under 150.
                if (angle_bad < 80)
                {
                    A = middleDotMod(B, A, E);
                }
                if (angle(B, D, E) < 150)
                {
                    E = lastDotMod(A, D, E);
                }
            }

            // Replaces the last three entries in place: RemoveRange(n-3, 3) drops A, D and E, and
            // the three Adds put their corrected versions back in the same order and count.
            // Example: n = 8 removes indices 5 to 7.
            srcDots.RemoveRange(SrcDotSize - 3, 3);

            srcDots.Add(A);
            srcDots.Add(D);
            srcDots.Add(E);


            // These are the stroke's final three points, emitted after everything judge already
            // produced.
            effectDots.Add(A);
            effectDots.Add(D);
            effectDots.Add(E);
            return effectDots;
        }

        /// <summary>
        /// Returns the x of the point where the line through p1 and p2 meets the line through q1
        /// and q2, both taken as unbounded lines with positions x + fx/128; the refs are only read.
        /// Example: p1 (0, 0), p2 (1, 0), q1 (2, -1), q2 (2, 1) give 4 / 2 = 2.
        /// </summary>
        private float computeCrossingDotX(ref Dot p1, ref Dot p2, ref Dot q1, ref Dot q2)
        {

            float x1 = p1.x + p1.fx / 128f;
            float y1 = p1.y + p1.fy / 128f;
            float x2 = p2.x + p2.fx / 128f;
            float y2 = p2.y + p2.fy / 128f;
            float x3 = q1.x + q1.fx / 128f;
            float y3 = q1.y + q1.fy / 128f;
            float x4 = q2.x + q2.fx / 128f;
            float y4 = q2.y + q2.fy / 128f;

            float fx = (x2 - x1) * (x3 - x4) * (y3 - y1) - x3 * (x2 - x1) * (y3 - y4) + x1 * (y2 - y1) * (x3 - x4);
            // Zero when the lines are parallel; float division then gives an infinite or NaN value
            // instead of throwing.
            float x = ((y2 - y1) * (x3 - x4) - (x2 - x1) * (y3 - y4));

            return fx / x;
        }

        /// <summary>
        /// Same crossing for y; its denominator is the x denominator with the sign flipped. The
        /// example above gives 0 / -2 = 0, so the crossing is (2, 0).
        /// </summary>
        private float computeCrossingDotY(ref Dot p1, ref Dot p2, ref Dot q1, ref Dot q2)
        {
            float x1 = p1.x + p1.fx / 128f;
            float y1 = p1.y + p1.fy / 128f;
            float x2 = p2.x + p2.fx / 128f;
            float y2 = p2.y + p2.fy / 128f;
            float x3 = q1.x + q1.fx / 128f;
            float y3 = q1.y + q1.fy / 128f;
            float x4 = q2.x + q2.fx / 128f;
            float y4 = q2.y + q2.fy / 128f;

            float fy = (y2 - y1) * (y3 - y4) * (x3 - x1) - y3 * (y2 - y1) * (x3 - x4) + y1 * (x2 - x1) * (y3 - y4);

            float y = ((x2 - x1) * (y3 - y4) - (y2 - y1) * (x3 - x4));

            return fy / y;
        }

        /// <summary>
        /// Straight-line distance between positions x + fx/128, y + fy/128. Example: (1 + 64/128,
        /// 2) to (0, 0) is √(1.5² + 2²) = 2.5.
        /// </summary>
        private float dis(Dot p1, Dot p2)
        {
            float x1 = p1.x + p1.fx / 128f;
            float y1 = p1.y + p1.fy / 128f;
            float x2 = p2.x + p2.fx / 128f;
            float y2 = p2.y + p2.fy / 128f;

            return (float)Math.Sqrt(Math.Pow(x1 - x2, 2) + Math.Pow(y1 - y2, 2));
        }

        /// <summary>
        /// Turn angle at p2 between the directions to p1 and p3, by the law of cosines, in degrees:
        /// sides 3 and 4 around p2 with 5 across give 90. A straight run gives about 180.005
        /// because π is taken as 3.1415. If p2 sits on p1 or p3, the division is 0/0 and the result
        /// is NaN; every &lt; or &gt; test on NaN is false, so that comparison fails.
        /// </summary>
        private float angle(Dot p1, Dot p2, Dot p3)
        {
            float x1 = p1.x;
            float fx1 = (p1.fx / 128f);
            float y1 = p1.y;
            float fy1 = (p1.fy / 128f);
            float x2 = p2.x;
            float fx2 = (p2.fx / 128f);
            float y2 = p2.y;
            float fy2 = (p2.fy / 128f);
            float x3 = p3.x;
            float fx3 = (p3.fx / 128f);
            float y3 = p3.y;
            float fy3 = (p3.fy / 128f);

            float dis_12 = dis(p1, p2);
            float dis_13 = dis(p1, p3);
            float dis_23 = dis(p2, p3);

            return (float)Math.Acos((dis_12 * dis_12 + dis_23 * dis_23 - dis_13 * dis_13) / (2 * dis_12 * dis_23)) * 180 / 3.1415f;
        }

        /// <summary>
        /// Slope (y1 - y2) / (x1 - x2 + 0.001); the added 0.001 keeps a vertical segment finite,
        /// e.g. equal x and a rise of 2 give 2000.
        /// </summary>
        private float slope(Dot p1, Dot p2)
        {
            float x1 = p1.x + p1.fx / 128f;
            float y1 = p1.y + p1.fy / 128f;
            float x2 = p2.x + p2.fx / 128f;
            float y2 = p2.y + p2.fy / 128f;

            return (y1 - y2) / (x1 - x2 + 0.001f);
        }

        /// <summary>
        /// Returns p2 with its position set to the midpoint of p1 and p3; p2's other fields are
        /// unchanged. Example: x values 10 and 13 give 11.5, stored as x = 11, fx = 64.
        /// </summary>
        private Dot middleDotMod(Dot p1, Dot p2, Dot p3)
        {
            float x1 = p1.x + p1.fx / 128f;
            float y1 = p1.y + p1.fy / 128f;
            float x2 = p3.x + p3.fx / 128f;
            float y2 = p3.y + p3.fy / 128f;
            float x3 = (x1 + x2) / 2;
            float y3 = (y1 + y2) / 2;

            // (int) truncates toward zero, so a negative coordinate gets a negative fraction: -2.5
            // becomes x = -2, fx = -64.
            p2.x = (int)x3;
            p2.fx = (int)((x3 - p2.x) * 128);
            p2.y = (int)y3;
            p2.fy = (int)((y3 - p2.y) * 128);

            return p2;
        }

        /// <summary>
        /// Returns p3 moved to p2's position plus 0.01 in each axis, with p3's other fields
        /// unchanged. After truncation to 1/128 steps this is one step past p2 for non-negative
        /// coordinates: 10 + 5/128 + 0.01 → fraction 6.28/128 → 10 + 6/128. The offset keeps the
        /// moved dot off p2 itself, so dis stays non-zero and angle stays defined.
        /// </summary>
        private Dot lastDotMod(Dot p1, Dot p2, Dot p3)
        {
            float x1 = p2.x + p2.fx / 128f;
            float y1 = p2.y + p2.fy / 128f;
            x1 += 0.01f;
            y1 += 0.01f;

            p3.x = (int)x1;
            p3.fx = (int)((x1 - p3.x) * 128);
            p3.y = (int)y1;
            p3.fy = (int)((y1 - p3.y) * 128);

            return p3;
        }

        /// <summary>
        /// Returns p1 moved to p2's position minus 0.01 in each axis. For non-negative coordinates,
        /// truncation makes this two 1/128 steps below p2 when p2's fraction is at least 2/128: 10
        /// + 5/128 − 0.01 → 3.72/128 → 10 + 3/128.
        /// </summary>
        private Dot firstDotMod(Dot p1, Dot p2, Dot p3)
        {
            float x1 = p2.x + p2.fx / 128f;
            float y1 = p2.y + p2.fy / 128f;
            x1 -= 0.01f;
            y1 -= 0.01f;

            p1.x = (int)x1;
            p1.fx = (int)((x1 - p1.x) * 128);
            p1.y = (int)y1;
            p1.fy = (int)((y1 - p1.y) * 128);

            return p1;
        }
    }
}
