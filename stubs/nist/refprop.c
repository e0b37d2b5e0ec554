/*
 * refprop.c - STAND-IN for refprop.dll, the NIST REFPROP property library that RefProp.DLLinit
 * loads (a commercial library that can't be had here). build.sh builds it as a Linux shared
 * object named refprop.dll. It exports every routine that DLLinit binds, with the argument
 * layout of the delegate types in RefProp.NISTDelegates.cs (units: K, kPa, mol/L, J/mol, J/mol-K, uPa-s,
 * W/m-K, N/m), and computes with its own simple models:
 *  - the Peng-Robinson equation of state with a constant volume translation, from each fluid's
 *    critical temperature and pressure and acentric factor (fluids.csv of ../shared/reference/
 *    beside the repository);
 *  - an ideal-gas heat capacity cp0 = c0 + c1*T; c0, c1 and the volume translation were fitted
 *    to the saturated enthalpies and liquid densities of its saturation.csv (-60 C .. Tc-15 K);
 *    where it has no data, textbook ideal-gas values;
 *  - predefined mixtures (*.MIX) by the van der Waals one-fluid mixing rules (kij = 0), phase
 *    equilibrium from the fugacities;
 *  - viscosity: Chung dilute gas plus the Jossi-Stiel-Thodos dense term, thermal conductivity:
 *    Eucken dilute gas plus the Stiel-Thodos dense term, each dense term scaled by a factor fitted
 *    to the reference; surface tension by Brock-Bird-Miller.
 * Enthalpy and entropy: 200 kJ/kg and 1 kJ/kg-K for each component's saturated liquid at 0 C
 * (normal boiling point and 0 when 0 C is outside its liquid range).
 * A routine that no job of the program reaches sets ierr = 1 and a message that the stand-in
 * lacks it (or, without an ierr, gives -9999990, the library's "no value").
 */
#include <math.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

#if defined(__i386__)
#define RP __attribute__((stdcall))
#else
#define RP
#endif

#define NCMAX 20
#define RGAS 8.314472
#define S2 1.4142135623730951
#define T0 273.15
#define NOVALUE -9999990.0

typedef struct {
	const char *name;       /* fluid file name without .FLD */
	double M, Tc, Pc, w;    /* g/mol, K, kPa, acentric factor */
	double Tnbp, Tmin;      /* normal boiling point, lowest temperature (K) */
	double c0, c1;          /* cp0 = c0 + c1*T (J/mol-K) */
	double vs;              /* volume translation (L/mol) */
	double fmu, fk;         /* factors of the dense viscosity and conductivity terms */
} Fluid;

static const Fluid fluids[] = {
	{"R11", 137.3680, 471.110, 4407.64, 0.1888, 296.858, 162.68, 112.472, -0.11476, -0.00541, 1.552, 1.121},
	{"R12", 120.9130, 385.120, 4136.17, 0.1795, 243.398, 116.10, 68.515, 0.00709, -0.00462, 1.253, 1.082},
	{"R13", 104.4590, 303.050, 3973.11, 0.1746, 191.738, 98.15, 21.497, 0.13654, -0.00451, 1.263, 1.112},
	{"R14", 88.0046, 227.396, 3762.46, 0.1785, 145.105, 120.00, 28.900, 0.10800, 0.00000, 1.000, 1.000},
	{"R21", 102.9227, 452.720, 5288.51, 0.2061, 282.012, 200.00, 87.050, -0.08827, -0.00391, 1.000, 1.000},
	{"R22", 86.4680, 369.295, 4990.00, 0.2208, 232.340, 115.73, 57.259, -0.01839, -0.00042, 0.821, 0.936},
	{"R23", 70.0139, 299.293, 4831.75, 0.2630, 191.132, 118.02, -2.965, 0.16180, 0.00464, 0.732, 0.862},
	{"R32", 52.0240, 351.255, 5782.65, 0.2769, 221.499, 136.34, 16.421, 0.05698, 0.00841, 0.204, 0.681},
	{"R113", 187.3750, 487.210, 3392.27, 0.2525, 320.735, 236.93, 186.343, -0.21304, -0.00501, 1.000, 1.000},
	{"R114", 170.9210, 420.608, 3352.48, 0.2523, 276.741, 273.15, 149.728, -0.10949, -0.00887, 1.000, 1.000},
	{"R115", 154.4664, 353.102, 3129.17, 0.2484, 233.932, 173.57, 78.424, 0.09366, -0.00353, 1.000, 1.000},
	{"R116", 138.0118, 293.030, 3047.66, 0.2566, 195.058, 173.10, 53.809, 0.14941, -0.00354, 1.752, 1.148},
	{"R123", 152.9310, 456.830, 3661.81, 0.2819, 300.973, 166.00, 138.340, -0.12153, -0.00215, 1.535, 0.955},
	{"R124", 136.4762, 395.428, 3624.48, 0.2881, 261.187, 120.00, 96.193, 0.00100, -0.00253, 1.598, 0.995},
	{"R125", 120.0214, 339.177, 3618.28, 0.3052, 225.061, 172.52, 73.928, 0.04423, 0.00060, 1.459, 0.965},
	{"R134A", 102.0320, 374.212, 4059.28, 0.3268, 247.076, 169.85, 69.189, 0.03565, 0.00222, 1.210, 0.853},
	{"R141B", 116.9496, 477.500, 4211.65, 0.2195, 305.195, 169.68, 155.541, -0.22499, -0.00298, 1.362, 0.958},
	{"R142B", 100.4950, 410.260, 4054.78, 0.2321, 264.027, 142.72, 77.773, 0.01179, -0.00122, 1.174, 0.915},
	{"R143A", 84.0410, 345.857, 3761.82, 0.2615, 225.909, 161.34, 31.001, 0.13456, 0.00612, 0.511, 0.777},
	{"R152A", 66.0510, 386.411, 4516.75, 0.2752, 249.128, 154.56, 39.188, 0.07808, 0.00505, 0.634, 0.708},
	{"R218", 188.0193, 345.020, 2640.21, 0.3172, 236.361, 125.45, 84.505, 0.19592, -0.00488, 2.046, 1.077},
	{"R227EA", 170.0289, 374.900, 2925.25, 0.3576, 256.809, 146.35, 102.063, 0.10080, -0.00255, 1.977, 1.009},
	{"R236FA", 152.0384, 398.070, 3190.87, 0.3769, 271.662, 179.60, 147.088, -0.08659, -0.00162, 1.960, 1.006},
	{"R245FA", 134.0479, 427.010, 3651.00, 0.3776, 288.198, 171.05, 115.853, -0.00830, -0.00191, 2.173, 1.021},
	{"RC318", 200.0312, 388.371, 2777.53, 0.3553, 267.175, 233.35, 125.994, 0.09956, -0.00683, 3.089, 1.261},
	{"R1234YF", 114.0416, 367.850, 3384.37, 0.2760, 243.692, 121.60, 64.851, 0.10773, 0.00090, 1.070, 0.876},
	{"R1234ZE", 114.0416, 382.513, 3634.87, 0.3131, 254.177, 168.62, 93.948, 0.00706, -0.00092, 1.371, 0.934},
	{"AMMONIA", 17.0305, 405.560, 11363.39, 0.2557, 239.834, 195.50, 23.783, 0.02146, 0.00325, 0.254, 0.854},
	{"CO2", 44.0098, 304.128, 7377.30, 0.2239, 185.093, 216.59, 24.900, 0.04100, -0.00041, 1.198, 0.940},
	{"PROPANE", 44.0956, 369.890, 4251.17, 0.1521, 231.036, 85.53, 43.853, 0.08826, -0.00364, 1.079, 0.951},
	{"BUTANE", 58.1222, 425.125, 3796.00, 0.2008, 272.660, 134.90, 65.719, 0.10424, -0.00456, 1.148, 0.995},
	{"ISOBUTAN", 58.1222, 407.810, 3629.00, 0.1835, 261.401, 113.73, 64.280, 0.10320, -0.00508, 1.337, 0.932},
	{"PROPYLEN", 42.0797, 364.211, 4554.99, 0.1460, 225.531, 87.95, 48.378, 0.04270, -0.00249, 0.982, 1.051},
	{"ETHANE", 30.0690, 305.322, 4872.20, 0.0990, 184.569, 90.37, 34.696, 0.03554, -0.00236, 0.996, 0.974},
	{"METHANE", 16.0428, 190.564, 4599.20, 0.0114, 111.667, 90.69, 19.900, 0.05300, 0.00000, 1.000, 1.000},
	{"WATER", 18.0153, 647.096, 22064.00, 0.3443, 373.124, 273.16, 32.200, 0.00190, 0.00328, 0.138, 0.345},
	{"NITROGEN", 28.0135, 126.192, 3395.80, 0.0372, 77.355, 63.15, 29.120, 0.00000, 0.00000, 1.000, 1.000},
	{"HELIUM", 4.0026, 5.195, 228.32, -0.3835, 4.224, 2.18, 20.786, 0.00000, 0.00000, 1.000, 1.000},
	{"NEON", 20.1790, 44.400, 2661.63, -0.0355, 27.100, 24.56, 20.786, 0.00000, 0.00000, 1.000, 1.000},
	{"DME", 46.0684, 400.378, 5336.66, 0.1960, 248.368, 131.66, 68.314, -0.01636, -0.00176, 0.853, 1.000},
	{"SF6", 146.0554, 318.723, 3754.98, 0.2100, 205.760, 223.56, 56.910, 0.10707, -0.00299, 1.707, 1.224},
	{"N2O", 44.0128, 309.521, 7244.82, 0.1613, 184.684, 182.33, 26.700, 0.04000, -0.00030, 1.000, 1.000},
	{"CO", 28.0101, 132.860, 3498.19, 0.0497, 81.638, 68.16, 29.140, 0.00000, 0.00000, 1.000, 1.000},
	{"TOLUENE", 92.1384, 591.749, 4126.35, 0.2657, 383.746, 178.00, 5.000, 0.33000, -0.00021, 0.940, 0.917},
	{"METHANOL", 32.0422, 513.380, 8215.85, 0.5649, 337.632, 175.61, 21.800, 0.07400, 0.00634, 0.824, 0.279},
};
#define NFLUIDS (int)(sizeof fluids / sizeof fluids[0])

