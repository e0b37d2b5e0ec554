/*
 * Computes thermodynamic properties (pressure, volume, enthalpy, entropy, saturated liquid
 * density, cv, cp, speed of sound) for three model families chosen by refno: a three-component
 * cubic model driven by the ra39 table, a second three-component cubic model driven by ra408, and
 * a virial-style model driven by raQ. setref_39 or setref_408a has to run first, because it picks
 * the coefficient table and fills the shared fields TC, PC, MW, VC, RGC, ABS, MINTEMP and the
 * co-volume bvar39 or bvar408 that the other routines read. Within each family, entropy and
 * density solvers call the pressure, attraction-term and entropy routines inside Newton loops.
 * Those loops stop after 25 passes with relative tolerance HTOL and report failure as -1. cubeeqn,
 * tvspest and vvsptest supply the shared root solving and starting guesses.
 */
using System;

//******************************************************************
//
//	RefProp - base class for reference fluid properties
//
//******************************************************************

namespace Torlalia
{
	/// <summary>
	/// RefProp is the cabse class for reference fluid property
	/// classes
	/// </summary>
	public partial class RefProp
	{
		//  referts to variable 'A'

		private double avar39(double t, int ptype)
		{
			// Returns the mixture attraction term a(T) when ptype is 0, its first temperature
			// derivative when ptype is 1, and the second derivative when ptype is 2. Per-component
			// values come from rows 0..2 of ra39, and the mixing sums below combine them.
			int	i;
			int	j;

			double	tc;
			double	macentricfactor;
			double	ab;
			double	k;
			double	l;
			double	m;
			double	n;
			double	r;

			double	returnvar	= 0.0;

			double	xb;
			double	xc;
			double	xd;
			double	xg;
			double	xh;
			double  xs;
			double	xm;

			// cf holds each component's a_i, cp its first derivative, cs its second derivative,
			// and cv the first three powers of the column-11 value.
			double[]	cf = new double[3];
			double[]  cp = new double[3];
			double[]  cs = new double[3];
			double[]  cv = new double[3];

			// Each pass reads one component row. Column 9 is the temperature divisor, column 10
			// divides ab, column 11 feeds the polynomial xd, and column 12 is the low-temperature
			// correction coefficient.
			for(i = 0; i < 3; i++)
			{
				tc	=	ra39[i, 9];							//reducing temperature
				macentricfactor	=	ra39[i, 10];

				cv[0] = ra39[i, 11];
				cv[1] = cv[0] * cv[0];
				cv[2] = cv[1] * cv[0];

				//step 3a -- given macentric factor for each 'reference fluid' component, calculate cimple
				//			 Equation 4.5-2

				xd	=	0.378893 + 1.4897153 * cv[0] - 0.17131848 * cv[1] + 0.0196554 * cv[2];

				// Worked example: t = 0.49·tc gives k = 0.49, l = 0.7, m = 0.3, n = 1.7 and r =
				// 0.21.
				k	=	t / tc;
				l	=	Math.Sqrt(k);
				m	=	1.0 - l;
				n	=	1.0 + l;
				r	=	0.7 - k;

				//step 3c -- given cimple and the compleating constant calculate alpha
				//			 Equation 4.5-3			<-- the first item is Equation 4.5-3b

				//check if when k = t / tc >= .7
				//that means we are getting into the gas perscribed area
				//so we exclude the compleating constant which measures if we are entering the liquid

				if(k < 0.7)
				{
					// The column-12 correction is used only while k < 0.7.
					xh =	ra39[i, 12];
				}
				else
				{
					// At k >= 0.7 the correction is dropped, so xs reduces to xd and the
					// derivative terms that carry xh vanish.
					xh =	0;
				}

				//step 4 -- use cimple, alpha, and critical data to calculate a1
				//			 Equation 4.5-4

				ab =	0.457235 * RGC * RGC * tc * tc / macentricfactor;

				// xs = xd + xh·(1+√k)·(0.7−k). With the example above and xh = 0.1, the correction
				// adds 0.1·1.7·0.21 = 0.0357.
				xs =	xd + xh * n * r;

				xc =	1.0 + xs * m;
				// a_i = ab·(1 + xs·(1−√k))², so a_i equals ab exactly at t = tc, where m = 0.
				cf[i] = ab * xc * xc;

				//step 5 -- calculate first derivative of a, d(a1)/dT		<-- Temperature or t ... not tau (from article)
				//			 Equation 4.5-5a

				if(ptype != 0)
				{
					xc	=	1.0 + xs * m;
					// This is the chain rule on xc². The term (r/(2l) − n)·xh·m/tc is the
					// temperature derivative of the correction term times m, and −xs/(2·l·tc)
					// comes from d(1−√k)/dT.
					xg =	2.0 * xc * ((r / (2.0 * l) - n) * xh * m / tc - xs / (2.0 * l * tc));
					cp[i] = ab * xg;
				}

				//step 6 -- calculate second derivative of a, d(a1)/dTsqr
				//			 ALL THE 'D' FUNCTIONS ... EQUATION 4.5-5a,b (High ... 3) & (Low ... 2)

				if(ptype == 2)
				{
					// xm and −xb/2 are the two parts of dxc/dT, so the first product below equals
					// 2(dxc/dT)². The bracket after it is 2·xc·d²xc/dT².
					xm =	(r / (2.0 * l) - n) * xh * m / tc;
					xb =	xs / (l * tc);
					xc =	1.0 + xs * m;
					cs[i] =	ab * ((2.0 * xm - xb) * (xm - xb / 2.0) + 2.0 * xc * ((-1.0 / (l * tc) - r / (4.0 * t * l)) * xh * m / tc - (r / (2.0 * l) - n) * xh / (l * tc * tc) + xb / (4.0 * t)));
				}
			}

			// Mixing rule: a = ΣΣ x_i·x_j·√(a_i·a_j)·(1 − k_ij). Weights x come from column 13,
			// and k_ij from the top-left 3×3 block of ra39, so diagonal entries there are
			// subtracted too.
			if(ptype == 0)
			{
				for(i = 0; i < 3; i++)
				{
					for(j = 0; j < 3; j++)
					{
						returnvar = returnvar + ra39[i, 13] * ra39[j, 13] * Math.Sqrt(cf[i] * cf[j]) * (1.0 - ra39[i, j]);
					}
				}
			}
			else if(ptype == 1)
			{
				for(i = 0; i < 3; i++)
				{
					for(j = 0; j < 3; j++)
					{
						// Derivative of √(a_i·a_j) is (a_i·a_j' + a_i'·a_j) / (2√(a_i·a_j)).
						returnvar = returnvar + ra39[i, 13] * ra39[j, 13] * (1.0 - ra39[i, j]) * ( 1.0 / (2.0 * Math.Sqrt(cf[i] * cf[j])) * (cf[i] * cp[j] + cp[i] * cf[j]));
					}
				}
			}
			else
			{
				for(i = 0; i < 3; i++)
				{
					for(j = 0; j < 3; j++)
					{
						// The logarithm turns the powers (a_i·a_j)^(3/2) and (a_i·a_j)^(1/2) into
						// Exp calls, so both a values must be positive here.
						xb	=	Math.Log(cf[i] * cf[j]);

						returnvar = returnvar + ra39[i, 13] * ra39[j, 13] * (1.0 - ra39[i, j]) * 
							((-1.0 / (4.0 * Math.Exp(1.5 * xb))) * (cf[i] * cp[j] + cp[i] * cf[j]) * (cf[i] * cp[j] + cp[i] * cf[j]) + (1.0 / (2.0 * Math.Exp(0.5 * xb))) * (cf[i] * cs[j] + 2.0 * cp[i] * cp[j] + cf[j] * cs[i]));
					}
				}
			}

			return returnvar;
		}

