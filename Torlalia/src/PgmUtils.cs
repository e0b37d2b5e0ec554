/*
 * Converts quantities between the display units held in the public unit-code fields and the fixed
 * internal units the calculations use, builds unit labels and fixed-column text lines, proposes
 * default inputs, and supplies Brent root finders, text parsers and table interpolation. Every
 * instance method reads tunit, punit, lunit, eunit, vunit, hunit, sunit or munit, so those fields
 * must be set before the first call. The default-input methods convert their text through ti_uc,
 * to_uc, li_uc or lis_uc. The instance fmtstr overloads take a label from getutype and pass it to
 * the static fmtstr, which places text with cpystr. Array routines index from 1, and interp needs
 * the second derivatives that cspline fills.
 */
using System;
using System.Text;
using System.IO;
using Microsoft.Win32;

namespace Torlalia
{
    public class PgmUtils
    {
        /// <summary>
        /// Unit-type letters passed to getutype and fmtstr to pick a label row. They share one char
        /// space, so U_TEMP and U_PRESSURE carry the same characters as TPP_TEMP and TPP_PRESS, and
        /// tpcunits tests the literal 'c', which is U_VELOCITY.
        /// </summary>
        public const char U_TEMP = 't';
        public const char U_ABS_TEMP = 'r';
        public const char U_PRESSURE = 'p';
        public const char U_ABSGA_PRESS = 'q';
        public const char U_LG_LENGTH = 'l';
        public const char U_SM_LENGTH = 'm';
        public const char U_INCHES = 'n';
        public const char U_POWER = 'e';
        public const char U_TONS = 'f';
        public const char U_VOLUME = 'v';
        public const char U_DENSITY = 'd';
        public const char U_ENTHALPY = 'h';
        public const char U_ENTROPY = 's';
        public const char U_VELOCITY = 'c';
        public const char U_ABS_VISC = 'u';
        public const char U_FLOWRATE = 'w';
        /// <summary>
        /// ITMAX caps the main loop of both rbrent and rbrent1. EPS scales the relative part of
        /// their tolerance tol1 by the size of the current estimate.
        /// </summary>
        private const int ITMAX = 100;    // maximum number of iterations
        private const double EPS = 3.0e-8;    // Float Point precision
        public const char TDP_TEMP = 'T';
        public const char TDP_PRESS = 'P';
        public const char TDP_PT = 'B';
        public const char TPP_TEMP = 't';
        public const char TPP_PRESS = 'p';
        public const char TPP_PT = 'b';
        public const char TC_ERROR = '?';
        /// <summary>
        /// Status codes returned by eatof, eatoi and strrange. Callers compare against these rather
        /// than testing for zero or negative.
        /// </summary>
        public const int INPOK = 0;
        public const int INPERROR = -1;
        // Formatting flags
        public const int F_LEFT = 0x00;
        /// <summary>
        /// F_LEFT is zero, so left alignment is simply the absence of the other bits. F_MASK tests
        /// whether any alignment bit is set, and when both F_RIGHT and F_CENTER are set the static
        /// fmtstr gives F_RIGHT priority.
        /// </summary>
        public const int F_RIGHT = 0x08;
        public const int F_CENTER = 0x10;
        public const int F_CLRLINE = 0x20;
        public const int F_MASK = (F_RIGHT | F_CENTER);
        public const double AIRDENSITY = 0.225;        // lbm/ft3
        public const double H20DENSITY = 62.367;       // lbm/ft3
        /// <summary>
        /// setdecml uses Math.Exp(k * LN10) to form powers of ten, so it computes 10^k without
        /// calling Math.Pow.
        /// </summary>
        public const double LN10 = 2.302585092994046;
        public const double HTOL = 1.0e-8;
        public const double LTOL = 1.0e-5;
        /// <summary>
        /// NATURAL is above the 0.99e30 threshold that cspline tests, so passing it as yp1 or ypn
        /// sets a zero second derivative at that end of the spline.
        /// </summary>
        public const double NATURAL = 1.0e30;
        /// <summary>
        /// Label table with one row per quantity: temperature, pressure, long length, short length,
        /// velocity, energy, volume, density, enthalpy, entropy, viscosity and flow rate. A column
        /// is a unit code minus 1. The length, velocity and flow rows hold two entries, so lunit
        /// must be 1 or 2 for their lookups. Codes 3 and 4 of the unit-system group fit only the
        /// four-entry volume to entropy rows.
        /// </summary>
        private static String[][] uom = new String[12][] {
            new String[4] {"°F", "°C", "°R" , "K"},
            new String[9] {"psia", "psig", "psi", "kPa", "MPa", "kgf/cm²", "kgf/cm²G", "bar", "atm"},
            new String[2] {"ft", "m"},
            new String[2] {"in", "mm"},
            new String[2] {"ft/s", "m/s"},
            new String[7] {"tons", "Btu/h", "Btu/min", "kJ/h", "kcal/h", "kW", "lbm/min"},
            new String[4] {"ft³/lbm", "L/mol", "m³/kg", "cm³/g"},
            new String[4] {"lbm/ft³", "mol/L", "kg/m³", "g/cm³"},
            new String[4] {"Btu/lbm", "J/mol", "kJ/kg", "kcal/kg"},
            new String[4] {"Btu/lbm°R", "J/mol-K", "kJ/kg-K", "kcal/kg-K"},
            new String[5] {"lbf-s/ft²", "lbm/h-ft", "kgf-s/cm²", "Pa-s", "cP" },
            new String[2] {"lbm/min", "kg/h"}
        };