/* Predefined mixtures: components and their mass percentages. */
typedef struct { const char *name; const char *comp[5]; double mass[5]; } Blend;

static const Blend blends[] = {
	{"R401A", {"R22", "R152A", "R124"}, {53, 13, 34}},
	{"R402A", {"R125", "PROPANE", "R22"}, {60, 2, 38}},
	{"R404A", {"R125", "R143A", "R134A"}, {44, 52, 4}},
	{"R407A", {"R32", "R125", "R134A"}, {20, 40, 40}},
	{"R407B", {"R32", "R125", "R134A"}, {10, 70, 20}},
	{"R407C", {"R32", "R125", "R134A"}, {23, 25, 52}},
	{"R407F", {"R32", "R125", "R134A"}, {30, 30, 40}},
	{"R408A", {"R125", "R143A", "R22"}, {7, 46, 47}},
	{"R409A", {"R22", "R124", "R142B"}, {60, 25, 15}},
	{"R410A", {"R32", "R125"}, {50, 50}},
	{"R410B", {"R32", "R125"}, {45, 55}},
	{"R417A", {"R125", "R134A", "BUTANE"}, {46.6, 50, 3.4}},
	{"R422A", {"R125", "R134A", "ISOBUTAN"}, {85.1, 11.5, 3.4}},
	{"R422D", {"R125", "R134A", "ISOBUTAN"}, {65.1, 31.5, 3.4}},
	{"R427A", {"R32", "R125", "R143A", "R134A"}, {15, 25, 10, 50}},
	{"R448A", {"R32", "R125", "R1234YF", "R134A", "R1234ZE"}, {26, 26, 20, 21, 7}},
	{"R449A", {"R32", "R125", "R1234YF", "R134A"}, {24.3, 24.7, 25.3, 25.7}},
	{"R500", {"R12", "R152A"}, {73.8, 26.2}},
	{"R502", {"R22", "R115"}, {48.8, 51.2}},
	{"R503", {"R23", "R13"}, {40.1, 59.9}},
	{"R507A", {"R125", "R143A"}, {50, 50}},
	{"R508B", {"R23", "R116"}, {46, 54}},
	{"R513A", {"R1234YF", "R134A"}, {56, 44}},
};
#define NBLENDS (int)(sizeof blends / sizeof blends[0])

/* The fluids set up by SETUP or SETMIX, and each one's enthalpy and entropy offset. */
static int nc = 0;
static const Fluid *cmp[NCMAX];
static double href[NCMAX], sref[NCMAX];

/* A state: temperature, pressure, densities, quality (-998 liquid, 998 vapour, 999 above the
   critical temperature), energies and phase compositions. */
typedef struct {
	double t, p, d, dl, dv, q, e, h, s, cv, cp, w, hjt;
	double xl[NCMAX], xv[NCMAX];
} State;

static void msg(char *herr, int ln, const char *text)
{
	int n = (int)strlen(text);
	if (herr == NULL || ln <= 0)
		return;
	memset(herr, ' ', ln);
	memcpy(herr, text, n < ln ? n : ln);
	if (n < ln)
		herr[n] = '\0';
}

static int fail(int *ierr, char *herr, int ln, const char *text)
{
	*ierr = 1;
	msg(herr, ln, text);
	return 1;
}

static void lacks(const char *name, int *ierr, char *herr, int ln)
{
	char text[120];
	snprintf(text, sizeof text, "[%s] not available in the refprop.dll stand-in", name);
	fail(ierr, herr, ln, text);
}

/* Mixture parameters of the equation of state at t: a = (sum x_i g_i)^2 with g_i linear in
   sqrt(t), its first two temperature derivatives, b, the volume translation c, molar mass. */
typedef struct { double a, dadt, d2adt2, b, c, M, g[NCMAX], bi[NCMAX], G; } Mix;

static void mixpar(double t, const double *x, Mix *m)
{
	double G = 0, B = 0;
	int i;
	m->b = m->c = m->M = 0;
	for (i = 0; i < nc; i++) {
		const Fluid *f = cmp[i];
		double k = 0.37464 + 1.54226 * f->w - 0.26992 * f->w * f->w;
		double sac = sqrt(0.45724 * RGAS * RGAS * f->Tc * f->Tc / f->Pc);
		double Bi = sac * k / sqrt(f->Tc);
		m->g[i] = sac * (1 + k) - Bi * sqrt(t);
		m->bi[i] = 0.07780 * RGAS * f->Tc / f->Pc;
		G += x[i] * m->g[i];
		B += x[i] * Bi;
		m->b += x[i] * m->bi[i];
		m->c += x[i] * f->vs;
		m->M += x[i] * f->M;
	}
	m->G = G;
	m->a = G * G;
	m->dadt = -G * B / sqrt(t);
	m->d2adt2 = B * B / (2 * t) + G * B / (2 * t * sqrt(t));
}

static double press(double t, double d, const double *x)
{
	Mix m;
	double V;
	mixpar(t, x, &m);
	V = 1 / d + m.c;
	return RGAS * t / (V - m.b) - m.a / (V * V + 2 * m.b * V - m.b * m.b);
}

