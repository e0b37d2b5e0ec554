using System;
using System.Text;
using Torlalia;

namespace Torlalia {
    public partial class RefProp {
        #region FUNCTIONS FOR CALCULATING REFPROP PROPERTIES
        // function NISTfrm calculates the refrigerant mass flow rate for a given system capacity using NIST REFPROP Fortran dlls
        public double NISTfrm(double syscap) {
            int icode = 1;
            int nc = 255;
            double rhov = 0, rhol = 0, pr = 0, el = 0, ev = 0, sl = 0, sv = 0, cvl = 0, cvv = 0, cpl = 0, cpv = 0, wl = 0, wv = 0, hjtl = 0, hjtv = 0;
            // icode 1 asks for saturation at the bubble point; the liquid density written to
            // ldensity is then fed straight into thermdll, so this call must come first.
            sattdll(ref PgmData.svar.tl, tdpv.x, ref icode, ref PgmData.svar.pl, ref PgmData.svar.ldensity, ref rhov, xliq, xvap, ref ierr, herr, nc);
            // An error only stores the library message; the calculation carries on with whatever
            // values were returned.
            if (ierr != 0)
                herrstr = new string(herr);
            thermdll(ref PgmData.svar.tl, ref PgmData.svar.ldensity, xliq, ref pr, ref el, ref PgmData.svar.hf, ref sl, ref cvl, ref cpl, ref wl, ref hjtl);
            icode = 2;
            // icode 2 switches to the dew point at the evaporator temperature; rhov from this
            // call, not the earlier one, sets ve and the vapor enthalpy.
            sattdll(ref PgmData.svar.te, tdpv.x, ref icode, ref PgmData.svar.pe, ref rhol, ref rhov, xliq, xvap, ref ierr, herr, nc);
            if (ierr != 0)
                herrstr = new string(herr);
            PgmData.svar.ve = 1 / rhov;
            thermdll(ref PgmData.svar.te, ref rhov, xvap, ref pr, ref ev, ref PgmData.svar.hg, ref sv, ref cvv, ref cpv, ref wv, ref hjtv);
            // Pressures are converted only after every library call is done, so the saturation
            // calls above always receive and return the library's own pressure unit.
            PgmData.svar.pe = Units.kpa_mpa(PgmData.svar.pe);
            PgmData.svar.pl = Units.kpa_mpa(PgmData.svar.pl);
            // Enthalpy rise from saturated liquid at the liquid-line temperature to saturated
            // vapor at the evaporator temperature, converted from J/mol using MW, divides the
            // capacity to give mass flow. A non-positive evaporator pressure returns -1 instead of
            // dividing.
            return PgmData.svar.pe > 0 ? Units.kw_btum(syscap) / Units.jmol_blb(PgmData.svar.hg - PgmData.svar.hf, MW) : -1;
        }

        // NISTmf computes the viscosity of a saturated liquid
        public double NISTmf(double t1) {
            int icode = 1;
            int nc = 255;
            double rhov = 0;
            double rhol = 0;
            double vis = 0;
            double tcx = 0;
            // Saturation is solved only to get the liquid density that the transport call needs at
            // the same temperature.
            sattdll(ref t1, tdpv.x, ref icode, ref p, ref rhol, ref rhov, xliq, xvap, ref ierr, herr, nc);
            if (ierr != 0)
                herrstr = new string(herr);
            trnprpdll(ref t1, ref rhol, xliq, ref vis, ref tcx, ref ierr, herr, nc);
            if (ierr != 0)
                herrstr = new string(herr);
            // Every viscosity is divided by CJ to move it out of the library's unit; the three
            // viscosity functions share this scaling.
            return vis / CJ;
        }

        // NISTmge computes the viscosity of a saturated gas
        public double NISTmge(double t1) {
            int icode = 2;
            int nc = 255;
            double rhov = 0;
            double rhol = 0;
            double vis = 0;
            double tcx = 0;
            // Same as the liquid case except icode 2 and the vapor density and composition are
            // passed on.
            sattdll(ref t1, tdpv.x, ref icode, ref p, ref rhol, ref rhov, xliq, xvap, ref ierr, herr, nc);
            if (ierr != 0)
                herrstr = new string(herr);
            trnprpdll(ref t1, ref rhov, xvap, ref vis, ref tcx, ref ierr, herr, nc);
            if (ierr != 0)
                herrstr = new string(herr);
            return vis / CJ;
        }

