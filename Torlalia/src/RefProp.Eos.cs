using System;

namespace Torlalia
{
	/// <summary>
	/// Built-in equation sets of RefProp that the dispatch calls and the other pieces do not hold: the
	/// Martin-Hou sets on the raQ tables (_m, 114, _11, _50, 407, 410b), the vapour pressure of R-134a and the
	/// remaining routines of the four-component set hx4. Every routine works in the units of its set (see
	/// RefProp.Coef.cs); conv_* and si_* convert to and from the common units.
	/// </summary>
	public partial class RefProp
	{
		#region raQ tables: vapour pressure, liquid density, Martin-Hou equation of state

		/// <summary>Vapour pressure ln p = q0 + q1/T + q2 T + q3 ln T, coefficients in rows 0..3 of column
		/// col of raQ (column 0 dew point, column 1 bubble point)</summary>
		private double pressq(double t, int col)
		{
			return Math.Exp(raQ[0, col] + raQ[1, col] / t + raQ[2, col] * t + raQ[3, col] * Math.Log(t));
		}

		/// <summary>d(ln p)/dT of pressq</summary>
		private double dlnpq(double t, int col)
		{
			return -raQ[1, col] / (t * t) + raQ[2, col] + raQ[3, col] / t;
		}

		/// <summary>Inverts pressq by Newton iteration in x = 1/T, in which ln p is nearly a straight line,
		/// starting at 0.8 Tc. Returns -1 if 25 steps do not converge.</summary>
		private double tvspq(double p, int col)
		{
			int iter;
			double f, df, dx;
			double x = 1.0 / (0.8 * TC);
			double lp = Math.Log(p);

			for (iter = 1; iter < 25; iter++)
			{
				f = raQ[0, col] + raQ[1, col] * x + raQ[2, col] / x - raQ[3, col] * Math.Log(x) - lp;
				df = raQ[1, col] - raQ[2, col] / (x * x) - raQ[3, col] / x;
				dx = f / df;
				x -= dx;
				if (x <= 0.0)
					return -1.0;
				if (Math.Abs(dx / x) < HTOL)
					break;
			}
			if (iter >= 25)
				return -1.0;
			return 1.0 / x;
		}

		/// <summary>Saturated liquid density in the form of rf13b1 on row 0, columns 3..7 of raQ. Returns -1 at or
		/// above Tc.</summary>
		private double rfq(double t)
		{
			double prh = TC - t;

			if (prh <= 0.00001)
				return -1.0;
			double ln_p = Math.Log(prh);
			return raQ[0, 3] + raQ[0, 4] * prh + raQ[0, 5] * Math.Sqrt(prh) + raQ[0, 6] * Math.Exp(ln_p / 3.0) + raQ[0, 7] * Math.Exp(2.0 * ln_p);
		}

		/// <summary>exp(-k T/Tc) of the Martin-Hou temperature terms, cut off as in cv_m</summary>
		private double mhexp(double t)
		{
			double x = raQ[1, 11] * t / TC;

			return (Math.Abs(x) > 30.0) ? 0.0 : Math.Exp(-x);
		}

		/// <summary>Martin-Hou pressure p = RT/(v-b) + sum (A + B T + C exp(-kT/Tc))/(v-b)^n, n = 2..5, and dp/dv.
		/// The tables of RefProp.Coef.cs carry no exponential-volume term.</summary>
		private double eos_m(double t, double v, out double dpdv)
		{
			double vmb = v - raQ[2, 2];
			double ektt = mhexp(t);
			double vn = vmb;
			double p = raQ[1, 2] * t / vmb;

			dpdv = -raQ[1, 2] * t / (vmb * vmb);
			for (int n = 2; n <= 5; n++)
			{
				vn *= vmb;
				double c = raQ[1, n + 1] + raQ[2, n + 1] * t + raQ[3, n + 1] * ektt;
				p += c / vn;
				dpdv -= n * c / (vn * vmb);
			}
			return p;
		}

		/// <summary>(dp/dT) at constant v of eos_m</summary>
		private double dpdt_m(double t, double v)
		{
			double vmb = v - raQ[2, 2];
			double ek = raQ[1, 11] * mhexp(t) / TC;
			double vn = vmb;
			double dpdt = raQ[1, 2] / vmb;

			for (int n = 2; n <= 5; n++)
			{
				vn *= vmb;
				dpdt += (raQ[2, n + 1] - raQ[3, n + 1] * ek) / vn;
			}
			return dpdt;
		}

