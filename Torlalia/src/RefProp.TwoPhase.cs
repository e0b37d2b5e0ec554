/*
 * Computes single-phase and two-phase properties of the fluid selected by refno, and blends
 * component values for mixtures. cp_tv, hg_tv, sg_pt and twoph_p convert their arguments through
 * conv_t, conv_p or conv_v. Each then switches on refno to a per-fluid routine family, and for
 * some codes rescales the result through Units using the molecular weight MW. sg_pt first solves a
 * density from pressure and temperature before computing entropy. twoph reads the state already
 * held in PgmData.svar and writes a density and hf back into it, so svar must be filled before it
 * is called; twoph_p starts from a pressure alone and returns its results through ref parameters.
 */
using System;


namespace Torlalia
{
    /// <summary>
    /// 依據 REFPROP7.0
    /// , 建立與 XSteam.cs 相同介面
    /// 說明文件:第9頁
    /// </summary>
    public partial class RefProp
    {
        /// <summary> 少數基本自變數與相位代號</summary>
        public const  int
        xCp = 12;
        /// <summary>基本自變數狀態變數 </summary>
        private double
            t,// in K
            p,// in M pa
            d;// in mol/m3
        /// <summary>SVC資料</summary>
        private TORLALIAData
            PgmData;
        /// <summary>流體代號</summary>
        protected int
            refno;
        /// <summary> 分子量</summary>
        protected double
            MW;
        /// <summary>計算比熱</summary>
        /// <param name="t">溫度in °C</param>
        /// <param name="v">體積in M3/kg</param>
        /// <remarks>輸出單位
        ///     Cp,Cv : kJ/kgK
        /// </remarks>
        public void cp_tv(double t, double v, ref double cp, ref double cv)
        {
            // Temperature and volume are converted once up front. Each cp1_ routine takes the
            // converted T and D, returns cp and delivers cv through its out parameter.
            double
                T = conv_t(t),
                D = conv_v(v);
            // refno picks the routine family, and several codes share one routine. For example 11,
            // 12 and 22 all use cp1_11, while any code not listed falls to cp1_m.
            switch (refno)
            {
                // These three codes get no rescaling in the second switch, so cp and cv are
                // returned exactly as cp1_11 produced them.
                case 11:
                case 12:
                case 22:
                    cp = cp1_11(T, D, out cv);
                    break;
                case 60:
                case 61:
                case 4075:
                    cp = cp1_407(T, D, out cv);
                    break;
                case 4:
                    cp = cp1_hx4(T, D, out cv);
                    break;
                case 10:
                case 56:
                    cp = cp1_408a(T, D, out cv);
                    break;
                case 20:
                case 32:
                case 50:
                case 123:
                case 124:
                case 125:
                case 143:
                    cp = cp1_50(T, D, out cv);
                    break;
                case 134:
                    cp = cp1_134(T, D, out cv);
                    break;
                case 131:
                    cp = cp1_13b1(T, D, out cv);
                    break;
                case 95:
                case 910:
                    cp = cp1_410b(T, D, out cv);
                    break;
                case 39:
                case 62:
                case 66:
                case 80:
                case 81:
                case 900:
                    cp = cp1_39(T, D, out cv);
                    break;
                case 114:
                    cp = cp1_114(T, D, out cv);
                    break;
                case 717:
                    cp = cp1_717(T, D, out cv);
                    break;
                // Unlisted codes use the generic cp1_m routine and also pass through the second
                // switch unchanged.
                default:
                    cp = cp1_m(T, D, out cv);
                    break;
            }
            // A second switch on the same code rescales both cv and cp with MW for the listed
            // codes only. Unlisted codes, such as 11, 4, 10, 39, 114, 131 and the default family,
            // keep the routine's values, so both switches must be kept in step when a code is
            // added.
            switch (this.refno)
            {
                // Codes 95 and 910 share cp1_410b, while 134 and 717 have their own routines, yet
                // all four use the same Units.jgmk_jmolk rescaling.
                case 95:
                case 134:
                case 717:
                case 910:
                    cv = Units
                        .jgmk_jmolk(cv, this.MW);
                    cp = Units
                        .jgmk_jmolk(cp, this.MW);
                    break;
                // This group joins the cp1_50 family with the cp1_407 family (60, 61, 4075); both
                // use Units.blbr_jmolk with MW.
                case 20:
                case 32:
                case 50:
                case 60:
                case 61:
                case 123:
                case 124:
                case 125:
                case 143:
                case 4075:
                    cv = Units
                        .blbr_jmolk(cv, this.MW);
                    cp = Units
                        .blbr_jmolk(cp, this.MW);
                    break;
            }
        }// cp_tv
        /// <summary>計算單相焓值</summary>
        /// <param name="p">壓力in M pa</param>
        /// <param name="t">溫度in °C</param>
        /// <param name="v">體積in M3/kg</param>
        /// <remarks>輸出單位為 KJ/kg</remarks>
        public double hg_tv(
            double p, double t,
            double v)
        {
            // Pressure, temperature and volume are converted before dispatch. Every branch uses TT
            // and VV, but only some routines also take PP; hg1_11, hg1_13b1, hg1_134, hg1_717 and
            // hg_114 do not.
            double PP = conv_p(p);
            double TT = conv_t(t);
            double VV = conv_v(v);
            // hm is assigned in every branch, including default, which satisfies C# definite
            // assignment without an initializer.
            double hm;
            switch (this.refno)
            {
                case 11:
                case 12:
                case 22:
                    hm = hg1_11(TT, VV);
                    break;
                case 60:
                case 61:
                case 4075:
                    // Unlike cp_tv, which rescales after its switch, hg_tv converts inside the
                    // branch: hg1_407's result goes through Units.blb_jmol with MW before it is
                    // stored in hm.
                    hm = Units.blb_jmol(hg1_407(
                        PP, TT, VV), MW);
                    break;
                case 4:
                    hm = hg_hx4(PP, TT, VV);
                    break;
                case 10:
                case 56:
                    hm = hg_408a(PP, TT, VV);
                    break;
                case 20:
                case 32:
                case 50:
                case 123:
                case 124:
                case 125:
                case 143:
                    hm = Units.blb_jmol(hg_50(
                        PP, TT, VV), MW);
                    break;
                case 131:
                    hm= hg1_13b1(TT, VV);
                    break;
                // Codes 95, 910, 134 and 717 convert through Units.jgm_jmol. The 11, 131, 4, 10,
                // 39, 114 and default branches return the routine's value unconverted.
                case 95:
                case 910:
                    hm = Units.jgm_jmol(hg1_410b(
                        PP, TT, VV), MW);
                    break;
                case 134:
                    hm = Units.jgm_jmol(hg1_134(
                        TT, VV), MW);
                    break;
                case 717:
                    hm = Units.jgm_jmol(hg1_717(
                        TT, VV), MW);
                    break;
                case 39:
                case 62:
                case 66:
                case 80:
                case 81:
                case 900:
                    hm = hg_39(PP, TT, VV);
                    break;
                case 114:
                    hm = hg_114(TT, VV);
                    break;
                default:
                    hm = hg_m(PP, TT, VV);
                    break;
            }
            return hm;
        }// hg_tv
        /// <summary>計算單相entropy值</summary>
        /// <param name="p">壓力in M pa</param>
        /// <param name="t">溫度in °C</param>
        public double sg_pt(
            double p, double t)
        {
            // sm starts at 0 and is set only when the density solver returns a value above zero. A
            // density of zero or below therefore makes the method return 0 rather than an entropy.
            double rhom, sm = 0;
            // p and t are overwritten with their converted values; the caller's arguments are
            // unaffected because doubles are passed by value.
            p = conv_p(p);
            t = conv_t(t);
            // Each branch solves a density rhom from p and t with an eos2_ routine, then passes it
            // to the matching sg routine; only sg_408a also takes p.
            switch (this.refno)
            {
                case 717:
                    if ((rhom = eos2_717(p, t)) > 0)
                        sm = sg1_717(t, rhom);
                    break;
                case 11:
                case 12:
                case 22:
                    if ((rhom = eos2_11(p, t)) > 0)
                        sm = sg1_11(t, rhom);
                    break;
                case 4:
                    if ((rhom = eos2_hx4(p, t)) > 0)
                        sm = sg_hx4(t, rhom);
                    break;
                case 10:
                case 56:
                    if ((rhom = eos2_408a(p, t)) > 0)
                        sm = sg_408a(p, t, rhom);
                    break;
                case 20:
                case 32:
                case 50:
                case 123:
                case 124:
                case 125:
                case 143:
                    // This family uses the generic eos2_m solver, which the default branch also
                    // uses, but a different entropy routine, sg1_50.
                    if ((rhom = eos2_m(p, t)) > 0)
                        sm = sg1_50(t, rhom);
                    break;
                case 114:
                    if ((rhom = eos2_114(p, t)) > 0)
                        sm = sg1_114(t, rhom);
                    break;
                case 60:
                case 61:
                case 4075:
                    if ((rhom = eos2_407(p, t)) > 0)
                        sm = sg1_407(t, rhom);
                    break;
                case 95:
                case 910:
                    if ((rhom = eos2_410b(p, t)) > 0)
                        sm = sg1_410b(t, rhom);
                    break;
                case 39:
                case 62:
                case 66:
                case 80:
                case 81:
                case 900:
                    if ((rhom = eos2_39(p, t)) > 0)
                        sm = sg_39(t, rhom);
                    break;
                case 131:
                    if ((rhom = eos2_13b1(p, t)) > 0)
                        sm = sg1_13b1(t, rhom);
                    break;
                case 134:
                    if ((rhom = eos2_134(p, t)) > 0)
                        sm = sg1_134(t, rhom);
                    break;
                default:
                    if ((rhom = eos2_m(p, t)) > 0)
                        sm = sg1_m(t, rhom);
                    break;
            }
            // sm is returned as the routine produced it; this method applies no MW-based Units
            // conversion for any code.
            return sm;
        }// sg_pt
        /// <summary>兩相 dash line 的熱物理性質</summary>
        /// <remarks>Desciption<pre>
        /// 沒有hf與hg但有hfg
        /// </pre>
        /// </remarks>
        public void twoph()
        {
            // mdensity and mhf start at 0, while tm, pm and vm are assigned in every branch. mhg
            // is assigned only in the 717 and 134 branches, where it is passed to the hf routine.
            double
                tm,
                pm,
                vm,
                mhg,
                mdensity = 0,
                mhf = 0;
            // Each branch reads te, pe, ve and sometimes hg from PgmData.svar and converts them
            // into the units its routines take. It then computes a density with an rf_ routine and
            // hf with an hf_ routine; the arguments those routines need differ by family.
            switch (refno)
            {
                case 717:
                    // For 717, te is used as stored, while pressure, volume and hg are converted
                    // with Units and MW.
                    tm = PgmData.svar.te;
                    pm = Units
                        .mpa_atm(PgmData.svar.pe);
                    vm = Units.lmol_cm3gm(
                        PgmData.svar.ve, MW);
                    mhg = Units.jmol_jgm(
                        PgmData.svar.hg, MW);
                    mdensity = rf_717(pm, tm);
                    mhf = hf_717(pm, tm, vm,
                        mdensity, mhg);
                    break;
                case 11:
                case 12:
                case 22:
                    tm = PgmData.svar.te;
                    pm = Units
                        .mpa_kpa(PgmData.svar.pe);
                    vm = PgmData.svar.ve;// unit in moll
                    mdensity = rf_11(tm);
                    mhf = hf_11(tm, mdensity);

                    break;
                case 4:
                    tm = PgmData.svar.te;
                    pm = Units.mpa_bar(
                        PgmData.svar.pe);
                    vm = Units.lmol_m3mol(PgmData.svar.ve, MW);
                    double
                        Dd = tvsphx4(pm, 0);
                    mdensity = rf_hx4(Dd);
                    mhf = hf_hx4(pm, Dd, mdensity);
                    break;
                case 10:
                case 56:
                    tm = PgmData.svar.te;
                    pm = Units
                        .mpa_pa(PgmData.svar.pe);
                    vm = Units.lmol_m3mol(
                        PgmData.svar.ve, MW);
                    double
                        Dd408;
                    Dd408 = tvsp408a(pm, 0);
                    mdensity = rf_408a(Dd408);
                    // hf_408a receives svar.hg unconverted, whereas the 20-family branch below
                    // converts hg through Units.jmol_blb before passing it.
                    mhf = hf_408a(pm, Dd408, vm,
                        mdensity, PgmData.svar.hg);
                    break;
                case 20:
                case 32:
                case 50:
                case 123:
                case 124:
                case 125:
                case 143:
                    // Temperature goes through Units.ktor here and in the 60/61/4075 branch. Every
                    // other branch passes svar.te through as stored.
                    tm = Units.ktor(PgmData.svar.te);
                    pm = Units.mpa_psia(
                        PgmData.svar.pe);
                    vm = Units.lmol_ft3lb(
                        PgmData.svar.ve, MW);
                    mdensity = rf_50(tm);
                    mhf = hf_50(pm, tm, vm,
                        mdensity, Units.jmol_blb(PgmData.svar.hg, MW));
                    break;
                case 60:
                case 61:
                case 4075:
                    tm = Units.ktor(PgmData.svar.te);
                    pm = Units.mpa_psia(
                        PgmData.svar.pe);
                    vm = Units.lmol_ft3lb(
                        PgmData.svar.ve, MW);
                    mdensity = rf_407(tm);
                    mhf = hf_407(tm);
                    break;
                case 39:
                case 62:
                case 66:
                case 80:
                case 81:
                case 900:
                    tm = PgmData.svar.te;
                    pm = Units.mpa_kpa(PgmData.svar.pe);
                    vm = Units.lmol_m3mol(
                        PgmData.svar.ve, MW);
                    double
                        Dd39;
                    Dd39 = tvsp39(pm, 0);
                    mdensity = rf_39(Dd39);
                    mhf = hf_39(pm, Dd39, mdensity);
                    break;
                case 95:
                case 910:
                    tm = PgmData.svar.te;
                    pm = Units.mpa_kpa(PgmData.svar.pe);
                    vm = Units.lmol_m3kg(
                        PgmData.svar.ve, MW);
                    mdensity = rf_410b(tm);
                    mhf = hf_410b(tm);
                    break;
                case 134:
                    tm = PgmData.svar.te;
                    pm = Units.mpa_kpa(PgmData.svar.pe);
                    vm = Units.lmol_m3kg(
                        PgmData.svar.ve, MW);
                    mhg = Units.jmol_jgm(
                        PgmData.svar.hg, MW);
                    mdensity = rf134(tm);
                    mhf = hf_134(pm, tm, vm,
                        mdensity, mhg);
                    break;
                case 114:
                    tm = PgmData.svar.te;
                    // 114 and the default branch pass pe, ve and hg straight from svar with no
                    // unit conversion.
                    pm = PgmData.svar.pe;
                    vm = PgmData.svar.ve;
                    mdensity = rf_114(pm, tm);
                    mhf = hf_114(pm, tm, vm,
                        mdensity, PgmData.svar.hg);
                    break;
                default:
                    tm = PgmData.svar.te;
                    pm = PgmData.svar.pe;
                    vm = PgmData.svar.ve;
                    mdensity = rf_m(tm);
                    mhf = hf_m(pm, tm, vm,
                        mdensity, PgmData.svar.hg);
                    break;
            }
            // This switch converts the computed density and hf through Units and stores them in
            // svar.vdensity and svar.vhf. Codes with no case here, such as 11, 12, 22, 114 and
            // 131, store both values unchanged.
            switch (refno)
            {
                case 717:
                    PgmData.svar.vdensity
                        = Units.gmcm3_moll(mdensity, MW);
                    PgmData.svar.vhf = Units.jgm_jmol(mhf, MW);
                    break;
                case 95:
                case 134:
                case 910:
                    PgmData.svar.vdensity
                        = Units.kgm3_moll(mdensity, MW);
                    PgmData.svar.vhf = Units.jgm_jmol(mhf, MW);
                    break;
                case 20:
                case 32:
                case 50:
                case 60:
                case 61:
                case 123:
                case 124:
                case 125:
                case 143:
                case 4075:
                    PgmData.svar.vdensity
                        = Units.lbft3_moll(mdensity, MW);
                    PgmData.svar.vhf = Units.blb_jmol(mhf, MW);
                    break;
                // This group converts only the density, through Units.molm3_moll without MW; hf is
                // stored as computed.
                case 4:
                case 10:
                case 39:
                case 56:
                case 62:
                case 66:
                case 80:
                case 81:
                case 900:
                    PgmData.svar.vdensity
                        = Units.molm3_moll(mdensity);
                    PgmData.svar.vhf = mhf;
                    break;
                default:
                    PgmData.svar.vdensity = mdensity;
                    PgmData.svar.vhf = mhf;
                    break;
            }
        }// void twoph()
        /// <summary>兩相線上的熱物理性質</summary>
        /// <param name="pm">壓力</param>
        /// <param name="tm">溫度</param>
        /// <param name="vm">比體積</param>
        /// <param name="mdensity">密度</param>
        /// <param name="mhf">飽和水焓值</param>
        /// <param name="mhg">飽和汽焓值</param>
        /// <remarks>Description<pre>
        /// 有 hf,hg但沒有hfg
        /// </pre>
        /// </remarks>
        public void twoph_p(
            double pm, ref double tm,
            ref double vm, ref double
            mdensity, ref double mhf,
            ref double mhg)
        {
            // Only the pressure comes in; the incoming values of tm, vm, mdensity, mhf and mhg are
            // ignored and always overwritten. Each branch derives TT from PP, then VV from PP and
            // TT, then HG, DEN and HF, so that order must be kept.
            double
                PP = conv_p(pm),
                TT,
                VV,
                HG,
                DEN,
                HF;
            // Families whose tvsp routine takes a flag call it twice, with 1 for TT and with 0 for
            // a second value. That second value feeds rf_ and hf_ in place of TT; this applies to
            // codes 4, 10/56, 60/61/4075, the 39 group and 95/910.
            switch (this.refno)
            {
                case 717:
                    TT = tvsp717(PP);
                    VV = eos2_717(PP, TT);
                    HG = hg1_717(TT, VV);
                    DEN = rf_717(PP, TT);
                    HF = hf_717(PP, TT, VV,
                        DEN, HG);
                    break;
                case 11:
                case 12:
                case 22:
                    TT = tvsp11(PP);
                    VV = eos2_11(PP, TT);
                    HG = hg1_11(TT, VV);
                    DEN = rf_11(TT);
                    HF = hf_11(TT, DEN);
                    break;
                case 4:
                    TT = tvsphx4(PP, 1);
                    double
                        dm = tvsphx4(PP, 0);
                    VV = eos2_hx4(PP, TT);
                    HG = hg_hx4(PP, TT, VV);
                    DEN = rf_hx4(dm);
                    HF = hf_hx4(PP, dm, DEN);
                    break;
                case 10:
                case 56:
                    TT = tvsp408a(PP, 1);
                    double
                        Dd408;
                    Dd408 = tvsp408a(PP, 0);
                    VV = eos2_408a(PP, TT);
                    HG = hg_408a(PP, TT, VV);
                    DEN = rf_408a(Dd408);
                    HF = hf_408a(PP, Dd408, VV,
                        DEN, HG);
                    break;
                case 20:
                case 32:
                case 50:
                case 123:
                case 124:
                case 125:
                case 143:
                    TT = tvsp_50(PP);
                    VV = eos2_m(PP, TT);
                    HG = hg_50(PP, TT, VV);
                    DEN = rf_50(TT);
                    HF = hf_50(PP, TT, VV,
                        DEN, HG);
                    break;
                case 60:
                case 61:
                case 4075:
                    TT = tvsp407(PP, 1);
                    double
                        Dd407 = tvsp407(PP, 0);
                    VV = eos2_407(PP, TT);
                    HG = hg1_407(PP, TT, VV);
                    DEN = rf_407(Dd407);
                    HF = hf_407(Dd407);
                    break;
                case 39:
                case 62:
                case 66:
                case 80:
                case 81:
                case 900:
                    TT = tvsp39(PP, 1);
                    double
                        Dd39;
                    Dd39 = tvsp39(PP, 0);
                    VV = eos2_39(PP, TT);
                    HG = hg_39(PP, TT, VV);
                    DEN = rf_39(Dd39);
                    HF = hf_39(PP, Dd39, DEN);
                    break;
                case 114:
                    TT = tvsp114(PP);
                    VV = eos2_114(PP, TT);
                    HG = hg_114(TT, VV);
                    DEN = rf_114(PP, TT);
                    HF = hf_114(PP, TT, VV,
                        DEN, HG);
                    break;
                case 95:
                case 910:
                    TT = tvsp410b(PP, 1);
                    double
                        DD = tvsp410b(PP, 0);
                    VV = eos2_410b(PP, TT);
                    HG = hg1_410b(PP, TT, VV);
                    DEN = rf_410b(DD);
                    HF = hf_410b(DD);
                    break;
                case 131:
                    // Code 131 has its own eos2, hg and rf routines but uses tvsp_m and hf_m from
                    // the default family.
                    TT = tvsp_m(PP);
                    VV = eos2_13b1(PP, TT);
                    HG = hg1_13b1(TT, VV);
                    DEN = rf13b1(TT);
                    HF = hf_m(PP, TT, VV,
                        DEN, HG);
                    break;
                case 134:
                    TT = tvsp134(PP);
                    VV = eos2_134(PP, TT);
                    HG = hg1_134(TT, VV);
                    DEN = rf134(TT);
                    HF = hf_134(PP, TT, VV,
                        DEN, HG);
                    break;
                default:
                    TT = tvsp_m(PP);
                    VV = eos2_m(PP, TT);
                    HG = hg_m(PP, TT, VV);
                    DEN = rf_m(TT);
                    HF = hf_m(PP, TT, VV,
                        DEN, HG);
                    break;
            }
            // Results are converted back per group much as in twoph. tm goes through Units.rtok
            // only for the group listing 20 through 4075; every other group returns TT as
            // computed.
            switch (this.refno)
            {
                case 717:
                    tm = TT;
                    vm = Units.cm3gm_lmol(VV, MW);
                    mhg = Units.jgm_jmol(HG, MW);
                    mdensity = Units.gmcm3_moll(DEN, MW);
                    mhf = Units.jgm_jmol(HF, MW);
                    break;
                case 95:
                case 134:
                case 910:
                    tm = TT;
                    vm = Units.m3kg_lmol(VV, MW);
                    mhg = Units.jgm_jmol(HG, MW);
                    mdensity = Units.kgm3_moll(DEN, MW);
                    mhf = Units.jgm_jmol(HF, MW);
                    break;
                case 20:
                case 32:
                case 50:
                case 60:
                case 61:
                case 123:
                case 124:
                case 125:
                case 143:
                case 4075:
                    tm = Units.rtok(TT);
                    vm = Units.ft3lb_lmol(VV, MW);
                    mhg = Units.blb_jmol(HG, MW);
                    mdensity = Units.lbft3_moll(DEN, MW);
                    mhf = Units.blb_jmol(HF, MW);
                    break;
                case 4:
                case 10:
                case 39:
                case 56:
                case 62:
                case 66:
                case 80:
                case 81:
                case 900:
                    tm = TT;
                    // vm uses Units.m3mol_lmol with MW, while the density conversion
                    // Units.molm3_moll takes no MW.
                    vm = Units.m3mol_lmol(VV, MW);
                    mhg = HG;
                    mdensity = Units.molm3_moll(DEN);
                    mhf = HF;
                    break;
                // Unlisted codes, such as 11, 12, 22, 114 and 131, return all five values exactly
                // as their routines produced them.
                default:
                    tm = TT;
                    vm = VV;
                    mhg = HG;
                    mdensity = DEN;
                    mhf = HF;
                    break;
            }
        }
        /// <summary>flatt 及 groft 提出的粘度公式</summary>
        /// <param name="x1">R22 與 R152a 的mole dens 佔總量分額，系統之前提</param>
        /// <param name="rho1">R22 凝結點mole density</param>
        /// <param name="rho2">R152a 凝結點mole density</param>
        /// <param name="rhom">混合物的mole density</param>
        /// <param name="eta1">R22粘度</param>
        /// <param name="eta2">R152a粘度</param>
        /// <returns>粘度或粘性係數</returns>
        private double mfmix(double x1,
            double rho1, double rho2,
            double rhom, double eta1,
            double eta2)
        {
            // The logs of eta1 and eta2 are mixed linearly in the mole fraction x1. An excess term
            // built from a density ratio is then added before exponentiating.
            double
                exr, er, eZJ, em;
            // a is rhom times the mole-fraction-weighted sum of reciprocal component densities, so
            // rho1 and rho2 must be nonzero. Example: with x1 = 0.5 and rho1 = rho2 = rhom = 10, a
            // = 10 × (0.05 + 0.05) = 1.
            double a = rhom * (x1 / rho1
                + (1 - x1) / rho2);
            // After subtracting 1, a is zero whenever rhom equals the weighted reciprocal-mixing
            // density; in the example above, a becomes 0.
            a = a - 1;
            er = 0.85 * a;
            // eZJ is 0.85 × (a − 1) − 0.085, giving −0.085 for the example.
            eZJ = er - 0.085;
            // eta1 and eta2 must be positive: Math.Log returns negative infinity for zero and NaN
            // for a negative value, and x1 is expected between 0 and 1.
            exr = x1 * Math.Log(eta1)
                + (1 - x1) * Math.Log(eta2);
            // Continuing the example with eta1 = eta2 = 1, exr = 0 and em = exp(−0.085) ≈ 0.918.
            // Even identical components at that density come out about 8% below their own value.
            em = Math.Exp(exr + eZJ);
            return em;
        }
        private double mgmix(double xi,
            double tr, double zc)
        {
            // Returns (0.5124·tr − 0.0517)^0.82 · zc^(−0.81) / xi, with each power formed as
            // exp(k·ln x).
            double
                h, i, j;
            h = 0.5124 * tr;
            // i must be positive for Math.Log to give a finite value, which requires tr above
            // about 0.1009 (0.0517 / 0.5124); zc must be positive too.
            i = h - 0.0517;
            // Example: tr = 1 and zc = 1 give i = 0.4607 and j = exp(0.82 × −0.775) ≈ 0.530 at
            // this point.
            j = Math.Exp(0.82
                * Math.Log(i))
                * Math.Exp(-0.81
                * Math.Log(zc));
            // Division by xi scales the result: xi = 2 halves the example to about 0.265, and xi =
            // 0 makes a positive j infinite.
            j = j / xi;
            return j;
        }
    }// class RefProp
}// namespace Torlalia
