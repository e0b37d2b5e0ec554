/*
 * Sizes an evaporator's refrigerant distributor. From the mass flow it works out the pressure drop
 * and percent loading of each circuit tube and of the nozzle, using two-phase mixture properties
 * from rpin. distmain is the entry point: it sets flow, pressure, inlet enthalpy and the svar-side
 * quality, then auto-sizes, prints a capacity table for every tube or nozzle size, or runs dout to
 * compute and list results for the requested sizes. Drops are found by handing residual functions
 * to PgmUtils.rbrent; those functions talk through shared fields (rhomix, dptube, dpnoz, tubeid,
 * tubefr and the two-phase values set by twophase and dukler), so the call order inside distcalc
 * matters. When a size is not '?', distcalc reads the index ranges that todinp and noninp set.
 */
#region Using directives

using System;
using Torlalia.Properties;
using System.Text;

#endregion

namespace Torlalia
{
    /// <summary>
    /// Summary description for Distproc.
    /// </summary>
    public class Distproc : CAproc
    {
        /// <summary>
        /// Tube table used whenever rpin.Refno is not 717. Each entry has a label str, a size diam
        /// that todchk matches, an inner diameter tid used by tubesel and tubeitr, and a factor tcf
        /// read by tubeeqn. tubesel walks the table in order, so the entry order matters.
        /// </summary>
        public static TODspec[] todf =
	    {
	        new TODspec("3/16", 187,    0.1275, 0.50 ),
	        new TODspec("1/4",  250,    0.1900, 1.00 ),
	        new TODspec("5/16", 312,    0.2485, 2.00 ),
	        new TODspec("3/8",  375,    0.3110, 3.36 )
	    };
        //
        public static TODspec[] tod717 = 
	    {
	        new TODspec("3/16",     187,   0.1315,  0.50 ),
	        new TODspec("1/4",      250,   0.1860,  1.00 ),
	        new TODspec("5/16",     312,   0.2485,  2.00 ),
	        new TODspec("1/8",      125,   0.2690,  1.00 )
	    };

        // ansi/asme b36.10m North American
        public static NOZspec[] noz =
        {
            new NOZspec( "1/9",    11,      .033    ),
            new NOZspec( "1/6",    16,      .041    ),
            new NOZspec( "1/4",    25,      .052    ),
            new NOZspec( "1/3",    33,      .0595   ),
            new NOZspec( "1/2",    50,      .070    ),
            new NOZspec( "3/4",    75,      .086    ),
            new NOZspec( "1",      100,     .0995   ),
            new NOZspec( "1-1/2",  150,     .1200   ),
            new NOZspec( "2",      200,     .1406   ),
            new NOZspec( "2-1/2",  250,     .1570   ),
            new NOZspec( "3",      300,     .1720   ),
            new NOZspec( "4",      400,     .1990   ),
            new NOZspec( "5",      500,     .2210   ),
            new NOZspec( "6",      600,     .2420   ),
            new NOZspec( "8",      800,     .2656   ),
            new NOZspec( "10",     1000,    .2812   ), 
            new NOZspec( "12",     1200,    .3125   ),
            new NOZspec( "15",     1500,    .3480   ),
            new NOZspec( "17",     1700,    .3680   ),
            new NOZspec( "20",     2000,    .4040   ),
            new NOZspec( "25",     2500,    .4531   ),
            new NOZspec( "30",     3000,    .4843   ),
            new NOZspec( "35",     3500,    .5312   ),
            new NOZspec( "40",     4000,    .5625   ),
            new NOZspec( "50",     5000,    .6406   )
        };

        /// <summary>
        /// Nozzle table used when rpin.Refno is 717. nonchk matches noznum, which is the entered
        /// value times 100, and nozeqn takes nozod as the orifice diameter.
        /// </summary>
        public static NOZspec[] noz717 =
        {
	        new NOZspec("1A",           100,    0.03125 ),
	        new NOZspec("1-1/2A",       150,    0.04 ),
	        new NOZspec("2A",           200,    0.046 ),
	        new NOZspec("2-1/2A",       250,    0.055 ),
	        new NOZspec("3A",           300,    0.0625 ),
	        new NOZspec("4A",           400,    0.067 ),
	        new NOZspec("5A",	     500,    0.078 ),
	        new NOZspec("6A",	     600,    0.086 ),
	        new NOZspec("8A",           800,    0.101 ),
	        new NOZspec("10A",          1000,   0.11 ),
	        new NOZspec("12A",          1200,   0.12 ),
	        new NOZspec("15A",          1500,   0.14 ),
	        new NOZspec("18A",          1800,   0.15625 ),
	        new NOZspec("20A",          2000,   0.1610 ),
	        new NOZspec("25A",          2500,   0.182 ),
	        new NOZspec("30A",          3000,   0.209 ),
	        new NOZspec("35A",          3500,   0.228 ),
	        new NOZspec("40A",          4000,   0.242 ),
	        new NOZspec("50A",          5000,   0.272 )
        };
        /// <summary>
        /// Static initialisers run in textual order, so these counts must stay below the tables
        /// they measure.
        /// </summary>
        private static int maxtod = todf.GetLength(0);
        private static int maxtod717 = tod717.GetLength(0);
        private static int maxnoz = noz.GetLength(0);
        private static int maxnoz717 = noz717.GetLength(0);
        /// <summary>
        /// The per-size arrays below are sized by the larger of each pair of tables, so indices
        /// from either refrigerant's table fit; with these tables that is 4 tubes by 25 nozzles.
        /// </summary>
        private static int maxt = maxtod > maxtod717 ? maxtod : maxtod717;
        private static int maxn = maxnoz > maxnoz717 ? maxnoz : maxnoz717;


        /// <summary>
        /// Coefficient in nozeqn's orifice formula. It is static, so changing it affects every
        /// instance.
        /// </summary>
        protected static double cf = .64;   // guess to start

