/*
 * Evaluates thermodynamic properties from three equation-of-state families held in static
 * coefficient tables: a reduced-density power series for R134a (RA134A), a Martin-Hou style form
 * whose table is chosen per refrigerant into raQ, and a cubic with a four-component mixing rule
 * (RAHX). Each family has a forward pressure function and Newton solvers that invert it for
 * volume, temperature or entropy. These solvers stop at 1e-8 relative error or when their counter
 * reaches 25, and then return -1. Enthalpy, entropy, heat capacity and sound speed routines build
 * on the same terms. The 134 routines pass scratch arrays tr, rhor and part between calls: a
 * forward evaluation fills powers of reduced temperature and density that the following derivative
 * step reads, so that call order must be kept. The _m routines read the instance fields raQ and
 * TC, which setref_m loads from refno.
 */
namespace Torlalia
{
    using System;

    public partial class RefProp
    {
        /// <summary>
        /// Returns the mixture attraction parameter (ptype 0), its first temperature derivative
        /// (ptype 1) or its second (any other ptype) for the four components in RAHX rows 0–3. Each
        /// component reads columns 10–12 as tc, pc and w and column 14 as its weight. The 4×4 block
        /// RAHX[j,k], diagonal included, holds the pair interaction values.
        /// </summary>
        private static double avarHX(double t, int ptype)
        {
            double[] ar = new double[4];
            double[] ab = new double[4];
            double[] y = new double[4];
            double m = 0.0;
            for (int i = 0; i < 4; i++)
            {
                double tc = RAHX[i, 10];
                double pc = RAHX[i, 11];
                double w = RAHX[i, 12];
                double w2 = w * w;
                // y[i] = rtop·(1 + m2·(1 − sqrt(t/tc)))². Example: w = 0 gives m2 = 0.37464, and
                // at t = tc aterm is 1, so y[i] = rtop for any w.
                double m2 = 0.37464 + 1.54226 * w - 0.26992 * w2;
                double tr = t / tc;
                double alphasqrt = Math.Sqrt(tr);
                double rtop = 0.457235 * RGCHX * RGCHX * tc * tc / pc;
                double aterm = 1.0 + m2 * (1.0 - alphasqrt);
                y[i] = rtop * aterm * aterm;
                if (ptype != 0)
                {
                    // ab[i] = dy[i]/dt: differentiating aterm² gives
                    // 2·aterm·m2·(−1/(2·sqrt(tr)·tc)), so the factors of 2 cancel.
                    ab[i] = -rtop * m2 * aterm / (alphasqrt * tc);
                }
                if (ptype == 2)
                {
                    // ar[i] = d²y[i]/dt². It is filled only when ptype is exactly 2; any other
                    // nonzero ptype reaches the final branch with ar left at zero.
                    ar[i] = rtop * (m2 * m2 / (2.0 * t * tc) + aterm * m2 / (2.0 * alphasqrt * tc * t));
                }
            }
            if (ptype == 0)
            {
                for (int j = 0; j < 4; j++)
                {
                    for (int k = 0; k < 4; k++)
                    {
                        // Sums over all ordered pairs weight_j·weight_k·sqrt(y_j·y_k)·(1 −
                        // interaction), so each off-diagonal pair enters twice.
                        m += RAHX[j, 14] * RAHX[k, 14] * Math.Sqrt(y[j] * y[k]) * (1.0 - RAHX[j, k]);
                    }
                }
                return m;
            }
            if (ptype == 1)
            {
                for (int j = 0; j < 4; j++)
                {
                    for (int k = 0; k < 4; k++)
                    {
                        // Chain rule on sqrt(u) with u = y_j·y_k, where u' = y_j·y'_k + y'_j·y_k.
                        m += RAHX[j, 14] * RAHX[k, 14] * (1.0 - RAHX[j, k]) * 1.0 / (2.0 * Math.Sqrt(y[j] * y[k])) * (y[j] * ab[k] + ab[j] * y[k]);
                    }
                }
                return m;
            }
            for (int j = 0; j < 4; j++)
            {
                for (int k = 0; k < 4; k++)
                {
                    // Exp(1.5·vlog) and Exp(0.5·vlog) are (y_j·y_k)^1.5 and its square root; the
                    // log needs y_j·y_k > 0.
                    double vlog = Math.Log(y[j] * y[k]);
                    // Second derivative of sqrt(u): −u'²/(4·u^1.5) + u''/(2·u^0.5), with u'' =
                    // y_j·y''_k + 2·y'_j·y'_k + y''_j·y_k.
                    m += RAHX[j, 14] * RAHX[k, 14] * (1.0 - RAHX[j, k]) * (-1.0 / (4.0 * Math.Exp(1.5 * vlog)) * (y[j] * ab[k] + ab[j] * y[k]) * (y[j] * ab[k] + ab[j] * y[k]) + 1.0 / (2.0 * Math.Exp(0.5 * vlog)) * (y[j] * ar[k] + 2.0 * ab[j] * ab[k] + y[k] * ar[j]));
                }
            }
            return m;
        }

        /// <summary>
        /// Keeps only cp and cv from cp_m and discards the two pressure derivatives.
        /// </summary>
        protected double cp1_m(double t, double v, out double cv)
        {
            double dpdv;
            double dpdt;
            return cp_m(t, v, out dpdt, out dpdv, out cv);
        }

        /// <summary>
        /// Keeps only cp and cv from cp_134 and drops its reduced density derivative.
        /// </summary>
        protected static double cp1_134(double t, double v, out double cv)
        {
            double x;
            return cp_134(t, v, out cv, out x);
        }