		//	URea equation = Equation 4.4-12

		private double prsv_res39(double v)
		{
			// With SQRT_2 as √2, this equals the integral of dv/(v² + 2bv − b²) from v to
			// infinity. It is the volume factor shared by the residual enthalpy, entropy and dS/dT
			// terms below.
			return (-1.0 / (2.0 * bvar39 * SQRT_2)) * Math.Log((v + bvar39 * (1.0 - SQRT_2)) / (v + bvar39 * (1.0 + SQRT_2)));
		}

		/// <summary>
		/// Liquid enthalpy uses the same formula as vapor enthalpy, evaluated at the molar volume
		/// 1/density, so density must be nonzero.
		/// </summary>
		protected	double	hf_39(double p, double t, double density)
		{
			double xh;

			xh =	hg_39(p, t, 1.0 / density);

			return xh;
		}

		/// <summary>
		/// Liquid entropy is the vapor entropy formula evaluated at molar volume 1/density.
		/// </summary>
		protected	double	sf_39(double t, double density)
		{
			double xs;

			xs	=	sg_39(t, 1.0 / density);

			return xs;
		}

		protected	double	hg_39(double p, double t, double v)
		{
			int		i;
			int		j;

			double	returnvar	=	0.0;
			double	xc;
			double	xb;
			double	xa;

			// xa = ln t, so Math.Exp(j·xa) is t^j.
			xa	=	Math.Log(t);

			for(i = 0; i < 3; i++)
			{
				// Per-component ideal-gas enthalpy is c3·t + Σ c_(j+2)·t^j/j for j = 2..6, reading
				// columns 3..8. It is scaled by 4.184 and weighted by column 13.
				xc	=	ra39[i, 3] * t;

				for(j = 2; j <= 6; j++)
				{
					xc	=	xc + ra39[i, j + 2] * Math.Exp((double)j * xa) / (double)j;
				}

				//	convert units here from (xj / x) (which is in units of J / mol) to watt * sec / mole

				returnvar	=	returnvar + 4.184 * ra39[i, 13] * xc;			//BVAR39
			}

			// Residual part: CJ·(p·v − R·t + I(v)·(t·a' − a)), where I(v) comes from prsv_res39.
			// This calls avar39 twice. ra39[0, xMuv] is then added as a fixed offset.
			returnvar	=	returnvar + CJ * (p * v - RGC * t + prsv_res39(v) * (t * avar39(t, 1) - avar39(t, 0)));		//URea
			xb = ra39[0, xMuv];			//Muv
							
			return returnvar + xb;
		}

		protected	double	sg_39(double t, double v)
		{
			int		i;
			int		j;

			double	returnvar	=	0.0;
			double	xc;
			double	xb;
			double	xa;

			xa	=	Math.Log(t);

			for(i = 0; i < 3; i++)
			{
				// Per-component ideal-gas entropy is c3·ln t + c4·t + Σ c_(j+3)·t^j/j for j =
				// 2..5, reading columns 3..8.
				xc	=	ra39[i, 3] * xa + ra39[i, 4] * t;

				for(j = 2; j <= 5; j++)
				{
					xc	=	xc + ra39[i, j + 3] * Math.Exp((double)j * xa) / (double)j;
				}

				returnvar	=	returnvar + 4.184 * ra39[i, 13] * xc;
			}

			// The logarithm needs v > bvar39. KPA_ATM scales the pressure-like ratio inside the
			// log.
			returnvar	=	returnvar + CJ * (RGC * Math.Log((v - bvar39) * KPA_ATM / (RGC * t)) + prsv_res39(v) * avar39(t, 1));

			// The entropy offset comes from row 3, a fourth row outside the component rows 0..2.
			xb = ra39[3, 15];

			return returnvar + xb;
		}

		/// <summary>
		/// Returns the temperature slope of sg_39 at constant v. It is used as the Newton slope in
		/// sg3_39 and, multiplied by t, as cv.
		/// </summary>
		private	double _dsdt39(double t, double v)
		{
			int		i;
			int		j;

			double	returnvar	=	0.0;
			double	xc;
			double	xa;

			xa	=	Math.Log(t);

			for(i = 0; i < 3; i++)
			{
				// Differentiating sg_39's ideal part term by term gives c3/t + c4 + c5·t + c6·t² +
				// c7·t³ + c8·t⁴, and this loop supplies the t² to t⁴ terms.
				xc	=	ra39[i, 3] / t + ra39[i, 4] + ra39[i, 5] * t;

				for(j = 2; j <= 4; j++)
				{
					xc	=	xc + ra39[i, j + 4] * Math.Exp((double)j * xa);
				}

				returnvar	=	returnvar + 4.184 * ra39[i, 13] * xc;
			}

			// The residual slope is I(v)·a'' from the residual a' term, minus R/t from the
			// logarithm.
			returnvar	=	returnvar + CJ * (prsv_res39(v) * avar39(t, 2) - RGC / t);

			return returnvar;
		}

		/// <summary>
		/// Finds the temperature and volume at pressure p where sg_39 equals entropy s. It starts
		/// from tvsp39(p, 1) and the eos2_39 volume, then steps t by (s − s(t)) / (ds/dT) and
		/// recomputes v after each step.
		/// </summary>
		protected	void	sg3_39(double p, double s, out double t, out double v)
		{
			int		iter;

			double	test;
			double	delt;
			double	sgiter;
			double	dsdt;

			t	=	tvsp39(p, 1);
			v	=	eos2_39(p, t);
			sgiter	=	sg_39(t, v);
			delt	=	s - sgiter;
			test	=	Math.Abs(delt / sgiter);

			iter	=	1;

			while(test >  HTOL && iter < 25)
			{
				dsdt	=	_dsdt39(t, v);
				t		=	t + delt / dsdt;

				v		=	eos2_39(p, t);
				sgiter	=	sg_39(t, v);
				delt	=	s - sgiter;
				test	=	Math.Abs(delt / sgiter);
				iter++;
			}

			// Reaching 25 passes marks failure: t and v are both returned as -1.
			if(iter >= 25)
			{
				t	=	-1.0;
				v	=	-1.0;
			}
		}