		/// <summary>Vapour volume at p and t: Newton iteration on eos_m from the vvsptest estimate. A step into the
		/// unstable part of the isotherm (dp/dv not negative) or past half the volume is cut back. Returns -1 if 25
		/// steps do not converge.</summary>
		protected double eos2_m(double p, double t)
		{
			int iter;
			double dpdv, dv;
			double v = vvsptest(p, t, 2);
			double pv = eos_m(t, v, out dpdv);
			double delp = p - pv;
			double test = Math.Abs(delp / pv);

			for (iter = 1; test > HTOL && iter < 25; iter++)
			{
				if (dpdv >= 0.0)
					dv = 0.2 * v;
				else
					dv = delp / dpdv;
				if (dv < -0.5 * v)
					dv = -0.5 * v;
				v += dv;
				pv = eos_m(t, v, out dpdv);
				delp = p - pv;
				test = Math.Abs(delp / pv);
			}
			if (iter >= 25)
				return -1.0;
			return v;
		}

		/// <summary>Martin-Hou enthalpy with the ideal cv raQ[0,8] + raQ[1,8] T + raQ[2,8] T^2; cj turns p·v of the
		/// table into its energy unit</summary>
		private double hg_q(double p, double t, double v, double cj)
		{
			double vmb = v - raQ[2, 2];
			double ektt = mhexp(t);
			double kt = raQ[1, 11] * t / TC;
			double vn = 1.0;
			double res = p * v;

			for (int n = 2; n <= 5; n++)
			{
				vn *= vmb;
				res += (raQ[1, n + 1] + (1.0 + kt) * raQ[3, n + 1] * ektt) / ((n - 1) * vn);
			}
			return raQ[0, 8] * t + raQ[1, 8] * t * t / 2.0 + raQ[2, 8] * t * t * t / 3.0 + raQ[1, 9] + cj * res;
		}

		/// <summary>Martin-Hou entropy, same terms as hg_q</summary>
		private double sg_q(double t, double v, double cj)
		{
			double vmb = v - raQ[2, 2];
			double ek = raQ[1, 11] * mhexp(t) / TC;
			double vn = 1.0;
			double res = raQ[1, 2] * Math.Log(vmb);

			for (int n = 2; n <= 5; n++)
			{
				vn *= vmb;
				res -= (raQ[2, n + 1] - raQ[3, n + 1] * ek) / ((n - 1) * vn);
			}
			return raQ[0, 8] * Math.Log(t) + raQ[1, 8] * t + raQ[2, 8] * t * t / 2.0 + raQ[2, 9] + cj * res;
		}

		/// <summary>cp = cv - T (dp/dT)^2 / (dp/dv); cv is the ideal cv plus the exp(-kT/Tc) terms</summary>
		private double cp_q(double t, double v, double cj, out double cv, out double dpdt, out double dpdv)
		{
			double vmb = v - raQ[2, 2];
			double kr = raQ[1, 11] / TC;
			double vn = 1.0;
			double sum = 0.0;

			for (int n = 2; n <= 5; n++)
			{
				vn *= vmb;
				sum += raQ[3, n + 1] / ((n - 1) * vn);
			}
			cv = raQ[0, 8] + raQ[1, 8] * t + raQ[2, 8] * t * t - cj * kr * kr * t * mhexp(t) * sum;
			eos_m(t, v, out dpdv);
			dpdt = dpdt_m(t, v);
			return cv - cj * t * dpdt * dpdt / dpdv;
		}

		/// <summary>Speed of sound v·sqrt(fs·(cj T (dp/dT)^2/cv - dp/dv)); fs turns p·v of the table into the square of
		/// a speed. Returns -1 when the radicand is negative.</summary>
		private double vos_q(double t, double v, double cj, double fs, out double cvpart, out double cppart)
		{
			double dpdt, dpdv;

			cppart = cp_q(t, v, cj, out cvpart, out dpdt, out dpdv);
			double test = fs * (cj * t * dpdt * dpdt / cvpart - dpdv);
			if (test < 0.0)
				return -1.0;
			return v * Math.Sqrt(test);
		}

