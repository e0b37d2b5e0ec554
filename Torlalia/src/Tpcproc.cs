/*
 * Builds text tables of refrigerant properties over temperature and/or pressure ranges and appends
 * them line by line to ScreenOut. tprangeinp parses the range strings into RefData and records in
 * ptype which ranges were accepted and which table family was asked for. tpc then clears the
 * output and sends control to one of six table builders. Each builder converts RefData from input
 * units, writes the refrigerant name, header rows and a units row, then steps over the range,
 * filling the shared rpin.tdpv record through NIST or non-NIST routines according to NISTcalcs and
 * formatting one converted row per step. The builders for both ranges nest a temperature sweep
 * inside a pressure sweep and print one block per pressure, headed by its saturation temperature.
 */
using System;

namespace Torlalia {
    /// <summary>
    /// tprangeinp must run before tpc, because tpc dispatches on ptype and the builders read their
    /// bounds from RefData, both of which only tprangeinp sets.
    /// </summary>
    public class Tpcproc : FileUtils {
        // The user will be queried to enter a range of temperatures and/or pressures of interest to the user.
        // These data specify a two dimensional array of temperatures & pressures. 
        // At each point in the array the thermodynamic properties of the refrigerant will be calculated.
        // The user may specify to have only 1 dimension of the array be filled.
        // The user will also specify the format of the data.
        // (T, P) pairs each with thermodynamic properties or
        // (T, P, Liquid Absolute Viscosity, Vapor Absolute Viscosity, Reduced Pressure)
        //-----------------------------------------------------------------------

        // calculate  T-P tables
        // Routine to compute tables of Thermal & Physical properties and options for viscosity.
        // The user specifies the range of temperatures, or the range of pressures.
        //-----------------------------------------------------------------------

        private char ptype;
        /// <summary>
        /// Holds the start, end and interval of each range as parsed by tprangeinp, still in input
        /// units; every builder passes them through the *_uc input converters first.
        /// </summary>
        private RefTDPData RefData = new RefTDPData();
        private static String dashes = new String('-', 79);