		/// <summary>
		/// Estimates saturated liquid density at t from a correlation, then refines the volume with
		/// Newton steps until eos_39 pressure matches pvst39(t, 0).
		/// </summary>
		protected	double	rf_39(double t)
		{
			int	i;
			double	tau;
			double	rho		=	0.0;
			double	tred;

			double	pbar;
			double	pbar2;
			double	pbar3;
			double	pbar4;
			double	press;
			double	delp;
			double	abserr;
			double	v;
			double	iter;

			double[] prm = new double[4];
			
			// tred = 1 − t/TC. At or above TC − 0.00001·TC the correlation is skipped and rho is
			// set to -1.
			tred	=	1.0 - t / TC;

			if(tred <= 0.00001)
			{
				rho	=	-1.0;
			}
			else
			{
				//	calc rho

				prm[0]	=	Math.Exp(Math.Log(tred) / 3.0) - ra39[3, 13];
				// prm holds the powers 1..4 of (tred^(1/3) − ra39[3,13]). Exp(Log(x)/3) is the
				// cube root for positive x.
				prm[1]	=	prm[0] * prm[0];
				prm[2]	=	prm[1] * prm[0];
				prm[3]	=	prm[2] * prm[0];
			
				// rho = ra39[3,8] + Σ ra39[3,9+i]·prm[i], so VC/rho turns it into a starting
				// volume.
				rho		=	ra39[3, 8];

				for(i = 0; i < 4; i++)
				{
					rho =	rho + ra39[3, i + 9] * prm[i];
				}
			}

			//	convert to units of volume

			v		=		VC / rho;

			// a(t) depends only on t, so it is computed once and passed into every eos_39 call.
			pbar	=		avar39(t, 0);

			press	=		pvst39(t, 0);

			pbar2	=		eos_39(t, v, pbar);

			delp	=		press - pbar2;

			abserr	=		Math.Abs(delp / pbar2);

			iter	=		1;

			while(abserr > HTOL && iter < 25)
			{
				// The slope is dP/dv = −R·t/(v−b)² + 2a(v+b)/(v² + 2bv − b²)², and the step v +=
				// Δp/(dP/dv) drives eos_39 toward press.
				tau	=		v * v + 2.0 * bvar39 * v - bvar39 * bvar39;

				pbar3	=		-RGC * t / ((v - bvar39) * (v - bvar39)) + 2.0 * pbar * (v + bvar39) / (tau * tau);

				v		=		v + (delp / pbar3);

				pbar4	=		eos_39(t, v, pbar);

				delp	=		press - pbar4;

				abserr	=		Math.Abs(delp / pbar4);

				iter++;
			}

			if(iter >= 25)
			{
				return -1;
			}

			// Returns density as 1/v, or -1 when the loop used all 25 passes.
			return 1.0 / v;
		}

		/// <summary>
		/// cv = t·(∂s/∂T)_v, which reuses _dsdt39 without a separate ideal-gas heat-capacity table.
		/// </summary>
		protected	double	cv_39(double t, double v)
		{
			//cv = t * ( d(s) / dt )

			return t * _dsdt39(t, v);
		}

		/// <summary>
		/// Returns cp and also hands back (∂P/∂T)_v, (∂P/∂v)_T and cv through the out parameters,
		/// so vos_39 can reuse them without recomputing.
		/// </summary>
		protected	double	cp_39(double t, double v, out double dpdt, out double dpdv, out double cvpart)
		{
			//	Calc cv

			cvpart	=	cv_39(t, v);

			//	cp = cv + t (dp/dt)v^2 / (dp/dv)t
			//	 just simple algebra to find this formula

			double returnvar;        // cp
			double tw;

			// tw is the attraction-term denominator v² + 2bv − b².
			tw		=	v * v + 2.0 * bvar39 * v - bvar39 * bvar39;

			dpdv	=	-RGC * t / ((v - bvar39) * (v - bvar39)) + 2.0 * avar39(t, 0) * (v + bvar39) / (tw * tw);

			dpdt	=	RGC / (v - bvar39) - avar39(t, 1) / tw;
		
			// cp = cv − CJ·t·(∂P/∂T)²/(∂P/∂v). While dP/dv is negative this gives cp > cv.
			returnvar =	cvpart - CJ * t * dpdt * dpdt / dpdv;			//cp formula

			return returnvar;
		}

		/// <summary>
		/// Same cp as cp_39, with the two pressure derivatives discarded.
		/// </summary>
		protected	double	cp1_39(double t, double v, out double cv)
		{
			double	cpart1;
			double	cpart2;

			return cp_39(t, v, out cpart1, out cpart2, out cv);
		}

		/// <summary>
		/// Speed of sound is v·√(1e6/MW·(CJ·t·(∂P/∂T)²/cv − ∂P/∂v)). cp is returned through cppart
		/// but does not enter the formula.
		/// </summary>
		protected	double	vos_39(double t, double v, out double cvpart, out double cppart)
		{
			double	returnvar;

			double	xa;
			double	xb;

			//	Calc cp

			cppart	=	cp_39(t, v, out xa, out xb, out cvpart);

			//	Calc returnvar = vos = mdot / ( A * rho)

			returnvar	=	1.0e6 / MW * (CJ * t * xa * xa / cvpart - xb);

			//	exit if returnvar is less then 0

			if(returnvar < 0.0)
			{
				// A negative argument, for example when dP/dv is positive, gives -1 instead of a
				// square root.
				return -1.0;
			}
			else
			{
				returnvar	=	v * Math.Sqrt(returnvar);
			}

			return returnvar;
		}
	

		/// <summary>
		/// Chooses the ra39 table for refno 39, 62, 66, 80, 81 or 900. Any other refno leaves ra39
		/// as it was. It then loads the shared constants and bvar39 that all *_39 routines need.
		/// </summary>
		public void setref_39()
		{
			int i;

			switch(refno)
			{
				case 39:

					ra39	=	coefMP39;
					break;

				case 62:

					ra39	=	coefHP62;
					break;

				case 66:

					ra39	=	coefMP66;
					break;

				case 80:

					ra39	=	coefHP80;
					break;

				case 81:

					ra39	=	coefHP81;
					break;

				case 900:

					ra39	=	coefAC9000;
					break;

			}

			TC	=	ra39[0, xMul];	// Tc
			PC	=	ra39[1, xMul];	// Pc
			MW	=	ra39[2, xMuv];	// MW
			// VC is the tabulated value scaled by MW/CJ. MW therefore has to be assigned on the
			// line above first.
			VC	=	ra39[2, xMul] * MW / CJ;		//Vc		BVAR39
			RGC	=	ra39[3, xMul];	// Rgc		BVAR4
			ABS =	ra39[0, xMuv];	// ABS		BVAR39
			MINTEMP =	ra39[1, xMuv];		//Mintemp		BVAR39

			bvar39	=	0.0;

			// bvar39 = Σ w_i·0.0777967·RGC·tc_i/c10_i, with weights taken from column xVOS, while
			// avar39 weights by column 13.
			for(i = 0; i < 3; i++)
				bvar39	=	bvar39 + ra39[i, xVOS] * (0.0777967 * RGC * ra39[i, 9] / ra39[i, 10]);		//URea constant
		}
	
	

		//  PROPERTIES
		
		public bool Bubbleflag
		{
			get
			{
				return bubbleflag;
			}
		}

		public int Refno
		{
			get
			{
				return refno;
			}
		}

		/// <summary>
		/// Tc, Pc, Vc and Molwt return whatever the most recent setref_39 or setref_408a stored.
		/// </summary>
		public double Tc
		{
			get
			{
				return TC;
			}
		}

		public double Pc
		{
			get
			{
				return PC;
			}
		}

		public double Vc
		{
			get
			{
				return VC;
			}
		}

