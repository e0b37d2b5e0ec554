/*
 * Returns temperature correlations for the selected refrigerant (`refno`): `mf` for the liquid,
 * `mg` for the saturated vapour and `mg0` for the low-pressure gas. The lb/(hr·ft)-to-centipoise
 * conversion shows these are viscosities. Each correlation answers -1 when the refrigerant or
 * temperature is not covered, and `mg0` then falls back to an estimate from critical constants.
 * `keating` scales `mg0` by the ratio of the critical volume `VC` to a specific volume, and `mge`
 * and the `tpp_*` methods combine these results with saturation pressure, temperature and volume
 * into a `TdpVars` record. The refrigerant-39 helpers give a vapour-pressure equation with its
 * Newton inverse and a cubic equation of state with a Newton solve for volume.
 */
#region Using directives

using System;



#endregion

namespace Torlalia {
	public partial class RefProp {

		/// <summary>
		/// Liquid correlation for temperature t in kelvin, chosen by `refno` and then by a
		/// temperature band; most forms are exp(A + B/t) or cubics in t or in Celsius, and some
		/// branches divide by `CJ`.
		/// </summary>
		public double mf (double t) {
			// Stays -1 for an unlisted `refno`, for a listed case with no formula, and for any t
			// outside every band, so callers must test for a negative result.
			double m=-1;
			double t2, t3, tc, tc2, tc3;
			double r;

			// Powers of t and of the Celsius temperature are computed once, before the switch, so
			// every branch can use them.
			t2 = t * t;
			t3 = t2 * t;
			tc = Units.ktoc (t);
			tc2 = tc * tc;
			tc3 = tc2 * tc;

			switch (refno) {

				// Bands use a lower bound that includes its value and, in most cases, an upper
				// bound that does not; where two bands meet at one value, only the upper formula
				// applies there.
				case 10:
					if ((t >= 210) && (t < 340))
						m = Math.Exp (.3032 - .009105 * t + 2.197E-5 * t2 - 5.345E-8 * t3);
					break;
				case 11:
					// Example: at t = 300 the first branch gives exp(-3.6859 + 840.172/300) =
					// exp(-0.8853) ≈ 0.413.
					if ((t >= 200) && (t < 350))
						m = Math.Exp (-3.6859 + 840.172 / t);
					else if ((t >= 350) && (t < 380))
						m = Math.Exp (-21.6083 + 14409 / t - 2560800 / t2);
					break;
				case 12:
					if ((t >= 170) && (t < 340))
						m = Math.Exp (-3.81728 + 681.713 / t);
					else if ((t >= 340) && (t < 380))
						m = -2.3601 + .01591 * t - .000025 * t2;
					break;
				case 13:
					if ((t >= 200) && (t < 270))
						m = Math.Exp (-4.08106 + 564.472 / t);
					else if ((t >= 270) && (t < 300))
						m = -2.27223 + .019373 * t - 3.875E-5 * t2;
					break;
				case 14:
				case 15:
				case 16:
				case 17:
				case 18:
				case 19:
					break;
				case 20:
					// Blend case: two component `RefProp` objects are built on every call, and
					// their liquid results, with each `rf(t)` and this object's `rf(t)`, are
					// combined by `mfmix`.
					if ((t >= 230) && (t < 353)) {
						RefProp f2 = new RefProp ("32", PgmData);
						RefProp f125 = new RefProp ("125", PgmData);
						// Turns equal mass fractions into the mole fraction of the first
						// component; with molar masses 50 and 100, x1 = 0.01 / (0.01 + 0.005) =
						// 2/3.
						double x1 = .5 / f2.MW / (.5 / f2.MW + .5 / f125.MW);
						m = mfmix (x1, f2.rf (t), f125.rf (t), rf (t), 
							f2.mf (t), f125.mf (t));
					}
					break;
				case 21:
					if ((t >= 170) && (t < 390))
						m = Math.Exp (-3.60233 + 731.876 / t);
					else if ((t >= 390) && (t < 440))
						m = 6.82161 - 5.05821E-2 * t + 1.31151E-04 * t2 
							- 1.15741E-07 * t3;
					break;
				case 22:
					if ((t >= 170) && (t < 310))
						m = Math.Exp (-3.39554 + 532.855 / t);
					else if ((t >= 310) && (t < 360))
						m = -1.65108 + 1.24147E-2 * t - 2.09286E-5 * t2;
					break;
				case 23:
					if ((t >= 200) && (t < 260))
						m = Math.Exp (-4.22738 + 594.41 / t);
					break;
				case 32:
					if ((t >= 230) && (t < 353))
                        m = Math.Exp(2.302585092994046 * (-5.35949 + 550.807 / t + .0172998 * t - 2.8097E-05 * t2));
					break;
				case 39:
					// This polynomial is in kelvin, not Celsius, and is divided by `CJ` inside the
					// branch, unlike `mg0`, which divides at its end.
					if ((t >= 211) && (t <= 356))
						m = (4334 - 35.73 * t + .105 * t2 - 1.07E-4 * t3) / CJ;
					break;
				case 50:
					if ((t >= 230) && (t < 353)) {
						RefProp f2 = new RefProp ("125", PgmData);
						RefProp f125 = new RefProp ("143a", PgmData);
						double x1 = .5 / f2.MW / (.5 / f2.MW + .5 / f125.MW);
						m = mfmix (x1, f2.rf (t), f125.rf (t), rf (t), 
							f2.mf (t), f125.mf (t));
					}
					break;
				case 51:
					break;
				case 52:
					if ((t >= 211) && (t <= 356))
						m = (4602 - 37.6 * t + .11 * t2 - 1.11E-4 * t3) / CJ;
					break;
				case 56:
					if ((t >= 230) && (t < 370))
						m = Math.Exp (9.847 - .1009 * t + .0003198 * t2 - 3.661E-07 * t3);
					break;
				case 57:
				case 58:
				case 59:
					break;
				case 4075:
					// This band and cases 60 and 61 evaluate their exponent in Rankine
					// (`Units.ktor`) rather than in kelvin.
					if ((t >= 200) && (t <= 344)) {
						r = Units.ktor (t);
						m = Math.Exp (3.568094 - 326.99799 / r - .009195 * r);
					}
					break;
				case 60:
					if ((t >= 200) && (t <= 344)) {
						r = Units.ktor (t);
						m = Math.Exp (3.148664 - 327.43764 / r - .0081733 * r);
					}
					break;
				case 61:
					if ((t >= 200) && (t <= 344)) {
						r = Units.ktor (t);
						m = Math.Exp (2.414924 - 166.76928 / r - .0074472 * r);
					}
					break;
				case 62:
					if ((t >= 223) && (t <= 344))
						m = (180.7 - 2.46 * tc + .0202 * tc2 - 1.377E-4 * tc3) / CJ;
					break;
				case 66:
					if ((t >= 211) && (t <= 356))
						m = (4211 - 34.77 * t + .103 * t2 - 1.04E-4 * t3) / CJ;
					break;
				case 80:
					if ((t >= 223) && (t <= 344))
						m = (188.5 - 2.447 * tc + .01956 * tc2 - 1.317E-4 * tc3) / CJ;
					break;
				case 81:
					if ((t >= 223) && (t <= 344))
						m = (196.1 - 2.437 * tc + .01928 * tc2 - 1.326E-4 * tc3) / CJ;
					break;
				case 95:
					if ((t >= 173) && (t <= 284))
						m = (110 - 2.11 * tc - .00492 * tc2 - 1.52E-4 * tc3) / CJ;
					break;
				case 113:
					if ((t >= 230) && (t < 390))
						m = Math.Exp (-4.36098 + 1184.99 / t);
					else if ((t >= 390) && (t < 480))
						m = 1.195738E1 - .0802662 * t + 1.86521E-4 * t2 
							- 1.4763E-7 * t3;
					break;
				case 114:
					if ((t >= 170) && (t < 360))
						m = Math.Exp (-4.4636 + 1011.47 / t);
					else if ((t >= 360) && (t < 410))
						m = 8.98644 - .07248 * t + .000202802 * t2 
							- 1.92593E-07 * t3;
					break;
				case 115:
					if ((t >= 190) && (t < 325))
						m = Math.Exp (-4.4208 + 833.816 / t);
					else if ((t >= 325) && (t < 350))
						m = 27.6681 - .25507 * t + 7.95E-4 * t2 - 8.33333E-7 * t3;
					break;

				case 123:
					if ((t >= 216) && (t < 367))
						m = (589.72 - 9.0295 * tc + 1.2886E-1 * tc2 - 7.765E-4 * tc3) / CJ;
					break;
				case 124:
					// The exponential gives a value in lb/(hr·ft), which `Units.lbhrft_cp`
					// converts to centipoise.
					if ((t >= 230) && (t < 353))
						m = Units.lbhrft_cp (Math.Exp (.2039 + 513.864 / (t * 1.8) - .004913694 * t));
					break;
				case 125:
					if ((t >= 230) && (t < 353))
						m = Units.lbhrft_cp (Math.Exp (1.9199 + 57.654 / (t * 1.8) - .008912394 * t));
					break;
				case 131:
					if ((t >= 150) && (t < 310))
						m = Math.Exp (-4.22529 + 710.843 / t);
					break;
				case 134:
					if ((t >= 216) && (t < 367))
						m = (267.67 - 3.6494 * tc + 3.9304E-2 * tc2 - 2.191E-4 * tc3) / CJ;
                    break;
                case 143:
                    // 21804075.29 * exp(-3.3359 * ln t) is the power law 21804075.29 * t^-3.3359.
                    if ((t >= 230) && (t < 353))
                        m = 21804075.29 * Math.Exp(-3.3359 * Math.Log(t));
                    break;
                case 152:
                    if ((t >= 200) && (t < 320))
                        m = Math.Exp(-4.28224 + 753.013 / t);
                    break;
				case 170:
				case 171:
				case 172:
				case 173:
				case 174:
				case 185:
				case 186:
				case 214:
					break;
				case 318:
					if ((t >= 240) && (t < 310))
						m = Math.Exp (-4.78902 + 1138.28 / t);
					else if ((t >= 310) && (t < 375))
						m = Math.Exp (-25.93454 + 14974 / t - 2261240 / t2);
					break;
				case 500:
					if ((t >= 200) & (t < 255))
						m = 15.14758 - .16897 * t + .000653613 * t2 - 8.60917E-7 * t3;
					else if ((t >= 255) && (t < 330))
						m = 5.5598 - .048563 * t + .000149874 * t2 - 1.58812E-07 * t3;
					else if ((t >= 330) && (t < 370))
						m = 69.73516 - .59149 * t + .00167947 * t2 
							- 1.59394E-06 * t3;
					break;
				case 501:
					break;
				case 502:
					if ((t >= 200) && (t < 270))
						m = Math.Exp (-3.88835 + 666.021 / t);
					else if ((t >= 270) && (t < 350))
						m = Math.Exp (-13.58600 + 6104.13 / t - 763533 / t2);
					break;
				case 503:
					// A square-root-of-t numerator over a polynomial denominator; within 170–260 K
					// the result depends on that denominator staying positive.
					if ((t >= 170) && (t < 260))
						m = Math.Sqrt (t) / (1815.85 - 115536 / t - 9.81137 * t + .019481 * t2);
					break;
				case 717:
					if ((t >= 240) && (t < 390))
						m = Math.Exp (-7.97320 + 2614.41 / t - 243288 / t2);
					break;
				case 900:
					if ((t >= 220) && (t <= 354))
						m = (218 - 2.83 * tc + .022 * tc2 - .000138 * tc3) / CJ;
					break;
				case 910:
					if ((t >= 220) && (t <= 345))
						m = (166 - 2.25 * tc + .0181 * tc2 - 9.2E-5 * tc3) / CJ;
					break;
				}

			// This -1 is not converted by the callers' code; `tpp_p` and `tpp_t` change any
			// negative result to 0, and `mge` tests `mg` for a negative result.
			return m;
			}