/* All single-phase properties at t, d (each component's ideal gas from T0, plus the
   residual part of the equation of state). */
static void therm(double t, double d, const double *x, State *st)
{
	Mix m;
	double v = 1 / d, V, b, den, L, dpdt, dpdv, cp0 = 0, h0 = 0, s0 = 0, ur, sr;
	int i;
	mixpar(t, x, &m);
	V = v + m.c;
	b = m.b;
	den = V * V + 2 * b * V - b * b;
	L = log((V + (1 + S2) * b) / (V + (1 - S2) * b));
	for (i = 0; i < nc; i++) {
		const Fluid *f = cmp[i];
		cp0 += x[i] * (f->c0 + f->c1 * t);
		h0 += x[i] * (f->c0 * (t - T0) + f->c1 * (t * t - T0 * T0) / 2 + href[i]);
		s0 += x[i] * (f->c0 * log(t / T0) + f->c1 * (t - T0) + sref[i]);
		if (x[i] > 0)
			s0 -= RGAS * x[i] * log(x[i]);
	}
	ur = (t * m.dadt - m.a) / (2 * S2 * b) * L;
	sr = RGAS * log((V - b) / v) + m.dadt / (2 * S2 * b) * L;
	st->t = t;
	st->d = d;
	st->p = RGAS * t / (V - b) - m.a / den;
	dpdt = RGAS / (V - b) - m.dadt / den;
	dpdv = -RGAS * t / ((V - b) * (V - b)) + m.a * (2 * V + 2 * b) / (den * den);
	st->e = h0 - RGAS * t + ur;
	st->h = st->e + st->p * v;
	st->s = s0 - RGAS * log(d * RGAS * t / 101.325) + sr;
	st->cv = cp0 - RGAS + t * m.d2adt2 / (2 * S2 * b) * L;
	st->cp = st->cv - t * dpdt * dpdt / dpdv;
	st->w = sqrt(1000 * st->cp / st->cv * (-v * v * dpdv) / m.M);
	st->hjt = (-t * dpdt / dpdv - v) / st->cp;
}

/* Largest and smallest root above B of the Peng-Robinson cubic in Z. */
static void zroots(double A, double B, double *zl, double *zv)
{
	double c2 = B - 1, c1 = A - 3 * B * B - 2 * B, c0 = B * B + B * B * B - A * B;
	double p = c1 - c2 * c2 / 3, q = 2 * c2 * c2 * c2 / 27 - c2 * c1 / 3 + c0;
	double disc = q * q / 4 + p * p * p / 27, z[3];
	int i, n = 0;
	if (disc > 0) {
		z[n++] = cbrt(-q / 2 + sqrt(disc)) + cbrt(-q / 2 - sqrt(disc)) - c2 / 3;
	} else {
		double r = sqrt(-p * p * p / 27), phi = acos(fmax(-1, fmin(1, -q / (2 * r))));
		for (i = 0; i < 3; i++)
			z[n++] = 2 * sqrt(-p / 3) * cos((phi + 2 * M_PI * i) / 3) - c2 / 3;
	}
	*zl = 1e30;
	*zv = -1e30;
	for (i = 0; i < n; i++)
		if (z[i] > B) {
			*zl = fmin(*zl, z[i]);
			*zv = fmax(*zv, z[i]);
		}
}

/* Density at t, p of the liquid (kph 1), vapour (2) or stable (0) root, and the logarithms of
   the components' fugacity coefficients there. */
static double dens(double t, double p, const double *x, int kph, double *lnphi)
{
	Mix m;
	double A, B, zl, zv, Z, gl, gv;
	int i;
	mixpar(t, x, &m);
	A = m.a * p / (RGAS * RGAS * t * t);
	B = m.b * p / (RGAS * t);
	zroots(A, B, &zl, &zv);
#define GRES(z) ((z) - 1 - log((z) - B) - A / (2 * S2 * B) * log(((z) + (1 + S2) * B) / ((z) + (1 - S2) * B)))
	gl = GRES(zl);
	gv = GRES(zv);
	Z = kph == 1 ? zl : kph == 2 ? zv : (gl < gv ? zl : zv);
	if (lnphi)
		for (i = 0; i < nc; i++)
			lnphi[i] = m.bi[i] / m.b * (Z - 1) - log(Z - B)
				- A / (2 * S2 * B) * (2 * m.g[i] / m.G - m.bi[i] / m.b) * log((Z + (1 + S2) * B) / (Z + (1 - S2) * B))
				- cmp[i]->vs * p / (RGAS * t);
	return 1 / (Z * RGAS * t / p - m.c);
}

/* Pseudo-critical point by Kay's rule (the critical point itself for a pure fluid). */
static void crit(const double *x, double *tc, double *pc, double *dc)
{
	double v = 0;
	int i;
	*tc = *pc = 0;
	for (i = 0; i < nc; i++) {
		*tc += x[i] * cmp[i]->Tc;
		*pc += x[i] * cmp[i]->Pc;
		v += x[i] * (0.30740 * RGAS * cmp[i]->Tc / cmp[i]->Pc - cmp[i]->vs);
	}
	*dc = 1 / v;
}

/* Bubble (kph 1) or dew (kph 2) point of z at t: pressure, both densities and the phase
   compositions, by successive substitution on the fugacities from Wilson's estimate. */
static int satt(double t, const double *z, int kph, State *st, char *herr, int ln)
{
	double K[NCMAX], y[NCMAX], fz[NCMAX], fy[NCMAX], tc, pc, dc, p = 0, S = 0, dz, dy;
	int i, it;
	crit(z, &tc, &pc, &dc);
	if (t >= tc || t <= 0)
		return msg(herr, ln, "[SATT] temperature at or above the critical point"), 1;
	for (i = 0; i < nc; i++) {
		K[i] = cmp[i]->Pc * exp(5.373 * (1 + cmp[i]->w) * (1 - cmp[i]->Tc / t));
		p += kph == 1 ? z[i] * K[i] : z[i] / K[i];
	}
	if (kph != 1)
		p = 1 / p;
	for (i = 0; i < nc; i++)
		y[i] = kph == 1 ? z[i] * K[i] / p : z[i] * p / K[i];
	for (it = 0; it < 500; it++) {
		dz = dens(t, p, z, kph, fz);
		dy = dens(t, p, y, 3 - kph, fy);
		for (i = 0, S = 0; i < nc; i++) {
			K[i] = kph == 1 ? exp(fz[i] - fy[i]) : exp(fy[i] - fz[i]);
			y[i] = kph == 1 ? z[i] * K[i] : z[i] / K[i];
			S += y[i];
		}
		for (i = 0; i < nc; i++)
			y[i] /= S;
		if (fabs(dz - dy) < 1e-6 * dz) {
			/* one root only: move p towards the two-phase pressures */
			p *= dz > dc ? 0.9 : 1.1;
			continue;
		}
		p = kph == 1 ? p * S : p / S;
		if (fabs(S - 1) < 1e-11)
			break;
	}
	if (it == 500 || fabs(dz - dy) < 1e-4 * dz)
		return msg(herr, ln, "[SATT] no convergence of the saturation pressure"), 1;
	st->t = t;
	st->p = p;
	st->q = kph - 1;
	st->dl = kph == 1 ? dz : dy;
	st->dv = kph == 1 ? dy : dz;
	for (i = 0; i < nc; i++) {
		st->xl[i] = kph == 1 ? z[i] : y[i];
		st->xv[i] = kph == 1 ? y[i] : z[i];
	}
	return 0;
}