        /// <summary>
        /// Gets cp from cp − cv = −T·(∂P/∂T)²/(∂P/∂v). cv_m must run first. It also hands back the
        /// exponential of raQ[2,11]·v, e^(−k·t/TC) and ln(v − b), which the derivative sums below
        /// reuse instead of recomputing.
        /// </summary>
        protected double cp_m(double t, double v, out double dpdt, out double dpdv, out double cvpart)
        {
            int n;
            double ea1;
            double ektt;
            double lnvmb;
            cvpart = cv_m(t, v, out ea1, out ektt, out lnvmb);
            // The first term is −R·t/(v − b)², with R = raQ[1,2] and b = raQ[2,2]; Exp(2·lnvmb) is
            // (v − b)². Each loop term is −n·(A + B·t + C·ektt)/(v − b)^(n+1).
            dpdv = (-this.raQ[1, 2] * t) / Math.Exp((double)(2.0 * lnvmb));
            for (n = 2; n <= 5; n++)
            {
                dpdv += (-n * (this.raQ[1, n + 1] + (this.raQ[2, n + 1] * t) + (this.raQ[3, n + 1] * ektt))) / Math.Exp((double)((n + 1) * lnvmb));
            }
            dpdt = this.raQ[1, 2] / (v - this.raQ[2, 2]);
            // d/dt of e^(−k·t/TC) is −(k/TC)·ektt, so ektr carries that factor and the C
            // coefficients are subtracted below.
            double ektr = (this.raQ[1, 11] * ektt) / this.TC;
            for (n = 2; n <= 5; n++)
            {
                dpdt += (this.raQ[2, n + 1] - (this.raQ[3, n + 1] * ektr)) / Math.Exp((double)(n * lnvmb));
            }
            // cv_m sets ea1 to 0 when its exponent is 0 or beyond ±30; that drops the exponential
            // term here and avoids dividing by zero.
            if (ea1 != 0.0)
            {
                dpdv -= (this.raQ[2, 11] + (((2.0 * this.raQ[2, 11]) * this.raQ[0, 11]) * ea1)) / (ea1 * Math.Exp(2.0 * Math.Log(1.0 + (this.raQ[0, 11] * ea1)))) * ((this.raQ[1, 7] + (this.raQ[2, 7] * t)) + (this.raQ[3, 7] * ektt));
                dpdt += (this.raQ[2, 7] - (this.raQ[3, 7] * ektr)) / (ea1 * (1.0 + (this.raQ[0, 11] * ea1)));
            }
            // Example: dpdt = 0.5, dpdv = −2 and t = 300 add −1000·300·0.25/(−2) = 37500 to
            // cvpart.
            return (cvpart - ((1000.0 * t) * ((dpdt * dpdt) / dpdv)));
        }

        /// <summary>
        /// cv_134 fills tr[0..5] with powers of t/TC_134 and rhor[0..8] with powers of VC_134/v,
        /// and parts is then reused twice. The out value y is the reduced ∂P/∂ρ, which vos134
        /// scales into a sound speed.
        /// </summary>
        protected static double cp_134(double t, double v, out double cvpart, out double y)
        {
            double[] tr = new double[6];
            double[] rhor = new double[9];
            double[] parts = new double[8];
            cvpart = cv_134(t, v, tr, rhor, parts);
            double constant = (PC_134 * VC_134) / (RGC_134 * TC_134);
            // First pass: each coefficient's 1/tr^n terms are differentiated in temperature.
            // rfactor combines them with the ideal term rhor[0]/constant into a reduced ∂P/∂T at
            // constant density.
            parts[0] = ((RA134A[0, 1] / tr[1]) + ((2.0 * RA134A[0, 2]) / tr[2])) + ((3.0 * RA134A[0, 3]) / tr[3]) + ((5.0 * RA134A[0, 4]) / tr[5]);
            parts[1] = ((RA134A[0, 6] / tr[1]) + ((2.0 * RA134A[0, 7]) / tr[2])) + ((3.0 * RA134A[0, 8]) / tr[3]);
            parts[2] = ((RA134A[0, 10] / tr[1]) + ((2.0 * RA134A[0, 11]) / tr[2]));
            parts[3] = ((RA134A[0, 13] / tr[1]) + ((2.0 * RA134A[0, 14]) / tr[2]));
            parts[4] = ((RA134A[0, 16] / tr[1]) + ((2.0 * RA134A[0, 17]) / tr[2]));
            parts[5] = ((RA134A[0, 19] / tr[1]) + ((2.0 * RA134A[0, 20]) / tr[2]));
            parts[6] = RA134A[0, 21] / tr[1];
            parts[7] = ((RA134A[0, 23] / tr[1]) + ((2.0 * RA134A[0, 24]) / tr[2]));
            double rfactor = rhor[0] / constant;
            for (int i = 0; i < 8; i++)
            {
                rfactor -= parts[i] * rhor[i + 1];
            }
            // Second pass overwrites parts with the same series coefficients eos_134 uses, to form
            // the density derivative.
            parts[0] = ((RA134A[0, 0] + (RA134A[0, 1] / tr[0])) + (RA134A[0, 2] / tr[1])) + (RA134A[0, 3] / tr[2]) + (RA134A[0, 4] / tr[4]);
            parts[1] = ((RA134A[0, 5] + (RA134A[0, 6] / tr[0])) + (RA134A[0, 7] / tr[1])) + (RA134A[0, 8] / tr[2]);
            parts[2] = (RA134A[0, 9] + (RA134A[0, 10] / tr[0])) + (RA134A[0, 11] / tr[1]);
            parts[3] = (RA134A[0, 12] + (RA134A[0, 13] / tr[0])) + (RA134A[0, 14] / tr[1]);
            parts[4] = (RA134A[0, 15] + (RA134A[0, 16] / tr[0])) + (RA134A[0, 17] / tr[1]);
            parts[5] = (RA134A[0, 18] + (RA134A[0, 19] / tr[0])) + (RA134A[0, 20] / tr[1]);
            parts[6] = RA134A[0, 21] / tr[0];
            parts[7] = (RA134A[0, 22] + (RA134A[0, 23] / tr[0])) + (RA134A[0, 24] / tr[1]);
            // Term i carries density power i+2, which is where the factor i+2 comes from.
            y = tr[0] / constant;
            for (int i = 0; i < 8; i++)
            {
                y += (parts[i] * rhor[i]) * (i + 2);
            }
            // The cp − cv identity in reduced form: rhor[1] is the squared reduced density, and
            // multiplying by RGC_134 restores the units of cvpart.
            double cp = (cvpart / RGC_134) + (((constant * tr[0]) / rhor[1]) * rfactor * rfactor / y);
            return cp * RGC_134;
        }