		/// <summary>
		/// Saturated-vapour correlation for t in kelvin; most entries are cubics in t, some are in
		/// Rankine or Celsius, and any refrigerant or temperature not covered gives -1.
		/// </summary>
		public double mg (double t) {
			// Many listed cases only break, so they return this sentinel exactly as an unlisted
			// `refno` would.
			double m=-1;
			double t2, t3, tc;
			double r;

			t2 = t * t;
			t3 = t2 * t;

			switch (refno) {
				case 10:
					if ((t >= 210) && (t < 340))
						m = .001582 + 2.219E-5 * t + 1.082E-7 * t2 - 1.644E-10 * t3;
					break;
				case 11:
					if ((t >= 290) && (t < 470))
						m = -.30672 + .00266248 * t - 7.43805E-06 * t2 
							+ 6.97587E-09 * t3;
					break;
				case 12:
					if ((t >= 240) && (t < 380))
						m = -.16244 + .0017545 * t - 5.99112E-6 * t2 
							+ 6.96937E-09 * t3;
					break;
				case 13:
					if ((t >= 190) && (t < 290))
						m = -.071136 + .00103016 * t - 4.47949E-6 * t2 
							+ 6.82401E-09 * t3;
					break;
				case 14:
					break;
				case 15:
					break;
				case 16:
					break;
				case 17:
					break;
				case 18:
					break;
				case 19:
					break;
				case 20:
					break;
				case 21:
					if ((t >= 300) && (t < 430))
						m = -.14336 + .00130222 * t - 3.71008E-06 * t2 
							+ 3.63562E-09 * t3;
					break;
				case 22:
					if ((t >= 230) && (t < 350))
						m = -.031501 + .000420115 * t - 1.5084E-6 * t2 
							+ 2.02506E-09 * t3;
					break;
				case 23:
					if ((t >= 200) && (t < 290))
						m = -.35311 + .00466531 * t - 2.00808E-5 * t2 
							+ 2.91045E-08 * t3;
					break;
				case 32:
					break;
				case 39:
					break;
				case 50:
					break;
				case 51:
					break;
				case 52:
					break;
				case 56:
					if ((t >= 230) && (t < 370))
						m = -.007011 + .0001141 * t - .0000002367 * t2 
							+ .0000000002505 * t3;
					break;
				case 57:
					break;
				case 58:
					break;
				case 59:
					break;
				case 60:
					// Cases 60, 61 and 4075 evaluate the cubic in Rankine, so r ≈ 1.8·t and the
					// coefficients apply to that scale.
					if ((t >= 200) && (t < 350)) {
						r = Units.ktor (t);
						m = -.079123 + .00053269 * r - 1.09023E-6 * r * r 
							+ 7.8482E-10 * r * r * r;
						}
					break;
				case 61:
					if ((t >= 200) && (t < 350)) {
						r = Units.ktor (t);
						m = -.129443 + .0008556444 * r - 1.77873E-06 * r * r 
							+ 1.27406E-09 * r * r * r;
						}
					break;
				case 62:
					if ((t >= 230) && (t < 350))
						m = -1.1801 + .0125092 * t - 4.38202E-5 * t2 
							+ 5.12753E-8 * t3;
					break;
				case 80:
					if ((t >= 230) && (t < 350))
						m = -.902615 + .00965041 * t - 3.403355E-5 * t2 
							+ 4.017134E-8 * t3;
					break;
				case 81:
					if ((t >= 230) && (t < 350))
						m = -.83206 + .00881509 * t - 3.07646E-05 * t2 
							+ 3.59309E-08 * t3;
					break;
				case 95:
					if ((t >= 193) && (t < 274)) {
						// Quartic in Celsius, divided by `CJ` inside the branch like the Celsius
						// liquid forms.
						tc = Units.ktoc (t);
						m = (16.2 + .192 * tc + .00396 * tc * tc 
							+ 5.26E-5 * tc * tc * tc + 2.58E-7 * tc * tc * tc * tc) / CJ;
						}
					break;
				case 113:
					if ((t >= 320) && (t < 480))
						m = -.18404 + .00154214 * t - 4.09574E-06 * t2 
							+ 3.68034E-09 * t3;
					break;
				case 114:
					if ((t >= 270) && (t < 410))
						m = -.14274 + .0014201 * t - 4.43555E-06 * t2 
							+ 4.73144E-09 * t3;
					break;
				case 115:
					if ((t >= 230) && (t < 350))
						m = -.19678 + .00225953 * t - 8.28845E-06 * t2 
							+ 1.03059E-08 * t3;
					break;
				case 131:
					if ((t >= 230) && (t < 340))
						m = -.67329 + .00760593 * t - 2.81108E-05 * t2 
							+ 3.4741E-08 * t3;
					break;
				case 134:
					if ((t >= 240) && (t < 380))
						m = -.0498812 + .0006239806 * t - 2.21507E-06 * t2 
							+ 2.82254E-09 * t3;
					break;
				case 170:
					if ((t >= 195) && (t < 280))
						m = -.12894 + .00175223 * t - 7.61052E-06 * t2 
							+ 1.11927E-08 * t3;
					break;
				case 171:
					break;
				case 172:
					break;
				case 173:
					break;
				case 174:
					break;
				case 185:
					break;
				case 186:
					break;
				case 214:
					break;
				case 290:
					if ((t >= 270) && (t < 350))
						m = -.8086 + .00794972 * t - 2.58451E-05 * t2 
							+ 2.80976E-08 * t3;
					break;
				case 318:
					if ((t >= 260) && (t < 380))
						m = -.16903 + .00176418 * t - 5.85025E-06 * t2 
							+ 6.60839E-09 * t3;
					break;
				case 500:
					if ((t >= 240) && (t < 370))
						m = -.09247 + .0010315 * t - 3.55137E-06 * t2 
							+ 4.26522E-09 * t3;
					break;
				case 501:
					break;
				case 502:
					if ((t >= 220) && (t < 330))
						m = -.085173 + .00102897 * t - 3.80282E-06 * t2 
							+ 4.89888E-09 * t3;
					break;
				case 717:
					// Two cubics meet at 350 K, and 350 itself falls in the second.
					if ((t >= 240) && (t < 350))
						m = -.00534835 + .00011418 * t - 3.35825E-07 * t2 
							+ 4.72675E-10 * t3;
					else if ((t >= 350) && (t < 390))
						m = -.8064 + .00687245 * t - 1.93571E-05 * t2 
							+ 1.83333E-08 * t3;
					break;
				case 4075:
					if ((t >= 200) && (t < 350)) {
						r = Units.ktor (t);
						m = -.07083713 + .000495498 * r - 1.04E-6 * r * r 
							+ 7.56775E-10 * r * r * r;
						}
					break;
				case 900:
					if ((t >= 230) && (t < 354)) {
						tc = Units.ktoc (t);
						m = (11.86 + .0536 * tc - .000355 * tc * tc + .0000184 * tc * tc * tc) / CJ;
						}
					break;
				case 910:
					if ((t >= 230) && (t < 345)) {
						tc = Units.ktoc (t);
						m = (12.1 + .0833 * tc + .000147 * tc * tc - .0000467 * tc * tc * tc 
							+ .00000108 * tc * tc * tc * tc) / CJ;
						}
					break;

				}

			return m;
			}