/* Bubble or dew point of z at p: temperature by the secant method on ln p of satt. */
static int satp(double p, const double *z, int kph, State *st, char *herr, int ln)
{
	double t = 0, t1, f, f1, tc, pc, dc;
	int i, it;
	crit(z, &tc, &pc, &dc);
	if (p >= pc || p <= 0)
		return msg(herr, ln, "[SATP] pressure at or above the critical point"), 1;
	for (i = 0; i < nc; i++)
		t += z[i] * cmp[i]->Tc / (1 - log(p / cmp[i]->Pc) / (5.373 * (1 + cmp[i]->w)));
	t = fmin(t, 0.98 * tc);
	if (satt(t, z, kph, st, herr, ln))
		return 1;
	f = log(st->p / p);
	t1 = t * (1 - 0.01 * (f > 0 ? 1 : -1));
	for (it = 0; it < 100; it++) {
		if (t1 >= tc)
			t1 = (t + tc) / 2;
		if (satt(t1, z, kph, st, herr, ln))
			return 1;
		f1 = log(st->p / p);
		if (fabs(f1) < 1e-12 || f1 == f)
			break;
		double tn = t1 - f1 * (t1 - t) / (f1 - f);
		t = t1;
		f = f1;
		t1 = fmax(tn, 0.5 * t1);
	}
	st->p = p;
	return 0;
}

/* A single-phase state at t, d with quality q. */
static void onephase(double t, double d, const double *z, double q, State *st)
{
	int i;
	therm(t, d, z, st);
	st->q = q;
	st->dl = st->dv = d;
	for (i = 0; i < nc; i++)
		st->xl[i] = st->xv[i] = z[i];
}

/* A two-phase state from its saturated phases (in st) and its molar quality q. */
static void twophase(double q, State *st)
{
	State l, v;
	therm(st->t, st->dl, st->xl, &l);
	therm(st->t, st->dv, st->xv, &v);
	st->q = q;
	st->d = 1 / ((1 - q) / st->dl + q / st->dv);
	st->e = (1 - q) * l.e + q * v.e;
	st->h = (1 - q) * l.h + q * v.h;
	st->s = (1 - q) * l.s + q * v.s;
	st->cv = st->cp = st->w = st->hjt = NOVALUE;
}

/* Flash at t, p: liquid above the bubble pressure, vapour below the dew pressure, else two
   phases split by the Rachford-Rice equation on fugacity K-values. */
static int tpflash(double t, double p, const double *z, State *st, char *herr, int ln)
{
	State b, dw;
	double K[NCMAX], fl[NCMAX], fv[NCMAX], beta = 0.5, tc, pc, dc, d;
	int i, it, k, kph = 0;
	crit(z, &tc, &pc, &dc);
	if (t < tc && !satt(t, z, 1, &b, NULL, 0) && !satt(t, z, 2, &dw, NULL, 0)) {
		if (p >= b.p)
			kph = 1;
		else if (p <= dw.p)
			kph = 2;
		else {
			for (i = 0; i < nc; i++)
				K[i] = b.xv[i] / z[i];
			for (it = 0; it < 500; it++) {
				double lo = 0, hi = 1, dK = 0;
				for (k = 0; k < 100; k++) {
					double g = 0;
					beta = (lo + hi) / 2;
					for (i = 0; i < nc; i++)
						g += z[i] * (K[i] - 1) / (1 + beta * (K[i] - 1));
					if (g > 0) lo = beta; else hi = beta;
				}
				for (i = 0; i < nc; i++) {
					st->xl[i] = z[i] / (1 + beta * (K[i] - 1));
					st->xv[i] = K[i] * st->xl[i];
				}
				st->dl = dens(t, p, st->xl, 1, fl);
				st->dv = dens(t, p, st->xv, 2, fv);
				for (i = 0; i < nc; i++) {
					double k2 = exp(fl[i] - fv[i]);
					dK += fabs(k2 / K[i] - 1);
					K[i] = k2;
				}
				if (dK < 1e-11)
					break;
			}
			st->t = t;
			st->p = p;
			twophase(beta, st);
			return 0;
		}
	}
	d = dens(t, p, z, kph, NULL);
	onephase(t, d, z, t >= tc ? 999 : d > dc ? -998 : 998, st);
	st->p = p;
	return 0;
}

/* One property of a state: D, H, S, E or Q. */
static double prop(const State *st, char k)
{
	return k == 'D' ? st->d : k == 'H' ? st->h : k == 'S' ? st->s : k == 'E' ? st->e : st->q;
}

/*
 * The state at fixed temperature (fixt) or pressure where property k equals y: bisection on
 * ln p, or on t, over tpflash states. A pure fluid's jump across saturation gives the
 * two-phase state at that temperature or pressure by the lever rule.
 */
static int solve(int fixt, double fix, char k, double y, const double *z, State *st, char *herr, int ln)
{
	State a, b;
	double tc, pc, dc, lo, hi, fa, fb, q;
	int it;
	crit(z, &tc, &pc, &dc);
	for (it = 0, lo = 0.3 * tc; it < nc; it++)
		lo = fmax(lo, cmp[it]->Tmin);
	lo = fixt ? log(1e-4) : lo;
	hi = fixt ? log(50 * pc) : 3 * tc;
#define AT(x, s) (fixt ? tpflash(fix, exp(x), z, s, herr, ln) : tpflash(x, fix, z, s, herr, ln))
	if (AT(lo, &a) || AT(hi, &b))
		return 1;
	fa = prop(&a, k) - y;
	fb = prop(&b, k) - y;
	if (fa * fb > 0)
		return msg(herr, ln, "[FLSH] no state with the given inputs in the range of the stand-in"), 1;
	for (it = 0; it < 200 && hi - lo > 1e-13 * fabs(hi); it++) {
		double mid = (lo + hi) / 2, fm;
		State m;
		if (AT(mid, &m))
			return 1;
		fm = prop(&m, k) - y;
		if (fm * fa > 0) { lo = mid; a = m; fa = fm; } else { hi = mid; b = m; fb = fm; }
	}
	if ((a.q < 0 || a.q > 1) && (b.q < 0 || b.q > 1) && (a.q < 0) != (b.q < 0) && nc == 1) {
		if (fixt ? satt(fix, z, 1, st, herr, ln) : satp(fix, z, 1, st, herr, ln))
			return 1;
		twophase(0, st);
		if (k == 'Q')
			q = y;
		else if (k == 'D')
			q = (1 / y - 1 / st->dl) / (1 / st->dv - 1 / st->dl);
		else {
			State l, v;
			therm(st->t, st->dl, st->xl, &l);
			therm(st->t, st->dv, st->xv, &v);
			q = (y - prop(&l, k)) / (prop(&v, k) - prop(&l, k));
		}
		twophase(q, st);
		return 0;
	}
	*st = fabs(fa) < fabs(fb) ? a : b;
	return 0;
}