        /// <summary>
        /// Finds cv from the second temperature derivatives of each series coefficient (2/tr²,
        /// 6/tr³, ...), weighted by density powers. The ideal part is RA134A[1,6] − 1 plus terms in
        /// RA134A[1,7..9]. tr needs length ≥6 and rhor ≥9, and both are left filled for cp_134. The
        /// local named tc holds PC_134·VC_134/(RGC_134·TC_134), not a temperature.
        /// </summary>
        protected static double cv_134(double t, double v, double[] tr, double[] rhor, double[] part)
        {
            int loop;
            double tc = PC_134 * VC_134 / (RGC_134 * TC_134);
            tr[0] = t / TC_134;
            for (loop = 1; loop <= 5; loop++)
            {
                tr[loop] = tr[0] * tr[loop - 1];
            }
            rhor[0] = VC_134 / v;
            for (loop = 1; loop <= 8; loop++)
            {
                rhor[loop] = rhor[0] * rhor[loop - 1];
            }
            part[0] = ((2.0 * RA134A[0, 1]) / tr[1]) + ((6.0 * RA134A[0, 2]) / tr[2]) + ((12.0 * RA134A[0, 3]) / tr[3]) + ((30.0 * RA134A[0, 4]) / tr[5]);
            part[1] = ((2.0 * RA134A[0, 6]) / tr[1]) + ((6.0 * RA134A[0, 7]) / tr[2]) + ((12.0 * RA134A[0, 8]) / tr[3]);
            part[2] = ((2.0 * RA134A[0, 10]) / tr[1]) + ((6.0 * RA134A[0, 11]) / tr[2]);
            part[3] = ((2.0 * RA134A[0, 13]) / tr[1]) + ((6.0 * RA134A[0, 14]) / tr[2]);
            part[4] = ((2.0 * RA134A[0, 16]) / tr[1]) + ((6.0 * RA134A[0, 17]) / tr[2]);
            part[5] = ((2.0 * RA134A[0, 19]) / tr[1]) + ((6.0 * RA134A[0, 20]) / tr[2]);
            part[6] = (2.0 * RA134A[0, 21]) / tr[1];
            part[7] = ((2.0 * RA134A[0, 23]) / tr[1]) + ((6.0 * RA134A[0, 24]) / tr[2]);
            double sum = 0.0;
            for (loop = 0; loop < 8; loop++)
            {
                // Term loop has density power loop+1; dividing by loop+1 integrates it along an
                // isotherm from zero density.
                sum -= (part[loop] * rhor[loop]) / ((double)(loop + 1));
            }
            sum = (tc * sum) + RA134A[1, 6] - 1.0;
            for (loop = 0; loop <= 2; loop++)
            {
                sum += RA134A[1, loop + 7] * tr[loop];
            }
            return (sum * RGC_134);
        }

        /// <summary>
        /// Returns cv and outputs ea1, ektt and ln(v − b) for cp_m to reuse. The residual comes
        /// from the C coefficients of the (v − b) series and the exponential term. The ideal part
        /// is a + b·t + c·t² + d·t³ + f/t² + g·t⁴.
        /// </summary>
        private double cv_m(double t, double v, out double ea1, out double ektt, out double lnvmb)
        {
            int n;
            double eaterm;
            double expreduced = (this.raQ[1, 11] * t) / this.TC;
            // When |k·t/TC| exceeds 30, ektt is set to 0 instead of evaluating the exponential.
            if (Math.Abs(expreduced) > 30.0)
            {
                ektt = 0.0;
            }
            else
            {
                ektt = Math.Exp(-expreduced);
            }
            double eatemp = this.raQ[2, 11] * v;
            double tlogarg = t * t;
            double tln = Math.Log(t);
            lnvmb = Math.Log(v - this.raQ[2, 2]);
            // A zero or out-of-range exponent zeroes ea1 and eaterm, which removes the exponential
            // term. When raQ[0,11] is 0, z is 0 and no log is taken.
            if ((Math.Abs(eatemp) > 30.0) || (eatemp == 0.0))
            {
                ea1 = eaterm = 0.0;
            }
            else
            {
                ea1 = Math.Exp(eatemp);
                double z = (this.raQ[0, 11] == 0.0) ? 0.0 : (this.raQ[0, 11] * Math.Log(1.0 + (1.0 / (this.raQ[0, 11] * ea1))));
                eaterm = (this.raQ[3, 7] / (this.raQ[2, 11] * ea1)) - ((this.raQ[3, 7] * z) / this.raQ[2, 11]);
            }
            double cvint = 0.0;
            for (n = 2; n <= 5; n++)
            {
                // Adds C_n/((n − 1)·(v − b)^(n−1)) for n = 2..5; Exp((1 − n)·lnvmb) is (v −
                // b)^(1−n).
                cvint += (this.raQ[3, n + 1] * Math.Exp((double)((1 - n) * lnvmb))) / ((double)(n - 1));
            }
            // Multiplying by −1000·(k·t/TC)²·ektt/t gives the residual −t·∂²/∂t² of that sum.
            cvint = ((((-1000.0 * expreduced) * expreduced) * ektt) * (cvint + eaterm)) / t;
            cvint += ((((this.raQ[0, 8] + (this.raQ[1, 8] * t)) + ((this.raQ[2, 8] * t) * t)) + (this.raQ[3, 8] * Math.Exp((double)(3.0 * tln)))) + (this.raQ[0, 9] / tlogarg)) + (this.raQ[3, 9] * Math.Exp((double)(4.0 * tln)));
            return cvint;
        }