		public double Molwt
		{
			get
			{
				return MW;
			}
		}

		//Shared functions

		//	This a 3rd order cubic equation solver ... it uses Cardano's formula
		//	Equation 4.4-3 & 4.4-4b, 4.7-7e and f (p 250 & 251)

		protected	static	double	cubeeqn(double a1, double a2, double a3, int i)
		{
			// Solves x³ + a1·x² + a2·x + a3 = 0. When three real roots exist, i selects the
			// smallest (0), middle (1) or largest (2). Otherwise the single real root is returned
			// and i is ignored.
			double	x;
			double	alpha;
			double	t;
			double	ajay;
			double	qrt;
			double	s;
			double	tet;
			double	w;
			double	z;

			double[]	v = new double[3];

			x	=	(a1 * a1 - 3.0 * a2) / 9.0;
			t	=	(2.0 * a1 * a1 * a1 - 9.0 * a1 * a2 + 27.0 * a3) / 54.0;
			z	=	x * x * x;
			w	=	a1 / 3.0;

			//	if Z >= t^2 we have 3 real roots

			if(z >= t * t)
			{
				// Worked example: a1 = −6, a2 = 11, a3 = −6 gives x = 1/3, t = 0, z = 1/27 and
				// alpha = π/2. The three cosines give 1, 3, 2, which sort to 1, 2, 3.
				alpha	=	Math.Acos(t / Math.Sqrt(z));
				s		=	2.0 * Math.Sqrt(x);
				v[0]	=	-s * Math.Cos(alpha / 3.0) - w;
				v[1]	=	-s * Math.Cos((alpha + 2 * Math.PI) / 3.0) - w;
				v[2]	=	-s * Math.Cos((alpha + 4 * Math.PI) / 3.0) - w;

				//	sort the roots in ascending order

				if(v[0] > v[1])
				{
					tet		=	v[0];
					v[0]	=	v[1];
					v[1]	=	tet;
				}

				if(v[0] > v[2])
				{
					tet		=	v[0];
					v[0]	=	v[2];
					v[2]	=	tet;
				}

				// Three compare-and-swap steps sort three values into ascending order.
				if(v[1] > v[2])
				{
					tet		=	v[1];
					v[1]	=	v[2];
					v[2]	=	tet;
				}

				return v[i];
			}

			//	other wise we assume 1 real root

			qrt		=	Math.Sqrt(t * t - z) + Math.Abs(t);
			// qrt is never negative here, so this is its real cube root. The root is then rebuilt
			// as −sign(t)·(A + x/A) − a1/3.
			ajay	=	Math.Sign(qrt) * Math.Exp(Math.Log(Math.Abs(qrt)) / 3.0);
			v[0]	=	-Math.Sign(t) * (ajay + x / ajay) - w;

			return v[0];
		}

		//	Calc tvsp

		protected  double  tvspest(double p)
		{
			// Estimates saturation temperature from ln(p/PC) = constt·(TC/T − 1), solved for T. At
			// p = PC it returns TC. For a refno not listed, constt is 0 and the result is 0
			// whenever p ≠ PC.
			double constt;

			switch(refno)
			{
				case 4:

					constt	=	-7.0545802198550;
					break;

				case 10:

					constt	=	-6.5848047047400;
					break;

				case 11:

					constt	=	-6.3794559068100;
					break;

				case 12:

					constt	=	-6.3569066457500;
					break;

				case 13:

					constt	=	-6.3038059192400;
					break;

				case 14:

					constt	=	-6.4024603045900;
					break;

				case 20:

					constt	=	-6.8303961094900;
					break;

				case 21:

					constt	=	-6.4602312145100;
					break;

				case 22:

					constt	=	-6.5716671307500;
					break;

				case 23:

					constt	=	-6.8394816790900;
					break;

				case 32:

					constt	=	-6.8493272809600;
					break;

				case 39:

					constt	=	-6.3569066457500;
					break;

				case 50:

					constt	=	-6.8656643104300;
					break;

				case 56:

					constt	=	-6.3569066457500;
					break;

				case 62:

					constt	=	-6.5848047047400;
					break;

				case 66:

					constt	=	-6.3569066457500;
					break;

				case 80:

					constt	=	-6.5848047047400;
					break;

				case 81:

					constt	=	-6.5848047047400;
					break;

				case 95:

					constt	=	-6.4944030802500;
					break;

				case 113:

					constt	=	-6.7276700442000;
					break;

				case 114:

					constt	=	-6.6950984554200;
					break;

				case 115:

					constt	=	-6.7726063820500;
					break;

				case 123:

					constt	=	-6.9002916352900;
					break;

				case 124:

					constt	=	-6.9674254776600;
					break;

				case 125:

					constt	=	-6.9539135092500;
					break;

				case 131:

					constt	=	-6.2945467804100;
					break;

				case 134:

					constt	=	-7.1035127399500;
					break;

				case 142:

					constt	=	-6.6478700452900;
					break;

				case 143:

					constt	=	-6.7479105748500;
					break;

				case 152:

					constt	=	-6.7960766278800;
					break;

				case 318:

					constt	=	-7.1648239386200;
					break;

				case 500:

					constt	=	-6.4962884986600;
					break;

				case 502:

					constt	=	-6.5848047047400;
					break;

				case 503:

					constt	=	-6.4944030802500;
					break;

				case 717:

					constt	=	-6.7404922415200;
					break;

				case 900:

					constt	=	-7.4807906187900;
					break;

				case 910:

					constt	=	-6.8303961094900;
					break;

				default:

					constt	=	0.0;
					break;
			}

			return constt * TC/(Math.Log(p / PC) + constt);
		}

		//	Calc vvsp

		protected double vvsptest(double p, double t, int ptype)
		{
			// Builds the cubic in v: v³ − (R·t/p)·v² + (cpar/(p√t) − bpar² − bpar·R·t/p)·v −
			// bpar·cpar/(p√t) = 0. It returns the root chosen by ptype as a volume guess.
			// Exp(2.5·Log(TC)) is TC^2.5.
			double	cpar	=	0.4275 * RGC * RGC * Math.Exp(2.5 * Math.Log(TC)) / PC;				//	Equation 4.4-12
			double	bpar =	0.0867 * RGC * TC / PC;

			double	xe;
			double	xf;
			double	xg;
			double	xv;
			double	xp;

			xv		=	RGC * t / p;

			xp		=	cpar / (p * Math.Sqrt(t));

			xe		=	-bpar * xp;
			xf		=	-bpar * bpar - bpar * xv + xp;
			xg		=	-xv;

			return cubeeqn(xg, xf, xe, ptype);
		}

		//*******************************************************
		//
		//	Local Functions
		//
		//*******************************************************

		//		Press408a procedure 408 atoms
		private double press408a(double t, int type)
		{
			// ln P = c0/t + c1 + c2·t + c3·ln t. Type 0 reads row 3 columns 0..3, and any other
			// type reads columns 4..7.
			double xa;

			if(type == 0)
			{
				xa	=	ra408[3, 0] / t + ra408[3, 1] + ra408[3, 2] * t + ra408[3, 3] * Math.Log(t);
			}
			else
			{
				xa	=	ra408[3, 4] / t + ra408[3, 5] + ra408[3, 6] * t + ra408[3, 7] * Math.Log(t);
			}

			return	Math.Exp(xa);
		}