		/// <summary>
		/// Low-pressure gas correlation; table entries are either sqrt(t) over a quadratic in 1/t
		/// or linear in Celsius, and any positive result is divided by `CJ` at the end.
		/// </summary>
		public double mg0 (double t) {
			double m=-1;
			double ts, tc, tc2, its;
			double t2, t3;
			double tk, px, rolia;
			double z;

			t2 = t * t;
			t3 = t2 * t;
			tc = Units.ktoc (t);
			tc2 = tc * tc;
			// `its` is the square root of t, the numerator of the sqrt(t)/(a + b/t + c/t²) forms.
			its = Math.Sqrt (t);

			switch (refno) {
				case 10:
					break;
				case 11:
					if ((t >= 230) && (t < 500))
						m = its / (.43547 + 511.161 / t - 50128 / t2);
					break;
				case 12:
					if ((t >= 250) && (t < 473))
						m = its / (.75309 + 188.969 / t - 803.786 / t2);
					break;
				case 13:
					if ((t >= 220) && (t < 423))
						m = its / (.41108 + 328.510 / t - 27963 / t2);
					break;
				case 14:
					if ((t >= 230) && (t < 500))
						m = its / (.64625 + 103 / t - 3.42714 / t2);
					break;
				case 15:
					break;
				case 16:
					break;
				case 17:
					break;
				case 18:
					break;
				case 19:
					break;
				case 20:
					break;
				case 21:
					if ((t >= 300) && (t < 450))
						m = its / (.62124 + 321.211 / t - 18166 / t2);
					break;
				case 22:
					if ((t >= 250) && (t < 500))
						m = its / (.61943 + 239.551 / t - 7605.74 / t2);
					break;
				case 23:
					if ((t >= 230) && (t < 500))
						m = its / (.62690 + 148.783 / t - 3557.27 / t2);
					break;
				case 32:
					break;
				case 39:
					// Linear-in-Celsius entries are not divided here; the shared division by `CJ`
					// below also applies to them.
					if ((t >= 253) && (t < 424))
						m = 11.1 + .0367 * tc;
					break;
				case 50:
					break;
				case 51:
					break;
				case 52:
					if ((t >= 253) && (t < 424))
						m = 10.9 + .0365 * tc;
					break;
				case 56:
					break;
				case 57:
					break;
				case 58:
					break;
				case 59:
					break;
				case 60:
					break;
				case 61:
					break;
				case 62:
					if ((t >= 253) && (t < 424))
						m = 11.22 + .03835 * tc;
					break;
				case 66:
					if ((t >= 253) && (t < 424))
						m = 11.2 + .037 * tc;
					break;
				case 80:
					if ((t >= 253) && (t < 424))
						m = 11.93 + .03876 * tc;
					break;
				case 81:
					if ((t >= 253) && (t < 424))
						m = 11.86 + .03823 * tc;
					break;
				case 95:
					if ((t >= 193) && (t < 374))
						m = (13.7 + .0496 * tc - .00000948 * tc * tc);
					break;
				case 113:
					if ((t >= 230) && (t < 400))
						m = its / (1.35268 + 102.528 / t - 1935.51 / t2);
					break;
				case 114:
					if ((t >= 230) && (t < 500))
						m = its / (.51357 + 434.124 / t - 41996 / t2);
					break;
				case 115:
					if ((t >= 250) && (t < 500))
						m = its / (.67069 + 248.768 / t - 12872 / t2);
					break;
				case 123:
					if ((t >= 311) && (t < 423))
						m = 10.131 + .03224 * tc;
					break;
				case 124:
					break;
				case 125:
					break;
				case 131:
					if ((t >= 230) && (t < 423))
						m = its / (.63388 + 144.691 / t - 1087.52 / t2);
					break;
				case 134:
					if ((t >= 311) && (t < 423))
						m = 11.021 + .038599 * tc;
					break;
				case 170:
					break;
				case 171:
					break;
				case 172:
					break;
				case 173:
					break;
				case 174:
					break;
				case 185:
					break;
				case 186:
					break;
				case 214:
					break;
				case 318:
					if ((t >= 270) && (t < 440))
						m = its / (.88845 + 161.484 / t + 2275.92 / t2);
					break;
				case 500:
					if ((t >= 240) && (t < 390))
						m = -2.22841 + .052918 * t - 1.57563E-5 * t2;
					break;
				case 501:
					break;
				case 502:
					if ((t >= 220) && (t < 390))
						m = its / (.6997 + 192.77 / t + 20.394 / t2);
					break;
				case 717:
					if ((t >= 200) && (t < 500))
						m = its / (.41986 + 492.273 / t - 34532 / t2 + 273559 / t3);
					else if ((t >= 500) && (t < CJ))
						m = its / (.43106 + 481.745 / t - 31700 / t2);
					break;
				case 900:
					if ((t >= 230) && (t < 424))
						m = (11.25 + .040600 * tc);
					break;
				case 910:
					if ((t >= 230) && (t < 400))
						m = (11.7 + .0398 * tc);
					break;
			}
			// Fallback when the table gave nothing: an estimate from critical temperature,
			// pressure, volume and molar mass, used only when t/Tc is in [0.6, 1.8).
			if (m < 0) {
				ts = si_t (TC);
				// `tk` is the reduced temperature; for example, with Tc = 400 K and t = 300 K, tk
				// = 0.75, which is in range.
				tk = t / ts;
				if ((tk >= .6) && (tk < 1.8)) {
					// `rolia` is Tc^(1/6) · MW^(-1/2) · Pc^(-2/3), computed through logarithms,
					// with Tc and Pc converted by `si_t` and `si_p`.
					px = si_p (PC);
					rolia = Math.Exp (Math.Log (ts) / 6) * Math.Exp (-Math.Log (MW) / 2) 
						* Math.Exp (-2 * Math.Log (px) / 3);
					// Critical compressibility factor Pc·Vc/(R·Tc), passed to `mgmix` together
					// with `rolia` and `tk`.
					z = PC * VC / (RGC * TC);
					m = mgmix (rolia, tk, z);
					}
                }

			// Only a positive value is divided, so a failed lookup still returns -1 unchanged.
			if (m > 0)
				m /= CJ;
			return m;
			}