        /// <summary>
        /// P = PC_134·(RGC_134·t/(v·PC_134) + Σ part[i]·(VC_134/v)^(i+2)). Each part[i] is a
        /// polynomial in 1/tr built from RA134A row 0. The filled tr, rhor and part are read
        /// afterwards by eos2_134 for its Newton slope.
        /// </summary>
        private static double eos_134(double t, double v, double[] tr, double[] rhor, double[] part)
        {
            tr[0] = t / TC_134;
            for (int loop = 1; loop <= 5; loop++)
            {
                tr[loop] = tr[0] * tr[loop - 1];
            }
            rhor[0] = VC_134 / v;
            for (int loop = 1; loop <= 8; loop++)
            {
                rhor[loop] = rhor[0] * rhor[loop - 1];
            }
            part[0] = (RA134A[0, 0] + (RA134A[0, 1] / tr[0])) + (RA134A[0, 2] / tr[1]) + (RA134A[0, 3] / tr[2]) + (RA134A[0, 4] / tr[4]);
            part[1] = (RA134A[0, 5] + (RA134A[0, 6] / tr[0])) + (RA134A[0, 7] / tr[1]) + (RA134A[0, 8] / tr[2]);
            part[2] = (RA134A[0, 9] + (RA134A[0, 10] / tr[0])) + (RA134A[0, 11] / tr[1]);
            part[3] = (RA134A[0, 12] + (RA134A[0, 13] / tr[0])) + (RA134A[0, 14] / tr[1]);
            part[4] = (RA134A[0, 15] + (RA134A[0, 16] / tr[0])) + (RA134A[0, 17] / tr[1]);
            part[5] = (RA134A[0, 18] + (RA134A[0, 19] / tr[0])) + (RA134A[0, 20] / tr[1]);
            part[6] = RA134A[0, 21] / tr[0];
            part[7] = (RA134A[0, 22] + (RA134A[0, 23] / tr[0])) + (RA134A[0, 24] / tr[1]);
            // With every part at zero this reduces to the ideal gas P = RGC_134·t/v.
            double az = (RGC_134 * t) / (v * PC_134);
            for (int loop = 0; loop <= 7; loop++)
            {
                az += part[loop] * rhor[loop + 1];
            }
            return az * PC_134;
        }

        /// <summary>
        /// P = R·t/(v − b) − a/(v² + 2bv − b²). The caller supplies acoef, so a single avarHX call
        /// can serve many volumes at a fixed t.
        /// </summary>
        private static double eos_hx4(double t, double v, double acoef)
        {
            return ((RGCHX * t) / (v - bvarHX)) - (acoef / (((v * v) + ((2.0 * bvarHX) * v)) - (bvarHX * bvarHX)));
        }

        /// <summary>
        /// Allocates scratch arrays sized exactly to the indices eos_134 writes: 6, 9 and 8.
        /// </summary>
        protected static double eos1_134(double t, double v)
        {
            double[] tr = new double[6];
            double[] rhor = new double[9];
            double[] parts = new double[8];
            return eos_134(t, v, tr, rhor, parts);
        }

        protected static double eos1_hx4(double t, double v)
        {
            return eos_hx4(t, v, avarHX(t, 0));
        }

        /// <summary>
        /// Runs Newton steps on density (preestimate holds 1/v), starting from the inverse of
        /// vvsptest(p, t, 2). It makes at most 24 updates before the counter reaches 25 (0x19) and
        /// -1 is returned.
        /// </summary>
        protected double eos2_134(double p, double t)
        {
            int loop;
            double[] tr = new double[6];
            double[] rhor = new double[9];
            double[] parts = new double[8];
            double preestimate = 1.0 / this.vvsptest(p, t, 2);
            double peval = eos_134(t, 1.0 / preestimate, tr, rhor, parts);
            double pdiff = p - peval;
            double tstd = Math.Abs((double)(pdiff / peval));
            for (loop = 1; (tstd > 1E-08) && (loop < 0x19); loop++)
            {
                double deriv = 0.0;
                for (int i = 0; i <= 7; i++)
                {
                    // Reads parts and rhor from the eos_134 call at the current estimate, so deriv
                    // is ∂P/∂ρ there.
                    deriv += ((i + 2) * parts[i]) * rhor[i];
                }
                deriv = (deriv * PC_134) * VC_134 + RGC_134 * t;
                preestimate += pdiff / deriv;
                peval = eos_134(t, 1.0 / preestimate, tr, rhor, parts);
                pdiff = p - peval;
                tstd = Math.Abs((double)(pdiff / peval));
            }
            if (loop >= 0x19)
            {
                return -1.0;
            }
            return (1.0 / preestimate);
        }

        /// <summary>
        /// Runs Newton steps on volume with a fixed at the given t for the whole iteration. It
        /// starts from vvsptest(p, t, 2) and returns -1 when the counter reaches 25.
        /// </summary>
        protected double eos2_hx4(double p, double t)
        {
            int iter;
            double v = this.vvsptest(p, t, 2);
            double bracketx = avarHX(t, 0);
            double peval = eos_hx4(t, v, bracketx);
            double tem = p - peval;
            double tstd = Math.Abs((double)(tem / peval));
            for (iter = 1; (tstd > 1E-08) && (iter < 0x19); iter++)
            {
                double sq = (v * v) + ((2.0 * bvarHX) * v) - bvarHX * bvarHX;
                // ∂P/∂v = −R·t/(v − b)² + a·(2v + 2b)/sq², with the numerator written as 2a·(v +
                // b).
                double deriv = (-(RGCHX * t) / ((v - bvarHX) * (v - bvarHX))) + 2.0 * bracketx * (v + bvarHX) / (sq * sq);
                v += tem / deriv;
                peval = eos_hx4(t, v, bracketx);
                tem = p - peval;
                tstd = Math.Abs((double)(tem / peval));
            }
            if (iter >= 0x19)
            {
                v = -1.0;
            }
            return v;
        }

        /// <summary>
        /// Takes the vapour value hg and subtracts t·(v − 1/density)·p·g. Here g is d/dt of c1/t +
        /// c2·t + c3·t² + c4·(c5 − t)·ln(c5 − t)/t, using RA134A[1,1..5]. So p·g is dp/dt for that
        /// curve, and the subtraction is the Clapeyron relation.
        /// </summary>
        protected static double hf_134(double p, double t, double v, double density, double hg)
        {
            double diff = RA134A[1, 5] - t;
            // At or above RA134A[1,5] − 0.0001, diff becomes 1, so ln(diff) = 0 and that term
            // drops instead of taking the log of a non-positive value.
            if (diff < 0.0001)
            {
                diff = 1.0;
            }
            double h = hg - (p * (((((-RA134A[1, 1] - ((RA134A[1, 4] * RA134A[1, 5]) * Math.Log(diff))) / (t * t)) - (RA134A[1, 4] / t)) + RA134A[1, 2]) + ((2.0 * RA134A[1, 3]) * t)) * (v - (1.0 / density))) * t;
            return h;
        }

