/*
 * Picks and rates refrigerant valves (liquid, suction and discharge solenoids, reclaim, defrost,
 * suction control, pressure regulator and secondary coolant) from static tables of curve
 * coefficients. solmain turns the capacity scap into a mass flow fr and works out the specific
 * volume, pressure and cp/cv for the chosen mode. It then does one of three things: runs solcalc
 * with no output, builds a capacity-versus-drop table with soltab, or writes selection rows with
 * sout. solcalc either searches for the first valve whose solved drop fits the allowed range, or
 * evaluates the index range that the input parsers fill through finp. The steps share state
 * through members (fr, tsvol, tpress, kratio, solptype, svctype, ldrtype, soldata), so solmain has
 * to run first.
 */
using System;
using System.Text;
using Torlalia.Properties;

namespace Torlalia
{
    // Solenoid Valve selection code
    public class Solproc : RLproc
    {
        #region Private Members

        // members that pass state information between methods
        // notation is "mem[ids]name"
        // mem - m for member
        // ids - incoming / outgoing state (i - incoming, o - outgoing)
        // name - member name
        private bool svctype;           // svctype determines solenoid (false) or suction service (true)
        /// <summary>
        /// Set by dprinp and by the backslash branches of solmain. Every per-mode switch reads it
        /// to choose between the ldrvalve and ddrvalve tables, and the header and density lines in
        /// sout depend on it too.
        /// </summary>
        public bool ldrtype;            //ldr (true) or ddr (false) parameter for DPR
        /// <summary>
        /// Read only by soutex and recloutex. When true, the model string takes the row's stdconn
        /// code; when false, it takes the altconn code.
        /// </summary>
        protected bool solstdconn;
        /// <summary>
        /// Inclusive range of soldata slots that solcalc evaluates and sout lists. finp fills it
        /// from the user string. The auto search resets it to 0..0, or to 0..1 when a service valve
        /// also fits.
        /// </summary>
        private int ind1sol, ind2sol;    // indices to start / stop ranging of solenoid valves
        /// <summary>
        /// Set by solmain and also overwritten by solchk and solchkSecondary. For refrigerant
        /// number 717 in solenoid modes it is nosol - nosol717 = 14 - 5 = 9, so searches and
        /// listings start at solvalve row 9.
        /// </summary>
        private int solst;              // 0 for most refrigerants (<717) determines which start of 717 solenoid valve list
        /// <summary>
        /// The code also handles 6 (two-curve valves in scvalve), 7 (regulator, ldrvalve or
        /// ddrvalve) and 8 (secondary coolant, scoolvalve). solmain copies the value from its
        /// argument before any other step.
        /// </summary>
        private int solptype;           // one of 1, 2, 3, 4, or 5, denoting 1 - Liquid, 2 - Suction, 3 - Direct Acting, 4 - Reclaim, and 5 - Defrost
        /// <summary>
        /// Set by solmain from the table that solptype and ldrtype select. It bounds the auto
        /// search in solcalc and the rows printed by soltab.
        /// </summary>
        private int novlv;      // novlv is the number of items in the solenoid type being selected
        /// <summary>
        /// Read only by soutex, where it picks the letter prefix of the model string for the main
        /// solenoid table.
        /// </summary>
        protected int stype;         // one of 1, 2, 3, 4, 5 - parallel to the solenoid mode
        /// <summary>
        /// Set in solmain as cp/cv for suction, defrost and the vapour discharge-side modes.
        /// Together with tpress it scales a drop into the ratio s that solcapy and solsolve2 test
        /// against 0.07.
        /// </summary>
        private double kratio;			// the ratio of the specific heat of the vapor at the evaporator over CV
        /// <summary>
        /// Overwritten by every suction-mode solcapy call and every solsolve2 call, so it holds the
        /// value for the last valve evaluated, not for a fixed one.
        /// </summary>
        private double dpcrit;			// Critical dp
        /// <summary>
        /// Set per mode by solcalc. The auto search accepts only drops below it, and sout, soutex
        /// and recloutex flag drops above it as too high.
        /// </summary>
        private double maxdp;         // maximum allowable pressure drop is yet a matter for debate
        /// <summary>
        /// Converted from MPa by Units.mpa_psia. It is the evaporating pressure for suction and
        /// defrost, and the condensing pressure for the vapour discharge-side modes.
        /// </summary>
        private double tpress;		// Absolute pressure
        /// <summary>
        /// Set in solmain: 1/ldensity for liquid-side modes, or the vapour volume from the property
        /// routines for the others. sout prints it after vo_uc.
        /// </summary>
        private double tvol;          // vapor/liquid volume at the evaporator exit/condenser exit per the original spreadsheet.
        /// <summary>
        /// Units.lmol_ft3lb(tvol, Molwt). Every curve evaluation and inversion scales the drop by
        /// this value.
        /// </summary>
        private double tsvol;          // the above said volume in imperial units

        /// <summary>
        /// One solved drop, load percent and table index per listed row, sized by the solvalve row
        /// count (14). The auto search uses slot 0 for the chosen valve and slot 1 for the
        /// service-valve alternative. Range input stores each table index in its own slot.
        /// </summary>
        private SolID[] soldata = new SolID[nosol];

        #endregion

        #region Valve Data

        /// <summary>
        /// Main solenoid table, looked up by designation string. It holds two "10" rows (indices 6
        /// and 7), and solchk returns the first. Row positions matter: refrigerant 717 starts at
        /// index 9, and soldesgn and soutex test indices 11 and 12.
        /// </summary>
        public static Solspec[] solvalve = new Solspec[]
        {
            new Solspec("2", 1, true, true, 2, 2, 0.00484631f, -0.00418133f, -0.818873f, 0.508902f, false),
            new Solspec("3", 1, true, false, 3, 2, 0.007218f, -0.00658f, -0.56382f, 0.530349f, false),
            new Solspec("5", 1, false, true, 3, 2, 0.017061f, -0.01472f, -0.27228f, 0.508902f, false),
            new Solspec("6", 1, false, true, 4, 3, 0.029544f, -0.03197f, 0.0118f, 0.492009f, false),
            new Solspec("8", 1, false, true, 4, 3, 0.0326f, -0.0217f, 0.1051f, 0.5001f, false),
            new Solspec("9", 2, false, true, 4, 3, 0.041934f, -0.0237f, 0.217732f, 0.495407f, false),
            new Solspec("10", 1, false, true, 5, 4, 0.065399f, -0.05274f, 0.3244f, 0.5056f, false),
            new Solspec("10", 2, false, true, 5, 4, 0.065399f, -0.05274f, 0.347388f, 0.498927f, true),
            new Solspec("14", 2, false, true, 5, 5, 0.088717f, -0.05963f, 0.502919f, 0.497403f, false),
            new Solspec("19", 2, false, true, 7, 5, 0.130925f, -0.08141f, 0.674506f, 0.504001f, false),
            new Solspec("25", 2, false, true, 9, 7, 0.209065f, -0.12999f, 0.909943f, 0.502659f, false),
            new Solspec("35", 1, false, true, 11, 9, 0.3639253f, -0.1923822f, 1.0444f, 0.5455f, false),
            new Solspec("42", 2, false, false, 13, 17, 0.609732f, -0.3804f, 1.404877f, 0.499647f, true),
            new Solspec("43", 1, false, true, 13, 17, 0.609732f, -0.3804f, 1.404877f, 0.499647f, false)
        };

        /// <summary>
        /// Secondary-coolant rows used when solptype is 8. solcapy and solsolve1 read their curve
        /// coefficients, and sout reads their flags, coil size and designation.
        /// </summary>
        public static Solspec[] scoolvalve = new Solspec[]
        {
            new Solspec("2", 1, true, true, 2, 2, 0f, 0f, -0.9193f, 0.5481f, false),
            new Solspec("3", 1, true, false, 3, 2, 0f, 0f, -0.56382f, 0.530349f, false),
            new Solspec("5", 1, false, true, 3, 2, 0f, 0f, -0.3435f, 0.5217f, false)
        };

        /// <summary>
        /// Service-valve rows, read whenever svctype is true. The auto search in solcalc tries them
        /// as a second choice for modes 1, 2, 3 and 8, and a leading S in solstr selects them
        /// directly.
        /// </summary>
        public static Solspec[] svcsolvalve = new Solspec[]
        {
            new Solspec("4", 1, true, false, 3, 2, 0.0101f, -0.0074f, -0.465849f, 0.521145f, false),
            new Solspec("6", 1, true, false, 3, 2, 0.02393f, -0.01994f, -0.106783f, 0.528504f, false),
            new Solspec("7", 1, true, false, 4, 3, 0.0277f, -0.02105f, -0.055847f, 0.53784f, false)
        };

        /// <summary>
        /// Reclaim rows (solptype 4). Their designations must be plain integers, because recldesgn,
        /// reclfitting and recloutex convert them with Convert.ToInt32, which throws
        /// FormatException otherwise.
        /// </summary>
        public static Reclspec[] reclvalve = new Reclspec[]
        {
            new Reclspec("5", 1, true, 5, 5, 0.7802225f, 0.4723767f, false),
            new Reclspec("8", 1, true, 7, 9, 1.0990312f, 0.48569342f, false),
            new Reclspec("12", 1, true, 11, 13, 1.5289453f, 0.52410287f, false),
            new Reclspec("16", 1, false, 17, 17, 1.9128978f, 0.5207064f, false)
        };

        /// <summary>
        /// Rows for solptype 6, each carrying two curves. Capacity is the sum of the
        /// rhocoef1/logwint1 curve and the rhocoef2/logwint2 curve, which is why solsolve1 has to
        /// iterate for this table.
        /// </summary>
        public static SCVspec[] scvalve = new SCVspec[]
        {
            new SCVspec("8", 1, false, 9, 9, 0.95093f, 0.54696f, 0.955989f, 0.5201f, false),
            new SCVspec("12", 1, false, 11, 13, 1.24195f, 0.599566f, 1.23877f, 0.59093f, false),
            new SCVspec("16", 1, false, 17, 17, 1.71036f, 0.570044f, 1.718639f, 0.546029f, false)
        };

        /// <summary>
        /// Single defrost row (solptype 5), so any search or range over this table covers index 0
        /// only.
        /// </summary>
        public static Reclspec[] defrvalve = new Reclspec[]
        {
            new Reclspec("10", 1, false, 9, 11, 1.3897f, 0.482f, false)
        };

        /// <summary>
        /// Regulator rows for solptype 7 when ldrtype is true. The auto search tries rows in array
        /// order, so "20" at index 0 is tried before "16" at index 1.
        /// </summary>
        public static Reclspec[] ldrvalve = new Reclspec[]
        {
            new Reclspec("20", 2, false, 13, 17, 1.404877f, 0.499647f, false),
            new Reclspec("16", 1, true, 11, 9, 1.0444f, 0.5455f, false)
        };

        /// <summary>
        /// Regulator row for solptype 7 when ldrtype is false; the only valid index is 0.
        /// </summary>
        public static Reclspec[] ddrvalve = new Reclspec[]
        {
            new Reclspec("20", 2, false, 13, 13, 1.3506f, 0.4978f, false)
        };

        /// <summary>
        /// Drop columns for soltab with pressure units 0 to 3 in every mode except discharge
        /// (solptype 3).
        /// </summary>
        private static float[] dpnos1 = new float[] { 1f, 2f, 3f, 5f, 10f, 20f, 50f };
        /// <summary>
        /// Drop columns for the remaining pressure units outside discharge mode. soltab multiplies
        /// a copy by 100 for punit 4 or divides it by 10 for punit 5, so 0.03 prints as 3 or 0.003.
        /// </summary>
        private static float[] dpnos2 = new float[] { 0.03f, 0.07f, 0.14f, 0.21f, 0.28f, 0.35f, 0.42f, 0.49f };
        /// <summary>
        /// Discharge-mode columns for pressure units 0 to 3; the same as dpnos1 with an extra 100
        /// column.
        /// </summary>
        private static float[] dpnos3 = new float[] { 1f, 2f, 3f, 5f, 10f, 20f, 50f, 100f };
        /// <summary>
        /// Columns for punit 8, eunit 6 or tunit 2 in any mode, and for discharge mode under the
        /// other units.
        /// </summary>
        private static float[] dpnos4 = new float[] { 0.07f, 0.14f, 0.21f, 0.28f, 0.35f, 0.42f, 0.5f, 1f };