        /// <summary>
        /// Scales the low-pressure value by (0.997 + 0.819·VC/v); a negative `mg0` is treated as 0,
        /// so the result is never below zero when v is positive.
        /// </summary>
        public double keating(double t, double v) {
            double m;
            if ((m = mg0(t)) < 0) {
                m = 0;
            }
            // Example: with v = 2·VC the factor is 0.997 + 0.4095 = 1.4065.
            return m * (.997 + .819 * VC / v);
        }

		/// <summary>
		/// Saturated-vapour value: uses `mg` when it is non-negative; otherwise it applies
		/// `keating` at the saturation pressure and vapour volume for t.
		/// </summary>
		public double mge (double t) {
            double m;
            if ((m = mg(t)) < 0) {
                double p;
                double v;
                // If `_vvspt` gives no positive volume, m keeps the negative value from `mg`.
                p = pvst(t);
                v = _vvspt(p, t);
                if (v > 0) {
                    m = keating(t, v);
                }
            }
            return m;
        }

		/// <summary>
		/// Given tp.p, solves the saturation temperature and fills the liquid, vapour and `keating`
		/// values and tp.v; if no positive temperature is found, only the three values are set, all
		/// to 0.
		/// </summary>
		public void tpp_p (ref TdpVars tp) {
			double v;

			// Resetting first means the output fields never keep values from an earlier call when
			// the solve fails.
			tp.mul = 0;
			tp.muv = 0;
			tp.muvkm = 0;
			// The assignment stores the solved temperature in tp.t even when it is not positive.
			if ((tp.t = tvsp (tp.p)) > 0) {
				if ((tp.mul = mf (tp.t)) < 0)
					tp.mul = 0;
				if ((tp.muv = mg (tp.t)) < 0)
					tp.muv = 0;
				if ((v = _vvspt (tp.p, tp.t)) > 0) 
					tp.muvkm = keating(tp.t, v);
				// tp.v is set from `si_v(v)` even when v was not positive and `keating` was
				// skipped.
				tp.v = si_v (v);
			}
		}