		/// <summary>Temperature and volume on the isobar p where the Martin-Hou entropy equals s: Newton iteration
		/// on t from t0 with (ds/dT)p = cp/T. Both are -1 if 25 steps do not converge.</summary>
		private void sg3_q(double p, double s, double t0, double cj, out double t, out double v)
		{
			int iter;
			double cv, dpdt, dpdv, sgiter, delt;

			t = t0;
			v = eos2_m(p, t);
			sgiter = sg_q(t, v, cj);
			delt = s - sgiter;
			for (iter = 1; Math.Abs(delt / sgiter) > HTOL && iter < 25 && v > 0.0; iter++)
			{
				t += delt * t / cp_q(t, v, cj, out cv, out dpdt, out dpdv);
				v = eos2_m(p, t);
				sgiter = sg_q(t, v, cj);
				delt = s - sgiter;
			}
			if (iter >= 25 || v <= 0.0)
			{
				t = -1.0;
				v = -1.0;
			}
		}
		#endregion

		#region _m: tabulated refrigerants in MPa, K, L/mol, J/mol (also R-13B1)

		protected double pvst_m(double t)
		{
			return pressq(t, 0);
		}

		protected double tvsp_m(double p)
		{
			return tvspq(p, 0);
		}

		protected double rf_m(double t)
		{
			return rfq(t);
		}

		/// <summary>Clapeyron: hf = hg - T (dp/dT) (v - 1/density); 1000 turns MPa·L into J</summary>
		protected double hf_m(double p, double t, double v, double density, double hg)
		{
			return hg - 1000.0 * p * dlnpq(t, 0) * (v - 1.0 / density) * t;
		}

		protected double sf_m(double p, double t, double v, double density, double sg)
		{
			return sg - 1000.0 * p * dlnpq(t, 0) * (v - 1.0 / density);
		}
		#endregion

		#region 114: R-114, the _m routines on table RA114

		public void setref_114()
		{
			raQ = RA114;
			setref_m();
		}

		protected double pvst114(double t)
		{
			return pvst_m(t);
		}

		protected double tvsp114(double p)
		{
			return tvsp_m(p);
		}

		protected double rf_114(double p, double t)
		{
			return rf_m(t);
		}

		protected double eos2_114(double p, double t)
		{
			return eos2_m(p, t);
		}

		protected double hg_114(double t, double v)
		{
			double dpdv;

			return hg_m(eos_m(t, v, out dpdv), t, v);
		}

		protected double hf_114(double p, double t, double v, double density, double hg)
		{
			return hf_m(p, t, v, density, hg);
		}

		protected double sg1_114(double t, double v)
		{
			return sg1_m(t, v);
		}

		protected double sf_114(double p, double t, double v, double density, double sg)
		{
			return sf_m(p, t, v, density, sg);
		}

		protected void sg3_114(double p, double s, out double t, out double v)
		{
			sg3_m(p, s, out t, out v);
		}

		protected double cp1_114(double t, double v, out double cv)
		{
			return cp1_m(t, v, out cv);
		}

		protected double vos114(double t, double v, out double cvpart, out double cppart)
		{
			return vos_m(t, v, out cvpart, out cppart);
		}
		#endregion

		#region _11: R-11, R-12, R-22 in kPa, K, L/mol, J/mol (kPa·L = J)

		public void setref_11()
		{
			switch (refno)
			{
				case 11:
					raQ = RA11;
					break;
				case 12:
					raQ = RA12;
					break;
				case 22:
					raQ = RA22;
					break;
			}
			setref_m();
		}

		protected double pvst11(double t)
		{
			return pressq(t, 0);
		}

		protected double tvsp11(double p)
		{
			return tvspq(p, 0);
		}

		protected double rf_11(double t)
		{
			return rfq(t);
		}

		protected double eos2_11(double p, double t)
		{
			return eos2_m(p, t);
		}

		protected double hg1_11(double t, double v)
		{
			double dpdv;

			return hg_q(eos_m(t, v, out dpdv), t, v, 1.0);
		}

		/// <summary>Saturated liquid enthalpy at t from the vapour at the saturation pressure (Clapeyron); 0 if the
		/// vapour volume is not found</summary>
		protected double hf_11(double t, double density)
		{
			double p = pvst11(t);
			double v = eos2_11(p, t);

			if (v <= 0.0)
				return 0.0;
			return hg1_11(t, v) - p * dlnpq(t, 0) * (v - 1.0 / density) * t;
		}

		protected double sg1_11(double t, double v)
		{
			return sg_q(t, v, 1.0);
		}

		protected double sf_11(double t, double density)
		{
			double p = pvst11(t);
			double v = eos2_11(p, t);

			if (v <= 0.0)
				return 0.0;
			return sg1_11(t, v) - p * dlnpq(t, 0) * (v - 1.0 / density);
		}