        /// <summary>
        /// Static fields initialize in text order, so these counts must stay below the tables they
        /// measure. Placed above them, GetLength would run on a null array and the type initializer
        /// would throw.
        /// </summary>
        private static int nosol = solvalve.GetLength(0);
        private static int nosvcsol = svcsolvalve.GetLength(0);
        /// <summary>
        /// Number of rows at the end of solvalve offered for refrigerant 717. nosol - nosol717 = 9
        /// selects rows "19", "25", "35", "42" and "43".
        /// </summary>
        private static int nosol717 = 5;
        private static int norecl = reclvalve.GetLength(0);
        private static int noscv = scvalve.GetLength(0);
        private static int nodefr = defrvalve.GetLength(0);
        private static int noscool = scoolvalve.GetLength(0);
        private static int noldr = ldrvalve.GetLength(0);
        private static int noddr = ddrvalve.GetLength(0);

        #endregion

        #region Private Methods (Calculation)

        // returns the capacity of the solenoid valve as a function of the given pressure drop across it
        public double solcapy(int j, double dp)
        {
            // Returns a flow in the same units as fr, since solcalc divides fr by it to get
            // percent load. a and b come from the main or service table, while c and d come from
            // the table of the current mode.
            float a, b, c, d;

            // The a and b coefficients come from svcsolvalve or solvalve; only the suction mode,
            // whose valves are in those tables, uses them.
            if (svctype)
            {
                b = svcsolvalve[j].arcoef;
                a = svcsolvalve[j].kayint;
                c = svcsolvalve[j].rhocoef;
                d = svcsolvalve[j].logwint;
            }
            else
            {
                b = solvalve[j].arcoef;
                a = solvalve[j].kayint;

                // j has to be a valid solvalve index in every mode, because a and b are read from
                // solvalve[j] before the mode's own table is consulted.
                if (solptype == 4)	// Reclaim valve
                {
                    c = reclvalve[j].rhocoef;
                    d = reclvalve[j].logwint;
                }
                else if (solptype == 5)	// Defrost valve
                {
                    c = defrvalve[j].rhocoef;
                    d = defrvalve[j].logwint;
                }
                else if (solptype == 8)	// Secondary coolant valve
                {
                    c = scoolvalve[j].rhocoef;
                    d = scoolvalve[j].logwint;
                }
                else if (solptype == 7) //Discharge pressure regulator
                {
                    // In the regulator mode, ldrtype decides which of the two regulator tables
                    // supplies c and d.
                    if (ldrtype)//H-D fitting
                    {
                        c = ldrvalve[j].rhocoef;
                        d = ldrvalve[j].logwint;
                    }
                    else//SAE fitting
                    {
                        c = ddrvalve[j].rhocoef;
                        d = ddrvalve[j].logwint;
                    }
                }
                else
                {
                    c = solvalve[j].rhocoef;
                    d = solvalve[j].logwint;
                }
            }

            // Holds the returned flow. Each of the three branches below assigns it.
            double e;

            // Suction flow is vapor, so the drop is limited to the critical drop. Past that point,
            // more drop adds no capacity.
            if (solptype == 2)
            {
                // The dpcrit member is written here as a side effect, so later readers see this
                // valve's value.
                dpcrit = PRVproc.dpcriteqn(a, b, (float)tpress, (float)kratio);
                double q, s;

                // The drop is clamped twice: first to the critical drop, then to tpress itself. A
                // larger requested drop therefore yields the same flow as the clamp.
                double t1 = dp <= dpcrit ? dp : dpcrit;

                if (t1 > tpress)
                {
                    t1 = tpress;
                }

                // s is the drop as a fraction of tpress·kratio. With tpress 50 psia and kratio
                // 1.2, a 3 psi drop (below dpcrit) gives s = 3/60 = 0.05.
                s = t1 / (tpress * kratio);
                e = PRVproc.prveqn((float)(a + s * b), t1, tsvol);

                // Below s = 0.07 the low-drop curve with c and d is also evaluated, and the
                // smaller flow wins. In the example above, s = 0.05 takes this branch. solsolve2
                // uses the same 0.07 boundary when it inverts this function.
                if (s < 0.07)
                {
                    q = PRVproc.inprveqn(c, d, t1, tsvol);

                    if (q < e)
                    {
                        e = q;
                    }
                }
            }
            else if (solptype == 6) //Sucion Control Valve
            {
                //parallel plot with 2 linear equations
                e = PRVproc.inprveqn(scvalve[j].rhocoef1, scvalve[j].logwint1, dp, tsvol) +
                    PRVproc.inprveqn(scvalve[j].rhocoef2, scvalve[j].logwint2, dp, tsvol);
            }
            else
            {
                // Every other mode uses the single c/d curve alone, with dp passed through
                // unclamped.
                e = PRVproc.inprveqn(c, d, dp, tsvol);
            }

            return e;
        }

        // constructs the table for solenoid valves
        private void soltab()
        {
            // Prints capacity per valve at fixed drops: a header with refrigerant and
            // temperatures, a DP heading row, then one row per table entry. Each cell is solcapy's
            // flow turned back into a capacity.
            int i, j, k;
            float[] dpnosptr;
            double v;
            string tok;
            string fmt;

            // Picks the column-title resource and tab label for the mode. An unknown mode leaves
            // both empty.
            switch (solptype)
            {
                case 1:
                    tok = Resources.IDSOL_LLCAP2;
                    tablabel = Resources.IDTAB_LSOL;
                    break;
                case 2:
                    tok = Resources.IDSOL_SLCAP2;
                    tablabel = Resources.IDTAB_SSOL;
                    break;
                case 3:
                    tok = Resources.IDSOL_DLCAP2;
                    tablabel = Resources.IDTAB_DSOL;
                    break;
                case 4:
                    tok = Resources.IDSOL_RECLCAP2;
                    tablabel = Resources.IDTAB_RECLAIM;
                    break;
                case 5:
                    tok = Resources.IDSOL_DEFRCAP2;
                    tablabel = Resources.IDTAB_DEFROST;
                    break;
                case 8: //Secondary Coolant
                    tok = Resources.IDSOL_SECCAP2;
                    tablabel = Resources.IDTAB_SECOOL;
                    break;
                case 6:
                    tok = Resources.IDSOL_SCVCAP2;
                    tablabel = Resources.IDTAB_SCV;
                    break;
                case 7:
                    tok = Resources.IDPRV_DPRCAP2;
                    tablabel = Resources.IDTAB_DPR;
                    break;
                default:
                    tok = string.Empty;
                    tablabel = string.Empty;
                    break;
            }

            // Both output lists are cleared first, so the table never mixes with earlier selection
            // rows in either list.
            ScreenOut.Clear();
            ListBoxOut.Clear();
            ScreenOut.Add(string.Empty);

            string s = PgmUtils.fmtstr(null, Resources.IDS_REFR_R, 1, RefProp.getsname(rpin.Refno));
            ScreenOut.Add(PgmUtils.fmtstr(s, tok, 45));
            tok = string.Format( "{0,3:f0}", to_uc( svar.te ) );
            ScreenOut.Add(fmtstr(null, Resources.IDS_EVAPTEMP, 1, 't', tok));

            // Suction and defrost show the suction vapour temperature ts. Discharge, reclaim, SCV
            // and the DDR regulator show the condensing temperature tc instead.
            if ((solptype == 2) || (solptype == 5))
            {
                tok = string.Format("{0,3:f0}", to_uc(svar.ts));
                ScreenOut.Add(fmtstr(null, Resources.IDS_SVAPTEMP2, 1, 't', tok));
            }
            else if ((solptype == 3) || (solptype == 4) || (solptype == 6) || (solptype == 7 && !ldrtype))
            {
                tok = string.Format("{0,3:f0}", to_uc(svar.tc));
                ScreenOut.Add(fmtstr(null, Resources.IDS_CONDTEMP, 1, 't', tok));
            }

            tok = string.Format("{0,3:f0}", to_uc(svar.tl));

            s = fmtstr(null, Resources.IDS_LIQTEMP, 1, 't', tok);
            ScreenOut.Add(fmtstr(s, Resources.IDU_CAPUNITS, 45, 'e', null));
            ScreenOut.Add(string.Empty);

            // Chooses the drop columns by pressure unit. Units 0 to 3 get one decimal and dpnos1,
            // or dpnos3 in discharge mode.
            if ((punit == 0) || (punit == 1) || (punit == 2) || (punit == 3))
            {
                // Clone keeps the static arrays intact. The scaling loops below change dpnosptr in
                // place, and without the copy each new table would compound the factor again.
                dpnosptr = (solptype != 3) ? (float[])dpnos1.Clone() : (float[])dpnos3.Clone();
                fmt = "{0,6:f1}";
            }
            else if ((punit == 8) || (eunit == 6) || (tunit == 2))
            {
                // punit 8, eunit 6 or tunit 2 take dpnos4 with two decimals, whatever the mode.
                dpnosptr = (float[])dpnos4.Clone();
                fmt = "{0,6:f2}";
            }
            else
            {
                // Remaining units take dpnos2, or dpnos4 in discharge mode, before any unit
                // scaling.
                dpnosptr = (solptype != 3) ? (float[])dpnos2.Clone() : (float[])dpnos4.Clone();

                if (punit == 4)
                {
                    // punit 4 multiplies each column by 100 and prints no decimals; 0.07 becomes
                    // 7.
                    fmt = "{0,6:f0}";

                    for (i = 0; i < dpnosptr.Length; i++)
                    {
                        dpnosptr[i] *= 100f;
                    }
                }
                else if (punit == 5)
                {
                    // punit 5 divides each column by 10 and prints three decimals; 0.07 becomes
                    // 0.007.
                    fmt = "{0,6:f3}";

                    for (i = 0; i < dpnosptr.Length; i++)
                    {
                        dpnosptr[i] /= 10f;
                    }
                }
                else
                {
                    fmt = "{0,6:f2}";
                }
            }

            s = fmtstr(null, "DP", 1, 'p');
            // Column positions start at 11 and step by 9. The value rows below use the same
            // positions so the cells line up under their headings.
            k = 11;
            for (i = 0; i < dpnosptr.Length; i++)
            {
                tok = string.Format(fmt, dpnosptr[i]);
                s = PgmUtils.fmtstr(s, tok, k);
                k += 9;
            }

            ScreenOut.Add(s);
            ScreenOut.Add(string.Empty);

            // Rows run from 0 to novlv - 1, not from solst, so for refrigerant 717 the table also
            // lists the rows the search skips.
            for (i = 0; i < novlv; i++)
            {
                if (solptype == 4)
                {
                    tok = string.Format("{0,-7}", reclvalve[i].vdesgn);
                }
                else if (solptype == 5)
                {
                    tok = string.Format("{0,-7}", defrvalve[i].vdesgn);
                }
                else if (solptype == 8)
                {
                    tok = string.Format("{0,-7}", scoolvalve[i].vdesgn);
                }
                else if (solptype == 6)
                {
                    tok = string.Format("{0,-7}", scvalve[i].vdesgn);
                }
                else if (solptype == 7 && ldrtype)
                {
                    tok = string.Format("{0,-7}", ldrvalve[i].vdesgn);
                }
                else if (solptype == 7 && !ldrtype)
                {
                    tok = string.Format("{0,-7}", ddrvalve[i].vdesgn);
                }
                else
                {
                    // Solenoid designations are padded to 2 characters; the other tables'
                    // designations are padded to 7.
                    tok = string.Format("{0,-2}", solvalve[i].vdesgn);
                }

                if (solvalve[i].solobsolete) tok += Resources.isObsolete;

                s = PgmUtils.fmtstr(null, tok, 1);
                k = 11;

                for (j = 0; j < dpnosptr.Length; j++)
                {
                    // pdie_uc maps the column value before solcapy. The flow is scaled by scap/fr
                    // to become a capacity, and eo_uc maps it for display. A drop whose flow
                    // equals fr therefore shows exactly scap.
                    v = eo_uc(solcapy(i, pdie_uc(dpnosptr[j])) * scap / fr);
                    s = PgmUtils.fmtstr(s, PgmUtils.modfstr("{0,6:f&}", v, 3), k);
                    k += 9;
                }

                ScreenOut.Add(s);
            }
            // Appended after the rows whatever the mode.
            ScreenOut.Add("WARNING-This selection is based on liquid line only");
        }