        // NISTkeating computes the viscosity of a superheated vapor at a given temperature and specific volume
        public double NISTkeating(double t1, double v1) {
            int nc = 255;
            double rhol = 0;
            double rhov = 0;
            double d = 0;
            double hh = 0;
            double ss = 0;
            double cvv = 0;
            double cpv = 0;
            double wv = 0;
            double vis = 0;
            double tcx = 0;
            // Specific volume is inverted to the density that the temperature-density flash
            // expects.
            d = 1 / v1;
            tdflshdll(ref t1, ref d, tdpv.x, ref p, ref rhol, ref rhov, xliq, xvap, ref q, ref e, ref hh, ref ss, ref cvv, ref cpv, ref wv, ref ierr, herr, nc);
            if (ierr != 0)
                herrstr = new string(herr);
            // Uses rhov as set by the flash, so the flash must run first.
            trnprpdll(ref t1, ref rhov, xvap, ref vis, ref tcx, ref ierr, herr, nc);
            if (ierr != 0)
                herrstr = new string(herr);
            return vis / CJ;
        }

        // NISTgetrp gets the reduced pressure for a given refrigerant
        public double NISTgetrp(double p) {
            // Reduced pressure only holds if p is in the same unit as tdpv.pc.
            return p / tdpv.pc;
        }

        // getrefid gets the reference number for a given refrigerant string
        public static int getrefid(string refr, out int src, out bool bflag) {
            int rno = 0;
            src = -1;
            bflag = false;
            foreach (RefIDArray refid in refids)
                if (string.Compare(refr, refid.refr, true) == 0) {
                    rno = refid.rid;
                    break; }
            if (rno > 0) {
                foreach (RefArray rt in RefProp.rtab)
                    if (rno == rt.rno) {
                        src = rt.srccode;
                        bflag = rt.rblend;
                        break; } }
            return rno;
        }

        // getNISTfile gets the NIST file name for a specific refrigerant
        public static string getNISTfile(int refr) {
            string refstr = string.Empty;
            foreach (RefArray RefIDs in RefProp.rtab)
                if (refr == RefIDs.rno) {
                    refstr = RefIDs.Nfile;
                    break; }
            return refstr;
        }

        // getname gets the longer refrigerant string name for a specific refrigerant
        public static string getname(int refr) {
            string refstr = string.Empty;
            foreach (RefArray RefIDs in RefProp.rtab)
                if (refr == RefIDs.rno) {
                    refstr = RefIDs.rname;
                    break; }
            return refstr;
        }

        // getsname gets the refrigerant print name
        public static string getsname(int refr) {
            string refstr = string.Empty;
            foreach (RefArray RefIDs in RefProp.rtab)
                if (refr == RefIDs.rno) {
                    refstr = RefIDs.sname;
                    break; }
            return refstr;
        }

        // getrefpress gets the maximum working pressure for a given refrigerant
        public static int getrefpress(int refr) {
            int pr = -1;
            foreach (RefArray RefIDs in RefProp.rtab)
                if (refr == RefIDs.rno) {
                    pr = RefIDs.rp;
                    break; }
            return pr;
        }