		/// <summary>
		/// Same as `tpp_p`, but the input is tp.t, and tp.p is computed from it with `pvst`.
		/// </summary>
		public void tpp_t (ref TdpVars tp) {
			double v;

			if ((tp.mul = mf (tp.t)) < 0)
				tp.mul = 0;
			if ((tp.muv = mg (tp.t)) < 0)
				tp.muv = 0;
			// No positivity test is made on the pressure; `_vvspt` receives it as computed.
			tp.p = pvst (tp.t);
            v = _vvspt(tp.p, tp.t);
            if (v > 0)
				tp.muvkm = keating(tp.t, v);
			else
                tp.muvkm = 0;
            // As in `tpp_p`, the converted volume is stored whether or not v was positive.
            tp.v = si_v(v);
		}

		/// <summary>
		/// For a given tp.p and tp.t, stores the volume from `vvspt` and the `keating` value; both
		/// are 0 when that volume is not positive.
		/// </summary>
		public void tpp_vap (ref TdpVars tp) {
			double v;

			if ((v = vvspt (tp.p, tp.t)) > 0) {
				tp.v = v;
				// `keating` receives `conv_v(v)`, while tp.v keeps v as `vvspt` returned it.
				tp.muvkm = keating(tp.t, conv_v(v));
            }
            else {
                tp.muvkm = 0;
                tp.v = 0;
            }
		}