/* Transport properties at t, d by corresponding states on Kay's pseudo-critical point. */
static void trnprp(double t, double d, const double *x, double *eta, double *tcx)
{
	double Tc = 0, Pc = 0, w = 0, M = 0, fmu = 0, fk = 0, cv0 = -RGAS, Vc, Zc, Ts, Om, eta0, rr, poly, xi, lam, G;
	int i;
	for (i = 0; i < nc; i++) {
		Tc += x[i] * cmp[i]->Tc;
		Pc += x[i] * cmp[i]->Pc;
		w += x[i] * cmp[i]->w;
		M += x[i] * cmp[i]->M;
		fmu += x[i] * cmp[i]->fmu;
		fk += x[i] * cmp[i]->fk;
		cv0 += x[i] * (cmp[i]->c0 + cmp[i]->c1 * t);
	}
	Zc = 0.2918 - 0.0928 * w;
	Vc = Zc * RGAS * Tc / Pc;
	Ts = 1.2593 * t / Tc;
	Om = 1.16145 * pow(Ts, -0.14874) + 0.52487 * exp(-0.77320 * Ts) + 2.16178 * exp(-2.43787 * Ts);
	eta0 = 4.0785 * (1 - 0.2756 * w) * sqrt(M * t) / (pow(1000 * Vc, 2.0 / 3) * Om);
	rr = d * Vc;
	poly = 1.0230 + rr * (0.23364 + rr * (0.58533 + rr * (-0.40758 + rr * 0.093324)));
	xi = pow(Tc, 1.0 / 6) / sqrt(M) * pow(Pc / 101.325, -2.0 / 3);
	*eta = eta0 + fmu * (pow(poly, 4) - 1) / xi * 0.1;
	G = 210 * pow(Tc * M * M * M / pow(Pc / 100, 4), 1.0 / 6);
	lam = rr < 0.5 ? 1.22e-2 * (exp(0.535 * rr) - 1) : rr < 2 ? 1.14e-2 * (exp(0.67 * rr) - 1.069) : 2.60e-3 * (exp(1.155 * rr) + 2.016);
	*tcx = eta0 * 1e-6 / (M / 1000) * (1.32 * cv0 + 1.77 * RGAS) + fk * lam / (G * pow(Zc, 5));
}

/* The file name part of a path (Windows or Unix separators). */
static const char *basename_of(const char *path)
{
	const char *base = path;
	for (; *path; path++)
		if (*path == '/' || *path == '\\')
			base = path + 1;
	return base;
}

/* Finds a fluid by file name (path and extension ignored). */
static const Fluid *findfluid(const char *file)
{
	const char *base = basename_of(file);
	size_t n;
	int i;
	n = strcspn(base, ". ");
	for (i = 0; i < NFLUIDS; i++)
		if (strlen(fluids[i].name) == n && strncasecmp(fluids[i].name, base, n) == 0)
			return &fluids[i];
	return NULL;
}

/* Copies a blank-padded string argument of length ln into a C string. */
static void cstr(char *buf, size_t n, const char *arg, int ln)
{
	size_t k = (size_t)ln < n - 1 ? (size_t)ln : n - 1;
	memcpy(buf, arg, k);
	buf[k] = '\0';
	while (k > 0 && (buf[k - 1] == ' ' || buf[k - 1] == '\0'))
		buf[--k] = '\0';
}

/* Reference state of each component: 200 kJ/kg and 1 kJ/kg-K for the saturated liquid at
   0 C, else 0 for the saturated liquid at the normal boiling point. */
static void setref(void)
{
	const Fluid *all[NCMAX];
	double h[NCMAX], s[NCMAX];
	int i, n = nc;
	memcpy(all, cmp, sizeof all);
	for (i = 0; i < n; i++) {
		double x[NCMAX] = {1};
		State st, l;
		int iir = all[i]->Tmin < T0 && all[i]->Tc > T0 + 5;
		nc = 1;
		cmp[0] = all[i];
		href[0] = sref[0] = 0;
		if (iir ? satt(T0, x, 1, &st, NULL, 0) : satp(101.325, x, 1, &st, NULL, 0))
			st.t = 0;
		if (st.t > 0) {
			therm(st.t, st.dl, x, &l);
			h[i] = (iir ? 200 * all[i]->M : 0) - l.h;
			s[i] = (iir ? all[i]->M : 0) - l.s;
		} else
			h[i] = s[i] = 0;
	}
	memcpy(href, h, sizeof h);
	memcpy(sref, s, sizeof s);
	nc = n;
	memcpy(cmp, all, sizeof all);
}

/* ---- exported routines ------------------------------------------------------------------ */

static int ready(int *ierr, char *herr, int ln)
{
	if (nc == 0)
		return fail(ierr, herr, ln, "[SETUP] no fluid has been set up");
	*ierr = 0;
	msg(herr, ln, "");
	return 0;
}

/* Copies a state into the outputs of a flash routine (NULL outputs are skipped). */
static void out(const State *st, double *t, double *p, double *D, double *Dl, double *Dv, double *x, double *y,
	double *q, double *e, double *h, double *s, double *cv, double *cp, double *w)
{
	int i;
	if (t) *t = st->t;
	if (p) *p = st->p;
	if (D) *D = st->d;
	*Dl = st->dl; *Dv = st->dv; *q = st->q; *e = st->e; *h = st->h; *s = st->s;
	*cv = st->cv; *cp = st->cp; *w = st->w;
	for (i = 0; i < nc; i++) {
		x[i] = st->xl[i];
		y[i] = st->xv[i];
	}
}

RP void SETUPdll(int *n, char *hfld, char *hfmix, char *hrf, int *ierr, char *herr, int ln1, int ln2, int ln3, int ln4)
{
	char files[10000], text[300], *name, *save = NULL;
	int i = 0;
	cstr(files, sizeof files, hfld, ln1);
	nc = 0;
	for (name = strtok_r(files, "|", &save); name && i < *n && i < NCMAX; name = strtok_r(NULL, "|", &save)) {
		while (*name == ' ')
			name++;
		if ((cmp[i++] = findfluid(name)) == NULL) {
			snprintf(text, sizeof text, "[SETUP] fluid file not in the refprop.dll stand-in: %s", basename_of(name));
			fail(ierr, herr, ln4, text);
			return;
		}
	}
	if (i != *n) {
		fail(ierr, herr, ln4, "[SETUP] fewer fluid files than components");
		return;
	}
	nc = i;
	setref();
	ready(ierr, herr, ln4);
}

RP void SETMIXdll(char *hmxnme, char *hfmix, char *hrf, int *ncc, char *hfiles, double *x, int *ierr, char *herr,
	int ln1, int ln2, int ln3, int ln4, int ln5)
{
	char name[300], list[1000] = "", text[400];
	const char *base;
	double sum = 0;
	int i, j;
	cstr(name, sizeof name, hmxnme, ln1);
	base = basename_of(name);
	for (j = 0; j < NBLENDS; j++)
		if (strncasecmp(blends[j].name, base, strcspn(base, ".")) == 0 && strlen(blends[j].name) == strcspn(base, "."))
			break;
	nc = 0;
	if (j == NBLENDS) {
		snprintf(text, sizeof text, "[SETMIX] mixture file not in the refprop.dll stand-in: %s", base);
		fail(ierr, herr, ln5, text);
		return;
	}
	for (i = 0; i < 5 && blends[j].comp[i]; i++) {
		cmp[i] = findfluid(blends[j].comp[i]);
		x[i] = blends[j].mass[i] / cmp[i]->M;
		sum += x[i];
		strcat(list, blends[j].comp[i]);
		strcat(list, ".FLD|");
	}
	for (j = 0; j < i; j++)
		x[j] /= sum;
	nc = *ncc = i;
	msg(hfiles, ln4, list);
	setref();
	ready(ierr, herr, ln5);
}

RP void CRITPdll(double *x, double *tc, double *pc, double *dc, int *ierr, char *herr, int ln)
{
	if (!ready(ierr, herr, ln))
		crit(x, tc, pc, dc);
}

RP void WMOLdll(double *x, double *wmm)
{
	int i;
	for (i = 0, *wmm = 0; i < nc; i++)
		*wmm += x[i] * cmp[i]->M;
}

RP void XMASSdll(double *xmol, double *xkg, double *wmix)
{
	int i;
	WMOLdll(xmol, wmix);
	for (i = 0; i < nc; i++)
		xkg[i] = xmol[i] * cmp[i]->M / *wmix;
}