        /// <summary>
        /// Uses the same Clapeyron term without the factor t, since the entropy gap is the enthalpy
        /// gap divided by t.
        /// </summary>
        protected static double sf_134(double p, double t, double v, double density, double sg)
        {
            double diff = RA134A[1, 5] - t;
            if (diff < 0.0001)
            {
                diff = 1.0;
            }
            double s = sg - (p * (((((-RA134A[1, 1] - ((RA134A[1, 4] * RA134A[1, 5]) * Math.Log(diff))) / (t * t)) - (RA134A[1, 4] / t)) + RA134A[1, 2]) + ((2.0 * RA134A[1, 3]) * t)) * (v - (1.0 / density)));
            return s;
        }

        /// <summary>
        /// Evaluates the vapour routine at the volume 1/density.
        /// </summary>
        protected static double hf_hx4(double p, double t, double density)
        {
            return hg_hx4(p, t, 1.0 / density);
        }

        protected static double sf_hx4(double t, double density)
        {
            return sg_hx4(t, 1.0 / density);
        }

        /// <summary>
        /// The density part uses coefficients with factors 2..11 that come from combining each term
        /// with its temperature derivative. The ideal part is integrated from the reference t0 =
        /// ABS_134/TC_134 with RA134A[1,18] as constant. It writes tr[0..4] and rhor[0..7], which
        /// are the exact lengths hg1_134 allocates.
        /// </summary>
        protected static double hg_134(double t, double v, double[] tr, double[] rhor, double[] part)
        {
            double m = (PC_134 * VC_134) / (RGC_134 * TC_134);
            tr[0] = t / TC_134;
            double t0 = ABS_134 / TC_134;
            double tloge = Math.Log(t0);
            for (int loop = 1; loop <= 4; loop++)
            {
                tr[loop] = tr[0] * tr[loop - 1];
            }
            rhor[0] = VC_134 / v;
            for (int loop = 1; loop <= 7; loop++)
            {
                rhor[loop] = rhor[0] * rhor[loop - 1];
            }
            part[0] = ((2.0 * RA134A[0, 0]) + ((3.0 * RA134A[0, 1]) / tr[0])) + ((4.0 * RA134A[0, 2]) / tr[1]) + ((5.0 * RA134A[0, 3]) / tr[2]) + ((7.0 * RA134A[0, 4]) / tr[4]);
            part[1] = ((3.0 * RA134A[0, 5]) + ((4.0 * RA134A[0, 6]) / tr[0])) + ((5.0 * RA134A[0, 7]) / tr[1]) + ((6.0 * RA134A[0, 8]) / tr[2]);
            part[2] = ((4.0 * RA134A[0, 9]) + ((5.0 * RA134A[0, 10]) / tr[0])) + ((6.0 * RA134A[0, 11]) / tr[1]);
            part[3] = ((5.0 * RA134A[0, 12]) + ((6.0 * RA134A[0, 13]) / tr[0])) + ((7.0 * RA134A[0, 14]) / tr[1]);
            part[4] = ((6.0 * RA134A[0, 15]) + ((7.0 * RA134A[0, 16]) / tr[0])) + ((8.0 * RA134A[0, 17]) / tr[1]);
            part[5] = ((7.0 * RA134A[0, 18]) + ((8.0 * RA134A[0, 19]) / tr[0])) + ((9.0 * RA134A[0, 20]) / tr[1]);
            part[6] = (9.0 * RA134A[0, 21]) / tr[0];
            part[7] = ((9.0 * RA134A[0, 22]) + ((10.0 * RA134A[0, 23]) / tr[0])) + ((11.0 * RA134A[0, 24]) / tr[1]);
            double az = 0.0;
            for (int loop = 0; loop <= 7; loop++)
            {
                az += (part[loop] * rhor[loop]) / ((double)(loop + 1));
            }
            // Adds c_k·(tr^(k+1) − t0^(k+1))/(k+1) for k = 0..3 from RA134A[1,6..9];
            // Exp((loop+1)·tloge) is t0^(loop+1). Example for loop 0: c6·(tr − t0).
            double sum = t0 + RA134A[1, 18];
            for (int loop = 0; loop <= 3; loop++)
            {
                sum += (RA134A[1, loop + 6] * (tr[loop] - Math.Exp(((double)(loop + 1)) * tloge))) / ((double)(loop + 1));
            }
            // m = PC_134·VC_134/(RGC_134·TC_134), so after the final ·VC_134·PC_134 the ideal part
            // is scaled by RGC_134·TC_134.
            sum = az + sum / m;
            return (sum * VC_134 * PC_134);
        }

        protected static double hg1_134(double t, double v)
        {
            double[] tr = new double[5];
            double[] rhor = new double[8];
            double[] parts = new double[8];
            return hg_134(t, v, tr, rhor, parts);
        }

        /// <summary>
        /// The ideal part is the integral of cv_m's polynomial: a·t + b·t²/2 + c·t³/3 + d·t⁴/4 −
        /// f/t + g·t⁵/5, plus raQ[1,9]. It also adds 1000·p·v and residual terms from the (v − b)
        /// series and the exponential term, where (1 + k·t/TC)·ektt comes from combining each C
        /// term with its temperature derivative. The guards on both exponentials match cv_m.
        /// </summary>
        public double hg_m(double p, double t, double v)
        {
            int loop;
            double tlg;
            double pv;
            double expreduced = (this.raQ[1, 11] * t) / this.TC;
            if (Math.Abs(expreduced) > 30.0)
            {
                tlg = 0.0;
            }
            else
            {
                tlg = Math.Exp(-expreduced);
            }
            double eatemp = this.raQ[2, 11] * v;
            double lg2mb = Math.Log(v - this.raQ[2, 2]);
            double tln = Math.Log(t);
            if ((Math.Abs(eatemp) > 30.0) || (eatemp == 0.0))
            {
                pv = 0.0;
            }
            else
            {
                double ea1 = Math.Exp(eatemp);
                double temp = (this.raQ[0, 11] == 0.0) ? 0.0 : (this.raQ[0, 11] * Math.Log((this.raQ[0, 11] * ea1 + 1.0) / (this.raQ[0, 11] * ea1)));
                pv = 1000.0 * ((this.raQ[1, 7] / this.raQ[2, 11]) * ((1.0 / ea1) - temp) + (tlg * (1.0 + expreduced)) * ((this.raQ[3, 7] / (this.raQ[2, 11] * ea1)) - ((this.raQ[3, 7] * temp) / this.raQ[2, 11])));
            }
            double xf = ((((this.raQ[0, 8] * t) + ((this.raQ[1, 8] * t) * t) / 2.0) + ((this.raQ[2, 8] * Math.Exp((double)(3.0 * tln))) / 3.0)) + ((this.raQ[3, 8] * Math.Exp((double)(4.0 * tln))) / 4.0)) - (this.raQ[0, 9] / t);
            xf += ((this.raQ[3, 9] * Math.Exp((double)(5.0 * tln))) / 5.0) + 1000.0 * (p * v) + this.raQ[1, 9] + pv;
            for (loop = 2; loop <= 5; loop++)
            {
                double vterm = Math.Exp((double)((1 - loop) * lg2mb));
                xf += 1000.0 * ((this.raQ[1, loop + 1] + ((1.0 + expreduced) * this.raQ[3, loop + 1]) * tlg) * vterm) / ((double)(loop - 1));
            }
            return xf;
        }