        /// <summary>
        /// Reduced pressure: the pressure after `conv_p`, divided by the critical pressure `PC`.
        /// </summary>
        public double getrp (double p) {
			return conv_p (p) / PC;
			}

		/// <summary>
		/// Refrigerant-39 vapour pressure: ln p = A + B/T + C·ln T + D·T² with T in Rankine, taking
		/// A–D from row 3 of `ra39`, columns 0–3 for type 0 and 4–7 for any other type.
		/// </summary>
		double press39 (double t, int type) {
			double p;

			if (type == 0)
				p = ra39[3, 0] + ra39[3, 1] / t + ra39[3, 2] * Math.Log (t) 
					+ ra39[3, 3] * t * t;
			else
				p = ra39[3, 4] + ra39[3, 5] / t + ra39[3, 6] * Math.Log (t) 
					+ ra39[3, 7] * t * t;
			// The sum is a logarithm, so the exponential gives pressure; `pvst39` and `tvsp39`
			// treat this as psia.
			return Math.Exp (p);
			}

		/// <summary>
		/// Kelvin in, kPa out: converts t to Rankine for `press39`, then converts the psia result
		/// to kPa.
		/// </summary>
		protected double pvst39 (double t, int type) {
			return Units.psia_kpa (press39 (Units.ktor (t), type));
			}