        /// <summary>
        /// Pressure-only viscosity table: each step fills rpin.tdpv with the saturation state at
        /// that pressure, and the row shows pressure, saturation temperature, liquid, vapor and
        /// K&amp;M vapor viscosities, and reduced pressure.
        /// </summary>
        void tpp_sp() {
            int[] fmt0 = new int[2];
            double pstart, pend, pint;
            double[] outdata = new double[6];
            // The f& fields keep '&' where a decimal count goes; modfstr receives this pattern
            // with fmt0 (5 for pressure, 4 for temperature, in field order) and the row values,
            // while the e4 and f2 fields stay fixed.
            string cfmt9p1 = "{0,8:f&}{1,9:f&}{2,15:e4}{3,13:e4}{4,13:e4}{5,9:f2}";

            pstart = pi_uc(RefData.pstart);
            pend = pi_uc(RefData.pend);
            // The interval has its own converter, pdi_uc, because it is a step size added to a
            // converted pressure rather than an absolute value.
            pint = pdi_uc(RefData.pinterval);

            fmt0[0] = 5;
            fmt0[1] = 4;

            // The units row is built cumulatively: each fmtstr call gets the row so far, a label
            // from tpcunits and a column, so the calls must stay in the same order as the data
            // columns below.
            string cfmt, cfmt1 = PgmUtils.fmtstr(null, tpcunits('p'), 6, 16);
            cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('t'), 15, 16);
            cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('u'), 26, 16);
            cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('u'), 39, 16);
            cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('u'), 52, 16);

            ScreenOut.Add(String.Empty);
            ScreenOut.Add(String.Format("  {0}", RefProp.getname(rpin.Refno)));
            ScreenOut.Add(dashes);
            ScreenOut.Add("  Pressure   Temp     ++++++++  Absolute Viscosity  ++++++++  Reduced");
            ScreenOut.Add("                       Liquid        Vapor   Vapor--K&M corr  Pressure");
            ScreenOut.Add(cfmt1);
            ScreenOut.Add(dashes);

            // The sweep drives rpin.tdpv.p itself and is inclusive of pend; with start 100, end
            // 300 and step 50 it gives rows at 100, 150, 200, 250 and 300, and a start above the
            // end leaves only the headers.
            rpin.tdpv.p = pstart;
            while (rpin.tdpv.p <= pend) {
                if (NISTcalcs) {
                    rpin.tppNIST_p(ref rpin.tdpv);
                }
                else {
                    rpin.tpp_p(ref rpin.tdpv);
                }
                outdata[0] = po_uc(rpin.tdpv.p); // pressure
                outdata[1] = to_uc(rpin.tdpv.t); // saturation temp
                outdata[2] = mo_uc(rpin.tdpv.mul); // liquid viscosity
                outdata[3] = mo_uc(rpin.tdpv.muv); // vapor viscosity
                outdata[4] = mo_uc(rpin.tdpv.muvkm); // vapor viscosity km correlation
                // Reduced pressure follows the same NISTcalcs choice as the property call above,
                // so a row never mixes the two calculation paths.
                outdata[5] = NISTcalcs ? rpin.NISTgetrp(rpin.tdpv.p) : rpin.getrp(rpin.tdpv.p); // reduced pressure
                // The format string is rebuilt for every row because modfstr is given the current
                // values as well as the pattern.
                cfmt = PgmUtils.modfstr(cfmt9p1, outdata, fmt0);
                ScreenOut.Add(String.Format(cfmt, outdata[0], outdata[1], outdata[2], outdata[3], outdata[4], outdata[5])); 
                rpin.tdpv.p += pint;
            }
        }
        /// <summary>
        /// Temperature-only viscosity table, the mirror of tpp_sp: temperature is the stepped
        /// variable and the saturation pressure at each temperature becomes the second column, so
        /// fmt0 is 4 then 5 instead.
        /// </summary>
        void tpp_st() {
            int[] fmt0 = new int[2];
            double tstart, tend, tint;
            double[] outdata = new double[6];
            string cfmt9p2 = "{0,6:f&}{1,11:f&}{2,15:e4}{3,13:e4}{4,13:e4}{5,9:f2}";

            tstart = ti_uc(RefData.tstart);
            tend = ti_uc(RefData.tend);
            tint = tdi_uc(RefData.tinterval);

            fmt0[0] = 4;
            fmt0[1] = 5;

            string cfmt, cfmt1 = PgmUtils.fmtstr(null, tpcunits('t'), 4, 16);
            cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('p'), 14, 16);
            cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('u'), 26, 16);
            cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('u'), 39, 16);
            cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('u'), 52, 16);

            ScreenOut.Add(String.Empty);
            ScreenOut.Add(String.Format("  {0}", RefProp.getname(rpin.Refno)));
            ScreenOut.Add(dashes);
            ScreenOut.Add("  Temp    Pressure    ++++++++  Absolute Viscosity  ++++++++  Reduced");
            ScreenOut.Add("                       Liquid        Vapor   Vapor--K&M corr  Pressure");
            ScreenOut.Add(cfmt1);
            ScreenOut.Add(dashes);

            rpin.tdpv.t = tstart;
            while (rpin.tdpv.t <= tend) {
                if (NISTcalcs) {
                    rpin.tppNIST_t(ref rpin.tdpv);
                }
                else {
                    rpin.tpp_t(ref rpin.tdpv);
                }
                outdata[0] = to_uc(rpin.tdpv.t); 
                outdata[1] = po_uc(rpin.tdpv.p); 
                outdata[2] = mo_uc(rpin.tdpv.mul); 
                outdata[3] = mo_uc(rpin.tdpv.muv); 
                outdata[4] = mo_uc(rpin.tdpv.muvkm); 
                outdata[5] = NISTcalcs ? rpin.NISTgetrp(rpin.tdpv.p) : rpin.getrp(rpin.tdpv.p); 
                cfmt = PgmUtils.modfstr(cfmt9p2, outdata, fmt0);
                ScreenOut.Add(String.Format(cfmt, outdata[0], outdata[1], outdata[2], outdata[3], outdata[4], outdata[5])); 
                rpin.tdpv.t += tint;
            }
        }
        /// <summary>
        /// Viscosity table for both ranges: for each pressure it prints a block header with that
        /// pressure, its reduced pressure and saturation temperature, then one row per temperature
        /// with volume, density and the three viscosities.
        /// </summary>
        void tpp_hp() {
            int[] fmt0, fmt1, fmt2;
            double pstart, pend, pint, tstart, tend, tint, pvar, tvar, outdata2;
            double[] outdata = new double[1];
            double[] outdata1 = new double[1];
            double[] outdata3 = new double[6];
            string cfmt9p1, cfmt9p2a, cfmt9p2b, cfmt, cfmt1, cfmt10, cfmt11;
            cfmt9p1 = "{0,6:f&}{1,11:f&}{2,10:f&}{3,15:e4}{4,13:e4}{5,13:e4}";
            cfmt9p2a = "                      Saturation Temp = {0,5:f}{1}"; 
            cfmt9p2b = "         Pressure = {0,6:f&} {1}    Reduced Pressure = {2,4:f2}";

            fmt0 = new int[1]; fmt0[0] = 4;
            fmt1 = new int[1]; fmt1[0] = 5;
            // fmt0 serves the saturation temperature line, fmt1 the pressure line, and fmt2 the
            // three '&' fields of a data row: temperature with 4 decimals, volume and density with
            // 5.
            fmt2 = new int[3]; fmt2[0] = 4; fmt2[1] = fmt2[2] = 5;
            pstart = pi_uc(RefData.pstart);
            pend = pi_uc(RefData.pend);
            pint = pdi_uc(RefData.pinterval);
            tstart = ti_uc(RefData.tstart);
            tend = ti_uc(RefData.tend);
            tint = tdi_uc(RefData.tinterval);
            // The outer loop steps its own pvar and copies it into tdpv.p, so whatever the
            // property routines write into tdpv during the inner loop does not move the pressure
            // sweep.
            for (pvar = pstart; pvar <= pend; pvar += pint) {
                rpin.tdpv.p = pvar;
                ScreenOut.Add(String.Empty);
                ScreenOut.Add(String.Format("  {0}", RefProp.getname(rpin.Refno)));
                ScreenOut.Add(dashes);
                ScreenOut.Add("  Temp    Volume    Density     ++++++++  Absolute Viscosity  ++++++++");
                ScreenOut.Add("                                 Liquid        Vapor   Vapor--K&M corr");
                cfmt1 = PgmUtils.fmtstr(null, tpcunits('t'), 4, 16);
                cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('v'), 13, 16);
                cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('d'), 23, 16);
                cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('u'), 36, 16);
                cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('u'), 49, 16);
                cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('u'), 63, 16);
                ScreenOut.Add(cfmt1);
                ScreenOut.Add(dashes);
                outdata1[0] = po_uc(rpin.tdpv.p);
                cfmt11 = PgmUtils.modfstr(cfmt9p2b, outdata1, fmt1);
                outdata2 = NISTcalcs ? rpin.NISTgetrp(rpin.tdpv.p) : rpin.getrp(rpin.tdpv.p);
                ScreenOut.Add(String.Format(cfmt11, outdata1[0], tpcunits('p'), outdata2));
                // The saturation temperature at this block's pressure stays in outdata[0] for the
                // whole block and is, in output units, the liquid/vapor split used by the non-NIST
                // rows.
                outdata[0] = NISTcalcs ? to_uc(rpin.NISTtvsp(rpin.tdpv.p)) : to_uc(rpin.tvsp(rpin.tdpv.p));
                cfmt10 = PgmUtils.modfstr(cfmt9p2a, outdata, fmt0);
                ScreenOut.Add(String.Format(cfmt10, outdata[0], tpcunits('t')));
                ScreenOut.Add(dashes);
                rpin.tdpv.t = tstart;
                while (rpin.tdpv.t <= tend) {
                    // tvar is in output units so that it compares against outdata[0] on the same
                    // scale.
                    tvar = to_uc(rpin.tdpv.t);
                    if (NISTcalcs) {
                        // The NIST path handles the state in one call and does not zero any
                        // viscosity.
                        rpin.tppNIST_pt(ref rpin.tdpv);
                    }
                    else if (tvar < outdata[0]) {
                        // On the liquid path both vapor viscosities are zeroed after tpp_t, so
                        // only the liquid column carries a value.
                        rpin.tpp_t(ref rpin.tdpv);
                        rpin.tdpv.muv = 0.0;
                        rpin.tdpv.muvkm = 0.0;
                    }
                    else {
                        rpin.tpp_vap(ref rpin.tdpv);
                        // Vapor rows keep only the muvkm correlation value from tpp_vap.
                        rpin.tdpv.mul = rpin.tdpv.muv = 0.0;
                    }
                    outdata3[0] = tvar; 
                    outdata3[1] = vo_uc(rpin.tdpv.v, rpin.Molwt); 
                    // Density is the reciprocal of the converted volume, so it is in the same
                    // basis as the volume column.
                    outdata3[2] = 1 / vo_uc(rpin.tdpv.v, rpin.Molwt); 
                    outdata3[3] = mo_uc(rpin.tdpv.mul); 
                    outdata3[4] = mo_uc(rpin.tdpv.muv); 
                    outdata3[5] = mo_uc(rpin.tdpv.muvkm); 
                    cfmt = PgmUtils.modfstr(cfmt9p1, outdata3, fmt2);
                    ScreenOut.Add(String.Format(cfmt, outdata3[0], outdata3[1], outdata3[2], outdata3[3], outdata3[4], outdata3[5])); 
                    rpin.tdpv.t += tint;
                }
                // A blank line separates one pressure block from the next.
                ScreenOut.Add(String.Empty);
            }
        }
        /// <summary>
        /// Pressure-only saturation table: each step gives dew temperature, bubble temperature when
        /// Bubbleflag is set, vapor volume, liquid density, and liquid and vapor enthalpy and
        /// entropy.
        /// </summary>
        void tpc_sp() {
            int i;
            int[] fmt0;
            double pstart, pend, pint;
            double[] outdata;
            string cfmt9p1a = "{0,8:f&}{1,11:f&}{2,14:f&}{3,8:f&}{4,9:f&}{5,8:f&}{6,10:f&}{7,9:f&}";
            string cfmt9p1b = "{0,8:f&}{1,8:f&}{2,8:f&}{3,9:f&}{4,8:f&}{5,9:f&}{6,8:f&}{7,10:f&}{8,9:f&}";

            pstart = pi_uc(RefData.pstart);
            pend = pi_uc(RefData.pend);
            pint = pdi_uc(RefData.pinterval);
            string cfmt, cfmt1;
            // cfmt1a starts as the units row and is later reused to hold each formatted data row.
            string cfmt1a = PgmUtils.fmtstr(null, tpcunits('p'), 5, 16);
            // Bubbleflag adds a bubble temperature column, giving 9 fields instead of 8; field 2
            // is then a temperature with 4 decimals, while without it field 2 is the vapor volume
            // with 5.
            if (rpin.Bubbleflag) {
                cfmt = cfmt9p1b;
                fmt0 = new int[9];
                outdata = new double[9];
                fmt0[2] = 4;
                cfmt1a = PgmUtils.fmtstr(cfmt1a, tpcunits('t'), 13, 16);
                cfmt1a = PgmUtils.fmtstr(cfmt1a, tpcunits('t'), 21, 16);
            }
            else {
                cfmt = cfmt9p1a;
                fmt0 = new int[8];
                outdata = new double[8];
                fmt0[2] = 5;
                cfmt1a = PgmUtils.fmtstr(cfmt1a, tpcunits('t'), 17, 16);
            }
            fmt0[0] = 5;
            fmt0[1] = 4;
            // Fields from index 3 to the end all take 5 decimals in either layout.
            for (i = 3; i < fmt0.Length; i++) {
                fmt0[i] = 5;
            }
            cfmt1a = PgmUtils.fmtstr(cfmt1a, tpcunits('v'), 29, 16);
            cfmt1a = PgmUtils.fmtstr(cfmt1a, tpcunits('d'), 38, 16);
            cfmt1a = PgmUtils.fmtstr(cfmt1a, tpcunits('h'), 47, 16);
            cfmt1a = PgmUtils.fmtstr(cfmt1a, tpcunits('h'), 55, 16);
            cfmt1a = PgmUtils.fmtstr(cfmt1a, tpcunits('s'), 64, 16);
            // cfmt1 receives the finished units row here and is reused below as the per-row format
            // string.
            cfmt1 = PgmUtils.fmtstr(cfmt1a, tpcunits('s'), 74, 16);
            ScreenOut.Add(String.Empty);
            ScreenOut.Add(String.Format("  {0}", RefProp.getname(rpin.Refno)));
            ScreenOut.Add(dashes);
            ScreenOut.Add(" Pressure      Temp        Volume  Density     Enthalpy          Entropy");
            if (rpin.Bubbleflag) {
                ScreenOut.Add("            Dew   Bubble   Vapor   Liquid   Liquid   Vapor   Liquid    Vapor");
            }
            else {
                ScreenOut.Add("                           Vapor   Liquid   Liquid   Vapor   Liquid    Vapor");
            }
            ScreenOut.Add(cfmt1);
            ScreenOut.Add(dashes);
            rpin.tdpv.p = pstart;
            while (rpin.tdpv.p <= pend) {
                if (NISTcalcs) {
                    rpin.tdpNIST_p(ref rpin.tdpv);
                }
                else {
                    rpin.tdp_p(ref rpin.tdpv);
                }
                outdata[0] = po_uc(rpin.tdpv.p);
                outdata[1] = to_uc(rpin.tdpv.t);
                // j is the first free slot after the temperature columns: 3 with a bubble column,
                // 2 without.
                int j;
                if (rpin.Bubbleflag) {
                    outdata[2] = to_uc(rpin.tdpv.tb);
                    j = 3;
                }
                else {
                    j = 2;
                }
                // The post-increments fill consecutive slots, so the vapor volume lands at index 2
                // or 3 and the vapor entropy at 7 or 8, matching the argument count of the Format
                // call chosen below.
                outdata[j++] = vo_uc(rpin.tdpv.v, rpin.Molwt);
                // The liquid density is inverted to a volume so the volume converter can handle
                // it, then inverted back, giving density in the same basis as the volume column.
                outdata[j++] = 1 / vo_uc(1 / rpin.tdpv.ldensity, rpin.Molwt);
                outdata[j++] = ho_uc(rpin.tdpv.hf, rpin.Molwt);
                outdata[j++] = ho_uc(rpin.tdpv.hg, rpin.Molwt);
                outdata[j++] = so_uc(rpin.tdpv.sf, rpin.Molwt);
                outdata[j] = so_uc(rpin.tdpv.sg, rpin.Molwt);
                cfmt1 = PgmUtils.modfstr(cfmt, outdata, fmt0);
                // The number of Format arguments must match the field count of the pattern picked
                // earlier, 9 with a bubble column and 8 without.
                if (rpin.Bubbleflag) {
                    cfmt1a = String.Format(cfmt1, outdata[0], outdata[1], outdata[2], outdata[3], outdata[4], outdata[5], outdata[6], outdata[7], outdata[8]);
                }
                else {
                    cfmt1a = String.Format(cfmt1, outdata[0], outdata[1], outdata[2], outdata[3], outdata[4], outdata[5], outdata[6], outdata[7]);
                }
                ScreenOut.Add(cfmt1a);
                rpin.tdpv.p += pint;
            }
        }
        /// <summary>
        /// Temperature-only saturation table, the mirror of tpc_sp: temperature is stepped, and dew
        /// pressure plus optional bubble pressure fill the columns after it.
        /// </summary>
        void tpc_st() {
            int i;
            int[] fmt0;
            double tstart, tend, tint;
            double[] outdata;
            string cfmt, cfmt9p2a, cfmt9p2b, cfmt1, cfmt1a;
            cfmt9p2a = "{0,6:f&}{1,13:f&}{2,14:f&}{3,8:f&}{4,9:f&}{5,8:f&}{6,10:f&}{7,9:f&}";
            cfmt9p2b = "{0,6:f&}{1,9:f&}{2,9:f&}{3,9:f&}{4,8:f&}{5,9:f&}{6,8:f&}{7,10:f&}{8,9:f&}";
            tstart = ti_uc(RefData.tstart);
            tend = ti_uc(RefData.tend);
            tint = tdi_uc(RefData.tinterval);
            cfmt1 = PgmUtils.fmtstr(null, tpcunits('t'), 4, 16);
            if (rpin.Bubbleflag) {
                cfmt = cfmt9p2b;
                fmt0 = new int[9];
                outdata = new double[9];
                cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('p'), 12, 16);
                cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('p'), 21, 16); 
            }
            else {
                cfmt = cfmt9p2a;
                fmt0 = new int[8];
                outdata = new double[8];
                cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('p'), 16, 16); 
            }
            // Only the temperature column uses 4 decimals; pressures and all property columns use
            // 5.
            fmt0[0] = 4;
            for (i = 1; i < fmt0.Length; i++) {
                fmt0[i] = 5;
            }
            cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('v'), 29, 16);
            cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('d'), 38, 16);
            cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('h'), 47, 16);
            cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('h'), 55, 16);
            cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('s'), 64, 16);
            cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('s'), 74, 16);
            ScreenOut.Add(String.Empty);
            ScreenOut.Add(String.Format("  {0}", RefProp.getname(rpin.Refno)));
            ScreenOut.Add(dashes);
            ScreenOut.Add("  Temp      Pressure       Volume  Density     Enthalpy          Entropy");
            if (rpin.Bubbleflag) {
                ScreenOut.Add("          Dew     Bubble   Vapor   Liquid   Liquid   Vapor   Liquid    Vapor");
            }
            else {
                ScreenOut.Add("                           Vapor   Liquid   Liquid   Vapor   Liquid    Vapor");
            }
            ScreenOut.Add(cfmt1);
            ScreenOut.Add(dashes);
            rpin.tdpv.t = tstart;
            while (rpin.tdpv.t <= tend) {
                if (NISTcalcs) {
                    rpin.tdpNIST_t(ref rpin.tdpv);
                }
                else {
                    rpin.tdp_t(ref rpin.tdpv);
                }
                outdata[0] = to_uc(rpin.tdpv.t);
                outdata[1] = po_uc(rpin.tdpv.p);
                int j;
                if (rpin.Bubbleflag) {
                    // With Bubbleflag the bubble pressure goes in slot 2 and pushes the property
                    // columns one place right.
                    outdata[2] = po_uc(rpin.tdpv.pb);
                    j = 3;
                }
                else {
                    j = 2;
                }
                outdata[j++] = vo_uc(rpin.tdpv.v, rpin.Molwt); 
                outdata[j++] = 1 / vo_uc(1 / rpin.tdpv.ldensity, rpin.Molwt); 
                outdata[j++] = ho_uc(rpin.tdpv.hf, rpin.Molwt);
                outdata[j++] = ho_uc(rpin.tdpv.hg, rpin.Molwt);
                outdata[j++] = so_uc(rpin.tdpv.sf, rpin.Molwt);
                outdata[j] = so_uc(rpin.tdpv.sg, rpin.Molwt);
                cfmt1 = PgmUtils.modfstr(cfmt, outdata, fmt0);
                if (rpin.Bubbleflag) {
                    cfmt1a = String.Format(cfmt1, outdata[0], outdata[1], outdata[2], outdata[3], outdata[4],outdata[5], outdata[6], outdata[7], outdata[8]);
                }
                else {
                    cfmt1a = String.Format(cfmt1, outdata[0], outdata[1], outdata[2], outdata[3], outdata[4],outdata[5], outdata[6], outdata[7]);
                }
                ScreenOut.Add(cfmt1a);
                rpin.tdpv.t += tint;
            }
        }
        /// <summary>
        /// Thermodynamic table for both ranges: for each pressure it prints a block headed by that
        /// pressure and its saturation temperature, then one row per temperature with volume,
        /// density, enthalpy, entropy, Cv, Cp and VOS.
        /// </summary>
        public void tpc_hp() {
            int i;
            int[] fmt0, fmt1, fmt2 = new int[8];
            double pstart, pend, pint, tstart, tend, tint, pvar, tvar;
            double[] outdata = new double[1];
            double[] outdata1 = new double[1];
            double[] outdata3 = new double[8];
            string cfmt, cfmt9p1, cfmt9p2a, cfmt9p2b, cfmt1, cfmt10, cfmt11;
            cfmt9p1 = "{0,6:f&}{1,10:f&}{2,11:f&}{3,10:f&}{4,10:f&}{5,11:f&}{6,10:f&}{7,9:f&}";
            cfmt9p2a = "                          Saturation Temp = {0,5:f&}{1}";
            cfmt9p2b = "                          Pressure = {0,6:f&} {1}";

            fmt0 = new int[1]; fmt0[0] = 4;
            fmt1 = new int[1]; fmt1[0] = 5;
            pstart = pi_uc(RefData.pstart);
            pend = pi_uc(RefData.pend);
            pint = pdi_uc(RefData.pinterval);
            tstart = ti_uc(RefData.tstart);
            tend = ti_uc(RefData.tend);
            tint = tdi_uc(RefData.tinterval);
            // fmt2 gives temperature 4 decimals and the seven property fields 5 each.
            for (i = 1; i < 8; i++) {
                fmt2[i] = 5;
            }
            fmt2[0] = 4;
            // As in tpp_hp, pvar keeps the pressure sweep independent of whatever the inner
            // property calls write into tdpv.
            for (pvar = pstart; pvar <= pend; pvar += pint) {
                rpin.tdpv.p = pvar;
                ScreenOut.Add(String.Empty);
                ScreenOut.Add(String.Format("  {0}", RefProp.getname(rpin.Refno)));
                ScreenOut.Add(dashes);
                ScreenOut.Add("  Temp    Volume    Density  Enthalpy   Entropy      Cv        Cp       VOS");
                cfmt1 = PgmUtils.fmtstr(null, tpcunits('t'), 4, 16);
                cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('v'), 12, 16);
                cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('d'), 23, 16);
                cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('h'), 33, 16);
                cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('s'), 43, 16);
                cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('s'), 54, 16);
                cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('s'), 64, 16);
                cfmt1 = PgmUtils.fmtstr(cfmt1, tpcunits('c'), 74, 16);
                ScreenOut.Add(cfmt1);
                ScreenOut.Add(dashes);
                outdata1[0] = po_uc(rpin.tdpv.p);
                cfmt11 = PgmUtils.modfstr(cfmt9p2b, outdata1, fmt1);
                ScreenOut.Add(String.Format(cfmt11, outdata1[0], tpcunits('p')));
                // This saturation temperature, in output units, separates the tdp_liq rows from
                // the tdp_vap rows below.
                outdata[0] = NISTcalcs ? to_uc(rpin.NISTtvsp(rpin.tdpv.p)) : to_uc(rpin.tvsp(rpin.tdpv.p));
                cfmt10 = PgmUtils.modfstr(cfmt9p2a, outdata, fmt0);
                ScreenOut.Add(String.Format(cfmt10, outdata[0], tpcunits('t')));
                ScreenOut.Add(dashes);
                rpin.tdpv.t = tstart;
                while (rpin.tdpv.t <= tend) {
                    tvar = to_uc(rpin.tdpv.t);
                    if (NISTcalcs) {
                        rpin.tdpNIST_pt(ref rpin.tdpv);
                    }
                    else if (tvar < outdata[0]) {
                        rpin.tdp_liq(ref rpin.tdpv);
                    }
                    else {
                        rpin.tdp_vap(ref rpin.tdpv);
                    }
                    outdata3[0] = tvar;
                    outdata3[1] = vo_uc(rpin.tdpv.v, rpin.Molwt); 
                    outdata3[2] = 1 / vo_uc(rpin.tdpv.v, rpin.Molwt); 
                    // Both branches read their enthalpy and entropy from hg and sg.
                    outdata3[3] = ho_uc(rpin.tdpv.hg, rpin.Molwt); 
                    outdata3[4] = so_uc(rpin.tdpv.sg, rpin.Molwt);
                    // Cv and Cp go through so_uc, the entropy converter, which matches the 's'
                    // unit label the header places over their columns.
                    outdata3[5] = so_uc(rpin.tdpv.cv, rpin.Molwt);
                    outdata3[6] = so_uc(rpin.tdpv.cp, rpin.Molwt);
                    outdata3[7] = co_uc(rpin.tdpv.vos);
                    cfmt = PgmUtils.modfstr(cfmt9p1, outdata3, fmt2);
                    ScreenOut.Add(String.Format(cfmt, outdata3[0], outdata3[1], outdata3[2], outdata3[3], outdata3[4], outdata3[5], outdata3[6], outdata3[7])); 
                    rpin.tdpv.t += tint;
                }
                ScreenOut.Add(String.Empty);
            }
        }

        /// <summary>
        /// Returns true when at least one range string parsed and dboxtype is 'B' or 'b'. A null or
        /// empty string is skipped without calling strrange, and a strrange result of -1 counts as
        /// not parsed.
        /// </summary>
        public bool tprangeinp(string trangestr, string prangestr, char dboxtype) {
            ptype = '?';
            if (!String.IsNullOrEmpty(trangestr) && (PgmUtils.strrange(trangestr, out RefData.tstart, out RefData.tend, out RefData.tinterval) != -1)) {
                if (dboxtype == 'B') ptype = 'T';
                else if (dboxtype == 'b') ptype = 't';
            }
            if (!String.IsNullOrEmpty(prangestr) && (PgmUtils.strrange(prangestr, out RefData.pstart, out RefData.pend, out RefData.pinterval) != -1)) {
                // A parsed pressure range upgrades 'T' to 'B' (or 't' to 'b'); otherwise it sets
                // 'P' or 'p'. So with both strings parsed and dboxtype 'b', ptype ends up 'b'.
                if (dboxtype == 'B') ptype = (ptype == 'T') ? 'B' : 'P';
                else if (dboxtype == 'b') ptype = (ptype == 't') ? 'b' : 'p';
            }
            // ptype stays '?' when neither range parsed or dboxtype is neither 'B' nor 'b'.
            bool retval = (ptype == '?') ? false : true;
            return retval;
        }
        /// <summary>
        /// Runs the table chosen by tprangeinp, setting tablabel to the resource that matches the
        /// table family before building it.
        /// </summary>
        public void tpc() {
            // This reassigns the field, so a punit of 3 stays 2 after this call.
            if (punit == 3) punit = 2;
            // Both output lists are cleared so that each call starts from empty output.
            ScreenOut.Clear(); // clear the output
            ListBoxOut.Clear();
            if (NISTcalcs) { // use NIST procs
                ScreenOut.Add(String.Empty);
                String temp = "(" + Properties.Resources.IDTDP_USENIST + ")";
                ScreenOut.Add(PgmUtils.fmtstr(null, temp, 40, 16));
            }
            switch (ptype) {
                case 'T': tablabel = Properties.Resources.IDTAB_TDP; this.tpc_st(); break;
                case 'P': tablabel = Properties.Resources.IDTAB_TDP; this.tpc_sp(); break;
                case 'B': tablabel = Properties.Resources.IDTAB_TDP; this.tpc_hp(); break;
                case 't': tablabel = Properties.Resources.IDTAB_TPP; this.tpp_st(); break;
                case 'p': tablabel = Properties.Resources.IDTAB_TPP; this.tpp_sp(); break;
                case 'b': tablabel = Properties.Resources.IDTAB_TPP; this.tpp_hp(); break;
                // For ptype '?' nothing is built, so the output holds at most the NIST note.
                default: break;
            }
        }
    }
}