        /// <summary>
        /// Returns PCHX·exp(c0 + c1/tr + c2·ln(tr) + c3·tr⁶). type 0 reads RAHX[4,0..3] and any
        /// other type reads RAHX[4,4..7]. Example: at tr = 1 the result is PCHX·e^(c0+c1).
        /// </summary>
        private static double presshx4(double t, int type)
        {
            double sumex;
            double tr = t / TCHX;
            double ln = Math.Log(tr);
            if (type == 0)
            {
                sumex = RAHX[4, 0] + RAHX[4, 1] / tr + RAHX[4, 2] * ln + RAHX[4, 3] * Math.Exp(6.0 * ln);
            }
            else
            {
                sumex = RAHX[4, 4] + RAHX[4, 5] / tr + RAHX[4, 6] * ln + RAHX[4, 7] * Math.Exp(6.0 * ln);
            }
            return (Math.Exp(sumex) * PCHX);
        }

        /// <summary>
        /// Equals the integral from v to infinity of dv/(v² + 2bv − b²). That denominator factors
        /// as (v + (1 − √2)·b)·(v + (1 + √2)·b), which gives the two literals and the 2√2·b
        /// divisor.
        /// </summary>
        private static double prsv_resHX(double v)
        {
            return (-1.0 / (2.0 * bvarHX * SQRT_2)) * Math.Log((v + (bvarHX * -0.4142135623730001)) / (v + (bvarHX * 2.414213562373)));
        }

        protected static double pvsthx4(double t, int type)
        {
            return presshx4(t, type);
        }

        /// <summary>
        /// Inverts presshx4 for temperature with Newton steps, starting from tvspest(p). The slope
        /// is P·(−c1·TCHX/t² + c2/t + 6·c3·t⁵/TCHX⁶), and tpow holds t⁵/TCHX⁶ at the starting
        /// temperature.
        /// </summary>
        protected double tvsphx4(double p, int type)
        {
            int iter;
            double t = tvspest(p);
            double peval = presshx4(t, type);
            double tem = p - peval;
            double tstd = Math.Abs((double)(tem / peval));
            double tpow = Math.Exp(5.0 * Math.Log(t)) / Math.Exp(6.0 * Math.Log(TCHX));
            for (iter = 1; (tstd > 1E-08) && (iter < 0x19); iter++)
            {
                double deriv;
                if (type == 0)
                {
                    deriv = peval * ((-RAHX[4, 1] * TCHX / (t * t)) + (RAHX[4, 2] / t) + (6.0 * RAHX[4, 3] * tpow));
                }
                else
                {
                    deriv = peval * ((-RAHX[4, 5] * TCHX / (t * t)) + (RAHX[4, 6] / t) + (6.0 * RAHX[4, 7] * tpow));
                }
                t += tem / deriv;
                peval = presshx4(t, type);
                tem = p - peval;
                tstd = Math.Abs((double)(tem / peval));
            }
            if (iter >= 0x19)
            {
                return -1.0;
            }
            return t;
        }

        /// <summary>
        /// Returns 1/VC_134 + Σ RA134A[1,10+k]·(1 − t/TC_134)^(k/3) for k = 1..4, or −1 once 1 −
        /// t/TC_134 ≤ 1e-5. Example: t = 0.5·TC_134 gives powers of about 0.794, 0.630, 0.5 and
        /// 0.397.
        /// </summary>
        protected static double rf134(double t)
        {
            double xf = 1.0 - t / TC_134;
            if (xf <= 0.00001)
            {
                return -1.0;
            }
            double tlg = Math.Log(xf);
            double rgg = 1.0 / VC_134;
            for (int loop = 1; loop <= 4; loop++)
            {
                rgg += RA134A[1, loop + 10] * Math.Exp((loop / 3.0) * tlg);
            }
            return rgg;
        }

        public void setref_134()
        {
            // Copies fixed constants from RA134A row 1, columns 20–25, into the instance fields.
            this.TC = RA134A[1, 23];
            this.PC = RA134A[1, 25];
            this.VC = RA134A[1, 24];
            this.MW = RA134A[1, 22];
            // The gas constant is column 17 divided by MW, so MW must be set first.
            this.RGC = RA134A[1, 17] / this.MW;
            this.ABS = RA134A[1, 20];
            this.MINTEMP = RA134A[1, 21];
        }

        public void setref_m()
        {
            // Any refno not listed leaves raQ as it was, and the constants below are then read
            // from that table.
            switch (this.refno)
            {
                case 13:
                    raQ = RA13;
                    break;

                case 131:
                    raQ = RA13B1;
                    break;

                case 14:
                    raQ = RA14;
                    break;

                case 20:
                    raQ = RAZ20;
                    break;

                case 21:
                    raQ = RA21;
                    break;

                case 23:
                    raQ = RA23;
                    break;

                case 32:
                    raQ = RA32;
                    break;

                case 50:
                    raQ = RAZ50;
                    break;

                case 500:
                    raQ = RA500;
                    break;

                case 502:
                    raQ = RA502;
                    break;

                case 503:
                    raQ = RA503;
                    break;

                case 113:
                    raQ = RA113;
                    break;

                case 115:
                    raQ = RA115;
                    break;

                case 123:
                    raQ = RA123;
                    break;

                case 124:
                    raQ = RA124;
                    break;

                case 125:
                    raQ = RA125;
                    break;

                case 142:
                    raQ = RA142B;
                    break;

                case 143:
                    raQ = RA143A;
                    break;

                case 152:
                    raQ = RA152A;
                    break;

                case 318:
                    raQ = RAC318;
                    break;
            }
            // TC and the cells read here are the ones every _m routine uses, so this must run
            // before them. RGC = raQ[1,2] is also the R in the pressure derivatives.
            this.TC = raQ[3, 2];
            this.PC = raQ[3, 11];
            this.VC = raQ[3, 10];
            this.MW = raQ[2, 10];
            this.RGC = raQ[1, 2];
            this.ABS = raQ[0, 10];
            this.MINTEMP = raQ[1, 10];
        }

