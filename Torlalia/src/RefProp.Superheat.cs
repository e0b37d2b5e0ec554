/*
 * Computes fluid properties for the refrigerant selected by refno. Every public method uses a
 * switch on refno that groups refrigerants by the family of helpers serving them (eos2_*, hg*,
 * sg*, vos*, sg3_*, rf*, sf*, tvsp*). Inputs go through conv_p, conv_t or conv_v before any helper
 * sees them, and results leave through the Units converters with MW or through the si_* helpers. A
 * positive volume from an eos2_* call is the success signal: property calls run only after it, and
 * on failure outputs are zeroed or left untouched. isen_tv and isen_tv1 read and write the shared
 * PgmData.svar record, using _vvspt for the volume and _pvstbubble(svar.tc) for the target
 * pressure.
 */
namespace Torlalia {
    public partial class RefProp {

        /// <summary>
        /// Fills tp.v, tp.hg, tp.sg, tp.cv, tp.cp and tp.vos from tp.p and tp.t in two stages. The
        /// first switch solves for the volume vv and, if it is positive, computes the other
        /// properties with that family's helpers. The second switch converts the raw results into
        /// the output form each family needs. The two switches group refrigerants differently, so
        /// adding a refrigerant means placing it in both; one missing from the second switch falls
        /// to its default and gets raw values.
        /// </summary>
        public void tdp_vap(ref TdpVars tp) {
            // Set to 1 only inside an `if (vv > 0)` block. It is the only thing the second stage
            // checks, so a non-positive volume from any eos2_* call leads to all-zero outputs.
            int flag = 0;
            // hh, sg and cv start at 0 because C# needs them definitely assigned before the second
            // stage reads them. On the failure path they are never copied out, because the else
            // branch writes literal zeros instead.
            double lct, lctpr, vv, hh=0, sg=0, cv=0;
            double cp=0, vos=0;
            // The pressure and temperature are converted once here, and every helper below
            // receives these converted values rather than tp.p and tp.t.
            lct = conv_p(tp.p);
            lctpr = conv_t(tp.t);
            // The families differ in their helpers' signatures. For example, hg_hx4, hg_50,
            // hg1_407, hg1_410b, hg_39 and hg_408a take the pressure while hg1_11, hg_114,
            // hg1_134, hg1_13b1 and hg1_717 do not, and only sg_408a takes the pressure for
            // entropy. Keep these argument lists as they stand when moving a refrigerant between
            // groups.
            switch (refno) {
                case (int)GlobalVars.Refprops.NEON:
                    vv = eos2_hx4(lct, lctpr);
                    if (vv > 0) {
                        hh = hg_hx4(lct, lctpr, vv);
                        sg = sg_hx4(lctpr, vv);
                        vos = vos_hx4(lctpr, vv, out cv, out cp);
                        flag = 1;
                    }
                    break;

                // DME, R134A and R22 share the eos2_11 family here but appear in no case of the
                // second switch, so their results are copied through unconverted by its default
                // branch.
                case (int)GlobalVars.Refprops.DME:
                case (int)GlobalVars.Refprops.R134A:
                case (int)GlobalVars.Refprops.R22:
                    vv = eos2_11(lct, lctpr);
                    if (vv > 0) {
                        hh = hg1_11(lctpr, vv);
                        sg = sg1_11(lctpr, vv);
                        vos = vos_11(lctpr, vv, out cv, out cp);
                        flag = 1;
                    }
                    break;

                // IBUTANE uses the _114 helpers, and like the DME group it is absent from the
                // second switch, so its values are returned raw.
                case (int)GlobalVars.Refprops.IBUTANE:
                    vv = eos2_114(lct, lctpr);
                    if (vv > 0) {
                        hh = hg_114(lctpr, vv);
                        sg = sg1_114(lctpr, vv);
                        vos = vos114(lctpr, vv, out cv, out cp);
                        flag = 1;
                    }
                    break;

                // This group solves the volume with eos2_m, the same solver the default case uses,
                // but takes enthalpy, entropy and the vos values from the _50 helpers.
                case (int)GlobalVars.Refprops.N2:
                case (int)GlobalVars.Refprops.N2O:
                case (int)GlobalVars.Refprops.CO:
                case (int)GlobalVars.Refprops.CO2 :
                case (int)GlobalVars.Refprops.R21:
                case (int)GlobalVars.Refprops.HELIUM:
                case (int)GlobalVars.Refprops.R12B1:
                    vv = eos2_m(lct, lctpr);
                    if (vv > 0) {
                        hh = hg_50(lct, lctpr, vv);
                        sg = sg1_50(lctpr, vv);
                        vos = vos50(lctpr, vv, out cv, out cp);
                        flag = 1;
                    }
                    break;

                case (int)GlobalVars.Refprops.SF6:
                case (int)GlobalVars.Refprops.PROPYLENE:
                case (int)GlobalVars.Refprops.R13I1:
                    vv = eos2_407(lct, lctpr);
                    if (vv > 0) {
                        hh = hg1_407(lct, lctpr, vv);
                        sg = sg1_407(lctpr, vv);
                        vos = vos407(lctpr, vv, out cv,  out cp);
                        flag = 1;
                    }
                    break;


                case (int)GlobalVars.Refprops.REOTA:
                case (int)GlobalVars.Refprops.R245fa:
                    vv = eos2_410b(lct, lctpr);
                    if (vv > 0) {
                        hh = hg1_410b(lct, lctpr, vv);
                        sg = sg1_410b(lctpr, vv);
                        vos = vos410b(lctpr, vv, out cv, out cp);
                        flag = 1;
                    }
                    break;

                case (int)GlobalVars.Refprops.NH3:
                case (int)GlobalVars.Refprops.DT:
                case (int)GlobalVars.Refprops.CH3OH:
                case (int)GlobalVars.Refprops.TOLUENE:
                case (int)GlobalVars.Refprops.BUTANE:
                case (int)GlobalVars.Refprops.R152A:
                    vv = eos2_39(lct, lctpr);
                    if (vv > 0) {
                        hh = hg_39(lct, lctpr, vv);
                        sg = sg_39(lctpr, vv);
                        vos = vos_39(lctpr, vv, out cv, out cp);
                        flag = 1;
                    }
                    break;

                case (int)GlobalVars.Refprops.R12:
                case (int)GlobalVars.Refprops.R13:
                    vv = eos2_408a(lct, lctpr);
                    if (vv > 0) {
                        hh = hg_408a(lct, lctpr, vv);
                        sg = sg_408a(lct, lctpr, vv);
                        vos = vos_408a(lctpr, vv, out cv, out cp);
                        flag = 1;
                    }
                    break;

                case (int)GlobalVars.Refprops.r134:
                    vv = eos2_134(lct, lctpr);
                    if (vv > 0) {
                        hh = hg1_134(lctpr, vv);
                        sg = sg1_134(lctpr, vv);
                        vos = vos134(lctpr, vv, out cv, out cp);
                        flag = 1;
                    }
                    break;

                // TRIFLUOROIODOMETHANE is handled by the _13b1 helpers. It has no case in the
                // second switch, so its results also pass through unconverted.
                case (int)GlobalVars.Refprops.TRIFLUOROIODOMETHANE:
                    vv = eos2_13b1(lct, lctpr);
                    if (vv > 0) {
                        hh = hg1_13b1(lctpr, vv);
                        sg = sg1_13b1(lctpr, vv);
                        vos = vos13b1(lctpr, vv, out cv, out cp);
                        flag = 1;
                    }
                    break;

                case (int)GlobalVars.Refprops.WATER:
                    vv = eos2_717(lct, lctpr);
                    if (vv > 0) {
                        hh = hg1_717(lctpr, vv);
                        sg = sg1_717(lctpr, vv);
                        vos = vos717(lctpr, vv, out cv, out cp);
                        flag = 1;
                    }
                    break;

                // Any refrigerant not listed above falls back to the _m helper family. Its results
                // are also copied raw by the second switch's default.
                default:
                    vv = eos2_m(lct, lctpr);
                    if (vv > 0) {
                        hh = hg_m(lct, lctpr, vv);
                        sg = sg1_m(lctpr, vv);
                        vos = vos_m(lctpr, vv, out cv, out cp);
                        flag = 1;
                    }
                    break;
            }
            // This is reached with flag == 1 only when the matching eos2_* call returned vv > 0.
            // The six outputs are then always written, each case assigning all of them.
            if (flag == 1) {
                switch (refno) {

                    // For REOTA, R245fa and r134, the volume, enthalpy, entropy and both heat
                    // capacities go through Units converters that take the molecular weight MW,
                    // while vos is copied unchanged. MW must therefore be set for the current
                    // refrigerant before this runs.
                    case (int)GlobalVars.Refprops.REOTA:
                    case (int)GlobalVars.Refprops.R245fa:
                    case (int)GlobalVars.Refprops.r134:
                        tp.v = Units.m3kg_lmol(vv, MW);
                        tp.hg = Units.jgm_jmol(hh, MW);
                        tp.sg = Units.jgmk_jmolk(sg, MW);
                        tp.cv = Units.jgmk_jmolk(cv, MW);
                        tp.cp = Units.jgmk_jmolk(cp, MW);
                        tp.vos = vos;
                        break;

                    // In this group only the volume is converted, through m3mol_lmol with MW; the
                    // energy and heat-capacity values are taken as the helpers returned them.
                    case (int)GlobalVars.Refprops.NEON:
                    case (int)GlobalVars.Refprops.R12:
                    case (int)GlobalVars.Refprops.R13:
                    case (int)GlobalVars.Refprops.NH3:
                    case (int)GlobalVars.Refprops.DT:
                    case (int)GlobalVars.Refprops.CH3OH:
                    case (int)GlobalVars.Refprops.TOLUENE:
                    case (int)GlobalVars.Refprops.BUTANE:
                    case (int)GlobalVars.Refprops.R152A:
                        tp.v = Units.m3mol_lmol(vv, MW);
                        tp.hg = hh;
                        tp.sg = sg;
                        tp.cv = cv;
                        tp.cp = cp;
                        tp.vos = vos; 
                        break;  

                    // This group converts every output, vos included, through the ft3lb, blb, blbr
                    // and feet_meter converters. The volume, enthalpy and entropy converters take
                    // MW.
                    case (int)GlobalVars.Refprops.N2:
                    case (int)GlobalVars.Refprops.N2O:
                    case (int)GlobalVars.Refprops.CO:
                    case (int)GlobalVars.Refprops.CO2:
                    case (int)GlobalVars.Refprops.R21:
                    case (int)GlobalVars.Refprops.HELIUM:
                    case (int)GlobalVars.Refprops.R12B1:
                    case (int)GlobalVars.Refprops.SF6:
                    case (int)GlobalVars.Refprops.PROPYLENE:
                    case (int)GlobalVars.Refprops.R13I1:
                        tp.v = Units.ft3lb_lmol(vv, MW);
                        tp.hg = Units.blb_jmol(hh, MW);
                        tp.sg = Units.blbr_jmolk(sg, MW);
                        tp.cv = Units.blbr_jmolk(cv, MW);
                        tp.cp = Units.blbr_jmolk(cp, MW);
                        tp.vos = Units.feet_meter(vos);
                        break;

                    // WATER uses the same energy converters as the REOTA group, but a different
                    // volume converter (cm3gm_lmol).
                    case (int)GlobalVars.Refprops.WATER:
                        tp.v = Units.cm3gm_lmol(vv, MW);
                        tp.hg = Units.jgm_jmol(hh, MW);
                        tp.sg = Units.jgmk_jmolk(sg, MW);
                        tp.cv = Units.jgmk_jmolk(cv, MW);
                        tp.cp = Units.jgmk_jmolk(cp, MW);
                        tp.vos = vos;
                        break;

                    // Reached by DME, R134A, R22, IBUTANE, TRIFLUOROIODOMETHANE and any
                    // refrigerant not named in the first switch; the raw helper values are stored
                    // directly.
                    default:
                        tp.v = vv;
                        tp.hg = hh;
                        tp.sg = sg;
                        tp.cv = cv;
                        tp.cp = cp;
                        tp.vos = vos;
                        break;
                }
            } else {
                // On failure every output is overwritten with 0, so a caller can test tp.v == 0
                // but cannot distinguish which step failed.
                tp.v = 0;
                tp.hg = 0;
                tp.sg = 0;
                tp.cv = 0;
                tp.cp = 0;
                tp.vos = 0;
            }
        }
        /// <summary>
        /// Returns only the volume from the same eos2_* dispatch as tdp_vap's first stage, in the
        /// helpers' internal form and without any unit conversion. A non-positive result is passed
        /// back unchanged, so callers such as vvspt and isen_tv treat a value greater than 0 as
        /// success.
        /// </summary>
        private double _vvspt(double p, double t) {
            double a;
            double lctpr;
            double lcp;
            double supervv = 0;
            lcp = conv_p(p);
            lctpr = conv_t(t);

            // The refrigerant-to-solver mapping here must stay in step with tdp_vap and sfsg_sat1,
            // or the same state would give different volumes depending on which method is called.
            switch (refno) {
                case (int)GlobalVars.Refprops.NEON:
                    supervv = eos2_hx4(lcp, lctpr);
                    break;
                case (int)GlobalVars.Refprops.DME:
                case (int)GlobalVars.Refprops.R134A:
                case (int)GlobalVars.Refprops.R22:
                    supervv = eos2_11(lcp, lctpr);
                    break;
                case (int)GlobalVars.Refprops.IBUTANE:
                    supervv = eos2_114(lcp, lctpr);
                    break;
                case (int)GlobalVars.Refprops.N2:
                case (int)GlobalVars.Refprops.N2O:
                case (int)GlobalVars.Refprops.CO:
                case (int)GlobalVars.Refprops.CO2:
                case (int)GlobalVars.Refprops.R21:
                case (int)GlobalVars.Refprops.HELIUM:
                case (int)GlobalVars.Refprops.R12B1:
                    supervv = eos2_m(lcp, lctpr);
                    break;

                case (int)GlobalVars.Refprops.SF6:
                case (int)GlobalVars.Refprops.PROPYLENE:
                case (int)GlobalVars.Refprops.R13I1:
                    supervv = eos2_407(lcp, lctpr);
                    break;

                case (int)GlobalVars.Refprops.NH3:
                case (int)GlobalVars.Refprops.DT:
                case (int)GlobalVars.Refprops.CH3OH:
                case (int)GlobalVars.Refprops.TOLUENE:
                case (int)GlobalVars.Refprops.BUTANE:
                case (int)GlobalVars.Refprops.R152A:
                    supervv = eos2_39(lcp, lctpr);
                    break;

                case (int)GlobalVars.Refprops.R12:
                case (int)GlobalVars.Refprops.R13:
                    supervv = eos2_408a(lcp, lctpr);
                    break;

                case (int)GlobalVars.Refprops.WATER:
                    supervv = eos2_717(lcp, lctpr);
                    break;

                case (int)GlobalVars.Refprops.r134:
                    supervv = eos2_134(lcp, lctpr);
                    break;

                case (int)GlobalVars.Refprops.REOTA:
                case (int)GlobalVars.Refprops.R245fa:
                    supervv = eos2_410b(lcp, lctpr);
                    break;

                case (int)GlobalVars.Refprops.TRIFLUOROIODOMETHANE:
                    supervv = eos2_13b1(lcp, lctpr);
                    break;

                // Unlisted refrigerants use eos2_m, the same solver as the N2 group above.
                default:
                    supervv = eos2_m(lcp, lctpr);
                    break;
            }
            a = supervv;
            return a;
        }