RP void XMOLEdll(double *xkg, double *xmol, double *wmix)
{
	double sum = 0;
	int i;
	for (i = 0; i < nc; i++)
		sum += xkg[i] / cmp[i]->M;
	for (i = 0; i < nc; i++)
		xmol[i] = xkg[i] / cmp[i]->M / sum;
	*wmix = 1 / sum;
}

RP void INFOdll(int *icomp, double *wmm, double *ttrp, double *tnbpt, double *tc, double *pc, double *dc, double *zc,
	double *acf, double *dip, double *rgas)
{
	const Fluid *f = cmp[*icomp >= 1 && *icomp <= nc ? *icomp - 1 : 0];
	if (nc == 0)
		return;
	*wmm = f->M; *ttrp = f->Tmin; *tnbpt = f->Tnbp; *tc = f->Tc; *pc = f->Pc;
	*zc = 0.30740;
	*dc = 1 / (*zc * RGAS * f->Tc / f->Pc - f->vs);
	*acf = f->w; *dip = NOVALUE; *rgas = RGAS;
}

RP void SATTdll(double *t, double *x, int *kph, double *p, double *rhol, double *rhov, double *xliq, double *xvap,
	int *ierr, char *herr, int ln)
{
	State st;
	double q, e, h, s, cv, cp, w;
	if (ready(ierr, herr, ln))
		return;
	if (satt(*t, x, *kph == 2 ? 2 : 1, &st, herr, ln))
		*ierr = 1;
	else
		out(&st, NULL, p, NULL, rhol, rhov, xliq, xvap, &q, &e, &h, &s, &cv, &cp, &w);
}

RP void SATPdll(double *p, double *x, int *kph, double *t, double *rhol, double *rhov, double *xliq, double *xvap,
	int *ierr, char *herr, int ln)
{
	State st;
	double q, e, h, s, cv, cp, w;
	if (ready(ierr, herr, ln))
		return;
	if (satp(*p, x, *kph == 2 ? 2 : 1, &st, herr, ln))
		*ierr = 1;
	else
		out(&st, t, NULL, NULL, rhol, rhov, xliq, xvap, &q, &e, &h, &s, &cv, &cp, &w);
}

RP void THERMdll(double *t, double *D, double *x, double *p, double *e, double *h, double *s, double *cv, double *cp,
	double *w, double *hjt)
{
	State st;
	therm(*t, *D, x, &st);
	*p = st.p; *e = st.e; *h = st.h; *s = st.s; *cv = st.cv; *cp = st.cp; *w = st.w; *hjt = st.hjt;
}

/* Derivatives of p at t, D: dp/dD (kPa-L/mol) and dp/dt (kPa/K). */
static void dpd(double t, double D, const double *x, double *dpdd, double *dpdt)
{
	double dd = 1e-6 * D, dt = 1e-5 * t;
	*dpdd = (press(t, D + dd, x) - press(t, D - dd, x)) / (2 * dd);
	*dpdt = (press(t + dt, D, x) - press(t - dt, D, x)) / (2 * dt);
}

RP void THERM3dll(double *t, double *D, double *x, double *xkappa, double *beta, double *isenk, double *kt,
	double *betas, double *bs, double *kkt, double *thrott, double *pi, double *spht)
{
	State st;
	double dpdd, dpdt;
	therm(*t, *D, x, &st);
	dpd(*t, *D, x, &dpdd, &dpdt);
	*xkappa = 1 / (*D * dpdd);
	*beta = dpdt / (*D * dpdd);
	*kt = *D * dpdd / st.p;
	*isenk = *kt * st.cp / st.cv;
	*betas = *xkappa * st.cv / st.cp;
	*bs = 1 / *betas;
	*kkt = 1 / *xkappa;
	*thrott = -st.cp * st.hjt;
	*pi = *t * dpdt - st.p;
	*spht = st.cp * *D * dpdd / dpdt;
}

RP void TPRHOdll(double *t, double *p, double *x, int *kph, int *kguess, double *D, int *ierr, char *herr, int ln)
{
	if (!ready(ierr, herr, ln))
		*D = dens(*t, *p, x, *kph == 1 || *kph == 2 ? *kph : 0, NULL);
}

RP void TPFLSHdll(double *t, double *p, double *z, double *D, double *Dl, double *Dv, double *x, double *y, double *q,
	double *e, double *h, double *s, double *cv, double *cp, double *w, int *ierr, char *herr, int ln)
{
	State st;
	if (ready(ierr, herr, ln))
		return;
	if (tpflash(*t, *p, z, &st, herr, ln))
		*ierr = 1;
	else
		out(&st, NULL, NULL, D, Dl, Dv, x, y, q, e, h, s, cv, cp, w);
}

/* The flashes at fixed t or p with a second property k = y. */
#define FLASH(fixt, fix, k, y) State st; \
	if (ready(ierr, herr, ln)) return; \
	if (solve(fixt, fix, k, y, z, &st, herr, ln)) { *ierr = 1; return; }

RP void TDFLSHdll(double *t, double *D, double *z, double *p, double *Dl, double *Dv, double *x, double *y, double *q,
	double *e, double *h, double *s, double *cv, double *cp, double *w, int *ierr, char *herr, int ln)
{
	FLASH(1, *t, 'D', *D)
	out(&st, NULL, p, NULL, Dl, Dv, x, y, q, e, h, s, cv, cp, w);
}

RP void THFLSHdll(double *t, double *h, double *z, int *kr, double *p, double *D, double *Dl, double *Dv, double *x,
	double *y, double *q, double *e, double *s, double *cv, double *cp, double *w, int *ierr, char *herr, int ln)
{
	double hh;
	FLASH(1, *t, 'H', *h)
	out(&st, NULL, p, D, Dl, Dv, x, y, q, e, &hh, s, cv, cp, w);
}

RP void TSFLSHdll(double *t, double *s, double *z, int *kr, double *p, double *D, double *Dl, double *Dv, double *x,
	double *y, double *q, double *e, double *h, double *cv, double *cp, double *w, int *ierr, char *herr, int ln)
{
	double ss;
	FLASH(1, *t, 'S', *s)
	out(&st, NULL, p, D, Dl, Dv, x, y, q, e, h, &ss, cv, cp, w);
}

RP void TEFLSHdll(double *t, double *e, double *z, int *kr, double *p, double *D, double *Dl, double *Dv, double *x,
	double *y, double *q, double *h, double *s, double *cv, double *cp, double *w, int *ierr, char *herr, int ln)
{
	double ee;
	FLASH(1, *t, 'E', *e)
	out(&st, NULL, p, D, Dl, Dv, x, y, q, &ee, h, s, cv, cp, w);
}

RP void TQFLSHdll(double *t, double *q, double *z, int *kq, double *p, double *D, double *Dl, double *Dv, double *x,
	double *y, double *e, double *h, double *s, double *cv, double *cp, double *w, int *ierr, char *herr, int ln)
{
	double qq;
	FLASH(1, *t, 'Q', *q)
	out(&st, NULL, p, D, Dl, Dv, x, y, &qq, e, h, s, cv, cp, w);
}

RP void PDFLSHdll(double *p, double *D, double *z, double *t, double *Dl, double *Dv, double *x, double *y, double *q,
	double *e, double *h, double *s, double *cv, double *cp, double *w, int *ierr, char *herr, int ln)
{
	FLASH(0, *p, 'D', *D)
	out(&st, t, NULL, NULL, Dl, Dv, x, y, q, e, h, s, cv, cp, w);
}

RP void PHFLSHdll(double *p, double *h, double *z, double *t, double *D, double *Dl, double *Dv, double *x, double *y,
	double *q, double *e, double *s, double *cv, double *cp, double *w, int *ierr, char *herr, int ln)
{
	double hh;
	FLASH(0, *p, 'H', *h)
	out(&st, t, NULL, D, Dl, Dv, x, y, q, e, &hh, s, cv, cp, w);
}

