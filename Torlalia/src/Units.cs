using System;

namespace Torlalia
{
	/// <summary>
	/// Every member is static or const, so an instance made by this constructor carries no data.
	/// </summary>
	public class Units
	{
		public Units()
		{
		}
/// <summary>
/// Exact square of FT_M: 0.3048² = 0.09290304.
/// </summary>
public const double FT2_M2 = .092903040000000;
/// <summary>
/// Exact square of IN_M: 0.0254² = 0.00064516.
/// </summary>
public const double IN2_M2 = .000645160000000;
public const double PAS_CP = 1000.0;
/// <summary>
/// 1 kgf·s/cm² = 9.80665 N·s / 1e-4 m² = 98066.5 Pa·s = 9.80665e7 cP.
/// </summary>
public const double KGFSCM2_CP = .980665E+8;
/// <summary>
/// LBF_N / FT2_M2 × 1000: 4.44822 / 0.0929030 × 1000 = 47880.26 cP.
/// </summary>
public const double LBFSFT2_CP = 47880.258980335836;
/// <summary>
/// 0.45359237 kg / (0.3048 m × 3600 s) × 1000 = 0.41338 cP.
/// </summary>
public const double LBFTHR_CP = .41337887321376493;
public const double BTUit_KJ = 1.05505585262;
public const double BTUit_J = 1055.05585262;
public const double CALit_J = 4.1868;
public const double FTLB_J = 1.3558179483314003;
public const double BTUitLB_KJKG = 2.326;
public const double CALitGM_KJKG = 4.1868;
public const double BTUitLBR_KJKGK = 4.1868;
public const double CALitGMK_KJKGK = 4.1868;
public const double LBF_N = 4.4482216152605;
public const double LBF_KN = 4.4482216152605E-3;
public const double LBF_MN = 4.4482216152605E-6;
public const double G = 9.80665;
/// <summary>
/// G / FT_M: 9.80665 / 0.3048 = 32.174.
/// </summary>
public const double GC = 32.17404855643044;
public const double CM_M = .01;
public const double IN_M = .0254;
public const double IN_MM = 25.4;
public const double FT_M = .3048;
public const double GM_KG = .001;
public const double LB_KG = .45359237;
public const double LB_GM = 453.59237;
/// <summary>
/// BTUit_KJ / 60 s.
/// </summary>
public const double BTUitMIN_KW = .017584264210333333;
/// <summary>
/// BTUit_KJ / 3600 s = 2.9307e-4 kW per Btu/h.
/// </summary>
public const double BTUitH_KW = .0002930710701722222;
public const double BTUitH_W = .2930710701722222;
public const double KCALitH_KW = .001163;
public const double KJH_KW = .2777777777777778E-3;	// 1000/3600
/// <summary>
/// 12000 Btu/h × BTUitH_KW = 3.51685 kW.
/// </summary>
public const double TON_KW = 3.5168528420666667;
public const double ATM_BAR = 1.01325000000000;
public const double ATM_MPA = .101325000000000;
public const double BAR_MPA = .100000000000000;
public const double KGCM2_MPA = .980665000000000E-1;
/// <summary>
/// KGCM2_MPA / ATM_MPA = 0.0980665 / 0.101325.
/// </summary>
public const double KGCM2_ATM = .9678411053540588;
public const double KPA_MPA = .0010;
public const double PA_BAR = .00001;
public const double PA_MPA = .000001;
/// <summary>
/// LBF_N / IN2_M2 / 1000 = 4.44822 / 0.00064516 / 1000 = 6.894757 kPa.
/// </summary>
public const double PSIA_KPA = 6.894757293168362;
public const double PSIA_MPA = .006894757293168362;

// As defined in ASHRAE HVAC Applications, 2003, Chapter 38, p38.5, Table 4 Notes:
public const double ATM_PSIA = 14.695948775513449;

/// <summary>
/// Reciprocal of ATM_PSIA.
/// </summary>
public const double PSIA_ATM = .068045963909877738;

public const double ATM_MMHG = 760.00;
public const double PSIA_BAR = .06894757293168362;
/// <summary>
/// PSIA_MPA / KGCM2_MPA.
/// </summary>
public const double PSIA_KGCM2 = .07030695796391594;
public const double PSIA_PA = 6894.757293168362;
/// <summary>
/// ATM_MPA / 760. CMHG_MPA is ten times this and INHG_MPA is 25.4 times.
/// </summary>
public const double MMHG_MPA = .00013332236842105263;
public const double CMHG_MPA = .0013332236842105263;
public const double INHG_MPA = .003386388157894737;
public const double INH2O_MPA = .000249088910;
/// <summary>
/// FT3_M3 / LB_KG = 0.0283168 / 0.4535924. m³/kg and L/g are the same ratio, so this and FT3LB_M3KG
/// share one value.
/// </summary>
public const double FT3LB_LGM = .06242796057614461;
public const double FT3LB_M3KG = .06242796057614461;
/// <summary>
/// Per gram rather than per kilogram, hence the extra GM_KG factor.
/// </summary>
public const double FT3LB_M3GM = FT3LB_M3KG * GM_KG;
public const double FT3LB_CM3GM = 62.42796057614461;
public const double C_K = 273.15;
public const double F_R = 459.67;
public const double R_K = 1.0 / 1.8;
public const double HR_SEC = 3600.0;
public const double FT3_M3 = .028316846592000;
public const double FT3_L = 28.316846592000;
public const double FT3_CM3 = 28316.846592000;
public const double IN3_M3 = .000016387064000;
public const double L_M3 = .0010;
public const double L_CM3 = 1000.00;
public const double GALliq_M3 = .003785411784;
/// <summary>
/// 1728 in³ per ft³ divided by 231 in³ per liquid gallon.
/// </summary>
public const double FT3_GALliq = 7.480519480519480;

/// <summary>
/// Example: v = 1 ft³/lb and mw = 100 give 6.243 L/mol.
/// </summary>
public static double ft3lb_lmol(double v, double mw)
{
	return (v * mw * FT3LB_LGM);
	}		// end of ft3lb_lmol

/// <summary>
/// These are doubles, so an mw of zero gives infinity or NaN, not an exception.
/// </summary>
public static double lmol_ft3lb(double v, double mw)
{
	return (v / (mw * FT3LB_LGM));
	}		// end of lmol_ft3lb

/// <summary>
/// m³/kg equals L/g, so multiplying by mw in g/mol gives L/mol. For example, 0.05 m³/kg at mw 100
/// is 5 L/mol.
/// </summary>
public static double m3kg_lmol(double v, double mw)
{
	return (v * mw);
	}		// end of m3kg_lmol

public static double lmol_m3kg(double v, double mw)
{
	return (v / mw);
	}		// end of lmol_m3kg

public static double m3mol_lmol(double v, double mw)
{
	return (v / L_M3);
	}		// end of m3mol_lmol

public static double lmol_m3mol(double v, double mw)
{
	return (v * L_M3);
	}		// end of lmol_m3mol

/// <summary>
/// cm³/g × g/mol gives cm³/mol, and dividing by 1000 turns that into L/mol.
/// </summary>
public static double cm3gm_lmol(double v, double mw)
{
	return (v * mw / 1000.0);
}		// end of cm3gm_lmol

public static double lmol_cm3gm(double v, double mw)
{
	return (v * 1000.0 / mw);
}		// end of lmol_cm3gm

public static double ft3lb_cm3gm(double v)
{
	return (v * FT3LB_CM3GM);
	}		// end of ft3lb_cm3gm

public static double cm3gm_ft3lb(double v)
{
	return (v / FT3LB_CM3GM);
	}		// end of cm3gm_ft3lb

public static double m3kg_ft3lb(double v)
{
	return (v / FT3LB_M3KG);
	}		// end of m3kg_ft3lb

/// <summary>
/// FT3LB_M3GM is m³/g per ft³/lb, so m³/mol divided by mw × FT3LB_M3GM gives ft³/lb.
/// </summary>
public static double m3mol_ft3lb(double v, double mw)
{
	return (v / (mw * FT3LB_M3GM));
}		// end of m3mol_ft3lb

/// <summary>
/// 1 lb/ft³ is 16.0185 g/L, and 1 / FT3LB_LGM is that same 16.0185, so this is 16.0185 × r / mw in
/// mol/L.
/// </summary>
public static double lbft3_moll(double r, double mw)
{
	return (r / (mw * FT3LB_LGM));
}		// end of lbft3_moll   

public static double moll_lbft3(double r, double mw)
{
	return (r * mw * FT3LB_LGM);
	}		// end of moll_lbft3

/// <summary>
/// kg/m³ equals g/L, so dividing by mw in g/mol gives mol/L directly.
/// </summary>
public static double kgm3_moll(double r, double mw)
{
	return (r / mw);
}		// end of kgm3_moll

public static double kgm3_molm3(double r, double mw)
{
	return (r / (mw * L_M3));
}		// end of kgm3_molm3

public static double molm3_moll(double r)
{
	return (r * L_M3);
}		// end of molm3_moll

public static double gmcm3_moll(double r, double mw)
{
	return (r * 1000.0 / mw);
}   //end of gmcm3_moll

/// <summary>
/// Example: 32 °F becomes (32 + 459.67) / 1.8 = 273.15 K.
/// </summary>
public static double ftok(double t)
{
	return ((t + F_R) / 1.8);
	}		// end of ftok

public static double ktof(double t)
{
	return (1.8 * t - F_R);
	}		// end of ktof

public static double ftoc(double t)
{
	return ((t - 32.0) / 1.8);
	}		// end of ftoc

public static double ctof(double t)
{
	return (1.8 * t + 32.0);
	}		// end of ctof

/// <summary>
/// Rankine and kelvin share a zero point, so only the 1.8 scale differs.
/// </summary>
public static double rtok(double t)
{
	return (t / 1.8);
	}		  // end of rtok

public static double ktor(double t)
{
	return (1.8 * t);
	}		  // end of ktor

public static double rtof(double t)
{
	return (t - F_R);
	}		// end of rtof

public static double ftor(double t)
{
	return (t + F_R);
	}		// end of ftor

public static double ctok(double t)
{
	return (t + C_K);
	}		// end of ctok

public static double ktoc(double t)
{
	return (t - C_K);
	}		// end of ktoc
 
public static double psia_mpa(double p)
{
	return (p * PSIA_MPA);
	}	// end of psia_mpa
 
public static double mpa_psia(double p)
{
	return (p / PSIA_MPA);
	}	// end of mpa_psia
 
/// <summary>
/// Gauge pressure is taken relative to the standard atmosphere, not local barometric pressure. For
/// example, 0 psig gives 0.101325 MPa.
/// </summary>
public static double psig_mpa(double p)
{
	return ((p + ATM_PSIA) * PSIA_MPA);
	}	// end of psig_mpa
 
/// <summary>
/// Results below one standard atmosphere come out negative.
/// </summary>
public static double mpa_psig(double p)
{
	return ((p / PSIA_MPA) - ATM_PSIA);
	}	// end of mpa_psig
 
public static double kpa_mpa(double p)
{
	return (p * KPA_MPA);
	}	// end of kpa_mpa
 
public static double mpa_kpa(double p)
{
	return (p / KPA_MPA);
	}	// end of mpa_kpa
 
public static double kgcm2_mpa(double p)
{
	return (p * KGCM2_MPA);
	}	// end of kgcm2_mpa
 
public static double mpa_kgcm2(double p)
{
	return (p / KGCM2_MPA);
	}	// end of mpa_kgcm2
 
public static double kgcm2g_mpa(double p)
{
	return ((p + KGCM2_ATM) * KGCM2_MPA);
	}	// end of kgcm2g_mpa
 
public static double mpa_kgcm2g(double p)
{
	return ((p / KGCM2_MPA) - KGCM2_ATM);
	}	// end of mpa_kgcm2g
 
public static double atm_mpa(double p)
{
	return (p * ATM_MPA);
	}	// end of atm_mpa
 
public static double mpa_atm(double p)
{
	return (p / ATM_MPA);
	}	// end of mpa_atm
 
public static double bar_mpa(double p)
{
	return (p * BAR_MPA);
	}	// end of bar_mpa
 
public static double mpa_bar(double p)
{
	return (p / BAR_MPA);
	}	// end of mpa_bar
 
/// <summary>
/// 1.01325 bar gives 1 atm.
/// </summary>
public static double bar_atm(double p)
{
	return (p / ATM_BAR);
	}	// end of bar_atm
 
public static double pa_mpa(double p)
{
	return (p * PA_MPA);
	}	// end of pa_mpa
 
public static double mpa_pa(double p)
{
	return (p / PA_MPA);
	}	// end of mpa_pa
 
public static double pa_psia(double p)
{
	return (p / PSIA_PA);
	}	// end of pa_psia
 
public static double kpa_psia(double p)
{
	return (p / PSIA_KPA);
	}	// end of kpa_psia
 
public static double psia_kpa(double p)
{
	return (p * PSIA_KPA);
	}	// end of psia_kpa
 
public static double kgcm2_psia(double p)
{
	return (p / PSIA_KGCM2);
	}	// end of kgcm2_psia
 
public static double psia_kgcm2(double p)
{
	return (p * PSIA_KGCM2);
	}	// end of psia_kgcm2
 
public static double bar_psia(double p)
{
	return (p / PSIA_BAR);
	}	// end of bar_psia
 
public static double psia_bar(double p)
{
	return (p * PSIA_BAR);
	}	// end of psia_bar
 
/// <summary>
/// Dividing by PSIA_ATM is the same as multiplying by ATM_PSIA, so 1 atm gives 14.696 psia.
/// </summary>
public static double atm_psia(double p)
{
	return (p / PSIA_ATM);
	}	// end of atm_psia
 
public static double psia_atm(double p)
{
	return (p * PSIA_ATM);
	}	// end of psia_atm
 
public static double pa_bar(double p)
{
	return (p * PA_BAR);
	}	// end of pa_bar
 
public static double bar_pa(double p)
{
	return (p / PA_BAR);
	}	// end of bar_pa
 
/// <summary>
/// Btu/lb × 2.326 gives kJ/kg, which equals J/g, and multiplying by mw in g/mol gives J/mol. For
/// example, 100 Btu/lb at mw 100 is 23,260 J/mol.
/// </summary>
public static double blb_jmol(double h, double mw)
{
	return (h * mw * BTUitLB_KJKG);
	}	// end of blb_jmol
 
public static double jmol_blb(double h, double mw)
{
	return (h / (mw * BTUitLB_KJKG));
	}	// end of jmol_blb
 
public static double calgm_jmol(double h, double mw)
{
	return (h * mw * CALitGM_KJKG);
	}	// end of calgm_jmol
 
public static double jmol_calgm(double h, double mw)
{
	return (h / (mw * CALitGM_KJKG));
	}	// end of jmol_calgm
 
public static double jgm_jmol(double h, double mw)
{
	return (h * mw);
	}	// end of jgm_jmol
 
public static double jmol_jgm(double h, double mw)
{
	return (h / mw);
	}	// end of jmol_jgm
 
/// <summary>
/// 1 Btu/(lb·°R) equals 4.1868 kJ/(kg·K), so no separate 1.8 factor is applied before mw.
/// </summary>
public static double blbr_jmolk(double s, double mw)
{
	return (s * mw * BTUitLBR_KJKGK);
	}	// end of blbr_jmolk
 
public static double jmolk_blbr(double s, double mw)
{
	return (s / (mw * BTUitLBR_KJKGK));
	}	// end of jmolk_blbr
 
public static double jgmk_jmolk(double s, double mw)
{
	return (s * mw);
	}	// end of jgmk_jmolk
 
public static double jmolk_jgmk(double s, double mw)
{
	return (s / mw);
	}	// end of jmolk_jgmk
 
public static double calgmk_jmolk(double s, double mw)
{
	return (s * mw * BTUitLBR_KJKGK);
	}	// end of calgmk_jmolk
 
public static double jmolk_calgmk(double s, double mw)
{
	return (s / (mw * BTUitLBR_KJKGK));
	}	// end of jmolk_calgmk
 
public static double feet_meter(double l)
{
	return (l * FT_M);
	}	// end of feet_meter
 
public static double meter_feet(double l)
{
	return (l / FT_M);
	}	// end of meter_feet
 
public static double cm_meter(double l)
{
	return (l * CM_M);
	}	// end of cm_meter
 
public static double meter_cm(double l)
{
	return (l / CM_M);
	}	// end of meter_cm
 
public static double in_meter(double l)
{
	return (l * IN_M);
	}	// end of in_meter

public static double meter_in(double l)
{
	return (l / IN_M);
	}	// end of meter_in

public static double mm_in(double l)
{
	return (l / IN_MM);
	}	// end of mm_in

public static double in_mm(double l)
{
	return (l * IN_MM);
	}	// end of in_mm
 
/// <summary>
/// 1 ton gives 3.5169 kW.
/// </summary>
public static double ton_kw(double e)
{
	return (e * TON_KW);
	}	// end of ton_kw
 
public static double kw_ton(double e)
{
	return (e / TON_KW);
	}	// end of kw_ton
 
public static double btuh_kw(double e)
{
	return (e * BTUitH_KW);
	}	// end of btuh_kw
 
public static double kw_btuh(double e)
{
	return (e / BTUitH_KW);
	}	// end of kw_btuh
 
public static double btum_kw(double e)
{
	return (e * BTUitMIN_KW);
	}	// end of btum_kw
 
public static double kw_btum(double e)
{
	return (e / BTUitMIN_KW);
	}	// end of kw_btum
 
public static double kjh_kw(double e)
{
	return (e * KJH_KW);
	}	// end of kjh_kw
 
public static double kw_kjh(double e)
{
	return (e / KJH_KW);
	}	// end of kw_kjh
 
public static double kcalh_kw(double e)
{
	return (e * KCALitH_KW);
	}	// end of kcalh_kw
 
public static double kw_kcalh(double e)
{
	return (e / KCALitH_KW);
	}	// end of kw_kcalh

public static double cp_lbsft2(double mu)
{
	return (mu / LBFSFT2_CP);
	}	// end of cp_lbsft2

public static double cp_lbhrft(double mu)
{
	return (mu / LBFTHR_CP);
	}	// end of cp_lbhrft

public static double lbhrft_cp(double mu)
{
	return (mu * LBFTHR_CP);
	}	// end of lbhrft_cp

public static double cp_kgscm2(double mu)
{
	return (mu / KGFSCM2_CP);
	}	// end of cp_kgscm2

public static double cp_pas(double mu)
{
	return (mu / PAS_CP);
	}	// end of cp_pas

/// <summary>
/// Pounds become kilograms, then per minute becomes per hour. For example, 10 lb/min gives 272.16
/// kg/h.
/// </summary>
public static double lbmmin_kgh(double f)
{
	return (f * LB_KG * 60.0);
	}	// end of lbmmin_kgh

// This returns the dLsu/dSrl of an entering superheated vapor state ( Btu/(lbm-K)^2 )
public static double blbr2_jmolk2(double ds_dt, double mw)
{
	// The extra 1.8 converts the second per-°R to per-K, since BTUitLBR_KJKGK already covers the
	// first.
	return (ds_dt * mw * BTUitLBR_KJKGK * 1.8);
	}	// end of blbr2_jmolk2

}	// end of Units class
}	// end of Torlalia namespace