        /// <summary>
        /// Runs Newton steps on temperature at fixed p until sg_134 matches s, starting from
        /// tvsp134(p). Each step re-solves v with eos2_134. The slope is cv/t at constant v, built
        /// from the tr and rhor that the last sg_134 call left behind.
        /// </summary>
        protected void sg3_134(double p, double s, out double t, out double v)
        {
            int loop;
            double[] tr = new double[7];
            double[] rhor = new double[8];
            double[] parts = new double[8];
            t = tvsp134(p);
            v = eos2_134(p, t);
            double test = sg_134(t, v, tr, rhor, parts);
            double diff = s - test;
            double tstd = Math.Abs((double)(diff / test));
            for (loop = 1; (tstd > 1E-08) && (loop < 0x19); loop++)
            {
                // Same second-derivative terms as cv_134, but indexed one tr power higher (tr[2]
                // is tr³), which folds in the division by temperature.
                parts[0] = ((((2.0 * RA134A[0, 1]) / tr[2]) + ((6.0 * RA134A[0, 2]) / tr[3])) + ((12.0 * RA134A[0, 3]) / tr[4])) + ((30.0 * RA134A[0, 4]) / tr[6]);
                parts[1] = (((2.0 * RA134A[0, 6]) / tr[2]) + ((6.0 * RA134A[0, 7]) / tr[3])) + ((12.0 * RA134A[0, 8]) / tr[4]);
                parts[2] = ((2.0 * RA134A[0, 10]) / tr[2]) + ((6.0 * RA134A[0, 11]) / tr[3]);
                parts[3] = ((2.0 * RA134A[0, 13]) / tr[2]) + ((6.0 * RA134A[0, 14]) / tr[3]);
                parts[4] = ((2.0 * RA134A[0, 16]) / tr[2]) + ((6.0 * RA134A[0, 17]) / tr[3]);
                parts[5] = ((2.0 * RA134A[0, 19]) / tr[2]) + ((6.0 * RA134A[0, 20]) / tr[3]);
                parts[6] = (2.0 * RA134A[0, 21]) / tr[2];
                parts[7] = ((2.0 * RA134A[0, 23]) / tr[2]) + ((6.0 * RA134A[0, 24]) / tr[3]);
                double deriv = 0.0;
                for (int i = 0; i <= 7; i++)
                {
                    deriv -= (parts[i] * rhor[i]) / ((double)(i + 1));
                }
                deriv = deriv * (PC_134 * VC_134 / (TC_134 * TC_134));
                // Ideal part of cv/t: (c6 − 1)/t + (c7 + c8·tr + c9·tr²)/TC_134.
                double ctest = ((RA134A[1, 6] - 1.0) / t) + (RA134A[1, 7] + RA134A[1, 8] * tr[0] + RA134A[1, 9] * tr[1]) / TC_134;
                deriv += RGC_134 * ctest;
                t += diff / deriv;
                v = eos2_134(p, t);
                test = sg_134(t, v, tr, rhor, parts);
                diff = s - test;
                tstd = Math.Abs((double)(diff / test));
            }
            if (loop >= 0x19)
            {
                t = -1.0;
                v = -1.0;
            }
        }

        /// <summary>
        /// Runs the same temperature search on the raQ equation. The slope is cv0/t plus a residual
        /// term built from the rz and ektt that the last sg_m call returned.
        /// </summary>
        protected void sg3_m(double p, double s, out double t, out double v)
        {
            int loop;
            double rz;
            double ektt;
            t = tvsp_m(p);
            v = eos2_m(p, t);
            double test = sg_m(t, v, out rz, out ektt);
            double ds = s - test;
            double tstd = Math.Abs((double)(ds / test));
            for (loop = 1; (tstd > 1E-08) && (loop < 0x19); loop++)
            {
                double lnT = Math.Log(t);
                double lnVmB = Math.Log(v - raQ[2, 2]);
                double deriv = ((((raQ[0, 8] / t) + raQ[1, 8]) + (raQ[2, 8] * t)) + (raQ[3, 8] * Math.Exp(2.0 * lnT))) + (raQ[0, 9] / Math.Exp(3.0 * lnT));
                deriv += raQ[3, 9] * Math.Exp(3.0 * lnT);
                double sum = 0.0;
                for (int i = 2; i <= 5; i++)
                {
                    sum += (raQ[3, i + 1] * Math.Exp((double)((1 - i) * lnVmB))) / ((double)(1 - i));
                }
                // rz − sum restores the exponential term and the C series; k²·ektt/TC² is the
                // second temperature derivative of e^(−k·t/TC).
                deriv += (-1000.0 * raQ[1, 11] * raQ[1, 11] * ektt) / (TC * TC) * (rz - sum);
                t += ds / deriv;
                v = eos2_m(p, t);
                test = sg_m(t, v, out rz, out ektt);
                ds = s - test;
                tstd = Math.Abs((double)(ds / test));
            }
            if (loop >= 0x19)
            {
                t = -1.0;
                v = -1.0;
            }
        }