		//		Pvst408a function 408 atoms
		protected	double	pvst408a(double t, int type)
		{
			double returnvar;

			// press408a's value is scaled by CJH for callers.
			returnvar	=	press408a(t, type) * CJH;

			return returnvar;
		}

		//		Tvsp function 408 atoms
		protected	double	tvsp408a(double p, int type)
		{
			// Inverts press408a by Newton iteration. The guess starts at tvspest(p), and since
			// d(e^f)/dt = e^f·f', the slope is pguess times the derivative of the exponent.
			double delt;
			double dpdt;
			double testvar;
			double tguess;
			double xk;
			double pguess;

			int iter;

			// The target pressure is p·1e-5 in press408a's own scale. It is compared against
			// press408a directly, not against pvst408a.
			xk		=	p * 0.00001;
			tguess	=	tvspest(p);

			pguess	=	press408a(tguess, type);

			delt	=	xk - pguess;

			testvar	=	Math.Abs(delt / pguess);

			iter	=	1;

			while(testvar > HTOL && iter < 25)
			{
				if(type == 0)
				{
					dpdt = pguess * (-ra408[3, 0] / (tguess * tguess) + ra408[3, 2] + ra408[3, 3] / tguess);
				} 
				else
				{
					dpdt = pguess * (-ra408[3, 4] / (tguess * tguess) + ra408[3, 6] + ra408[3, 7] / tguess);
				}

				tguess	=	tguess + delt / dpdt;
				pguess	=	press408a(tguess, type);

				delt	=	xk - pguess;
				testvar =	Math.Abs(delt / pguess);
				iter++;
			}
			// After 25 passes without meeting HTOL, -1.0 is returned as the temperature.
			if(iter >= 25)
			{
				//	if iter >= 25, and still no convergence, return -1.0

				tguess = -1.0;
			}

			//	if converges, return temp

			return	tguess;
		}

		//		Pbar408a subroutine 4.3 and 4.7 references citied in following subroutines
		private double eos_408a(double t, double v, double acoef)
		{
			// P = R·t/(v − b) − a/(v² + b·v).
			double returnvar;        // URea equation

			returnvar	=	RGC * t / (v - bvar408) - acoef / (v * v + bvar408 * v);

			return returnvar;
		}

		protected double eos1_408a(double t, double v)
		{
			return eos_408a(t, v, avar(t, 0));
		}

		/// <summary>
		/// Forms A = a·p/(R·t)² and B = b·p/(R·t), then solves Z³ − Z² + (A − B − B²)·Z − A·B = 0.
		/// It takes the largest root (index 2) and returns v = Z·R·t/p.
		/// </summary>
		protected double eos2_408a(double p, double t)
		{
			double returnvar;
			double av = avar(t, 0);

			double rhs = av * p / (RGC * RGC * t * t);
			double bw = bvar408 * p / (RGC * t);

			double cubeq = cubeeqn(-1.0, rhs - bw - bw * bw, -rhs * bw, 2);

			returnvar = cubeq * RGC * t / p;
      
			return returnvar;
		}

		//  referts to variable 'A'
		private double avar(double t, int ptype)
		{
			// Same pattern as avar39, with a(T) for ptype 0, a' for 1 and a'' for 2, but the
			// per-component form is a_i = ar·(1 + m_i·(1−√k) − n_i·(0.7−k)·(1−k))².
			int	i;
			int j;

			double	tc;
			double	returnvar = 0.0;

			double	pcrit;
			double	w;

			double	ab;
			double	ar;
			double	asbs;
			double	bp;
			double	bs;
			double	cvar;
			double	k;
			double	l;
			double	m;
			double	n;
			double	r;
			double	v;
		
			double[]	ab38 = new double[3];
			double[]	cf38 = new double[3];
			double[]	cp38 = new double[3];
				
			for(i = 0; i < 3; i++)
			{
				// The component data sits in rows 1..3, with row 0 used for ideal-gas
				// coefficients. The mixing loops below weight by column 13 of the same rows
				// 1..3.
				tc = ra408[i+1, 9];				//Tc			BVAR408
				pcrit = ra408[i+1, 10];			//Pc
				w = ra408[i+1, 11];				//Omega
				cvar =	ra408[i+1, 12];			//n			BVAR408

				v =			0.48508 + 1.55191 * w - 0.15613 * w * w;		//m

				k =			t / tc;
				l =			Math.Sqrt(k);
				m =			1.0 - l;
				n =			1.0 - k;
				r =			0.7 - k;

				ar =		0.42747 * RGC * RGC * tc * tc / pcrit;

				ab =		1.0 + v * m - cvar * r * n;

				//  would use command: avar38[i] = ar / (ab * ab);
				//  but in this array it's been stored in different terms

				ab38[i] =	ar * ab * ab;

				if(ptype != 0)
				{
					// The inner bracket is the temperature derivative of the alpha base:
					// −v/(2·l·tc) from √k and cvar/tc·(1.7 − 2k) from d[(0.7−k)(1−k)]/dT.
					asbs = 2.0 * (1.0 + v * m - cvar * r * n) * (-v / (2.0 * l * tc) + cvar / tc * (1.7 - 2.0 * k));
 
					cf38[i] = ar * asbs;
				}

				if(ptype == 2)
				{
					// Second derivative of the squared base: 2(base')² + 2·base·base''. The term
					// v·l/(4t²) equals v/(4·l³·tc²).
					bp = (-v / (l * tc) + 2.0 * cvar / tc * (1.7 - 2.0 * k)) * (-v / (2.0 * l * tc) + cvar / tc * (1.7 - 2.0 * k)) + 2.0 * (1.0 + v * m - cvar * r * n) * (v * l / (4.0 * t * t) - 2.0 * cvar / (tc * tc));

					cp38[i] = ar * (bp);
				}
			}

			if(ptype == 0)
			{
				for(i = 0; i < 3; i++)
				{
					for(j = 0; j < 3; j++)
					{
						// The k_ij entries are read from ra408[i, j] with unshifted indices, so
						// they come from rows 0..2 while the weights come from rows 1..3.
						returnvar += ra408[i + 1, 13] * ra408[j + 1, 13] * Math.Sqrt(ab38[i] * ab38[j]) * (1.0 - ra408[i, j]);
					}
				}
			}
			else if(ptype == 1)
			{
				for(i = 0; i < 3; i++)
				{
					for(j = 0; j < 3; j++)
					{
						returnvar += ra408[i + 1, 13] * ra408[j + 1, 13] * (1.0 - ra408[i, j]) * 1.0 / (2.0 * Math.Sqrt(ab38[i] * ab38[j])) * (ab38[i] * cf38[j] + cf38[i] * ab38[j]);
					}
				}
			}
			else
			{
				for(i = 0; i < 3; i++)
				{
					for(j = 0; j < 3; j++)
					{
						bs = Math.Log(ab38[i] * ab38[j]);
 
						returnvar += ra408[i + 1, 13] * ra408[j + 1, 13] * (1.0 - ra408[i, j]) * 
							(-1.0 / (4.0 * Math.Exp(1.5 * bs)) * (ab38[i] * cf38[j] + cf38[i] * ab38[j]) * (ab38[i] * cf38[j] + cf38[i] * ab38[j]) + 1.0 / (2.0 * Math.Exp(0.5 * bs)) * (ab38[i] * cp38[j] + 2.0 * cf38[i] * cf38[j] + ab38[j] * cp38[i]));
					}
				}
			}

			return returnvar;
		}
			