		protected void sg3_11(double p, double s, out double t, out double v)
		{
			sg3_q(p, s, tvsp11(p), 1.0, out t, out v);
		}

		protected double cp1_11(double t, double v, out double cv)
		{
			double dpdt, dpdv;

			return cp_q(t, v, 1.0, out cv, out dpdt, out dpdv);
		}

		/// <summary>Speed of sound in m/s: kPa·L/mol is J/mol, 1000/MW per kg</summary>
		protected double vos_11(double t, double v, out double cvpart, out double cppart)
		{
			return vos_q(t, v, 1.0, 1000.0 / MW, out cvpart, out cppart);
		}
		#endregion

		#region _50: R-410A, R-32, R-507A, R-123, R-124, R-125, R-143a in psia, R, ft3/lb, Btu/lb (raQ set by setref_m)

		protected double pvst_50(double t)
		{
			return pressq(t, 0);
		}

		protected double tvsp_50(double p)
		{
			return tvspq(p, 0);
		}

		protected double rf_50(double t)
		{
			return rfq(t);
		}

		protected double hg_50(double p, double t, double v)
		{
			return hg_q(p, t, v, JENGL);
		}

		protected double hf_50(double p, double t, double v, double density, double hg)
		{
			return hg - JENGL * p * dlnpq(t, 0) * (v - 1.0 / density) * t;
		}

		protected double sg1_50(double t, double v)
		{
			return sg_q(t, v, JENGL);
		}

		protected double sf_50(double p, double t, double v, double density, double sg)
		{
			return sg - JENGL * p * dlnpq(t, 0) * (v - 1.0 / density);
		}

		protected void sg3_50(double p, double s, out double t, out double v)
		{
			sg3_q(p, s, tvsp_50(p), JENGL, out t, out v);
		}

		protected double cp1_50(double t, double v, out double cv)
		{
			double dpdt, dpdv;

			return cp_q(t, v, JENGL, out cv, out dpdt, out dpdv);
		}

		/// <summary>Speed of sound in ft/s</summary>
		protected double vos50(double t, double v, out double cvpart, out double cppart)
		{
			return vos_q(t, v, JENGL, FT2S2, out cvpart, out cppart);
		}
		#endregion

		#region 407: R-407A, R-407B, R-407F in psia, R, ft3/lb, Btu/lb; type 0 bubble point, other types dew point

		public void setref_407()
		{
			switch (refno)
			{
				case 60:
					raQ = RA60;
					break;
				case 61:
					raQ = RA61;
					break;
				case 4075:
					raQ = RA4075;
					break;
			}
			setref_m();
		}

		protected double pvst407(double t, int type)
		{
			return pressq(t, (type == 0) ? 1 : 0);
		}

		protected double tvsp407(double p, int type)
		{
			return tvspq(p, (type == 0) ? 1 : 0);
		}

		protected double rf_407(double t)
		{
			return rfq(t);
		}

		protected double eos2_407(double p, double t)
		{
			return eos2_m(p, t);
		}

		protected double hg1_407(double p, double t, double v)
		{
			return hg_q(p, t, v, JENGL);
		}

		/// <summary>Saturated liquid (bubble) enthalpy, cubic in T from column 12 of raQ</summary>
		protected double hf_407(double t)
		{
			return raQ[0, 12] + t * (raQ[1, 12] + t * (raQ[2, 12] + t * raQ[3, 12]));
		}

		protected double sg1_407(double t, double v)
		{
			return sg_q(t, v, JENGL);
		}

		/// <summary>Saturated liquid entropy sg - (hg - hf)/T, at the dew temperature of p</summary>
		protected double sf_407(double p, double v, double density, double sg)
		{
			double t = tvsp407(p, 1);

			return sg - (hg1_407(p, t, v) - hf_407(t)) / t;
		}

		protected void sg3_407(double p, double s, out double t, out double v)
		{
			sg3_q(p, s, tvsp407(p, 1), JENGL, out t, out v);
		}

		protected double cp1_407(double t, double v, out double cv)
		{
			double dpdt, dpdv;

			return cp_q(t, v, JENGL, out cv, out dpdt, out dpdv);
		}

		protected double vos407(double t, double v, out double cvpart, out double cppart)
		{
			return vos_q(t, v, JENGL, FT2S2, out cvpart, out cppart);
		}
		#endregion