RP void PSFLSHdll(double *p, double *s, double *z, double *t, double *D, double *Dl, double *Dv, double *x, double *y,
	double *q, double *e, double *h, double *cv, double *cp, double *w, int *ierr, char *herr, int ln)
{
	double ss;
	FLASH(0, *p, 'S', *s)
	out(&st, t, NULL, D, Dl, Dv, x, y, q, e, h, &ss, cv, cp, w);
}

RP void PEFLSHdll(double *p, double *e, double *z, double *t, double *D, double *Dl, double *Dv, double *x, double *y,
	double *q, double *h, double *s, double *cv, double *cp, double *w, int *ierr, char *herr, int ln)
{
	double ee;
	FLASH(0, *p, 'E', *e)
	out(&st, t, NULL, D, Dl, Dv, x, y, q, &ee, h, s, cv, cp, w);
}

RP void PQFLSHdll(double *p, double *q, double *z, int *kq, double *t, double *D, double *Dl, double *Dv, double *x,
	double *y, double *e, double *h, double *s, double *cv, double *cp, double *w, int *ierr, char *herr, int ln)
{
	double qq;
	FLASH(0, *p, 'Q', *q)
	out(&st, t, NULL, D, Dl, Dv, x, y, &qq, e, h, s, cv, cp, w);
}

RP void TRNPRPdll(double *t, double *D, double *x, double *eta, double *tcx, int *ierr, char *herr, int ln)
{
	if (!ready(ierr, herr, ln))
		trnprp(*t, *D, x, eta, tcx);
}

/* Surface tension: mole-fraction average of each component's Brock-Bird-Miller value. */
RP void SURFTdll(double *t, double *rhol, double *xl, double *sigma, int *ierr, char *herr, int ln)
{
	int i;
	if (ready(ierr, herr, ln))
		return;
	for (i = 0, *sigma = 0; i < nc; i++) {
		const Fluid *f = cmp[i];
		double pc = f->Pc / 100, tbr = f->Tnbp / f->Tc, tr = *t / f->Tc;
		double Q = 0.1196 * (1 + tbr * log(pc / 1.01325) / (1 - tbr)) - 0.279;
		if (tr < 1)
			*sigma += xl[i] * 1e-3 * pow(pc, 2.0 / 3) * cbrt(f->Tc) * Q * pow(1 - tr, 11.0 / 9);
	}
}

/* Range of the stand-in's models: the lowest temperature of the components to 1.5 Tc. */
RP void LIMITXdll(char *htyp, double *t, double *D, double *p, double *x, double *tmin, double *tmax, double *dmax,
	double *pmax, int *ierr, char *herr, int ln1, int ln2)
{
	Mix m;
	double tc, pc, dc;
	int i;
	if (ready(ierr, herr, ln2))
		return;
	crit(x, &tc, &pc, &dc);
	for (i = 0, *tmin = 0; i < nc; i++)
		*tmin = fmax(*tmin, cmp[i]->Tmin);
	*tmax = 1.5 * tc;
	*pmax = 10 * pc;
	mixpar(*tmin, x, &m);
	*dmax = 0.95 / (m.b - m.c);
	if (*t < *tmin || *t > *tmax)
		fail(ierr, herr, ln2, "[LIMITX] temperature outside the range of the stand-in");
}

/* The stand-in has no dielectric model. */
RP void DIELECdll(double *t, double *D, double *x, double *de)
{
	*de = NOVALUE;
}

/* Properties at t, D that follow from THERM and the pressure derivatives. */
RP void PRESSdll(double *t, double *D, double *x, double *p) { *p = press(*t, *D, x); }
RP void ENTHALdll(double *t, double *D, double *x, double *h) { State st; therm(*t, *D, x, &st); *h = st.h; }
RP void ENTROdll(double *t, double *D, double *x, double *s) { State st; therm(*t, *D, x, &st); *s = st.s; }
RP void CVCPdll(double *t, double *D, double *x, double *cv, double *cp) { State st; therm(*t, *D, x, &st); *cv = st.cv; *cp = st.cp; }
RP void AGdll(double *t, double *D, double *x, double *g) { State st; therm(*t, *D, x, &st); *g = st.h - *t * st.s; }
RP void DPDDdll(double *t, double *D, double *x, double *dpdd) { double dpdt; dpd(*t, *D, x, dpdd, &dpdt); }
RP void DPDTdll(double *t, double *D, double *x, double *dpdt) { double dpdd; dpd(*t, *D, x, &dpdd, dpdt); }
RP void DDDPdll(double *t, double *D, double *x, double *dddp) { double dpdd, dpdt; dpd(*t, *D, x, &dpdd, &dpdt); *dddp = 1 / dpdd; }
RP void DDDTdll(double *t, double *D, double *x, double *dddt) { double dpdd, dpdt; dpd(*t, *D, x, &dpdd, &dpdt); *dddt = -dpdt / dpdd; }

RP void DPDD2dll(double *t, double *D, double *x, double *d2pdd2)
{
	double dd = 1e-4 * *D;
	*d2pdd2 = (press(*t, *D + dd, x) - 2 * press(*t, *D, x) + press(*t, *D - dd, x)) / (dd * dd);
}

RP void THERM0dll(double *t, double *D, double *x, double *p, double *e, double *h, double *s, double *cv, double *cp,
	double *w, double *a, double *g)
{
	double hjt;
	THERMdll(t, D, x, p, e, h, s, cv, cp, w, &hjt);
	*a = *e - *t * *s;
	*g = *h - *t * *s;
}

RP void THERM2dll(double *t, double *D, double *x, double *p, double *e, double *h, double *s, double *cv, double *cp,
	double *w, double *Z, double *hjt, double *A, double *G, double *xkappa, double *beta, double *dPdD, double *d2PdD2,
	double *dPdT, double *dDdT, double *dDdP, double *spare1, double *spare2, double *spare3, double *spare4)
{
	THERMdll(t, D, x, p, e, h, s, cv, cp, w, hjt);
	*Z = *p / (*D * RGAS * *t);
	*A = *e - *t * *s;
	*G = *h - *t * *s;
	dpd(*t, *D, x, dPdD, dPdT);
	DPDD2dll(t, D, x, d2PdD2);
	*xkappa = 1 / (*D * *dPdD);
	*beta = *dPdT / (*D * *dPdD);
	*dDdT = -*dPdT / *dPdD;
	*dDdP = 1 / *dPdD;
	*spare1 = *spare2 = *spare3 = *spare4 = 0;
}

RP void DHD1dll(double *t, double *D, double *x, double *dhdt_d, double *dhdt_p, double *dhdd_t, double *dhdd_p,
	double *dhdp_t, double *dhdp_d)
{
	State a, b;
	double dt = 1e-5 * *t, dd = 1e-6 * *D, dpdd, dpdt;
	dpd(*t, *D, x, &dpdd, &dpdt);
	therm(*t + dt, *D, x, &a); therm(*t - dt, *D, x, &b);
	*dhdt_d = (a.h - b.h) / (2 * dt);
	therm(*t, *D + dd, x, &a); therm(*t, *D - dd, x, &b);
	*dhdd_t = (a.h - b.h) / (2 * dd);
	*dhdt_p = *dhdt_d + *dhdd_t * (-dpdt / dpdd);
	*dhdd_p = *dhdd_t + *dhdt_d * (-dpdd / dpdt);
	*dhdp_t = *dhdd_t / dpdd;
	*dhdp_d = *dhdt_d / dpdt;
}