		//Eos references for 408
		
		protected	double	hf_408a(double p, double t, double v, double density, double hg)
		{			
			// Vapor-to-liquid step: hf = hg − T·(vg − vf)·dP/dT. The type-0 row-3 coefficients
			// give d(ln P)/dT, and multiplying by p turns it into dP/dT.
			double returnvar;

			// return as hf
			//  hf = hg - p (dv/dT)p * (v - 1/density) * t

			returnvar	=	hg - p * (-ra408[3, 0] / (t * t) + ra408[3, 2] + ra408[3, 3] / t) * (v - 1.0 / density) * t;
      
			return	returnvar;
		}

		/// <summary>
		/// Entropy counterpart: sf = sg − (vg − vf)·dP/dT, without the factor T.
		/// </summary>
		protected	double	sf_408a(double p, double t, double v, double density, double sg)
		{
			double returnvar;

			//  return as sf
			//  sf = sg - p (dv/dT)p * (v - 1/density)

			returnvar	=	sg - p * (-ra408[3, 0] / (t * t) + ra408[3, 2] + ra408[3, 3] / t) * (v - 1.0 / density);
      
			return	returnvar;
		}

		protected	double	hg_408a(double p, double t, double v)
		{		
			int	i;
			double aterm;

			// Ideal part: Σ ra408[0, i+3]·t^(i−4)/(i−4) for i = 0..8, skipping i = 4. Column 7
			// instead contributes ln t, the integral of the t⁻¹ term. Exponents run from −4
			// (column 3) to +4 (column 11).
			double ln_t = Math.Log(t);

			//  Step 1 Calculate Exp((I - 4) * lnT) / (I - 4) --> I = 1:9, I != 5
			double hgIvaltemp = ra408[0, 7] * ln_t;
			for(i = 0; i < 9; i++)
			{
				//  Skip the 5th iteration where I = 5
				if(i != 4)
				{
					hgIvaltemp += ra408[0, i+3] * Math.Exp((i - 4) * ln_t) / (i - 4);
				}
			}

			// rt_temp is Z = p·v/(R·t), and bv_temp is B = b·p/(R·t).
			double rt_temp = p * v / (RGC * t);
			double bv_temp = bvar408 * p / (RGC * t);

			aterm = (avar(t, 0) - t * avar(t, 1)) / (bvar408 * RGC * t) * Math.Log(rt_temp / (rt_temp + bv_temp));

			// h = ideal·MW + R·t·(Z + (a − t·a')/(b·R·t)·ln(Z/(Z+B))), plus the offset
			// ra408[0,12].
			double returnvar = hgIvaltemp * MW + RGC * t * (aterm + rt_temp);

			returnvar += ra408[0, 12];

			return	returnvar;
		}

		protected	double	sg_408a(double p, double t, double v)
		{
			int	i;

			double aterm;

			double lnt = Math.Log(t);

			// Same series with exponents shifted down by one, from −5 to +3. Column 8 takes the ln
			// t slot at i = 5.
			double sgIvaltemp = ra408[0, 8] * lnt;
			for(i = 0; i < 9; i++)
			{
				// skip the 6th iteration where I = 5
				if(i != 5)
				{
					sgIvaltemp += ra408[0, i + 3] * Math.Exp((i - 5) * lnt) / (i - 5);
				}
			}

			double tp_temp = bvar408 * p / (RGC * t);
			double vp_temp = p * v / (RGC * t);
			double sum = 0.0;

			// Σ x·ln x over rows 1..3 needs each column-13 fraction to be positive, since a zero
			// gives NaN.
			for(i = 1; i < 4; i++)
			{
				sum += ra408[i, 13] * Math.Log(ra408[i, 13]);
			}

			// Residual entropy terms are ln(Z − B) + a'/(b·R)·ln(1 + B/Z), the mixing sum, and
			// −ln(p/101325).
			aterm = Math.Log(vp_temp - tp_temp) + avar(t, 1) / (bvar408 * RGC) * Math.Log(1.0 + tp_temp / vp_temp) + sum - Math.Log(p / 101325);

			double returnvar = sgIvaltemp * MW + RGC * (lnt + aterm);

			returnvar += ra408[0, 13];

			return	returnvar;
		}

		private	double	_dsdt(double t, double v)
		{
			int	i;

			double	returnvar = 0.0;

			double	ax;

			double lnt = Math.Log(t);

			// Each term is the t-derivative of sg_408a's ideal series: c·t^(i−6). This includes
			// c8/t from the c8·ln t term at i = 5.
			for(i = 0; i < 9; i++)
			{
				returnvar += ra408[0, i + 3] * Math.Exp((i - 6) * lnt);
			}

			// The residual slope a''/b·ln((v+b)/v) is added to the MW-scaled ideal slope.
			ax			=	returnvar * MW + avar(t, 2) / bvar408 * Math.Log((v + bvar408) / v);
			returnvar	=	ax;
			
			return		returnvar;
		}

		//Sg3
		protected	void	sg3_408a(double p, double s, out double t, out double v)
		{
			// Same Newton scheme as sg3_39, using tvsp408a, eos2_408a, sg_408a and _dsdt.
			int	iter;

			double xf;				// difference of enthalpy / entropy
			double xc;				// abs test
			double sgiter;
			double dsdt;

			t	=	tvsp408a(p, 1);
			v	=	eos2_408a(p, t);
			sgiter	=	sg_408a(p, t, v);
			xf	=	s - sgiter;
			xc	=	Math.Abs(xf / sgiter);

			iter	=	1;

			while(xc >  HTOL && iter < 25)
			{
				dsdt	=	_dsdt(t, v);
				t	=	t + xf / dsdt;

				v		=	eos2_408a(p, t);
				sgiter	=	sg_408a(p, t, v);

				xf		=	s - sgiter;
				xc		=	Math.Abs(xf / sgiter);
				iter++;
			}
			if(iter >= 25)
			{
				//	if iter >= 25, and still no convergence, return both values at -1.0

				t	=	-1.0;
				v	=	-1.0;
			}
		}

		//Sg2
		protected double rf_408a(double t)
		{
			// Saturated liquid density is c3 + Σ c_(4+i)·tred^((i+1)/3) from row 1, then scaled by
			// CJ/MW.
			int i;
			double answer;
			double temp;        // tred

			//  prm
			double[] prm = new double[4];


			temp = 1.0 - t / TC;

			// Near or above TC the -1 flag is also multiplied by CJ/MW before it is returned.
			if(temp <= 0.00001)
			{
				answer = -1.0;
			}
			else
			{
				prm[0] = Math.Exp(Math.Log(temp) / 3.0);
				prm[1] = prm[0] * prm[0];
				prm[2] = prm[1] * prm[0];
				prm[3] = prm[2] * prm[0];

				answer	=	ra408[1, 3];

				for(i = 0; i < 4; i++)
				{
					answer = answer + ra408[1, i + 4] * prm[i];
				}
			}

			return answer * CJ / MW;
		}