        /// <summary>
        /// Unit codes chosen by the user, one group of PgmIO values per quantity. There is no
        /// validation. A code outside a method's switch cases leaves its result at 0, and a label
        /// lookup with code 0 indexes uom at -1 and throws.
        /// </summary>
        public int tunit;
        public int punit;
        public int lunit;
        public int eunit;
        public int vunit;
        public int hunit;
        public int sunit;
        public int munit;
        // Single value conversion routines
        public double ti_uc(double t)
        {
            // Converts an entered temperature to the internal scale, the one whose code, U_KELV,
            // passes through unchanged. An unset tunit returns 0, which the rest of the program
            // would read as an internal temperature.
            double ut = 0;
            switch (tunit)
            {
                case (int)PgmIO.U_FAHR:
                    ut = Units.ftok(t);
                    break;
                case (int)PgmIO.U_CELS:
                    ut = Units.ctok(t);
                    break;
                case (int)PgmIO.U_RANK:
                    ut = Units.rtok(t);
                    break;
                case (int)PgmIO.U_KELV:
                    ut = t;
                    break;
            }
            return ut;
        }
        public double to_uc(double t)
        {
            // Inverse of ti_uc. The default-input methods use the pair to round a value in display
            // units and convert it back, so the stored value and the shown text agree.
            double ut = 0;
            switch (tunit)
            {
                case (int)PgmIO.U_FAHR:
                    ut = Units.ktof(t);
                    break;
                case (int)PgmIO.U_CELS:
                    ut = Units.ktoc(t);
                    break;
                case (int)PgmIO.U_RANK:
                    ut = Units.ktor(t);
                    break;
                case (int)PgmIO.U_KELV:
                    ut = t;
                    break;
            }
            return ut;
        }
        public double tdi_uc(double t)
        {
            // Converts a temperature difference rather than a temperature, so no zero offset is
            // applied. Fahrenheit and Rankine share a degree size and take the same call, while
            // Celsius and Kelvin share one and pass through unchanged.
            double ut = 0;
            switch (tunit)
            {
                case (int)PgmIO.U_FAHR:
                case (int)PgmIO.U_RANK:
                    ut = Units.rtok(t);
                    break;
                case (int)PgmIO.U_CELS:
                case (int)PgmIO.U_KELV:
                    ut = t;
                    break;
            }
            return ut;
        }
        public double tdo_uc(double t)
        {
            // Inverse of tdi_uc for differences: internal spans go out to Rankine-sized degrees
            // for the Fahrenheit and Rankine codes and unchanged for Celsius and Kelvin.
            double ut = 0;
            switch (tunit)
            {
                case (int)PgmIO.U_FAHR:
                case (int)PgmIO.U_RANK:
                    ut = Units.ktor(t);
                    break;
                case (int)PgmIO.U_CELS:
                case (int)PgmIO.U_KELV:
                    ut = t;
                    break;
            }
            return ut;
        }
        public double tie_uc(double t)
        {
            // Converts an entered temperature to Fahrenheit instead of the internal scale. U_FAHR
            // passes through and the other three scales each have their own call.
            double ut = 0;
            switch (tunit)
            {
                case (int)PgmIO.U_FAHR:
                    ut = t;
                    break;
                case (int)PgmIO.U_CELS:
                    ut = Units.ctof(t);
                    break;
                case (int)PgmIO.U_RANK:
                    ut = Units.rtof(t);
                    break;
                case (int)PgmIO.U_KELV:
                    ut = Units.ktof(t);
                    break;
            }
            return ut;
        }
        public double toe_uc(double t)
        {
            // Inverse of tie_uc: a Fahrenheit temperature goes out in the tunit scale.
            double ut = 0;
            switch (tunit)
            {
                case (int)PgmIO.U_FAHR:
                    ut = t;
                    break;
                case (int)PgmIO.U_CELS:
                    ut = Units.ftoc(t);
                    break;
                case (int)PgmIO.U_RANK:
                    ut = Units.ftor(t);
                    break;
                case (int)PgmIO.U_KELV:
                    ut = Units.ftok(t);
                    break;
            }
            return ut;
        }
        public double tdie_uc(double t)
        {
            // Converts a temperature difference in display units to Fahrenheit-sized degrees.
            // Fahrenheit and Rankine spans pass through, and Celsius and Kelvin spans share one
            // call because their degrees are the same size.
            double ut = 0;
            switch (tunit)
            {
                case (int)PgmIO.U_FAHR:
                case (int)PgmIO.U_RANK:
                    ut = t;
                    break;
                case (int)PgmIO.U_CELS:
                case (int)PgmIO.U_KELV:
                    ut = Units.ktor(t);
                    break;
            }
            return ut;
        }
        public double pi_uc(double p)
        {
            // Converts an entered pressure to internal units, where U_MPA passes through. Plain
            // psi takes the same gauge call as psig, and kgf/cm²G has its own gauge call, so the
            // entered number is read as above atmosphere for those codes.
            double up = 0;
            switch (punit)
            {
                case (int)PgmIO.U_PSIA:
                    up = Units.psia_mpa(p);
                    break;
                case (int)PgmIO.U_PSIG:
                case (int)PgmIO.U_PSI:
                    up = Units.psig_mpa(p);
                    break;
                case (int)PgmIO.U_KPA:
                    up = Units.kpa_mpa(p);
                    break;
                case (int)PgmIO.U_MPA:
                    up = p;
                    break;
                case (int)PgmIO.U_KGAAC:
                    up = Units.kgcm2_mpa(p);
                    break;
                case (int)PgmIO.U_KGGAC:
                    up = Units.kgcm2g_mpa(p);
                    break;
                case (int)PgmIO.U_BAR:
                    up = Units.bar_mpa(p);
                    break;
                case (int)PgmIO.U_ATM:
                    up = Units.atm_mpa(p);
                    break;
            }
            return up;
        }
        public double po_uc(double p)
        {
            // Inverse of pi_uc. Plain psi, like psig, goes out as gauge, so a value shown under
            // psi is gauge and not absolute.
            double up = 0;
            switch (punit)
            {
                case (int)PgmIO.U_PSIA:
                    up = Units.mpa_psia(p);
                    break;
                case (int)PgmIO.U_PSIG:
                case (int)PgmIO.U_PSI:
                    up = Units.mpa_psig(p);
                    break;
                case (int)PgmIO.U_KPA:
                    up = Units.mpa_kpa(p);
                    break;
                case (int)PgmIO.U_MPA:
                    up = p;
                    break;
                case (int)PgmIO.U_KGAAC:
                    up = Units.mpa_kgcm2(p);
                    break;
                case (int)PgmIO.U_KGGAC:
                    up = Units.mpa_kgcm2g(p);
                    break;
                case (int)PgmIO.U_BAR:
                    up = Units.mpa_bar(p);
                    break;
                case (int)PgmIO.U_ATM:
                    up = Units.mpa_atm(p);
                    break;
            }
            return up;
        }
        public double pdi_uc(double p)
        {
            // Converts a pressure difference. A span has no atmospheric offset, so gauge and
            // absolute forms of the same unit collapse to one call: all three psi codes use the
            // absolute routine, and both kgf/cm² codes share one call.
            double up = 0;
            switch (punit)
            {
                case (int)PgmIO.U_PSIA:
                case (int)PgmIO.U_PSIG:
                case (int)PgmIO.U_PSI:
                    up = Units.psia_mpa(p);
                    break;
                case (int)PgmIO.U_KPA:
                    up = Units.kpa_mpa(p);
                    break;
                case (int)PgmIO.U_MPA:
                    up = p;
                    break;
                case (int)PgmIO.U_KGAAC:
                case (int)PgmIO.U_KGGAC:
                    up = Units.kgcm2_mpa(p);
                    break;
                case (int)PgmIO.U_BAR:
                    up = Units.bar_mpa(p);
                    break;
                case (int)PgmIO.U_ATM:
                    up = Units.atm_mpa(p);
                    break;
            }
            return up;
        }
        public double pdo_uc(double p)
        {
            // Inverse of pdi_uc. It gives a pressure span in display units and merges the gauge
            // and absolute codes in the same way.
            double up = 0;
            switch (punit)
            {
                case (int)PgmIO.U_PSIA:
                case (int)PgmIO.U_PSIG:
                case (int)PgmIO.U_PSI:
                    up = Units.mpa_psia(p);
                    break;
                case (int)PgmIO.U_KPA:
                    up = Units.mpa_kpa(p);
                    break;
                case (int)PgmIO.U_MPA:
                    up = p;
                    break;
                case (int)PgmIO.U_KGAAC:
                case (int)PgmIO.U_KGGAC:
                    up = Units.mpa_kgcm2(p);
                    break;
                case (int)PgmIO.U_BAR:
                    up = Units.mpa_bar(p);
                    break;
                case (int)PgmIO.U_ATM:
                    up = Units.mpa_atm(p);
                    break;
            }
            return up;
        }
        public double pdie_uc(double p)
        {
            // Converts a pressure span in display units to psi. The three psi codes pass through,
            // and both kgf/cm² codes share the absolute call.
            double up = 0;
            switch (punit)
            {
                case (int)PgmIO.U_PSIA:
                case (int)PgmIO.U_PSIG:
                case (int)PgmIO.U_PSI:
                    up = p;
                    break;
                case (int)PgmIO.U_KPA:
                    up = Units.kpa_psia(p);
                    break;
                case (int)PgmIO.U_MPA:
                    up = Units.mpa_psia(p);
                    break;
                case (int)PgmIO.U_KGAAC:
                case (int)PgmIO.U_KGGAC:
                    up = Units.kgcm2_psia(p);
                    break;
                case (int)PgmIO.U_BAR:
                    up = Units.bar_psia(p);
                    break;
                case (int)PgmIO.U_ATM:
                    up = Units.atm_psia(p);
                    break;
            }
            return up;
        }
        public double pdoe_uc(double p)
        {
            // Inverse of pdie_uc: a span in psi goes out in the punit unit, and the psi codes pass
            // through.
            double up = 0;
            switch (punit)
            {
                case (int)PgmIO.U_PSIA:
                case (int)PgmIO.U_PSIG:
                case (int)PgmIO.U_PSI:
                    up = p;
                    break;
                case (int)PgmIO.U_KPA:
                    up = Units.psia_kpa(p);
                    break;
                case (int)PgmIO.U_MPA:
                    up = Units.psia_mpa(p);
                    break;
                case (int)PgmIO.U_KGAAC:
                case (int)PgmIO.U_KGGAC:
                    up = Units.psia_kgcm2(p);
                    break;
                case (int)PgmIO.U_BAR:
                    up = Units.psia_bar(p);
                    break;
                case (int)PgmIO.U_ATM:
                    up = Units.psia_atm(p);
                    break;
            }
            return up;
        }
        public double vo_uc(double v, double molwt)
        {
            // Converts an internal molar volume for output. U_EGML passes through, matching the
            // "L/mol" label, and the mass-based units need the molecular weight molwt to move from
            // a per-mole to a per-mass basis.
            double uv = 0;
            switch (vunit)
            {
                case (int)PgmIO.U_ENGL:
                    uv = Units.lmol_ft3lb(v, molwt);
                    break;
                case (int)PgmIO.U_EGML:
                    uv = v;
                    break;
                case (int)PgmIO.U_SI:
                    uv = Units.lmol_m3kg(v, molwt);
                    break;
                case (int)PgmIO.U_SIGM:
                    uv = Units.lmol_cm3gm(v, molwt);
                    break;
            }
            return uv;
        }
        public double ho_uc(double h, double molwt)
        {
            // Converts internal molar enthalpy for output. U_EGML passes through, matching
            // "J/mol", and the other codes use molwt to reach a per-mass basis.
            double uh = 0;
            switch (hunit)
            {
                case (int)PgmIO.U_ENGL:
                    uh = Units.jmol_blb(h, molwt);
                    break;
                case (int)PgmIO.U_EGML:
                    uh = h;
                    break;
                case (int)PgmIO.U_SI:
                    uh = Units.jmol_jgm(h, molwt);
                    break;
                case (int)PgmIO.U_SIGM:
                    uh = Units.jmol_calgm(h, molwt);
                    break;
            }
            return uh;
        }
        public double so_uc(double s, double molwt)
        {
            // Converts internal molar entropy for output in the same way as ho_uc, but selected by
            // sunit.
            double us = 0;
            switch (sunit)
            {
                case (int)PgmIO.U_ENGL:
                    us = Units.jmolk_blbr(s, molwt);
                    break;
                case (int)PgmIO.U_EGML:
                    us = s;
                    break;
                case (int)PgmIO.U_SI:
                    us = Units.jmolk_jgmk(s, molwt);
                    break;
                case (int)PgmIO.U_SIGM:
                    us = Units.jmolk_calgmk(s, molwt);
                    break;
            }
            return us;
        }
        public double li_uc(double l)
        {
            // Converts an entered long length to the internal unit, which is feet because U_ENGL
            // passes through. Only lunit 1 and 2 are handled, and any other code returns 0.
            double ul = 0;
            switch (lunit)
            {
                case (int)PgmIO.U_ENGL:
                    ul = l;
                    break;
                case (int)PgmIO.U_EGML:
                    ul = Units.meter_feet(l);
                    break;
            }
            return ul;
        }
        public double lo_uc(double l)
        {
            // Inverse of li_uc: internal feet go out unchanged or in metres.
            double ul = 0;
            switch (lunit)
            {
                case (int)PgmIO.U_ENGL:
                    ul = l;
                    break;
                case (int)PgmIO.U_EGML:
                    ul = Units.feet_meter(l);
                    break;
            }
            return ul;
        }
        public double lis_uc(double l)
        {
            // Converts an entered short length to the internal unit, inches, which U_ENGL passes
            // through. A metric entry is read as millimetres, matching the "mm" label.
            double ul = 0;
            switch (lunit)
            {
                case (int)PgmIO.U_ENGL:
                    ul = l;
                    break;
                case (int)PgmIO.U_EGML:
                    ul = Units.mm_in(l);
                    break;
            }
            return ul;
        }
        public double los_uc(double l)
        {
            // Inverse of lis_uc: internal inches go out unchanged or in millimetres.
            double ul = 0;
            switch (lunit)
            {
                case (int)PgmIO.U_ENGL:
                    ul = l;
                    break;
                case (int)PgmIO.U_EGML:
                    ul = Units.in_mm(l);
                    break;
            }
            return ul;
        }
        public double co_uc(double c)
        {
            // Velocity runs the other way from lengths. The metric code passes through, so
            // internal velocity is in metres per second, and the English code converts to feet per
            // second for output.
            double uc = 0;
            switch (lunit)
            {
                case (int)PgmIO.U_ENGL:
                    uc = Units.meter_feet(c);
                    break;
                case (int)PgmIO.U_EGML:
                    uc = c;
                    break;
            }
            return uc;
        }
        public double ei_uc(double e)
        {
            // Converts an entered capacity to the internal unit, which U_KW passes through. U_HPSU
            // also passes through with no scaling, so its number reaches the calculation as
            // entered.
            double ue = 0;
            switch (eunit)
            {
                case (int)PgmIO.U_TONS:
                    ue = Units.ton_kw(e);
                    break;
                case (int)PgmIO.U_BTUH:
                    ue = Units.btuh_kw(e);
                    break;
                case (int)PgmIO.U_BTUM:
                    ue = Units.btum_kw(e);
                    break;
                case (int)PgmIO.U_KJH:
                    ue = Units.kjh_kw(e);
                    break;
                case (int)PgmIO.U_KCAL:
                    ue = Units.kcalh_kw(e);
                    break;
                case (int)PgmIO.U_KW:
                case (int)PgmIO.U_HPSU:
                    ue = e;
                    break;
            }
            return ue;
        }
        public double eo_uc(double e)
        {
            // Inverse of ei_uc. U_KW and U_HPSU both return the internal value unchanged.
            double ue = 0;
            switch (eunit)
            {
                case (int)PgmIO.U_TONS:
                    ue = Units.kw_ton(e);
                    break;
                case (int)PgmIO.U_BTUH:
                    ue = Units.kw_btuh(e);
                    break;
                case (int)PgmIO.U_BTUM:
                    ue = Units.kw_btum(e);
                    break;
                case (int)PgmIO.U_KJH:
                    ue = Units.kw_kjh(e);
                    break;
                case (int)PgmIO.U_KCAL:
                    ue = Units.kw_kcalh(e);
                    break;
                case (int)PgmIO.U_KW:
                case (int)PgmIO.U_HPSU:
                    ue = e;
                    break;
            }
            return ue;
        }
        public double mo_uc(double m)
        {
            // Converts an internal viscosity for output. U_CENT passes through, so the internal
            // unit is centipoise.
            double um = 0;
            switch (munit)
            {
                case (int)PgmIO.U_LBFT2:
                    um = Units.cp_lbsft2(m);
                    break;
                case (int)PgmIO.U_LBHR:
                    um = Units.cp_lbhrft(m);
                    break;
                case (int)PgmIO.U_KGSCM:
                    um = Units.cp_kgscm2(m);
                    break;
                case (int)PgmIO.U_PASC:
                    um = Units.cp_pas(m);
                    break;
                case (int)PgmIO.U_CENT:
                    um = m;
                    break;
            }
            return um;
        }
        public double fo_uc(double f)
        {
            // Converts an internal flow rate for output, keyed on eunit rather than a flow field.
            // Example: eunit U_KW gives kg/h through lbmmin_kgh, while U_TONS returns the lbm/min
            // value unchanged.
            double uf = 0;
            switch (eunit)
            {
                case (int)PgmIO.U_KJH:
                case (int)PgmIO.U_KCAL:
                case (int)PgmIO.U_KW:
                    uf = Units.lbmmin_kgh(f);
                    break;
                case (int)PgmIO.U_TONS:
                case (int)PgmIO.U_BTUH:
                case (int)PgmIO.U_BTUM:
                case (int)PgmIO.U_HPSU:
                    uf = f;
                    break;
            }
            return uf;
        }
        /// <summary>
        /// Returns the label for a unit-type letter under the current unit codes, or an empty
        /// string for a letter it does not know. fmtstr treats the empty string as a sign to leave
        /// out the parentheses. Lookups subtract 1 from the code, so an unset code throws instead
        /// of returning empty.
        /// </summary>
        public String getutype(char utype)
        {
            switch (utype)
            {
                // Only Fahrenheit moves to the next slot. Celsius, Rankine and Kelvin keep their
                // own labels, so an absolute temperature with tunit U_CELS still shows "°C".
                case U_ABS_TEMP:
                case U_TEMP:
                    // For an absolute temperature, a unit code below U_CELS shows the label one
                    // slot further on. With the table order this turns °F into °R.
                    if ((utype == U_ABS_TEMP) && (tunit < (int)PgmIO.U_CELS))
                        return uom[0][tunit + 1];
                    else
                        return uom[0][tunit - 1];
                case PgmUtils.U_PRESSURE:
                    // Pressures shown under this code read psia or psig as plain "psi", and
                    // kgf/cm²G as the preceding "kgf/cm²" slot. U_ABSGA_PRESS keeps the exact
                    // gauge or absolute label.
                    if ((punit == (int)PgmIO.U_PSIA) || (punit == (int)PgmIO.U_PSIG))
                        return uom[1][(int)PgmIO.U_PSI - 1];
                    else if (punit == (int)PgmIO.U_KGGAC)
                        return uom[1][(int)PgmIO.U_KGGAC - 2];
                    else
                        return uom[1][punit - 1];
                case U_ABSGA_PRESS:
                    return uom[1][punit - 1];
                // The long-length, short-length and velocity rows are all indexed by lunit, so one
                // setting switches feet, inches and ft/s to their metric labels together.
                case U_LG_LENGTH:
                    return uom[2][lunit - 1];
                case U_SM_LENGTH:
                    return uom[3][lunit - 1];
                // These two letters ignore the unit fields: U_INCHES always gives "in" and U_TONS
                // always gives "tons".
                case U_INCHES:
                    return uom[3][(int)PgmIO.U_ENGL - 1];
                case U_VELOCITY:
                    return uom[4][lunit - 1];
                case U_POWER:
                    return uom[5][eunit - 1];
                case U_TONS:
                    return uom[5][(int)PgmIO.U_TONS - 1];
                case U_VOLUME:
                    return uom[6][vunit - 1];
                case U_DENSITY:
                    return uom[7][vunit - 1];
                case U_ENTHALPY:
                    return uom[8][hunit - 1];
                case U_ENTROPY:
                    return uom[9][sunit - 1];
                case U_ABS_VISC:
                    return uom[10][munit - 1];
                case U_FLOWRATE:
                    // Flow label follows the energy unit: metric energy units show kg/h and the
                    // rest show lbm/min, matching fo_uc.
                    if ((eunit == (int)PgmIO.U_KJH) || (eunit == (int)PgmIO.U_KCAL) || (eunit == (int)PgmIO.U_KW))
                        return uom[11][(int)PgmIO.U_EGML - 1];
                    else
                        return uom[11][(int)PgmIO.U_ENGL - 1]; // lbm/min 
                // Letters not listed give an empty label, so fmtstr adds no unit text.
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Simpler label lookup with no substitutions: pressure shows its exact gauge or absolute
        /// label and temperature shows its own scale. It covers fewer letters than getutype, and
        /// the others return an empty string.
        /// </summary>
        public String tpcunits(char opt)
        {
            switch (opt)
            {
                case U_TEMP:
                    return uom[0][tunit - 1];
                case U_PRESSURE:
                    return uom[1][punit - 1];
                case 'c':
                    return uom[4][lunit - 1];
                case U_VOLUME:
                    return uom[6][vunit - 1];
                case U_DENSITY:
                    return uom[7][vunit - 1];
                case U_ENTHALPY:
                    return uom[8][hunit - 1];
                case U_ENTROPY:
                    return uom[9][sunit - 1];
                case U_ABS_VISC:
                    return uom[10][munit - 1];
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Builds "text (unit): value". Example: tunit U_FAHR, utype U_TEMP and ustr "65" turn
        /// "Temp" into "Temp (°F): 65". An empty label drops the parentheses, and a null or empty
        /// ustr drops the colon part.
        /// </summary>
        public String fmtstr(String instr, char utype, String ustr)
        {
            String us;
            if (!String.IsNullOrEmpty((us = getutype(utype))))
                instr += " (" + us + ")";
            if (!String.IsNullOrEmpty(ustr))
                instr += ": " + ustr;
            return instr;
        }
        public String fmtstr(String instr, char utype)
        {
            return fmtstr(instr, utype, null);
        }
        /// <summary>
        /// When a value is present, cols grows by the value length plus 2 for ": ", and right
        /// alignment is forced. The label then ends where it would have ended alone. Example: cols
        /// 30 with ustr "65" gives cols 34, the full text ends at index 33, and the label ends at
        /// index 29.
        /// </summary>
        public String fmtstr(String outstr, String instr, int cols, char utype, String ustr, int fcode)
        {
            instr = fmtstr(instr, utype, ustr);
            if (!String.IsNullOrEmpty(ustr))
            {
                cols += ustr.Length + 2;
                fcode |= (int)F_RIGHT;
            }
            return fmtstr(outstr, instr, cols, fcode);
        }
        public String fmtstr(String outstr, String instr, int cols, char utype, String ustr)
        {
            // With fcode 0 the text is placed from column cols, unless ustr is non-empty, which
            // switches it to right alignment in the overload above.
            return fmtstr(outstr, instr, cols, utype, ustr, 0);
        }
        public String fmtstr(String outstr, String instr, int cols, char utype)
        {
            return fmtstr(outstr, instr, cols, utype, null, 0);
        }
        // Establish defaults to the programs input
        public void vtempdef(out double ts, out String s, double te)
        {
            // Sets the default text s in the tunit scale and its internal value ts. An unknown
            // tunit gives an empty s and ts of 0, and then te is not checked.
            switch (tunit)
            {
                case (int)PgmIO.U_FAHR:
                    s = "65";
                    break;
                case (int)PgmIO.U_CELS:
                    s = "18";
                    break;
                case (int)PgmIO.U_RANK:
                    s = "525";
                    break;
                case (int)PgmIO.U_KELV:
                    s = "291";
                    break;
                default:
                    s = string.Empty;
                    break;
            }
            if (!String.IsNullOrEmpty(s))
            {
                ts = ti_uc(Convert.ToDouble(s));
                // If the evaporator temperature te is above the default, use te + 13.888889 K (25
                // °F) instead. The value is rounded to a whole number and converted back, so ts
                // always matches the text shown.
                if (te > ts)
                {
                    // Example with tunit U_KELV: the default is 291 and te = 295, so
                    // to_uc(308.888889) formats as "309" and ts becomes 309.
                    s = String.Format("{0 :f0}", to_uc(te + 13.888889));
                    ts = ti_uc(Convert.ToDouble(s));
                }
            }
            else
                ts = 0;
        }
        public void ctempdef(ref double tc, ref String s, double te, double tl)
        {
            // Same pattern as vtempdef, but the default has two lower limits: te + 22.222222 and
            // tl + 2.777778. If the default already lies above both, it stays.
            switch (tunit)
            {
                case (int)PgmIO.U_FAHR:
                    s = "105";
                    break;
                case (int)PgmIO.U_CELS:
                    s = "40";
                    break;
                case (int)PgmIO.U_RANK:
                    s = "565";
                    break;
                case (int)PgmIO.U_KELV:
                    s = "314";
                    break;
                default:
                    s = string.Empty;
                    break;
            }
            if (!String.IsNullOrEmpty(s))
            {
                tc = ti_uc(Convert.ToDouble(s));
                if (te > tc)
                {
                    s = String.Format("{0 :f0}", to_uc(te + 22.222222));
                    tc = ti_uc(Convert.ToDouble(s));
                }
                // This test runs after the te test and compares tl with the possibly raised tc.
                // Example with tunit U_KELV: the default is 314, te = 300 changes nothing, and tl
                // = 315 gives to_uc(317.777778), so s is "318" and tc is 318.
                if (tl > tc)
                {
                    s = String.Format("{0 :f0}", to_uc(tl + 2.777778));
                    tc = ti_uc(Convert.ToDouble(s));
                }
            }
            else
                tc = 0;
        }
        public void ltempdef(ref double tl, ref String s, double tc)
        {
            // A nonzero tc means the default is set 2.777778 below it, rounded in display units. A
            // tc of 0 means no such value is known, and the table default is used. Example with
            // tunit U_KELV: tc = 318 gives "315".
            if (tc != 0)
                s = String.Format("{0 :f0}", to_uc(tc - 2.777778));
            else
            {
                switch (tunit)
                {
                    case (int)PgmIO.U_FAHR:
                        s = "100";
                        break;
                    case (int)PgmIO.U_CELS:
                        s = "38";
                        break;
                    case (int)PgmIO.U_RANK:
                        s = "560";
                        break;
                    case (int)PgmIO.U_KELV:
                        s = "311";
                        break;
                    default:
                        s = string.Empty;
                        break;
                }
            }
            if (!String.IsNullOrEmpty(s))
                tl = ti_uc(Convert.ToDouble(s));
            else
                tl = 0;
        }
        /// <summary>
        /// Passes tc as 0, so the table default is always used.
        /// </summary>
        public void ltempdef(ref double tl, ref String s)
        {
            ltempdef(ref tl, ref s, 0);
        }
        public void dbvvsetdef(ref double te, ref String s)
        {
            // Table default only, with no dependence on other inputs. An unknown tunit leaves s
            // empty and te at 0.
            switch (tunit)
            {
                case (int)PgmIO.U_FAHR:
                    s = "26";
                    break;
                case (int)PgmIO.U_CELS:
                    s = "-3";
                    break;
                case (int)PgmIO.U_RANK:
                    s = "486";
                    break;
                case (int)PgmIO.U_KELV:
                    s = "270";
                    break;
                default:
                    s = string.Empty;
                    break;
            }
            if (!String.IsNullOrEmpty(s))
                te = ti_uc(Convert.ToDouble(s));
            else
                te = 0;
        }
        public void hpctempdef(out double hstemp, out String s, double tc)
        {
            // The default is lowered to 8.333333 below tc when it lies above tc. mintempdef then
            // works from this value, so the defaults step down from tc to hstemp to minamb.
            switch (tunit)
            {
                case (int)PgmIO.U_FAHR:
                    s = "90";
                    break;
                case (int)PgmIO.U_CELS:
                    s = "32";
                    break;
                case (int)PgmIO.U_RANK:
                    s = "550";
                    break;
                case (int)PgmIO.U_KELV:
                    s = "305";
                    break;
                default:
                    s = string.Empty;
                    break;
            }
            if (!String.IsNullOrEmpty(s))
            {
                hstemp = ti_uc(Convert.ToDouble(s));
                if (hstemp > tc)
                {
                    s = String.Format("{0 :f0}", to_uc(tc - 8.333333));
                    hstemp = ti_uc(Convert.ToDouble(s));
                }
            }
            else
                hstemp = 0;
        }
        public void mintempdef(out double minamb, out String s, double hstemp)
        {
            // The default is lowered to 8.333333 below hstemp when hstemp is below it, so the
            // minimum stays under hstemp after rounding.
            switch (tunit)
            {
                case (int)PgmIO.U_FAHR:
                    s = "20";
                    break;
                case (int)PgmIO.U_CELS:
                    s = "-7";
                    break;
                case (int)PgmIO.U_RANK:
                    s = "480";
                    break;
                case (int)PgmIO.U_KELV:
                    s = "266";
                    break;
                default:
                    s = string.Empty;
                    break;
            }
            if (!String.IsNullOrEmpty(s))
            {
                minamb = ti_uc(Convert.ToDouble(s));
                if (hstemp < minamb)
                {
                    s = String.Format("{0 :f0}", to_uc(hstemp - 8.333333));
                    minamb = ti_uc(Convert.ToDouble(s));
                }
            }
            else
                minamb = 0;
        }
        public void disttldef(out double tlen, out String s)
        {
            // The default is a short length converted with lis_uc, so "30" reads as inches and
            // "760" as millimetres. An lunit other than 1 or 2 gives an empty s and 0.
            switch (lunit)
            {
                case (int)PgmIO.U_ENGL:
                    s = "30";
                    break;
                case (int)PgmIO.U_EGML:
                    s = "760";
                    break;
                default:
                    s = string.Empty;
                    break;
            }
            if (!String.IsNullOrEmpty(s))
                tlen = lis_uc(Convert.ToDouble(s));
            else
                tlen = 0;
        }
        public void rleldef(out double rlel, out String s)
        {
            // The default is a long length converted with li_uc, so "100" reads as feet and "30"
            // as metres.
            switch (lunit)
            {
                case (int)PgmIO.U_ENGL:
                    s = "100";
                    break;
                case (int)PgmIO.U_EGML:
                    s = "30";
                    break;
                default:
                    s = string.Empty;
                    break;
            }
            if (!String.IsNullOrEmpty(s))
                rlel = li_uc(Convert.ToDouble(s));
            else
                rlel = 0;
        }
        public void btempdef(out double btemp, out String s, double tc)
        {
            // The default is raised to 11.111111 above tc when tc exceeds it, so btemp stays above
            // tc after rounding.
            switch (tunit)
            {
                case (int)PgmIO.U_FAHR:
                    s = "240";
                    break;
                case (int)PgmIO.U_CELS:
                    s = "115";
                    break;
                case (int)PgmIO.U_RANK:
                    s = "700";
                    break;
                case (int)PgmIO.U_KELV:
                    s = "388";
                    break;
                default:
                    s = string.Empty;
                    break;
            }
            if (!String.IsNullOrEmpty(s))
            {
                btemp = ti_uc(Convert.ToDouble(s));
                if (tc > btemp)
                {
                    s = String.Format("{0 :f0}", to_uc(tc + 11.111111));
                    btemp = ti_uc(Convert.ToDouble(s));
                }
            }
            else
                btemp = 0;
        }
        public void postempdef(ref double opsuper, ref String s)
        {
            // The default is a temperature difference and is converted with tdi_uc, so no zero
            // offset is applied: 9 for the Fahrenheit and Rankine codes and 5 for the Celsius and
            // Kelvin codes.
            switch (tunit)
            {
                case (int)PgmIO.U_FAHR:
                case (int)PgmIO.U_RANK:
                    s = "9";
                    break;
                case (int)PgmIO.U_CELS:
                case (int)PgmIO.U_KELV:
                    s = "5";
                    break;
                default:
                    s = string.Empty;
                    break;
            }
            if (!String.IsNullOrEmpty(s))
                opsuper = tdi_uc(Convert.ToDouble(s));
            else
                opsuper = 0;
        }
        // Root finders
        public static double rbrent(funcrb func, double a, double tol)
        {
            // Brent root finder that starts from one guess rather than a bracket. The second point
            // is placed at a + func(a), so the step is the residual itself and this suits
            // functions whose value is roughly the correction needed. Returns the root to within
            // about tol.
            int   i;
            double   c, d = 0, e = 0, f = 0, fa, fb, fc, tol1, xm, p, q, r, s, min1, min2;

            fa = func(a);
            // Second trial point. Example: a = 300 with func(a) = -2 gives c = 298.
            c = fa + a;
            // Example: tol = 1.0e-6 and c = 300 give tol1 = 2 × 3.0e-8 × 300 + 5.0e-7 = 1.85e-5.
            tol1 = 2.0 * EPS * Math.Abs(c) + 0.5 * tol;
            xm = 0.5 * (a - c);
            // Stop at once if the guess is already a root or the two points are within tolerance,
            // before any bracketing is tried.
            if ((Math.Abs(xm) <= tol1) || (fa == 0.0))
                return c;
            // Only reached when fa is nonzero, so the widening loop starts with two nonzero
            // residuals.
            fb = func(c);
            // Widen the interval by 1.2 times its width until func changes sign, each time moving
            // the end with the larger residual. This loop has no iteration cap, so it runs until a
            // sign change appears.
            while (fb * fa > 0.0)
            {
                // Example: a = 300 and c = 298. If |fa| < |fb|, a moves out to 300 + 1.2 × 2 =
                // 302.4. Otherwise c moves out to 298 − 2.4 = 295.6. Each pass costs one func
                // call.
                if (Math.Abs(fa) < Math.Abs(fb))
                {
                    a += 1.2 * (a - c);
                    fa = func(a);
                }
                else
                {
                    c -= 1.2 * (a - c);
                    fb = func(c);
                }
            }
            // Start of the standard Brent iteration, with c as the current best estimate and d as
            // the opposite bracket end. Gives up after ITMAX steps.
            fc = fb;
            for (i = 1; i <= ITMAX; i++)
            {
                // If the last two estimates no longer straddle the root, take the older point back
                // as the bracket end and reset the step history to the full interval.
                if ((fb * fc) > 0.0)
                {
                    d = a;
                    fc = fa;
                    f = e = c - a;
                }
                // Keep the point with the smallest residual in c so the tolerance test and the
                // interpolation work from the best estimate.
                if (Math.Abs(fc) < Math.Abs(fb))
                {
                    a = c;
                    c = d;
                    d = a;
                    fa = fb;
                    fb = fc;
                    fc = fa;
                }
                // Tolerance mixes a relative part, 2*EPS*|c|, with half the caller's absolute tol,
                // so large roots are not held to an unreachable absolute precision.
                tol1 = 2.0 * EPS * Math.Abs(c) + 0.5 * tol;
                // Half the distance from the best estimate c to the opposite end d. Its sign gives
                // the direction of the minimum step further down.
                xm = 0.5 * (d - c);
                if ((Math.Abs(xm) <= tol1) || (fb == 0.0))
                    return c;
                // Interpolate only when the previous step was large enough and the residual is
                // shrinking. Otherwise bisect.
                if ((Math.Abs(f) >= tol1) && (Math.Abs(fa) > Math.Abs(fb)))
                {
                    r = fb / fa;
                    // With only two distinct points use the secant step. With three, use inverse
                    // quadratic interpolation.
                    if (a == d)
                    {
                        p = 2.0 * xm * r;
                        q = 1.0 - r;
                    }
                    else
                    {
                        q = fa / fc;
                        s = fb / fc;
                        p = r * (2.0 * xm * q * (q - s) - (c - a) * (s - 1.0));
                        q = (q - 1.0) * (s - 1.0) * (r - 1.0);
                    }
                    // The sign is moved into q so that p is non-negative and the step e = p / q
                    // carries the direction.
                    if (p > 0.0)
                        q = -q;
                    p = Math.Abs(p);
                    min1 = 3.0 * xm * q - Math.Abs(tol1 * q);
                    min2 = Math.Abs(f * q);
                    // Accept the interpolated step only if it stays inside the bracket and is
                    // under half the step before last. Otherwise fall back to bisection, which
                    // guarantees progress.
                    if ((2.0 * p) < ((min1 < min2) ? min1 : min2))
                    {
                        // f keeps the step before last, so the next acceptance test compares the
                        // new interpolated step with it.
                        f = e;
                        e = p / q;
                    }
                    else
                    {
                        e = xm;
                        f = e;
                    }
                }
                else
                {
                    e = xm;
                    f = e;
                }
                // The current best point becomes the previous point a before c moves. The bracket
                // test at the top of the next pass then decides whether d must be reset.
                a = c;
                fa = fb;
                // Always move by at least tol1 toward the bracket midpoint, so a tiny step cannot
                // stall the iteration.
                if (Math.Abs(e) > tol1)
                    c += e;
                else
                    c += (xm > 0) ? Math.Abs(tol1) : -Math.Abs(tol1);
                fb = func(c);
            }
            // Reached after ITMAX evaluations inside the loop without meeting tol1. The caller
            // receives a plain Exception rather than a best guess.
            throw new Exception("Maximum number of iterations exceeded in RBRENT");
        }
        /// <summary>
        /// Brent root finder for a caller-supplied bracket [a, b]. Apart from the bracket check it
        /// follows the same steps as rbrent's main loop. It calls func at most ITMAX + 2 times and
        /// throws if the tolerance is not met.
        /// </summary>
        public static double rbrent1(funcrb func, double a, double b, double tol)
        {
            int   i;
            double   d = 0, e = 0, f = 0, p, q, r, s, xm, tol1, min1, min2;

            double fa = func(a);
            double fb = func(b);
            // A product of exactly zero passes, so an end that is already a root is accepted and
            // returned on the first pass because fb or xm test true.
            if ((fb * fa) > 0.0)
                throw new Exception("Root must be bracketed in RBRENT1");
            double fc = fb;
            for (i = 1; i <= ITMAX; i++)
            {
                // Same bookkeeping as rbrent, with b holding the best estimate.
                if ((fb * fc) > 0.0)
                {
                    d = a;
                    fc = fa;
                    f = e = b - a;                    
                }
                if (Math.Abs(fc) < Math.Abs(fb))
                {
                    a = b;
                    b = d;
                    d = a;
                    fa = fb;
                    fb = fc;
                    fc = fa;
                }
                // The relative part scales with |b| and half of tol is absolute.
                tol1 = 2.0 * EPS * Math.Abs(b) + 0.5 * tol;
                xm = 0.5 * (d - b);
                if ((Math.Abs(xm) <= tol1) || (fb == 0.0))
                    return b;
                if ((Math.Abs(f) >= tol1) && (Math.Abs(fa) > Math.Abs(fb)))
                {
                    r = fb / fa;
                    if (a == d)
                    {
                        p = 2.0 * xm * r;
                        q = 1.0 - r;
                    }
                    else
                    {
                        q = fa / fc;
                        s = fb / fc;
                        p = r * (2.0 * xm * q * (q - s) - (b - a) * (s - 1.0));
                        q = (q - 1.0) * (s - 1.0) * (r - 1.0);
                    }
                    if (p > 0.0)
                        q = -q;
                    p = Math.Abs(p);
                    min1 = 3.0 * xm * q - Math.Abs(tol1 * q);
                    min2 = Math.Abs(f * q);
                    // The interpolated step must stay inside the bracket and shrink fast enough,
                    // else bisect.
                    if ((2.0 * p) < ((min1 < min2) ? min1 : min2))
                    {
                        f = e;
                        e = p / q;
                    }
                    else
                    {
                        e = xm;
                        f = e;
                    }
                }
                else
                {
                    e = xm;
                    f = e;
                }
                // The previous best point becomes a, keeping the two most recent estimates for the
                // secant or inverse quadratic step.
                a = b;
                fa = fb;
                // Minimum step of tol1 toward the midpoint keeps each iteration moving.
                if (Math.Abs(e) > tol1)
                    b += e;
                else
                    b += (xm > 0) ? Math.Abs(tol1) : -Math.Abs(tol1);
                fb = func(b);
            }
            throw new Exception("Maximum number of iterations exceeded in RBRENT1");
        }
        // Formatting routines
        public static int eatof(String s, out double dnum)
        {
            try
            {
                dnum = Convert.ToDouble(s);
                return INPOK;
            }
            catch
            {
                dnum = 0.0;
                return INPERROR;
            }
        }
        public static int eatoi(String s, out int inum)
        {
            // Decimal text such as "2.5" and values outside the Int32 range both throw inside
            // Convert.ToInt32 and come back as INPERROR with inum at 0.
            try
            {
                inum = Convert.ToInt32(s);
                return INPOK;
            }
            catch
            {
                inum = 0;
                return INPERROR;
            }
        }
        /// <summary>
        /// Parses only the leading numeric part of s and ignores the rest. Example: "12.5psi" gives
        /// 12.5 and "1e5" gives 1. A leading blank, an empty string or an unparsable prefix such as
        /// "1.2.3" gives 0. A null s throws.
        /// </summary>
        public static double atof(String s)
        {
            int i = 0;
            for (; i < s.Length; i++)
            {
                // A sign is accepted only as the first character. Char.IsNumber also accepts
                // Unicode numeric characters, and those then fail TryParse and give 0.
                if (!Char.IsNumber(s[i]) && s[i] != '.' && !(i == 0 && (s[i] == '-' || s[i] == '+')))
                    break;
            }
            if (i > 0)
            {
                double dnum;
                // A failed TryParse leaves dnum at 0, which is returned.
                Double.TryParse(s.Substring(0, i), out dnum);
                return dnum;
            }
            return 0.0;                
        }
        /// <summary>
        /// Formats dnum in at most a few characters and returns its decimal exponent, truncated
        /// toward zero, so callers can tell which of the three formats was used.
        /// </summary>
        public static int eftoa(double dnum, ref String s)
        {
            StringBuilder sb = new StringBuilder("{0,&:f&}");
            // (int) truncates toward zero, so every magnitude from 0.1 up to 10 gives power 0.
            // Zero is forced to -4 so that it prints as "0".
            int power = (dnum != 0) ? (int)Math.Log10(Math.Abs(dnum)) : -4;
            // Magnitudes with power below -3 print as "0". Magnitudes with power above 1 (100 and
            // up) print as a whole number.
            if (power < -3)
                s = "0";
            else if (power > 1)
                s = String.Format("{0 :d}", (int)dnum);
            else
            {
                // The template "{0,&:f&}" has its '&' placeholders at index 3 (field width) and
                // index 6 (decimal count). Fewer integer digits get more decimals. Example: power
                // 0 gives "{0,3:f1}" and power -3 gives "{0,6:f4}". Digits are written as single
                // characters, so only one-digit values fit.
                sb[6] = (char)(1 + '0' - power);
                sb[3] = (char)(3 + '0' - power);
                // Example: 0.05 has a log10 of about −1.3, so power is −1 and the template becomes
                // "{0,4:f2}", which prints "0.05".
                s = String.Format(sb.ToString(), dnum);
            }
            // For 100 and above the value is cast to int, so any fraction is cut off and not
            // rounded.
            return power;
        }
        /// <summary>
        /// Overwrites sb from its first character and blanks whatever follows the copied text.
        /// </summary>
        public static void cpystr(StringBuilder sb, String s)
        {
            cpystr(sb, s, 0);
        }
        /// <summary>
        /// Writes s into sb starting at index. If index is at or past the current length, the
        /// characters are appended at the end instead.
        /// </summary>
        public static void cpystr(StringBuilder sb, String s, int index)
        {
            int i, j;
            // Text that runs past the end of the line lengthens it.
            for (i = 0, j = index;  i < s.Length;  i++, j++)
                if (j < sb.Length) sb[j] = s[i]; else sb.Append(s[i]);
            // Everything after the copied text is blanked, so a later write at a lower column
            // erases text already placed to its right.
            for ( ; j < sb.Length; j++)
                sb[j] = ' ';
        }
        /// <summary>
        /// Returns the number of decimals that shows n with sdigits significant digits. Its sign is
        /// ignored.
        /// </summary>
        private static int setdecml(double n, int sdigits)
        {
            n = Math.Abs(n);
            int decml;
            // Values treated as zero get sdigits - 1 decimals, for example "0.00" for 3 digits.
            if (n < 1.0e-10)
                decml = sdigits - 1;
            else
            {
                // Each pass adds a decimal and lowers the digit count. Example: 3.14159 with 3
                // digits fails the limit 0.9995 at two decimals and gives "3.14". The 5 /
                // 10^(2+decml) term lets 9.9996 stop at one decimal, giving "10.0" instead of
                // "10.00".
                for (decml = 0; n < (Math.Exp((sdigits - 1) * LN10) - 5 / Math.Exp((2 + decml) * LN10)); decml++, sdigits--)
                    ; // Will loop to the condition    
            }
            return decml;
        }
        /// <summary>
        /// Replaces each '&amp;' in a format template with a decimal count. The j-th '&amp;' uses
        /// n[j] and sdigits[j], so both arrays need one entry per '&amp;', in order. Example:
        /// "{0:f&amp;}" with 3.14159 and 3 digits becomes "{0:f2}".
        /// </summary>
        protected static String modfstr(String s, double[] n, int[] sdigits)
        {
            int decml;
            int i = 0;
            int j = 0;
            StringBuilder fstr = new StringBuilder(s);
            for (; i < fstr.Length; i++)
            {
                if (fstr[i] == '&')
                {
                    decml = setdecml(n[j], sdigits[j]);
                    // The cap and the single character written keep the placeholder to one digit.
                    // A count of 10 or more would write only its leading digit.
                    if (decml > sdigits[j] + 1)
                        decml = sdigits[j] + 1;
                    fstr[i] = decml.ToString()[0];
                    j++;
                }
            }
            return fstr.ToString();
        }
        /// <summary>
        /// Builds the one-entry arrays, fills the template, and formats dnum with the result in a
        /// single call.
        /// </summary>
        protected static String modfstr(String s, double dnum, int sdigit)
        {
            double[] nums = new double[1];
            int[] digits = new int[1];
            digits[0] = sdigit;
            nums[0] = dnum;
            return String.Format(modfstr(s, nums, digits), dnum);
        }
        /// <summary>
        /// Parses "start stop interval", split on blanks, commas or tabs. A single value gives a
        /// one-point range with an interval of 1. Two values are an error. The interval's sign must
        /// match stop − start, so equal ends with three values always fail, and "10 50 -5" fails.
        /// Text after a fourth separator is ignored.
        /// </summary>
        public static int strrange(String s, out double start, out double stop, out double interval)
        {
            int rval = INPOK;
            start = stop = interval = 0.0;
            char[] payload = new Char[] { ' ', ',', '\t' };
            String[] svals = new String[4];
            svals = s.Split(payload, 4, StringSplitOptions.RemoveEmptyEntries);
            if (svals.Length == 0 || String.IsNullOrEmpty(svals[0]))
                rval = INPERROR;
            else if (eatof(svals[0], out start) == INPERROR)
                rval = INPERROR;
            else if (svals.Length == 1)
            {
                // A single value has no stop or interval to read, so stop copies start and the
                // interval of 1 makes one step.
                stop = start;
                interval = 1.0;
            }
            else if (eatof(svals[1], out stop) == INPERROR)
                rval = INPERROR;
            else if (svals.Length == 2)
                rval = INPERROR;
            else if (eatof(svals[2], out interval) == INPERROR)
                rval = INPERROR;
            else if (Math.Sign(stop - start) != Math.Sign(interval))
                rval = INPERROR;
            else if (Math.Sign(interval) == 0)
                rval = INPERROR;
            return rval;
        }
        /// <summary>
        /// Parses a plain number or a fraction with an optional whole part before the first '-'.
        /// Example: "3/4" gives 0.75 and "1-1/2" gives 1.5. Each part goes through atof, so
        /// trailing text after a part is ignored.
        /// </summary>
        protected static double inpchk(String chkstr)
        {
            int p;
            if ((p = chkstr.IndexOf('/')) == -1)
                return atof(chkstr);
            else
            {
                double intgr, nmrtr, dmntr;
                String num = chkstr.Substring(0, p);
                int q;
                // The first '-' in the part before '/' separates the whole number from the
                // numerator, so the hyphen is never read as a sign there.
                if ((q = num.IndexOf('-')) == -1)
                {
                    intgr = 0.0;
                    nmrtr = atof(num);
                    dmntr = atof(chkstr.Substring(p + 1));
                }
                else
                {
                    intgr = atof(num.Substring(0, q));
                    nmrtr = atof(num.Substring(1 + q));
                    dmntr = atof(chkstr.Substring(p + 1));
                }
                // A denominator of zero or less yields 0 rather than dividing.
                return (dmntr > 0) ? intgr + nmrtr / dmntr : 0.0;
            }
        }
        /// <summary>
        /// Reads up to two numbers from chkstr with the fraction rules of inpchk. A token that
        /// starts with 'Y' or 'y' and has more after it is a percentage: "Y50" gives 0.5. Missing
        /// tokens give 0.
        /// </summary>
        protected static void inpchk(out double chknum1, out double chknum2, String chkstr)
        {
            char[] find = new Char[] { ' ', ',', '\t' };
            String[] s = new String[3];
            s = chkstr.Split(find, 3, StringSplitOptions.RemoveEmptyEntries);
            if (s.Length == 0)
            {
                chknum1 = chknum2 = 0.0;
                return;
            }
            // A bare "Y" has length 1, so it is passed whole to inpchk and atof returns 0.
            chknum1 = (s[0].Substring(0, 1).ToUpper() == "Y") && (s[0].Length > 1) ? inpchk(s[0].Substring(1)) / 100 : inpchk(s[0]);
            if (s.Length == 1)
            {
                chknum2 = 0.0;
                return;
            }
            chknum2 = (s[1].Substring(0, 1).ToUpper() == "Y") && (s[1].Length > 1) ? inpchk(s[1].Substring(1)) / 100 : inpchk(s[1]);
        }
        /// <summary>
        /// Same split as the numeric overload, but returns the first two tokens as text. Missing
        /// tokens become empty strings, and any third part is ignored.
        /// </summary>
        protected static void inpchk(out String chkstr1, out String chkstr2, String chkstr)
        {
            char[] find = new Char[] { ' ', ',', '\t' };
            String[] s = new String[3];
            s = chkstr.Split(find, 3, StringSplitOptions.RemoveEmptyEntries);
            if (s.Length == 0)
            {
                chkstr1 = chkstr2 = string.Empty;
                return;
            }
            chkstr1 = s[0];
            if (s.Length == 1)
            {
                chkstr2 = string.Empty;
                return;
            }
            chkstr2 = s[1];
        }
        /// <summary>
        /// Returns a line of at least 80 columns holding outstr with instr placed at cols. Left
        /// alignment starts at cols, right alignment ends at cols − 1, and centring puts the middle
        /// near cols. Everything after instr is blanked, so lines are built from left to right.
        /// </summary>
        public static String fmtstr(String outstr, String instr, int cols, int fcode)
        {
            int klength, kpos;
            // The 80-blank base keeps the line at least that wide. A longer outstr or instr
            // lengthens it through cpystr's append path.
            StringBuilder sb = new StringBuilder(new String(' ', 80));
            // F_CLRLINE discards outstr so that the line starts blank.
            if (((fcode & F_CLRLINE) == 0) && !String.IsNullOrEmpty(outstr))
                cpystr(sb, outstr);
            klength = instr.Length;
            if ((fcode & F_MASK) != 0)
            {
                // Example with cols 40 and the 4-character "Flow": right alignment gives kpos 36,
                // so the text fills 36 to 39. Centring gives 40 − 2 = 38, so the text fills 38 to
                // 41.
                kpos = ((fcode & F_RIGHT) != 0) ? cols - klength : cols - klength / 2;
                // Right or centre alignment never starts before column 1, so long text is pushed
                // right rather than cut.
                if (kpos < 1)
                    kpos = 1;
            }
            else
                kpos = cols;
            // cpystr blanks the rest of the line from here, so any part of outstr beyond instr is
            // lost.
            cpystr(sb, instr, kpos);
            return sb.ToString();
        }
        public static String fmtstr(String outstr, String instr, int cols)
        {
            return fmtstr(outstr, instr, cols, 0);
        }
        public static String fmtstr(String outstr, String instr, int cols, String ustr, int fcode)
        {
            // Always right-aligns. cols is the end column for instr alone and is moved right by
            // the unit text and its separating blank.
            fcode |= F_RIGHT;
            if (!String.IsNullOrEmpty(ustr))
            {
                instr += " " + ustr;
                cols += ustr.Length + 1;  // One blank between instr and ustr and cols is for instr
            }
            // Example: instr "12.5", ustr "psia" and cols 30 give "12.5 psia" with cols 35. kpos
            // becomes 26, so the number still ends at column 29 and the unit follows it.
            return fmtstr(outstr, instr, cols, fcode);
        }
        public static String fmtstr(String outstr, String instr, int cols, String ustr)
        {
            return fmtstr(outstr, instr, cols, ustr, 0);
        }
        // Misc
        public static bool GetMSInfo32Path(ref String s)
        {
            // Looks for the MSInfo32 executable path in the local machine registry, first under
            // the MSInfo key and then under the shared tools location key. It returns true only
            // when a file exists at that path. On false, s may still hold the path that was found.
            s = string.Empty;
            object p = null;
            RegistryKey rk = Registry.LocalMachine;
            if (rk != null)
            {
                rk = rk.OpenSubKey(@"Software\Microsoft\Shared Tools\MSInfo");
                if (rk != null)
                    p = rk.GetValue("Path");
                // The first key had no "Path" value, so the second key supplies a folder and the
                // executable name is appended to it.
                if (p == null)
                {
                    rk = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Shared Tools Location");
                    if (rk != null)
                        p = rk.GetValue("MSInfo");
                    if (p != null)
                        s = Path.Combine(p.ToString(), "MSInfo32.exe");
                }
                else
                    s = p.ToString();
                // If no path was found, s is empty and the FileInfo constructor throws. The catch
                // then leaves s empty and the method returns false.
                try
                {
                    FileInfo exe = new FileInfo(s);
                    if (exe.Exists)
                        return true;
                }
                catch
                {
                    s = string.Empty;
                }
            }
            return false;
        }
        // Numerical routines
        public static void polint(double[] xa, double[] ya, int n, double x, ref double y, ref double dy)
        {
            // Neville polynomial interpolation through the points xa[1..n] and ya[1..n]. It
            // returns the value at x in y and the last correction in dy, which serves as an error
            // estimate. Duplicate xa values throw. Example: points (0,0) and (1,2) at x = 0.25
            // give y = 0.5.
            int i, m;
            int ns = 1;
            double den, dif, dift, ho, hp, w;
            double[] c = new double[n + 1];
            double[] d = new double[n + 1];
            dif = Math.Abs(x - xa[1]);
            for (i = 1; i <= n; i++)
            {
                if ((dift = Math.Abs(x - xa[i])) < dif)
                {
                    ns = i;
                    dif = dift;
                }
                c[i] = d[i] = ya[i];
            }
            // Start from the tabulated point nearest x. Later corrections move up or down the
            // table to stay centred on it.
            y = ya[ns--];
            // Each pass m refines the c and d differences for polynomials one degree higher. ns
            // follows the position in the table nearest x.
            for (m = 1; m < n; m++)
            {
                for (i = 1; i <= n - m; i++)
                {
                    ho = xa[i] - x;
                    hp = xa[i + m] - x;
                    w = c[i + 1] - d[i];
                    // Two equal abscissas make den zero. The method throws rather than divide.
                    if ((den = ho - hp) == 0) // Error in polint
                        throw new Exception("Error in POLINT");
                    den = w / den;
                    d[i] = hp * den;
                    c[i] = ho * den;
                }
                // If the current position is in the upper part of the remaining table, the method
                // moves up with c. Otherwise it moves down with d and decrements ns. In the
                // two-point example ns is 0, so c[1] = 0.5 is added.
                y += (dy = (2 * ns < (n - m)) ? c[ns + 1] : d[ns--]);
            }
        }
        /// <summary>
        /// Linear interpolation over points 1..n, which must increase in vx. It uses the first
        /// segment whose right end is above x. Past either end, the first or last segment is
        /// extended. Example: vx = 0, 10, 20 and vy = 0, 5, 20 at x = 15 give 12.5.
        /// </summary>
        public static double linterp(double[] vx, double[] vy, int n, double x)
        {
            int i = 2;
            for (; i < n; i++)
            {
                if (vx[i] > x)
                    break;
            }
            // The slope of the chosen segment. The next line evaluates the line through the
            // segment's right end.
            double a = (vy[i] - vy[i - 1]) / (vx[i] - vx[i - 1]);
            return a * (x - vx[i]) + vy[i];
        }
        /// <summary>
        /// Fills vs[1..n] with the second derivatives of a cubic spline through the points, for use
        /// by interp. yp1 and ypn set the first derivative at each end. A value above 0.99e30 makes
        /// that end natural instead. vs needs room for index n, and n must be at least 2.
        /// </summary>
        public static void cspline(double[] vx, double[] vy, int n, double[] vs, double yp1, double ypn)
        {
            int i, k;
            double p, qn, sig, un;
            double[] u = new double[n];
            // A natural start has zero second derivative and no carried term. A given slope starts
            // the sweep with −0.5 and a term from the first interval.
            if (yp1 > 0.99e30)
                vs[1] = u[1] = 0.0;
            else
            {
                vs[1] = -0.5;
                u[1] = (3.0 / (vx[2] - vx[1])) * ((vy[2] - vy[1]) / (vx[2] - vx[1]) - yp1);
            }
            // Forward sweep of the tridiagonal solve. vx must be strictly increasing, or a zero
            // interval divides by zero.
            for (i = 2; i <= n - 1; i++)
            {
                sig = (vx[i] - vx[i - 1]) / (vx[i + 1] - vx[i - 1]);
                p = sig * vs[i - 1] + 2.0;
                vs[i] = (sig - 1.0) / p;
                u[i] = (vy[i + 1] - vy[i]) / (vx[i + 1] - vx[i]) - (vy[i] - vy[i - 1]) / (vx[i] - vx[i - 1]);
                u[i] = (6.0 * u[i] / (vx[i + 1] - vx[i - 1]) - sig * u[i - 1]) / p;
            }
            if (ypn > 0.99e30)
                qn = un = 0.0;
            else
            {
                qn = 0.5;
                un = (3.0 / (vx[n] - vx[n - 1])) * (ypn - (vy[n] - vy[n - 1]) / (vx[n] - vx[n - 1]));
            }
            // Applies the upper boundary condition to vs[n], which then seeds the back
            // substitution.
            vs[n] = (un - qn * u[n - 1]) / (qn * vs[n - 1] + 1.0);
            // Back substitution fills vs from the top down.
            for (k = n - 1; k >= 1; k--)
                vs[k] = vs[k] * vs[k + 1] + u[k];
        }
        /// <summary>
        /// Evaluates the cubic spline at x using vs from cspline with the same vx, vy and n. For x
        /// outside the table, the end segment's cubic is extended.
        /// </summary>
        public static double interp(double[] vs, double[] vx, double[] vy, int n, double x)
        {
            int klo = 1;
            int khi = n;
            int k;
            // Bisection for the pair klo, khi with vx[klo] ≤ x < vx[khi]. It takes about log2(n)
            // steps and needs vx to increase.
            while ((khi - klo) > 1)
            {
                k = (khi + klo) >> 1;
                if (vx[k] > x)
                    khi = k;
                else
                    klo = k;
            }
            double h = vx[khi] - vx[klo];
            if (h == 0)
                throw new Exception("Error in INTERP");
            // a and b are linear weights that sum to 1. At x = vx[klo], a is 1 and b is 0, the
            // cubic terms vanish, and y equals vy[klo].
            double a = (vx[khi] - x) / h;
            double b = (x - vx[klo]) / h;
            double y = a * vy[klo] + b * vy[khi] + ((a * a * a - a) * vs[klo] + (b * b * b - b) * vs[khi]) * (h * h) / 6.0;
            return y;
        }
        /// <summary>
        /// Uses the same bisection as interp, but returns the chord slope across the bracketing
        /// interval instead of the spline's derivative, so vs is not needed. Equal abscissas give
        /// an infinite or NaN result, because double division does not throw.
        /// </summary>
        public static double dinterp(double[] vx, double[] vy, int n, double x)
        {
            int klo = 1;
            int khi = n;
            int k;
            while ((khi - klo) > 1)
            {
                k = (khi + klo) >> 1;
                if (vx[k] > x)
                    khi = k;
                else
                    klo = k;
            }
            double d = (vy[khi] - vy[klo]) / (vx[khi] - vx[klo]);
            return d;
        }
    }
}