/* Virial coefficients of the translated Peng-Robinson equation. */
RP void VIRBdll(double *t, double *x, double *b) { Mix m; mixpar(*t, x, &m); *b = m.b - m.c - m.a / (RGAS * *t); }
RP void VIRCdll(double *t, double *x, double *c) { Mix m; mixpar(*t, x, &m); *c = (m.b - m.c) * (m.b - m.c) + 2 * m.a * (m.b + m.c) / (RGAS * *t); }
RP void DBDTdll(double *t, double *x, double *dbt) { Mix m; mixpar(*t, x, &m); *dbt = -m.dadt / (RGAS * *t) + m.a / (RGAS * *t * *t); }

/* Fugacity (kPa) of the first component at t, D. */
RP void FGCTYdll(double *t, double *D, double *x, double *f)
{
	double lnphi[NCMAX], p = press(*t, *D, x);
	dens(*t, p, x, 0, lnphi);
	*f = x[0] * p * exp(lnphi[0]);
}

/* Supercompressibility factor: sqrt(Z at 60 F, 14.73 psia over Z at the state). */
RP void FPVdll(double *t, double *D, double *p, double *x, double *f)
{
	double tb = 288.7056, pb = 101.5598, db = dens(tb, pb, x, 0, NULL);
	*f = sqrt((pb / (db * RGAS * tb)) / (*p / (*D * RGAS * *t)));
}

/* The stand-in's model is Peng-Robinson already. */
RP void PREOSdll(int *i) { }

/* Binary parameters: the stand-in mixes by van der Waals rules with kij = 0. */
RP void GETKTVdll(int *icomp, int *jcomp, char *hmodij, double *fij, char *hfmix, char *hfij, char *hbinp, char *hmxrul,
	int ln1, int ln2, int ln3, int ln4, int ln5)
{
	*fij = 0;
	msg(hfmix, ln2, "");
	msg(hfij, ln3, "kij");
	msg(hbinp, ln4, "refprop.dll stand-in: no binary data, kij = 0");
	msg(hmxrul, ln5, "van der Waals one-fluid mixing rules");
}

RP void GETFIJdll(char *hmodij, double *fij, char *hfij, char *hmxrul, int ln1, int ln2, int ln3)
{
	*fij = 0;
	msg(hfij, ln2, "kij");
	msg(hmxrul, ln3, "van der Waals one-fluid mixing rules");
}

RP void MLTH2Odll(double *t, double *p1, double *p2) { *p1 = *p2 = NOVALUE; }

/* Routines that no job of the program reaches. */
#define LACKS(name, args, ierr, herr, ln) RP void name args { lacks(#name, ierr, herr, ln); }
LACKS(SETREFdll, (char *hrf, int *ixflag, double *x0, double *h0, double *s0, double *t0, double *p0, int *ierr, char *herr, int ln1, int ln2), ierr, herr, ln2)
LACKS(SETMODdll, (int *n, char *htype, char *hmix, char *hcomp, int *ierr, char *herr, int ln1, int ln2, int ln3, int ln4), ierr, herr, ln4)
LACKS(GERG04dll, (int *n, int *iflag, int *ierr, char *herr, int ln1), ierr, herr, ln1)
LACKS(SETAGAdll, (int *ierr, char *herr, int ln), ierr, herr, ln)
LACKS(SETKTVdll, (int *i, int *j, char *hmodij, double *fij, char *hfmix, int *ierr, char *herr, int ln1, int ln2, int ln3), ierr, herr, ln3)
LACKS(SATDdll, (double *d, double *x, int *kph, int *kr, double *t, double *p, double *rhol, double *rhov, double *xl, double *xv, int *ierr, char *herr, int ln), ierr, herr, ln)
#define SATX(name) LACKS(name, (double *a, double *x, int *kph, int *nroot, int *k1, double *t1, double *p1, double *d1, int *k2, double *t2, double *p2, double *d2, int *ierr, char *herr, int ln), ierr, herr, ln)
SATX(SATHdll)
SATX(SATEdll)
SATX(SATSdll)
LACKS(CV2PKdll, (int *i, double *t, double *rho, double *cv2p, double *csat, int *ierr, char *herr, int ln), ierr, herr, ln)
LACKS(CSATKdll, (int *i, double *t, int *kph, double *p, double *rho, double *csat, int *ierr, char *herr, int ln), ierr, herr, ln)
LACKS(DPTSATKdll, (int *i, double *t, int *kph, double *p, double *rho, double *csat, double *dpdt, int *ierr, char *herr, int ln), ierr, herr, ln)
#define FLX(name) LACKS(name, (double *a, double *b, double *z, double *c1, double *c2, double *c3, double *c4, double *x, double *y, double *c5, double *c6, double *c7, double *c8, double *c9, double *c10, int *ierr, char *herr, int ln), ierr, herr, ln)
FLX(DHFLSHdll)
FLX(DSFLSHdll)
FLX(DEFLSHdll)
#define FLX2(name) LACKS(name, (double *a, double *b, double *z, double *c1, double *c2, double *c3, double *c4, double *c5, double *x, double *y, double *c6, double *c7, double *c8, double *c9, double *c10, int *ierr, char *herr, int ln), ierr, herr, ln)
FLX2(HSFLSHdll)
FLX2(ESFLSHdll)
LACKS(CCRITdll, (double *t, double *p, double *v, double *x, double *cs, double *ts, double *ds, double *ps, double *ws, int *ierr, char *herr, int ln), ierr, herr, ln)
LACKS(ABFL1dll, (double *a, double *b, double *x, int *i, char *ab, double *dmin, double *dmax, double *t, double *p, double *d, int *ierr, char *herr, int ln1, int ln2), ierr, herr, ln2)
LACKS(ABFL2dll, (double *a, double *b, double *x1, int *kq, int *ksat, char *ab, double *tbub, double *tdew, double *pbub, double *pdew, double *dlbub, double *dvdew, double *ybub, double *xdew, double *t, double *p, double *dl, double *dv, double *x, double *y, double *q, int *ierr, char *herr, int ln1, int ln2), ierr, herr, ln2)
LACKS(DBFL2dll, (double *d, double *b, double *x, int *i, char *ab, double *t, double *p, double *dl, double *dv, double *xl, double *xv, double *q, int *ierr, char *herr, int ln1, int ln2), ierr, herr, ln2)
LACKS(SURTENdll, (double *t, double *rhol, double *rhov, double *xl, double *xv, double *sigma, int *ierr, char *herr, int ln), ierr, herr, ln)
LACKS(MELTTdll, (double *t, double *x, double *p, int *ierr, char *herr, int ln), ierr, herr, ln)
LACKS(MELTPdll, (double *p, double *x, double *t, int *ierr, char *herr, int ln), ierr, herr, ln)
LACKS(SUBLTdll, (double *t, double *x, double *p, int *ierr, char *herr, int ln), ierr, herr, ln)
LACKS(SUBLPdll, (double *p, double *x, double *t, int *ierr, char *herr, int ln), ierr, herr, ln)
LACKS(LIMITKdll, (char *htyp, int *i, double *t, double *d, double *p, double *tmin, double *tmax, double *dmax, double *pmax, int *ierr, char *herr, int ln1, int ln2), ierr, herr, ln2)
LACKS(QMASSdll, (double *qmol, double *xl, double *xv, double *qkg, double *xlkg, double *xvkg, double *wliq, double *wvap, int *ierr, char *herr, int ln), ierr, herr, ln)
LACKS(QMOLEdll, (double *qkg, double *xlkg, double *xvkg, double *qmol, double *xl, double *xv, double *wliq, double *wvap, int *ierr, char *herr, int ln), ierr, herr, ln)