		/// <summary>
		/// cv = t·(∂s/∂T)_v, taken from _dsdt.
		/// </summary>
		protected double cv_408a(double t, double v)
		{
			// return as cv
			return t * _dsdt(t, v);
		}

		protected double cp_408a(double t, double v, out double dpdt, out double dpdv, out double cvpart)
		{
			// calc cv
			cvpart = cv_408a(t, v);


			// cp = cv + t (dp/dt)v2 / (dp/dv)t

			double tw = v * v + bvar408 * v;

			// dP/dv for P = R·t/(v−b) − a/(v² + b·v) is −R·t/(v−b)² + a(2v + b)/(v² + b·v)².
			dpdv = -RGC * t / ((v - bvar408) * (v - bvar408)) + avar(t, 0) * (2.0 * v + bvar408) / (tw * tw);

			dpdt = RGC / (v - bvar408) - avar(t, 1) / (v * v + bvar408 * v);
		
			// cp = cv − t·(∂P/∂T)²/(∂P/∂v), with no CJ factor here.
			return	cvpart - t * dpdt * dpdt / dpdv;
		}

		/// <summary>
		/// Returns cp_408a's cp and discards both pressure derivatives.
		/// </summary>
		protected double cp1_408a(double t, double v, out double cv)
		{
			double cpart1;
			double cpart2;

			return cp_408a(t, v, out cpart1, out cpart2, out cv);
		}

		/// <summary>
		/// Speed of sound is v·√(CJ/MW·(t·(∂P/∂T)²/cv − ∂P/∂v)). A negative argument returns -1.
		/// </summary>
		protected double vos_408a(double t, double v, out double cvpart, out double cppart)
		{
			// calc cp
			double returnvar;   // vos conversion
			double temp1;
			double temp2;

			cppart = cp_408a(t, v, out temp1, out temp2, out cvpart);

			// vos = mdot / ( A * rho)
			returnvar = CJ / MW * (t * temp1 * temp1 / cvpart - temp2);

			// exit if sqrtarg is less than 0
			if(returnvar < 0.0)
			{
				return -1.0;
			}

			return v * Math.Sqrt(returnvar);
		}


		/// <summary>
		/// Chooses ra408 for refno 10 or 56 only, then loads the shared constants from row 2 (ABS
		/// from row 3). bvar408 = Σ x_i·0.08664·RGC·tc_i/pc_i over component rows 1..3.
		/// </summary>
		public void setref_408a()
		{
			int i;

			switch(refno)
			{
				case 10:
					ra408 = coefFX10;
					break;

				case 56:
					ra408 = coefFX56;
					break;
			}

			// properties of the the prop mixture.... calculated from properties of the
			// reference fluids

			MW = ra408[2, 7];
			TC = ra408[2, 3];
			// VC uses MW, so the MW assignment has to come first.
			VC = ra408[2, 5] * MW * .000001;

			PC = ra408[2, 4];
			RGC = ra408[2, 6];

			ABS = ra408[3, 8];
			MINTEMP = ra408[2, 8];

			//SET CONSTANTS NEEDED TO COMPLETE EQUATION OF STATE (SEE REF 3 FOR DETAILS)
			bvar408=	0.0;

			//	x = URea constant * v

			for(i = 1; i < 4; i++)
			{
				bvar408	=	bvar408 + ra408[i, 13] * (0.08664 * RGC * ra408[i, 9] / ra408[i, 10]);
			}
		}


		//Refprop functions & subroutines

		private double eos13b1(double t, double v, out double tcubed, double[] va)
		{
			// P = R·t/v + B(t)/v² + C(t)/v³ + D(t)/v⁴, with B and D including a 1/t³ term. As a
			// side effect it fills va[0..2] with v², v³, v⁴ and returns t³ through tcubed, so the
			// caller's array needs at least three slots.
			tcubed = t * t * t;

			va[0] = v * v;
			va[1] = v * va[0];
			va[2] = v * va[1];

			double eosb1 = RGC * t / v + (raQ[1, 3] + raQ[2, 3] * t + raQ[3, 3] / tcubed) / va[0] + (raQ[1, 4] + raQ[2, 4] * t) / va[1] + (raQ[1, 5] + raQ[2, 5] * t + raQ[3, 5] / tcubed) / va[2];

			return	eosb1;
		}

		// Equation of State & auxillary
		protected double eos1_13b1(double t, double v)
		{
			double eosb1;
			double[] va = new double[3];

			// The t³ output is not needed here and is discarded.
			return eos13b1(t, v, out eosb1, va);
		}

		/// <summary>
		/// Solves the virial pressure equation for v at given p and t by Newton iteration. It
		/// starts from the largest root of vvsptest and returns -1 after 25 passes without
		/// convergence.
		/// </summary>
		protected double eos2_13b1(double p, double t)
		{
			int iter;

			double price, rw, sqr, dpdv, tcubed;
			double[] va = new double[4];                // * variables -> V variables

			// step 2.  Guesses for solutions
			// "guess as v" with vvsp
			price = vvsptest(p, t, 2);

			// hb, tcubed
			double hb = eos13b1(t, price, out tcubed, va);

			// 5.  gain of 3rd var for covergence loop
			va[3] = price * va[2];

			// 1st step convergence criteria
			// p - hb
			rw = p - hb;

			// "|rw/hb|"
			sqr = Math.Abs(rw / hb);

			iter = 1;

			// HTOL = define 1.0 * 10^-8
			while(sqr > HTOL && iter < 25)
			{
				// dP/dv = −R·t/v² − 2B/v³ − 3C/v⁴ − 4D/v⁵, using the coefficients from eos13b1.
				dpdv = -RGC * t / va[0] - 2.0 * (raQ[1, 3] + raQ[2, 3] * t + raQ[3, 3] / tcubed) / va[1] - 3.0 * (raQ[1, 4] + raQ[2, 4] * t) / va[2] - 4.0 * (raQ[1, 5] + raQ[2, 5] * t + raQ[3, 5] / tcubed) / va[3];
				price = price + rw / dpdv;

				// eos function b1
				hb = eos13b1(t, price, out tcubed, va);
				va[3] = price * va[2];

				rw = p - hb;
				sqr = Math.Abs(rw / hb);

				iter = iter + 1;
			}

			if(iter >= 25)
			{
				price = -1.0;
			}

			return price;
		}

		private double hg13b1(double t, double v)
		{
			double hg13b1;

			double ln_t = Math.Log(t);
			double ln_v = Math.Log(v);

			// A closed-form enthalpy in t and v with coefficients written directly in the code.
			// Exp(±3·ln x) stands for x^±3.
			hg13b1 = 0.030832513 * t + 0.000097 * t * t - 2.78333E-08 * Math.Exp(3.0 * ln_t) - 5437782.4 * Math.Exp(-3.0 * ln_t) / v + 1129.9953 * Math.Exp(-3.0 * ln_t) * Math.Exp(-3.0 * ln_v) - (0.92377348 - 0.00040640785 * t) / v + (0.0076211673 - 0.0000045869087 * t) / (v * v) - (0.000044151179 + 0.000000039878922 * t) / Math.Exp(3.0 * ln_v) + 21.422274;

			return hg13b1;
		}