        // tevref is a function to determine if a particular refrigerant is supported by the valve
        public static bool tevref(int rno, bool NIST) {
            bool retval = false;
            foreach (RefArray rt in RefProp.rtab)
                if (rno == rt.rno) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        retval = rt.tev; }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        retval = rt.tev; }
                    break; }
            return retval;
        }

        // tevrefstr is a function to build a string of the TEV-TORLALIA supported refrigerants
        public static string tevrefstr(bool NIST) {
            StringBuilder msg = new StringBuilder(" ");
            foreach (RefArray rt in RefProp.rtab)
                if (rt.tev) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); } }
            return msg.ToString(); }

        // TEVPrefstr returns the list of refrigerants supported by the valve
        public static string TEVPrefstr(bool NIST) {
            StringBuilder msg = new StringBuilder(" ");
            foreach (RefArray rt in RefProp.rtab)
                if (rt.plattev) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); } }
            return msg.ToString(); }

        // TEVParkerref is a function to determine if a particular refrigerant is in the Seldelio-TEV database
        public static bool TEVParkerref(int rno, bool NIST) {
            bool retval = false;
            foreach (RefArray rt in RefProp.rtab)
                if (rno == rt.rno) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        retval = rt.parktev; }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        retval = rt.parktev; }
                    break; }
            return retval;
        }

        // TEVSeldelioPstr returns the list of refrigerants supported by Seldelio valves
        public static string TEVSeldelioPstr(bool NIST) {
            StringBuilder msg = new StringBuilder(" ");
            foreach (RefArray rt in RefProp.rtab)
                if (rt.parktev) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); } }
            return msg.ToString(); }

        // distref is a function that determines if a particular refrigerant is supported by the distributor
        public static bool distref(int rno, bool NIST) {
            bool retval = false;
            foreach (RefArray rt in RefProp.rtab)
                if (rno == rt.rno) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        retval = rt.dist; }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        retval = rt.dist; }
                    break; }
            return retval;
        }

        // distrefstr is a function to build a string of the DIST-TORLALIA supported refrigerants
        public static string distrefstr(bool NIST) {
            StringBuilder msg = new StringBuilder(" ");
            foreach (RefArray rt in RefProp.rtab)
                if (rt.dist) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); } }
            return msg.ToString(); }

        // eprref is a function that determines if a particular refrigerant is supported by the EPR program
        public static bool eprref(int rno, bool NIST) {
            bool retval = false;
            foreach (RefArray rt in RefProp.rtab)
                if (rno == rt.rno) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        retval = rt.epr; }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        retval = rt.epr; }
                    break; }
            return retval;
        }

        // eprrefstr is a function to build a string of the EPR-TORLALIA supported refrigerants
        public static string eprrefstr(bool NIST) {
            StringBuilder msg = new StringBuilder(" ");
            foreach (RefArray rt in RefProp.rtab)
                if (rt.epr) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); } }
            return msg.ToString(); }

        // dbvref is a function that determines if a particular refrigerant is supported by the BPV program
        public static bool dbvref(int rno, bool NIST) {
            bool retval = false;
            foreach (RefArray rt in RefProp.rtab)
                if (rno == rt.rno) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        retval = rt.dbv; }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        retval = rt.dbv; }
                    break; }
            return retval;
        }

        // dbvrefstr is a function to build a string of the BPV-TORLALIA supported refrigerants
        public static string dbvrefstr(bool NIST) {
            StringBuilder msg = new StringBuilder(" ");
            foreach (RefArray rt in RefProp.rtab)
                if (rt.dbv) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); } }
            return msg.ToString(); }

        // dbvref is a function that determines if a particular refrigerant is supported by the BPV program
        public static bool dbvref(int rno, bool NIST, char dbvtype) {
            bool retval = false;
            foreach (RefArray rt in RefProp.rtab)
                if (rno == rt.rno) {
                    // Number 20 is accepted only when dbvtype is 'H'; otherwise the search stops
                    // at once with false.
                    if (rno == 20 && dbvtype != 'H')
                        break;
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        retval = rt.dbv; }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        retval = rt.dbv; }
                    break; }
            return retval;
        }

        // dbvrefstr is a function to build a string of the BPV-TORLALIA supported refrigerants
        public static string dbvrefstr(bool NIST, char dbvtype) {
            StringBuilder msg = new StringBuilder(" ");
            foreach (RefArray rt in RefProp.rtab)
                if (rt.dbv) {
                    // Skipping here keeps the list in step with the three-argument dbvref check
                    // above.
                    if (rt.rno == 20 && dbvtype != 'H')
                        continue;
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); } }
            return msg.ToString(); }

        // solref is a function that determines if a particular refrigerant is supported by the CV TEV program
        public static bool solref(int rno, bool NIST) {
            bool retval = false;
            foreach (RefArray rt in RefProp.rtab)
                if (rno == rt.rno) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        retval = rt.sol; }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        retval = rt.sol; }
                    break; }
            return retval;
        }

        // solrefstr is a function to build a string of the V_DELTAP-TORLALIA supported refrigerants
        public static string solrefstr(bool NIST) {
            StringBuilder msg = new StringBuilder(" ");
            foreach (RefArray rt in RefProp.rtab)
                if (rt.sol) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); } }
            return msg.ToString(); }

        // reclref is a function that determines if a particular refrigerant is supported by the receiver program
        public static bool reclref(int rno, bool NIST) {
            bool retval = false;
            foreach (RefArray rt in RefProp.rtab)
                if (rno == rt.rno) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        retval = rt.recl; }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        retval = rt.recl; }
                    break; }
            return retval;
        }

        // reclrefstr is a function to build a string of the RECL-TORLALIA supported refrigerants
        public static string reclrefstr(bool NIST) {
            StringBuilder msg = new StringBuilder(" ");
            foreach (RefArray rt in RefProp.rtab)
                if (rt.recl) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); } }
            return msg.ToString(); }

        // casref is a function that determines if a particular refrigerant is supported by the CAS program
        public static bool casref(int rno, bool NIST) {
            bool retval = false;
            foreach (RefArray rt in RefProp.rtab)
                if (rno == rt.rno) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        retval = rt.cas; }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        retval = rt.cas; }
                    break; }
            return retval;
        }

        // casrefstr is a function to build a string of the TORLALIA-CAS supported refrigerants
        public static string casrefstr(bool NIST) {
            StringBuilder msg = new StringBuilder(" ");
            foreach (RefArray rt in RefProp.rtab)
                if (rt.cas) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); } }
            return msg.ToString(); }

        // sfsref is a function that determines if a particular refrigerant is supported by the SFS program
        public static bool sfsref(int rno, bool NIST) {
            bool retval = false;
            foreach (RefArray rt in RefProp.rtab)
                if (rno == rt.rno) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        retval = rt.sfs; }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        retval = rt.sfs; }
                    break; }
            return retval;
        }

        // sfsrefstr is a function to build a string of the SFS supported refrigerants
        public static string sfsrefstr(bool NIST) {
            StringBuilder msg = new StringBuilder(" ");
            foreach (RefArray rt in RefProp.rtab)
                if (rt.sfs) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); } }
            return msg.ToString(); }

        // eevref is a function that determines if a particular refrigerant is supported by the EEV program
        public static bool eevref(int rno, bool NIST) {
            bool retval = false;
            foreach (RefArray rt in RefProp.rtab)
                if (rno == rt.rno) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        retval = rt.eev; }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        retval = rt.eev; }
                    break; }
            return retval;
        }

        // eevrefstr is a function to build a string of the TORLALIA-EEV supported refrigerants
        public static string eevrefstr(bool NIST) {
            StringBuilder msg = new StringBuilder(" ");
            foreach (RefArray rt in RefProp.rtab)
                if (rt.eev) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); } }
            return msg.ToString(); }

        // rlpdref is a function that determines if a particular refrigerant is supported by the RLPD program
        public static bool rlpdref(int rno, bool NIST) {
            bool retval = false;
            foreach (RefArray rt in RefProp.rtab)
                if (rno == rt.rno) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        retval = rt.rl; }
                    else if(!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        retval = rt.rl; }
                    break; }
            return retval;
        }

        // rlpdrefstr is a function to build a string of the RLPD-TORLALIA supported refrigerants
        public static string rlpdrefstr(bool NIST) {
            StringBuilder msg = new StringBuilder(" ");
            foreach (RefArray rt in RefProp.rtab)
                if (rt.rl) {
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); }
                    else if(!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        msg.Append(rt.sname + " "); } }
            return msg.ToString(); }

        // tpcref is a function that determines if a particular refrigerant is supported by the TPC program
        public static bool tpcref(int rno, bool NIST) {
            bool retval = false;
            foreach (RefArray rt in RefProp.rtab)
                if (rno == rt.rno) {
                    // No module flag is read here: any table entry whose source fits the mode
                    // counts as supported.
                    if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                        retval = true; }
                    else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                        retval = true; }
                    break; }
            return retval;
        }

        // tpcrefstr is a function to build a string of the TPC-TORLALIA supported refrigerants
        public static string tpcrefstr(bool NIST) {
            StringBuilder msg = new StringBuilder(" ");
            // Lists every refrigerant whose source fits the mode, with no per-module filter.
            foreach (RefArray rt in RefProp.rtab) {
                if (NIST && (rt.srccode == 1 || rt.srccode == 2)) {
                    msg.Append(rt.sname + " "); }
                else if (!NIST && (rt.srccode == 0 || rt.srccode == 2)) {
                    msg.Append(rt.sname + " "); } }
            return msg.ToString(); }

        // R12TEVsub determines if R12 is an idebtical substitute to another refrigerant
        public static bool R12TEVsub(int refno) {
            bool retval = false;
            foreach (int i in r12TEVsub)
                if (i == refno) {
                    retval = true;
                    break; }
            return retval;
        }

        // R12TEVcat determines if R12 is an catalogue substitute to another refrigerant
        public static bool R12TEVcat(int refno) {
            bool retval = false;
            foreach (int i in r12TEVcat)
                if (i == refno) {
                    retval = true;
                    break; }
            return retval;
        }

        // R22TEVsub determines if R22 is an idebtical substitute to another refrigerant
        public static bool R22TEVsub(int refno) {
            bool retval = false;
            foreach (int i in r22TEVsub)
                if (i == refno) {
                    retval = true;
                    break; }
            return retval;
        }

        // R502TEVsub determines if R502 is an idebtical substitute to another refrigerant
        public static bool R502TEVsub(int refno) {
            bool retval = false;
            foreach (int i in r502TEVsub)
                if (i == refno) {
                    retval = true;
                    break; }
            return retval;
        }

        // R410ATEVsub determines if R410A is an idebtical substitute to another refrigerant
        public static bool R410ATEVsub(int refno) {
            bool retval = false;
            foreach (int i in r410ATEVsub)
                if (i == refno) {
                    retval = true;
                    break; }
            return retval;
        }

        #endregion
        #region FUNCTIONS FOR CALCULATING R-717 REFPROP PROPERTIES

        // press717 computes the vapor pressure for a given temperature (only used for temperature guesses)
        private static double press717(double t, out double lntau, out double y) {
            double tau = 1 - t / TC_717;
            lntau = Math.Log(tau);
            y = TC_717 / t * (RA717[0, 0] * tau + RA717[0, 1] * Math.Exp(1.5 * lntau) + RA717[0, 2] * Math.Exp(2.5 * lntau) + RA717[0, 3] * Math.Exp(5 * lntau));
            return PC_717 * Math.Exp(y);
        }

        // pvst717 computes the vapor pressure for a given temperature
        protected static double pvst717(double t) {
            double lntau, y;
            return RefProp.press717(t, out lntau, out y);
        }

        // tvsp717 computes the temperature for a given vapor pressure
        protected double tvsp717(double p) {
            // Newton iteration on pressure, starting from tvspest. It stops once the relative
            // pressure error is within HTOL, and returns -1 if 25 tries are used up.
            double lntau, dydlnt, y, dtdi, intform, t = tvspest(p);
            intform = RefProp.press717(t, out lntau, out y);
            double t1 = p - intform;
            double dpdt = Math.Abs(t1 / intform);
            int i = 1;
            double rpart;
            while (dpdt > RefProp.HTOL && i < 25) {
                rpart = RefProp.RA717[0, 0] + 1.5 * RefProp.RA717[0, 1] * Math.Exp(0.5 * lntau) + 2.5 * RefProp.RA717[0, 2] * Math.Exp(1.5 * lntau) 
                    + 5.0 * RefProp.RA717[0, 3] * Math.Exp(4.0 * lntau);
                // Slope of pressure with respect to temperature, built from the same series that
                // press717 sums.
                dydlnt = -intform / t * (y + rpart);
                dtdi = t1 / dydlnt;
                t += dtdi;
                intform = RefProp.press717(t, out lntau, out y);
                t1 = p - intform;
                dpdt = Math.Abs(t1 / intform);
                i++; }
            if (i >= 25)
                t = -1;
            return t;
        }

        // eos717 computes the R717 equation of state
        private static double eos_717(double t, double v, double[] taur, double[] rho) {
            int j;
            taur[1] = 1;
            taur[2] = 500 / t - 1.2333498;
            // taur[0] holds the reciprocal of the shifted term; it is set here but none of the
            // sums below read it.
            taur[0] = 1 / taur[2];
            for (j = 2; j <= 5; j++)
                taur[j + 1] = taur[2] * taur[j];

            rho[1] = 1;
            rho[2] = 1 / v;
            for (j = 2; j <= 9; j++)
                rho[j + 1] = rho[2] * rho[j];

            int i;
            double retval = 1;
            // Compressibility factor 1 plus the virial double sum; the result times R*T/v gives
            // the pressure.
            for (i = 1; i <= 9; i++)
                for (j = 1; j <= 6; j++)
                    retval = retval + RefProp.RA717[i, j - 1] * i * rho[i + 1] * taur[j];

            return retval * RGC_717 * t / v;
        }

        // eos117 computes R717 equation of state
        protected static double eos1_717(double t, double v) {
            double[] taur = new double[7];
            double[] rho = new double[RefProp.xCv];
            return RefProp.eos_717(t, v, taur, rho);
        }

        // eos2 is a iterative root-solver to compute the density for a given pressure and temperature
        protected double eos2_717(double p, double t) {
            int i, j, k;
            // Starts from the vvsptest estimate and runs Newton on v until the relative error is
            // within HTOL, reusing the power tables eos_717 fills. After 25 tries it returns -1;
            // otherwise it returns 1/v.
            double drhodp, retval, v = 1 / vvsptest(p, t, 2);
            double[] taur = new double[7];
            double[] rho = new double[RefProp.xCv];
            double pt = RefProp.eos_717(t, 1 / v, taur, rho);
            double dp = p - pt;
            double error = Math.Abs(dp / pt);
            k = 1;
            while (error > RefProp.HTOL && k < 25) {
                drhodp = 0;
                for (i = 1; i <= 9; i++)
                    for (j = 1; j <= 6; j++)
                        drhodp = drhodp + RefProp.RA717[i, j - 1] * i * i * rho[i + 1] * taur[j];
                // Derivative of pressure with respect to density: the squared-i sum plus the
                // ideal-gas term pt/v.
                drhodp = drhodp * RGC_717 * t + pt / v;
                v = v + dp / drhodp;
                pt = RefProp.eos_717(t, 1 / v, taur, rho);
                dp = p - pt;
                error = Math.Abs(dp / pt);
                k++; }
            if (k >= 25)
                retval = -1;
            else
                retval = 1 / v;
            return retval;
        }

        // hf717 computes the enthalpy of saturated liquid for R717
        protected static double hf_717(double p, double t, double v, double density, double hg) {
            double hf;
            double tau = 1 - t / TC_717, lntau = Math.Log(tau);
            double dydlnt, y = TC_717 / t * (RA717[0, 0] * tau + RA717[0, 1] * Math.Exp(1.5 * lntau) + RA717[0, 2] * Math.Exp(2.5 * lntau) + RA717[0, 3] * Math.Exp(5 * lntau));
            dydlnt = RefProp.CJ717 * p * (y + RA717[0, 0] + 1.5 * RefProp.RA717[0, 1] * Math.Exp(0.5 * lntau) + 2.5 * RA717[0, 2] * Math.Exp(1.5 * lntau) + 5 * RA717[0, 3] * Math.Exp(4 * lntau));
            // Clausius-Clapeyron: hf = hg + T*dp/dT*(v_g - v_f). dydlnt already carries p, and
            // with the CJ717 scaling it ends up in enthalpy units.
            hf = hg + dydlnt * (v - 1 / density);
            return hf; }

        // hg717 computes the enthalpy of saturated vapor for R717
        protected static double hg_717(double t, double v, double[] taur, double[] rho) {
            int i, j;
            double dydt, term1, rpart, lnt = Math.Log(t);
            taur[1] = 1;
            taur[2] = 500 / t - 1.2333498;
            for (j = 2; j <= 5; j++)
                taur[j + 1] = taur[2] * taur[j];

            rho[2] = 1 / v;
            for (j = 2; j <= 9; j++)
                rho[j + 1] = rho[2] * rho[j];

            term1 = 1;
            rpart = 0;
            for (i = 1; i <= 9; i++)
                for (j = 1; j <= 6; j++)
                    term1 = term1 + RA717[i, j - 1] * i * rho[i + 1] * taur[j];
            for (i = 1; i <= 9; i++)
                for (j = 2; j <= 6; j++)
                    rpart = rpart + RA717[i, j - 1] * (j - 1) * rho[i + 1] * taur[j - 1];

            term1 = term1 + 500 / t * rpart;
            // Ideal-gas part, using coefficients in column 6 of RA717 and the t^8 term in column
            // 7.
            dydt = RA717[0, 6] + 1;
            for (i = 2; i <= RefProp.xSf; i++)
                dydt = dydt + RefProp.RA717[i - 1, 6] * (i - 3) * Math.Exp((i - 3) * lnt);

            dydt = -RefProp.RGC_717 * t * (dydt + RA717[0, 7] * 8 * Math.Exp(8 * lnt));
            return CJ717 * (RGC_717 * t * term1 + dydt); }

        // hg1717 computes the enthalpy of saturated vapor for R717
        protected static double hg1_717(double t, double v) {
            double[] taur = new double[7];
            double[] rho = new double[RefProp.xCv];
            return hg_717(t, v, taur, rho); }

        // sf717 computes the entropy for a given pressure, temperature and density of R717
        protected static double sf_717(double p, double t, double v, double density, double sg) {
            double sf;
            double tau = 1 - t / TC_717, lntau = Math.Log(tau);
            double dydlnt, y = TC_717 / t * (RA717[0, 0] * tau + RA717[0, 1] * Math.Exp(1.5 * lntau) + RA717[0, 2] * Math.Exp(2.5 * lntau) + RA717[0, 3] * Math.Exp(5 * lntau));
            // Same slope as hf_717 divided by t, so sf = sg + (dp/dT)*(v_g - v_f).
            dydlnt = RefProp.CJ717 * p / t * (y + RA717[0, 0] + 1.5 * RefProp.RA717[0, 1] * Math.Exp(0.5 * lntau) + 2.5 * RA717[0, 2] * Math.Exp(1.5 * lntau) + 5 * RA717[0, 3] * Math.Exp(4 * lntau));
            sf = sg + dydlnt * (v - 1 / density);
            return sf; 
        }

        // sg717 calculates the entropy of saturated vapor as a function of temperature and specific volume
        private static double sg_717(double t, double v, double[] taur, double[] rho) {
            int i, j;
            double dydt, rpart, gpart, lnt = Math.Log(t);
            taur[1] = 1;
            taur[2] = 500 / t - 1.2333498;
            for (j = 2; j <= 5; j++)
                taur[j + 1] = taur[2] * taur[j];
            rho[2] = 1 / v;
            for (j = 2; j <= 9; j++)
                rho[j + 1] = rho[2] * rho[j];

            rpart = gpart = 0;
            for (i = 1; i <= 9; i++)
                for (j = 1; j <= 6; j++)
                    rpart = rpart + RA717[i, j - 1] * rho[i + 1] * taur[j];

            for( i = 1; i <= 9; i++)
                for (j = 2; j <= 6; j++)
                    gpart = gpart + RA717[i, j - 1] * (j - 1) * rho[i + 1] * taur[j - 1];

            // The log density term comes first; rho[2] must be positive, so v must be greater than
            // 0.
            rpart = Math.Log(rho[2]) + rpart - 500 / t * gpart;
            dydt = RA717[0, 6] * (lnt + 1);
            for (i = 3; i <= RefProp.xSf; i++)
                dydt = dydt + RefProp.RA717[i - 1, 6] * (i - 2) * Math.Exp((i - 3) * lnt);

            dydt = dydt + RefProp.RA717[0, 7] * 9 * Math.Exp(8 * lnt) + Math.Log(RefProp.RGC_717 * t);
            // The factor 0.101325 goes with the atm-to-MPa ratio, so entropy follows the pressure
            // units used elsewhere.
            return -RefProp.RGC_717 * 0.101325 * (rpart + dydt);
        }

        // sg1717 caclulates the entropy of saturated vapor as a function of temperature and specific volume
        protected static double sg1_717(double t, double v) {
            double[] taur = new double[7], rho = new double[RefProp.xCv];
            return RefProp.sg_717(t, v, taur, rho);
        }

        // sg3717 computes the temperature, and specific volume for a given pressure and entropy of R717
        protected void sg3_717(double p, double s, out double t, out double v) {
            int i, j, k;
            double lnt, drdt, sg, ds, error, gpart;
            double[] taur = new double[7], rho = new double[RefProp.xCv];
            // Starts from saturation at p and steps temperature by ds divided by ds/dT, solving
            // the density again at each step. Both outputs become -1 after 25 tries.
            t = tvsp717(p);
            lnt = Math.Log(t);
            v = eos2_717(p, t);
            sg = RefProp.sg_717(t, v, taur, rho);
            ds = s - sg;
            error = Math.Abs(ds / sg);
            k = 1;
            while (error > RefProp.HTOL && k < 25) {
                gpart = 0;
                for( i = 1; i <= 9; i++)
                    for (j = 3; j <= 6; j++)
                        gpart = gpart + RefProp.RA717[i, j - 1] * (j - 1) * (j - 2) * rho[i + 1] * taur[j - 2];
                drdt = gpart * 500 * 500 / Math.Exp(3 * lnt) + (RefProp.RA717[0, 6] + 1) / t;
                gpart = 0;
                for (i = 4; i <= RefProp.xSf; i++)
                    gpart = gpart + RefProp.RA717[i - 1, 6] * (i - 2) * (i - 3) * Math.Exp((i - 4) * lnt);

                gpart = gpart + RefProp.RA717[0, 7] * 72 * Math.Exp(7 * lnt);
                drdt = -RefProp.RGC_717 * 0.101325 * (drdt + gpart);
                t = t + ds / drdt;
                lnt = Math.Log(t);
                v = eos2_717(p, t);
                sg = RefProp.sg_717(t, v, taur, rho);
                ds = s - sg;
                error = Math.Abs(ds / sg);
                k++; }
            if (k >= 25) {
                t = -1;
                v = -1; }
        }

        // rf717 calculates R717 refrigerant density
        protected static double rf_717(double p, double t) {
            int i, j, k;
            // Starting density from a correlation in degrees F that stays good up to 730.98; above
            // that value the square roots fail.
            double df = 1 / Units.ft3lb_cm3gm((0.0686064 + 0.0097073 * Math.Sqrt(730.98 - Units.ktof(t)) - 
                7.3738E-05 * (730.98 - Units.ktof(t))) / (1.0 + 0.31663 * Math.Sqrt(730.98 - Units.ktof(t)) + 0.0088544 * (730.98 - Units.ktof(t))));
            double dpdd, ptst;
            // The guard comes after the correlation has been evaluated, so at or above that
            // temperature df may already be NaN, but the function returns -1 before df is used.
            if (730.98 - Units.ktof(t) <= 1e-05) 
                return -1;
            double[] taur = new double[7], rho = new double[RefProp.xCv];
            ptst = RefProp.eos_717(t, 1 / df, taur, rho);
            double dp = p - ptst;
            double dfdp = Math.Abs(dp / ptst);
            k = 1;
            while (dfdp > RefProp.HTOL && k < 25) {
                dpdd = 0;
                for (i = 1; i <= 9; i++)
                    for (j = 1; j <= 6; j++)
                        dpdd = dpdd + RefProp.RA717[i, j - 1] * i * i * rho[i + 1] * taur[j];

                dpdd = dpdd * RGC_717 * t + ptst / df;
                // Newton step in density, the same as in eos2_717 but working on df.
                df = df + dp / dpdd;
                ptst = RefProp.eos_717(t, 1 / df, taur, rho);
                dp = p - ptst;
                dfdp = Math.Abs(dp / ptst);
                k++; }
            if (k >= 25)
                return -1;
            return df;
        }

        // cv_717 computes the constant volume specific heat of R717
        private static double cv_717(double t, double v, double[] taur, double[] rho) {
            int i, j;
            double part1, part2, lnt = System.Math.Log(t);
            taur[1] = 1;
            taur[2] = 500 / t - 1.2333498;
            for (j = 2; j <= 5; j++)
                taur[j + 1] = taur[2] * taur[j];
            rho[2] = 1 / v;
            for (j = 2; j <= 9; j++)
                rho[j + 1] = rho[2] * rho[j];
            part1 = 0;
            for (i = 1; i <= 9; i++)
                for (j = 3; j <= 6; j++)
                    part1 = part1 + RefProp.RA717[i, j - 1] * (j - 1) * (j - 2) * rho[i + 1] * taur[j - 2];
            // The second derivative of taur with respect to t brings in (500/t)^2.
            part1 = 500 * 500 / (t * t) * part1;
            part2 = RefProp.RA717[0, 6] + 1;
            for (i = 4; i <= RefProp.xSf; i++)
                part2 = part2 + RefProp.RA717[i - 1, 6] * (i - 2) * (i - 3) * Math.Exp((i - 3) * lnt);
            part2 = part2 + RefProp.RA717[0, 7] * 72 * Math.Exp(8 * lnt);
            return -RefProp.RGC_717 * 0.101325 * (part1 + part2);
        }

        // cp717 computes the constant pressure specific heat of R717
        protected static double cp_717(double t, double v, out double cvpart, out double alpha, out double beta) {
            int i, j;
            double alphar;
            double[] taur = new double[7], rho = new double[RefProp.xCv];
            cvpart = RefProp.cv_717(t, v, taur, rho);
            alphar = beta = 1;
            double rarpart = 0;
            for (i = 1; i <= 9; i++)
                for (j = 1; j <= 6; j++)
                    alphar = alphar + RefProp.RA717[i, j - 1] * i * rho[i + 1] * taur[j];
            for( i = 1; i <= 9; i++)
                for (j = 2; j <= 6; j++)
                    rarpart = rarpart + RefProp.RA717[i, j - 1] * (i * (j - 1)) * rho[i + 1] * taur[j - 1];
            alpha = alphar - 500 / t * rarpart;
            for (i = 1; i <= 9; i++)
                for (j = 1; j <= 6; j++)
                    beta = beta + RefProp.RA717[i, j - 1] * (i * i + i) * rho[i + 1] * taur[j];
            // cp = cv + R*alpha^2/beta, where alpha and beta are the reduced forms of dp/dT and
            // dp/dv.
            double cp = cvpart + RefProp.CJ717 * RGC_717 * alpha * alpha / beta;
            return cp; }

        // cp1717 computes the constant pressure specific heat of R717
        protected static double cp1_717(double t, double v, out double cv)
        {
            double alpha, beta;
            return RefProp.cp_717(t, v, out cv, out alpha, out beta);
        }

        // vos717 compuets the speed of sound in a R717 fluid
        protected static double vos717(double t, double v, out double cvpart, out double cppart) {
            double alpha, beta, dpdt, dpdv, vos;
            cppart = RefProp.cp_717(t, v, out cvpart, out alpha, out beta);
            dpdt = RGC_717 * alpha / v;
            dpdv = RGC_717 * t * beta / (v * v);
            vos = RefProp.CJ717 * (1e+06 * t * dpdt * dpdt / cvpart + 1e+07 * dpdv);
            // A negative square reports -1 instead of NaN.
            if (vos < 0)
                return -1;
            return v * Math.Sqrt(vos) / 100; }

        // setref_717 is a function that sets global constant values for R717
        public void setref_717() {
            // Critical and molecular constants are read from column 7 of RA717; the critical
            // pressure is changed from bar to atm.
            TC = RA717[3, 7];
            PC = Units.bar_atm(RA717[5, 7]);
            VC = RA717[4, 7];
            MW = RA717[2, 7];
            RGC = RA717[1, 7];
            ABS = RA717[0, 4];
            MINTEMP = RA717[0, 5];
        }

        #endregion
    }
}