        // solenoid solver
        private float solsolve1(int i)
        {
            // Returns the drop at which valve i passes fr by inverting the mode's c/d curve. For
            // the two-curve table it iterates instead, returning -1 after 24 unconverged steps.
            int k;
            double rhoc, logw;

            // svctype is checked before the mode, so service rows take precedence over any
            // mode-specific table.
            if (svctype)
            {
                rhoc = svcsolvalve[i].rhocoef;
                logw = svcsolvalve[i].logwint;
            }
            else if (solptype == 4)
            {
                rhoc = reclvalve[i].rhocoef;
                logw = reclvalve[i].logwint;
            }
            else if (solptype == 5)
            {
                rhoc = defrvalve[i].rhocoef;
                logw = defrvalve[i].logwint;
            }
            else if (solptype == 8)
            {
                rhoc = scoolvalve[i].rhocoef;
                logw = scoolvalve[i].logwint;
            }
            else if (solptype == 6) //Parallel plot
            {
                rhoc = scvalve[i].rhocoef1 + scvalve[i].rhocoef2;
                logw = scvalve[i].logwint1 + scvalve[i].logwint2;
            }
            else if (solptype == 7)
            {
                if (ldrtype)
                {
                    rhoc = ldrvalve[i].rhocoef;
                    logw = ldrvalve[i].logwint;
                }
                else
                {
                    rhoc = ddrvalve[i].rhocoef;
                    logw = ddrvalve[i].logwint;
                }
            }
            else
            {
                rhoc = solvalve[i].rhocoef;
                logw = solvalve[i].logwint;
            }

            // The sum of two power curves has no closed inverse, so Newton-Raphson starts from a
            // drop of 1 and steps by the residual over the slope.
            if (solptype == 6) //Parallel plot need newton raphson to slove dP
            {
                double X;
                double fval1 = 1;
                double fdiff1 = PRVproc.inprveqn(scvalve[i].rhocoef1, scvalve[i].logwint1, fval1, tsvol);
                double fdiff2 = PRVproc.inprveqn(scvalve[i].rhocoef2, scvalve[i].logwint2, fval1, tsvol);
                // t is the flow still missing. X is that shortfall relative to the current total
                // flow, the measure compared with HTOL.
                double t = fr - fdiff1 - fdiff2;

                X = Math.Abs(t / (fdiff1 + fdiff2));

                for (k = 1; X > HTOL && k < 25; k++)
                {
                    // The step treats each curve as a power law in the drop, whose slope is
                    // c·f/drop. Summing the two terms gives the slope of the total flow at fval1.
                    double d = ((fdiff1 * scvalve[i].rhocoef1) / fval1) + ((fdiff2 * scvalve[i].rhocoef2) / fval1);

                    // Math.Abs folds an overshoot past zero back to a positive drop. An exact zero
                    // becomes 0.0001 so the next division by fval1 stays finite.
                    fval1 = Math.Abs(fval1 + (t / d));

                    if (fval1 <= 0)
                    {
                        fval1 = 0.0001;
                    }

                    fdiff1 = PRVproc.inprveqn(scvalve[i].rhocoef1, scvalve[i].logwint1, fval1, tsvol);
                    fdiff2 = PRVproc.inprveqn(scvalve[i].rhocoef2, scvalve[i].logwint2, fval1, tsvol);
                    t = fr - fdiff1 - fdiff2;
                    X = Math.Abs(t / (fdiff1 + fdiff2));
                }

                // -1 reports that the step budget ran out. Callers treat any non-positive drop as
                // not acceptable.
                if (k == 25)
                {
                    fval1 = -1;
                }

                return (float)fval1;
            }

            // Closed-form inverse of fr = 10^logw·(drop/tsvol)^rhoc, i.e. drop =
            // tsvol·(fr·10^-logw)^(1/rhoc). LN10 turns the base-10 power into Exp. Example: logw
            // 0, rhoc 0.5 and fr 2 give drop = 4·tsvol.
            return (float)(Math.Exp(Math.Log(Math.Exp(-logw * LN10) * fr) / rhoc) * tsvol);
        }

        // Used bit more involved than the above but we will be able to use numeric derivatives and keep
        // it general but that is not possible with the present formulation of critical dp's which are
        // not smooth (with respect to H). We stil approximate with the pseudo derivatives - same as SMC
        public float solsolve2(int i)
        {
            // Used for suction and discharge. It returns -2 when fr exceeds the flow at the
            // critical drop. Otherwise it iterates from a drop of 1, and in the low-drop range
            // keeps the larger of that result and solsolve1's.
            int j;
            float rhoc, rc, rkdpcrit, rc_rkdpcrit;
            double fval1, dvar, dfval, relerr, t1;
            fval1 = 1;

            // Only arcoef and kayint are read here: rc holds arcoef and rhoc holds kayint.
            if (svctype)
            {
                rc = svcsolvalve[i].arcoef;
                rhoc = svcsolvalve[i].kayint;
            }
            else
            {
                rc = solvalve[i].arcoef;
                rhoc = solvalve[i].kayint;
            }

            // The dpcrit member is written here. The flow at this drop is the largest the valve
            // can pass, because solcapy clamps larger drops to it.
            dpcrit = PRVproc.dpcriteqn(rhoc, rc, (float)tpress, (float)kratio);
            double t = dpcrit / (tpress * kratio);

            rkdpcrit = (float)(rhoc + t * rc);
            double fdiff = PRVproc.prveqn(rkdpcrit, dpcrit, tsvol);

            // -2 flags that no drop reaches fr. sout shows ERR_CRIT for it, and solcalc's search
            // moves on because it is not positive.
            if (fr > fdiff)
            {
                return -2;	// Indicates that an iterative solution would not work
            }

            // Start guess is a drop of 1, scaled by tpress·kratio into the same ratio solcapy uses
            // for its a + s·b coefficient.
            t = fval1 / (tpress * kratio);
            rkdpcrit = (float)(rhoc + t * rc);
            rc_rkdpcrit = (float)(rc / (tpress * kratio));

            fdiff = PRVproc.prveqn(rkdpcrit, fval1, tsvol);			// OK This is the function value that we want zero - figure out bellow

            // dfval is the flow shortfall. relerr divides it by the current flow, and the loop
            // stops once that falls to HTOL or 24 steps are spent.
            dfval = fr - fdiff;

            relerr = Math.Abs(dfval / fdiff);

            for (j = 1; relerr > HTOL && j < 25; j++)
            {
                // The slope dvar combines rkdpcrit, its drop rate rc_rkdpcrit and t1 =
                // sqrt(drop/tsvol). The new guess adds shortfall over slope.
                t1 = Math.Sqrt(fval1 / tsvol);
                dvar = 40.1086 * ((rc_rkdpcrit * t1) + (rkdpcrit / (2.0 * t1 * tsvol)));

                // As in solsolve1, Abs keeps the guess positive, and an exact zero is lifted to
                // 0.0001.
                fval1 = Math.Abs(fval1 + (dfval / dvar));

                if (fval1 <= 0)
                {
                    fval1 = 0.0001;
                }

                t = fval1 / (tpress * kratio);
                rkdpcrit = (float)(rhoc + t * rc);
                rc_rkdpcrit = (float)(rc / (tpress * kratio));
                fdiff = PRVproc.prveqn(rkdpcrit, fval1, tsvol);		// OK This is the function value that we want zero - figure out bellow
                dfval = fr - fdiff;
                relerr = Math.Abs(dfval / fdiff);
            }

            // -1 marks no convergence, but the low-drop check below can still replace it with a
            // positive drop.
            if (j == 25)
            {
                fval1 = -1;
            }

            // Flow at s = 0.07, where solcapy starts also using the low-drop curve. The drop there
            // is 0.07·tpress·kratio, e.g. 4.2 with tpress 50 and kratio 1.2, and the coefficient
            // is a + 0.07·b.
            t = 0.07 * tpress * kratio;
            rkdpcrit = (float)(rhoc + 0.07 * rc);

            double fdiff2 = PRVproc.prveqn(rkdpcrit, t, tsvol);

            // Below that flow, capacity is the smaller of two curves, so the drop that delivers fr
            // is the larger of the two inverses. Taking the maximum keeps this solver consistent
            // with solcapy.
            if (fr < fdiff2)
            {
                t = solsolve1(i);

                if (t > fval1)
                {
                    fval1 = t;
                }
            }

            return (float)fval1;
        }
        #endregion

        #region Protected Methods (Calculation)

        protected void solcalc()
        {
            // Fills soldata for the current mode. It first sets the allowed drop maxdp, then
            // either searches for the first fitting valve (solstr starting with ?) or evaluates
            // the parsed range. Load is fr over the valve's flow at the allowed drop, as a rounded
            // percent.
            int i;
            // Allowed drop for the suction load only. allowdptab's value is floored at 1 here,
            // while maxdp is floored at 3. Example: a table value of 2 gives maxdp 3 and maxdpx 2.
            double maxdpx = 0;

            svctype = false;	// always start with solenoid, not suction service valves.

            // allowdptab gets 1 as its second argument for liquid, coolant and the LDR regulator,
            // and 2 for suction and defrost. Discharge uses a fixed 10; reclaim, SCV and the DDR
            // regulator use a fixed 4. Other modes keep the previous maxdp.
            switch (solptype)
            {
                case 1:
                case 8: //Secondary Coolant
                    maxdp = allowdptab(1.0, 1);

                    if (maxdp < 1)
                    {
                        maxdp = 1.0;	// Default value - may lead to errors compared with SMC Helper but
                    }

                    break;

                case 2:
                    maxdp = allowdptab(1.0, 2);
                    maxdpx = maxdp;

                    if (maxdp < 3)
                    {
                        maxdp = 3.0;	// Default value - may lead to errors compared with SMC Helper but
                    }

                    if (maxdpx < 1)
                    {
                        maxdpx = 1.0;	// Default value - may lead to errors compared with SMC Helper but					
                    }

                    break;

                case 5:
                    maxdp = allowdptab(1.0, 2);

                    if (maxdp < 1)
                    {
                        maxdp = 1.0;	// Default value - may lead to errors compared with SMC Helper but
                    }

                    break;

                case 3:
                    maxdp = 10.0;
                    break;

                case 4:
                case 6:
                    maxdp = 4.0;
                    break;
                case 7:
                    if (ldrtype)
                    {
                        maxdp = allowdptab(1d, 1);
                        if (maxdp < 1) maxdp = 1.0;
                    }
                    else maxdp = 4.0;
                    break;
            }

            // Auto search runs over rows from solst upward and stops at the first drop that is
            // positive and below maxdp. Suction and discharge solve with solsolve2, the rest with
            // solsolve1.
            if (solstr[0] == '?')
            {
                for (i = solst; i < novlv; i++)
                {
                    // For refrigerants 20 and 744 a row is tried only when its solvalve hp flag is
                    // set.
                    if (((rpin.Refno != 20 && rpin.Refno != 744) && (solvalve[i].vdesgn != "2" || solvalve[i].vdesgn != "3")) ||
                        ((rpin.Refno == 20 || rpin.Refno == 744) && solvalve[i].hp))
                    {
                        soldata[0].soldps = (solptype == 2) || (solptype == 3) ? solsolve2(i) : solsolve1(i);

                        if (soldata[0].soldps < maxdp && soldata[0].soldps > 0)
                        {
                            break;
                        }
                    }
                }

                // If nothing fits, i equals novlv and the last row is kept, so a valve is still
                // reported, with its warnings, by sout.
                soldata[0].solind = (i == novlv) ? i - 1 : i;

                if (solptype == 2)
                {
                    // The percent rounds by adding 0.5 before the int cast. fr 2 against a flow of
                    // 3 gives 66.67 + 0.5, cast to 67.
                    soldata[0].solload = (int)((fr / solcapy(soldata[0].solind, maxdpx)) * 100 + 0.5);
                }
                else
                {
                    soldata[0].solload = (int)((fr / solcapy(soldata[0].solind, maxdp)) * 100 + 0.5);
                }

                // Both bounds start at 0, so sout shows only the chosen valve unless a service
                // valve also fits below.
                ind1sol = ind2sol = 0;

                // Modes 1, 2, 3 and 8 also try service valves, except for refrigerants 717 and 20.
                // svctype is switched on so the solvers and solcapy read svcsolvalve, then
                // switched off at the end.
                if (((solptype == 1) || (solptype == 2) || (solptype == 3) || (solptype == 8)) && (rpin.Refno != 717 && rpin.Refno != 20))
                {
                    svctype = true;

                    for (i = 0; i < nosvcsol; i++)
                    {
                        soldata[1].soldps = (solptype == 2) || (solptype == 3) ? solsolve2(i) : solsolve1(i);

                        if ((soldata[1].soldps < maxdp) && (soldata[1].soldps > 0))
                        {
                            // ind2sol becomes 1 only when a service valve fits. Slot 1 is still
                            // computed otherwise, but it lies outside the listed range.
                            ind2sol = 1;
                            break;
                        }
                    }

                    // 3 is the row count of svcsolvalve, so a failed search keeps the last service
                    // row, as in the main search.
                    soldata[1].solind = (i == 3) ? i - 1 : i;

                    if (solptype == 2)
                    {
                        soldata[1].solload = (int)((fr / solcapy(soldata[1].solind, maxdpx)) * 100 + 0.5);
                    }
                    else
                    {
                        soldata[1].solload = (int)((fr / solcapy(soldata[1].solind, maxdp)) * 100 + 0.5);
                    }

                    svctype = false;
                }
            }
            else
            {
                // Range input indexes soldata by table index directly, so ind2sol must stay below
                // 14. Each slot gets its load at the allowed drop and its solved drop.
                for (i = ind1sol; i <= ind2sol; i++)
                {
                    soldata[i].solind = i;

                    if (solptype == 2)
                    {
                        soldata[i].solload = (int)((fr / solcapy(i, maxdpx)) * 100 + 0.5);
                    }
                    else
                    {
                        soldata[i].solload = (int)((fr / solcapy(i, maxdp)) * 100 + 0.5);
                    }

                    soldata[i].soldps = (solptype == 2) || (solptype == 3) ? solsolve2(i) : solsolve1(i);
                }
            }
        }