		#region 410b: R-508B, R-410B in kPa, K, m3/kg, kJ/kg; type 0 bubble point, other types dew point

		public void setref_410b()
		{
			switch (refno)
			{
				case 95:
					raQ = RA95;
					break;
				case 910:
					raQ = RA910;
					break;
			}
			setref_m();
		}

		protected double pvst410b(double t, int type)
		{
			return pressq(t, (type == 0) ? 1 : 0);
		}

		protected double tvsp410b(double p, int type)
		{
			return tvspq(p, (type == 0) ? 1 : 0);
		}

		protected double rf_410b(double t)
		{
			return rfq(t);
		}

		protected double eos2_410b(double p, double t)
		{
			return eos2_m(p, t);
		}

		protected double hg1_410b(double p, double t, double v)
		{
			return hg_q(p, t, v, 1.0);
		}

		protected double hf_410b(double t)
		{
			return raQ[0, 12] + t * (raQ[1, 12] + t * (raQ[2, 12] + t * raQ[3, 12]));
		}

		protected double sg1_410b(double t, double v)
		{
			return sg_q(t, v, 1.0);
		}

		protected double sf_410b(double p, double t, double v, double density, double sg)
		{
			return sg - (hg1_410b(p, t, v) - hf_410b(t)) / t;
		}

		protected void sg3_410b(double p, double s, out double t, out double v)
		{
			sg3_q(p, s, tvsp410b(p, 1), 1.0, out t, out v);
		}

		protected double cp1_410b(double t, double v, out double cv)
		{
			double dpdt, dpdv;

			return cp_q(t, v, 1.0, out cv, out dpdt, out dpdv);
		}

		/// <summary>Speed of sound in m/s: kPa·m3/kg is kJ/kg</summary>
		protected double vos410b(double t, double v, out double cvpart, out double cppart)
		{
			return vos_q(t, v, 1.0, 1000.0, out cvpart, out cppart);
		}
		#endregion

		#region 134: vapour pressure of R-134a

		/// <summary>ln p = A + B/T + C T + D T^2 + E (F-T)/T ln(F-T) from row 1, columns 0..5 of RA134A, the form
		/// whose derivative hf_134 and sf_134 use; kPa</summary>
		protected double pvst134(double t)
		{
			double diff = RA134A[1, 5] - t;

			if (diff < 0.0001)
				diff = 1.0;
			return Math.Exp(RA134A[1, 0] + RA134A[1, 1] / t + RA134A[1, 2] * t + RA134A[1, 3] * t * t + RA134A[1, 4] * (RA134A[1, 5] - t) / t * Math.Log(diff));
		}

		/// <summary>Inverts pvst134 by Newton iteration from tvspest; -1 if 25 steps do not converge</summary>
		protected double tvsp134(double p)
		{
			int iter;
			double t = tvspest(p);
			double pt = pvst134(t);
			double delp = p - pt;

			for (iter = 1; Math.Abs(delp / pt) > HTOL && iter < 25; iter++)
			{
				double diff = RA134A[1, 5] - t;
				if (diff < 0.0001)
					diff = 1.0;
				double dpdt = pt * ((-RA134A[1, 1] - RA134A[1, 4] * RA134A[1, 5] * Math.Log(diff)) / (t * t) - RA134A[1, 4] / t + RA134A[1, 2] + 2.0 * RA134A[1, 3] * t);
				t += delp / dpdt;
				pt = pvst134(t);
				delp = p - pt;
			}
			if (iter >= 25)
				return -1.0;
			return t;
		}
		#endregion

		#region hx4: R-449A, the cubic set of RefProp.4 in bar, K, m3/mol, J/mol

		public void setref_hx4()
		{
			TC = TCHX;
			PC = PCHX;
			MW = MWHX;
			RGC = RGCHX;
			// critical volume from the liquid-density constant (kg/m3) in m3/mol
			VC = MW / (RAHX[4, 10] * CJ);
			ABS = 273.15;
			MINTEMP = 213.15;
			bvarHX = 0.0;
			for (int i = 0; i < 4; i++)
				bvarHX += RAHX[i, 14] * 0.0777961 * RGCHX * RAHX[i, 10] / RAHX[i, 11];
		}