		protected double hg1_13b1(double t, double v)
		{
			// Converts t with Units.ktor and v with Units.lmol_ft3lb before evaluating, then
			// converts the result back with Units.blb_jmol.
			return Units.blb_jmol(hg13b1(Units.ktor(t), Units.lmol_ft3lb(v, MW)), MW);
		}

		private double sg13b1(double t, double v)
		{
			double sg13b1;
			double ln_t = Math.Log(t);
			double ln_v = Math.Log(v);

			// Dividing Math.Log by 2.302585092994046 (ln 10) gives base-10 logarithms for the t
			// and v terms.
			sg13b1 = 0.040295239 * Math.Log(t) / 2.302585092994046 + 0.000194 * t - 0.00000004175 * t * t - 3262669.4 * Math.Exp(-4.0 * ln_t) / v + 484.2837 * Math.Exp(-4.0 * ln_t) * Math.Exp(-3.0 * ln_v) + 0.030699247 * Math.Log(v) / 2.302585092994046 - 0.00040640785 / v + 0.0000022934544 / (v * v) - 0.000000013292974 / Math.Exp(3.0 * ln_v) - 0.0621619;

			return sg13b1;
		}

		protected double sg1_13b1(double t, double v)
		{
			// Same conversion pattern as hg1_13b1, with Units.blbr_jmolk for the entropy result.
			return Units.blbr_jmolk(sg13b1(Units.ktor(t), Units.lmol_ft3lb(v, MW)), MW);
		}

		protected void sg3_13b1(double p, double s, out double t, out double v)
		{
			int iter;

			double k_temp, test;
			double	b;
			double	s1;
			double	s3;
			double	tlm;
			double	xk;
			double	xl;

			// an iteration calculation
			t = tvsp_m(p);
			// The starting temperature comes from tvsp_m(p) and the starting volume from
			// eos2_13b1. Both are converted to the units sg13b1 expects before the first
			// comparison.
			v = eos2_13b1(p, t);

			k_temp = Units.ktor(t);
			tlm = Units.lmol_ft3lb(v, MW);

			s3 = Units.blbr_jmolk(sg13b1(k_temp, tlm), MW);

			xk = s - s3;
			test = Math.Abs(xk / s3);

			iter = 1;

			while(test > HTOL && iter < 25)
			{
				xl = Math.Log(k_temp);
				s1 = Math.Log(tlm);

				// b is a temperature slope assembled from the terms of sg13b1. Units.blbr2_jmolk2
				// converts it to the units of s, and t then moves by (s − s3)/slope.
				b = 0.09278321664003229 / k_temp + 0.000194 - 0.0000000835 * k_temp + 13050677.6 * Math.Exp(-5.0 * xl) / tlm - 1937.1348 * Math.Exp(-5.0 * xl) * Math.Exp(-3.0 * s1);
				t = t + xk / Units.blbr2_jmolk2(b, MW);
				v = eos2_13b1(p, t);
				k_temp = Units.ktor(t);
				tlm = Units.lmol_ft3lb(v, MW);

				s3 = Units.blbr_jmolk(sg13b1(k_temp, tlm), MW);
				xk = s - s3;
				test = Math.Abs(xk / s3);
				iter++;
			}
			// Failure after 25 passes returns -1 for both t and v.
			if(iter >= 25)
			{
				t = -1.0;
				v = -1.0;
			}
		}

		protected double rf13b1(double t)
		{
			double rf13b1;

			// prh = TC − t. Density is c3 + c4·prh + c5·√prh + c6·prh^(1/3) + c7·prh² from row 0,
			// and the result is -1 within 0.00001 of TC or above it.
			double prh = TC - t;

			if(prh <= 0.00001)
			{
				rf13b1 = -1.0;
			}
			else
			{
				double ln_p = Math.Log(prh);
				rf13b1 = raQ[0, 3] + raQ[0, 4] * prh + raQ[0, 5] * Math.Sqrt(prh) + raQ[0, 6] * Math.Exp(1.0 / 3.0 * ln_p) + raQ[0, 7] * Math.Exp(2.0 * ln_p);
			}

			return rf13b1;
		}

		private double cv_13b1(double t, double v, double[] va)
		{
			double cv13b1;

			// price is t⁴ here. va is filled with v² to v⁵, and cp_13b1 reads those values right
			// after this call.
			double price = Math.Exp(4.0 * Math.Log(t));

			va[0] = v * v;
			va[1] = v * va[0];
			va[2] = v * va[1];
			va[3] = v * va[2];

			// The ideal part is quadratic in t from column 8. The residual −CJ·(12·Q33/(t⁴·v) +
			// 4·Q35/(t⁴·v³)) comes from the 1/t³ terms of B(t) and D(t).
			cv13b1 = (raQ[0, 8] + raQ[1, 8] * t + raQ[2, 8] * t * t) - (12.0 * raQ[3, 3] / price / v + 4.0 * raQ[3, 5] / price / va[1]) * CJ;

			return cv13b1;
		}

		// Cp
		protected double cp_13b1(double t, double v, out double dpdt, out double dpdv, out double cvpart)
		{
			// Relies on cv_13b1 filling va before dpdv reads it, so that call has to stay first.
			// Here price is t³, and dividing it by t again gives the t⁴ in the derivative of the
			// 1/t³ terms.
			double price, rw;
			double[] va = new double[4];

			price = t * t * t;
			cvpart = cv_13b1(t, v, va);

			dpdv = -RGC * t / va[0] - 2.0 * (raQ[1, 3] + raQ[2, 3] * t + raQ[3, 3] / price) / va[1] - 3.0 * (raQ[1, 4] + raQ[2, 4] * t) / va[2] - 4.0 * (raQ[1, 5] + raQ[2, 5] * t + raQ[3, 5] / price) / va[3];

			// (∂P/∂T)_v = R/v + (Q23 − 3·Q33/t⁴)/v² + Q24/v³ + (Q25 − 3·Q35/t⁴)/v⁴.
			dpdt = RGC / v + (raQ[2, 3] - 3.0 * raQ[3, 3] / price / t) / va[0] + raQ[2, 4] / va[1] + (raQ[2, 5] - 3.0 * raQ[3, 5] / price / t) / va[2];

			rw = cvpart - CJ * t * dpdt * dpdt / dpdv;

			return rw;
		}

		// unit conversion
		protected double cp1_13b1(double t, double v, out double cv)
		{
			// Returns cp_13b1's cp and discards both pressure derivatives.
			double price, sqr;

			return cp_13b1(t, v, out price, out sqr, out cv);
		}

		// unit conversion
		protected double vos13b1(double t, double v, out double cvpart, out double cppart)
		{
			// Computes √(1e6·MW·X)/MW, which equals √(1e6·X/MW), the same scaling as vos_39. A
			// negative X returns -1.
			double price, rw, sqr;

			cppart = cp_13b1(t, v, out price, out sqr, out cvpart);

			rw = 1000000.0 * MW * (CJ * t * price * price / cvpart - sqr);

			// exit / return if rw is less than 0
			if(rw < 0.0)
			{
				return -1.0;
			}

			// pass last units back into the program
			return v * Math.Sqrt(rw) / MW;
		}
	}
}