        protected bool sideconn;
        protected bool almodel;
        /// <summary>
        /// True when a tube range is combined with automatic nozzle choice. Results then sit on the
        /// diagonal dpn[t,t] and pln[t,t], and indx[t] holds the chosen nozzle.
        /// </summary>
        private bool nozzlsel = false;
        /// <summary>
        /// Set by todinp when todstr starts with 'I'. The tube then uses userdef_tid instead of a
        /// table tid, and line1 prints the typed text instead of a table label.
        /// </summary>
        private bool fritz;
        /// <summary>
        /// Inclusive index ranges into the current refrigerant's tube and nozzle tables, set by
        /// todinp or noninp or by the auto-selectors.
        /// </summary>
        private int indt1, indt2;
        private int indn1, indn2;
        private int indnoz;
        private int indtube;
        private int[] indx = new int[maxt];
        /// <summary>
        /// Indexed [tube, nozzle]: nozzle drop and percent loading for each pair. dpt and plt hold
        /// the same per tube.
        /// </summary>
        private int[,] pln = new int[maxt, maxn];
        private int[] plt = new int[maxt];
        private float[,] dpn = new float[maxt, maxn];
        private float[] dpt = new float[maxt];
        /// <summary>
        /// Pressures and drops share the units of tepress, which distmain sets in psia; rhomix is
        /// the mixture density from the latest densmix call.
        /// </summary>
        private double dptube, rhomix, dpnoz;
        private double tubefr, tepress, hg_hf, tubeid;
        /// <summary>
        /// qyhf is the inlet enthalpy fed to every quality calculation, and etl is tl plus 18, used
        /// by tubeeqn1.
        /// </summary>
        private double qyhf, etl, userdef_tid;
        protected double nid;
        private double mvol, mtemp, mdensity;
        /// <summary>
        /// Two-phase state. Names with an e prefix come from twophase1 at the svar state; the rest
        /// are rewritten by twophase and dukler at whatever pressure they were last called with.
        /// </summary>
        private double lambda, elambda, evfraction;
        private double pv, pl, iq, ivf, pns, muns;
        private double alpha, beta;
        private double quality, equality, vfraction, dpdzm;