        // Returns the valid SVA/SVB coils for the current refrig
        public string sols()
        {
            // Lists designations from solst onward, each preceded by a space. For refrigerants 20
            // and 744 only rows with the hp flag appear. With solst at 9 the result is " 19 25 35
            // 42 43".
            int i;
            StringBuilder tok = new StringBuilder(80);

            if (rpin.Refno != 20 && rpin.Refno != 744)
            {
                for (i = solst; i < nosol; i++)
                {
                    tok.Append(' ');
                    tok.Append(solvalve[i].vdesgn);
                }
            }
            else
            {
                for (i = solst; i < nosol; i++)
                {
                    if (solvalve[i].hp)
                    {
                        tok.Append(' ');
                        tok.Append(solvalve[i].vdesgn);
                    }
                }
            }

            return tok.ToString();
        }

        /// <summary>
        /// Same listing over scoolvalve, with the same solst start and hp rule.
        /// </summary>
        public string scools()
        {
            int i;
            StringBuilder tok = new StringBuilder(80);

            if (rpin.Refno != 20 && rpin.Refno != 744)
            {
                for (i = solst; i < noscool; i++)
                {
                    tok.Append(' ');
                    tok.Append(scoolvalve[i].vdesgn);
                }
            }
            else
            {
                for (i = solst; i < noscool; i++)
                {
                    if (scoolvalve[i].hp)
                    {
                        tok.Append(' ');
                        tok.Append(scoolvalve[i].vdesgn);
                    }
                }
            }

            return tok.ToString();
        }

        // Returns the valid RV coils for the current refrig
        public string recls()
        {
            // Unlike the solenoid lists, only refrigerant 20 filters on the hp flag here; 744 gets
            // every reclaim row.
            int i;
            StringBuilder tok = new StringBuilder(80);

            if (rpin.Refno != 20)
            {
                for (i = 0; i < norecl; i++)
                {
                    tok.Append(' ');
                    tok.Append(reclvalve[i].vdesgn);
                }
            }
            else
            {
                for (i = 0; i < norecl; i++)
                {
                    if (reclvalve[i].hp)
                    {
                        tok.Append(' ');
                        tok.Append(reclvalve[i].vdesgn);
                    }
                }
            }

            return tok.ToString();
        }

        // Returns the valid SCV coils for the current refrig
        public string scvs()
        {
            // Lists every SCV designation, or only rows with the hp flag for refrigerant 20.
            int i;
            StringBuilder tok = new StringBuilder(80);

            if (rpin.Refno != 20)
            {
                for (i = 0; i < noscv; i++)
                {
                    tok.Append(' ');
                    tok.Append(scvalve[i].vdesgn);
                }
            }
            else
            {
                for (i = 0; i < noscv; i++)
                {
                    if (scvalve[i].hp)
                    {
                        tok.Append(' ');
                        tok.Append(scvalve[i].vdesgn);
                    }
                }
            }

            return tok.ToString();
        }

        // Returns the valid DR coils for the current refrig
        public string defrs()
        {
            // Lists the defrost designation under the same refrigerant-20 rule as recls.
            int i;
            StringBuilder tok = new StringBuilder(80);

            if (rpin.Refno != 20)
            {
                for (i = 0; i < nodefr; i++)
                {
                    tok.Append(' ');
                    tok.Append(defrvalve[i].vdesgn);
                }
            }
            else
            {
                for (i = 0; i < nodefr; i++)
                {
                    if (defrvalve[i].hp)
                    {
                        tok.Append(' ');
                        tok.Append(defrvalve[i].vdesgn);
                    }
                }
            }

            return tok.ToString();
        }

        //Returns the valid SCW-WT for the current refrig
        public string seccool()
        {
            // Same as scools, but it always starts at row 0 instead of solst.
            int i;
            StringBuilder tok = new StringBuilder(80);

            if (rpin.Refno != 20 && rpin.Refno != 744)
            {
                for (i = 0; i < noscool; i++)
                {
                    tok.Append(' ');
                    tok.Append(scoolvalve[i].vdesgn);
                }
            }
            else
            {
                for (i = 0; i < noscool; i++)
                {
                    if (scoolvalve[i].hp)
                    {
                        tok.Append(' ');
                        tok.Append(scoolvalve[i].vdesgn);
                    }
                }
            }
            return tok.ToString();
        }

        //Returned the valid LDR for current refregiant
        public string ldrs()
        {
            // LDR designations, space-separated; for refrigerant 20 only rows with the hp flag.
            int i;
            StringBuilder tok = new StringBuilder(80);

            if (rpin.Refno != 20)
            {
                for (i = 0; i < noldr; i++)
                {
                    tok.Append(' ');
                    tok.Append(ldrvalve[i].vdesgn);
                }
            }
            else
            {
                for (i = 0; i < noldr; i++)
                {
                    if (ldrvalve[i].hp)
                    {
                        tok.Append(' ');
                        tok.Append(ldrvalve[i].vdesgn);
                    }
                }
            }

            return tok.ToString();
        }

        //Returned the valid DDR for current refregiant
        public string ddrs()
        {
            // DDR designations, space-separated; for refrigerant 20 only rows with the hp flag.
            int i;
            StringBuilder tok = new StringBuilder(80);

            if (rpin.Refno != 20)
            {
                for (i = 0; i < noddr; i++)
                {
                    tok.Append(' ');
                    tok.Append(ddrvalve[i].vdesgn);
                }
            }
            else
            {
                for (i = 0; i < noddr; i++)
                {
                    if (ddrvalve[i].hp)
                    {
                        tok.Append(' ');
                        tok.Append(ddrvalve[i].vdesgn);
                    }
                }
            }

            return tok.ToString();
        }

        // returns the valid index for solenoid valves
        private int solchk(string sol)
        {
            // Returns the first row of solvalve, or of svcsolvalve when svctype is true, whose
            // designation equals sol ignoring case, or -1. solinp hands it to finp as the lookup.
            bool found = false;
            int i;

            // Changed to conform to Helper
            if (rpin.Refno == 20 || rpin.Refno == 744)
            {
                // For refrigerants 20 and 744 the search starts at row 0, and a match counts only
                // when the row's hp flag is set.
                i = 0;

                if (svctype == false)
                {
                    while ((found == false) && (i < nosol))
                    {
                        if ((string.Compare(sol, solvalve[i].vdesgn, true) == 0) && solvalve[i].hp)
                        {
                            found = true;
                        }
                        else
                        {
                            i++;
                        }
                    }
                }
                else
                {
                    while ((found == false) && (i < nosvcsol))
                    {
                        if ((string.Compare(sol, svcsolvalve[i].vdesgn, true) == 0) && svcsolvalve[i].hp)
                        {
                            found = true;
                        }
                        else
                        {
                            i++;
                        }
                    }
                }
            }
            else
            {
                // Other refrigerants also reset the solst member (9 for 717, else 0) and search
                // from it. "10" gives 6, the first of the two "10" rows; "5" under 717 gives -1.
                i = solst = (rpin.Refno != 717) ? 0 : (nosol - nosol717);

                if (svctype == false)
                {
                    while ((found == false) && (i < nosol))
                    {
                        if (string.Compare(sol, solvalve[i].vdesgn, true) == 0)
                        {
                            found = true;
                        }
                        else
                        {
                            i++;
                        }
                    }
                }
                else
                {
                    // For 717 the service table is not searched, so a service name there always
                    // yields -1.
                    if (rpin.Refno != 717)
                    {
                        while ((found == false) && (i < nosvcsol))
                        {
                            if (string.Compare(sol, svcsolvalve[i].vdesgn, true) == 0)
                            {
                                found = true;
                            }
                            else
                            {
                                i++;
                            }
                        }
                    }
                }
            }

            if (found == false)
            {
                i = -1;
            }

            return i;
        }