		/// <summary>
		/// Inverts `press39` by Newton's method on Rankine temperature, starting from `tvspest(p)`;
		/// returns kelvin, or -1 if the loop counter reaches 25.
		/// </summary>
		protected double tvsp39 (double p, int type) {
	    	int ix;
	    	double tr, tres, pt, f, df, pres;
			double pp = Units.kpa_psia (p);

			// The initial guess is converted to Rankine so it matches the units of the
			// coefficients.
			pt = press39 (tr = Units.ktor (tvspest (p)), type);
			pres = pp - pt;
			f = Math.Abs (pres / pt);
			// Stops once the relative pressure residual is at most `HTOL`, or after 24 updates.
			for (ix = 1; (f > HTOL) && (ix < 25); ix++) {
                if (type == 0) {
					// dp/dT = p · d(ln p)/dT = p·(-B/T² + C/T + 2·D·T), using the same coefficient
					// columns as `press39` for this type.
					df = pt * (-ra39[3, 1] / (tr * tr) + ra39[3, 2] / tr + 2 * ra39[3, 3] * tr);
				}
				else {
					df = pt * (-ra39[3, 5] / (tr * tr) + ra39[3, 6] / tr + 2 * ra39[3, 7] * tr);
				}
				// Newton step: a residual of pp − pt divided by dp/dT moves T toward the target
				// pressure.
				tr += pres / df;
				pt = press39 (tr, type);
				pres = pp - pt;
				f = Math.Abs (pres / pt);
				}
			// A counter of 25 is reported as failure with -1, so callers must test for a negative
			// result.
			if (ix >= 25)
				return -1;

			tres = Units.rtok (tr);
			return (tres);
	    	}