        /// <summary>
        /// Density-based tube formula for the tube at indtube. pt 1 gives the drop at tubefr, pt 2
        /// a sizing ratio at dptube, and pt 3 the flow at dptube; any other pt gives 0.
        /// </summary>
        private double tubeeqn(int pt)
        {
            double rhofafctr, retn;

            rhofafctr = rpin.Refno == 717 ? tod717[indtube].tcf : todf[indtube].tcf;

            switch (pt)
            {
                case 1:
                    // Drop grows with tubefr to the 1.9022 power and falls as rhomix or tcf rises.
                    retn = (1 / rhomix) * Math.Pow(.9326746 * tubefr * Math.Pow(1 + tl, .34744) / rhofafctr, 1.9022);
                    break;
                case 2:
                    retn = .9326746 * tubefr * Math.Pow(1 + tl, .34744)
                                / Math.Pow(dptube * rhomix, .525707);
                    break;

                case 3:
                    // .525707 is about 1/1.9022, so this solves case 1 for tubefr. Feeding case
                    // 1's drop back in returns the starting flow.
                    retn = (Math.Pow(dptube * rhomix, .525707) * rhofafctr) /
                        (.9326746 * Math.Pow(1 + tl, .34744));
                    break;
                default:
                    retn = 0;
                    break;
            }
            return retn;
        }
        //
        // calculation for small bore pipe, dukler eqn
        //
        private double tubeeqn1(int pt)
        {
            // Dukler-type small-bore formula. It reads alpha, beta, pns, muns, dpdzm and quality,
            // so dukler must already have run at the intended pressure. Cases 1, 2 and 4 also
            // store their result in a field.
            double retn, lamda, dp1, dp2;
            // Friction factor from a Reynolds-like group of tubefr, beta, tubeid and muns. As the
            // group grows, the power term shrinks and fric tends toward .0014.
            double fric = .0014 + .125 * Math.Pow(.8 * tubefr * beta / (101.07775458112316 * tubeid * muns), -.32);
            dp1 = 0;
            dp2 = 0;
            lamda = fric;
            double t4 = Math.Pow(tubeid, 4);
            // dp1 is the friction term. dp2 spreads the quality change from the local quality to
            // equality over etl, scaled by dpdzm.
            dp1 = ((2 * lamda * alpha * beta) / (tubeid * pns));
            dp2 = ((equality - quality) / etl) * dpdzm;
            switch (pt)
            {
                case 1:
                    retn = (.64 * tubefr * tubefr * (dp1 + dp2) * etl) / (317.5451312334086 * t4);
                    // Stored so the drop just computed becomes the current dptube.
                    dptube = retn;
                    break;
                case 2:
                    // Solves for the tube diameter as a fourth root. The result replaces tubeid,
                    // so the next evaluation's friction term uses it.
                    retn = (.064 * tubefr * tubefr * (dp1 + dp2) * etl) / (317.5451312334086);
                    retn = Math.Pow(retn, .25);
                    tubeid = retn;
                    break;
                case 3:
                case 4:
                    // Flow that gives the current friction and acceleration terms. Case 4 writes
                    // it into tubefr, which tubeload later resets.
                    retn = Math.Sqrt ((317.5451312334086 * t4) / (.064 * (dp1 + dp2) * etl));
                    if (pt == 4)
                    {
                        tubefr = retn;
                    }
                    break;
                default:
                    retn = 0;
                    break;
            }
            return retn;
        }
        //
        private double nozeqn(int pt)
        {
            double retn;

            // nid is refreshed from indnoz on every call, so indnoz must point at the nozzle
            // wanted.
            nid = rpin.Refno == 717 ? noz717[indnoz].nozod : noz[indnoz].nozod;

            switch (pt)
            {
                case 1:
                    // Nozzle drop for the full flow fr through area nid squared times pi over 4.
                    // Unlike the tube, which carries fr/nc, the nozzle carries all of it.
                    retn = (1 / rhomix) * Math.Pow(fr / (cf * nid *
                        nid * Math.PI / 4 * 40.1086), 2);
                    break;
                case 2:
                    // Orifice diameter that passes fr at dpnoz and rhomix. It does not use nid.
                    retn = Math.Sqrt(4 * fr /
                        (Math.PI * cf * 40.1086 * Math.Sqrt(dpnoz * rhomix)));
                    break;
                case 3:
                    // Flow the nozzle passes at dpnoz, the inverse of case 1.
                    retn = cf * 40.1086 *
                        Math.Sqrt(dpnoz * rhomix) * nid * nid * Math.PI / 4;
                    break;
                default:
                    retn = 0;
                    break;
            }
            return retn;
        }
        //
        //  Solve for dtube
        //
        private double calcpt(double dp)
        {
            // Residual that is zero when the density formula's drop at pressure tepress+dp equals
            // dp.
            rhomix = densmix(tepress + dp, qyhf);
            return tubeeqn(1) - dp;
        }
        //
        //  Solve for dtube when small bore
        //
        private double calcpt1(double dp)
        {
            // dukler returns nonzero only when a viscosity lookup fails; then the density formula
            // is used, otherwise the Dukler formula.
            if (dukler(tepress + dp, qyhf) != 0)
            {
                rhomix = densmix(tepress + dp, qyhf);
                return tubeeqn(1) - dp;
            }
            else
            {
                return tubeeqn1(1) - dp;
            }
        }
        //
        //  Solve for tbid when small bore
        //
        private double calcpt2(double tbid)
        {
            // tubeeqn1(2) never reads tbid. It builds on the tubeid stored by the previous
            // evaluation, so successive calls feed each other, starting from the tubeid tubesel
            // sets.
            return tubeeqn1(2) - tbid;
        }
        //
        //  Solve for tfr, initial viscosity
        //
        private double calcpt3(double tfr)
        {
            // Like calcpt2, the argument only enters the subtraction; the flow depends on the
            // stored tubefr and tubeid.
            return tubeeqn1(3) - tfr;
        }
        //
        //  Solve for tfr, actual viscosity
        //
        private double calcpt4(double tfr)
        {
            // Also writes tubefr on each evaluation through tubeeqn1(4).
            return tubeeqn1(4) - tfr;
        }
        //
        // iterative solution top find tube pressure loss from flow rate
        // and tube size
        //
        private float tubeitr()
        {
            // The tube bore is either the table tid at indtube or the user's diameter converted by
            // lis_uc.
            if (!fritz)
            {
                tubeid = rpin.Refno == 717 ? tod717[indtube].tid : todf[indtube].tid;
            } 
            else
            {
                tubeid = lis_uc(userdef_tid); 
            }
            double ep;
            try
            {
                // The search starts from the current dptube. A thrown exception records a drop of
                // -1.
                ep = PgmUtils.rbrent(new funcrb(calcpt1), dptube, pdoe_uc(LTOL));
            }
            catch
            {
                ep = -1;
            }
            double dpndef;
            // Sets the starting guess for nozitr. For example, with a design rise of 25 and
            // negative dload, dndp is 25 and dpndef is 35: a tube drop of 12 gives dpnoz 23, while
            // a tube drop of 32 gives 3, which is raised to the floor of 20. A dload of 0 or more
            // scales dndp.
            double dndp = dload < 0 ? stdndp() : stdndp() * dload;
            dpndef = dndp + 10;
            if ((dpnoz = dpndef - ep) < dndp - 5)
            {
                dpnoz = dndp - 5;
            }
            return (float)ep;
        }
        //
        //
        //  Solve for dnoz pressure loss from flow rate and nozzle
        //  dia
        //
        private double calcpn(double dp)
        {
            // Density is taken downstream of both the tube drop and the trial nozzle drop.
            rhomix = densmix(tepress + dptube + dp, qyhf);
            return nozeqn(1) - dp;
        }
        //
        //
        // iterative solution top find nozzle pressure loss from
        // flow rate and nozzle size
        //
        private float nozitr()
        {
            double ep;
            try
            {
                // Starts from dpnoz, which tubeitr or the previous nozzle in distcalc's loop left
                // behind.
                ep = PgmUtils.rbrent(new funcrb(calcpn), dpnoz, pdoe_uc(LTOL));
            }
            catch
            {
                ep = -1;
            }
            return (float)ep;
        }
        //
        // Select the tube size for this evap
        //
        private int tubesel()
        {
            // Starts at index 0, which is also the tcf tubeeqn(2) reads below.
            indtube = 0;
            double tbid;
            // dukler runs at tepress+10 both to load the small-bore properties and to test whether
            // viscosities are available.
            if (dukler(tepress + 10, qyhf) != 0)
            {
                rhomix = densmix(tepress + 10, qyhf);
                // Uses the current dptube, which is 10 from distmain on a first run.
                double dtest = tubeeqn(2);
                tbid = .07846 + .1158 * dtest - .014 * dtest;
            }
            else 
            {
                // Starting bore for calcpt2's search. A failed search gives -1, and the walk below
                // then stops at index 0.
                tubeid = .2;
                try
                {
                    tbid = PgmUtils.rbrent(new funcrb(calcpt2), tubeid, LTOL);
                }
                catch
                {
                    tbid = -1;
                }
            }
            if (rpin.Refno != 717)
            {
                // Walks up to the first tid at or above tbid, stopping at the last entry, then
                // steps back when tbid lies less than 40% of the way up from the smaller size.
                // With todf tids .19 and .2485, a tbid of .21 is 34% of the way up and picks
                // "1/4", while .22 is 51% and keeps "5/16".
                while ((todf[indtube].tid < tbid) &&
                        indtube < maxtod - 1)
                {
                    indtube++;
                }
                if (indtube > 0)
                {
                    if ((todf[indtube].tid > tbid) && 
                        ((tbid - todf[indtube - 1].tid)/
                        (todf[indtube].tid - todf[indtube-1].tid) < 0.4))
                    {
                        indtube--;
                    }
                }
            } 
            else
            {
                // Same walk and 40% rule over the 717 table.
                while ((tod717[indtube].tid < tbid) && indtube < maxtod717-1)
                {
                    indtube++;
                }
                if (indtube > 0)
                {
                    if ((tod717[indtube].tid > tbid) && 
                        ((tbid - tod717[indtube - 1].tid)/
                        (tod717[indtube].tid - tod717[indtube-1].tid) < 0.4))
                    {
                        indtube--;
                    }
                }
            }
            return indtube;
        }
        //
        // Select the nozzle size for this evap
        //
        private int nozsel()
        {
            indnoz = 0;
            // Density is taken after the solved tube drop and the current nozzle guess.
            rhomix = densmix(tepress + dptube + dpnoz, qyhf);
            double nidn = nozeqn(2);
            if (rpin.Refno != 717)
            {
                // Same walk as tubesel, with a 50% threshold. A needed diameter of .055 stops at
                // "1/3" (.0595) and is .4 of the way up from "1/4" (.052), so "1/4" is chosen.
                while ((noz[indnoz].nozod < nidn) &&
                        (indnoz < maxnoz - 1))
                {
                    indnoz++;
                }
                if (indnoz > 0)
                {
                    if ((noz[indnoz].nozod > nidn) &&
                        ((nidn - noz[indnoz - 1].nozod) /
                        (noz[indnoz].nozod - noz[indnoz - 1].nozod) < .5))
                    {
                        indnoz--;
                    }
                }
            }
            else
            {
                while ((noz717[indnoz].nozod < nidn) &&
                        (indnoz < maxnoz717 - 1))
                {
                    indnoz++;
                }
                if (indnoz > 0)
                {
                    if ((noz717[indnoz].nozod > nidn) &&
                        ((nidn - noz717[indnoz - 1].nozod) /
                        (noz717[indnoz].nozod - noz717[indnoz - 1].nozod) < .5))
                    {
                        indnoz--;
                    }
                }
            }
            return indnoz;
        }
        //
        private int tubeload()
        {
            int retn;
            // Loads the Dukler properties at tepress+10 for calcpt4; the return value is not
            // checked here.
            dukler(tepress + 10, qyhf);
            try
            {
                // Percent of the tube's flow capacity in use. For example, fr 100, nc 10 and a
                // per-tube capacity of 12.5 give 100*100/125 = 80. A failed search gives -1.
                retn = (int)(fr * 100 / (PgmUtils.rbrent(new funcrb(calcpt4),
                        tubefr, LTOL) * nc));
            }
            catch
            {
                retn = -1;
            }
            // calcpt4 overwrote tubefr during the search, so the per-tube flow is restored for the
            // next size.
            tubefr = fr / nc;
            return retn;
        }
        //
        private int nozload()
        {
            // Loading is judged at the design rise, not at the solved nozzle drop; distcalc's loop
            // then puts the solved drop back into dpnoz.
            dpnoz = stdndp();
            rhomix = densmix(tepress + dptube + dpnoz, qyhf);
            return (int)(fr * 100 / nozeqn(3));
        }
        //  
        public string tods()
        {
            // Builds the list of tube size labels for the current refrigerant, each preceded by a
            // space; the 717 list also gets a resource note in parentheses.
            int i;
            StringBuilder sb = new StringBuilder(80);

            if (rpin.Refno != 717)
            {
                for (i = 0; i < maxtod; i++)
                {
                    sb.Append(' ');
                    sb.Append(todf[i].str);
                }
            }
            else
            {
                for (i = 0; i < maxtod717; i++)
                {
                    sb.Append(' ');
                    sb.Append(tod717[i].str);
                }
                sb.Append(" ("+Resources.IDDIST_PIPE+")");
              }
            return sb.ToString();
        }
        //
        private int todchk(double tod)
        {
            int id, i = 0;
            bool retn = false;
            // Converts a decimal size to thousandths. .3125 becomes 312.51 and truncates to 312,
            // matching "5/16". The .01 keeps values like 249.9999 from truncating to 249. Returns
            // the table index, or -1 when nothing matches.
            id = (int)(tod * 1000.0 + .01);
            if (rpin.Refno != 717)
            {
                while (!retn && i < maxtod)
                {
                    if (id == todf[i].diam)
                    {
                        retn = true;
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            else
            {
                while (!retn && i < maxtod717)
                {
                    if (id == tod717[i].diam)
                    {
                        retn = true;
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            if (!retn)
            {
                i = -1;
            }
            return i;
        }
        //
        public bool todinp()
        {
            bool retn = true;
            string str;

            // todstr must be non-empty. A leading 'I' in either case selects a user-entered inner
            // diameter, and the rest of the string is the number.
            if (char.ToUpper(todstr[0]) == 'I')
            {
                fritz = true;
                if (todstr.Length > 1)
                {
                    str = todstr.Substring(1);
                }
                else
                {
                    str = "";
                }
            }
            else
            {
                fritz = false;
                str = todstr;
            }
            if (fritz)
            {
                try
                {
                    userdef_tid = Convert.ToDouble(str);
                    indt1 = indt2 = 0;
                }
                catch
                {
                    retn = false;
                }
            }
            else if (!finp(out indt1, out indt2, str, new funcchkf(todchk)))
            {
                retn = false;
            }

            return retn;
        }

        //
        public string nons()
        {
            // Same as tods for nozzle labels, with no extra note for 717.
            int i;
            StringBuilder sb = new StringBuilder(80);

            if (rpin.Refno != 717)
            {
                for (i = 0; i < maxnoz; i++)
                {
                    sb.Append(' ');
                    sb.Append(noz[i].str);
                }
            }
            else
            {
                for (i = 0; i < maxnoz717; i++)
                {
                    sb.Append(' ');
                    sb.Append(noz717[i].str);
                }
            }
            return sb.ToString();
        }
        //
        private int nonchk(double non)
        {
            int id, i = 0;
            bool retn = false;
            // Scales by 100 to match noznum. 1.5 becomes 150.01 and truncates to 150, matching
            // "1-1/2"; .33 matches "1/3".
            id = (int)(non * 100.0 + .01);
            if (rpin.Refno != 717)
            {
                while (!retn && i < maxnoz)
                {
                    if (id == noz[i].noznum)
                    {
                        retn = true;
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            else
            {
                while (!retn && i < maxnoz717)
                {
                    if (id == noz717[i].noznum)
                    {
                        retn = true;
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            if (!retn)
            {
                i = -1;
            }
            return i;
        }
        //
        public bool noninp()
        {
            // Fills indn1 and indn2 through finp, with nonchk mapping entered sizes to indices.
            return finp(out indn1, out indn2, nonstr, new funcchkf(nonchk));
        }
        //
        protected void distcalc()
        {
            // Cleared on each run and set again only in the branch with a tube range and automatic
            // nozzles.
            nozzlsel = false;
            if (todstr[0] == '?')
            {
                indt1 = indt2 = tubesel();
                // Order matters. tubeitr solves the drop and sets dpnoz's guess, tubeload restores
                // tubefr, and dptube is then pinned to the solved drop, because tubeeqn1(1) left
                // its last trial value there and the nozzle density depends on it.
                dpt[indt1] = tubeitr();
                plt[indt1] = tubeload();
                dptube = dpt[indt1];

                if (nonstr[0] == '?')
                {
                    indn1 = indn2 = nozsel();
                    dpn[indt1, indn1] = nozitr();
                    pln[indt1, indn1] = nozload();
                }
                else
                {
                    // indnoz is the loop variable, so nozitr and nozload see each nozzle in turn,
                    // and each solved drop seeds the next nozzle's search.
                    for (indnoz = indn1; indnoz <= indn2; indnoz++)
                    {
                        dpn[indt1, indnoz] = nozitr();
                        pln[indt1, indnoz] = nozload();
                        dpnoz = dpn[indt1, indnoz];
                    }
                }
            }
            else 
            {
                // The field indtube doubles as the loop variable, so tubeitr reads the current
                // size.
                for (indtube = indt1; indtube <= indt2; indtube++)
                {
                    dpt[indtube] = tubeitr();
                    plt[indtube] = tubeload();
                    dptube = dpt[indtube];

                    if (nonstr[0] == '?')
                    {
                        nozzlsel = true;
                        indn1 = indn2 = nozsel();
                        // Stored on the diagonal because each tube gets one automatic nozzle. The
                        // tube index is below 4 and the nozzle columns number 25, so it fits.
                        dpn[indtube, indtube] = nozitr();
                        pln[indtube, indtube] = nozload();
                        dpnoz = dpn[indtube, indtube];
                        indx[indtube] = indn1;
                    }
                    else
                    {
                        for (indnoz = indn1; indnoz <= indn2; indnoz++)
                        {
                            dpn[indtube, indnoz] = nozitr();
                            pln[indtube, indnoz] = nozload();
                            dpnoz = dpn[indtube, indnoz];
                        }
                    }
                }
            }
        }
        //
        private void tubetab()
        {
            string toddata, colstr;
            double newcap;

            // Prints the flow capacity of every tube size at one common state, for the current
            // refrigerant.
            ScreenOut.Clear();
            ListBoxOut.Clear();

            dukler(tepress + 10, qyhf);
            // Start flow for the first size. Each later size's search starts from the tubefr the
            // previous search left behind.
            tubefr = 1;

            ScreenOut.Add(string.Empty);
            tablabel = Properties.Resources.IDTAB_DIST;
            ScreenOut.Add(PgmUtils.fmtstr(null, Resources.IDS_REFR_R,
                    1, RefProp.getsname(rpin.Refno)));
            toddata = string.Format("{0,3:f0}", to_uc(svar.te));
            ScreenOut.Add(fmtstr(null, Resources.IDS_EVAPTEMP,1,'t',toddata));
            toddata = string.Format("{0,3:f0}", to_uc(svar.tl));
            ScreenOut.Add(fmtstr(null, Resources.IDS_LIQTEMP, 1, 't', toddata));
            toddata = string.Format("{0,3:f0}", los_uc(tl));
            colstr = fmtstr(null, Resources.IDDIST_DISTTUBEL2, 1, 'm', toddata);
            ScreenOut.Add(fmtstr(colstr, Resources.IDU_CAPUNITS, 45, 'e', null));
            ScreenOut.Add(string.Empty);
            if (rpin.Refno != 717)
            {
                for (indtube = 0; indtube < maxtod; indtube++)
                {
                    tubeid = todf[indtube].tid;
                    toddata = string.Format("{0,7}", todf[indtube].str);
                    colstr = PgmUtils.fmtstr(null, toddata, 1);
                    
                    try
                    {
                        // Per-tube flow times hg_hf over 200, passed through Units.ton_kw and
                        // eo_uc. A failed search prints -1.
                        newcap = eo_uc(Units.ton_kw(PgmUtils.rbrent(new funcrb(calcpt4),
                                tubefr, LTOL) * hg_hf / 200));
                    }
                    catch
                    {
                        newcap = -1;
                    }
                    ScreenOut.Add(PgmUtils.fmtstr(colstr,
                            PgmUtils.modfstr("{0,6:f&}", newcap, 3), 10));
                }
            }
            else
            {
                for (indtube = 0; indtube < maxtod717; indtube++)
                {
                    tubeid = tod717[indtube].tid;
                    toddata = string.Format("{0,7}", tod717[indtube].str);
                    colstr = PgmUtils.fmtstr(null, toddata, 1);
                    try
                    {
                        newcap = eo_uc(Units.ton_kw(PgmUtils.rbrent(new funcrb(calcpt4),
                                tubefr, LTOL) * hg_hf / 200));
                    }
                    catch
                    {
                        newcap = -1;
                    }
                    ScreenOut.Add(PgmUtils.fmtstr(colstr,
                            PgmUtils.modfstr("{0,6:f&}", newcap, 3), 10));
                }
            }
        }
        //
        // designed temp rises   
        private double stdndp()
        {
            int refpre;
            double ndp;

            // Fixed design value for 717. Otherwise the value is picked by RefProp.getrefpress: 2
            // gives 25, 3 gives 35 and anything else gives 15. It also seeds nozzle drops and
            // rvar.nrate.
            if (rpin.Refno == 717)
            {
                ndp = 30;
            }
            else
            {
                refpre = RefProp.getrefpress(rpin.Refno);
                if (refpre == 2)
                {
                    ndp = 25;
                }
                else if (refpre == 3)
                {
                    ndp = 35;
                }
                else
                {
                    ndp = 15;
                }
            }
            return ndp;
        }
        //
        private void noztab()
        {
            string noddata, colstr;

            ScreenOut.Clear();
            ListBoxOut.Clear();

            // Density is evaluated once at tepress plus the design rise plus 10 and reused for
            // every size.
            dpnoz = stdndp();
            rhomix = densmix(tepress + dpnoz + 10, qyhf);
            
            ScreenOut.Add(string.Empty);
            tablabel = Properties.Resources.IDTAB_DIST;
            ScreenOut.Add(PgmUtils.fmtstr (null, Resources.IDS_REFR_R,
                    1, RefProp.getsname(rpin.Refno)));
            noddata = string.Format("{0,3:f0}", to_uc(svar.te));
            ScreenOut.Add(fmtstr(null, Resources.IDS_EVAPTEMP, 1, 't', noddata));
            noddata = string.Format("{0,3:f0}", to_uc(svar.tl));
            colstr = fmtstr(null, Resources.IDS_LIQTEMP, 1, 't', noddata);
            ScreenOut.Add(fmtstr(colstr, Resources.IDU_CAPUNITS, 45, 'e', null));
            ScreenOut.Add(string.Empty);
            if (rpin.Refno != 717)
            {
                double newcap;
                for (indnoz = 0; indnoz < maxnoz; indnoz++)
                {
                    noddata = string.Format("{0,7}", noz[indnoz].str);
                    colstr = PgmUtils.fmtstr(null, noddata, 1);
                    // nozeqn(3) gives the flow at the design drop for the size at indnoz, scaled
                    // the same way as tubetab.
                    newcap = eo_uc(Units.ton_kw(nozeqn(3) * hg_hf / 200));
                    ScreenOut.Add(PgmUtils.fmtstr(colstr,
                            PgmUtils.modfstr("{0,6:f&}", newcap, 3), 10));
                }
            }
            else
            {
                for (indnoz = 0; indnoz < maxnoz717; indnoz++)
                {
                    noddata = string.Format("{0,7}", noz717[indnoz].str);
                    colstr = PgmUtils.fmtstr(null, noddata, 1);
                    double newcap = eo_uc(Units.ton_kw(nozeqn(3) * hg_hf / 200));
                    ScreenOut.Add(PgmUtils.fmtstr(colstr,
                            PgmUtils.modfstr("{0,6:f&}", newcap, 3), 10));
                }
            }
        }
        //
        private string line1(int indt, int indn)
        {
            // Formats the tube half of a result row. Drops are shown through pdoe_uc, while the
            // limit tests use the raw values.
            string colstr, todd, nozd;

            if (rpin.Refno != 717)
            {
                todd = todf[indt].str;
                nozd = noz[indn].str;
            }
            else
            {
                todd = tod717[indt].str;
                nozd = noz717[indn].str;
            }

            // In user-diameter mode, the typed text after 'I' replaces the table label.
            if (fritz)
            {
                if (todstr.Length > 1)
                {
                    todd = todstr.Substring(1);
                }
                else
                {
                    todd = "";
                }
            }

            string nl1 = PgmUtils.fmtstr(null, todd, 11, 8);
            colstr = PgmUtils.modfstr("{0,3:f&}", pdoe_uc(dpt[indt]), 2);
            nl1 = PgmUtils.fmtstr(nl1, colstr, 20, 8);
            // Tube drops of 3 or less, or 30 or more, are outside the band that dout accepts for
            // its pre-selected row; those below 3 or above 30 are flagged.
            if (dpt[indt] < 3)
            {
                nl1 = PgmUtils.fmtstr(nl1, Resources.ERR_LOWF, 21);
            }
            else if (dpt[indt] > 30)
            {
                nl1 = PgmUtils.fmtstr(nl1, Resources.ERR_HIGHF, 21);
            }
            colstr = string.Format("{0 :d}", plt[indt]);
            nl1 = PgmUtils.fmtstr(nl1, colstr, 29, 8);

            nl1 = PgmUtils.fmtstr(nl1, nozd, 39);
            return nl1;
        }

        //
        private void dout()
        {
            int i, j, k, l, m, n;
            string colstr, outstr1, outstr2, todstsave, nonstsave;
            bool distbad = false;

            // Solves the requested sizes, writes the header to ScreenOut and one row per tube and
            // nozzle pair to ListBoxOut, then tries to pre-select a row.
            distcalc();
            tablabel = Properties.Resources.IDTAB_DIST;
            ScreenOut.Clear();
            ListBoxOut.Clear();

            ScreenOut.Add(string.Empty);

            ScreenOut.Add(PgmUtils.fmtstr(null, Resources.IDDIST_DISTDATA, 40, 16));
            if (NISTcalcs)
            {
                colstr = "(" + Resources.IDTDP_USENIST + ")";
                ScreenOut.Add(PgmUtils.fmtstr (null, colstr, 40, 16));
            }
            ScreenOut.Add(string.Empty);

            outstr1 = PgmUtils.fmtstr (null, Resources.IDS_REFR_R, 29, RefProp.getsname(rpin.Refno)); 

            colstr = string.Format("{0,3:d}", nc);
            ScreenOut.Add(fmtstr(outstr1, Resources.IDDIST_NOCIRCUIT, 70, ' ', colstr));

            colstr = string.Format("{0,3:f0}", to_uc(svar.te));
            outstr1 = fmtstr(null, Resources.IDS_EVAPTEMP, 31, 't', colstr);

            colstr = string.Format("{0,3:f0}", los_uc(tl));
            ScreenOut.Add(fmtstr(outstr1, Resources.IDDIST_DISTTUBEL2, 70, 'm', colstr));

            colstr = string.Format("{0,3:f0}", to_uc(svar.tl));
            outstr1 = fmtstr(null, Resources.IDS_LIQTEMP, 31, 't', colstr);

            colstr = PgmUtils.modfstr("{0,5:f&}", eo_uc(scap), 3);
            ScreenOut.Add(fmtstr(outstr1, Resources.IDS_EVAPCAP, 70, 'e', colstr));
            ScreenOut.Add(string.Empty);

            // The extra liquid-temperature line appears only when hussflag is set and hhx starts
            // with 'Y'.
            if (hussflag && !string.IsNullOrEmpty(hhx) && char.ToUpper(hhx[0]) == 'Y')
            {
                colstr = string.Format("{0,3:f0}", to_uc(hhxltemp));
                ScreenOut.Add(fmtstr(null, Resources.IDTEV_LIQTEMPTEV2,40, 't', colstr, 16));
                ScreenOut.Add(string.Empty);
            }

            // Headings switch between inner diameter and outer size to match fritz.
            if (fritz)
            {
                colstr = fmtstr(null, 'm');
                outstr1 = PgmUtils.fmtstr(null, Resources.IDDIST_TUBEID, 8, 16);
            }
            else
            {
                colstr = fmtstr(null, 'n');
                outstr1 = PgmUtils.fmtstr(null, Resources.IDDIST_TUBEOD, 8, 16);
            }

            outstr1 = PgmUtils.fmtstr(outstr1, Resources.IDDIST_TUBEDP, 18, 16);
            outstr1 = PgmUtils.fmtstr(outstr1, Resources.IDDIST_PERCENT, 27, 16);
            outstr1 = PgmUtils.fmtstr(outstr1, Resources.IDDIST_NOZORIF, 40, 16);
            outstr1 = PgmUtils.fmtstr(outstr1, Resources.IDDIST_NOZZLEDP, 53, 16);
            outstr1 = PgmUtils.fmtstr(outstr1, Resources.IDDIST_PERCENT, 63, 16);
            ScreenOut.Add(PgmUtils.fmtstr(outstr1, Resources.IDDIST_TOTALDP, 73, 16));

            outstr1 = PgmUtils.fmtstr(null, colstr, 8, 16);
            colstr = fmtstr(null, 'p');
            outstr1 = PgmUtils.fmtstr(outstr1, colstr, 18, 16);
            outstr1 = PgmUtils.fmtstr(outstr1, Resources.IDDIST_LOADING, 27, 16);
            outstr1 = PgmUtils.fmtstr(outstr1, Resources.IDS_NUMBER, 40, 16);
            outstr1 = PgmUtils.fmtstr(outstr1, colstr, 53, 16);
            outstr1 = PgmUtils.fmtstr(outstr1, Resources.IDDIST_LOADING, 63, 16);
            ScreenOut.Add(PgmUtils.fmtstr(outstr1, colstr, 73, 16));
            //
            ScreenOut.Add(string.Empty);
            // One row per tube, each with its own automatic nozzle from the diagonal.
            if (nozzlsel)
            {
                for (i = indt1; i <= indt2; i++)
                {
                    outstr1 = line1(i, indx[i]);
                    outstr2 = PgmUtils.modfstr("{0,3:f&}", pdoe_uc(dpn[i, i]), 2);
                    outstr1 = PgmUtils.fmtstr(outstr1, outstr2, 55, 8);
                    // Nozzle drops under 6 or over 55 are flagged, and distbad is set so the
                    // explanation is appended at the end.
                    if (dpn[i, i] < 6)
                    {
                        outstr1 = PgmUtils.fmtstr(outstr1, Resources.ERR_LOWF, 56);
                        distbad = true;
                    }
                    else if (dpn[i, i] > 55)
                    {
                        outstr1 = PgmUtils.fmtstr(outstr1, Resources.ERR_HIGHF, 56);
                        distbad = true;
                    }
                    colstr = string.Format("{0 :d}", pln[i, i]);
                    outstr1 = PgmUtils.fmtstr(outstr1, colstr, 65, 8);
                    outstr2 = PgmUtils.modfstr("{0,3:f&}", pdoe_uc(dpn[i, i] + dpt[i]), 2);
                    ListBoxOut.Add(PgmUtils.fmtstr(outstr1, outstr2, 75, 8));
                }
            }
            else
            {
                // The first nozzle of each tube is written here and the rest of the range in the
                // inner loop, so rows run tube-major.
                for (i = indt1; i <= indt2; i++)
                {
                    outstr1 = line1(i, indn1);
                    outstr2 = PgmUtils.modfstr("{0,3:f&}", pdoe_uc(dpn[i, indn1]), 2);
                    outstr1 = PgmUtils.fmtstr(outstr1, outstr2, 55, 8);
                    if (dpn[i, indn1] < 6)
                    {
                        outstr1 = PgmUtils.fmtstr(outstr1, Resources.ERR_LOWF, 56);
                        distbad = true;
                    }
                    else if (dpn[i, indn1] > 55)
                    {
                        outstr1 = PgmUtils.fmtstr(outstr1, Resources.ERR_HIGHF, 56);
                        distbad = true;
                    }
                    colstr = string.Format("{0 :d}", pln[i, indn1]);
                    outstr1 = PgmUtils.fmtstr(outstr1, colstr, 65, 8);
                    outstr2 = PgmUtils.modfstr("{0,3:f&}", pdoe_uc(dpn[i, indn1] + dpt[i]), 2);
                    ListBoxOut.Add(PgmUtils.fmtstr(outstr1, outstr2, 75, 8));
                    for (j = indn1 + 1; j <= indn2; j++)
                    {
                        outstr1 = line1(i, j);
                        outstr2 = PgmUtils.modfstr("{0,3:f&}", pdoe_uc(dpn[i, j]), 2);
                        outstr1 = PgmUtils.fmtstr(outstr1, outstr2, 55, 8);
                        if (dpn[i, j] < 6)
                        {
                            outstr1 = PgmUtils.fmtstr(outstr1, Resources.ERR_LOWF, 56);
                            distbad = true;
                        }
                        else if (dpn[i, j] > 55)
                        {
                            outstr1 = PgmUtils.fmtstr(outstr1, Resources.ERR_HIGHF, 56);
                            distbad = true;
                        }
                        colstr = string.Format("{0 :d}", pln[i, j]);
                        outstr1 = PgmUtils.fmtstr(outstr1, colstr, 65, 8);
                        outstr2 = PgmUtils.modfstr("{0,3:f&}", pdoe_uc(dpn[i, j] + dpt[i]), 2);
                        ListBoxOut.Add(PgmUtils.fmtstr(outstr1, outstr2, 75, 8));
                    }
                }
            } // end if (nozzlsel)
            //
            lbSelIndex = -1;
            // When both sizes were automatic, the only row is pre-selected if its tube drop is
            // strictly between 3 and 30 and its nozzle drop strictly between 6 and 55.
            if (todstr[0] == '?' && nonstr[0] == '?' &&
                dpn[indt1, indn1] < 55 && dpn[indt1, indn1] > 6 &&
                dpt[indt1] < 30 && dpt[indt1] > 3)
            {
                lbSelIndex = 0;
                SetDistrvar (0);
            }
            else
            {
                // Saves the user's ranges, because the automatic rerun below overwrites indt1
                // through indn2 and the result arrays. The rows have already been written, so the
                // listing keeps the requested values.
                k = indt1;
                l = indt2;
                m = indn1;
                n = indn2;
                // Whichever size was given by the user is switched to '?' for one rerun, to find
                // what automatic sizing would choose.
                if (todstr[0] == '?' && nonstr[0] != '?')
                {
                    nonstsave = nonstr;
                    nonstr = "?";
                    distcalc();
                    nonstr = nonstsave;
                }
                else if (todstr[0] != '?' && nonstr[0] == '?')
                {
                    todstsave = todstr;
                    todstr = "?";
                    distcalc();
                    // The rerun cleared nozzlsel, but the rows shown were built in nozzlsel mode,
                    // so it is set back for SetDistrvar.
                    nozzlsel = true;
                    todstr = todstsave;
                }
                else if (todstr[0] != '?' && nonstr[0] != '?')
                {
                    todstsave = todstr;
                    nonstsave = nonstr;
                    todstr = "?";
                    nonstr = "?";
                    distcalc();
                    todstr = todstsave;
                    nonstr = nonstsave;
                }

                // The automatic choice is only pre-selected if it falls within the same drop
                // limits.
                if (dpn[indt1, indn1] < 55 && dpn[indt1, indn1] > 6 &&
                    dpt[indt1] < 30 && dpt[indt1] > 3)
                {
                    // Gives the one-based position of the automatic pair in the user's tube-major
                    // grid, with j as the row count. With tubes 0 to 2, nozzles 3 to 5, and an
                    // automatic tube 1 with nozzle 4, i is 1*3+4-3+1 = 5 and j is 9, so row 4 is
                    // chosen.
                    i = (indt1 - k) * (n - m + 1) + indn1 - m + 1;
                    j = (l - k + 1) * (n - m + 1);

                    indt1 = k;
                    indt2 = l;
                    indn1 = m;
                    indn2 = n;
                    
                    if (j >= i && i > 0)
                    {
                        lbSelIndex = i-1;
                        SetDistrvar (i-1);
                    }
                }
                else
                {
                    indt1 = k;
                    indt2 = l;
                    indn1 = m;
                    indn2 = n;
                }
            }
            //
            if (distbad)
            {
                ListBoxOut.Add(string.Empty);
                // Each configured text line is appended under the rows.
                foreach ( string msg in Properties.Settings.Default.ERR_HILOW_TEXT)
                {
                    outstr1 = PgmUtils.fmtstr(null, msg, 8, 0);
                    ListBoxOut.Add(outstr1);
                }
            }
            //
        }

        public void SetDistrvar (int index)
        {
            // Maps a row index back to sizes. With 3 nozzle columns, row 4 is tube indt1+1 and
            // nozzle indn1+1. In nozzlsel mode indn1 equals indn2, so each row is one tube and its
            // nozzle comes from indx and the diagonal.
            int ncol = indn2 - indn1 + 1;
            rvar.indn = nozzlsel ? indx[indt1 + index / ncol] : indn1 + index % ncol;
            rvar.indt = indt1 + index / ncol;
            rvar.tpd = dpt[rvar.indt];
            rvar.plt = plt[rvar.indt];
            rvar.npd = nozzlsel ? dpn[rvar.indt, rvar.indt] : dpn[rvar.indt, rvar.indn];
            rvar.pln = nozzlsel ? pln[rvar.indt, rvar.indt] : pln[rvar.indt, rvar.indn];
            // The reported total is the tube drop plus the nozzle drop, shown with no decimals in
            // dpdstr.
            dpd = pdoe_uc (rvar.tpd + rvar.npd);
            dpdstr = string.Format("{0 :f0}", dpd);
        }
        //
        public void distmain()
        {
            // Mass flow comes from the capacity scap, through the NIST routine when NISTcalcs is
            // set.
            fr = NISTcalcs ? rpin.NISTfrm(scap) : rpin.frm(scap);
            // For the P6 display unit, scap is used as the flow directly.
            if (eunit == (int)DisplayUnits.P6)
            {
                fr = scap;
            }
            tepress = Units.mpa_psia(svar.pe);
            hg_hf = Units.jmol_blb(svar.hg - svar.hf, rpin.Molwt);
            // Sets rvar.nrate to the design nozzle value.
            rvar.nrate = (int)stdndp();

            // If hhx is off then qyhf = hf.
            if (string.IsNullOrEmpty(hhx) || char.ToUpper(hhx[0]) == 'N' || !hussflag)
            {
                qyhf = svar.hf;
            }
            else
            {
                // A liquid enthalpy at hhxltemp is used only when hussflag is set and hhx is
                // non-empty and does not start with 'N'.
                qyhf = NISTcalcs ? rpin.NISTqhf(hhxltemp) : rpin.qhf(hhxltemp);
            }
	    

            // dptube's initial value is 10; tubesel's first density sizing runs at this value.
            dptube = 10;
            etl = tl + 18;
            tubefr = fr / nc;
            // Must run before any sizing, because tubeeqn1's acceleration term reads equality.
            twophase1(qyhf);

            // Automatic mode treats a backslash as '?', sizes, and takes the first result without
            // output.
            if (autoflag)
            {
                if (todstr == "\\")
                {
                    todstr = "?";
                }
                if (nonstr == "\\")
                {
                    nonstr = "?";
                }
                distcalc();
                SetDistrvar (0);
            }
            else if (todstr == "\\")
            {
                // A backslash for either size prints that size's capacity table instead of
                // results.
                tubetab();
            }
            else if (nonstr == "\\")
            {
                noztab();
            }
            else
            {
                dout();
            }
        }
        //
        private static double refqual(double hf, double vhf, double hg)
        {
            double dretn;

            // Quality from enthalpy, clamped to 0 to 1. For example, hf 250 between vhf 200 and hg
            // 400 gives .25.
            dretn = (hf - vhf) / (hg - vhf);
            if (dretn < 0)
            {
                dretn = 0;
            }
            else if (dretn > 1)
            {
                dretn = 1;
            }
            return dretn;
        }
        //
        private static double reflamb(double pl, double pv, double qy)
        {
            // Share of volume held by the phase with density pl, assuming no slip. For quality .2
            // and pl/pv of 50, it is 1/(1+.25*50), about .074. Quality 1 gives 0.
            var pdv = qy < 1 ? 1 / (1 + qy / (1 - qy) * pl / pv) : 0;
            return pdv;
        }
        //
        private static double vfract(double pl, double pv, double qy)
        {
            double dretn;

            // Share held by the other phase. For qualities from refqual in 0 to 1, this equals 1
            // minus reflamb.
            if (qy > 0)
            {
                dretn = 1/(1 + (1 - qy)/qy*pv/pl);
            }
            else
            {
                dretn = 0;
            }

            return dretn;
        }

        //
        private void twophase1(double qyhf)
        {
            // Loads the saturated properties into svar, then derives equality, elambda and
            // evfraction from them with qyhf.
            if (NISTcalcs)
            {
                rpin.NISTtwoph();
            }
            else
            {
                rpin.twoph();
            }
            equality = refqual(qyhf, svar.vhf, svar.hg);
            elambda = reflamb(svar.vdensity, 1 / svar.ve, equality);
            evfraction = vfract(svar.vdensity, 1 / svar.ve, equality);
        }
        //
        private void twophase(double mpress, double qyhf)
        {
            // Asks rpin for the mixture state at mpress (MPa), filling mtemp, mvol, mdensity and
            // two enthalpies, then derives quality, lambda and vfraction from qyhf.
            double migm = 0, migv = 0;

            if (NISTcalcs)
            {
                rpin.NISTtwoph_p(mpress, ref mtemp, ref mvol, ref mdensity, ref migm, ref migv);
            }
            else
            {
                rpin.twoph_p(mpress, ref mtemp, ref mvol, ref mdensity, ref migm, ref migv);
            }
            quality = refqual(qyhf, migm, migv);
            lambda = reflamb(mdensity, 1 / mvol, quality);
            vfraction = vfract(mdensity, 1 / mvol, quality);
        }
        //
        protected double densmix(double mpress, double qyhf)
        {
            //mpress in English units.
            double dretn;
            // Takes psia and converts it to MPa for twophase. The result mixes mdensity and 1/mvol
            // by lambda and is returned in lb/ft3.
            twophase(Units.psia_mpa(mpress), qyhf);

            dretn = (1 - lambda) / mvol + lambda * mdensity;
            return Units.moll_lbft3(dretn, rpin.Molwt);
        }
        //
        private int dukler(double mpress, double qyhf)
        {
            double lgm;   /* saturated liquid viscosity */
            double migm;  /* interface two-phase viscosity */

            // Sets the mixture state at mpress (psia), then the Dukler terms that tubeeqn1 reads.
            twophase(Units.psia_mpa(mpress), qyhf);
            iq = 1 - quality;
            ivf = 1 - vfraction;
            double ilam = 1 - lambda;
            double log1 = Math.Log(lambda);
            double log2 = log1 * log1;
            double log3 = log2 * log1;
            double log4 = log3 * log1;
            // pns is first formed in molar units so that beta uses mdensity and 1/mvol
            // consistently. It is converted to lb/ft3 only after the viscosity lookups.
            pns = ilam / mvol + lambda * mdensity;
            // Dukler friction multiplier as a polynomial in ln(lambda); lambda 1 gives alpha 1.
            alpha = 1.0 - log1 / (1.281 + .478 * log1 + .444 * log2 +
                    .094 * log3 + .00843 * log4);
            beta = 0;
            // Each beta term is added only when its divisor, 1-vfraction or vfraction, is nonzero.
            if (vfraction < 1)
            {
                beta = mdensity / pns * lambda * lambda / (1 - vfraction);
            }
            if (vfraction > 0)
            {
                beta += 1 / (pns * mvol) * ilam * ilam / vfraction;
            }
            //
            if (NISTcalcs)
            {
                // Returns -1 as soon as either viscosity is unavailable. Callers use this to fall
                // back to the density-based tube formula.
                if ((lgm = rpin.NISTmge(mtemp)) == -1) { return -1; }
                if ((migm = rpin.NISTmf(mtemp)) == -1) { return -1; }
            }
            else
            {
                if ((lgm = rpin.mge(mtemp)) == -1) { return -1; }
                if ((migm = rpin.mf(mtemp)) == -1) { return -1; }
            }
            migm = ilam * lgm + lambda * migm;
            muns = Units.cp_lbsft2(migm);
            pns = Units.moll_lbft3(pns, rpin.Molwt);

            pl = Units.moll_lbft3(mdensity, rpin.Molwt);
            pv = 1 / Units.lmol_ft3lb(mvol, rpin.Molwt);
            // dpdzm terms are added only when their divisors are nonzero: ivf must be above 0, and
            // quality strictly between 0 and 1.
            dpdzm = 0;
            if (ivf > 0)
            {
                dpdzm = -2 * iq / (pl * ivf);
            }
            if (quality > 0 && quality < 1)
            {
                dpdzm += 2 * quality / (pv * vfraction)
                        + vfraction * iq / (pl * quality * ivf)
                        - quality * ivf / (pv * vfraction * iq);
            }
            return 0;
        }
    }
}