        private int solchkSecondary(string sol)
        {
            // Same lookup over scoolvalve, or svcsolvalve when svctype is true, starting at the
            // solst it sets, but without the hp rule.
            bool found = false;
            int i;

            i = solst = (rpin.Refno != 717) ? 0 : (nosol - nosol717);

            if (svctype == false)
            {
                while ((found == false) && (i < noscool))
                {
                    if (string.Compare(sol, scoolvalve[i].vdesgn, true) == 0)
                    {
                        found = true;
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            else
            {
                if (rpin.Refno != 717)
                {
                    while ((found == false) && (i < nosvcsol))
                    {
                        if (string.Compare(sol, svcsolvalve[i].vdesgn, true) == 0)
                        {
                            found = true;
                        }
                        else
                        {
                            i++;
                        }
                    }
                }
            }

            if (found == false)
            {
                i = -1;
            }

            return i;
        }

        // returns the valid index for reclaim valve coils
        private int reclchk(string sol)
        {
            // Case-insensitive linear lookup in reclvalve: "12" gives 2; an unknown name gives -1.
            bool found = false;
            int i = 0;

            while ((found == false) && (i < norecl))
            {
                if (string.Compare(sol, reclvalve[i].vdesgn, true) == 0)
                {
                    found = true;
                }
                else
                {
                    i++;
                }
            }

            if (!found)
            {
                i = -1;
            }

            return i;
        }

        // returns the valid index for SCV valve coils
        private int scvchk(string sol)
        {
            // Case-insensitive lookup in scvalve: "8" gives 0; an unknown name gives -1.
            bool found = false;
            int i = 0;

            while ((found == false) && (i < noscv))
            {
                if (string.Compare(sol, scvalve[i].vdesgn, true) == 0)
                {
                    found = true;
                }
                else
                {
                    i++;
                }
            }

            if (!found)
            {
                i = -1;
            }

            return i;
        }

        // returns the valid index for defrost valve coils
        private int defrchk(string sol)
        {
            // Case-insensitive lookup in defrvalve: only "10" matches, at index 0.
            bool found = false;
            int i = 0;

            while ((found == false) && (i < nodefr))
            {
                if (string.Compare(sol, defrvalve[i].vdesgn, true) == 0)
                {
                    found = true;
                }
                else
                {
                    i++;
                }
            }

            if (found == false)
            {
                i = -1;
            }

            return i;
        }

        // returned the valid inedex for LDR
        private int ldrchk(string sol)
        {
            // Case-insensitive lookup in ldrvalve: "20" gives 0 and "16" gives 1, following array
            // order.
            bool found = false;
            int i = 0;

            while ((found == false) && (i < noldr))
            {
                if (string.Compare(sol, ldrvalve[i].vdesgn, true) == 0)
                {
                    found = true;
                }
                else
                {
                    i++;
                }
            }

            if (!found)
            {
                i = -1;
            }

            return i;
        }

        //RETURNED THE VALID INDEX FOR DDR
        private int ddrchk(string sol)
        {
            // Case-insensitive lookup in ddrvalve: only "20" matches, at index 0.
            bool found = false;
            int i = 0;

            while ((found == false) && (i < noddr))
            {
                if (string.Compare(sol, ddrvalve[i].vdesgn, true) == 0)
                {
                    found = true;
                }
                else
                {
                    i++;
                }
            }

            if (!found)
            {
                i = -1;
            }

            return i;
        }

        // - Updates the ind1sol, ind2sol and svctype members
        // we cannot really restore the svctype member to its last used value
        // as it is supposed to be more persistent than a last used value
        public bool solinp(bool secondary)
        {
            // Precondition: solstr must not be empty, since its first character is read. A leading
            // S or s for refrigerants other than 717 and 20 selects the service table and strips
            // the letter. For example, "s6" looks up "6" in svcsolvalve and yields index 1.
            bool success;
            string k;

            // Reset first so an earlier S input does not carry over into a plain designation.
            svctype = false;

            if ((char.ToUpper(solstr[0]) == 'S') && (rpin.Refno != 717 && rpin.Refno != 20))
            {
                svctype = true;
                // A lone S leaves an empty name for finp.
                k = (solstr.Length > 1) ? solstr.Substring(1) : "";
            }
            else
            {
                k = solstr;
            }

            // secondary routes lookups to the coolant table instead of the main solenoid table.
            if (secondary)
            {
                success = this.finp(out ind1sol, out ind2sol, k, solchkSecondary);
            }
            else
            {
                success = this.finp(out ind1sol, out ind2sol, k, solchk);
            }

            return success;
        }

        // - Updates the ind1sol, ind2sol members
        public bool reclinp()
        {
            // The whole string is the lookup text; reclaim input takes no prefix.
            string k = solstr;

            return (this.finp(out ind1sol, out ind2sol, k, reclchk));
        }

        // - Updates the ind1sol, ind2sol members
        public bool scvinp()
        {
            // The whole string is looked up in scvalve; no prefix is stripped.
            string k = solstr;

            return (this.finp(out ind1sol, out ind2sol, k, scvchk));
        }

        // - Updates the ind1sol, ind2sol members
        public bool defrinp()
        {
            // The whole string is looked up in defrvalve; no prefix is stripped.
            string k = solstr;

            return (this.finp(out ind1sol, out ind2sol, k, defrchk));
        }

        // - Updates the ldrtype, ind1sol, ind2sol members
        public bool dprinp()
        {
            // A leading D selects the DDR table and strips the letter, so "D20" finds index 0.
            // Anything else selects the LDR table as given, so "16" finds index 1. ldrtype is set
            // before the lookup, so it stays set even if the lookup fails.
            string k;

            if (char.ToUpper(solstr[0]) == 'D')
            {
                ldrtype = false;
                k = (solstr.Length > 1) ? solstr.Substring(1) : "";

                return this.finp(out ind1sol, out ind2sol, k, ddrchk);
            }
            else
            {
                ldrtype = true;
                k = solstr;

                return this.finp(out ind1sol, out ind2sol, k, ldrchk);
            }
        }

        // Get solenoid valve designation string
        private string soldesgn(int i)
        {
            // Maps row i to catalog names. Service rows 4, 6 and 7 become S4, S6 and S7. Main rows
            // map by number, e.g. 10 gives "(O)(M)B10, (O)(M)E10". An unlisted number gives an
            // empty string.
            int desgn;
            string temp = string.Empty;

            if (svctype)
            {
                // TryParse leaves desgn at 0 for a non-numeric designation.
                Int32.TryParse(svcsolvalve[i].vdesgn, out desgn);

                switch (desgn)
                {
                    case 4:
                        temp = "S4";
                        break;
                    case 6:
                        temp = "S6";
                        break;
                    case 7:
                        temp = "S7";
                        break;
                }

                return temp;
            }

            Int32.TryParse(solvalve[i].vdesgn, out desgn);

            switch (desgn)
            {
                case 2:
                    temp = "E2";
                    break;
                case 3:
                    temp = "A3, E3";
                    break;
                case 5:
                    temp = "E5";
                    break;
                case 6:
                    temp = "(M)B6, (M)E6";
                    break;
                case 8:
                    temp = "E8";
                    break;
                case 9:
                case 10:
                case 14:
                case 19:
                case 25:
                    temp = string.Format("(O)(M)B{0:D}, (O)(M)E{1:D}", desgn, desgn);
                    break;
                case 34:
                    temp = "(O)(M)B33, (O)(M)E34";
                    break;
                case 35:
                case 42:
                    temp = string.Format("(O)(M)E{0:D}", desgn);
                    break;
                case 43:
                    temp = "E43";
                    break;
            }

            if (desgn == 0)
            {
                // Rows 11 and 12 get DM instead of M when their solved drop is below 1. soldata is
                // indexed by i here, the table index.
                temp = ((i == 11 || i == 12) && (soldata[i].soldps < 1)) ? "DM" : "M";
                temp += solvalve[i].vdesgn;
            }

            return temp;
        }

        //Get Secondary coolant valve designation string
        private string scooldesgn(int i)
        {
            int desgn;
            // The default name wraps the designation, so "3" gives "XSP3S1". A non-numeric
            // designation is replaced by the M or DM form instead.
            string self = "XSP" + scoolvalve[i].vdesgn + "S1";

            Int32.TryParse(scoolvalve[i].vdesgn, out desgn);

            if (desgn == 0)
            {
                self = ((i == 11 || i == 12) && (soldata[i].soldps < 1)) ? "DM" : "M";
                self += scoolvalve[i].vdesgn;
            }

            return self;
        }

        //Get recl/ddr valve designation string
        private string recldesgn(int i)
        {
            // Reads row i's designation from the mode's table. Convert.ToInt32 throws on a
            // non-numeric value, unlike the TryParse calls elsewhere.
            int desgn;

            if (solptype == 4)
            {
                desgn = Convert.ToInt32(reclvalve[i].vdesgn);
            }
            else if (solptype == 5)
            {
                desgn = Convert.ToInt32(defrvalve[i].vdesgn);
            }
            else if (solptype == 8)
            {
                desgn = Convert.ToInt32(scoolvalve[i].vdesgn);
            }
            else if (solptype == 6)
            {
                desgn = Convert.ToInt32(scvalve[i].vdesgn);
            }
            else if (solptype == 7 && ldrtype)
            {
                desgn = Convert.ToInt32(ldrvalve[i].vdesgn);
            }
            else
            {
                desgn = Convert.ToInt32(ddrvalve[i].vdesgn);
            }

            string temp = "";

            // Examples: reclaim "8" gives "8D", SCV "8" gives "8D-SC", LDR "16" gives "(O)LDR-16",
            // DDR "20" gives "DDR-20", defrost "10" gives "10G". An unlisted number gives an empty
            // string.
            switch (desgn)
            {
                case 5:
                case 8:
                case 12:
                case 14:
                    temp = (solptype == 4) ? $"{desgn:D}D" : $"{desgn:D}D-SC";
                    break;
                case 16:
                    if (solptype == 4)
                    {
                        temp = $"{desgn:D}D";
                    }
                    else if (solptype == 6)
                    {
                        temp = $"{desgn:D}D-SC";
                    }
                    else
                    {
                        temp = $"(O)LDR-{desgn:D}";
                    }
                    break;
                case 20:
                    temp = (ldrtype) ? $"(O)LDR-{desgn:D}" : $"DDR-{desgn:D}";
                    break;
                case 10:
                    temp = $"{desgn:D}G";
                    break;
            }

            return temp;
        }

        //Get Secondary Coolant Connection string
        private string scoolfitting(int i)
        {
            // Connection text for row i of the coolant table, or of the service table when svctype
            // is true. Unlisted numbers give an empty string.
            int desgn;
            string temp = "";

            if (svctype)
            {
                Int32.TryParse(svcsolvalve[i].vdesgn, out desgn);

                if (desgn != 0)
                {
                    switch (desgn)
                    {
                        case 4:
                            temp = "1/4, 3/8 ODF; 1/4 SAE";
                            break;
                        case 6:
                            temp = "1/4, 3/8 ODF";
                            break;
                        case 7:
                            temp = "3/8, 1/2 ODF; 3/8 SAE";
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                Int32.TryParse(scoolvalve[i].vdesgn, out desgn);

                if (desgn != 0)
                {
                    switch (desgn)
                    {
                        case 2:
                            temp = "1/4 ODF";
                            break;
                        case 3:
                            temp = "1/4, 3/8 ODF; 1/4 SAE";
                            break;
                        case 5:
                            temp = "1/4, 3/8 ODF";
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // A non-numeric designation has its first character skipped and the number
                    // after it matched; both refrigerant branches map 5 to the same text.
                    Int32.TryParse(scoolvalve[i].vdesgn.Substring(1), out desgn);

                    if (rpin.Refno == 717)
                    {
                        switch (desgn)
                        {
                            case 5:
                                temp = "1/4, 3/8, 1/2 FPT";
                                break;
                        }
                    }
                    else
                    {
                        switch (desgn)
                        {
                            case 5:
                                temp = "1/4, 3/8, 1/2 FPT";
                                break;
                        }
                    }
                }
            }

            return temp;
        }

        //Get Solenoid Connections string
        private string solfitting(int i)
        {
            // Connection text for a main or service row. Main "10" gives "1/2, 5/8 ODF; 1/2 SAE";
            // service "7" gives "3/8, 1/2 ODF; 3/8 SAE".
            int desgn;
            string temp = "";

            if (svctype)
            {
                Int32.TryParse(svcsolvalve[i].vdesgn, out desgn);

                if (desgn != 0)
                {
                    switch (desgn)
                    {
                        case 4:
                            temp = "1/4, 3/8 ODF; 1/4 SAE";
                            break;
                        case 6:
                            temp = "1/4, 3/8 ODF";
                            break;
                        case 7:
                            temp = "3/8, 1/2 ODF; 3/8 SAE";
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                Int32.TryParse(solvalve[i].vdesgn, out desgn);

                if (desgn != 0)
                {
                    switch (desgn)
                    {
                        case 2:
                            temp = "1/4 ODF";
                            break;
                        case 3:
                            temp = "1/4, 3/8 ODF; 1/4 SAE";
                            break;
                        case 5:
                            temp = "1/4, 3/8 ODF";
                            break;
                        case 6:
                        case 8:
                        case 9:
                            temp = "3/8, 1/2 ODF; 3/8 SAE";
                            break;
                        case 10:
                            temp = "1/2, 5/8 ODF; 1/2 SAE";
                            break;
                        case 14:
                            temp = "5/8 ODF";
                            break;
                        case 19:
                            temp = "5/8, 7/8 ODF";
                            break;
                        case 25:
                            temp = "7/8, 1-1/8 ODF";
                            break;
                        case 34:
                        case 35:
                            temp = "1-1/8, 1-3/8 ODF";
                            break;
                        case 42:
                        case 43:
                            temp = "1-5/8, 2-1/8 ODF";
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // For a prefixed designation the number after the first character is matched.
                    // Refrigerant 717 gets FPT text for 42 and 50, where others get ODF text.
                    Int32.TryParse(solvalve[i].vdesgn.Substring(1), out desgn);

                    if (rpin.Refno == 717)
                    {
                        switch (desgn)
                        {
                            case 5:
                                temp = "1/4, 3/8, 1/2 FPT";
                                break;
                            case 17:
                                temp = "1/2, 3/4, 1 FPT";
                                break;
                            case 32:
                                temp = "1, 1-1/4 FPT";
                                break;
                            case 42:
                                temp = "1-1/2 FPT";
                                break;
                            case 50:
                                temp = "2 FPT";
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        switch (desgn)
                        {
                            case 5:
                                temp = "1/4, 3/8, 1/2 FPT";
                                break;
                            case 17:
                                temp = "1/2, 3/4, 1 FPT";
                                break;
                            case 32:
                                temp = "1, 1-1/4 FPT";
                                break;
                            case 42:
                                temp = "1-5/8, 2-1/8 ODF";
                                break;
                            case 50:
                                temp = "2-1/8, 2-5/8 ODF";
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            return temp;
        }

        //Get Recl/DDR Connections string
        private string reclfitting(int i)
        {
            // Connection text for the reclaim, defrost, SCV and regulator tables, keyed by the
            // numeric designation. Sizes 8 and 12 differ between reclaim and the other modes, and
            // 20 differs between LDR and DDR.
            int desgn;

            if (solptype == 4)
            {
                desgn = Convert.ToInt32(reclvalve[i].vdesgn);
            }
            else if (solptype == 5)
            {
                desgn = Convert.ToInt32(defrvalve[i].vdesgn);
            }
            else if (solptype == 8)
            {
                desgn = Convert.ToInt32(scoolvalve[i].vdesgn);
            }
            else if (solptype == 6)
            {
                desgn = Convert.ToInt32(scvalve[i].vdesgn);
            }
            else if (solptype == 7 && ldrtype)
            {
                desgn = Convert.ToInt32(ldrvalve[i].vdesgn);
            }
            else
            {
                desgn = Convert.ToInt32(ddrvalve[i].vdesgn);
            }

            string temp = "";

            switch (desgn)
            {
                case 5:
                    temp = "5/8 ODF";
                    break;
                case 8:
                    temp = (solptype == 4) ? "7/8, 1-1/8 ODF" : "1-1/8 ODF";
                    break;
                case 12:
                    temp = (solptype == 4) ? "1-3/8, 1-5/8, 2-1/8 ODF" : "1-3/8, 1-5/8 ODF";
                    break;
                // 14 and 16 share text per mode: reclaim gets "1-5/8, 2-1/8 ODF", SCV gets "2-1/8
                // ODF", the rest get "1-1/8, 1-3/8 ODF".
                case 14:
                case 16:
                    if (solptype == 4)
                    { temp = "1-5/8, 2-1/8 ODF"; }
                    else if (solptype == 6)
                    {
                        temp = "2-1/8 ODF";
                    }
                    else
                    {
                        temp = "1-1/8, 1-3/8 ODF";
                    }
                    break;
                case 20:
                    temp = (ldrtype) ? "1-5/8, 2-1/8 ODF" : "1-5/8 ODF";
                    break;
                case 10:
                    temp = "1-3/8, 1-5/8 ODF";
                    break;
            }

            return temp;
        }

        //output table for solenoid
        private void sout()
        {
            // Writes the selection result. Header lines go to ScreenOut, and one row per soldata
            // slot from ind1sol to ind2sol goes to ListBoxOut with fitting, coil, drop, load and
            // warnings. lbSelIndex marks the row to preselect, or -1.
            int i, j, k, desgn;
            float dp = 0;
            string tok, s, v, mb;
            // badvalve lasts through the whole loop and triggers the explanation text at the end.
            // badIndex is reset after each row and only affects the blank-load rule.
            bool badvalve = false;
            int intLoad = 0;
            bool badIndex = false;

            // Runs first because the rows read soldata, maxdp and ind1sol/ind2sol, all of which it
            // sets.
            solcalc();

            switch (solptype)
            {
                case 1:
                    tok = Resources.IDSOL_LLDATA;
                    tablabel = Resources.IDTAB_LSOL;
                    break;
                case 2:
                    tok = Resources.IDSOL_SLDATA;
                    tablabel = Resources.IDTAB_SSOL;
                    break;
                case 3:
                    tok = Resources.IDSOL_DLDATA;
                    tablabel = Resources.IDTAB_DSOL;
                    break;
                case 4:
                    tok = Resources.IDSOL_RECLDATA;
                    tablabel = Resources.IDTAB_RECLAIM;
                    break;
                case 5:
                    tok = Resources.IDSOL_DEFRDATA;
                    tablabel = Resources.IDTAB_DEFROST;
                    break;
                case 8: //Secondary Coolant
                    tok = Resources.IDSOL_SECDATA;
                    tablabel = Resources.IDTAB_SECOOL;
                    break;
                case 6:
                    tok = Resources.IDSOL_SCVDATA;
                    tablabel = Resources.IDTAB_SCV;
                    break;
                case 7:
                    tok = Resources.IDPRV_DPRDATA;
                    tablabel = Resources.IDTAB_DPR;
                    break;
                default:
                    tok = string.Empty;
                    tablabel = string.Empty;
                    break;
            }

            ScreenOut.Clear();
            ListBoxOut.Clear();
            ScreenOut.Add(string.Empty);
            ScreenOut.Add(PgmUtils.fmtstr(null, tok, 40, 16));

            // A note line follows the title when NIST property calculations are active.
            if (NISTcalcs)
            {

                tok = "(" + Resources.IDTDP_USENIST + ")";
                ScreenOut.Add(PgmUtils.fmtstr(null, tok, 40, 16));
            }

            ScreenOut.Add(string.Empty);

            ScreenOut.Add(PgmUtils.fmtstr(null, Resources.IDS_REFR_R, 29, RefProp.getsname(rpin.Refno)));
            tok = string.Format("{0,3:f0}", to_uc(svar.te));
            s = this.fmtstr(null, Resources.IDS_EVAPTEMP, 31, 't', tok);

            // The right side of the first temperature line shows ts for suction and defrost, tl
            // for discharge-side modes, and is left empty otherwise.
            if ((solptype == 2) || (solptype == 5))
            {
                tok = string.Format("{0,3:f0}", to_uc(svar.ts));
                s = this.fmtstr(s, Resources.IDS_SVAPTEMP2, 70, 't', tok);
            }
            else if ((solptype == 3) || (solptype == 4) || (solptype == 6) || (solptype == 7 && ldrtype == false))
            {
                tok = string.Format("{0,3:f0}", to_uc(svar.tl));
                s = this.fmtstr(s, Resources.IDS_LIQTEMP, 70, 't', tok);
            }

            ScreenOut.Add(s);

            if ((solptype == 3) || (solptype == 4) || (solptype == 6) || (solptype == 7 && ldrtype == false))
            {
                tok = string.Format("{0,3:f0}", to_uc(svar.tc));
                s = this.fmtstr(null, Resources.IDS_CONDTEMP, 31, 't', tok);
            }
            else
            {
                tok = string.Format("{0,3:f0}", to_uc(svar.tl));
                s = this.fmtstr(null, Resources.IDS_LIQTEMP, 31, 't', tok);
            }

            // Reclaim, SCV and regulator show system capacity, defrost shows evaporator capacity,
            // and the rest show line capacity.
            if (solptype == 4 || solptype == 6 || solptype == 7)
            {
                tok = Resources.IDS_SYSCAP;
            }
            else if (solptype == 5)
            {
                tok = Resources.IDS_EVAPCAP;
            }
            else
            {
                tok = Resources.IDS_LINECAP;
            }

            v = PgmUtils.modfstr("{0,5:f&}", eo_uc(scap), 3);
            ScreenOut.Add(this.fmtstr(s, tok, 70, 'e', v));
            ScreenOut.Add(string.Empty);

            // Liquid-side modes show density 1/vo_uc(tvol) and flow. Suction and defrost show
            // specific volume and flow. The remaining modes add a discharge-temperature line.
            if (solptype == 1 || (solptype == 7 && ldrtype) || solptype == 8)
            {
                v = PgmUtils.modfstr("{0 :f&}", 1 / (vo_uc(tvol, rpin.Molwt)), 4);
                s = this.fmtstr(null, Resources.IDS_LDENSITY, 31, 'd', v);

                v = PgmUtils.modfstr("{0,5:f&}", fo_uc(fr), 3);
                s = this.fmtstr(s, Resources.IDS_LFLOWRATE, 70, 'w', v);
            }
            else if (solptype == 2 || solptype == 5)
            {
                v = PgmUtils.modfstr("{0 :f&}", vo_uc(tvol, rpin.Molwt), 4);
                s = this.fmtstr(null, Resources.IDS_VAPVOL, 31, 'v', v);

                v = PgmUtils.modfstr("{0,5:f&}", fo_uc(fr), 3);
                s = this.fmtstr(s, Resources.IDS_VFLOWRATE, 70, 'w', v);
            }
            else
            {
                v = PgmUtils.modfstr("{0 :f&}", vo_uc(tvol, rpin.Molwt), 4);
                s = this.fmtstr(null, Resources.IDS_VAPVOL, 31, 'v', v);

                v = PgmUtils.modfstr("{0,5:f&}", fo_uc(fr), 3);
                ScreenOut.Add(this.fmtstr(s, Resources.IDS_VFLOWRATE, 70, 'w', v));

                tok = this.fmtstr(Resources.IDS_DISCHTEMP, 't', string.Format("{0,3:f0}", to_uc(svar.th)));
                s = PgmUtils.fmtstr(null, tok, 40, 16);
            }

            ScreenOut.Add(s);
            ScreenOut.Add(string.Empty);

            s = PgmUtils.fmtstr(null, Resources.IDS_COIL, 53, 16);
            ScreenOut.Add(PgmUtils.fmtstr(s, Resources.IDS_PERCENTOF2, 72, 16));
            s = PgmUtils.fmtstr(null, Resources.IDS_VSERIES, 14, 16);
            s = PgmUtils.fmtstr(s, Resources.IDS_FITTING, 37, 16);
            s = PgmUtils.fmtstr(s, Resources.IDS_SIZE, 53, 16);
            tok = this.fmtstr("DP", 'p');
            s = PgmUtils.fmtstr(s, tok, 62, 16);
            ScreenOut.Add(PgmUtils.fmtstr(s, Resources.IDS_RATECAP2, 72, 16));
            ScreenOut.Add(string.Empty);

            // Solenoid modes. In an auto search, slot 1 is the service valve and is formatted with
            // svctype on.
            if (solptype == 1 || solptype == 2 || solptype == 3)
            {
                for (i = ind1sol; i <= ind2sol; i++)
                {
                    j = soldata[i].solind;

                    if (i == 1 && solstr[0] == '?' && rpin.Refno != 20)
                    {
                        svctype = true;

                        // dp is the minimum acceptable drop: 0 for a direct-acting valve, 1
                        // otherwise. A solved drop below it is flagged as too low.
                        dp = svcsolvalve[j].directacting ? 0.0f : 1.0f;
                    }
                    else
                    {
                        svctype = false;

                        dp = solvalve[j].directacting ? 0.0f : 1.0f;
                    }

                    // Refrigerants 20 and 744 use fixed model and fitting strings. Only the
                    // designations listed in the later switch reach the list box.
                    if (rpin.Refno == 20 || rpin.Refno == 744)
                    {
                        Int32.TryParse(solvalve[j].vdesgn, out desgn);

                        switch (desgn)		// Added bit here to conform to Helper Data
                        {
                            case 2:
                                tok = "E2S120-HP";
                                mb = "1/4 ODF";
                                break;
                            case 5:
                                tok = "E5S130-HP";
                                mb = "3/8 ODF";
                                break;
                            case 6:
                                tok = "ME6S130-HP";
                                mb = "3/8 ODF";
                                break;
                            case 9:
                                tok = "ME9S240-HP";
                                mb = "1/2 ODF";
                                break;
                            case 10:
                                // The coil size is spliced into the name, so coil size 2 gives
                                // "ME10S240-HP".
                                tok = "ME10S" + $"{solvalve[j].coilsize}" + "40-HP";
                                mb = "1/2, 5/8 ODF";
                                break;
                            case 14:
                                tok = "ME14S250-HP";
                                mb = "5/8 ODF";
                                break;
                            case 19:
                                tok = "ME19S270-HP";
                                mb = "7/8 ODF";
                                break;
                            case 25:
                                tok = "ME25S290-HP";
                                mb = "1-1/8 ODF";
                                break;
                            case 35:
                                tok = "ME35-HP";
                                mb = "1-1/8, 1-3/8 ODF";
                                break;
                            case 43:
                                tok = "E43-HP";
                                mb = "1-5/8, 2-1/8 ODF";
                                break;
                            default:
                                tok = string.Empty;
                                mb = string.Empty;
                                break;
                        }
                        s = PgmUtils.fmtstr(null, tok, 14, 16);
                        s = PgmUtils.fmtstr(s, mb, 37, 16);
                    }
                    else
                    {
                        s = PgmUtils.fmtstr(null, soldesgn(j), 14, 16);
                        s = PgmUtils.fmtstr(s, solfitting(j), 37, 16);
                    }

                    // Coil sizes 1 to 3 map to their MKC label; any other size leaves the column
                    // blank.
                    switch (solvalve[j].coilsize)
                    {
                        case 1:
                            tok = "MKC-1";
                            break;
                        case 2:
                            tok = "MKC-2";
                            break;
                        case 3:
                            tok = "MKC-3";
                            break;
                        default:
                            tok = string.Empty;
                            break;
                    }

                    s = PgmUtils.fmtstr(s, tok, 53, 16);

                    // -2 from solsolve2 means fr exceeds the critical-drop flow. Refrigerant 20
                    // does not get this message.
                    if (soldata[i].soldps == -2 && rpin.Refno != 20)
                    {
                        s = PgmUtils.fmtstr(s, Resources.ERR_CRIT, 63); //Max Q For Valve size have been reached 
                        badvalve = true;
                        badIndex = true;
                    }
                    else if (soldata[i].soldps > 0)
                    {
                        tok = PgmUtils.modfstr("{0,4:f&}", pdoe_uc(soldata[i].soldps), 2);

                        // The high check uses maxdp for most refrigerants and a fixed 5.9 for
                        // refrigerant 20. The low check against dp comes after.
                        if (soldata[i].soldps > maxdp && rpin.Refno != 20)
                        {
                            tok += " " + Resources.ERR_HIGHF;
                            badvalve = true;
                            badIndex = true;
                        }
                        else if ((soldata[i].soldps > 5.9) && rpin.Refno == 20)
                        {
                            tok += " " + Resources.ERR_HIGHF;
                            badvalve = true;
                            badIndex = true;
                        }
                        else if (soldata[i].soldps < dp)
                        {
                            tok += " " + Resources.ERR_LOWF;
                            badvalve = true;
                            badIndex = true;
                        }

                        s = PgmUtils.fmtstr(s, tok, 59);

                        tok = string.Format("{0,4:d}", soldata[i].solload);
                        // The padded text is parsed back; Int16 parsing accepts the leading spaces
                        // that {0,4:d} adds.
                        intLoad = Convert.ToInt16(tok);

                        // In suction mode a load of 100 or more with no drop warning is printed
                        // blank.
                        if (solptype == 2 && intLoad >= 100 && badIndex == false)
                        {
                            tok = "";
                        }

                        if (solvalve[j].solobsolete) tok += Resources.isObsolete;

                        s = PgmUtils.fmtstr(s, tok, 72, 16);

                        badIndex = false;
                    }

                    // For 20 and 744, rows of unlisted designations are built but not added to the
                    // list box.
                    if (rpin.Refno == 20 || rpin.Refno == 744)
                    {
                        Int32.TryParse(solvalve[j].vdesgn, out desgn);

                        switch (desgn)
                        {
                            case 2:
                            case 5:
                            case 6:
                            case 9:
                            case 10:
                            case 14:
                            case 19:
                            case 25:
                            case 35:
                            case 43:
                                ListBoxOut.Add(s);
                                break;
                        }
                    }
                    else
                    {
                        ListBoxOut.Add(s);
                    }

                    // svctype is restored after each row so later calls read the main table.
                    svctype = false;
                }	// for (i = ind1sol ...
                // Preselection: in auto mode, row 0 if its drop lies in [dp, maxdp]; otherwise the
                // first listed slot in range, counted from 0 by k. dp here holds the threshold of
                // the last row processed.
                lbSelIndex = -1;

                if (solstr[0] == '?' && soldata[ind1sol].soldps >= dp && soldata[ind1sol].soldps <= maxdp)
                {
                    lbSelIndex = 0;
                }
                else
                {
                    for (k = 0, i = ind1sol; i <= ind2sol; i++, k++)
                    {
                        if (soldata[i].soldps <= maxdp && soldata[i].soldps >= dp)
                        {
                            break;
                        }
                    }

                    // If the search ran past the list, i is pulled back to its last row, which the
                    // final range check then refuses as the search did.
                    if (i > ind2sol)
                    {
                        i -= 1;
                    }

                    if ((soldata[i].soldps <= maxdp) && (soldata[i].soldps >= dp))
                    {
                        lbSelIndex = k;
                    }
                }
            }
            else if (solptype == 8) //Secondary Coolant
            {
                // Coolant rows follow the solenoid layout but use coolant names, fittings and
                // flags. This branch has no fixed HP names and no 5.9 limit.
                for (i = ind1sol; i <= ind2sol; i++)
                {
                    j = soldata[i].solind;

                    if (i == 1 && solstr[0] == '?' && rpin.Refno != 20)
                    {
                        svctype = true;

                        dp = svcsolvalve[j].directacting ? 0.0f : 1.0f;
                    }
                    else
                    {
                        svctype = false;

                        dp = scoolvalve[j].directacting ? 0.0f : 1.0f;
                    }

                    // svctype selects service naming for slot 1 of an auto search; other rows use
                    // the coolant name.
                    s = PgmUtils.fmtstr(null, svctype ? soldesgn(j) : scooldesgn(j), 14, 16);
                    s = PgmUtils.fmtstr(s, scoolfitting(j), 37, 16);

                    switch (svctype ? svcsolvalve[j].coilsize : scoolvalve[j].coilsize)
                    {
                        case 1:
                            tok = "MKC-1";
                            break;
                        case 2:
                            tok = "MKC-2";
                            break;
                        case 3:
                            tok = "MKC-3";
                            break;
                        default:
                            tok = string.Empty;
                            break;
                    }

                    s = PgmUtils.fmtstr(s, tok, 53, 16);

                    if (soldata[i].soldps == -2 /*(bad unequalities)*/)
                    {
                        s = PgmUtils.fmtstr(s, Resources.ERR_CRIT, 63); //Max Q For Valve size have been reached 
                        badvalve = true;
                        badIndex = true;
                    }
                    else if (soldata[i].soldps > 0)
                    {
                        tok = PgmUtils.modfstr("{0,4:f&}", pdoe_uc(soldata[i].soldps), 2);

                        if (soldata[i].soldps > maxdp)
                        {
                            tok += " " + Resources.ERR_HIGHF;
                            badvalve = true;
                            badIndex = true;
                        }
                        else if (soldata[i].soldps < dp)
                        {
                            tok += " " + Resources.ERR_LOWF;
                            badvalve = true;
                            badIndex = true;
                        }

                        s = PgmUtils.fmtstr(s, tok, 59);

                        tok = string.Format("{0,4:d}", soldata[i].solload);
                        intLoad = Convert.ToInt16(tok);

                        if (svctype ? svcsolvalve[j].solobsolete : scoolvalve[j].solobsolete) tok += Resources.isObsolete;

                        s = PgmUtils.fmtstr(s, tok, 72, 16);
                        
                        badIndex = false;
                    }

                    // For 20 and 744 only coolant designations 2, 3 and 5 are listed.
                    if (rpin.Refno == 20 || rpin.Refno == 744)
                    {
                        Int32.TryParse(scoolvalve[j].vdesgn, out desgn);

                        switch (desgn)
                        {
                            case 2:
                            case 3:
                            case 5:
                                ListBoxOut.Add(s);
                                break;
                        }
                    }
                    else
                    {
                        ListBoxOut.Add(s);
                    }

                    svctype = false;
                }	// for (i = ind1sol ...
                lbSelIndex = -1;

                if (solstr[0] == '?' && soldata[ind1sol].soldps >= dp && soldata[ind1sol].soldps <= maxdp)
                {
                    lbSelIndex = 0;
                }
                else
                {
                    for (k = 0, i = ind1sol; i <= ind2sol; i++, k++)
                    {
                        if (soldata[i].soldps <= maxdp && soldata[i].soldps >= dp)
                        {
                            break;
                        }
                    }

                    if (i > ind2sol)
                    {
                        i -= 1;
                    }

                    if ((soldata[i].soldps <= maxdp) && (soldata[i].soldps >= dp))
                    {
                        lbSelIndex = k;
                    }
                }

                if (solptype == 8) ListBoxOut.Add("WARNING-This selection is based on liquid line only");
            }
            else
            //reclaim, defrost, SCV, DPR 
            {
                // Reclaim, defrost, SCV and regulator rows. dp is 0, so no minimum drop applies,
                // and these rows show no critical-drop message.
                dp = 0;

                for (i = ind1sol; i <= ind2sol; i++)
                {
                    j = soldata[i].solind;

                    s = PgmUtils.fmtstr(null, recldesgn(j), 14, 16);
                    s = PgmUtils.fmtstr(s, reclfitting(j), 37, 16);

                    // The coil size comes from the mode's table for the row's stored index.
                    if (solptype == 4)
                    {
                        k = Convert.ToInt32(reclvalve[j].coilsize);
                    }
                    else if (solptype == 5)
                    {
                        k = Convert.ToInt32(defrvalve[j].coilsize);
                    }
                    else if (solptype == 8)
                    {
                        k = Convert.ToInt32(scoolvalve[j].coilsize);
                    }
                    else if (solptype == 6)
                    {
                        k = Convert.ToInt32(scvalve[j].coilsize);
                    }
                    else if (solptype == 7 && ldrtype)
                    {
                        k = Convert.ToInt32(ldrvalve[j].coilsize);
                    }
                    else
                    {
                        k = Convert.ToInt32(ddrvalve[j].coilsize);
                    }

                    // Only coil sizes 1 and 2 get a label in these modes.
                    switch (k)
                    {
                        case 1:
                            tok = "MKC-1";
                            break;
                        case 2:
                            tok = "MKC-2";
                            break;
                        default:
                            tok = string.Empty;
                            break;
                    }

                    s = PgmUtils.fmtstr(s, tok, 53, 16);

                    if (soldata[i].soldps > 0)
                    {
                        tok = PgmUtils.modfstr("{0,4:f&}", pdoe_uc(soldata[i].soldps), 2);

                        if (soldata[i].soldps > maxdp)
                        {
                            tok += " " + Resources.ERR_HIGHF;
                            badvalve = true;
                        }
                        else if (soldata[i].soldps < dp)
                        {
                            tok += " " + Resources.ERR_LOWF;
                            badvalve = true;
                        }

                        s = PgmUtils.fmtstr(s, tok, 59);

                        tok = string.Format("{0,4:d}", soldata[i].solload);
                        s = PgmUtils.fmtstr(s, tok, 72, 16);
                    }

                    ListBoxOut.Add(s);
                }

                lbSelIndex = -1;

                if ((solstr[0] == '?') && (soldata[ind1sol].soldps >= dp) && (soldata[ind1sol].soldps <= maxdp))
                {
                    lbSelIndex = 0;
                }
                else
                {
                    // Without a fitting auto result, the first slot with a positive drop not above
                    // maxdp is preselected.
                    for (k = 0, i = ind1sol; i <= ind2sol; i++, k++)
                    {
                        if ((soldata[i].soldps > 0) && (soldata[i].soldps <= maxdp))
                        {
                            lbSelIndex = k;
                            break;
                        }
                    }
                }
            }

            // When any row was flagged, a blank line and every line of ERR_HILOW_TEXT from
            // settings follow the rows.
            if (badvalve)	// something went bad
            {
                ListBoxOut.Add(string.Empty);

                foreach (string line in Settings.Default.ERR_HILOW_TEXT)
                {
                    tok = PgmUtils.fmtstr(null, line, 8, 0);
                    ListBoxOut.Add(tok);
                }
            }
        }

        // output to file - returns output as a string
        protected string soutex(int ptype)
        {
            // Returns one model string for slot ind1sol. Refrigerants 20 and 744 get fixed HP
            // names. Others get a prefix chosen by designation and stype, plus coil and connection
            // codes. When showpctload is set, the drop and load are appended.
            int desgn;
            int i = ind1sol;		// we give an index first
            int j = soldata[i].solind;	// this is the actual index
            // Minimum acceptable drop, 0 or 1, as in sout.
            float dp = solvalve[j].directacting ? 0.0f : 1.0f;
            string tok, t2;
            string pre = string.Empty;

            Int32.TryParse(solvalve[j].vdesgn, out desgn);

            if (rpin.Refno == 20 || rpin.Refno == 744)
            {
                switch (desgn)	// 733 is handled as 717 later on
                {
                    case 2:
                        tok = "E2S120-HP";
                        break;
                    case 5:
                        tok = "E5S130-HP";
                        break;
                    case 6:
                        tok = "ME6S130-HP";
                        break;
                    case 9:
                        tok = "ME9S240-HP";
                        break;
                    case 10:
                        tok = "ME10S" + $"{solvalve[j].coilsize}" + "40-HP";
                        break;
                    case 14:
                        tok = "ME14S250-HP";
                        break;
                    case 19:
                        tok = "ME19S270-HP";
                        break;
                    case 25:
                        tok = "ME25S290-HP";
                        break;
                    case 35:
                        tok = "ME35S190-HP";
                        break;
                    case 43:
                        tok = "E43-HP";
                        break;
                    default:
                        tok = string.Empty;
                        break;
                }
            }
            else
            {
                // Prefixes depend on stype. For designations 9 to 25: 5 gives OB, 4 OE, 3 MB, 2
                // ME, 1 B, and any other value E.
                if (desgn == 3)
                {
                    pre = (stype == 1) ? "A" : "E";
                }
                else if (desgn == 2 || desgn == 5)
                {
                    pre = "E";
                }
                else if (desgn == 6)
                {
                    if (stype == 3 || stype == 5)
                    {
                        pre = "MB";
                    }
                    else if (stype == 2 || stype == 4)
                    {
                        pre = "ME";
                    }
                    else if (stype == 1)
                    {
                        pre = "B";
                    }
                    else
                    {
                        pre = "E";
                    }
                }
                else if (desgn == 9 || desgn == 10 || desgn == 14 || desgn == 19 || desgn == 25)
                {
                    if (stype == 5)
                    {
                        pre = "OB";
                    }
                    else if (stype == 4)
                    {
                        pre = "OE";
                    }
                    else if (stype == 3)
                    {
                        pre = "MB";
                    }
                    else if (stype == 2)
                    {
                        pre = "ME";
                    }
                    else if (stype == 1)
                    {
                        pre = "B";
                    }
                    else
                    {
                        pre = "E";
                    }
                }
                else if (desgn == 34)
                {
                    // Designation 34 carries its number inside the prefix itself, so t2 below uses
                    // pre alone.
                    if (stype == 5)
                    {
                        pre = "OB33";
                    }
                    else if (stype == 4)
                    {
                        pre = "OE34";
                    }
                    else if (stype == 3)
                    {
                        pre = "MB33";
                    }
                    else if (stype == 2)
                    {
                        pre = "ME34";
                    }
                    else if (stype == 1)
                    {
                        pre = "B33";
                    }
                    else
                    {
                        pre = "E34";
                    }
                }
                else if (desgn == 35 || desgn == 42)
                {
                    if (stype == 4 || stype == 5)
                    {
                        pre = "OE";
                    }
                    else if (stype == 2 || stype == 3)
                    {
                        pre = "ME";
                    }
                    else
                    {
                        pre = "E";
                    }
                }

                // A non-numeric designation gets M or DM plus its text, as in soldesgn, with i as
                // the soldata slot.
                if (desgn == 0)
                {
                    pre = ((i == 11 || i == 12) && (soldata[i].soldps < 1)) ? "DM" : "M";
                    pre += solvalve[j].vdesgn;
                }

                // t2 appends the number except for 34 and non-numeric names; pre ME with 10 gives
                // ME10.
                t2 = (desgn == 34 || desgn == 0) ? pre : string.Format("{0}{1:d}", pre, desgn);

                // Odd stype values (1, 3, 5), except with designation 5, and non-numeric names get
                // only the coil size. The rest add a connection code and a trailing 0: ME10 with
                // coil 2 and code 5 gives ME10S250.
                if (((stype == 1 || stype == 3 || stype == 5) && desgn != 5) || desgn == 0)
                {
                    tok = string.Format("{0}S{1:d}", t2, solvalve[j].coilsize);
                }
                else if (solstdconn)
                {
                    tok = string.Format("{0}S{1:d}{2:d}0", t2, solvalve[j].coilsize, solvalve[j].stdconn);
                }
                else
                {
                    tok = string.Format("{0}S{1:d}{2:d}0", t2, solvalve[j].coilsize, solvalve[j].altconn);
                }
            }

            // -2 from solsolve2 adds the critical-flow message.
            if (soldata[i].soldps == -2)
            {
                tok += " " + Resources.ERR_CRIT;
            }

            // Appends, in brackets, the drop in display units, the pressure unit label and the
            // load percent, then a high or low drop warning.
            if (showpctload)
            {
                pre = PgmUtils.modfstr("{0,3:f&}", pdoe_uc(soldata[i].soldps), 2);
                tok += string.Format(" [{0} {1}/{2:d}%]", pre, getutype('p'), soldata[i].solload);

                if (soldata[i].soldps > maxdp)
                {
                    tok += " " + Resources.ERR_HIGHF;
                }
                else if (soldata[i].soldps < dp)
                {
                    tok += " " + Resources.ERR_LOWF;
                }
            }

            return (tok);
        }

        // Reclaim valve output
        protected string recloutex()
        {
            // Reclaim model string: designation, D, connection code, B. Designation 8 with code 3
            // gives 8D3B.
            int desgn;
            int i = ind1sol;		// we give an index first
            int j = soldata[i].solind;	// this is the actual index
            string tok;

            desgn = Convert.ToInt32(reclvalve[j].vdesgn);

            tok = (solstdconn) ? string.Format("{0:d}D{1:d}B", desgn, reclvalve[j].stdconn) :
                string.Format("{0:d}D{1:d}B", desgn, reclvalve[j].altconn);

            if (soldata[i].soldps == -2)
            {
                tok += " " + Resources.ERR_CRIT;
            }

            if (showpctload)
            {
                string pre = PgmUtils.modfstr("{0,3:f&}", pdoe_uc(soldata[i].soldps), 2);
                tok += string.Format(" [{0} {1}/{2:d}%]", pre, getutype('p'), soldata[i].solload);

                // Only the high-drop warning applies here.
                if (soldata[i].soldps > maxdp)
                {
                    tok += " " + Resources.ERR_HIGHF;
                }
            }

            return (tok);
        }

        // solenoid main
        public void solmain(int ptype)
        {
            // Sets up all shared state for mode ptype, then dispatches. soltab, solcalc and sout
            // all depend on fr, tsvol, tpress, kratio, novlv and solst being set here first.
            solptype = ptype;

            // fr is the mass flow for capacity scap, from NIST or the built-in property routines.
            fr = NISTcalcs ? rpin.NISTfrm(scap) : rpin.frm(scap);

            // For display unit P6, scap is taken as the flow itself.
            if (eunit == (int)DisplayUnits.P6)
            {
                fr = scap;
            }

            switch (solptype)
            {
                case 1:
                case 8: //Secondary Coolant
                    // Liquid-side modes use the liquid specific volume; kratio and tpress keep
                    // their previous values.
                    tvol = 1.0 / svar.ldensity;
                    break;
                case 2:
                case 5:
                    // Suction and defrost use vapour at pressure pe and temperature ts. cp and cv
                    // are refreshed only for a positive volume, otherwise their earlier values
                    // feed kratio.
                    if (NISTcalcs)
                    {
                        svar.vs = rpin.NISTvvspt(svar.pe, svar.ts);
                        if (svar.vs > 0) rpin.NISTcp_tv(svar.ts, svar.vs, ref svar.cp, ref svar.cv);
                    }
                    else
                    {
                        svar.vs = rpin.vvspt(svar.pe, svar.ts);
                        if (svar.vs > 0) rpin.cp_tv(svar.ts, svar.vs, ref svar.cp, ref svar.cv);
                    }

                    kratio = svar.cp / svar.cv;
                    tvol = svar.vs;
                    tpress = Units.mpa_psia(svar.pe);
                    break;

                case 3:
                case 4:
                case 6:
                case 7:
                    // The LDR regulator uses liquid volume. Other discharge-side modes use vapour
                    // at pc and a temperature th offset from ti.
                    if (solptype == 7 && ldrtype) tvol = 1.0 / svar.ldensity;
                    else
                    {
                        if (NISTcalcs)
                        {
                            rpin.NISTisen_tv();
                            svar.th = svar.ti + 27.777778;
                            svar.vh = rpin.NISTvvspt(svar.pc, svar.th);

                            if (svar.vh > 0)
                            {
                                rpin.NISTcp_tv(svar.th, svar.vh, ref svar.cph, ref svar.cvh);
                            }
                        }
                        else
                        {
                            rpin.isen_tv();
                            svar.th = svar.ti + 27.777778;
                            svar.vh = rpin.vvspt(svar.pc, svar.th);

                            if (svar.vh > 0)
                            {
                                rpin.cp_tv(svar.th, svar.vh, ref svar.cph, ref svar.cvh);
                            }
                        }

                        // Reads the cph and cvh just computed, or earlier values when vh was not
                        // positive.
                        kratio = svar.cph / svar.cvh;
                        tvol = svar.vh;
                        tpress = Units.mpa_psia(svar.pc);
                    }
                    break;
            }

            // novlv follows the same table choice as the per-mode switches elsewhere, including
            // ldrtype for the regulator.
            if (solptype == 4)
            {
                novlv = norecl;
            }
            else if (solptype == 5)
            {
                novlv = nodefr;
            }
            else if (solptype == 8)
            {
                novlv = noscool;
            }
            else if (solptype == 6)
            {
                novlv = noscv;
            }
            else if (solptype == 7 && ldrtype)
            {
                novlv = noldr;
            }
            else if (solptype == 7 && !ldrtype)
            {
                novlv = noddr;
            }
            else
            {
                novlv = nosol;
            }

            // Only solenoid modes 1 to 3 for refrigerant 717 start at row 9; all other cases start
            // at 0.
            solst = (rpin.Refno != 717 || solptype > 3) ? 0 : (nosol - nosol717);
            // Must follow the switch above, which sets tvol.
            tsvol = Units.lmol_ft3lb(tvol, rpin.Molwt);

            // Automatic runs compute without output, and a lone backslash becomes an auto search.
            if (autoflag)
            {
                if (solstr == "\\") solstr = "?";
                solcalc();
                return;
            }

            // A leading backslash asks for the capacity table; in regulator mode it selects the
            // LDR table.
            if (solstr[0] == '\\')
            {
                if (solptype == 7) ldrtype = true;
                soltab();
                return;
            }

            // "D\" in regulator mode asks for the DDR table; any other input falls through to
            // sout.
            if ((char.ToUpper(solstr[0]) == 'D') && (solstr.Length > 1) && (solstr[1] == '\\') && solptype == 7)
            {
                ldrtype = false;
                soltab();
                return;
            }

            //Do output
            sout();
        }
        #endregion
    }
}