		/// <summary>
		/// Cubic equation of state in the Peng–Robinson form p = RT/(v−b) − a/(v² + 2bv − b²), with
		/// b = `bvar39` and a supplied by the caller.
		/// </summary>
		double eos_39 (double t, double v, double acoef) {
			double p;

			// The first term exists only for v > b; at v = b it divides by zero.
			p = RGC * t / (v - bvar39) - acoef / (v * v + 2 * bvar39 * v - bvar39 * bvar39);
		return p;
			}

		/// <summary>
		/// Pressure from t and v, with a = `avar39(t, 0)` worked out for this temperature.
		/// </summary>
		protected double eos1_39 (double t, double v) {
			return eos_39 (t, v, avar39(t, 0));
			}

	    /// <summary>
	    /// Solves the equation of state for volume at a given p and t by Newton's method, starting
	    /// from `vvsptest(p, t, 2)`; returns -1 if the loop counter reaches 25.
	    /// </summary>
	    protected double eos2_39 (double p, double t) {
	    	int ix;
	    	double v, vt, df, pt, f, pres;
            double ac;
            
            v = vvsptest(p, t, 2);
            // a depends only on t, so it is computed once and reused in every iteration.
            ac = avar39(t, 0);

            pt = eos_39(t, v, ac);
			pres = p - pt;
			f = Math.Abs (pres / pt);
			// Converges when the relative pressure residual is at most `HTOL`, with the same
			// 24-step limit as `tvsp39`.
			for (ix = 1; (f > HTOL) && (ix < 25); ix++) {
				vt = v * v + 2 * bvar39 * v - bvar39 * bvar39;
				// dp/dv = -RT/(v−b)² + 2a(v+b)/(v² + 2bv − b²)²; `vt` is that denominator before
				// squaring.
				df = -RGC * t / ((v - bvar39) * (v - bvar39)) + 2 * ac * (v + bvar39) / (vt * vt);
				v += pres / df;
                pt = eos_39(t, v, ac);
				pres = p - pt;
				f = Math.Abs (pres / pt);
				}
			// Failure gives -1, which is not a valid volume, so callers can tell it apart from a
			// result.
			if (ix >= 25)
				return -1;
			return v;
            }
		}            

        }