		/// <summary>Saturated liquid density r0 + sum r_k (1 - T/Tc)^(k/3) in kg/m3 (row 4, columns 10..14 of RAHX),
		/// returned in mol/m3; -1 at or above Tc</summary>
		protected double rf_hx4(double t)
		{
			double tred = 1.0 - t / TCHX;

			if (tred <= 0.00001)
				return -1.0;
			double x = Math.Exp(Math.Log(tred) / 3.0);
			double xk = 1.0;
			double rho = RAHX[4, 10];
			for (int k = 11; k <= 14; k++)
			{
				xk *= x;
				rho += RAHX[4, k] * xk;
			}
			return rho * CJ / MW;
		}

		/// <summary>Enthalpy: ideal cp RAHX[i,4] + RAHX[i,5] T + RAHX[i,6] T^2 of the components plus the departure of
		/// the cubic; CJH turns bar·m3 into J</summary>
		protected static double hg_hx4(double p, double t, double v)
		{
			double h = 0.0;

			for (int i = 0; i < 4; i++)
				h += RAHX[i, 14] * (RAHX[i, 4] * t + RAHX[i, 5] * t * t / 2.0 + RAHX[i, 6] * t * t * t / 3.0);
			return h + CJH * (p * v - RGCHX * t + prsv_resHX(v) * (t * avarHX(t, 1) - avarHX(t, 0))) + RAHX[4, 8];
		}

		/// <summary>Entropy, with the ideal gas referred to one atmosphere (KPA_ATM / 100 bar)</summary>
		protected static double sg_hx4(double t, double v)
		{
			double s = 0.0;

			for (int i = 0; i < 4; i++)
				s += RAHX[i, 14] * (RAHX[i, 4] * Math.Log(t) + RAHX[i, 5] * t + RAHX[i, 6] * t * t / 2.0);
			return s + CJH * (RGCHX * Math.Log((v - bvarHX) * KPA_ATM / 100.0 / (RGCHX * t)) + prsv_resHX(v) * avarHX(t, 1)) + RAHX[4, 9];
		}

		private static double cp_hx4(double t, double v, out double dpdt, out double dpdv, out double cvpart)
		{
			double cp0 = 0.0;

			for (int i = 0; i < 4; i++)
				cp0 += RAHX[i, 14] * (RAHX[i, 4] + RAHX[i, 5] * t + RAHX[i, 6] * t * t);
			cvpart = cp0 - CJH * RGCHX + CJH * t * avarHX(t, 2) * prsv_resHX(v);
			double tw = v * v + 2.0 * bvarHX * v - bvarHX * bvarHX;
			dpdv = -RGCHX * t / ((v - bvarHX) * (v - bvarHX)) + 2.0 * avarHX(t, 0) * (v + bvarHX) / (tw * tw);
			dpdt = RGCHX / (v - bvarHX) - avarHX(t, 1) / tw;
			return cvpart - CJH * t * dpdt * dpdt / dpdv;
		}

		protected double cp1_hx4(double t, double v, out double cv)
		{
			double dpdt, dpdv;

			return cp_hx4(t, v, out dpdt, out dpdv, out cv);
		}

		/// <summary>Speed of sound in m/s; -1 when the radicand is negative</summary>
		protected double vos_hx4(double t, double v, out double cvpart, out double cppart)
		{
			double dpdt, dpdv;

			cppart = cp_hx4(t, v, out dpdt, out dpdv, out cvpart);
			double test = CJH * CJ / MW * (CJH * t * dpdt * dpdt / cvpart - dpdv);
			if (test < 0.0)
				return -1.0;
			return v * Math.Sqrt(test);
		}

		/// <summary>Temperature and volume on the isobar p with entropy s, Newton on t with (ds/dT)p = cp/T from the
		/// dew point; both -1 if 25 steps do not converge</summary>
		protected void sg3_hx4(double p, double s, out double t, out double v)
		{
			int iter;
			double dpdt, dpdv, cv, sgiter, delt;

			t = tvsphx4(p, 1);
			v = eos2_hx4(p, t);
			sgiter = sg_hx4(t, v);
			delt = s - sgiter;
			for (iter = 1; Math.Abs(delt / sgiter) > HTOL && iter < 25 && v > 0.0; iter++)
			{
				t += delt * t / cp_hx4(t, v, out dpdt, out dpdv, out cv);
				v = eos2_hx4(p, t);
				sgiter = sg_hx4(t, v);
				delt = s - sgiter;
			}
			if (iter >= 25 || v <= 0.0)
			{
				t = -1.0;
				v = -1.0;
			}
		}
		#endregion
	}
}
