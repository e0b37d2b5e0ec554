/*
 * Builds and prints expansion-valve selections. tevcalc walks the valve catalog and computes each
 * valve's percent load from its rating equation. It keeps the first valve under a load limit and
 * sets indvc1, indvc2, tevload, bpload, ser2ind, vdesc and tcharge. summaryout and tevtab then
 * write text lines into ScreenOut. The rating methods (teveqn and the teveqn* helpers) take no
 * valve argument. They read the shared fields indvnc (current valve), tdptev (pressure drop), fr,
 * ldensity and bp, so callers must set these before each call.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;


namespace Torlalia
{
    /// <summary>
    /// Thermostatic Expansion Valve selection procedure
    /// </summary>
    public partial class TEVproc : Distproc
    {
        ///////////////////////////////////////////////////////////////////////////
        //  distbld - TEV distributor model build
        //      
        private void distbld(ref string s)
        {
            // Joins distributor model, nc, tube size text and nozzle text with hyphens.
            // Refrigerant 717 reads its tube and nozzle strings from tod717 and noz717 instead of
            // todf and noz, at the same indices. rvar.inddm, indt and indn must all be valid,
            // which is why summaryout calls this only when inddm is not 99.
            if (rpin.Refno != 717)
                s = string.Format("{0}-{1:d}-{2}-{3}", dmodel[rvar.inddm].model, nc, todf[rvar.indt].str,
                    noz[rvar.indn].str);
            else
                s = string.Format("{0}-{1:d}-{2}-{3}", dmodel[rvar.inddm].model, nc, tod717[rvar.indt].str,
                    noz717[rvar.indn].str);
        }
        /// <summary>
        /// summaryout - Output the distributor and TEV sizing summary
        /// </summary>
        public void summaryout()
        {	double pd;     // pressure drop in output units
            double ndp;    // head loss sum nozzle+tev
            string s;      // output line
            string v;      // field value
            string conn;   // valve connections

            // Both output lists are cleared first, so each call replaces whatever an earlier
            // summary or table left there.
            tablabel = Properties.Resources.IDTAB_SUMMARY;
            ScreenOut.Clear();
            ListBoxOut.Clear();
            ScreenOut.Add("");

            ScreenOut.Add(PgmUtils.fmtstr(null, Properties.Resources.IDTEV_TEVSUMMARY, 40, 16));
            ScreenOut.Add("");

            // Each screen line is built in steps: the partial string s is passed back into fmtstr
            // with another label, value and position, so two fields can share one line.
            s = PgmUtils.fmtstr(null, Properties.Resources.IDS_REFR_R, 29, RefProp.getsname(rpin.Refno));
            // Temperatures are converted to the user's units by to_uc and printed as whole numbers
            // in a field three wide.
            v = string.Format("{0,3:f0}", to_uc(svar.tl));
            ScreenOut.Add(fmtstr(s, Properties.Resources.IDS_LIQTEMP, 70, 't', v));
            v = string.Format("{0,3:f0}", to_uc(svar.te));
            s = fmtstr(null, Properties.Resources.IDS_EVAPTEMP, 31, 't', v);
            // tl is printed through los_uc with the 'm' unit letter. A zero or negative value
            // prints the not-available text instead of a number; the condensing temperature below
            // follows the same rule.
            if (tl > 0.0)
                v = string.Format("{0,3:f0}", los_uc(tl));
            else
                v = Properties.Resources.ERR_NA;
            ScreenOut.Add(fmtstr(s, Properties.Resources.IDDIST_DISTTUBEL2, 70, 'm', v));
            if (svar.tc > 0.0)
                v = string.Format("{0,3:f0}", to_uc(svar.tc));
            else
                v = Properties.Resources.ERR_NA;
            s = fmtstr(null, Properties.Resources.IDS_CONDTEMP, 31, 't', v);
            v = PgmUtils.modfstr("{0,5:f&}", eo_uc(scap), 3);  // 3 is units number for capacity
            ScreenOut.Add(fmtstr(s, Properties.Resources.IDS_EVAPCAP, 70, 'e', v));
            ScreenOut.Add("");
            ScreenOut.Add("");

            // conn must start empty because tconn and tctype append to it.
            conn = "";
            // 99 in an index means nothing was selected for that part. The model line then
            // shows not available.
            if (rvar.indvc != 99)
            {
                // tevbld puts the valve model in v. tconn appends the text for the first
                // connection size; the second size is added after " x " only when the first size
                // is positive. tctype then appends the connection type to the same string.
                tevbld(ref v, rvar.indvc);
                tconn(ref conn, tvalve[rvar.indvc].csize[0]);
                if (tvalve[rvar.indvc].csize[0] > 0)
                {
                    conn += " x ";
                    tconn(ref conn, tvalve[rvar.indvc].csize[1]);
                }
                tctype(ref conn);
            }
            else
                v = Properties.Resources.ERR_NA;
            s = fmtstr(null, Properties.Resources.IDDIST_TEVMODEL, 13, ' ', v);
            // The connection column is written only when a valve was selected; otherwise the line
            // shows only the not-available model.
            if (rvar.indvc != 99)
                ScreenOut.Add(fmtstr(s, Properties.Resources.IDDIST_STDOUT, 52, ' ', conn));
            else
                ScreenOut.Add(s);

            // The distributor line needs a selected model: distbld supplies the model text, dinlet
            // the inlet text, and dmodel the nozzle type.
            if (rvar.inddm != 99)
            {
                distbld(ref v);
                s = fmtstr(null, Properties.Resources.IDDIST_DIST, 15, ' ', v);
                dinlet(ref v, rvar.inddm);
                s = fmtstr(s, Properties.Resources.IDDIST_INLET, 49, ' ', v);
                ScreenOut.Add(fmtstr(s, Properties.Resources.IDDIST_NOZTYPE, 74, ' ', dmodel[rvar.inddm].noztype));
            }
            else
            {   // SBQ  -  only valve selection
                ScreenOut.Add(fmtstr(null, Properties.Resources.IDDIST_DIST, 15, ' ', Properties.Resources.ERR_NA));
            }
            ScreenOut.Add("");

            ////// Pressure drop and capacity as % rating
            s = PgmUtils.fmtstr(null, Properties.Resources.IDTEV_PDSIZING, 19, 16);
            // Column header for the pressure-drop rows below: sizing label, drop with its pressure
            // unit, and percent of rating.
            s = fmtstr(s, "DP", 42, 'p', null, 16);
            ScreenOut.Add(PgmUtils.fmtstr(s, Properties.Resources.IDTEV_PCTRATING, 60, 16));
            ScreenOut.Add("");

            // Tube and nozzle rows are written only when a nozzle was selected. Each row shows the
            // drop converted by pdoe_uc, the percent load, and an optional high or low flag.
            if (rvar.indn != 99)
            {
                v = Properties.Resources.IDDIST_DISTTUBEOD2 + " (";
                if (rpin.Refno != 717)
                    v = v + todf[rvar.indt].str + "):";
                else
                    v = v + tod717[rvar.indt].str + "):";
                s = PgmUtils.fmtstr(null, v, 29, 8);
                pd = pdoe_uc(rvar.tpd);
                PgmUtils.eftoa(pd, ref v);
                s = PgmUtils.fmtstr(s, v, 43, 8);
                s = PgmUtils.fmtstr(s, rvar.plt.ToString(), 62, 8);
                // The limits are tested on the raw rvar.tpd, not on the converted pd, so flagging
                // does not depend on the display units. For example, tpd 35 is flagged high, 2 is
                // flagged low, and 10 gets no flag.
                if (rvar.tpd > 30.0f)
                    s = PgmUtils.fmtstr(s, Torlalia.Properties.Resources.ERR_HIGHF, 63);
                else if (rvar.tpd < 3.0f)
                    s = PgmUtils.fmtstr(s, Properties.Resources.ERR_LOWF, 63);
                ScreenOut.Add(s);                                 // Nozzle and Valve Load

                v = Properties.Resources.IDDIST_NOZZLE2 + " (#";
                if (rpin.Refno != 717)
                    v = v + noz[rvar.indn].str + "):";
                else
                    v = v + noz717[rvar.indn].str + "):";
                s = PgmUtils.fmtstr(null, v, 29, 8);
                pd = pdoe_uc(rvar.npd);
                PgmUtils.eftoa(pd, ref v);
                s = PgmUtils.fmtstr(s, v, 43, 8);
                s = PgmUtils.fmtstr(s, rvar.pln.ToString(), 62, 8);
                // Nozzle drop uses wider limits than the tube: above 55 is flagged high, below 6
                // low, again on the unconverted value.
                if (rvar.npd > 55.0f)
                    s = PgmUtils.fmtstr(s, Properties.Resources.ERR_HIGHF, 63);
                else if (rvar.npd < 6.0f)
                    s = PgmUtils.fmtstr(s, Properties.Resources.ERR_LOWF, 63);
                ScreenOut.Add(s);
            }
            // High-side row, shown only when a valve was selected: line pressure drop llpd, then
            // subcooling dtsubc in brackets.
            if (rvar.indvc != 99)
            {
                v = Properties.Resources.IDTEV_HIGHSIDEDP3 + ":";
                s = PgmUtils.fmtstr(null, v, 29, 8);
                pd = pdo_uc(llpd);
                PgmUtils.eftoa(pd, ref v);
                s = PgmUtils.fmtstr(s, v, 43, 8);
                // Adding 0.5 and truncating rounds positive values to the nearest integer, so 4.6
                // becomes 5. Truncation goes toward zero, so -0.7 becomes (int)(-0.2), which is 0.
                v = string.Format("{0 :d}", (int)(tdo_uc(dtsubc) + 0.5)) + getutype('t');
                conn = "[" + v + "]";
                s = PgmUtils.fmtstr(s, conn, 63, 8);
                // Negative subcooling gets the low flag, written over the same column as the
                // bracketed value.
                if (dtsubc < 0.0)
                    s = PgmUtils.fmtstr(s, Properties.Resources.ERR_LOWF, 63);
                ScreenOut.Add(s);

                v = Properties.Resources.IDTEV_TEV + ":";
                s = PgmUtils.fmtstr(null, v, 29, 8);
                // tdptev is a shared field that teveqn and dtsel also read. After these two lines
                // it holds pdie_uc applied to the displayed valve drop, and that value is tested
                // against 20 and 300.
                tdptev = pdo_uc(dptev);
                PgmUtils.eftoa(tdptev, ref v);
                s = PgmUtils.fmtstr(s, v, 43, 8);
                tdptev = pdie_uc(tdptev);
                if (tdptev < 20.0)
                    s = PgmUtils.fmtstr(s, Properties.Resources.ERR_LOWF, 44);
                else if (tdptev > 300.0)
                    s = PgmUtils.fmtstr(s, Properties.Resources.ERR_HIGHF, 44);
                // Valve load is printed as stored in rvar.tload; the high flag replaces nothing
                // else on the line.
                s = PgmUtils.fmtstr(s, rvar.tload.ToString(), 62, 8);
                // A load above 107 percent is flagged high.
                if (rvar.tload > 107)
                    s = PgmUtils.fmtstr(s, Properties.Resources.ERR_HIGHF, 63);
                ScreenOut.Add(s);
            }
            // The total is printed only when both a nozzle and a valve exist. Tube plus nozzle
            // drop is converted with pdoe_uc and line plus valve drop with pdo_uc; the two
            // converted sums are then added.
            if (rvar.indn != 99 && rvar.indvc != 99)
            {
                ndp = pdoe_uc(rvar.tpd + rvar.npd) + pdo_uc(llpd + dptev);
                v = Properties.Resources.IDTEV_TOTAL + ":";
                s = PgmUtils.fmtstr(null, v, 29, 8);
                PgmUtils.eftoa(ndp, ref v);
                s = PgmUtils.fmtstr(s, v, 43, 8);
                ScreenOut.Add("");
                ScreenOut.Add(s);
            }
        }

        #region with tevtab
        /// <summary>
        /// Blends the case liquid temperature with evaporator temperature plus 5 F, working in
        /// Fahrenheit. The weight hf falls linearly with Teva1. Example: Teva1 = 45 gives hf =
        /// 0.52744 - 0.07695 = 0.45049, so the result is 0.54951*liquid + 0.45049*45, converted
        /// back with Units.ftok.
        /// </summary>
        public static double tevliq(double caseliq, double te)
        {
            const double EQ3 = 52.744E-2;
            const double MEQ3 = 0.171E-2;
            double hf, Teva1;
            Teva1 = Units.ktof(te) + 5.0;	/* evaporator temperature plus 5 F */
            hf = EQ3 - MEQ3 * Teva1;
            return Units.ftok((1.0 - hf) * Units.ktof(caseliq) + hf * Teva1);
        }
        ///////////////////////////////////////////////////////////////////////////
        //TEV linear interpolation  to get tons/sqrt(psi drop) value
        private static double linterptev(int[] vx, float[] vy, int n, double x)
        {
            // vx must be in descending order: the scan stops at the first vx[i] below x, and i
            // never passes n-1. The value comes from the line through points i-1 and i, so x
            // outside the table is extrapolated from the end segment. Example: vx {40,20,0}, vy
            // {1.0,0.8,0.5}, x = 30 stops at i = 1; fac = 0.01 and the result is 0.9. For x = -10
            // the scan ends at i = 2 and gives 0.35. n must be at least 2.
            int i;
            double fac;
            for (i = 1; i < n - 1; i++)
                if (vx[i] < x)
                    break;
            fac = (vy[i] - vy[i - 1]) / (double)(vx[i] - vx[i - 1]);
            return fac * (x - vx[i]) + vy[i];
        }
        /// <summary>
        ///   Calculate the standard tevs for different types.
        ///   eqn 1 : when type select among many tevs 
        /// </summary>
        /// <param name="j">j = 0, the first rating coefficient is used; otherwise the coefficient is interpolated at the evaporator temperature.</param>
        /// <param name="tdp"> delta P </param>
        private double teveqn1(int j, double tdp)
        {      // eqn 1
            // With j nonzero the rating coefficient is interpolated against the rtemp table at the
            // evaporator temperature in Fahrenheit; otherwise rcoef[0] is used. Capacity grows
            // with the square root of the drop: tdp = 100 gives factor 1, and tdp = 25 gives 0.5.
            double er;
            double xx;
            if (j != 0)
                xx = linterptev(rtemp, tvalve[indvnc].rcoef, nortemp, Units.ktof(svar.te));
            else
                xx = tvalve[indvnc].rcoef[0];
            er = xx * Math.Sqrt(ldensity * stddensity) * Math.Sqrt(tdp / 100.0);
            return er;
        }

        // find tev load
        private double teveqnmc(double tdp)
        {     // get TEV load   type 36
            double er;
            // Rating comes from the mcvalve row at the current index. Flow grows with the square
            // root of density times drop, so four times tdp doubles er.
            er = mcvalve[indvnc].r22fr * Math.Sqrt(ldensity * tdp / 7106.1);
            return er;
        }

        private double teveqneev(double tdp)
        {     // type 108
            double er;
            // Same square-root form as teveqnmc, but the coefficient comes from the eevvalve row.
            er = eevvalve[indvnc].r22fr * Math.Sqrt(ldensity * tdp / 7106.1);
            return er;
        }

        private double teveqnp1(double tdp, double vstroke)
        {     // type 46
            double er;
            // Flow is a cubic in valve stroke times the square-root drop term and the bypass
            // factor 1 + bp/100. bp = 10, for example, raises it by 10 percent. The coefficient
            // set is chosen by the refrigerant's substitution group; a refrigerant in neither
            // group gets 0.
            if (RefProp.R22TEVsub(rpin.Refno))
                er = (p1valve[indvnc].a22 * vstroke * vstroke * vstroke +
                     p1valve[indvnc].b22 * vstroke * vstroke + p1valve[indvnc].c22 * vstroke + p1valve[indvnc].d22)
                   * Math.Sqrt(ldensity * tdp / 7108.0) * (1 + bp / 100.0);
            else if (RefProp.R410ATEVsub(rpin.Refno))
                er = (p1valve[indvnc].a20 * vstroke * vstroke * vstroke +
                     p1valve[indvnc].b20 * vstroke * vstroke + p1valve[indvnc].c20 * vstroke + p1valve[indvnc].d20)
                   * Math.Sqrt(ldensity * tdp / 9936.0) * (1 + bp / 100.0);
            else er = 0.0;
            return er;
        }
        /// <summary>
        /// teveqnp1ex.   This function is for TEV type 46.  The valve stroke is iterated with
        /// Newton's method until the flow of the valve at the given pressure drop matches fr.
        /// Returns the stroke, or -1 if the iteration does not converge.
        /// </summary>
        private double teveqnp1ex(double tdp)
        {     //type 46 
            // Newton iteration on stroke, starting from the same 0.01749 that teveqn uses. vr is
            // the flow still missing (fr minus valve flow). dfdx is the analytic derivative of the
            // cubic with the same scaling, and each step adds vr/dfdx. Iteration stops when the
            // relative error |vr/x| is at most HTOL.
            int i = 1;
            double vstroke = 0.01749;
            double dfdx, x, vr, yr;

            // Calculate the Flow through the Valve for a certain Pressure Drop
            x = teveqnp1(tdp, vstroke);       //type 46
            vr = fr - x;
            for (yr = Math.Abs(vr / x); yr > HTOL && i < 25; i++)
            {
                if (RefProp.R22TEVsub(rpin.Refno))
                    dfdx = (3.0 * p1valve[indvnc].a22 * vstroke * vstroke +
                           2.0 * p1valve[indvnc].b22 * vstroke + p1valve[indvnc].c22)
                           * Math.Sqrt(ldensity * tdp / 7108.0) * (1 + bp / 100.0);
                else
                    dfdx = (3.0 * p1valve[indvnc].a20 * vstroke * vstroke +
                           2.0 * p1valve[indvnc].b20 * vstroke + p1valve[indvnc].c20)
                           * Math.Sqrt(ldensity * tdp / 9936.0) * (1 + bp / 100.0);
                vstroke += vr / dfdx;
                x = teveqnp1(tdp, vstroke);
                vr = fr - x;
                yr = Math.Abs(vr / x);
            }
            // The counter starts at 1, so at most 24 steps run. Reaching 25 returns -1, even if
            // the last step met the tolerance.
            if (i >= 25) return -1.0;
            return vstroke;
        }


        private double calcdt(double tdp)
        {		/* calculate the difference between actual dp and x */
            const double PI = 3.1415926535897932;
            // exp(2*log(r)) squares r, which must be positive. x is the drop that flow fr would
            // cause through a nozzle of diameter nid. Density is evaluated at tepress + tdp, so x
            // itself depends on tdp; that is why the root of x - tdp is found by iteration, not
            // solved directly.
            double x = (1.0 / densmix(tepress + tdp, svar.hf))
                    * Math.Exp(2.0 * Math.Log(fr / (cf * nid * nid * PI / 4.0 * 40.1086)));
            return x - tdp;
        }
        /// <summary>
        /// tevitr - Iterate to get the pressure drop across the equivalent nozzle of the valve.
        /// Returns 0 if the valve has no equivalent nozzle or the iteration fails.
        /// </summary>
        private double tevitr()
        {
            double r;
            // 40 is the starting guess handed to rbrent. nid is a field read by calcdt, so it has
            // to be assigned before the root search runs.
            double tdp = 40.0;    /* assume this is tevd initial guess */

            // Distributor-type valves read their equivalent nozzle from dvalve; all others read it
            // from avalve, each at the valve's row in its own family (icoef).
            if (tvalve[indvnc].vtype == TV_D || tvalve[indvnc].vtype == TV_D_E)
                nid = dvalve[tvalve[indvnc].icoef].equivnoz;
            else
                nid = avalve[tvalve[indvnc].icoef].equivnoz;

            if (nid != 0.0)
            {
                try
                {
                    // Any exception from the root finder yields 0, the same result as a valve with
                    // no equivalent nozzle. teveqn then subtracts nothing from the drop.
                    r = PgmUtils.rbrent(new funcrb(calcdt), tdp, LTOL);
                }
                catch
                {
                    r = 0.0;
                }
            }
            else
                r = 0.0;
            return r;
        }


        /// <summary>
        /// dtsel
        /// </summary>
        /// <returns>index of the first valve with a large enough equivalent nozzle</returns>
        private int dtsel()
        {
            const double PI = 3.141592653589793;
            int i = 0;          //intialize to the first valve
            // Required equivalent nozzle diameter, from the calcdt relation solved for d with the
            // drop fixed at tdptev: fr = cf*40.1086*(pi/4)*d*d*sqrt(drop*density). Callers must
            // set tepress and tdptev first.
            float diff = (float)Math.Sqrt(4.0 * fr / (PI * cf
                            * 40.1086 * Math.Sqrt(tdptev * densmix(tepress + tdptev, svar.hf))));


            // Returns the first index whose equivalent nozzle is at least diff. The scan is capped
            // at nocap-2 for dvalve and nocap-4 for avalve, so an undersized table returns the
            // cap. The family test uses indvc1, not indvnc.
            if (tvalve[indvc1].vtype == TV_D || tvalve[indvc1].vtype == TV_D_E)				/* distributor nozzles */
                for (; i < nocap - 1 && dvalve[i].equivnoz < diff; i++) ;
            else
                for (; i < nocap - 3 && avalve[i].equivnoz < diff; i++) ;
            return i;
        }

        /// <summary>
        /// TEV equations - which use which equations
        /// </summary>
        /// <param name="j"></param>
        /// <returns></returns>
        private double teveqn(int j)
        {
            double er;

            // Non-717 refrigerants are rated by valve family: MC types, SEI, and P1 types at the
            // fixed stroke 0.01749. All other types use the coefficient equation, or 0 when the
            // valve has no rcoef.
            if (rpin.Refno != 717)
            {
                if (tvalve[indvnc].vtype == TV_MC || tvalve[indvnc].vtype == TV_MC_E
                    || tvalve[indvnc].vtype == TV_EMC || tvalve[indvnc].vtype == TV_EMC_E)
                    er = teveqnmc(tdptev);	// type 36
                else if (tvalve[indvnc].vtype == TV_SEI)    // type 108
                    er = teveqneev(tdptev);
                else if (tvalve[indvnc].vtype == TV_P1 || tvalve[indvnc].vtype == TV_P1_E
                        || tvalve[indvnc].vtype == TV_P1C || tvalve[indvnc].vtype == TV_P1C_E)
                    er = teveqnp1(tdptev, 0.01749);       // type 46  
                else
                    er = tvalve[indvnc].rcoef == null ? 0.0 : teveqn1(j, tdptev);
            }
            else
            {   // R-717
                double tdp;
                // With a predefined distributor drop (dpd not 0), tdptev is used as is. Otherwise
                // the equivalent-nozzle drop from tevitr is subtracted and the result is clamped
                // at 0. Example: 50 - 12 gives 38, while 50 - 60 gives 0, which makes teveqn1
                // return 0.
                if (dpd != 0.0)
                    tdp = tdptev;           //predefined distributor/nozzle. no iteration so no changes
                else
                {
                    tdp = tdptev - tevitr();   /* dp must be recalculated for quality pressure controlled bleed */
                    if (tdp < 0.0)
                        tdp = 0.0;
                }
                er = teveqn1(j, tdp);
            }
            return er;
        }

        #endregion
        #region with tevsize

        /// <summary>
        /// tevtab - creates tables that are used to create the TEV catalog pages
        /// </summary>
        private void tevtab()
        {
            // Builds a capacity table: one row per valve, one column per pressure drop. The column
            // grid depends on the refrigerant pressure class io and the pressure unit punit.
            int i;
            int io;
            double p, ph, pl, pd, cap;
            string s, fmt, v;

            ScreenOut.Clear();
            ListBoxOut.Clear();
            ScreenOut.Add("");

            if (intvtype == TV_SEI)
                tablabel = Properties.Resources.IDTAB_EEV;
            else
                tablabel = Properties.Resources.IDTAB_TEV;
            ScreenOut.Add(PgmUtils.fmtstr(null, Properties.Resources.IDS_REFR_R, 1, RefProp.getsname(rpin.Refno)));
            ScreenOut.Add(fmtstr(null, Properties.Resources.IDS_EVAPTEMP, 1, 't', string.Format("{0,3:f0}", to_uc(svar.te))));
            ScreenOut.Add(fmtstr(null, Properties.Resources.IDS_LIQTEMP, 1, 't', string.Format("{0,3:f0}", to_uc(svar.tl))));
            if (intvtype == TV_SEI)
                v = Properties.Resources.IDTAB_EEV;
            else
                v = tevtype;
            s = fmtstr(null, Properties.Resources.IDS_VTYPE, 1, ' ', v);
            ScreenOut.Add(fmtstr(s, Properties.Resources.IDU_CAPUNITS, 45, 'e', null));
            ScreenOut.Add("");

            io = RefProp.getrefpress(rpin.Refno);
            // For punit below 4 the grid is in whole numbers. Example: io = 2 gives columns 75,
            // 100, ..., 250; that is eight columns, since the loop stops before ph = 260.
            if (punit < 4)
            {
                fmt = "{0,6:f0}";
                if (io == 2)
                {
                    pl = 75.0;
                    ph = 260.0;
                    p = 25.0;
                }
                else if (io == 3)
                {
                    pl = 80.0;
                    ph = 370.0;
                    p = 40.0;
                }
                else if (io == 0)
                {
                    pl = 20.0;
                    ph = 170.0;
                    p = 20.0;

                }
                else
                {
                    pl = 40.0;
                    ph = 190.0;
                    p = 20.0;
                }
            }
            else
            {
                if (io == 2)
                {
                    pl = 4.0;
                    ph = 19.0;
                    p = 2.0;
                }
                else if (io == 3)
                {
                    pl = 5.0;
                    ph = 27.0;
                    p = 3.0;
                }
                else if (io == 0)
                {
                    pl = 2.0;
                    ph = 10.0;
                    p = 1;
                }
                else
                {
                    pl = 2.5;
                    ph = 14.0;
                    p = 1.5;
                }
                // Other units share one base grid. punit 4 multiplies it by 100, punit 5 divides
                // it by 10 with two decimals, and any other unit keeps it with one decimal.
                if (punit == 4)
                {
                    fmt = "{0,6:f0}";
                    pl *= 100;
                    ph *= 100;
                    p *= 100;
                }
                else if (punit == 5)
                {
                    fmt = "{0,6:f2}";
                    pl /= 10;
                    ph /= 10;
                    p /= 10;
                }
                else
                {
                    fmt = "{0,6:f1}";
                }
            }
            // The header row and every valve row step pd through the same pl, ph and p and start
            // at column 11 with steps of 9, so values line up under their headings.
            s = base.fmtstr(null, "DP", 1, 'p');
            i = 11;
            for (pd = pl; pd < ph; pd += p, i += 9)
            {
                s = PgmUtils.fmtstr(s, string.Format(fmt, pd), i);
            }
            ScreenOut.Add(s);
            ScreenOut.Add("");

            // The loop drives the shared indvnc that teveqn reads, and leaves it equal to nocap.
            // Valves without rating coefficients get no row.
            for (indvnc = 0; indvnc < nocap; indvnc++)   // show standard tevs
            {
                if (tvalve[indvnc].rcoef != null)
                {
                    if (string.IsNullOrEmpty(tvalve[indvnc].svalve))
                        v = string.Format("{0,-7}", tvalve[indvnc].vcstr);
                    else
                    {
                        v = string.Format("{0,-7}", tvalve[indvnc].svalve + "-" + tvalve[indvnc].vcstr);
                        // The svalve prefix is printed once and then cleared in the valve table. A
                        // later call shows only vcstr for that valve.
                        tvalve[indvnc].svalve = "";
                    }
                    s = PgmUtils.fmtstr(null, v, 1);
                    i = 11;
                    for (pd = pl; pd < ph; pd += p, i += 9)
                    {
                        // tdptev must be set before teveqn, which reads it. Scaling by scap/fr
                        // turns valve flow into capacity: a valve passing 1.5 times fr shows 1.5
                        // times scap.
                        tdptev = pdie_uc(pd);
                        cap = eo_uc(teveqn(1) * scap / fr);
                        s = PgmUtils.fmtstr(s, PgmUtils.modfstr("{0,6:f&}", cap, 3), i);
                    }
                    ScreenOut.Add(s);
                }
            }   // end of valvcs
        }

        #endregion

        /// <summary>
        /// TEVpctbase - Get the percentage of rating index to skip over if the load is invalid.
        /// </summary>
        private int TEVpctbase(int vtype)
        {
            // MC types use 85 and P1, P1C and R types use 100. All others fall back to pctbase,
            // which tevcalc sets to 100 or 107 from the evaporator temperature before calling
            // this.
            switch (vtype)
            {
                case TV_MC:
                case TV_MC_E:
                case TV_EMC:
                case TV_EMC_E: return 85;
                case TV_P1:
                case TV_P1_E:
                case TV_P1C:
                case TV_P1C_E:
                case TV_R:
                case TV_R_E: return 100;
            }
            return pctbase;
        }
        private int TEVlflag(int vtype)
        {
            // The _E variant of each listed type maps to the same code as its base type; TV_SEI
            // joins the 25 group.
            int lhi;
            // Maps valve type to a limit code: 25, 30, 0 for the MC family, or 40 by
            // default.
            switch (vtype)
            {
                case TV_BBI:
                case TV_BF:
                case TV_EBF:
                case TV_SBF:
                case TV_EBS:
                case TV_BG:
                case TV_EBG:
                case TV_O:
                case TV_CBBI:
                case TV_RC:
                case TV_BQ:
                case TV_EBQ:
                case TV_SBQ:
                case TV_BBI_E:
                case TV_BF_E:
                case TV_EBF_E:
                case TV_SBF_E:
                case TV_EBS_E:
                case TV_BG_E:
                case TV_EBG_E:
                case TV_O_E:
                case TV_CBBI_E:
                case TV_RC_E:
                case TV_BQ_E:
                case TV_EBQ_E:
                case TV_SBQ_E:
                case TV_SEI: lhi = 25;
                    break;
                case TV_V:
                case TV_K:
                case TV_W:
                case TV_V_E:
                case TV_K_E:
                case TV_W_E: lhi = 30;
                    break;
                case TV_MC:
                case TV_EMC:
                case TV_MC_E:
                case TV_EMC_E:
                    lhi = 0;
                    break;
                default: lhi = 40;
                    break;
            }

            return lhi;
        }   // ldpi

        /////////////////////////////////////////////////////////////////////////
        //	TEV - Do all the calculations for a specific Thermostatic Expansion Valve 
        //	Valves are checked for high and low percentage loads, and invalid
        //	for too high of loads at dtsubc temperatures for a given refrigerant
        public void tevcalc(char valvetype)
        {
            // Writes indvnc, indvc1, indvc2, tevload, bpload, ser2ind, vdesc and tcharge.
            // summaryout and the tables read these afterwards.
            int i, j;
            char c;
            double er, br;          // TEV capacity and base for bypass calculation
            double tfr = fr;        // flow corrected for the bypass

            /* for pctbase */
            if (svar.te < 255.372223)
                pctbase = 100;
            else
                pctbase = 107;

            // For refrigerant 717 with no predefined drop, tepress is set in psia for densmix.
            // dtsel then gives the first valve worth rating, so smaller ones are skipped. In every
            // other case the search starts at 0.
            if (rpin.Refno == 717 && dpd == 0.0)   /* compute equiv nozzle now if didn't give it*/
            {
                tepress = Units.mpa_psia(svar.pe);
                i = dtsel();		// get initial tev number
            }
            else
                i = 0;
            // ser2ind stays -1 unless the SEI search below finds a second valve. Catalog search
            // runs when vncstr starts with '?', or, for sertype or esxtype, when its second
            // character is '?'.
            ser2ind = -1;
            if (vncstr[0] == '?' || ((sertype || esxtype) && vncstr.Length > 1 && vncstr[1] == '?'))
            {   // standard catalog selection mode
                for (indvnc = i; indvnc < nocap; indvnc++)	// find first valid
                {
                    // With sertype or esxtype set, only valves whose eevvalve type letter is 'R'
                    // or 'X' respectively are considered.
                    if ((!sertype && !esxtype)
                        || (sertype && eevvalve[indvnc].vtype == 'R'
                             || esxtype && eevvalve[indvnc].vtype == 'X'))
                    {
                        er = tvalve[indvnc].vnum != 0 ? teveqn(1) : 0.0;   // 0.0 if no equation
                        // The bypass correction lowers the flow the valve must carry: br is
                        // equalizer flow over rated flow, and tfr = fr/(1 + bp*br/100). Example:
                        // bp 20 and br 0.5 give fr/1.1. P1 types are excluded because teveqnp1
                        // already applies 1 + bp/100.
                        if (bp != 0 && er > 0.0 && (tvalve[indvnc].vtype != TV_P1 && tvalve[indvnc].vtype != TV_P1_E
                               && tvalve[indvnc].vtype != TV_P1C && tvalve[indvnc].vtype != TV_P1C_E))
                        {
                            br = teveqn(0);    /* flow throught the equalizer */
                            br /= er;                       // the percentage of bypass
                            tfr = fr / (1 + bp * br / 100.0);
                        }
                        if (tvalve[indvnc].vtype == TV_MC || tvalve[indvnc].vtype == TV_MC_E
                            || tvalve[indvnc].vtype == TV_EMC || tvalve[indvnc].vtype == TV_EMC_E)
                        {
                            // For MC types, a vcstr starting with '1' and not followed by '0' is
                            // rejected above the te threshold: er is set to 0, so no load is
                            // stored.
                            bpload[indvnc] = (int)(100.0 * mcvalve[indvnc].r22bp * Math.Sqrt(ldensity * tdptev / 7106.1) / fr);
                            if (tvalve[indvnc].vcstr[0] == '1' && tvalve[indvnc].vcstr[1] != '0' && svar.te > 255.37222)
                                er = 0.0;          // as in not sizeable per the te
                        }
                        if (er != 0.0)
                        {
                            // Load is truncated to a whole percent. Example: tfr 9 and er 10 give
                            // 90, which passes a base of 100. With valvetype 'E' it still fails,
                            // because 90 is not under 75.
                            tevload[indvnc] = (int)(100.0 * tfr / er);
                            TEVpctbase(tvalve[indvnc].vtype);
                            // The first valve under its threshold is chosen. For valvetype 'E' the
                            // load must also be under 75.
                            if (TEVpctbase(tvalve[indvnc].vtype) > tevload[indvnc]
                                 && (tevload[indvnc] < 75 && valvetype == 'E' || valvetype != 'E'))
                                break;
                        }
                    }


                }
                // When no valve passes, the last valve is used; indvc2 equals indvc1, so the range
                // holds one valve.
                indvc1 = indvnc == nocap ? indvnc - 1 : indvnc;	/* min tev index */
                indvc2 = indvc1;
                // SEI valves get a second search over eevvalve entries of type '2', using the same
                // load rule without the 75 limit. ser2ind records the first one found.
                if (intvtype == TV_SEI)
                {
                    for (indvnc = i; indvnc < nocap; indvnc++)
                    {
                        if (eevvalve[indvnc].vtype == '2')
                        {
                            er = tvalve[indvnc].vnum != 0 ? teveqn(1) : 0.0;   // 0.0 if no equation
                            if (bp != 0 && er > 0.0)
                            {
                                br = teveqn(0);    /* flow through the equalizer */
                                br /= er;                       // the percentage of bypass
                                tfr = fr / (1 + bp * br / 100.0);
                            }
                            if (er != 0.0)
                            {
                                tevload[indvnc] = (int)(100.0 * tfr / er);
                                if (TEVpctbase(tvalve[indvnc].vtype) > tevload[indvnc])
                                    break;
                            }
                        }
                    }
                    if (indvnc < nocap)
                        ser2ind = indvnc;
                }
            }
            else
            {           // single valve catalog selection mode
                // Single-valve mode rates indvc1 through indvc2, kept from earlier. Indexes below
                // dtsel's start get -1, which marks an error load.
                for (indvnc = indvc1; indvnc <= indvc2; indvnc++)	/* find first valid */
                {
                    er = i > indvnc ? -1.0 : teveqn(1);

                    if (i > indvnc)
                        er = -1.0;
                    else
                        er = tvalve[indvnc].vnum != 0 ? teveqn(1) : 0.0;	// 0.0 if no equation

                    if (bp != 0 && er > 0.0 && (tvalve[indvnc].vtype != TV_P1 && tvalve[indvnc].vtype != TV_P1_E
                               && tvalve[indvnc].vtype != TV_P1C && tvalve[indvnc].vtype != TV_P1C_E))
                    {
                        br = teveqn(0);	/* flow throught the equalizer */
                        br /= er;                       // the percentage of bypass
                        tfr = fr / (1 + bp * br / 100.0);
                    }
                    if (tvalve[indvnc].vtype == TV_MC || tvalve[indvnc].vtype == TV_MC_E
                        || tvalve[indvnc].vtype == TV_EMC || tvalve[indvnc].vtype == TV_EMC_E)
                    {
                        bpload[indvnc] = (int)(100.0 * mcvalve[indvnc].r22bp * Math.Sqrt(ldensity * tdptev / 7106.1) / fr);
                        // MC valves whose vcstr does not suit the evaporator temperature range get
                        // -1 for both tevload and bpload.
                        if (tvalve[indvnc].vcstr[0] == '1' && tvalve[indvnc].vcstr[1] != '0' && svar.te > 255.37222
                            || tvalve[indvnc].vcstr[0] == '2' && tvalve[indvnc].vcstr[1] != '3' && svar.te < 255.37222)
                        {
                            er = -1.0;
                            bpload[indvnc] = -1;
                        }
                    }
                    // A zero rating leaves tevload unchanged for that valve.
                    if (er != 0.0)
                        tevload[indvnc] = er == -1.0 ? -1 : (int)(100.0 * tfr / er);		/* using -1 to identify error */
                }
            }
            // vdesc starts with the first character of the type's model code and keeps later
            // characters except 'E' and '_'. A code "SBF_E" would give "SBF". The E-range types
            // then get an "E" appended.
            i = tvalve[indvc1].vtype;	/* type of first valve */
            if (intvtype != TV_SEI)
            {
                vdesc = vtypes[i].vmodel[0].ToString();
                for (j = 1; j < vtypes[i].vmodel.Length; j++)
                    if ((c = vtypes[i].vmodel[j]) != 'E' && c != '_')
                        vdesc += c;
                if (i >= TV_BI_E && i <= TV_PHC_E)
                    vdesc += "E";
                else
                    vdesc = vdesc == null ? "" : vdesc;
                switch (i)
                {
                    case TV_Q:
                    case TV_EQ:
                    case TV_SQ:
                    case TV_MC:
                    case TV_EMC:
                    case TV_BQ:
                    case TV_EBQ:
                    case TV_SBQ:
                    case TV_P1:
                    case TV_P1C:
                    case TV_Q_E:
                    case TV_EQ_E:
                    case TV_SQ_E:
                    case TV_MC_E:
                    case TV_EMC_E:
                    case TV_BQ_E:
                    case TV_EBQ_E:
                    case TV_SBQ_E:
                    case TV_P1_E:
                    case TV_P1C_E:
                    case TV_SEI:
                        break;
                    default:
                        // Types not listed get a charge letter: 'W' for refrigerants 95 and 503,
                        // otherwise the first character of tcharge.
                        vdesc += rpin.Refno == 95 || rpin.Refno == 503 ? 'W' : tcharge[0];
                        break;
                }
            }
            // The listed types end in a plain '-'; all others end in "E-".
            switch (i)
            {
                case TV_NI:
                case TV_F:
                case TV_G:
                case TV_EG:
                case TV_EF:
                case TV_NI_E:
                case TV_F_E:
                case TV_G_E:
                case TV_EG_E:
                case TV_EF_E:
                    vdesc += '-';
                    break;
                default:
                    vdesc += "E-";
                    break;
            }
            // A charge of exactly "JZPM" (case-sensitive match) is shortened to "JZ" only for the
            // type ranges tested here.
            if (i < TV_BI_E)
            {
                if (i > 23 && i < TV_D && string.Compare(tcharge, "JZPM", false) == 0)
                    tcharge = "JZ";
            }
            else if (i > TV_BI_E && i != TV_SEI && i > TV_S_E && i < TV_D_E && string.Compare(tcharge, "JZPM", false) == 0)
                tcharge = "JZ";
        }
    }
}