        /// <summary>
        /// This is the public form of _vvspt. It converts the volume with si_v only when it is
        /// positive, so zero or negative failure results reach the caller unchanged and can still
        /// be recognised. For example, a solver result of 0 is returned as 0, not as si_v(0).
        /// </summary>
        public double vvspt(double p, double t) {
            double v = _vvspt(p, t);
            if (v > 0) {
                v = si_v(v);
            }
            return v;
        }
        /// <summary>
        /// Derives the state at the start of compression and the end state after isentropic
        /// compression to the pressure from _pvstbubble(svar.tc), and stores both in PgmData.svar.
        /// It recomputes svar.tsc from svar.te, which overwrites any value a caller put there;
        /// isen_tv1 is the variant that keeps tsc as given.
        /// </summary>
        public void isen_tv() {
            double t, sg, sgi, lcvi, lcp, supervv;
            // svar.tsc is always te plus this fixed offset, so whatever tsc held before the call
            // is lost.
            PgmData.svar.tsc = PgmData.svar.te + 13.888889;
            t = conv_t(PgmData.svar.tsc);
            // lcp is passed to the sg3_* helpers as their pressure argument and is later stored as
            // svar.pc through si_p, so it must stay in the helpers' internal pressure form.
            lcp = _pvstbubble(PgmData.svar.tc);

            // _vvspt receives the unconverted svar.pe and svar.tsc because it calls conv_p and
            // conv_t itself; passing t here would convert the temperature twice.
            supervv = _vvspt(PgmData.svar.pe, PgmData.svar.tsc);
            if (supervv > 0) {
                // Each case first computes the entropy sg at (t, supervv) and then passes it to
                // that family's sg3_* helper with lcp, which returns sgi and lcvi through out
                // parameters. Every case assigns both out values, which lets the sgi > 0 test
                // below compile.
                switch (refno) {

                    case (int)GlobalVars.Refprops.NEON:
                        sg = sg_hx4(t, supervv);
                        sg3_hx4(lcp, sg, out sgi, out lcvi);
                        break;
                    case (int)GlobalVars.Refprops.DME:
                    case (int)GlobalVars.Refprops.R134A:
                    case (int)GlobalVars.Refprops.R22:
                        sg = sg1_11(t, supervv);
                        sg3_11(lcp, sg, out sgi, out lcvi);
                        break;
                    case (int)GlobalVars.Refprops.IBUTANE:
                        sg = sg1_114(t, supervv);
                        sg3_114(lcp, sg, out sgi, out lcvi);
                        break;
                    case (int)GlobalVars.Refprops.N2:
                    case (int)GlobalVars.Refprops.N2O:
                    case (int)GlobalVars.Refprops.CO:
                    case (int)GlobalVars.Refprops.CO2:
                    case (int)GlobalVars.Refprops.R21:
                    case (int)GlobalVars.Refprops.HELIUM:
                    case (int)GlobalVars.Refprops.R12B1:
                        sg = sg1_50(t, supervv);
                        sg3_50(lcp, sg, out sgi, out lcvi);
                        break;

                    case (int)GlobalVars.Refprops.SF6:
                    case (int)GlobalVars.Refprops.PROPYLENE:
                    case (int)GlobalVars.Refprops.R13I1:
                        sg = sg1_407(t, supervv);
                        sg3_407(lcp, sg, out sgi, out lcvi);
                        break;

                    case (int)GlobalVars.Refprops.REOTA:
                    case (int)GlobalVars.Refprops.R245fa:
                        sg = sg1_410b(t, supervv);
                        sg3_410b(lcp, sg, out sgi, out lcvi);
                        break;

                    case (int)GlobalVars.Refprops.NH3:
                    case (int)GlobalVars.Refprops.DT:
                    case (int)GlobalVars.Refprops.CH3OH:
                    case (int)GlobalVars.Refprops.TOLUENE:
                    case (int)GlobalVars.Refprops.BUTANE:
                    case (int)GlobalVars.Refprops.R152A:
                        sg = sg_39(t, supervv);
                        sg3_39(lcp, sg, out sgi, out lcvi);
                        break;
                    // For R12 and R13 only, sg_408a also needs the pressure, so svar.pe is
                    // converted here, while the other families take only temperature and volume.
                    case (int)GlobalVars.Refprops.R12:
                    case (int)GlobalVars.Refprops.R13:
                        sg = sg_408a(conv_p(PgmData.svar.pe), t, supervv);
                        sg3_408a(lcp, sg, out sgi, out lcvi);
                        break;
                    case (int)GlobalVars.Refprops.TRIFLUOROIODOMETHANE:
                        sg = sg1_13b1(t, supervv);
                        sg3_13b1(lcp, sg, out sgi, out lcvi);
                        break;
                    case (int)GlobalVars.Refprops.r134:
                        sg = sg1_134(t, supervv);
                        sg3_134(lcp, sg, out sgi, out lcvi);
                        break;
                    case (int)GlobalVars.Refprops.WATER:
                        sg = sg1_717(t, supervv);
                        sg3_717(lcp, sg, out sgi, out lcvi);
                        break;
                    default:
                        sg = sg1_m(t, supervv);
                        sg3_m(lcp, sg, out sgi, out lcvi);
                        break;
                }
                // svar is updated only when both supervv and sgi are positive; otherwise ti, pc,
                // vsc, vi and sg keep their previous values, with no zeroing and no error flag.
                // tsc, however, was already overwritten at the start.
                if (sgi > 0) {
                    // sgi is stored as a temperature and lcvi as a volume, each converted with the
                    // matching si_* helper.
                    PgmData.svar.ti = si_t(sgi);
                    PgmData.svar.pc = si_p(lcp);
                    PgmData.svar.vsc = si_v(supervv);
                    PgmData.svar.vi = si_v(lcvi);
                    PgmData.svar.sg = si_s(sg);
                    
                }
            }
        }
        /// <summary>
        /// Identical to isen_tv, except that it uses the svar.tsc already in PgmData instead of
        /// setting it from te. The caller must set svar.tsc before calling, or the previous value
        /// is used.
        /// </summary>
        public void isen_tv1() {
            double t, sg, sgi, lcvi, lcp, supervv;
            // Only the temperature is converted here; the unconverted svar.tsc is passed to _vvspt
            // below, which does its own conversion.
            t = conv_t(PgmData.svar.tsc);
            lcp = _pvstbubble(PgmData.svar.tc);

            supervv = _vvspt(PgmData.svar.pe, PgmData.svar.tsc);
            if (supervv > 0) {
                switch (refno) {

                    case (int)GlobalVars.Refprops.NEON:
                        sg = sg_hx4(t, supervv);
                        sg3_hx4(lcp, sg, out sgi, out lcvi);
                        break;
                    case (int)GlobalVars.Refprops.DME:
                    case (int)GlobalVars.Refprops.R134A:
                    case (int)GlobalVars.Refprops.R22:
                        sg = sg1_11(t, supervv);
                        sg3_11(lcp, sg, out sgi, out lcvi);
                        break;
                    case (int)GlobalVars.Refprops.IBUTANE:
                        sg = sg1_114(t, supervv);
                        sg3_114(lcp, sg, out sgi, out lcvi);
                        break;
                    case (int)GlobalVars.Refprops.N2:
                    case (int)GlobalVars.Refprops.N2O:
                    case (int)GlobalVars.Refprops.CO:
                    case (int)GlobalVars.Refprops.CO2:
                    case (int)GlobalVars.Refprops.R21:
                    case (int)GlobalVars.Refprops.HELIUM:
                    case (int)GlobalVars.Refprops.R12B1:
                        sg = sg1_50(t, supervv);
                        sg3_50(lcp, sg, out sgi, out lcvi);
                        break;

                    case (int)GlobalVars.Refprops.SF6:
                    case (int)GlobalVars.Refprops.PROPYLENE:
                    case (int)GlobalVars.Refprops.R13I1:
                        sg = sg1_407(t, supervv);
                        sg3_407(lcp, sg, out sgi, out lcvi);
                        break;

                    case (int)GlobalVars.Refprops.REOTA:
                    case (int)GlobalVars.Refprops.R245fa:
                        sg = sg1_410b(t, supervv);
                        sg3_410b(lcp, sg, out sgi, out lcvi);
                        break;

                    case (int)GlobalVars.Refprops.NH3:
                    case (int)GlobalVars.Refprops.DT:
                    case (int)GlobalVars.Refprops.CH3OH:
                    case (int)GlobalVars.Refprops.TOLUENE:
                    case (int)GlobalVars.Refprops.BUTANE:
                    case (int)GlobalVars.Refprops.R152A:
                        sg = sg_39(t, supervv);
                        sg3_39(lcp, sg, out sgi, out lcvi);
                        break;
                    case (int)GlobalVars.Refprops.R12:
                    case (int)GlobalVars.Refprops.R13:
                        sg = sg_408a(conv_p(PgmData.svar.pe), t, supervv);
                        sg3_408a(lcp, sg, out sgi, out lcvi);
                        break;
                    case (int)GlobalVars.Refprops.TRIFLUOROIODOMETHANE:
                        sg = sg1_13b1(t, supervv);
                        sg3_13b1(lcp, sg, out sgi, out lcvi);
                        break;
                    case (int)GlobalVars.Refprops.r134:
                        sg = sg1_134(t, supervv);
                        sg3_134(lcp, sg, out sgi, out lcvi);
                        break;
                    case (int)GlobalVars.Refprops.WATER:
                        sg = sg1_717(t, supervv);
                        sg3_717(lcp, sg, out sgi, out lcvi);
                        break;
                    default:
                        sg = sg1_m(t, supervv);
                        sg3_m(lcp, sg, out sgi, out lcvi);
                        break;
                }
                if (sgi > 0) {
                    PgmData.svar.ti = si_t(sgi);
                    PgmData.svar.pc = si_p(lcp);
                    PgmData.svar.vsc = si_v(supervv);
                    PgmData.svar.vi = si_v(lcvi);
                    PgmData.svar.sg = si_s(sg);

                }
            }
        }
        /// <summary>
        /// Returns the first out value of the family's sg3_* helper for pressure p and entropy sg,
        /// the same value isen_tv stores as svar.ti. Only p goes through conv_p; sg is passed in
        /// the internal form the sg3_* helpers receive inside isen_tv.
        /// </summary>
        public double isen_tv2(double p, double sg) {
            // Receives the second out value from the sg3_* helpers and is never read after the
            // switch.
            double a;
            double t;
            p = conv_p(p);
            switch (refno) {

                case (int)GlobalVars.Refprops.NEON:
                    sg3_hx4(p, sg, out t, out a);
                    break;
                case (int)GlobalVars.Refprops.DME:
                case (int)GlobalVars.Refprops.R134A:
                case (int)GlobalVars.Refprops.R22:
                    sg3_11(p, sg, out t, out a);
                    break;
                case (int)GlobalVars.Refprops.IBUTANE:
                    sg3_114(p, sg, out t, out a);
                    break;
                case (int)GlobalVars.Refprops.N2:
                case (int)GlobalVars.Refprops.N2O:
                case (int)GlobalVars.Refprops.CO:
                case (int)GlobalVars.Refprops.CO2:
                case (int)GlobalVars.Refprops.R21:
                case (int)GlobalVars.Refprops.HELIUM:
                case (int)GlobalVars.Refprops.R12B1:
                    sg3_50(p, sg, out t, out a);
                    break;

                case (int)GlobalVars.Refprops.SF6:
                case (int)GlobalVars.Refprops.PROPYLENE:
                case (int)GlobalVars.Refprops.R13I1:
                    sg3_407(p, sg, out t, out a);
                    break;

                case (int)GlobalVars.Refprops.REOTA:
                case (int)GlobalVars.Refprops.R245fa:
                    sg3_410b(p, sg, out t, out a);
                    break;

                case (int)GlobalVars.Refprops.NH3:
                case (int)GlobalVars.Refprops.DT:
                case (int)GlobalVars.Refprops.CH3OH:
                case (int)GlobalVars.Refprops.TOLUENE:
                case (int)GlobalVars.Refprops.BUTANE:
                case (int)GlobalVars.Refprops.R152A:
                    sg3_39(p, sg, out t, out a);
                    break;
                case (int)GlobalVars.Refprops.R12:
                case (int)GlobalVars.Refprops.R13:
                    sg3_408a(p, sg, out t, out a);
                    break;
                case (int)GlobalVars.Refprops.TRIFLUOROIODOMETHANE:
                    sg3_13b1(p, sg, out t, out a);
                    break;
                case (int)GlobalVars.Refprops.r134:
                    sg3_134(p, sg, out t, out a);
                    break;
                case (int)GlobalVars.Refprops.WATER:
                    sg3_717(p, sg, out t, out a);
                    break;
                default:
                    sg3_m(p, sg, out t, out a);
                    break;
            }
            // The result is converted with si_t only when it is positive, so a zero or negative
            // failure value returns unconverted and callers can test for it.
            if (t > 0) {
                t = si_t(t);
            }
            return t;
        }
        /// <summary>
        /// Computes the entropies sg and sf at the state held in svar.pe, svar.te and svar.ve. For
        /// each family, sg comes from the sg* helper at (t, v) and sf from the sf* helper using the
        /// value lcv returned by the rf* helper. Results are stored as the helpers return them,
        /// without si_s.
        /// </summary>
        public void sfsg_sat(ref double sg, ref double sf) {
            // Both outputs are zeroed first, so if the rf* helper returns a non-positive value,
            // the caller receives sg = 0 and sf = 0.
            sg = 0;
            sf = 0;
            double p,t, v, lcv;
            // All three state values are read from the shared PgmData.svar record rather than
            // passed as parameters, so svar.pe, svar.te and svar.ve must be set beforehand.
            p = conv_p(PgmData.svar.pe);
            t = conv_t(PgmData.svar.te);
            v = conv_v(PgmData.svar.ve);
            switch (refno) {

                case (int)GlobalVars.Refprops.NEON:
                    // The assignment inside the condition both stores lcv and gates the entropy
                    // calls, so sg and sf are computed only when lcv is positive.
                    if ((lcv = rf_hx4(t)) > 0) {
                        sg = sg_hx4(t, v);
                        sf = sf_hx4(t, lcv);
                    }
                    break;
                case (int)GlobalVars.Refprops.DME:
                case (int)GlobalVars.Refprops.R134A:
                case (int)GlobalVars.Refprops.R22:
                    if ((lcv = rf_11(t)) > 0) {
                        sg = sg1_11(t, v);
                        sf = sf_11(t, lcv);
                    }
                    break;
                // IBUTANE and WATER are the only families whose rf* helper also takes the
                // pressure; the others take only the temperature.
                case (int)GlobalVars.Refprops.IBUTANE:
                    if ((lcv = rf_114(p, t)) > 0) {
                        sg = sg1_114(t, v);
                        sf = sf_114(p, t, v, lcv, sg);
                    }
                    break;
                case (int)GlobalVars.Refprops.N2:
                case (int)GlobalVars.Refprops.N2O:
                case (int)GlobalVars.Refprops.CO:
                case (int)GlobalVars.Refprops.CO2:
                case (int)GlobalVars.Refprops.R21:
                case (int)GlobalVars.Refprops.HELIUM:
                case (int)GlobalVars.Refprops.R12B1:
                    if ((lcv = rf_50(t)) > 0) {
                        sg = sg1_50(t, v);
                        sf = sf_50(p, t, v, lcv, sg);
                    }
                    break;

                // The _407 sf helper takes no temperature argument, unlike the other families'
                // five-argument sf helpers.
                case (int)GlobalVars.Refprops.SF6:
                case (int)GlobalVars.Refprops.PROPYLENE:
                case (int)GlobalVars.Refprops.R13I1:
                    if ((lcv = rf_407(t)) > 0) {
                        sg = sg1_407(t, v);
                        sf = sf_407(p, v, lcv, sg);
                    }
                    break;

                case (int)GlobalVars.Refprops.REOTA:
                case (int)GlobalVars.Refprops.R245fa:
                    if ((lcv = rf_410b(t)) > 0) {
                        sg = sg1_410b(t, v);
                        sf = sf_410b(p, t, v, lcv, sg);
                    }
                    break;

                case (int)GlobalVars.Refprops.NH3:
                case (int)GlobalVars.Refprops.DT:
                case (int)GlobalVars.Refprops.CH3OH:
                case (int)GlobalVars.Refprops.TOLUENE:
                case (int)GlobalVars.Refprops.BUTANE:
                case (int)GlobalVars.Refprops.R152A:
                    if ((lcv = rf_39(t)) > 0) {
                        sg = sg_39(t, v);
                        sf = sf_39(t, lcv);
                    }
                    break;
                case (int)GlobalVars.Refprops.R12:
                case (int)GlobalVars.Refprops.R13:
                    if ((lcv = rf_408a(t)) > 0) {
                        sg = sg_408a(p, t, v);
                        sf = sf_408a(p, t, v, lcv, sg);
                    }
                    break;
                case (int)GlobalVars.Refprops.r134:
                    if ((lcv = rf134(t)) > 0) {
                        sg = sg1_134(t, v);
                        sf = sf_134(p, t, v, lcv, sg);
                    }
                    break;
                // TRIFLUOROIODOMETHANE computes sg with its own _13b1 helper but uses sf_m, the
                // same sf helper as the default branch.
                case (int)GlobalVars.Refprops.TRIFLUOROIODOMETHANE:
                    if ((lcv = rf13b1(t)) > 0) {
                        sg = sg1_13b1(t,v);
                        sf = sf_m(p,t, v, lcv,sg);
                    }
                    break;
                case (int)GlobalVars.Refprops.WATER:
                    if ((lcv = rf_717(p, t)) > 0) {
                        sg = sg1_717(t, v);
                        sf = sf_717(p, t, v, lcv, sg);
                    }
                    break;
                default:
                    if ((lcv = rf_m(t)) > 0) {                    
                        sg = sg1_m(t, v);
                        sf = sf_m(p,t, v, lcv,sg);
                    }
                    break;
            }
        }
        /// <summary>
        /// Computes sg and sf from pressure alone. It finds a temperature with the family's tvsp*
        /// helper, solves the volume at (p, t) with eos2_*, computes sg, then computes sf at tf,
        /// the temperature used for the rf* and sf* step. Unlike sfsg_sat, it returns both values
        /// through si_s when it succeeds. Otherwise it returns zero for both.
        /// </summary>
        public void sfsg_sat1(double p1, ref double sg, ref double sf) {
            // Set to 1 only after sf has been computed, so any path that stops early ends with
            // both outputs zeroed below.
            int flag = 0;
            double p;
            // The converted p is used for every helper call below, including the tvsp* temperature
            // lookups.
            p = conv_p(p1);
            double v, lcv, t, tf;
            switch (refno) {

                case (int)GlobalVars.Refprops.NEON:
                    // Families whose tvsp* helper takes a second argument call it twice: with 1 to
                    // get t for the volume and sg, and with 0 to get tf for the rf* and sf* step.
                    // Families with a one-argument tvsp* reuse t as tf.
                    t = tvsphx4(p, 1);
                    if ((v = eos2_hx4(p, t)) > 0) {
                        sg = sg_hx4(t, v);
                        tf = tvsphx4(p, 0);
                        if ((lcv = rf_hx4(tf)) > 0) {
                            sf = sf_hx4(tf, lcv);
                            flag = 1;
                        }
                    }
                    break;
                case (int)GlobalVars.Refprops.DME:
                case (int)GlobalVars.Refprops.R134A:
                case (int)GlobalVars.Refprops.R22:
                    // For DME, R134A and R22 a single tvsp11 result is used for both sg and sf, so
                    // tf is simply a copy of t.
                    t = tvsp11(p);
                    if ((v = eos2_11(p, t)) > 0) {
                        sg = sg1_11(t, v);
                        tf = t;
                        if ((lcv = rf_11(tf)) > 0) {
                            sf = sf_11(tf, lcv);
                            flag = 1;
                        }
                    }
                    break;
                case (int)GlobalVars.Refprops.NH3:
                case (int)GlobalVars.Refprops.DT:
                case (int)GlobalVars.Refprops.CH3OH:
                case (int)GlobalVars.Refprops.TOLUENE:
                case (int)GlobalVars.Refprops.BUTANE:
                case (int)GlobalVars.Refprops.R152A:
                    t = tvsp39(p, 1);
                    if ((v = eos2_39(p, t)) > 0) {
                        sg = sg_39(t, v);
                        tf = tvsp39(p, 0);
                        if ((lcv = rf_39(tf)) > 0) {
                            sf = sf_39(tf, lcv);
                            flag = 1;
                        }
                    }
                    break;
                case (int)GlobalVars.Refprops.R13:
                case (int)GlobalVars.Refprops.R12:
                    // For R12 and R13, sf_408a receives tf from tvsp408a(p, 0) together with the
                    // volume v solved at the other temperature t.
                    t = tvsp408a(p, 1);
                    if ((v = eos2_408a(p, t)) > 0) {
                        sg = sg_408a(p, t, v);
                        tf = tvsp408a(p, 0);
                        if ((lcv = rf_408a(tf)) > 0) {
                            sf = sf_408a(p, tf, v, lcv, sg);
                            flag = 1;
                        }
                    }
                    break;
                case (int)GlobalVars.Refprops.IBUTANE:
                    t = tvsp114(p);
                    if ((v = eos2_114(p, t)) > 0) {
                        sg = sg1_114(t, v);
                        tf = t;
                        if ((lcv = rf_114(p, tf)) > 0) {
                            sf = sf_114(p, tf, v, lcv, sg);
                            flag = 1;
                        }
                    }
                    break;

                // As in tdp_vap, this group solves the volume with eos2_m but takes its entropies
                // from the _50 helpers.
                case (int)GlobalVars.Refprops.N2:
                case (int)GlobalVars.Refprops.N2O:
                case (int)GlobalVars.Refprops.CO:
                case (int)GlobalVars.Refprops.CO2:
                case (int)GlobalVars.Refprops.R21:
                case (int)GlobalVars.Refprops.HELIUM:
                case (int)GlobalVars.Refprops.R12B1:
                    t = tvsp_50(p);
                    if ((v = eos2_m(p, t)) > 0) {
                        sg = sg1_50(t, v);
                        tf = t;
                        if ((lcv = rf_50(tf)) > 0) {
                            sf = sf_50(p, tf, v, lcv, sg);
                            flag = 1;
                        }
                    }
                    break;

                // Unlike the other branches, the SF6 and REOTA groups do not test lcv before
                // calling sf. flag becomes 1 whenever v is positive, whatever rf_407 or rf_410b
                // returns.
                case (int)GlobalVars.Refprops.SF6:
                case (int)GlobalVars.Refprops.PROPYLENE:
                case (int)GlobalVars.Refprops.R13I1:
                    t = tvsp407(p, 1);
                    if ((v = eos2_407(p, t)) > 0) {
                        sg = sg1_407(t, v);
                        tf = tvsp407(p, 0);
                        lcv = rf_407(tf);
                        sf = sf_407(p, v, lcv, sg);
                        flag = 1;
                    }
                    break;

                case (int)GlobalVars.Refprops.REOTA:
                case (int)GlobalVars.Refprops.R245fa:
                    t = tvsp410b(p, 1);
                    if ((v = eos2_410b(p, t)) > 0) {
                        sg = sg1_410b(t, v);
                        tf = tvsp410b(p, 0);
                        lcv = rf_410b(tf);
                        sf = sf_410b(p, tf, v, lcv, sg);
                        flag = 1;
                    }
                    break;

                // TRIFLUOROIODOMETHANE uses tvsp_m, shared with the default branch, for its
                // temperature, but its own eos2_13b1 for the volume.
                case (int)GlobalVars.Refprops.TRIFLUOROIODOMETHANE:
                    t = tvsp_m(p);
                    if ((v = eos2_13b1(p, t)) > 0) {
                        sg = sg1_13b1(t, v);
                        tf = t;
                        if ((lcv = rf13b1(tf)) > 0) {
                            sf = sf_m(p, tf, v, lcv, sg);
                            flag = 1;
                        }
                    }
                    break;
                case (int)GlobalVars.Refprops.r134:
                    t = tvsp134(p);
                    if ((v = eos2_134(p, t)) > 0) {
                        sg = sg1_134(t, v);
                        tf = t;
                        if ((lcv = rf134(tf)) > 0) {
                            sf = sf_134(p, tf, v, lcv, sg);
                            flag = 1;
                        }
                    }
                    break;
                case (int)GlobalVars.Refprops.WATER:
                    t = tvsp717(p);
                    if ((v = eos2_717(p, t)) > 0) {
                        sg = sg1_717(t, v);
                        tf = t;
                        if ((lcv = rf_717(p, tf)) > 0) {
                            sf = sf_717(p, tf, v, lcv, sg);
                            flag = 1;
                        }
                    }
                    break;
                default:
                    t = tvsp_m(p);
                    if ((v = eos2_m(p, t)) > 0) {
                        sg = sg1_m(t, v);
                        tf = t;
                        if ((lcv = rf_m(tf)) > 0) {
                            sf = sf_m(p, tf, v, lcv, sg);
                            flag = 1;
                        }
                    }
                    break;
            }
            // This also clears an sg that was already computed when the later rf* check failed, so
            // callers never see one value set without the other.
            if (flag == 0) {
                sg = 0;
                sf = 0;
                return;
            }
            // si_s is applied only on success, which is why both failure zeros are returned before
            // this point rather than converted.
            sg = si_s(sg);
            sf = si_s(sf);
        }
    }
}