        /// <summary>
        /// The density part uses first temperature-derivative coefficients with weights 1/(i+1).
        /// The ideal part is (c6 − 1)·ln(tr/t0) + RA134A[1,19] − ln(rhor[0]) + Σ c_(6+i)·(tr^i −
        /// t0^i)/i. tr needs length ≥7 and rhor ≥8.
        /// </summary>
        private static double sg_134(double t, double v, double[] tr, double[] rhor, double[] part)
        {
            int i;
            double m = (PC_134 * VC_134) / (RGC_134 * TC_134);
            tr[0] = t / TC_134;
            double t0 = ABS_134 / TC_134;
            double tloge = Math.Log(t0);
            for (i = 1; i <= 6; i++)
            {
                tr[i] = tr[0] * tr[i - 1];
            }
            rhor[0] = VC_134 / v;
            for (i = 1; i <= 7; i++)
            {
                rhor[i] = rhor[0] * rhor[i - 1];
            }
            part[0] = ((RA134A[0, 1] / tr[1]) + ((2.0 * RA134A[0, 2]) / tr[2])) + ((3.0 * RA134A[0, 3]) / tr[3]) + ((5.0 * RA134A[0, 4]) / tr[5]);
            part[1] = ((RA134A[0, 6] / tr[1]) + ((2.0 * RA134A[0, 7]) / tr[2])) + ((3.0 * RA134A[0, 8]) / tr[3]);
            part[2] = ((RA134A[0, 10] / tr[1]) + ((2.0 * RA134A[0, 11]) / tr[2]));
            part[3] = ((RA134A[0, 13] / tr[1]) + ((2.0 * RA134A[0, 14]) / tr[2]));
            part[4] = ((RA134A[0, 16] / tr[1]) + ((2.0 * RA134A[0, 17]) / tr[2]));
            part[5] = ((RA134A[0, 19] / tr[1]) + ((2.0 * RA134A[0, 20]) / tr[2]));
            part[6] = RA134A[0, 21] / tr[1];
            part[7] = ((RA134A[0, 23] / tr[1]) + ((2.0 * RA134A[0, 24]) / tr[2]));
            double az = 0.0;
            for (i = 0; i <= 7; i++)
            {
                az += (part[i] * rhor[i]) / ((double)(i + 1));
            }
            double sum = ((RA134A[1, 6] - 1.0) * Math.Log(tr[0] / t0)) + RA134A[1, 19] - Math.Log(rhor[0]);
            for (i = 1; i <= 3; i++)
            {
                sum += (RA134A[1, i + 6] * (tr[i - 1] - Math.Exp((double)(i * tloge)))) / ((double)i);
            }
            // m converts the reduced density sum to the same scale before the final ·RGC_134.
            sum = sum + (m * az);
            return (sum * RGC_134);
        }

        protected static double sg1_134(double t, double v)
        {
            double[] tr = new double[7];
            double[] rhor = new double[8];
            double[] parts = new double[8];
            return sg_134(t, v, tr, rhor, parts);
        }

        protected double sg1_m(double t, double v)
        {
            double x;
            double temp;
            return this.sg_m(t, v, out x, out temp);
        }

        /// <summary>
        /// Also outputs ektt and rz, the exponential term's temperature-derivative part, for
        /// sg3_m's slope. The ideal part is a·ln t + b·t + c·t²/2 + d·t³/3 − f/(2t²) + g·t⁴/4 +
        /// raQ[2,9] + 1000·R·ln(v − b).
        /// </summary>
        private double sg_m(double t, double v, out double rz, out double ektt)
        {
            int n;
            double tlg;
            double expreduced = (this.raQ[1, 11] * t) / this.TC;
            if (Math.Abs(expreduced) > 30.0)
            {
                ektt = 0.0;
            }
            else
            {
                ektt = Math.Exp(-expreduced);
            }
            double eatemp = this.raQ[2, 11] * v;
            double lg2mb = Math.Log(v - this.raQ[2, 2]);
            double tln = Math.Log(t);
            double tlogarg = t * t;
            if ((Math.Abs(eatemp) > 30.0) || (eatemp == 0.0))
            {
                tlg = rz = 0.0;
            }
            else
            {
                double ea1 = Math.Exp(eatemp);
                double temp = (this.raQ[0, 11] == 0.0) ? 0.0 : (this.raQ[0, 11] * Math.Log((this.raQ[0, 11] * ea1 + 1.0) / (this.raQ[0, 11] * ea1)));
                rz = ((this.raQ[1, 11] * ektt) / this.TC) * ((this.raQ[3, 7] / (this.raQ[2, 11] * ea1)) - ((this.raQ[3, 7] * temp) / this.raQ[2, 11]));
                tlg = 1000.0 * ((this.raQ[2, 7] / this.raQ[2, 11]) * ((1.0 / ea1) - temp) - rz);
            }
            double xf = ((((this.raQ[0, 8] * tln) + (this.raQ[1, 8] * t)) + (this.raQ[2, 8] * tlogarg) / 2.0) + ((this.raQ[3, 8] * Math.Exp((double)(3.0 * tln))) / 3.0)) - this.raQ[0, 9] / (2.0 * tlogarg);
            xf += ((this.raQ[3, 9] * Math.Exp((double)(4.0 * tln))) / 4.0) + this.raQ[2, 9] + 1000.0 * (this.raQ[1, 2] * lg2mb) - tlg;
            for (n = 2; n <= 5; n++)
            {
                double t1 = Math.Exp((double)((1 - n) * lg2mb));
                xf += 1000.0 * ((this.raQ[2, n + 1] / ((double)(1 - n)) * t1) - (((this.raQ[1, 11] * this.raQ[3, n + 1]) * ektt) * t1) / (this.TC * (1 - n)));
            }
            return xf;
        }

        /// <summary>
        /// c² = (cp/cv)·∂P/∂ρ, where z is the reduced ∂P/∂ρ and is scaled by PC_134·VC_134. A
        /// negative test returns −1, but NaN is not &lt; 0 and passes through to Sqrt.
        /// </summary>
        protected static double vos134(double t, double v, out double cvpart, out double cppart)
        {
            cppart = cp_134(t, v, out cvpart, out double z);
            double test = 1000.0 * ((PC_134 * VC_134) * z) * cppart / cvpart;
            if (!(test < 0.0))
            {
                return Math.Sqrt(test);
            }
            return -1.0;
        }

        /// <summary>
        /// The bracket is −∂P/∂v at constant entropy, through ∂P/∂v − t·(∂P/∂t)²/cv, and v·sqrt of
        /// it gives the sound speed. A negative value returns −1; NaN is not caught.
        /// </summary>
        protected double vos_m(double t, double v, out double cvpart, out double cppart)
        {
            cppart = cp_m(t, v, out double dpdt, out double dpdv, out cvpart);
            double test = 1000000.0 * this.MW * ((1000.0 * t * dpdt * dpdt) / cvpart - dpdv);
            if (!(test < 0.0))
            {
                return ((v * Math.Sqrt(test)) / this.MW);
            }
            return -1.0;
        }
    }
}
