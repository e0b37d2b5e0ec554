/*
 * Rates refrigeration control valves from static coefficient tables against the refrigerant state
 * held in svar and rpin, for three families: head-pressure valves (hvalve), bypass valves
 * (dbvvalves, sdrvalves) and regulators (the evalve lists loaded by initeprs). Each family has a
 * main method that derives shared fields such as fr, kratio, tsvol and the inlet pressures. It
 * then either writes a capacity table at fixed drops, when the size string starts with a
 * backslash, or runs a calc routine that fills per-valve result arrays and a view in ScreenOut,
 * ListBoxOut and lbSelIndex. Input methods set type flags and turn the size string into an index
 * range through finp and a check callback. Drops come from closed forms, Newton steps, or
 * PgmUtils.rbrent1 on residual methods that read the shared prvi and prvdp, so those fields are
 * set before each solve; the ex methods return one line of text instead of filling the views.
 */
using System;

namespace Torlalia
{
	public class PRVproc : Solproc
	{
		/// <summary>
		/// Upper limit on the design-condition drop of a head-pressure valve. minambcalc counts a
		/// valve as acceptable only when its drop is above zero and below this value, and hpcout
		/// and hpcoutex append ERR_HIGHF to drops above it.
		/// </summary>
		private double maxdp = 4.0;
		/// <summary>
		/// Limit for the minimum-ambient drop. minambcalc adds parallel ORD valves for 'O' entries,
		/// or pairs another valve for 'F' and 'H', until the drop is at or below it; drops still
		/// above it are flagged in the views.
		/// </summary>
		private double maxdpma = 20.0;
		/// <summary>
		/// Results parallel to hvalve: design drop from hpcsolve and minimum-ambient drop from
		/// hpcsolve1. A value of -1 means the root search threw, which hpcout prints as ERR_UNDEF.
		/// The length comes from the static nohpc, which is set before any instance is constructed.
		/// </summary>
		private double[] hpcdps = new double[nohpc];
		private double[] hpcdpsma = new double[nohpc];
		/// <summary>
		/// Type filters set by hpcinp; at most one is true, and hpccalc and hpcchk then reject
		/// entries of any other type. An unrecognised type letter leaves all five false, so hpcchk
		/// accepts a size of any type.
		/// </summary>
		public bool lactype;
		public bool oroatype;
		public bool oritype;
		public bool flocontype;
		public bool floconHPCtype;
		/// <summary>
		/// Number of ORD valves in parallel for an 'O' valve at minimum ambient, set by minambcalc
		/// and printed in the 'O' description by hpcout and hpcoutex.
		/// </summary>
		private int noords;
		/// <summary>
		/// hvalve index read by the solver callbacks (ordeqn1, cro12eqn1, floconbypasseqn, laceqn1,
		/// hori15iter), which receive only a drop or stroke as argument; every caller sets it
		/// before handing a callback to PgmUtils.rbrent1.
		/// </summary>
		private int prvi;
		/// <summary>
		/// Inclusive hvalve index range filled by finp from hpcstr, or collapsed to one index by
		/// hpccalc when the string asks for a '?' search.
		/// </summary>
		private int ind1hpc;
		private int ind2hpc;
		/// <summary>
		/// Index of the valve paired with the selected one at minimum ambient. For 'F' and 'H' types
		/// it is the smallest valve of the type that meets maxdpma there.
		/// </summary>
		private int indhpcma;
		/// <summary>
		/// Difference between the rpin.pvstbubble pressures at hstemp and at hstemp - 8.3333333333,
		/// converted by Units.mpa_psia in hpcmain; horistroke scales an 'O' valve's stroke by its
		/// ratio to the valve's vgrad.
		/// </summary>
		private double tdphori;
		/// <summary>
		/// Reciprocal of a molar density converted by Units.moll_lbft3, taken from svar.ldensity;
		/// hpceqn and hpcsolve use it for the design-condition liquid terms.
		/// </summary>
		private double tsvolliq;
		/// <summary>
		/// Same quantity at minamb; laceqn1 uses it for the flow through the second path of an 'L'
		/// valve.
		/// </summary>
		private double tsvolliqma;
		/// <summary>
		/// Working values shared with laceqn1: prvdp is the drop the stroke solve is done at, prvmd
		/// the prveqn flow with tsvol, prvmc the power-law flow with tsvolliqma, both from the
		/// solver's last evaluation, which hpceqn1 then combines.
		/// </summary>
		private double prvdp;
		private double prvmc;
		private double prvmd;
		/// <summary>
		/// Residual left by laceqn1: flow of both paths minus the required minimum-ambient flow;
		/// laciter1 returns it to the outer root search on drop.
		/// </summary>
		private double lacfrdif;
		/// <summary>
		/// rpin.qhf values at minamb and at hstemp. The minimum-ambient equations scale valve flow
		/// by (hgh - hfminamb) / (hfsetting - hfminamb), and the required flow is fr * (hg - hf) /
		/// (hg - hfsetting).
		/// </summary>
		private double hfminamb;
		private double hfsetting;
		/// <summary>
		/// Bypass type filters set by dbvinp or dbvinpex; dbvchk consults them in the order drtype,
		/// adrtype, hgbetype, sdrtype and returns -1 when none is set.
		/// </summary>
		private bool drtype;
		private bool adrtype;
		private bool hgbetype;
		private bool sdrtype;
		/// <summary>
		/// When true, dbvcalc refreshes kayint for each entry before rating it. Only dbvoutex sets
		/// it and nothing in this class clears it, so every later dbvcalc on the same object
		/// refreshes as well.
		/// </summary>
		private bool excel;
		/// <summary>
		/// Bypass result range. dbvmain and dbvmainex first set both to nopr, dbvcalc then sets
		/// both to the rated slot, so dbvout lists a single row for a search or for 'S'.
		/// </summary>
		private int ind1dbv;
		private int ind2dbv;
		/// <summary>
		/// Hot-gas flow to be bypassed: frmix scaled by (hg - hf) / (hgh - hf). dbvcalc divides it
		/// by each valve's capacity to get the percentage load.
		/// </summary>
		private double frhg;
		/// <summary>
		/// Share of fr given by pctred, set by dbvmain or dbvmainex; dbvout also uses it in the
		/// desuperheating figure.
		/// </summary>
		private double frmix;
		/// <summary>
		/// Pressure that selects the ADR gradient tables and the range labels in dbvtab. It starts
		/// equal to setpress, and a backslash range in dbvstr overrides it with 40, 75 or 90.
		/// </summary>
		private double dspress;
		/// <summary>
		/// rpin.pvst pressure at te + 3.3333333, converted by Units.mpa_psia; it enters every 'A'
		/// gradient row in dbvkayint and the labels from printSelected and dbvoutex.
		/// </summary>
		private double setpress;
		private double tcpress;
		/// <summary>
		/// Drop across a bypass valve: Units.mpa_psia of pc - pe from the main methods, overwritten
		/// per column in dbvtab and re-derived through the display unit in dbvout.
		/// </summary>
		private double tdpdbv;
		/// <summary>
		/// Working bypass list filled from dbvvalves by initdbvs or from sdrvalves by initsdrs;
		/// only the first nopr slots are valid.
		/// </summary>
		public PRVID[] dbvalve = new PRVID[nodbv];
		/// <summary>
		/// Load of each bypass slot as a whole percentage of its rated hot-gas capacity, truncated
		/// toward zero by the int cast in dbvcalc.
		/// </summary>
		private int[] pctdbv = new int[nodbv];
		/// <summary>
		/// Effective flow coefficient per slot, shared by the bypass and regulator paths: dbvkayint
		/// and dbvcalc write bypass values, initeprs and eprmain regulator values. Twelve slots
		/// cover the twelve dbvvalves entries and the ten slots of the type-1 regulator list.
		/// </summary>
		private float[] kayint = new float[12];
		public string log;

		/// <summary>
		/// One spline interval for PI capacity, written by picapeqn2coef and read by picapeqn3 and
		/// by the starting guess in prveqn2.
		/// </summary>
		private Eqn2data x = new Eqn2data();
		private bool parker;
		/// <summary>
		/// Equation family of the loaded regulator list: 'E' for the type-1 list with PI slots, 'F'
		/// for the Cv-rated list, blank for CDS; eprcapy, eprsolve1 and prveqn2 branch on it.
		/// </summary>
		private char eprptype;
		/// <summary>
		/// When not blank, eprsolve1 returns 0 for slots whose own etype differs, which removes
		/// them from a search.
		/// </summary>
		protected char etype;
		/// <summary>
		/// Number of valid slots in whichever working list, dbvalve or evalve, initdbvs, initsdrs
		/// or initeprs loaded last.
		/// </summary>
		private int nopr;
		private int ind1epr;
		private int ind2epr;
		/// <summary>
		/// Regulator family last passed to eprmain; eprinp uses 3 to accept text sizes as well as
		/// numbers.
		/// </summary>
		private int eptype;
		/// <summary>
		/// Largest drop allowed across a regulator, set by eprmain; eprcalc searches for a valve
		/// whose drop is below it and eout preselects such a row.
		/// </summary>
		private double allowdp;
		/// <summary>
		/// Pressures that choose the CRO and ORI gradients and range labels; eprmain starts them
		/// from the operating state and a backslash range string overrides them.
		/// </summary>
		private double cspress;
		private double espress;
		/// <summary>
		/// pe converted by Units.mpa_psia; the inlet pressure in the regulator critical-drop, ratio
		/// and Cv equations.
		/// </summary>
		private double tepress;
		/// <summary>
		/// pe minus the pvst pressure at mintemp, set for type 1 only; orikayint turns it into ORI
		/// stroke.
		/// </summary>
		private double oristrokedp;
		/// <summary>
		/// Absolute difference between pe and the pvst pressure at comtemp or maxtemp; drives CRO
		/// stroke in crokayint and the type-1 acceptance drop in eprcalc.
		/// </summary>
		private double tdpepr;
		/// <summary>
		/// Ratio of the cp and cv values of the vapor state the current family uses; it appears in
		/// every critical-drop and pressure-ratio term.
		/// </summary>
		private double kratio;
		/// <summary>
		/// Last critical drop computed; the flow equations use the smaller of the drop and this
		/// value.
		/// </summary>
		private double dpcrit;
		/// <summary>
		/// Units.lmol_ft3lb of svar.vh for head-pressure and bypass work, of svar.vs for
		/// regulators.
		/// </summary>
		private double tsvol;
		/// <summary>
		/// Working regulator list of eleven slots loaded by initeprs; type 1 uses ten of them.
		/// </summary>
		public PRVID[] evalve = new PRVID[11];
		/// <summary>
		/// Regulator results. In '?' mode slot 0 holds the first pick and slot 1 the PI or fallback
		/// pick; with a size range the slot equals the evalve index.
		/// </summary>
		private Eprdata[] eprdata = new Eprdata[11];

		/// <summary>
		/// Head-pressure valve table. hpctype selects the equation family ('L', 'A', 'O', 'F',
		/// 'H').
		/// </summary>
		public static HPCspec[] hvalve = new HPCspec[]
		{
			new HPCspec('L', 4, 4, true, 0f, 0.00828f, -0.01201f, 0.7323f, 0.7687f, 0.4833f, 1.248f, 0.024f, 0f, 0f, 0f, 0f, 0f, 0.24f),
			new HPCspec('A', 5, 5, false, 1.218f, 0.03185f, -0.021805f, 0.30462f, 0.7807f, 0.4956f, 2.174f, 0.1f, 0.001311f, 0.000433f, 0f, 0f, 0f, 0f),
			new HPCspec('O', 6, 4, false, 0.75f, 0.03185f, -0.021805f, 0.30462f, 0.71535f, 0.54024f, 1.24543f, 0.135f, 90f, 0f, 0f, 0.008193f, -0.1639f, 0f),
			new HPCspec('O', 10, 4, false, 1.218f, 0.03185f, -0.021805f, 0.30462f, 0.89502f, 0.46577f, 1.93132f, 0.135f, 69f, 0f, 0f, 0.008193f, -0.1639f, 0f),
			new HPCspec('L', 5, 4, true, 0f, 0.005566f, -0.010073f, 0.839868f, 0.832391f, 0.500456f, 1.384481f, 0.05f, 0f, 0f, 0f, 0f, 0f, 0.5f),
			new HPCspec('L', 10, 10, false, 0f, 0.025888f, -0.072528f, 1.34056f, 0.89764f, 0.473586f, 1.71585f, 0.07f, 0f, 0f, 0f, 0f, 0f, 0.5f),
			new HPCspec('F', 3, 9, false, 0.375f, 0.37f, 0f, 0f, 0f, 0f, 0.37f, 0f, 0f, 0f, 0f, 0f, 0f, 0f),
			new HPCspec('F', 5, 9, false, 0.625f, 1.02f, 0f, 0f, 0f, 0f, 1.02f, 0f, 0f, 0f, 0f, 0f, 0f, 0f),
			new HPCspec('F', 7, 9, false, 0.875f, 2.48f, 0f, 0f, 0f, 0f, 2.48f, 0f, 0f, 0f, 0f, 0f, 0f, 0f),
			new HPCspec('F', 9, 9, false, 1.125f, 3.49f, 0f, 0f, 0f, 0f, 3.49f, 0f, 0f, 0f, 0f, 0f, 0f, 0f),
			new HPCspec('H', 3, 8, false, 0.375f, 1.5f, 0f, 0f, 0f, 0f, 1.5f, 0f, 0f, 0f, 0f, 0f, 0f, 0f),
			new HPCspec('H', 5, 8, false, 0.625f, 3.3f, 0f, 0f, 0f, 0f, 3.3f, 0f, 0f, 0f, 0f, 0f, 0f, 0f),
			new HPCspec('H', 7, 8, false, 0.875f, 5.1f, 0f, 0f, 0f, 0f, 5.1f, 0f, 0f, 0f, 0f, 0f, 0f, 0f),
			new HPCspec('H', 9, 8, false, 1.125f, 8.1f, 0f, 0f, 0f, 0f, 8.1f, 0f, 0f, 0f, 0f, 0f, 0f, 0f),
			new HPCspec('H', 11, 8, false, 1.375f, 11.3f, 0f, 0f, 0f, 0f, 11.3f, 0f, 0f, 0f, 0f, 0f, 0f, 0f),
			new HPCspec('H', 13, 8, false, 1.625f, 18f, 0f, 0f, 0f, 0f, 18f, 0f, 0f, 0f, 0f, 0f, 0f, 0f),
			new HPCspec('H', 17, 8, false, 2.125f, 27f, 0f, 0f, 0f, 0f, 27f, 0f, 0f, 0f, 0f, 0f, 0f, 0f),
			new HPCspec('H', 21, 8, false, 2.625f, 36f, 0f, 0f, 0f, 0f, 36f, 0f, 0f, 0f, 0f, 0f, 0f, 0f)
		};
		/// <summary>
		/// Number of head-pressure entries. Static fields initialise in textual order, so this must
		/// follow hvalve to see the filled array.
		/// </summary>
		private static int nohpc = hvalve.GetLength(0);

		/// <summary>
		/// ADR gradient rows for slot 0. dbvkayint treats row j as a spline knot at a pressure
		/// difference of 2 * j using the row's vgslope and vgyint; adri0_55, adri0_75 and adri0_100
		/// are chosen by dspress at most 69.696, at most 89.696, and above.
		/// </summary>
		public static DBVgrad[] adri0_55 = new DBVgrad[]
		{
			new DBVgrad(0f, 0.002f),
			new DBVgrad(-9.6e-05f, 0.00928f),
			new DBVgrad(-0.000125f, 0.01375f),
			new DBVgrad(-0.000226f, 0.02185f),
			new DBVgrad(-0.000365f, 0.03216f),
			new DBVgrad(-0.000461f, 0.04073f),
			new DBVgrad(-0.000382f, 0.04052f),
			new DBVgrad(-0.000165f, 0.0327f),
			new DBVgrad(0f, 0.0252f)
		};
		public static DBVgrad[] adri0_75 = new DBVgrad[]
		{
			new DBVgrad(0f, 0.002f),
			new DBVgrad(0f, 0.0046f),
			new DBVgrad(-2.743e-05f, 0.008664f),
			new DBVgrad(-8.422e-05f, 0.01471f),
			new DBVgrad(-0.0001283f, 0.01994f),
			new DBVgrad(-0.0001831f, 0.02605f),
			new DBVgrad(-0.0002055f, 0.03001f),
			new DBVgrad(-0.0001697f, 0.03032f),
			new DBVgrad(-0.0001061f, 0.028f),
			new DBVgrad(-5.967e-05f, 0.02629f),
			new DBVgrad(0f, 0.024f)
		};
		public static DBVgrad[] adri0_100 = new DBVgrad[]
		{
			new DBVgrad(0f, 0.002f),
			new DBVgrad(-1.129e-05f, 0.0043f),
			new DBVgrad(-2.86e-05f, 0.007024f),
			new DBVgrad(-4.647e-05f, 0.00984f),
			new DBVgrad(-6.455e-05f, 0.01293f),
			new DBVgrad(-9.535e-05f, 0.01693f),
			new DBVgrad(-0.0001187f, 0.02048f),
			new DBVgrad(-0.0001504f, 0.02497f),
			new DBVgrad(-0.0001864f, 0.02971f),
			new DBVgrad(-0.00019f, 0.03205f),
			new DBVgrad(-0.0001813f, 0.03329f),
			new DBVgrad(-0.0001856f, 0.03537f),
			new DBVgrad(-0.0001489f, 0.03376f),
			new DBVgrad(-9.314e-05f, 0.03013f),
			new DBVgrad(-8.2e-05f, 0.03f),
			new DBVgrad(0f, 0.023f)
		};
		/// <summary>
		/// Rows for 'A' slots 1, 2 and 3 (the adrs, adrp and adrh tables) come in two sets, chosen
		/// in dbvkayint by whether dspress is at most 44.696 (the _30 tables) or above it (the _80
		/// tables).
		/// </summary>
		public static DBVgrad[] adrs0_30 = new DBVgrad[]
		{
			new DBVgrad(0f, 0.006925f),
			new DBVgrad(0f, 0.0148f),
			new DBVgrad(0f, 0.0187f),
			new DBVgrad(0f, 0.021475f),
			new DBVgrad(0f, 0.024075f),
			new DBVgrad(0f, 0.0255f),
			new DBVgrad(0f, 0.026125f),
			new DBVgrad(0f, 0.026325f),
			new DBVgrad(0f, 0.0265f)
		};
		public static DBVgrad[] adrs0_80 = new DBVgrad[]
		{
			new DBVgrad(0f, 0.002f),
			new DBVgrad(-0.00011865f, 0.01418f),
			new DBVgrad(-0.0001999f, 0.02342f),
			new DBVgrad(-0.0001959f, 0.0272f),
			new DBVgrad(-0.0001751f, 0.0292f),
			new DBVgrad(-0.00015164f, 0.0303f),
			new DBVgrad(-0.00012717f, 0.0308f),
			new DBVgrad(-9.893e-05f, 0.0308f),
			new DBVgrad(-7e-05f, 0.0302f),
			new DBVgrad(0f, 0.026f)
		};
		public static DBVgrad[] adrp0_30 = new DBVgrad[]
		{
			new DBVgrad(0f, 0.00695f),
			new DBVgrad(0f, 0.01955f),
			new DBVgrad(0f, 0.02815f),
			new DBVgrad(0f, 0.030225f),
			new DBVgrad(0f, 0.03135f),
			new DBVgrad(0f, 0.03205f),
			new DBVgrad(0f, 0.0325f)
		};
		public static DBVgrad[] adrp0_80 = new DBVgrad[]
		{
			new DBVgrad(0f, 0.002f),
			new DBVgrad(-0.0001415f, 0.01647f),
			new DBVgrad(-0.0002526f, 0.02767f),
			new DBVgrad(-0.0002887f, 0.03418f),
			new DBVgrad(-0.000293f, 0.0382f),
			new DBVgrad(-0.0002632f, 0.03965f),
			new DBVgrad(-0.0002261f, 0.04007f),
			new DBVgrad(-0.00017985f, 0.03941f),
			new DBVgrad(-0.00015183f, 0.03947f),
			new DBVgrad(-0.00012714f, 0.03939f),
			new DBVgrad(-8.9e-05f, 0.03795f),
			new DBVgrad(-7.3e-05f, 0.03763f),
			new DBVgrad(-4.5e-05f, 0.03606f),
			new DBVgrad(0f, 0.033f)
		};
		public static DBVgrad[] adrh0_30 = new DBVgrad[]
		{
			new DBVgrad(0f, 0.002f),
			new DBVgrad(-0.000175f, 0.02454f),
			new DBVgrad(-0.000125f, 0.03104f),
			new DBVgrad(-0.0001f, 0.03262f),
			new DBVgrad(-4e-05f, 0.032f),
			new DBVgrad(0f, 0.031f)
		};
		public static DBVgrad[] adrh0_80 = new DBVgrad[]
		{
			new DBVgrad(0f, 0.002f),
			new DBVgrad(-0.0001535f, 0.01863f),
			new DBVgrad(-0.0002138f, 0.02654f),
			new DBVgrad(-0.0002329f, 0.03131f),
			new DBVgrad(-0.0002297f, 0.03421f),
			new DBVgrad(-0.0002153f, 0.03615f),
			new DBVgrad(-0.00020744f, 0.03808f),
			new DBVgrad(-0.00019694f, 0.03963f),
			new DBVgrad(-0.0001811f, 0.04041f),
			new DBVgrad(-0.00016058f, 0.04083f),
			new DBVgrad(-0.00013942f, 0.04089f),
			new DBVgrad(-0.0001334f, 0.04178f),
			new DBVgrad(-0.000147f, 0.04414f),
			new DBVgrad(-0.000101f, 0.04184f),
			new DBVgrad(0f, 0.036f)
		};
		/// <summary>
		/// DR rows for 'D' slots 4 to 6, used piecewise: dbvkayint takes the first row whose psid
		/// exceeds the pressure difference, or the last row, and evaluates vgslope * difference +
		/// vgyint.
		/// </summary>
		public static DBVdrgrad[] drs = new DBVdrgrad[]
		{
			new DBVdrgrad(0.002736f, -0.000132f, 30000)
		};
		public static DBVdrgrad[] drp = new DBVdrgrad[]
		{
			new DBVdrgrad(0.003f, 0.001834f, 18),
			new DBVdrgrad(0.0008326f, 0.031668f, 30000)
		};
		public static DBVdrgrad[] drh = new DBVdrgrad[]
		{
			new DBVdrgrad(0.004468f, 0.0018518f, 10),
			new DBVdrgrad(0.001097f, 0.035284f, 30000)
		};
		/// <summary>
		/// Bypass catalogue in which position matters: dbvkayint gives slot 0 the adri tables,
		/// slots 1 to 3 the adrs, adrp and adrh tables, slots 4 to 6 drs, drp and drh, and 'H'
		/// entries full stroke. dbvchk matches a typed size times 100 against vdesgn, so 1.25
		/// selects the 125 entry.
		/// </summary>
		public static DBVspec[] dbvvalves = new DBVspec[]
		{
			new DBVspec('A', "1-1/4", 125, false, 0.15625f, 0.00147f, -0.00302f, 0.14397f, 0.027f),
			new DBVspec('A', "2", 200, false, 0.25f, 0.01373f, -0.01921f, 0.245f, 0.03f),
			new DBVspec('A', "3", 300, false, 0.375f, 0.0252f, -0.0312f, 0.3222f, 0.037f),
			new DBVspec('A', "6", 600, false, 0.75f, 0.02816f, -0.04477f, 1.1057f, 0.037f),
			new DBVspec('D', "2", 200, false, 0.25f, 0.01373f, -0.01921f, 0.245f, 0.042f),
			new DBVspec('D', "3", 300, false, 0.375f, 0.0252f, -0.0312f, 0.3222f, 0.072f),
			new DBVspec('D', "6", 600, false, 0.75f, 0.02816f, -0.04477f, 1.1057f, 0.072f),
			new DBVspec('H', "1", 100, true, 0f, 0.004624f, -0.00412f, 0f, 0f),
			new DBVspec('H', "5", 500, true, 0f, 0.0209f, -0.0347f, 0f, 0f),
			new DBVspec('H', "6", 600, true, 0f, 0.0352f, -0.0398f, 0f, 0f),
			new DBVspec('H', "8", 800, true, 0.55f, 0.0567f, -0.0309f, 0f, 0.375f),
			new DBVspec('H', "15", 1500, false, 0.55f, -0.009505f, -0.035599f, 0.508115f, 0.375f)
		};
		/// <summary>
		/// SDR list loaded into dbvalve by initsdrs; its K is used as listed, with no stroke term.
		/// dbvchk matches a typed number times 100 against vdesgn * 100, and dbvsdrchk matches text
		/// names such as 2x.
		/// </summary>
		public static PRVID[] sdrvalves = new PRVID[]
		{
			new PRVID("1x", ' ', 1, true, 0.0029f, -0.0027f, 0f, 0f, 0, "SDR"),
			new PRVID("2", ' ', 2, true, 0.0092f, -0.0098f, 0f, 0f, 0, "SDR"),
			new PRVID("2x", ' ', 2, true, 0.015f, -0.01f, 0f, 0f, 0, "SDR"),
			new PRVID("3", ' ', 3, true, 0.03219f, -0.0269f, 0f, 0f, 0, "SDR"),
			new PRVID("3X", ' ', 3, true, 0.05567f, -0.0432f, 0f, 0f, 0, "SDR"),
			new PRVID("4", ' ', 4, true, 0.0801f, -0.0222f, 0f, 0f, 0, "SDR"),
			new PRVID("5", ' ', 5, true, 0.2866f, -0.2266f, 0f, 0f, 0, "SDR")
		};
		/// <summary>
		/// Counts read by initdbvs, initsdrs and the bypass loops; declared after their tables for
		/// the same initialisation-order reason as nohpc.
		/// </summary>
		private static int nodbv = dbvvalves.GetLength(0);
		private static int nosdr = sdrvalves.GetLength(0);

		/// <summary>
		/// ORI entries, the first slots of the type-1 regulator list; orikayint picks vgradlr or
		/// vgradhr by espress.
		/// </summary>
		public static ORIspec[] orivalve = new ORIspec[]
		{
			new ORIspec(6, false, 0.75f, 0.033267f, -0.096160f, 0.622145f, 0.135f, 31f, 46f, "ORI"),
			new ORIspec(10, false, 1.218f, 0.001547f, -0.038950f, 1.700199f, 0.135f, 14f, 21f, "ORI")
		};
		/// <summary>
		/// CRO entries for type 2; crokayint gives slot 0 three pressure bands and the other slots
		/// two.
		/// </summary>
		public static CROspec[] crovalve = new CROspec[]
		{
			new CROspec(4, false, 0f, 0.012852f, -0.018880f, 0.250900f, 0.03f, 8.5f, 19f, 24f),
			new CROspec(6, false, 0.75f, 0.033267f, -0.096160f, 0.622145f, 0.17f, 39f, 0f, 58f),
			new CROspec(10, false, 1.218f, 0.001547f, -0.038950f, 1.700199f, 0.175f, 17.6f, 0f, 26f)
		};
		/// <summary>
		/// SORIT entries, placed after ORI in the type-1 list with a minimum load of 25 %.
		/// </summary>
		public static SORITspec[] eprvalve = new SORITspec[]
		{
			new SORITspec(12, false, 0.4f, 0.1687f, -0.0696f, "SORIT"),
			new SORITspec(15, false, 0.55f, 0.2835f, -0.1243f, "SORIT"),
			new SORITspec(20, false, 0.75f, 0.6122f, -0.3231f, "SORIT")
		};
		public static a139spec[] a139valve = new a139spec[]
		{
			new a139spec(139, false, 0.75f, 0.0049f, -0.001870f, "")
		};

		/// <summary>
		/// CDS list for type 3; initeprs marks entries with vdesgn below 4 as etype 'S' and the
		/// rest 'C', and eout names them SDR or CDS on the same split.
		/// </summary>
		public static CDSspec[] cdsvalve = new CDSspec[]
		{
			new CDSspec("2", 2, true, 0f, 0.038700f, -0.014600f, 0.18592f, 0.4821f, "CDS"),
			new CDSspec("4", 4, true, 0f, 0.082800f, -0.047770f, 0.48940f, 0.5074f, "CDS"),
			new CDSspec("7", 7, true, 0f, 0.2336028356f, -0.2161319747f, 0.468199674f, 0.957444555f, "CDS"),
			new CDSspec("9", 9, true, 0f, 0.34344f, -0.217500f, 0.474410f, 1.131610f, "CDS"),
			new CDSspec("16", 16, true, 0f, 0.577020f, -0.573435f, 0.466883f, 1.351213f, "CDS"),
			new CDSspec("17", 17, true, 0f, 0.623560f, -0.427770f, 0.476950f, 1.384280f, "CDS")
		};
		/// <summary>
		/// Cv-rated list for regulator types other than 1 to 3: initeprs stores each cv as kayint
		/// with arcoef 0, and the regulator equations switch to floconeqn.
		/// </summary>
		public static FloConspec[] FloConvalve = new FloConspec[]
		{
			new FloConspec("A8A 3/8\"", 3, false, 0.375f, 1.500f),
			new FloConspec("A8A 5/8\"", 5, false, 0.625f, 3.300f),
			new FloConspec("A8A 7/8\"", 7, false, 0.875f, 5.100f),
			new FloConspec("A81 1-1/8\"", 9, false, 1.125f, 8.100f),
			new FloConspec("A81 1-3/8\"", 11, false, 1.375f, 11.300f),
			new FloConspec("A82 1-5/8\"", 13, false, 1.625f, 18.000f),
			new FloConspec("A82 2-1/8\"", 17, false, 2.125f, 27.000f),
			new FloConspec("A82 2-5/8\"", 21, false, 2.625f, 36.000f)
		};

		/// <summary>
		/// PI low-flow curve points stored as base-10 logarithms; picapeqn2coef and picapeqn_2
		/// convert them to linear values and put the origin in front before fitting a spline.
		/// </summary>
		public static logWvlogRhoP[] pi2 = new logWvlogRhoP[]
		{
			new logWvlogRhoP(-0.9208f, -0.0862f),
			new logWvlogRhoP(-0.7212f, 0.1139f),
			new logWvlogRhoP(-0.699f, 0.1931f),
			new logWvlogRhoP(-0.6779f, 0.2504f),
			new logWvlogRhoP(-0.5528f, 0.358f),
			new logWvlogRhoP(-0.4559f, 0.3927f),
			new logWvlogRhoP(-0.3665f, 0.4533f),
			new logWvlogRhoP(-0.3279f, 0.5038f),
			new logWvlogRhoP(-0.2147f, 0.6031f),
			new logWvlogRhoP(-0.1739f, 0.617f),
			new logWvlogRhoP(-0.1249f, 0.6434f),
			new logWvlogRhoP(-0.0809f, 0.6839f),
			new logWvlogRhoP(-0.0269f, 0.721f)
		};
		public static logWvlogRhoP[] pi3 = new logWvlogRhoP[]
		{
			new logWvlogRhoP(-0.8239f, 0.1206f),
			new logWvlogRhoP(-0.7696f, 0.2227f),
			new logWvlogRhoP(-0.7447f, 0.3344f),
			new logWvlogRhoP(-0.699f, 0.3766f),
			new logWvlogRhoP(-0.6576f, 0.4829f),
			new logWvlogRhoP(-0.6198f, 0.5623f),
			new logWvlogRhoP(-0.5528f, 0.6493f),
			new logWvlogRhoP(-0.4948f, 0.7168f),
			new logWvlogRhoP(-0.3565f, 0.8156f),
			new logWvlogRhoP(-0.2518f, 0.8657f),
			new logWvlogRhoP(-0.2076f, 0.8876f),
			new logWvlogRhoP(-0.1024f, 0.933f),
			new logWvlogRhoP(-0.0177f, 0.9667f)
		};
		public static logWvlogRhoP[] pi4 = new logWvlogRhoP[]
		{
			new logWvlogRhoP(-0.94885f, 0.402855f),
			new logWvlogRhoP(-0.60642f, 0.817288f),
			new logWvlogRhoP(-0.34679f, 0.947315f)
		};
		public static logWvlogRhoP[] pi5 = new logWvlogRhoP[]
		{
			new logWvlogRhoP(-0.9913998f, 0.79622734f),
			new logWvlogRhoP(-0.77728355f, 0.9060655f),
			new logWvlogRhoP(-0.76447153f, 0.91179657f),
			new logWvlogRhoP(-0.67366415f, 0.9497802f),
			new logWvlogRhoP(-0.60380065f, 0.9857407f),
			new logWvlogRhoP(-0.44490555f, 1.069816f),
			new logWvlogRhoP(-0.4341522f, 1.0740846f),
			new logWvlogRhoP(-0.33724216f, 1.1211987f),
			new logWvlogRhoP(-0.2636035f, 1.1573359f),
			new logWvlogRhoP(-0.24184538f, 1.1681437f),
			new logWvlogRhoP(-0.1674911f, 1.2034409f),
			new logWvlogRhoP(-0.15428199f, 1.2114142f),
			new logWvlogRhoP(-0.13489603f, 1.2188505f),
			new logWvlogRhoP(-0.09420412f, 1.2406989f),
			new logWvlogRhoP(-0.026872147f, 1.2727232f),
			new logWvlogRhoP(-0.009217308f, 1.2832108f)
		};
		/// <summary>
		/// PI entries, the last four slots of the type-1 list; swrhop gives the number of points in
		/// each WRhoP curve.
		/// </summary>
		public static PIspec[] PIvalve = new PIspec[]
		{
			new PIspec(2, false, 0.5f, 0.1368f, -0.0976f, 0.4703f, 0.7144f, 0f, pi2.GetLength(0), pi2, "PI"),
			new PIspec(3, false, 0.75f, 0.2381f, -0.1495f, 0.48f, 0.9619f, 0f, pi3.GetLength(0), pi3, "PI"),
			new PIspec(4, false, 1f, 0.368f, -0.2096f, 0.4903f, 1.1381f, 0f, pi4.GetLength(0), pi4, "PI"),
			new PIspec(5, false, 1f, 0.4284f, -0.1686f, 0.5027f, 1.613f, 0f, pi5.GetLength(0), pi5, "PI")
		};

		/// <summary>
		/// Column drops for the tables, in the unit punit selects; each tab routine clones a pair
		/// so its scaling leaves these arrays unchanged: 1 and 2 for regulators, 3 and 4 for
		/// bypass, 5 and 6 for head-pressure design, 7 and 8 for minimum ambient.
		/// </summary>
		private static float[] dpnos1 = new float[]
		{
			0.5f, 1f, 2f, 3f, 5f, 10f, 20f, 30f
		};
		private static float[] dpnos2 = new float[]
		{
			0.03f, 0.06f, 0.1f, 0.2f, 0.4f, 0.7f, 1f, 3f
		};
		private static float[] dpnos3 = new float[]
		{
			20f, 40f, 60f, 80f, 100f, 120f, 140f, 160f
		};
		private static float[] dpnos4 = new float[]
		{
			1.5f, 3f, 4.5f, 6f, 7.5f, 9f, 10.5f, 12f
		};
		private static float[] dpnos5 = new float[]
		{
			1f, 2f, 3f, 4f, 5f, 6f, 8f, 10f
		};
		private static float[] dpnos6 = new float[]
		{
			0.07f, 0.14f, 0.21f, 0.28f, 0.35f, 0.42f, 0.56f, 0.7f
		};
		private static float[] dpnos7 = new float[]
		{
			1f, 2f, 5f, 10f, 15f, 20f, 25f, 30f
		};
		private static float[] dpnos8 = new float[]
		{
			0.07f, 0.14f, 0.35f, 0.7f, 1f, 1.3f, 1.6f, 2f
		};

		/// <summary>
		/// Slot boundaries of the type-1 regulator list: ORI in [0, noori), SORIT up to noepr, the
		/// 139 entry up to noepr139, PI up to noeprpi. With the tables shown these are 2, 5, 6 and
		/// 10.
		/// </summary>
		private static int noori = orivalve.GetLength(0);
		private static int noepr = eprvalve.GetLength(0) + noori;
		private static int noepr139 = a139valve.GetLength(0) + noepr;
		private static int noeprpi = PIvalve.GetLength(0) + noepr139;
		private static int nocro = crovalve.GetLength(0);
		private static int nocds = cdsvalve.GetLength(0);
		private static int nofcepr = FloConvalve.GetLength(0);

		/// <summary>
		/// Stroke of an 'O' valve: tdphori divided by vgrad, times maxstroke, then capped. If
		/// tdphori is half of vgrad the stroke is half of maxstroke; at twice vgrad it is held at
		/// the cap.
		/// </summary>
		private float horistroke(int i)
		{
			float num, maxstroke;

			if (hvalve[i].hpctype == 'L' && rpin.Refno == 20)
			{
				maxstroke = hvalve[i].r410amaxstroke;
			}
			else
			{
				maxstroke = hvalve[i].maxstroke;
			}
			float xtemp = (float)tdphori / hvalve[i].vgrad;
			num = xtemp * hvalve[i].maxstroke;
			if (num > maxstroke)
			{
				num = maxstroke;
			}
			return num;
		}

		/// <summary>
		/// Stroke for 'P' valves from a log-linear law in drop, vgrad * log10(dp) + strokeint,
		/// exponentiated through LN10 and capped like horistroke. A drop of zero or less gives 0,
		/// which callers treat as no flow.
		/// </summary>
		private float hori15stroke(int i, double dp)
		{
			float num = (dp > 0) ? (float)Math.Exp(LN10 * (hvalve[i].vgrad * Math.Log10(dp) + hvalve[i].strokeint)) : 0f;
			float maxstroke;

			if (hvalve[i].hpctype == 'L' && rpin.Refno == 20)
			{
				maxstroke = hvalve[i].r410amaxstroke;
			}
			else
			{
				maxstroke = hvalve[i].maxstroke;
			}
			if (num > maxstroke)
			{
				num = maxstroke;
			}
			return num;
		}

		/// <summary>
		/// Fixed stroke for 'A' valves; the index is not used.
		/// </summary>
		private float oroastroke(int i)
		{
			return 0.009282f;
		}

		/// <summary>
		/// Minimum-ambient flow of an 'A' or 'O' valve at drop dp. A stroke term rises linearly
		/// with dp within 0 to 0.156 and raises K by kaskcoef per unit; the drop in the orifice
		/// equation is capped at dpcrit; the result is scaled by the enthalpy ratio.
		/// </summary>
		private double ordeqn1(double dp)
		{
			float num;
			double num4, num5;

			// Example: dp 10 gives a negative value, clamped to 0; dp 30 gives 0.0818; dp 50 gives
			// 0.2456, clamped to 0.156.
			double num2 = 0.00819 * dp - 0.1639;
			if (num2 < 0.0)
			{
				num2 = 0.0;
			}
			else if (num2 > 0.156)
			{
				num2 = 0.156;
			}
			num = (float)(hvalve[prvi].kaskcoef * num2 + hvalve[prvi].kayint);
			// dpcrit depends on the stroke-adjusted K, so it is recomputed on each call,
			// overwriting the shared field.
			dpcrit = dpcriteqn(num, hvalve[prvi].arcoef, (float)tcpress, (float)kratio);
			num5 = dp > dpcrit ? dpcrit : dp;
			// The used drop as a fraction of tcpress * kratio; arcoef times this fraction shifts K
			// linearly with drop.
			num4 = num5 / (tcpress * kratio);
			double num3 = dp > 0.0 ? prveqn((float)(num + num4 * hvalve[prvi].arcoef), num5, tsvol) : 0.0;
			// Scales valve flow by (hgh - hfminamb) / (hfsetting - hfminamb); when hfsetting
			// equals hfminamb the double division yields infinity or NaN.
			return num3 * (svar.hgh - hfminamb) / (hfsetting - hfminamb);
		}

		/// <summary>
		/// Same as ordeqn1 without the stroke term: K is the entry's kayint at every drop.
		/// </summary>
		private double cro12eqn1(double dp)
		{
			dpcrit = dpcriteqn(hvalve[prvi].kayint, hvalve[prvi].arcoef, (float)tcpress, (float)kratio);
			double num3;
			double num = dp > dpcrit ? dpcrit : dp;
			num3 = num / (tcpress * kratio);
			double num2 = dp > 0.0 ? prveqn((float)(hvalve[prvi].kayint + num3 * hvalve[prvi].arcoef), num, tsvol) : 0.0;
			return num2 * (svar.hgh - hfminamb) / (hfsetting - hfminamb);
		}

		/// <summary>
		/// Cv-based minimum-ambient flow for 'F' and 'H' entries; the entry's logwint field is the
		/// Cv passed to floconeqn, with tcpress as inlet pressure.
		/// </summary>
		private double floconbypasseqn(double dp)
		{
			double num4 = floconeqn(hvalve[prvi].logwint, tsvol, dp, (float)tcpress);
			return num4 * (svar.hgh - hfminamb) / (hfsetting - hfminamb);
		}

		/// <summary>
		/// Residual on stroke for an 'L' valve at the drop in prvdp. prvmd is the prveqn flow at
		/// that stroke, prvmc the power-law flow through the path that opens as maxstroke -
		/// vstroke; both stay in fields for hpceqn1 and laciter1.
		/// </summary>
		private double laceqn1(double vstroke)
		{
			double num2;
			float num = (float)(hvalve[prvi].kaskcoef * vstroke + hvalve[prvi].kayint);
			dpcrit = dpcriteqn(num, hvalve[prvi].arcoef, (float)tcpress, (float)kratio);
			double num3 = prvdp > dpcrit ? dpcrit : prvdp;
			num2 = num3 / (tcpress * kratio);
			prvmd = prvdp > 0.0 ? prveqn((float)(num + num2 * hvalve[prvi].arcoef), num3, tsvol) : 0.0;
			if (hvalve[prvi].hpctype == 'L' && rpin.Refno == 20)
			{
				// The search ranges stop at 0.99 of maxstroke, so the log argument maxstroke -
				// vstroke stays above zero.
				prvmc = prvdp > 0.0 ? Math.Exp((hvalve[prvi].rhocoef * Math.Log10(prvdp / tsvolliqma) + hvalve[prvi].skcoef * Math.Log10(hvalve[prvi].r410amaxstroke - vstroke) + hvalve[prvi].logwint) * LN10) : 0.0;
			}
			else
			{
				prvmc = prvdp > 0.0 ? Math.Exp((hvalve[prvi].rhocoef * Math.Log10(prvdp / tsvolliqma) + hvalve[prvi].skcoef * Math.Log10(hvalve[prvi].maxstroke - vstroke) + hvalve[prvi].logwint) * LN10) : 0.0;
			}
			// Residual on drop, kept for laciter1: combined flow minus the required flow fr * (hg
			// - hf) / (hg - hfsetting).
			lacfrdif = prvmd + prvmc - fr * (svar.hg - svar.hf) / (svar.hg - hfsetting);
			// Zero when (prvmd * hgh + prvmc * hfminamb) equals hfsetting * (prvmd + prvmc), that
			// is when the mixed enthalpy equals hfsetting.
			return (prvmd * svar.hgh + prvmc * hfminamb) / hfsetting - (prvmd + prvmc);
		}

		/// <summary>
		/// Residuals for the minimum-ambient drop searches: valve flow at dp minus the required
		/// flow fr * (hg - hf) / (hg - hfsetting). Each reads prvi, set by hpcsolve1.
		/// </summary>
		private double floconiter(double dp)
		{
			return floconbypasseqn(dp) - fr * (svar.hg - svar.hf) / (svar.hg - hfsetting);
		}

		private double orditer(double dp)
		{
			return ordeqn1(dp) - fr * (svar.hg - svar.hf) / (svar.hg - hfsetting);
		}

		private double cro12iter(double dp)
		{
			return cro12eqn1(dp) - fr * (svar.hg - svar.hf) / (svar.hg - hfsetting);
		}

		/// <summary>
		/// Nested solve for 'L' valves: for a trial drop it solves the stroke that balances
		/// enthalpy, then returns the flow residual laceqn1 left in lacfrdif. The stroke the inner
		/// search returns is discarded.
		/// </summary>
		private double laciter1(double dp)
		{
			prvdp = dp;
			if (hvalve[prvi].hpctype == 'L' && rpin.Refno == 20)
			{
				PgmUtils.rbrent1(laceqn1, 0.0, hvalve[prvi].r410amaxstroke * 0.99, HTOL);
			}
			else
			{
				PgmUtils.rbrent1(laceqn1, 0.0, hvalve[prvi].maxstroke * 0.99, HTOL);
			}
			return lacfrdif;
		}

		/// <summary>
		/// Residual for 'P' valves at design conditions: power-law flow at the stroke hori15stroke
		/// gives for dp, minus fr.
		/// </summary>
		private double hori15iter(double dp)
		{
			float stroke = hori15stroke(prvi, dp);
			double num = (stroke > 0.0) ? Math.Exp((hvalve[prvi].rhocoef * Math.Log10(dp / tsvolliq) + hvalve[prvi].skcoef * Math.Log10(stroke) + hvalve[prvi].logwint) * LN10) : 0.0;
			return num - fr;
		}

		/// <summary>
		/// Design-condition flow of entry i at drop dp. 'F' and 'H' use cveqn with the drop capped
		/// at tcpress; other types use the power law with a stroke chosen per type, and an unknown
		/// type gets stroke 0 and so no flow.
		/// </summary>
		private double hpceqn(int i, double dp)
		{
			char hpctype = hvalve[i].hpctype;
			float stroke;
			double num;

			if (hpctype == 'F' || hpctype == 'H')
			{
				if (dp > tcpress)
				{
					dp = tcpress;
				}
				num = cveqn(hvalve[i].kayint, tsvolliq, dp);
			}
			else
			{
				switch (hpctype)
				{
					case 'O':
						stroke = horistroke(i);
						break;

					case 'A':
						stroke = oroastroke(i);
						break;

					case 'L':
						if (rpin.Refno == 20)
						{
							stroke = hvalve[i].r410amaxstroke;
						}
						else
						{
							stroke = hvalve[i].maxstroke;
						}
						break;

					case 'P':
						stroke = hori15stroke(i, dp);
						break;

					default:
						stroke = 0f;
						break;
				}
				// log10(flow) = rhocoef * log10(dp / tsvolliq) + skcoef * log10(stroke) + logwint,
				// exponentiated through LN10.
				num = (stroke > 0.0) ? Math.Exp((hvalve[i].rhocoef * Math.Log10(dp / tsvolliq) + hvalve[i].skcoef * Math.Log10(stroke) + hvalve[i].logwint) * LN10) : 0.0;
			}
			return num;
		}

		/// <summary>
		/// Minimum-ambient flow of entry i at drop dp, dispatching to the type's equation. It sets
		/// prvi, and prvdp for 'L', because the equations read them; for 'L' it solves the stroke
		/// first and returns 0 if the solve throws or the stroke is not positive.
		/// </summary>
		private double hpceqn1(int i, double dp)
		{
			char hpctype = hvalve[i].hpctype;
			float num;
			double num2;

			if (hpctype == 'F' || hpctype == 'H')
			{
				if (dp > tcpress)
				{
					dp = tcpress;
				}
				prvi = i;
				num2 = floconbypasseqn(dp);
			}
			else
			{
				if (hpctype == 'A' || hpctype == 'O')
				{
					prvi = i;
					num2 = ordeqn1(dp);
				}
				else
				{
					if (hpctype == 'P')
					{
						prvi = i;
						num2 = cro12eqn1(dp);
					}
					else
					{
						if (hpctype == 'L')
						{
							prvi = i;
							prvdp = dp;
							try
							{
								if (hvalve[i].hpctype == 'L' && rpin.Refno == 20)
								{
									num = (float)PgmUtils.rbrent1(laceqn1, 0.0, hvalve[i].r410amaxstroke * 0.99, HTOL);
								}
								else
								{
									num = (float)PgmUtils.rbrent1(laceqn1, 0.0, hvalve[i].maxstroke * 0.99, HTOL);
								}
							}
							catch
							{
								num = -1f;
							}
							// Mixed flow scaled to the setting enthalpy, from the prvmd and prvmc
							// of the solver's last evaluation.
							num2 = (num > 0.0) ? (prvmd * svar.hgh + prvmc * hfminamb) / hfsetting : 0.0;
						}
						else
						{
							num2 = 0.0;
						}
					}
				}
			}
			return num2;
		}

		/// <summary>
		/// Design-condition drop that passes fr through entry i. All types but 'P' use a closed
		/// form; 'P' searches 0 to 99 with rbrent1 and returns -1 if it throws; types without a
		/// stroke rule give 0.
		/// </summary>
		private float hpcsolve(int i)
		{
			char hpctype = hvalve[i].hpctype;
			float num;
			double num2;

			if ((hpctype == 'F' || hpctype == 'H') && hvalve[i].kayint > 0.0)
			{
				// Inverse of cveqn with v = tsvolliq: dp = (fr * 7.48051948051948 * v / Cv)^2 / (v
				// * H20DENSITY). Unlike hpceqn it does not cap the drop at tcpress.
				num = (float)(fr * 7.48051948051948 * tsvolliq / hvalve[i].kayint * (fr * 7.48051948051948 * tsvolliq / hvalve[i].kayint) / (tsvolliq * H20DENSITY));
			}
			else if (hpctype != 'P')
			{
				switch (hpctype)
				{
					case 'A':
						num2 = oroastroke(i);
						break;

					case 'L':
						if (rpin.Refno == 20)
						{
							num2 = hvalve[i].r410amaxstroke;
						}
						else
						{
							num2 = hvalve[i].maxstroke;
						}
						break;

					default:
						if (hpctype == 'O')
						{
							num2 = horistroke(i);
						}
						else
						{
							num2 = 0.0;
						}
						break;
				}
				// Inverse of hpceqn's power law: dp / tsvolliq from (log10 fr - skcoef * log10
				// stroke - logwint) / rhocoef, exponentiated through LN10 and multiplied by
				// tsvolliq.
				num = (num2 > 0.0) ? (float)(Math.Exp(LN10 * (Math.Log10(fr) - hvalve[i].skcoef * Math.Log10(num2) - hvalve[i].logwint) / hvalve[i].rhocoef) * tsvolliq) : 0f;
			}
			else
			{
				prvi = i;
				try
				{
					num = (float)PgmUtils.rbrent1(hori15iter, 0.0, 99.0, HTOL);
				}
				catch
				{
					num = -1f;
				}
			}
			return num;
		}

		/// <summary>
		/// Minimum-ambient drop for entry i: root of the type's residual on 0 to 99 by
		/// PgmUtils.rbrent1. A thrown search gives -1; types without a branch, and 'F' or 'H'
		/// entries whose logwint is not above 0, give 0.
		/// </summary>
		private float hpcsolve1(int i)
		{
			char hpctype = hvalve[i].hpctype;
			float num = 0f;

			if ((hpctype == 'F' || hpctype == 'H') && hvalve[i].logwint > 0.0)
			{
				prvi = i;
				try
				{
					num = (float)PgmUtils.rbrent1(floconiter, 0.0, 99.0, HTOL);
				}
				catch
				{
					num = -1f;
				}
			}
			else if (hpctype == 'A' || hpctype == 'O')
			{
				prvi = i;
				try
				{
					num = (float)PgmUtils.rbrent1(orditer, 0.0, 99.0, HTOL);
				}
				catch
				{
					num = -1f;
				}
			}
			else
			{
				if (hpctype == 'P')
				{
					prvi = i;
					try
					{
						num = (float)PgmUtils.rbrent1(cro12iter, 0.0, 99.0, HTOL);
					}
					catch
					{
						num = -1f;
					}
				}
				else
				{
					if (hpctype == 'L')
					{
						prvi = i;
						try
						{
							num = (float)PgmUtils.rbrent1(laciter1, 0.0, 99.0, HTOL);
						}
						catch
						{
							num = -1f;
						}
					}
				}
			}
			return num;
		}

		/// <summary>
		/// Capacity table shown when hpcstr starts with a backslash: one row per entry of HPType,
		/// first at design conditions, then at minimum ambient over a second set of drops. Each
		/// cell turns a flow into capacity by scap over fr, or over the required minimum-ambient
		/// flow, then eo_uc.
		/// </summary>
		private void hpctab(char HPType)
		{
			ScreenOut.Clear();
			ListBoxOut.Clear();
			ScreenOut.Add("");
			tablabel = Properties.Resources.IDTAB_HPC;
			string s = PgmUtils.fmtstr(null, Properties.Resources.IDS_REFR_R, 1, RefProp.getsname(rpin.Refno));
			ScreenOut.Add(PgmUtils.fmtstr(s, Properties.Resources.IDS_VTYPE, 45));
			string mstr = string.Format("{0,3:f0}", to_uc(svar.te));
			s = fmtstr(null, Properties.Resources.IDS_EVAPTEMP, 1, 't', mstr);
			if (HPType == 'O')
				ScreenOut.Add(PgmUtils.fmtstr(s, "ORI-65/225", 48));
			if (HPType == 'L')
				ScreenOut.Add(PgmUtils.fmtstr(s, "LAC-65/225", 48));
			if (HPType == 'A')
				ScreenOut.Add(PgmUtils.fmtstr(s, "OROA-65/225", 48));
			if (HPType == 'F' || HPType == 'H')
				ScreenOut.Add(PgmUtils.fmtstr(s, "A-65/225", 48));
			mstr = string.Format("{0,3:f0}", to_uc(svar.tc));
			ScreenOut.Add(fmtstr(null, Properties.Resources.IDS_CONDTEMP, 1, 't', mstr));
			mstr = string.Format("{0,3:f0}", to_uc(hstemp));
			ScreenOut.Add(fmtstr(null, Properties.Resources.IDPRV_HPCSET, 1, 't', mstr));
			mstr = string.Format("{0,3:f0}", to_uc(svar.tl));
			s = fmtstr(null, Properties.Resources.IDS_LIQTEMP, 1, 't', mstr);
			ScreenOut.Add(fmtstr(s, Properties.Resources.IDU_CAPUNITS, 45, 'e', null));
			ScreenOut.Add("");
			ScreenOut.Add(PgmUtils.fmtstr(null, Properties.Resources.IDPRV_DESIGNAMB2, 1));
			ScreenOut.Add("");
			float[] array;
			float[] array2;
			string text;
			// Drops are scaled to the display pressure unit: punit below 4 uses dpnos5 and dpnos7
			// with one decimal; 4 multiplies dpnos6 and dpnos8 by 100; 5 divides them by 10;
			// values above 5 use them as stored.
			if (punit < 4)
			{
				array = (float[])dpnos5.Clone();
				array2 = (float[])dpnos7.Clone();
				text = "{0,6:f1}";
			}
			else
			{
				array = (float[])dpnos6.Clone();
				array2 = (float[])dpnos8.Clone();
				if (punit == 4)
				{
					text = "{0,6:f0}";
					for (int i = 0; i < 8; i++)
					{
						array[i] *= 100f;
						array2[i] *= 100f;
					}
				}
				else
				{
					if (punit == 5)
					{
						text = "{0,6:f3}";
						for (int i = 0; i < 8; i++)
						{
							array[i] /= 10f;
							array2[i] /= 10f;
						}
					}
					else
					{
						text = "{0,6:f2}";
					}
				}
			}
			s = base.fmtstr(null, "DP", 1, 'p');
			int mcol = 18;
			// The header starts at column 18 and advances by 8, the same positions the data cells
			// use below.
			for (int i = 0; i < 8; i++)
			{
				mstr = string.Format(text, array[i]);
				s = PgmUtils.fmtstr(s, mstr, mcol);
				mcol += 8;
			}
			ScreenOut.Add(s);
			ScreenOut.Add("");
			for (int j = 0; j < nohpc; j++)
			{
				if (HPType == hvalve[j].hpctype)
				{
					string text2 = string.Empty;
					if (hvalve[j].hpctype == 'O')
					{
						text2 = string.Format("ORI-{0:d}", hvalve[j].vdesgn);
					}
					else
					{
						if (hvalve[j].hpctype == 'L')
						{
							text2 = string.Format("LAC-{0:d}", hvalve[j].vdesgn);
						}
						else
						{
							if (hvalve[j].hpctype == 'P')
							{
								text2 = string.Format("ORIT-{0:d}", hvalve[j].vdesgn);
							}
							else
							{
								if (hvalve[j].hpctype == 'A')
								{
									text2 = string.Format("OROA-{0:d}", hvalve[j].vdesgn);
								}
								else
								{
									if (hvalve[j].hpctype == 'F')
									{
										text2 = string.Format("A{0:d}-{1:d}", hvalve[j].bvdesgn, hvalve[j].vdesgn);
									}
									else
									{
										if (hvalve[j].hpctype == 'H')
										{
											text2 = string.Format("A{0:d}-{1:d}", hvalve[j].bvdesgn, hvalve[j].vdesgn);
										}
									}
								}
							}
						}
					}
					s = PgmUtils.fmtstr(null, text2, 1);
					mcol = 18;
					for (int i = 0; i < 8; i++)
					{
						// pdie_uc turns the displayed drop back into the internal unit before the
						// flow is evaluated.
						double num = pdie_uc(array[i]);
						double num2 = eo_uc(hpceqn(j, num) * scap / fr);
					mstr = PgmUtils.modfstr("{0,6:f&}", num2, 3);
					s = PgmUtils.fmtstr(s, mstr, mcol);
						mcol += 8;
					}
					ScreenOut.Add(s);
				}
			}
			ScreenOut.Add("");
			ScreenOut.Add(PgmUtils.fmtstr(null, Properties.Resources.IDPRV_MINAMB, 1));
			ScreenOut.Add("");
			s = base.fmtstr(null, "DP", 1, 'p');
			mcol = 18;
			for (int i = 0; i < 8; i++)
			{
				mstr = string.Format(text, array2[i]);
				s = PgmUtils.fmtstr(s, mstr, mcol);
				mcol += 8;
			}
			ScreenOut.Add(s);
			ScreenOut.Add("");
			for (int j = 0; j < nohpc; j++)
			{
				if (HPType == hvalve[j].hpctype)
				{
					string text2 = string.Empty;
					if (hvalve[j].hpctype == 'O')
					{
						text2 = string.Format("ORI-{0:d}/ORD-{1:d}", hvalve[j].vdesgn, hvalve[j].bvdesgn);
					}
					else
					{
						if (hvalve[j].hpctype == 'L')
						{
							text2 = string.Format("LAC-{0:d}", hvalve[j].vdesgn);
						}
						else
						{
							if (hvalve[j].hpctype == 'P')
							{
								text2 = string.Format("ORIT-{0:d}/CROT-{1:d}", hvalve[j].vdesgn, hvalve[j].bvdesgn);
							}
							else
							{
								if (hvalve[j].hpctype == 'A')
								{
									text2 = string.Format("OROA-{0:d}", hvalve[j].vdesgn);
								}
								else
								{
									if (hvalve[j].hpctype == 'F')
									{
										text2 = string.Format("A{0:d}-{1:d}", hvalve[j].bvdesgn, hvalve[j].vdesgn);
									}
									else
									{
										if (hvalve[j].hpctype == 'H')
										{
											text2 = string.Format("A{0:d}-{1:d}", hvalve[j].bvdesgn, hvalve[j].vdesgn);
										}
									}
								}
							}
						}
					}
					s = PgmUtils.fmtstr(null, text2, 1);
					mcol = 18;
					for (int i = 0; i < 8; i++)
					{
						double num = pdie_uc(array2[i]);
						// Dividing by the required minimum-ambient flow means a cell equals the
						// converted scap when the valve passes exactly that flow.
						double num2 = eo_uc(hpceqn1(j, num) * scap / (fr * (svar.hg - svar.hf) / (svar.hg - hfsetting)));
						mstr = PgmUtils.modfstr("{0,6:f&}", num2, 3);
						s = PgmUtils.fmtstr(s, mstr, mcol);
						mcol += 8;
					}
					ScreenOut.Add(s);
				}
			}
		}

		/// <summary>
		/// Computes entry i's minimum-ambient drop into hpcdpsma[i] and returns whether its design
		/// drop hpcdps[i] lies strictly between 0 and maxdp; the minimum-ambient result does not
		/// affect the return value, and hpcdps[i] must be set first.
		/// </summary>
		private bool minambcalc(int i)
		{
			bool result = false;
			if (maxdp > hpcdps[i] && hpcdps[i] > 0.0)
			{
				result = true;
			}
			hpcdpsma[i] = hpcsolve1(i);
			indhpcma = i;
			if (hvalve[i].hpctype == 'O')
			{
				// For 'O', ORD valves are added one at a time and fr divided among them until the
				// drop is at or below maxdpma and not negative; if one valve gives 25 and two give
				// 8, noords ends at 2 with 8 stored. fr is restored afterwards.
				noords = 1;
				double temp = fr;

				while (hpcdpsma[i] > maxdpma || hpcdpsma[i] < 0.0)
				{
					noords++;
					fr = temp / (double)noords;
					hpcdpsma[i] = hpcsolve1(i);
				}
				if (noords > 1)
				{
					fr = temp;
				}
			}
			else
			{
				// For 'F' and 'H', the paired valve is the first of the same type in table order
				// whose drop is above 0 and at most maxdpma; if none qualifies, hpcdpsma[i] keeps
				// the valve's own result and indhpcma stays i.
				double xtemp;
				if (hvalve[i].hpctype == 'F')
				{
					for (int j = 0; j < nohpc; j++)
					{
						if (hvalve[j].hpctype == 'F')
						{
							float num = hpcsolve1(j);
							xtemp = num;
							if (num <= maxdpma && xtemp > 0.0)
							{
								hpcdpsma[i] = xtemp;
								indhpcma = j;
								break;
							}
						}
					}
				}
				else
				{
					if (hvalve[i].hpctype == 'H')
					{
						for (int k = 0; k < nohpc; k++)
						{
							if (hvalve[k].hpctype == 'H')
							{
								float num2 = hpcsolve1(k);
								xtemp = num2;
								if (num2 <= maxdpma && xtemp > 0.0)
								{
									hpcdpsma[i] = xtemp;
									indhpcma = k;
									break;
								}
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// With '?' in hpcstr, this scans valves of the type in table order and stops at the first
		/// acceptable one, or at the last valve of the type rated if none qualifies. Otherwise it
		/// evaluates the user's range ind1hpc..ind2hpc.
		/// </summary>
		private void hpccalc(char hpctype)
		{
			if (hpcstr[0] == '?' || (hpcstr.Length > 1 && hpcstr[1] == '?'))
			{
				int i;
				int last = nohpc - 1;
				for (i = 0; i < nohpc; i++)
				{
					if (hvalve[i].hpctype == hpctype)
					{
						// Refno 20 accepts only entries flagged r410A. The type flags then reject
						// entries not of the flagged type; since hpctype already matched, a flag
						// set for another type excludes every entry.
						if (rpin.Refno != 20 || hvalve[i].r410A)
						{
							if (!oroatype || hvalve[i].hpctype == 'A')
							{
								if (!lactype || hvalve[i].hpctype == 'L')
								{
									if (!oritype || hvalve[i].hpctype == 'O')
									{
										if (!flocontype || hvalve[i].hpctype == 'F')
										{
											if (!floconHPCtype || hvalve[i].hpctype == 'H')
											{
												// The design drop is stored before minambcalc, which
												// reads it.
												hpcdps[i] = hpcsolve(i);
												last = i;
												if (minambcalc(i))
												{
													break;
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// If nothing qualified, the loop ends at nohpc, and the last valve of the type
				// rated is shown.
				ind1hpc = ((i == nohpc) ? last : i);
				ind2hpc = ind1hpc;
			}
			else
			{
				// A range from finp is rated in full with no early stop; ind1hpc and ind2hpc keep
				// their values.
				for (int j = ind1hpc; j <= ind2hpc; j++)
				{
					if (hvalve[j].hpctype == hpctype)
					{
						if (rpin.Refno != 20 || hvalve[j].r410A)
						{
							if (!oroatype || hvalve[j].hpctype == 'A')
							{
								if (!lactype || hvalve[j].hpctype == 'L')
								{
									if (!oritype || hvalve[j].hpctype == 'O')
									{
										if (!flocontype || hvalve[j].hpctype == 'F')
										{
											if (!floconHPCtype || hvalve[j].hpctype == 'H')
											{
												hpcdps[j] = hpcsolve(j);
												minambcalc(j);
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Sizes of one type as text, each preceded by a space, in table order; a type with no
		/// entries gives an empty string.
		/// </summary>
		public string hpcs(char HPType)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(80);

			for (int i = 0; i < nohpc; i++)
			{
				if (hvalve[i].hpctype == HPType)
				{
					stringBuilder.Append(' ');
					stringBuilder.Append(hvalve[i].vdesgn);
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Typed size to hvalve index for finp: hpc + 0.01 is truncated, so 4.995 and 5.0 both give
		/// 5, and the first entry with that vdesgn, and the flagged type if any, is returned; -1 if
		/// none.
		/// </summary>
		private int hpcchk(double hpc)
		{
			bool flag = false;
			int num;
			int i = 0;
			num = (int)(hpc + 0.01);
			if (oroatype)
			{
				while (!flag && i < nohpc)
				{
					if (num == hvalve[i].vdesgn && hvalve[i].hpctype == 'A')
					{
						flag = true;
					}
					else
					{
						i++;
					}
				}
			}
			else
			{
				if (lactype)
				{
					while (!flag && i < nohpc)
					{
						if (num == hvalve[i].vdesgn && hvalve[i].hpctype == 'L')
						{
							flag = true;
						}
						else
						{
							i++;
						}
					}
				}
				else
				{
					if (oritype)
					{
						while (!flag && i < nohpc)
						{
							if (num == hvalve[i].vdesgn && hvalve[i].hpctype == 'O')
							{
								flag = true;
							}
							else
							{
								i++;
							}
						}
					}
					else
					{
						if (flocontype)
						{
							while (!flag && i < nohpc)
							{
								if (num == hvalve[i].vdesgn && hvalve[i].hpctype == 'F')
								{
									flag = true;
								}
								else
								{
									i++;
								}
							}
						}
						else
						{
							if (floconHPCtype)
							{
								while (!flag && i < nohpc)
								{
									if (num == hvalve[i].vdesgn && hvalve[i].hpctype == 'H')
									{
										flag = true;
									}
									else
									{
										i++;
									}
								}
							}
							else
							{
								while (!flag && i < nohpc)
								{
									if (num == hvalve[i].vdesgn)
									{
										flag = true;
									}
									else
									{
										i++;
									}
								}
							}
						}
					}
				}
			}
			if (!flag)
			{
				i = -1;
			}
			return i;
		}

		public bool hpcinp(char hpctype)
		{
			// All flags are cleared first so that only the requested type's flag can be true.
			oroatype = (lactype = (oritype = (flocontype = (floconHPCtype = false))));

			switch (hpctype)
			{
				case 'A':
					oroatype = true;
					break;

				case 'F':
					flocontype = true;
					break;

				case 'H':
					floconHPCtype = true;
					break;

				case 'L':
					lactype = true;
					break;

				case 'O':
					oritype = true;
					break;
			}
			string statext = hpcstr;
			// finp parses hpcstr into ind1hpc and ind2hpc, mapping each size through hpcchk; its
			// result is returned to the caller.
			return finp(out ind1hpc, out ind2hpc, statext, hpcchk);
		}

		/// <summary>
		/// Sizing view for head-pressure valves: rates through hpccalc, writes header lines to
		/// ScreenOut, one row per listed valve with design and minimum-ambient drops to ListBoxOut,
		/// a preselected row to lbSelIndex, and the high/low legend when any drop exceeds its
		/// limit.
		/// </summary>
		public void hpcout(char htype)
		{
			string mstr;
			string text2;
			bool flag = false;
			hpccalc(htype);
			tablabel = Properties.Resources.IDTAB_HPC;
			ScreenOut.Clear();
			ListBoxOut.Clear();
			ScreenOut.Add("");
			ScreenOut.Add(PgmUtils.fmtstr(null, Properties.Resources.IDPRV_HPCDATA, 40, 16));
			if (NISTcalcs)
			{
				mstr = "(" + Properties.Resources.IDTDP_USENIST + ")";
				ScreenOut.Add(PgmUtils.fmtstr(null, mstr, 40, 16));
			}
			ScreenOut.Add("");
			ScreenOut.Add(PgmUtils.fmtstr(null, Properties.Resources.IDS_REFR_R, 29, RefProp.getsname(rpin.Refno)));
			mstr = string.Format("{0,3:f0}", to_uc(svar.te));
			text2 = fmtstr(null, Properties.Resources.IDS_EVAPTEMP, 31, 't', mstr);
			mstr = string.Format("{0,3:f0}", to_uc(svar.tl));
			ScreenOut.Add(fmtstr(text2, Properties.Resources.IDS_LIQTEMP, 70, 't', mstr));
			mstr = string.Format("{0,3:f0}", to_uc(svar.tc));
			text2 = fmtstr(null, Properties.Resources.IDS_CONDTEMP, 31, 't', mstr);
			mstr = string.Format("{0,3:f0}", to_uc(minamb));
			ScreenOut.Add(fmtstr(text2, Properties.Resources.IDPRV_HPCMINAMB, 70, 't', mstr));
			mstr = string.Format("{0,3:f0}", to_uc(hstemp));
			text2 = fmtstr(null, Properties.Resources.IDPRV_HPCSET, 31, 't', mstr);
			mstr = PgmUtils.modfstr("{0,5:f&}", eo_uc(scap), 3);
			ScreenOut.Add(fmtstr(text2, Properties.Resources.IDS_SYSCAP, 70, 'e', mstr));
			ScreenOut.Add("");
			text2 = PgmUtils.fmtstr(null, Properties.Resources.IDS_VALVE, 24, 16);
			text2 = PgmUtils.fmtstr(text2, Properties.Resources.IDPRV_HPCDESIGNAMB, 44, 16);
			ScreenOut.Add(PgmUtils.fmtstr(text2, Properties.Resources.IDPRV_HPCMINAMB1, 62, 16));
			text2 = PgmUtils.fmtstr(null, Properties.Resources.IDS_DESC, 24, 16);
			text2 = fmtstr(text2, "DP", 44, 'p', null, 16);
			ScreenOut.Add(fmtstr(text2, "DP", 62, 'p', null, 16));
			ScreenOut.Add("");
			// Rows run from the first entry up to ind2hpc; for "?" that lists every entry of the
			// type up to the chosen one.
			for (int i = 0; i <= ind2hpc; i++)
			{
				if (htype == hvalve[i].hpctype)
				{
					// Matches when hpcstr is exactly "?" or the valve is in the sizes entered.
					if (!(hpcstr != "?") || (i >= ind1hpc && i <= ind2hpc))
					{
						switch (htype)
						{
							case 'A':
								mstr = string.Format("OROA-{0:d}", hvalve[i].vdesgn);
								break;

							case 'F':
								// 'F' and 'H' rows also name the valve paired at minimum ambient,
								// indhpcma as the last minambcalc call left it.
								mstr = string.Format("A{0:d}-{1:d} & A{2:d}-{3:d}", hvalve[i].bvdesgn, hvalve[i].vdesgn, hvalve[indhpcma].bvdesgn, hvalve[indhpcma].vdesgn);
								break;

							case 'H':
								mstr = string.Format("A{0:d}-{1:d} & A{2:d}-{3:d}", hvalve[i].bvdesgn, hvalve[i].vdesgn, hvalve[indhpcma].bvdesgn, hvalve[indhpcma].vdesgn);
								break;

							case 'L':
								mstr = string.Format("LAC-{0:d}", hvalve[i].vdesgn);
								break;

							case 'M':
							case 'N':
								break;

							case 'O':
								// 'O' rows state how many ORD valves minambcalc needed.
								mstr = string.Format("ORI-{0:d} 65/225 & ({1:d})ORD-4", hvalve[i].vdesgn, noords);
								break;

							case 'P':
								mstr = string.Format("ORIT-{0:d} & CROT-{1:d}", hvalve[i].vdesgn, hvalve[i].bvdesgn);
								break;
						}
						text2 = PgmUtils.fmtstr(null, mstr, 24, 16);
						// Drops are printed in the display unit through pdoe_uc: design drop at
						// column 44 with its flag at 52, minimum-ambient drop at 62 with its flag
						// at 70.
						mstr = PgmUtils.modfstr("{0,3:f&}", pdoe_uc(hpcdps[i]), 2);
						text2 = PgmUtils.fmtstr(text2, mstr, 44);
						if (hpcdps[i] > maxdp)
						{
							text2 = PgmUtils.fmtstr(text2, Properties.Resources.ERR_HIGHF, 52);
							flag = true;
						}
						// -1 marks a minimum-ambient search that threw.
						if (hpcdpsma[i] != -1.0)
						{
							mstr = PgmUtils.modfstr("{0,3:f&}", pdoe_uc(hpcdpsma[i]), 2);
						}
						else
						{
							mstr = Properties.Resources.ERR_UNDEF;
						}
						text2 = PgmUtils.fmtstr(text2, mstr, 62);
						if (hpcdpsma[i] > maxdpma)
						{
							text2 = PgmUtils.fmtstr(text2, Properties.Resources.ERR_HIGHF, 70);
							flag = true;
						}
						ListBoxOut.Add(text2);
					}
				}
			}
			lbSelIndex = -1;
			// The first acceptable valve, the last row listed for '?', is preselected. Without a
			// '?', the first row in the user's range that meets both drop limits is chosen.
			if (hpcstr[0] == '?' && maxdp > hpcdps[ind1hpc] && hpcdps[ind1hpc] > 0.0 && maxdpma > hpcdpsma[ind1hpc])
			{
				lbSelIndex = ListBoxOut.Count - 1;
			}
			else
			{
				int num2 = 0;
				for (int i = ind1hpc; i <= ind2hpc; i++)
				{
					if (hpcdps[i] > 0.0 && maxdp > hpcdps[i] && maxdpma > hpcdpsma[i])
					{
						lbSelIndex = num2;
						break;
					}
					num2++;
				}
			}
			if (flag)
			{
				ListBoxOut.Add("");
				foreach (string text3 in Properties.Settings.Default.ERR_HILOW_TEXT)
				{
					text2 = PgmUtils.fmtstr(null, text3, 8, 0);
					ListBoxOut.Add(text2);
				}
			}
		}

		/// <summary>
		/// One-line export result: runs hpccalc and names the valve at ind1hpc; with showpctload it
		/// appends both drops and the pressure unit in brackets, each drop flagged when over its
		/// limit.
		/// </summary>
		protected string hpcoutex(char hpctype)
		{
			string text = string.Empty;
			string text2 = string.Empty;
			string text3 = string.Empty;
			hpccalc(hpctype);
			int num = ind1hpc;
			switch (hpctype)
			{
				case 'A':
					text3 = string.Format("OROA-{0:d}", hvalve[num].vdesgn);
					break;

				case 'F':
					text3 = string.Format("A{0:d}-{1:d} & A{2:d}-{3:d}", hvalve[num].bvdesgn, hvalve[num].vdesgn, hvalve[indhpcma].bvdesgn, hvalve[indhpcma].vdesgn);
					break;

				case 'H':
					text3 = string.Format("A{0:d}-{1:d} & A{2:d}-{3:d}", hvalve[num].bvdesgn, hvalve[num].vdesgn, hvalve[indhpcma].bvdesgn, hvalve[indhpcma].vdesgn);
					break;

				case 'L':
					text3 = string.Format("LAC-{0:d}", hvalve[num].vdesgn);
					break;

				case 'O':
					text3 = string.Format("ORI-{0:d} 65/225 & ({1:d})ORD-4", hvalve[num].vdesgn, noords);
					break;

				case 'P':
					text3 = string.Format("ORIT-{0:d} & CROT-{1:d}", hvalve[num].vdesgn, hvalve[num].bvdesgn);
					break;
			}
			if (showpctload)
			{
				text = PgmUtils.modfstr("{0,3:f&}", pdoe_uc(hpcdps[num]), 2);
				if (hpcdps[num] > maxdp)
				{
					text = text + " " + Properties.Resources.ERR_HIGHF;
				}
				if (hpcdpsma[num] != -1.0)
				{
					text2 = PgmUtils.modfstr("{0,3:f&}", pdoe_uc(hpcdpsma[num]), 2);
					if (hpcdpsma[num] > maxdpma)
					{
						text2 = text2 + " " + Properties.Resources.ERR_HIGHF;
					}
				}
				else
				{
					text2 = Properties.Resources.ERR_UNDEF;
				}
				text3 += string.Format(" [{0}/{1} {2}]", text, text2, getutype('p'));
			}
			return text3;
		}

		/// <summary>
		/// Head-pressure entry point. It sets fr from scap, the vapor state at svar.pc and th, and
		/// the rpin.qhf, liquid-volume and bubble-pressure values the equations read, then shows
		/// the table, the sizing view, or in auto mode only prepares the fields.
		/// </summary>
		public void hpcmain(char HPType)
		{
			fr = (NISTcalcs ? rpin.NISTfrm(scap) : rpin.frm(scap));
			// With display units P6, scap itself serves as the flow.
			if (eunit == (int)DisplayUnits.P6)
			{
				fr = scap;
			}
			if (NISTcalcs)
			{
				rpin.NISTisen_tv();
				svar.th = svar.ti + 27.777778;
				svar.vh = rpin.NISTvvspt(svar.pc, svar.th);
				// hgh, cph and cvh are refreshed only when a positive volume comes back; otherwise
				// the values already in svar are used below.
				if (svar.vh > 0.0)
				{
					svar.hgh = rpin.NISThg_tv(svar.th, svar.vh);
					rpin.NISTcp_tv(svar.th, svar.vh, ref svar.cph, ref svar.cvh);
				}
			}
			else
			{
				rpin.isen_tv();
				svar.th = svar.ti + 27.777778;
				svar.vh = rpin.vvspt(svar.pc, svar.th);
				if (svar.vh > 0.0)
				{
					svar.hgh = rpin.hg_tv(svar.pc, svar.th, svar.vh);
					rpin.cp_tv(svar.th, svar.vh, ref svar.cph, ref svar.cvh);
				}
			}
			// kratio and tsvol feed dpcriteqn and prveqn for every vapor-side flow in this family.
			kratio = svar.cph / svar.cvh;
			tsvol = Units.lmol_ft3lb(svar.vh, rpin.Molwt);
			tepress = Units.mpa_psia(svar.pe);
			tcpress = Units.mpa_psia(svar.pc);
			double num;
			double num2;
			if (NISTcalcs)
			{
				hfminamb = rpin.NISTqhf(minamb);
				hfsetting = rpin.NISTqhf(hstemp);
				num = rpin.NISTpvstbubble(hstemp);
				num2 = rpin.NISTpvstbubble(hstemp - 8.3333333333);
				tsvolliqma = 1.0 / Units.moll_lbft3(rpin.NISTrf(minamb), rpin.Molwt);
			}
			else
			{
				hfminamb = rpin.qhf(minamb);
				hfsetting = rpin.qhf(hstemp);
				num = rpin.pvstbubble(hstemp);
				num2 = rpin.pvstbubble(hstemp - 8.3333333333);
				tsvolliqma = 1.0 / Units.moll_lbft3(rpin.rf(minamb), rpin.Molwt);
			}
			tsvolliq = 1.0 / Units.moll_lbft3(svar.ldensity, rpin.Molwt);
			// tdphori drives horistroke for 'O' valves.
			tdphori = Units.mpa_psia(num - num2);
			if (autoflag)
			{
				// In auto mode a bare backslash becomes "?" so later rating searches; other
				// strings are left alone, and nothing is written here.
				if (hpcstr == "\\")
				{
					hpcstr = "?";
				}
			}
			else
			{
				// A leading backslash asks for the capacity table instead of a sizing.
				if (hpcstr[0] == '\\')
				{
					hpctab(HPType);
					return;
				}
				hpcout(HPType);
			}
		}

		/// <summary>
		/// Copies the dbvvalves identity and coefficients into the dbvalve working list and sets
		/// nopr to its length. dbvkayint adds stroke terms to dbvalve[i].kayint, so it expects this
		/// list loaded.
		/// </summary>
		public void initdbvs()
		{
			for (int i = 0; i < nodbv; i++)
			{
				dbvalve[i].vstr = dbvvalves[i].vstr;
				dbvalve[i].vdesgn = dbvvalves[i].vdesgn;
				dbvalve[i].r410A = dbvvalves[i].r410A;
				dbvalve[i].kayint = dbvvalves[i].kayint;
				dbvalve[i].arcoef = dbvvalves[i].arcoef;
			}
			nopr = nodbv;
		}

		/// <summary>
		/// Loads the SDR list into the first nosdr dbvalve slots; later slots keep earlier contents
		/// but are ignored because nopr becomes nosdr.
		/// </summary>
		public void initsdrs()
		{
			for (int i = 0; i < nosdr; i++)
			{
				dbvalve[i].vstr = sdrvalves[i].vstr;
				dbvalve[i].vdesgn = sdrvalves[i].vdesgn;
				dbvalve[i].r410A = sdrvalves[i].r410A;
				dbvalve[i].kayint = sdrvalves[i].kayint;
				dbvalve[i].arcoef = sdrvalves[i].arcoef;
			}
			nopr = nosdr;
		}

		/// <summary>
		/// Computes kayint per bypass slot as base K plus stroke times skcoef. 'A' stroke comes
		/// from a cubic spline through the selected gradient table, 'D' from piecewise lines, 'H'
		/// is full stroke; 'A' and 'D' strokes are capped at 75 % of maxstroke. dbvvalves drives
		/// the type and table choice by index, dbvalve supplies the base K.
		/// </summary>
		protected void dbvkayint()
		{
			int num = 0;
			float num2 = 0f;

			// num3 is the pressure difference setpress - tepress, num4 half of it, x its knot
			// index after truncation; a difference of 7.4 gives num4 3.7 and x 3.
			float num3 = (float)(setpress - tepress);
			float num4 = (float)(num3 / 2.0);
			int x = (int)num4;
			DBVgrad[] array = adrs0_80;
			DBVdrgrad[] array2 = drh;

			for (int i = 0; i < nopr; i++)
			{
				if (dbvvalves[i].dbvtype == 'A')
				{
					float num5 = (float)(dbvvalves[i].maxstroke * 0.75);
					if (i == 0)
					{
						if (dspress <= 69.696)
						{
							array = adri0_55;
							num = adri0_55.GetLength(0);
						}
						else
						{
							if (dspress <= 89.696)
							{
								array = adri0_75;
								num = adri0_75.GetLength(0);
							}
							else
							{
								array = adri0_100;
								num = adri0_100.GetLength(0);
							}
						}
					}
					else
					{
						if (dspress <= 44.696)
						{
							switch (i)
							{
								case 1:
									array = adrs0_30;
									num = adrs0_30.GetLength(0);
									break;

								case 2:
									array = adrp0_30;
									num = adrp0_30.GetLength(0);
									break;

								case 3:
									array = adrh0_30;
									num = adrh0_30.GetLength(0);
									break;
							}
						}
						else
						{
							switch (i)
							{
								case 1:
									array = adrs0_80;
									num = adrs0_80.GetLength(0);
									break;

								case 2:
									array = adrp0_80;
									num = adrp0_80.GetLength(0);
									break;

								case 3:
									array = adrh0_80;
									num = adrh0_80.GetLength(0);
									break;
							}
						}
					}
					num--;
					// Past the last knot the difference is pinned to it: with 9 rows (num 8) a
					// difference of 25 gives x 12, reset to 8, then num4 8 and num3 16.
					if (x > num)
					{
						x = num;
						num4 = x;
						num3 = (float)(2.0 * num4);
					}
					double[] array3 = new double[num + 2];
					double[] array4 = new double[num + 2];
					double[] array5 = new double[num + 2];
					// Offset added to every knot: the gap between maxstroke and the last row's
					// vgyint, scaled by num4 / num, so it grows with the pressure difference.
					float num6 = (dbvvalves[i].maxstroke - array[num].vgyint) * num4 / num;
					// The loop fills indices 1 to num + 1 and PgmUtils.cspline and interp receive
					// num + 1 points; index 0 stays 0.
					for (int j = 0; j <= num; j++)
					{
						array3[j + 1] = 2 * j;
						array4[j + 1] = array[j].vgslope * setpress + array[j].vgyint + num6;
					}
					// NATURAL end conditions at both ends, then interpolation at num3.
					PgmUtils.cspline(array3, array4, num + 1, array5, NATURAL, NATURAL);
					num2 = (float)PgmUtils.interp(array5, array3, array4, num + 1, num3);
					if (num2 > num5)
					{
						num2 = num5;
					}
					kayint[i] = dbvalve[i].kayint + num2 * dbvvalves[i].skcoef;
				}
				if (dbvvalves[i].dbvtype == 'D')
				{
					float num7 = (float)(dbvvalves[i].maxstroke * 0.75);
					switch (i)
					{
						case 4:
							array2 = drs;
							num = drs.GetLength(0);
							break;

						case 5:
							array2 = drp;
							num = drp.GetLength(0);
							break;

						case 6:
							array2 = drh;
							num = drh.GetLength(0);
							break;
					}
					num--;
					// The first segment whose psid exceeds the difference applies; the last
					// segment serves any larger difference.
					for (int j = 0; j <= num; j++)
					{
						if (num3 < array2[j].psid || j == num)
						{
							num2 = array2[j].vgslope * num3 + array2[j].vgyint;
							break;
						}
					}
					if (num2 > num7)
					{
						num2 = num7;
					}
					kayint[i] = dbvalve[i].kayint + num2 * dbvvalves[i].skcoef;
				}
				if (dbvvalves[i].dbvtype == 'H')
				{
					// 'H' entries use full stroke, with no pressure dependence.
					kayint[i] = dbvalve[i].kayint + dbvvalves[i].maxstroke * dbvvalves[i].skcoef;
				}
			}
		}

		/// <summary>
		/// Range label for ADR slots 1 to 3, split at 44.696 like their table choice in dbvkayint.
		/// </summary>
		private string adrrange(double p)
		{
			if (p <= 44.696)
			{
				return " 0/30";
			}
			return " 0/80";
		}

		/// <summary>
		/// Range label for ADR slot 0, on the same split points as its table choice.
		/// </summary>
		private string adrirange(double p)
		{
			string result;
			if (p <= 69.696)
			{
				result = " 0/55";
			}
			else
			{
				if (p <= 89.696)
				{
					result = " 0/75";
				}
				else
				{
					result = " 0/100";
				}
			}
			return result;
		}

		/// <summary>
		/// DR range label; the bands overlap and are tested in order, so 48 gives " 25/35AR", and a
		/// pressure in no band gives a single space.
		/// </summary>
		private string drrange(double p)
		{
			string result;
			if (p >= 39.696 && p <= 49.696)
			{
				result = " 25/35AR";
			}
			else
			{
				if (p >= 46.696 && p <= 58.696)
				{
					result = " 32/44AR";
				}
				else
				{
					if (p >= 69.696 && p <= 84.696)
					{
						result = " 55/70AR";
					}
					else
					{
						if (p >= 79.696 && p <= 94.696)
						{
							result = " 65/80AR";
						}
						else
						{
							result = " ";
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Name for an 'H' bypass entry from its size text; "8" and "15" map differently under
		/// Refno 20, and an unknown size gives an empty string.
		/// </summary>
		private string hgberange(string dbvstring)
		{
			string result;
			if (rpin.Refno != 20)
			{
				switch (dbvstring)
				{
					case "1":
					case "5":
						result = "HGBE-" + dbvstring + "-95/115";
						break;

					case "6":
						result = "HGBE-" + dbvstring;
						break;

					case "8":
						result = "SHGBE-8-0/100";
						break;

					case "15":
						result = "SHGBE-15-0/75";
						break;

					default:
						result = "";
						break;
				}
			}
			else
			{
				switch (dbvstring)
				{
					case "1":
					case "5":
						result = "HGBE-" + dbvstring + "-95/115";
						break;

					case "6":
						result = "HGBE-" + dbvstring;
						break;

					case "8":
						result = "SHGBE-8-75/150";
						break;

					case "15":
						result = "SHGBE-8-0/100";
						break;

					default:
						result = "";
						break;
				}
			}
			return result;
		}

		/// <summary>
		/// Capacity table of bypass valves for dbvtype, with 'S' listing the whole SDR list: each
		/// cell is the hot-gas capacity at a fixed drop, converted through the enthalpy ratio and
		/// scap / fr.
		/// </summary>
		private void dbvtab(char dbvtype)
		{
			ScreenOut.Clear();
			ListBoxOut.Clear();
			ScreenOut.Add("");
			if (dbvtype == 'S')
			{
				tablabel = Properties.Resources.IDTAB_EDBV;
			}
			else
			{
				if (dbvtype == 'A')
				{
					tablabel = Properties.Resources.IDTAB_DBV_A;
				}
				else
				{
					if (dbvtype == 'D')
					{
						tablabel = Properties.Resources.IDTAB_DBV_D;
					}
					else
					{
						if (dbvtype == 'H')
						{
							tablabel = Properties.Resources.IDTAB_DBV_H;
						}
						else
						{
							tablabel = string.Empty;
						}
					}
				}
			}
			string s = PgmUtils.fmtstr(null, Properties.Resources.IDS_REFR_R, 1, RefProp.getsname(rpin.Refno));
			string mstr, text2;
			if (dbvtype == 'S')
			{
				text2 = Properties.Resources.IDS_VTYPE + ": " + Properties.Resources.IDTAB_EDBV;
			}
			else
			{
				if (dbvtype == 'A')
				{
					text2 = Properties.Resources.IDS_VTYPE + ": ADR";
				}
				else
				{
					if (dbvtype == 'D')
					{
						text2 = Properties.Resources.IDS_VTYPE + ": DR";
					}
					else
					{
						if (dbvtype == 'H')
						{
							text2 = Properties.Resources.IDS_VTYPE + ": HGB(E)";
						}
						else
						{
							text2 = string.Empty;
						}
					}
				}
			}
			ScreenOut.Add(PgmUtils.fmtstr(s, text2, 45));
			mstr = string.Format("{0,3:f0}", to_uc(svar.te));
			s = fmtstr(null, Properties.Resources.IDPRV_DBVSET, 1, 't', mstr);
			if (dbvtype == 'S' || dbvtype == 'D')
			{
				mstr = "";
			}
			else
			{
				// 'A' and 'H' headers list the three range labels for dspress.
				mstr = "[" + adrirange(dspress).Trim() + ", " + adrrange(dspress).Trim() + ", " + drrange(dspress).Trim() + "]";
			}
			ScreenOut.Add(PgmUtils.fmtstr(s, mstr, 48));
			mstr = string.Format("{0,3:f0}", to_uc(svar.tc));
			ScreenOut.Add(fmtstr(null, Properties.Resources.IDS_CONDTEMP, 1, 't', mstr));
			mstr = string.Format("{0,3:f0}", to_uc(svar.tl));
			s = fmtstr(null, Properties.Resources.IDS_LIQTEMP, 1, 't', mstr);
			ScreenOut.Add(fmtstr(s, Properties.Resources.IDU_CAPUNITS, 45, 'e', null));
			for (int i = 0; i < 3; i++)
			{
				ScreenOut.Add("");
			}
			float[] array;
			string text3;
			// Drop columns in the display pressure unit: punit below 4 uses dpnos3; 4 multiplies
			// dpnos4 by 100, 5 divides it by 10, values above 5 use it as stored.
			if (punit < 4)
			{
				array = (float[])dpnos3.Clone();
				text3 = "{0,6:f0}";
			}
			else
			{
				array = (float[])dpnos4.Clone();
				if (punit == 4)
				{
					text3 = "{0,6:f0}";
					for (int i = 0; i < 8; i++)
					{
						array[i] *= 100f;
					}
				}
				else
				{
					if (punit == 5)
					{
						text3 = "{0,6:f2}";
						for (int i = 0; i < 8; i++)
						{
							array[i] /= 10f;
						}
					}
					else
					{
						text3 = "{0,6:f1}";
					}
				}
			}
			s = base.fmtstr(null, "DP", 1, 'p');
			int num = 11;
			for (int i = 0; i < 8; i++)
			{
				mstr = string.Format(text3, array[i]);
				s = PgmUtils.fmtstr(s, mstr, num);
				num += 9;
			}
			ScreenOut.Add(s);
			ScreenOut.Add("");
			for (int i = 0; i < nopr; i++)
			{
				if (dbvtype == 'S' || dbvvalves[i].dbvtype == dbvtype)
				{
					// Under Refno 20 the "15" entry is omitted, as dbvs also does.
					if (rpin.Refno != 20 || !(dbvalve[i].vstr == "15"))
					{
						float arcoef = dbvalve[i].arcoef;
						float num2 = kayint[i];
						dpcrit = dpcriteqn(num2, arcoef, (float)tcpress, (float)kratio);
						if (dbvtype == 'S')
						{
							mstr = string.Format(" SDR-{0}", dbvalve[i].vstr);
						}
						else
						{
							if (dbvtype == 'D')
							{
								mstr = string.Format(" D- {0}", dbvalve[i].vstr);
							}
							else
							{
								mstr = string.Format("    {0}", dbvalve[i].vstr);
							}
						}
						s = PgmUtils.fmtstr(null, mstr, 1);
						int num3 = 11;
						for (int j = 0; j < 8; j++)
						{
							double num4 = pdie_uc(array[j]);
							// Each drop is capped at dpcrit and at tcpress; its ratio to tcpress *
							// kratio shifts K through arcoef.
							tdpdbv = ((num4 <= dpcrit) ? num4 : dpcrit);
							if (tdpdbv > tcpress)
							{
								tdpdbv = tcpress;
							}
							double num5 = tdpdbv / (tcpress * kratio);
							// Capacity = flow * (hgh - hf) / (hg - hf) * scap / fr, converted by
							// eo_uc.
							double num6 = eo_uc(prveqn((float)(num2 + num5 * arcoef), tdpdbv, tsvol) * (svar.hgh - svar.hf) / (svar.hg - svar.hf) * scap / fr);
							mstr = PgmUtils.modfstr("{0,6:f&}", num6, 3);
							s = PgmUtils.fmtstr(s, mstr, num3);
							num3 += 9;
						}
						ScreenOut.Add(s);
					}
				}
			}
		}

		/// <summary>
		/// Scans bypass valves for the type. With '?', it stops at the first valve below 100 %
		/// load, or takes the largest valve of the type that suits the refrigerant. With a named
		/// size, it stops at that size. pctdbv receives the load as a percentage of rated hot-gas
		/// flow.
		/// </summary>
		private void dbvcalc(char dbvtype)
		{
			int pr;
			int last = nopr - 1;
			for (pr = 0; pr < nopr; pr++)
			{
				if (dbvvalves[pr].dbvtype == dbvtype || dbvtype == 'S')
				{
					// An entry is considered when the string asks for a search ('?' first, or
					// second with drtype), for every 'S' slot, or when its vstr equals dbvstr
					// exactly.
					if (dbvstr[0] == '?' || (dbvstr.Length > 1 && dbvstr[1] == '?' && drtype) || (dbvtype == 'S' || !(dbvvalves[pr].vstr != dbvstr)))
					{
						// 'S' slots also need a case-insensitive name match unless a search was
						// asked for.
						if (dbvtype != 'S' || dbvstr[0] == '?' || (dbvstr.Length > 1 && dbvstr[1] == '?' && drtype) || sdrvalves[pr].vstr.ToUpper() == dbvstr.ToUpper())
						{
							if (rpin.Refno != 20 || dbvalve[pr].r410A)
							{
								// On the export path kayint is refreshed here: SDR slots take
								// their base K, other types rerun dbvkayint for every slot.
								if (excel)
								{
									if (dbvtype == 'S')
										kayint[pr] = dbvalve[pr].kayint;
									else
										dbvkayint();
								}
								float arcoef = dbvalve[pr].arcoef;

								float num = kayint[pr];
								dpcrit = dpcriteqn(num, arcoef, (float)tcpress, (float)kratio);
								// Drop above dpcrit becomes dpcrit; otherwise a drop below 1
								// becomes 1.
								double num2 = tdpdbv;
								if (num2 > dpcrit)
								{
									num2 = dpcrit;
								}
								else
								{
									if (num2 < 1.0)
									{
										num2 = 1.0;
									}
								}
								double num4;
								double num5 = num2 / (tcpress * kratio);

								num4 = prveqn((float)(num + num5 * arcoef), num2, tsvol);
								if (num4 != 0.0)
								{
									// Load as a truncated percentage: frhg 0.5 against a capacity
									// of 0.8 gives 62. A capacity of exactly 0 skips the slot.
									pctdbv[pr] = (int)(100.0 * frhg / num4);
									last = pr;
									// A search stops at the first slot under 100 %; a named size
									// stops at its own slot whatever the load. Without a stop,
									// last keeps the final slot rated.
									if ((dbvstr[0] == '?' || (dbvstr.Length > 1 && dbvstr[1] == '?' && drtype && 100 > pctdbv[pr])) && 100 > pctdbv[pr])
									{
										break;
									}
									if ((dbvvalves[pr].vstr == dbvstr && dbvtype != 'S') || (dbvtype == 'S' && sdrvalves[pr].vstr.ToUpper() == dbvstr.ToUpper()))
									{
										break;
									}
								}
							}
						}
					}
				}
			}
			// The valve rated: for '?' the one chosen, for a named size that size.
			ind1dbv = last;
			ind2dbv = ind1dbv;
		}

		/// <summary>
		/// Sizes in the working list as text, each after a space: every slot for 'S', slots of
		/// dbvtype otherwise; Refno 20 omits "15".
		/// </summary>
		public string dbvs(char dbvtype)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(80);

			for (int i = 0; i < nopr; i++)
			{
				if (rpin.Refno != 20 || !(dbvalve[i].vstr == "15"))
				{
					if (dbvtype == 'S')
					{
						stringBuilder.Append(' ');
						stringBuilder.Append(dbvalve[i].vstr);
					}
					else
					{
						if (dbvvalves[i].dbvtype == dbvtype)
						{
							stringBuilder.Append(' ');
							stringBuilder.Append(dbvalve[i].vstr);
						}
					}
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Numeric size to slot index for finp. The size times 100 plus 0.01 is truncated, so 1.25
		/// gives 125, the 'A' entry with that vdesgn; SDR sizes compare with vdesgn * 100, so 2
		/// gives the first SDR slot with vdesgn 2. -1 when nothing matches or no flag is set.
		/// </summary>
		private int dbvchk(double dbc)
		{
			bool flag = false;
			int result;
			int i;
			result = 0;
			i = (int)(dbc * 100.0 + 0.01);
			if (drtype)
			{
				while (!flag && result < nopr)
				{
					if (i == dbvvalves[result].vdesgn && dbvvalves[result].dbvtype == 'D')
					{
						flag = true;
					}
					else
					{
						result++;
					}
				}
			}
			else
			{
				if (adrtype)
				{
					while (!flag && result < nopr)
					{
						if (i == dbvvalves[result].vdesgn && dbvvalves[result].dbvtype == 'A')
						{
							flag = true;
						}
						else
						{
							result++;
						}
					}
				}
				else
				{
					if (hgbetype)
					{
						while (!flag && result < nopr)
						{
							if (i == dbvvalves[result].vdesgn && dbvvalves[result].dbvtype == 'H')
							{
								flag = true;
							}
							else
							{
								result++;
							}
						}
					}
					else
					{
						if (sdrtype)
						{
							while (!flag && result < nopr)
							{
								if (i == sdrvalves[result].vdesgn * 100 && sdrvalves[result].svalve == "SDR")
								{
									flag = true;
								}
								else
								{
									result++;
								}
							}
						}
					}
				}
			}
			if (!flag)
			{
				result = -1;
			}
			return result;
		}

		/// <summary>
		/// Text size to slot index for finp, compared case-insensitively with dbvalve names, so
		/// "2X" finds "2x"; under Refno 20 a match whose dbvvalves entry is "15" is passed over.
		/// </summary>
		private int dbvsdrchk(string dbc)
		{
			bool flag = false;
			int result = 0;

			while (!flag && result < nopr)
			{
				if (string.Compare(dbc, dbvalve[result].vstr, true) == 0)
				{
					if (rpin.Refno == 20 && dbvvalves[result].vstr == "15")
					{
						result++;
					}
					else
					{
						flag = true;
					}
				}
				else
				{
					result++;
				}
			}
			if (!flag)
			{
				result = -1;
			}
			return result;
		}

		/// <summary>
		/// Sets one type flag and parses dbvstr with both the numeric and the text check.
		/// </summary>
		public bool dbvinp(char dbvtype)
		{
			adrtype = (drtype = (hgbetype = (sdrtype = false)));
			switch (dbvtype)
			{
				case 'A':
					adrtype = true;
					break;

				case 'D':
					drtype = true;
					break;

				case 'H':
					hgbetype = true;
					break;

				case 'S':
					sdrtype = true;
					break;
			}
			string statext = dbvstr;
			return finp(out ind1dbv, out ind2dbv, statext, dbvchk, dbvsdrchk);
		}

		/// <summary>
		/// Export-path variant. It loads the list for the type, as the window does before each
		/// bypass job, and accepts numeric sizes only.
		/// </summary>
		public bool dbvinpex(char dbvtype)
		{
			if (dbvtype == 'S')
				initsdrs();
			else
				initdbvs();
			adrtype = (drtype = (hgbetype = (sdrtype = false)));
			switch (dbvtype)
			{
				case 'A':
					adrtype = true;
					break;

				case 'D':
					drtype = true;
					break;

				case 'H':
					hgbetype = true;
					break;

				case 'S':
					sdrtype = true;
					break;
			}
			string statext = dbvstr;
			return finp(out ind1dbv, out ind2dbv, statext, dbvchk);
		}

		/// <summary>
		/// Sizing view for bypass valves: rates through dbvcalc, prints the operating data
		/// including the drop from pc - pe and a desuperheating figure, then rows with each valve's
		/// load, flagged above 100 % or below 20 %.
		/// </summary>
		private void dbvout(char dbvtype)
		{
			bool flag = false;
			dbvcalc(dbvtype);
			string s;
			switch (dbvtype)
			{
				case 'A':
					s = Properties.Resources.IDPRV_DBVDATA_A;
					tablabel = Properties.Resources.IDTAB_DBV_A;
					break;

				case 'D':
					s = Properties.Resources.IDPRV_DBVDATA_D;
					tablabel = Properties.Resources.IDTAB_DBV_D;
					break;

				case 'S':
					s = Properties.Resources.IDPRV_EDBVDATA;
					tablabel = Properties.Resources.IDTAB_EDBV;
					break;

				case 'H':
					s = Properties.Resources.IDPRV_DBVDATA_H;
					tablabel = Properties.Resources.IDTAB_DBV_H;
					break;

				default:
					s = string.Empty;
					tablabel = string.Empty;
					break;
			}
			ScreenOut.Clear();
			ListBoxOut.Clear();
			ScreenOut.Add("");
			ScreenOut.Add(PgmUtils.fmtstr(null, s, 40, 16));
			if (NISTcalcs)
			{
				s = "(" + Properties.Resources.IDTDP_USENIST + ")";
				ScreenOut.Add(PgmUtils.fmtstr(null, s, 40, 16));
			}
			ScreenOut.Add("");
			string s2 = PgmUtils.fmtstr(null, Properties.Resources.IDS_REFR_R, 29, RefProp.getsname(rpin.Refno));
			s = string.Format("{0,3:f0}", to_uc(svar.tl));
			ScreenOut.Add(fmtstr(s2, Properties.Resources.IDS_LIQTEMP, 70, 't', s));
			s = string.Format("{0,3:f0}", to_uc(svar.te));
			s2 = fmtstr(null, Properties.Resources.IDPRV_DBVSET, 31, 't', s);
			s = string.Format("{0,3:d}", pctred);
			ScreenOut.Add(fmtstr(s2, Properties.Resources.IDPRV_DBVPCTBYP, 70, ' ', s));
			s = string.Format("{0,3:f0}", to_uc(svar.tc));
			s2 = fmtstr(null, Properties.Resources.IDS_CONDTEMP, 31, 't', s);
			s = PgmUtils.modfstr("{0,5:f&}", eo_uc(scap), 3);
			ScreenOut.Add(fmtstr(s2, Properties.Resources.IDS_EVAPCAP, 70, 'e', s));
			ScreenOut.Add("");
			s = string.Format("{0,3:f0}", to_uc(svar.th));
			s2 = fmtstr(null, Properties.Resources.IDS_DISCHTEMP, 31, 't', s);
			s = PgmUtils.modfstr("{0,5:f&}", eo_uc(scap * (double)(100 - pctred) / 100.0), 3);
			ScreenOut.Add(fmtstr(s2, Properties.Resources.IDPRV_MINLOAD, 70, 'e', s));
			double num;
			// tdpdbv is reset in the display unit for printing, then converted back by pdie_uc;
			// the low flag appears when it is below 20 in that returned unit.
			tdpdbv = pdo_uc(svar.pc - svar.pe);
			s = PgmUtils.modfstr("{0,3:f&}", tdpdbv, 3);
			s2 = fmtstr(null, Properties.Resources.IDPRV_DPVALVE2, 31, 'p', s);
			tdpdbv = pdie_uc(tdpdbv);
			if (tdpdbv < 20.0)
			{
				s2 = PgmUtils.fmtstr(s2, Properties.Resources.ERR_LOWF, 38);
				flag = true;
			}
			// Desuperheating figure from (frmix * hg - frhg * hgh) / hf, converted with
			// Units.jmol_blb and then Units.ton_kw before display.
			num = (frmix * svar.hg - frhg * svar.hgh) / svar.hf * Units.jmol_blb(svar.hg - svar.hf, rpin.Molwt) / 200.0;
			s = PgmUtils.modfstr("{0,5:f&}", eo_uc(Units.ton_kw(num)), 3);
			ScreenOut.Add(fmtstr(s2, Properties.Resources.IDPRV_DESUPER, 70, 'e', s));
			ScreenOut.Add("");
			s2 = PgmUtils.fmtstr(null, Properties.Resources.IDS_VALVE, 29, 16);
			ScreenOut.Add(PgmUtils.fmtstr(s2, Properties.Resources.IDS_PERCENTOF, 49, 16));
			s2 = PgmUtils.fmtstr(null, Properties.Resources.IDS_DESC, 29, 16);
			ScreenOut.Add(PgmUtils.fmtstr(s2, Properties.Resources.IDS_RATECAP, 49, 16));
			ScreenOut.Add("");
			// For a search or for 'S', the one rated slot is listed.
			if (dbvstr[0] == '?' || dbvtype == 'S')
			{
				for (int i = ind1dbv; i <= ind2dbv; i++)
				{
					string text = printSelected(dbvtype, i);
					s2 = PgmUtils.fmtstr(null, text, 23);
					s = string.Format("{0,3:d}", pctdbv[i]);
					s2 = PgmUtils.fmtstr(s2, s, 48);
					if (pctdbv[i] > 100)
					{
						s2 = PgmUtils.fmtstr(s2, Properties.Resources.ERR_HIGHF, 56);
						flag = true;
					}
					else
					{
						if (pctdbv[i] < 20)
						{
							s2 = PgmUtils.fmtstr(s2, Properties.Resources.ERR_LOWF, 56);
							flag = true;
						}
					}
					ListBoxOut.Add(s2);
				}
				// The one row listed is preselected when its load is within limits, as the
				// named-size branch tests a '?' pick.
				lbSelIndex = (pctdbv[ind1dbv] <= 100 && pctdbv[ind1dbv] >= 20) ? 0 : -1;
			}
			else
			{
				// For a named size, every entry of the type with exactly that vstr is listed.
				for (int i = 0; i < nopr; i++)
				{
					if (dbvtype == dbvvalves[i].dbvtype && !(dbvvalves[i].vstr != dbvstr))
					{
						string text = printSelected(dbvtype, i);
						s2 = PgmUtils.fmtstr(null, text, 23);
						s = string.Format("{0,3:d}", pctdbv[i]);
						s2 = PgmUtils.fmtstr(s2, s, 48);
						if (pctdbv[i] > 100)
						{
							s2 = PgmUtils.fmtstr(s2, Properties.Resources.ERR_HIGHF, 56);
							flag = true;
						}
						else
						{
							if (pctdbv[i] < 20)
							{
								s2 = PgmUtils.fmtstr(s2, Properties.Resources.ERR_LOWF, 56);
								flag = true;
							}
						}
						ListBoxOut.Add(s2);
					}
				}
				lbSelIndex = -1;
				if (dbvstr[0] == '?' && pctdbv[ind1dbv] <= 100 && pctdbv[ind1dbv] >= 20)
				{
					lbSelIndex = 0;
				}
				else
				{
					int num2 = 0;
					for (int i = ind1dbv; i <= ind2dbv; i++)
					{
						if (pctdbv[i] >= 20 && pctdbv[i] <= 100)
						{
							lbSelIndex = num2;
							break;
						}
						num2++;
					}
				}
			}
			if (flag)
			{
				ListBoxOut.Add("");
				foreach (string text2 in Properties.Settings.Default.ERR_HILOW_TEXT)
				{
					s2 = PgmUtils.fmtstr(null, text2, 8, 0);
					ListBoxOut.Add(s2);
				}
			}
		}

		/// <summary>
		/// Display name of bypass slot inddbv. 'A' and 'D' build it from vdesgn and add a range
		/// from setpress: slot 0 adrirange, other 'A' slots adrrange, 'D' drrange; 'A', slot 1,
		/// vdesgn 200 and setpress 40 give "ADRSE-2 0/30". 'H' names follow the size text and
		/// Refno.
		/// </summary>
		public string printSelected(char dbvtype, int inddbv)
		{
			string result = string.Empty;
			if (dbvtype == 'A')
			{
				result = "A";
			}
			switch (dbvtype)
			{
				case 'A':
				case 'D':
					result += "DR";
					if (dbvalve[inddbv].vdesgn == 125)
					{
						result += "I(E)-1-1/4";
					}
					else if (dbvalve[inddbv].vdesgn == 200)
					{
						result += "SE-2";
					}
					else if (dbvalve[inddbv].vdesgn == 300)
					{
						result += "PE-3";
					}
					else if (dbvalve[inddbv].vdesgn == 600)
					{
						result += "HE-6";
					}
					if (inddbv == 0)
					{
						result += adrirange(setpress);
					}
					else
					{
						if (dbvtype == 'A')
						{
							result += adrrange(setpress);
						}
						else
						{
							result += drrange(setpress);
						}
					}
					break;

				case 'H':
					if (dbvvalves[inddbv].vstr == "1")
					{
						result = "HGBE-1-95/115";
					}
					if (dbvvalves[inddbv].vstr == "5")
					{
						result = "HGBE-5-95/115";
					}
					if (dbvvalves[inddbv].vstr == "6")
					{
						result = "HGBE-6";
					}
					if (dbvvalves[inddbv].vstr == "8" && rpin.Refno == 20)
					{
						result = "HGBE-8-75/150";
					}
					if (dbvvalves[inddbv].vstr == "8" && rpin.Refno != 20)
					{
						result = "SHGBE-8-0/100";
					}
					if (dbvvalves[inddbv].vstr == "15" && rpin.Refno == 20)
					{
						result = "SHGBE-8-0/100";
					}
					if (dbvvalves[inddbv].vstr == "15" && rpin.Refno != 20)
					{
						result = "SHGBE-15-0/75";
					}
					break;

				case 'S':
					result = string.Format(" SDR-{0}", dbvalve[inddbv].vstr);
					break;

				default:
					result = string.Empty;
					break;
			}
			return result;
		}

		/// <summary>
		/// Export result: sets excel so dbvcalc refreshes kayint, rates, then returns the name of
		/// the rated slot for a search, or a name built from dbvstr itself otherwise.
		/// </summary>
		public string dbvoutex(char dbvtype)
		{
			string text = string.Empty;
			string result = string.Empty;
			excel = true;
			dbvcalc(dbvtype);
			if (dbvstr[0] == '?')
			{
				for (int i = ind1dbv; i <= ind2dbv; i++)
				{
					switch (dbvtype)
					{
						case 'A':
							text = string.Format("ADR-{0}", dbvvalves[i].vstr + adrrange(setpress));
							break;

						case 'D':
							text = string.Format("DR-{0}", dbvvalves[i].vstr + drrange(setpress));
							break;

						case 'H':
							text = string.Format(hgberange(dbvvalves[i].vstr), new object[0]);
							break;

						case 'S':
							text = string.Format(" SDR-{0}", dbvalve[i].vstr);
							break;
					}
					result = text;
				}
			}
			else
			{
				switch (dbvtype)
				{
					case 'A':
						text = string.Format("ADR-" + dbvstr + adrrange(setpress), new object[0]);
						break;

					case 'D':
						text = string.Format("DR-" + dbvstr + drrange(setpress), new object[0]);
						break;

					case 'H':
						text = string.Format(hgberange(dbvstr), new object[0]);
						break;

					case 'S':
						text = string.Format(" SDR-{0}", dbvstr);
						break;
				}
				result = text;
			}
			return result;
		}

		/// <summary>
		/// Bypass entry point: resets the result range, sets fr and the vapor state as hpcmain
		/// does, computes setpress and the flows to bypass, optionally overrides dspress from a
		/// backslash range, computes kayint, then shows the table or the sizing view.
		/// </summary>
		public void dbvmain(char dbvtype)
		{
			// Both indices start at nopr, one past the last slot, until dbvcalc sets the rated
			// one.
			ind2dbv = (ind1dbv = nopr);
			fr = (NISTcalcs ? rpin.NISTfrm(scap) : rpin.frm(scap));
			if (eunit == (int)DisplayUnits.P6)
			{
				fr = scap;
			}
			if (NISTcalcs)
			{
				rpin.NISTisen_tv();
				svar.th = svar.ti + 27.777778;
				svar.vh = rpin.NISTvvspt(svar.pc, svar.th);
				if (svar.vh > 0.0)
				{
					svar.hgh = rpin.NISThg_tv(svar.th, svar.vh);
					rpin.NISTcp_tv(svar.th, svar.vh, ref svar.cph, ref svar.cvh);
				}
			}
			else
			{
				rpin.isen_tv();
				svar.th = svar.ti + 27.777778;
				svar.vh = rpin.vvspt(svar.pc, svar.th);
				if (svar.vh > 0.0)
				{
					svar.hgh = rpin.hg_tv(svar.pc, svar.th, svar.vh);
					rpin.cp_tv(svar.th, svar.vh, ref svar.cph, ref svar.cvh);
				}
			}
			kratio = svar.cph / svar.cvh;
			tsvol = Units.lmol_ft3lb(svar.vh, rpin.Molwt);
			tdpdbv = Units.mpa_psia(svar.pc - svar.pe);
			tepress = Units.mpa_psia(svar.pe);
			tcpress = Units.mpa_psia(svar.pc);
			double setpvs = (double)(NISTcalcs ? rpin.NISTpvst(svar.te + 3.3333333) : rpin.pvst(svar.te + 3.3333333));
			setpress = Units.mpa_psia(setpvs);
			dspress = setpress;
			// fr 10 with pctred 40 gives frmix 4; frhg then scales it by (hg - hf) / (hgh - hf).
			frmix = fr * (double)pctred / 100.0;
			frhg = frmix * (svar.hg - svar.hf) / (svar.hgh - svar.hf);
			string text;
			// A backslash and range set dspress: "0/30" or "0/55" give 40, "0/80" or "0/100" give
			// 90, "0/75" gives 75, anything else keeps setpress. 40 is under both 44.696 and
			// 69.696, so the _30 and adri0_55 tables apply.
			if (dbvstr.Length > 1 && dbvstr[0] == '\\')
			{
				text = dbvstr.Substring(1);
				if (string.Compare(text, "0/30", true) == 0 || string.Compare(text, "0/55", true) == 0)
				{
					dspress = 40.0;
				}
				else
				{
					if (string.Compare(text, "0/80", true) == 0 || string.Compare(text, "0/100", true) == 0)
					{
						dspress = 90.0;
					}
					else
					{
						if (string.Compare(text, "0/75", true) == 0)
						{
							dspress = 75.0;
						}
					}
				}
			}
			// SDR slots keep their listed K; other types need the stroke terms from dbvkayint.
			if (dbvtype == 'S')
			{
				for (int i = 0; i < nosdr; i++)
				{
					kayint[i] = dbvalve[i].kayint;
				}
			}
			else
			{
				dbvkayint();
			}
			if (dbvstr[0] == '\\')
			{
				dbvtab(dbvtype);
				return;
			}
			dbvout(dbvtype);
		}

		/// <summary>
		/// Export variant of dbvmain: the same state, set pressure and flows, but no kayint and no
		/// output; dbvoutex sets excel so dbvcalc computes kayint itself.
		/// </summary>
		public void dbvmainex(char dbvtype)
		{
			ind2dbv = (ind1dbv = nopr);
			fr = (NISTcalcs ? rpin.NISTfrm(scap) : rpin.frm(scap));
			if (eunit == (int)DisplayUnits.P6)
			{
				fr = scap;
			}
			if (NISTcalcs)
			{
				rpin.NISTisen_tv();
				svar.th = svar.ti + 27.777778;
				svar.vh = rpin.NISTvvspt(svar.pc, svar.th);
				if (svar.vh > 0.0)
				{
					svar.hgh = rpin.NISThg_tv(svar.th, svar.vh);
					rpin.NISTcp_tv(svar.th, svar.vh, ref svar.cph, ref svar.cvh);
				}
			}
			else
			{
				rpin.isen_tv();
				svar.th = svar.ti + 27.777778;
				svar.vh = rpin.vvspt(svar.pc, svar.th);
				if (svar.vh > 0.0)
				{
					svar.hgh = rpin.hg_tv(svar.pc, svar.th, svar.vh);
					rpin.cp_tv(svar.th, svar.vh, ref svar.cph, ref svar.cvh);
				}
			}
			kratio = svar.cph / svar.cvh;
			tsvol = Units.lmol_ft3lb(svar.vh, rpin.Molwt);
			tdpdbv = Units.mpa_psia(svar.pc - svar.pe);
			tepress = Units.mpa_psia(svar.pe);
			tcpress = Units.mpa_psia(svar.pc);
			double setpvs = (double)(NISTcalcs ? rpin.NISTpvst(svar.te + 3.3333333) : rpin.pvst(svar.te + 3.3333333));
			setpress = Units.mpa_psia(setpvs);
			dspress = setpress;
			frmix = fr * (double)pctred / 100.0;
			frhg = frmix * (svar.hg - svar.hf) / (svar.hgh - svar.hf);
			string range;
			if (dbvstr.Length > 1 && dbvstr[0] == '\\')
			{
				range = dbvstr.Substring(1);
				if (string.Compare(range, "0/30", true) == 0 || string.Compare(range, "0/55", true) == 0)
				{
					dspress = 40.0;
				}
				else
				{
					if (string.Compare(range, "0/80", true) == 0 || string.Compare(range, "0/100", true) == 0)
					{
						dspress = 90.0;
					}
					else
					{
						if (string.Compare(range, "0/75", true) == 0)
						{
							dspress = 75.0;
						}
					}
				}
			}
		}

		/// <summary>
		/// Loads evalve for a regulator family and sets nopr and eprptype. Type 1 stacks ORI,
		/// SORIT, the 139 entry and PI with minimum loads 5 (0 for the first ORI), 25, 25 and 50,
		/// and seeds kayint for every slot but ORI, which eprmain fills from orikayint. Type 2
		/// loads CRO, 3 CDS, any other value the Cv list.
		/// </summary>
		public void initeprs(int ptype)
		{
			int num;
			if (ptype == 1)
			{
				for (num = 0; num < noori; num++)
				{
					evalve[num].vstr = null;
					evalve[num].vdesgn = orivalve[num].vdesgn;
					evalve[num].etype = 'O';
					evalve[num].kayint = orivalve[num].kayint;
					evalve[num].arcoef = orivalve[num].arcoef;
					evalve[num].rhocoef = 0f;
					evalve[num].logwint = 0f;
					evalve[num].eprload = 5;
					evalve[num].svalve = orivalve[num].svalve;
				}
				evalve[0].eprload = 0;
				int i = 0;

				while (num < noepr)
				{
					evalve[num].vstr = null;
					evalve[num].vdesgn = eprvalve[i].vdesgn;
					evalve[num].etype = 'S';
					kayint[num] = (evalve[num].kayint = eprvalve[i].kayint);
					evalve[num].arcoef = eprvalve[i].arcoef;
					evalve[num].rhocoef = 0f;
					evalve[num].logwint = 0f;
					evalve[num].eprload = 25;
					evalve[num].svalve = eprvalve[i].svalve;
					num++;
					i++;
				}
				i = 0;
				while (num < noepr139)
				{
					evalve[num].vstr = null;
					evalve[num].vdesgn = a139valve[i].vdesgn;
					evalve[num].etype = 'S';
					kayint[num] = (evalve[num].kayint = a139valve[i].kayint);
					evalve[num].arcoef = a139valve[i].arcoef;
					evalve[num].rhocoef = 0f;
					evalve[num].logwint = 0f;
					evalve[num].eprload = 25;
					evalve[num].svalve = a139valve[i].svalve;
					num++;
					i++;
				}
				i = 0;
				while (num < noeprpi)
				{
					evalve[num].vstr = null;
					evalve[num].vdesgn = PIvalve[i].vdesgn;
					evalve[num].etype = 'P';
					kayint[num] = (evalve[num].kayint = PIvalve[i].kayint);
					evalve[num].arcoef = PIvalve[i].arcoef;
					evalve[num].rhocoef = 0f;
					evalve[num].logwint = 0f;
					evalve[num].eprload = 50;
					evalve[num].svalve = PIvalve[i].svalve;
					num++;
					i++;
				}
				nopr = noeprpi;
				etype = ' ';
				eprptype = 'E';
				return;
			}
			if (ptype == 2)
			{
				for (num = 0; num < nocro; num++)
				{
					evalve[num].vstr = null;
					evalve[num].vdesgn = crovalve[num].vdesgn;
					evalve[num].kayint = crovalve[num].kayint;
					evalve[num].arcoef = crovalve[num].arcoef;
					evalve[num].rhocoef = 0f;
					evalve[num].logwint = 0f;
				}
				nopr = nocro;
				eprptype = ' ';
				return;
			}
			if (ptype == 3)
			{
				for (num = 0; num < nocds; num++)
				{
					evalve[num].vstr = cdsvalve[num].vcstr;
					evalve[num].vdesgn = cdsvalve[num].vdesgn;
					if (cdsvalve[num].vdesgn < 4)
					{
						evalve[num].etype = 'S';
					}
					else
					{
						evalve[num].etype = 'C';
					}
					evalve[num].kayint = cdsvalve[num].kayint;
					evalve[num].arcoef = cdsvalve[num].arcoef;
					evalve[num].rhocoef = cdsvalve[num].rhocoef;
					evalve[num].logwint = cdsvalve[num].logwint;
					evalve[num].svalve = cdsvalve[num].svalve;
				}
				nopr = nocds;
				etype = ' ';
				eprptype = ' ';
				return;
			}
			for (num = 0; num < nofcepr; num++)
			{
				evalve[num].vstr = FloConvalve[num].vcstr;
				evalve[num].vdesgn = FloConvalve[num].vdesgn;
				evalve[num].kayint = FloConvalve[num].cv;
				evalve[num].arcoef = 0f;
				evalve[num].rhocoef = 0f;
				evalve[num].logwint = 0f;
			}
			nopr = nofcepr;
			eprptype = 'F';
		}

		/// <summary>
		/// Orifice-style flow 40.1086 * K * sqrt(drop / volume); doubling the drop raises the flow
		/// by about 1.414.
		/// </summary>
		public static double prveqn(float ka, double prvdp, double tvol)
		{
			return 40.1086 * (double)ka * Math.Sqrt(prvdp / tvol);
		}

		/// <summary>
		/// Power law (drop / volume)^m times Math.Exp(y * LN10); eprcapy uses it as the low-ratio
		/// capacity limit.
		/// </summary>
		public static double inprveqn(float m, float y, double prvdp, double tvol)
		{
			return Math.Exp((double)m * Math.Log(prvdp / tvol)) * Math.Exp((double)y * LN10);
		}

		/// <summary>
		/// Critical drop pin * k * yint / (3 * |arcoef|): pin 50, k 1.2, yint 0.3 and arcoef -0.1
		/// give 60. At that drop the callers' K, yint + dp / (pin * k) * arcoef, is two thirds of
		/// yint when arcoef is negative.
		/// </summary>
		public static double dpcriteqn(float yint, float arcoef, float pin, float k)
		{
			return (double)pin * (double)k * (double)yint / (3.0 * Math.Abs((double)arcoef));
		}

		/// <summary>
		/// Cv flow cv * sqrt(drop * vvol * H20DENSITY) / (7.48051948051948 * vvol); hpcsolve
		/// inverts this form and floconeqn2 differentiates it.
		/// </summary>
		public static double cveqn(float cv, double vvol, double prvdp)
		{
			return (double)cv * Math.Sqrt(prvdp * vvol * H20DENSITY) / (7.48051948051948 * vvol);
		}

		/// <summary>
		/// Cv flow corrected by r = (pin - drop) / pin. r of 0.7 or more gives plain cveqn; 0.5 to
		/// 0.7 multiplies by 0.479456 * r + 0.660562 (0.948 for pin 100, drop 40); below 0.5 the
		/// flow stays at 0.9 of cveqn at half pin, so larger drops add nothing.
		/// </summary>
		public static double floconeqn(float cv, double vvol, double prvdp, float pin)
		{
			double result;
			double num = (pin - prvdp) / pin;
			if (num < 0.7 && num >= 0.5)
			{
				result = (0.479456 * num + 0.660562) * cveqn(cv, vvol, prvdp);
			}
			else
			{
				if (num < 0.5)
				{
					result = 0.9 * cveqn(cv, vvol, pin * 0.5);
				}
				else
				{
					result = cveqn(cv, vvol, prvdp);
				}
			}
			return result;
		}

		/// <summary>
		/// Effective K for ORI slot i: stroke = oristrokedp / gradient * maxstroke, capped at
		/// maxstroke, with vgradlr when espress is at most 54.696 and vgradhr above; K =
		/// evalve[i].kayint + stroke * skcoef, so evalve must hold the type-1 list.
		/// </summary>
		public float orikayint(int i)
		{
			float num, num2;
			float maxstroke = orivalve[i].maxstroke;
			float num3 = (espress <= 54.696) ? ((float)oristrokedp / orivalve[i].vgradlr) : ((float)oristrokedp / orivalve[i].vgradhr);
			num2 = num3 * orivalve[i].maxstroke;
			if (num2 > maxstroke)
			{
				num2 = maxstroke;
			}
			num = evalve[i].kayint + num2 * orivalve[i].skcoef;
			return num;
		}

		/// <summary>
		/// Effective K for CRO slot i from tdpepr. Slot 0 picks its gradient by cspress at 29.696
		/// and 59.696, the others at 64.696, the same splits as cro4range and crorange; the stroke
		/// is capped at maxstroke.
		/// </summary>
		public float crokayint(int i)
		{
			float num, num2;
			float maxstroke = crovalve[i].maxstroke;
			float vgrad;
			if (i == 0)
			{
				if (cspress <= 29.696)
				{
					vgrad = crovalve[i].vgradlr;
				}
				else
				{
					if (cspress <= 59.696)
					{
						vgrad = crovalve[i].vgradmr;
					}
					else
					{
						vgrad = crovalve[i].vgradhr;
					}
				}
			}
			else
			{
				if (cspress <= 64.696)
				{
					vgrad = crovalve[i].vgradlr;
				}
				else
				{
					vgrad = crovalve[i].vgradhr;
				}
			}
			num2 = (float)tdpepr / vgrad * crovalve[i].maxstroke;

			if (num2 > maxstroke)
			{
				num2 = maxstroke;
			}
			num = evalve[i].kayint + num2 * crovalve[i].skcoef;
			return num;
		}

		/// <summary>
		/// Takes a temperature in display units, lowers its pvst pressure by 8 through
		/// Units.psia_mpa when that pressure is at most Units.psig_mpa(40), otherwise by 12, and
		/// returns the rpin.tvsp temperature of the result in display units.
		/// </summary>
		public double eprdt(double te)
		{
			double num = NISTcalcs ? rpin.NISTpvst(ti_uc(te)) : rpin.pvst(ti_uc(te));
			double num2 = (num <= Units.psig_mpa(40.0)) ? 8.0 : 12.0;
			num -= Units.psia_mpa(num2);
			double num3 = NISTcalcs ? rpin.NISTtvsp(num) : rpin.tvsp(num);
			return to_uc(num3);
		}

		/// <summary>
		/// rpin.tvsp temperature at 10 above the pvst pressure of te, returned in display units and
		/// rounded; te reaches the property calls without conversion.
		/// </summary>
		public double crodt(double te)
		{
			double num;
			double num2;

			if (NISTcalcs)
			{
				num = rpin.NISTpvst(te) + Units.psia_mpa(10.0);
				num2 = rpin.NISTtvsp(num);
			}
			else
			{
				num = rpin.pvst(te) + Units.psia_mpa(10.0);
				num2 = rpin.tvsp(num);
			}
			return Math.Round(to_uc(num2));
		}

		/// <summary>
		/// pe minus the pvst pressure at te - 0.55555556, converted by Units.mpa_psia; eprmain uses
		/// it as the lower bound of allowdp outside type 2.
		/// </summary>
		private double eprmindp()
		{
			double num = NISTcalcs ? rpin.NISTpvst(svar.te - 0.55555556) : rpin.pvst(svar.te - 0.55555556);
			return Units.mpa_psia(svar.pe - num);
		}

		/// <summary>
		/// CRO-4 range label, on the same splits as crokayint uses for slot 0.
		/// </summary>
		private string cro4range(double p)
		{
			if (p <= 29.696)
			{
				return "0/20";
			}
			if (p <= 59.696)
			{
				return "0/50";
			}
			return "0/75";
		}

		private string crorange(double p)
		{
			if (p <= 64.696)
			{
				return "0/60";
			}
			return "30/110";
		}

		/// <summary>
		/// ORI range label, on the same split as orikayint.
		/// </summary>
		private string orirange(double p)
		{
			if (p <= 54.696)
			{
				return "0/50";
			}
			return "30/100";
		}

		/// <summary>
		/// Prepares the spline interval used when a PI valve runs on its low-flow curve: builds the
		/// 1-based curve with the origin first and the table points in linear form, fits a NATURAL
		/// spline, then bisects for the interval whose flows bracket fr * sqrt(AIRDENSITY * tsvol).
		/// Ends, values and second derivatives go into x.
		/// </summary>
		private void picapeqn2coef(int offset)
		{
			int num4;

			int num = PIvalve[offset].swrhop + 1;
			double[] array = new double[num + 1];
			double[] array2 = new double[num + 1];
			double[] ypp = new double[num + 1];
			array[1] = (array2[1] = 0.0);

			for (int i = 1; i < num; i++)
			{
				array[i + 1] = Math.Exp((PIvalve[offset].WRhoP[i - 1].logrhop * LN10));
				array2[i + 1] = Math.Exp((PIvalve[offset].WRhoP[i - 1].logw * LN10));
			}
			PgmUtils.cspline(array, array2, num, ypp, NATURAL, NATURAL);
			int num2 = 1;
			int num3 = num;

			double num5 = fr * Math.Sqrt(AIRDENSITY * tsvol);

			// Bisection on the 1-based indices, ending with num3 = num2 + 1; it relies on the flow
			// values rising along the curve.
			while (num3 - num2 > 1)
			{
				num4 = num3 + num2 >> 1;
				if (array2[num4] > num5)
				{
					num3 = num4;
				}
				else
				{
					num2 = num4;
				}
			}
			x.vs1 = ypp[num2];
			x.vs2 = ypp[num3];
			x.vx1 = array[num2];
			x.vx2 = array[num3];
			x.vy1 = array2[num2];
			x.vy2 = array2[num3];
		}

		/// <summary>
		/// Orifice flow for regime 0, power-law flow for any other; prveqn2 calls it inside its
		/// Newton loop.
		/// </summary>
		private double picapeqn0(int offset, float ka, double pidp, int eqnno)
		{
			double result;
			if (eqnno == 0)
			{
				result = prveqn(ka, pidp, tsvol);
			}
			else
			{
				result = picapeqn1(offset, Math.Log10(pidp / tsvol));
			}
			return result;
		}

		/// <summary>
		/// PI power law: rhocoef * log10(drop / tsvol) + logwint, exponentiated through LN10.
		/// </summary>
		private double picapeqn1(int offset, double logrhop)
		{
			return Math.Exp((PIvalve[offset].rhocoef * logrhop + PIvalve[offset].logwint) * LN10);
		}

		/// <summary>
		/// Residual for the regime-2 root search: the cubic spline stored in x, evaluated within
		/// its one interval at pidp * AIRDENSITY, converted to flow, minus fr, divided by 1000.
		/// </summary>
		private double picapeqn3(double pidp)
		{
			double num, num2, num3, num4;
			double num5 = pidp * AIRDENSITY;
			num3 = x.vx2 - x.vx1;
			num = (x.vx2 - num5) / num3;
			num2 = (num5 - x.vx1) / num3;
			num4 = num * x.vy1 + num2 * x.vy2 + (num * num * num - num) * num3 * num3 * x.vs1 / 6.0 + (num2 * num2 * num2 - num2) * num3 * num3 * x.vs2 / 6.0;
			num4 *= Math.Sqrt(1.0 / (AIRDENSITY * tsvol));
			return (num4 - fr) / 1000.0;
		}

		/// <summary>
		/// Chooses the PI regime for fr: 1 when fr lies from the power-law flow at fsdp up to that
		/// at drop ratio 0.07, 2 when below the fsdp flow (and prepares the spline), else 0 for the
		/// orifice equation. A non-positive fsdp makes the lower bound 0, so a positive fr never
		/// reaches regime 2.
		/// </summary>
		private int picapeqn(int offset)
		{
			int result = 0;
			double num = 0.07 * tepress * kratio;
			double num2 = picapeqn1(offset, Math.Log10(num / tsvol));
			double num3;
			if (PIvalve[offset].fsdp > 0.0)
			{
				num3 = picapeqn1(offset, Math.Log10(PIvalve[offset].fsdp / tsvol));
			}
			else
			{
				num3 = 0.0;
			}
			if (fr < num2 && fr >= num3)
			{
				result = 1;
			}
			else
			{
				if (fr < num3)
				{
					result = 2;
					picapeqn2coef(offset);
				}
			}
			return result;
		}

		/// <summary>
		/// Spline flow of a PI valve at drop pidp: the same curve as picapeqn2coef, interpolated
		/// over all of it at AIRDENSITY * pidp and converted to flow.
		/// </summary>
		private double picapeqn_2(int offset, double pidp)
		{
			int num = PIvalve[offset].swrhop + 1;
			double num5;
			double[] array = new double[num + 1];
			double[] array2 = new double[num + 1];
			double[] ypp = new double[num + 1];

			array[1] = (array2[1] = 0.0);
			for (int i = 1; i < num; i++)
			{
				array[i + 1] = Math.Exp((PIvalve[offset].WRhoP[i - 1].logrhop * LN10));
				array2[i + 1] = Math.Exp((PIvalve[offset].WRhoP[i - 1].logw * LN10));
			}
			PgmUtils.cspline(array, array2, num, ypp, NATURAL, NATURAL);
			num5 = PgmUtils.interp(ypp, array, array2, num, AIRDENSITY * pidp);
			return num5 * Math.Sqrt(1.0 / (tsvol * AIRDENSITY));
		}

		/// <summary>
		/// Capacity of PI slot j at drop pidp: the orifice flow, lowered by the power law when ar
		/// is below 0.07 and pidp is at least fsdp (returns 1), or by the spline when pidp is below
		/// fsdp (returns 2); otherwise, or when the orifice flow is already lower, it returns 0.
		/// </summary>
		private int picap(int j, float ka, double ar, double pidp, out double eprcap)
		{
			int result = 0;
			int num = j - noepr139;
			eprcap = prveqn(ka, pidp, tsvol);
			double num2 = Math.Log10(pidp / tsvol);
			if (ar < 0.07 && pidp >= PIvalve[num].fsdp)
			{
				double num3 = picapeqn1(num, num2);
				if (eprcap > num3)
				{
					eprcap = num3;
					result = 1;
				}
			}
			else
			{
				if (pidp < PIvalve[num].fsdp)
				{
					double num4 = picapeqn_2(num, pidp);
					if (eprcap > num4)
					{
						eprcap = num4;
						result = 2;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Capacity of regulator slot j at drop dp. Except on the Cv list the drop is capped at
		/// dpcrit and tepress, and K follows the drop ratio through arcoef. Type-1 PI slots use
		/// picap, the Cv list floconeqn, others the orifice equation, limited below ratio 0.07 by
		/// the power law when logwint is positive.
		/// </summary>
		private double eprcapy(int j, double dp)
		{
			float num;
			double num3, num4;

			if (eprptype != 'F')
			{
				num4 = dpcriteqn(kayint[j], evalve[j].arcoef, (float)tepress, (float)kratio);
				if (dp > num4)
				{
					dp = num4;
				}
				if (dp > tepress)
				{
					dp = tepress;
				}
			}
			num3 = dp / (tepress * kratio);
			num = (float)(kayint[j] + num3 * evalve[j].arcoef);
			double num2;
			if (j >= noepr139 && eprptype == 'E')
			{
				picap(j, num, num3, dp, out num2);
			}
			else
			{
				if (eprptype == 'F')
				{
					num2 = floconeqn(num, tsvol, dp, (float)tepress);
				}
				else
				{
					if (num3 < 0.07 && evalve[j].logwint > 0.0)
					{
						num2 = prveqn(num, dp, tsvol);
						double num5 = inprveqn(evalve[j].rhocoef, evalve[j].logwint, dp, tsvol);
						if (num5 < num2)
						{
							num2 = num5;
						}
					}
					else
					{
						num2 = prveqn(num, dp, tsvol);
					}
				}
			}
			return num2;
		}

		/// <summary>
		/// Export form of eprcapy for ind1epr at allowdp, converted to display capacity through
		/// scap / fr; here the dpcrit and tepress caps apply to the Cv list too.
		/// </summary>
		protected double eprcapyex()
		{
			float num;
			double num3;

			double num2 = dpcriteqn(kayint[ind1epr], evalve[ind1epr].arcoef, (float)tepress, (float)kratio);
			double dp = allowdp;
			if (dp > num2)
			{
				dp = num2;
			}
			if (dp > tepress)
			{
				dp = tepress;
			}
			num3 = dp / (tepress * kratio);
			num = (float)(kayint[ind1epr] + num3 * evalve[ind1epr].arcoef);

			double num4;

			if (ind1epr >= noepr139 && eprptype == 'E')
			{
				picap(ind1epr, num, num3, dp, out num4);
			}
			else
			{
				if (eprptype == 'F')
				{
					num4 = floconeqn(num, tsvol, dp, (float)tepress);
				}
				else
				{
					if (num3 < 0.07 && evalve[ind1epr].logwint > 0.0)
					{
						num4 = prveqn(num, dp, tsvol);
						double num5 = inprveqn(evalve[ind1epr].rhocoef, evalve[ind1epr].logwint, dp, tsvol);
						if (num5 < num4)
						{
							num4 = num5;
						}
					}
					else
					{
						num4 = prveqn(num, dp, tsvol);
					}
				}
			}
			return eo_uc(num4 * scap / fr);
		}

		/// <summary>
		/// Capacity table for the regulator family: header with the set, comparison and vapor
		/// temperatures, drop columns in the display unit, then one row per slot with the eprcapy
		/// capacity at each drop.
		/// </summary>
		private void eprtab(int ptype)
		{
			ScreenOut.Clear();
			ListBoxOut.Clear();
			ScreenOut.Add("");
			string s = PgmUtils.fmtstr(null, Properties.Resources.IDS_REFR_R, 1, RefProp.getsname(rpin.Refno));
			string mstr, s2, vtype;
			if (ptype == 1 || ptype == 4)
			{
				tablabel = Properties.Resources.IDTAB_EPR;
				mstr = Properties.Resources.IDPRV_EPRSET;
				s2 = Properties.Resources.IDPRV_EPRCOMTEMP;
				vtype = Properties.Resources.IDS_VTYPE + ":" + Properties.Resources.IDTAB_EPR;
			}
			else
			{
				if (ptype == 2)
				{
					tablabel = Properties.Resources.IDTAB_CPR;
					mstr = Properties.Resources.IDS_EVAPTEMP;
					s2 = Properties.Resources.IDPRV_CPRSET;
					vtype = Properties.Resources.IDS_VTYPE + ": CRO(T)-" + cro4range(cspress) + " " + crorange(cspress);
				}
				else
				{
					tablabel = Properties.Resources.IDTAB_EEPR;
					mstr = Properties.Resources.IDPRV_EPRSET;
					s2 = Properties.Resources.IDPRV_EPRCOMTEMP;
					vtype = Properties.Resources.IDS_VTYPE + ": " + Properties.Resources.IDTAB_EEPR;
				}
			}
			double v;
			if (ptype == 1 || ptype == 4)
			{
				v = comtemp;
			}
			else
			{
				if (ptype == 2)
				{
					v = maxtemp;
				}
				else
				{
					v = comtemp;
				}
			}
			ScreenOut.Add(PgmUtils.fmtstr(s, vtype, 45));
			string mstr2 = string.Format("{0,3:f0}", to_uc(svar.te));
			s = fmtstr(null, mstr, 1, 't', mstr2);
			ScreenOut.Add(s);
			mstr2 = string.Format("{0,3:f0}", to_uc(v));
			ScreenOut.Add(fmtstr(null, s2, 1, 't', mstr2));
			mstr2 = string.Format("{0,3:f0}", to_uc(svar.ts));
			ScreenOut.Add(fmtstr(null, Properties.Resources.IDS_SVAPTEMP2, 1, 't', mstr2));
			mstr2 = string.Format("{0,3:f0}", to_uc(svar.tl));
			s = fmtstr(null, Properties.Resources.IDS_LIQTEMP, 1, 't', mstr2);
			ScreenOut.Add(fmtstr(s, Properties.Resources.IDU_CAPUNITS, 45, 'e', null));
			ScreenOut.Add("");
			float[] array;
			if (punit < 4)
			{
				array = (float[])dpnos1.Clone();
				mstr = "{0,6:f1}";
			}
			else
			{
				array = (float[])dpnos2.Clone();
				if (punit == 4)
				{
					mstr = "{0,6:f0}";
					for (int i = 0; i < 8; i++)
					{
						array[i] *= 100f;
					}
				}
				else
				{
					if (punit == 5)
					{
						mstr = "{0,6:f3}";
						for (int i = 0; i < 8; i++)
						{
							array[i] /= 10f;
						}
					}
					else
					{
						mstr = "{0,6:f2}";
					}
				}
			}
			s = base.fmtstr(null, "DP", 1, 'p');
			int num = 11;
			for (int i = 0; i < 8; i++)
			{
				mstr2 = string.Format(mstr, array[i]);
				s = PgmUtils.fmtstr(s, mstr2, num);
				num += 9;
			}
			ScreenOut.Add(s);
			ScreenOut.Add("");
			for (int i = 0; i < nopr; i++)
			{
				// Types 3 and 1 use the svalve prefix once and then clear it, so a later pass
				// shows bare sizes until initeprs reloads the list.
				if (ptype == 3)
				{
					if (string.IsNullOrEmpty(evalve[i].svalve))
					{
						mstr2 = string.Format("{0,-7}", evalve[i].vstr);
					}
					else
					{
						mstr2 = string.Format("{0,-7}", evalve[i].svalve + "-" + evalve[i].vstr);
						evalve[i].svalve = "";
					}
				}
				else
				{
					if (ptype == 1)
					{
						if (string.IsNullOrEmpty(evalve[i].svalve))
						{
							mstr2 = string.Format("{0,-7}", evalve[i].vdesgn);
						}
						else
						{
							mstr2 = string.Format("{0,-7}", evalve[i].svalve + "-" + evalve[i].vdesgn);
							evalve[i].svalve = "";
						}
					}
					else
					{
						mstr2 = string.Format("{0,-7:d}", evalve[i].vdesgn);
					}
				}
				s = PgmUtils.fmtstr(null, mstr2, 1);
				int num2 = 11;
				for (int j = 0; j < 8; j++)
				{
					double num3 = eprcapy(i, pdie_uc(array[j]));
					double num4 = eo_uc(num3 * scap / fr);
					mstr2 = PgmUtils.modfstr("{0,6:f&}", num4, 3);
					s = PgmUtils.fmtstr(s, mstr2, num2);
					num2 += 9;
				}
				ScreenOut.Add(s);
			}
		}

		/// <summary>
		/// Newton solve for the drop that passes fr through a Cv valve with inlet pin, starting at
		/// 1. It returns -2 when fr exceeds the flow at half of pin, the most floconeqn gives, and
		/// -1 when 24 steps leave the relative error above HTOL.
		/// </summary>
		private double floconeqn2(int i, float cv, double vvol, float pin)
		{
			int num;
			double num6;
			double num5 = 1.0;
			if (fr > floconeqn(cv, vvol, pin * 0.5, pin))
			{
				return -2.0;
			}
			double num2 = floconeqn(cv, vvol, num5, pin);
			double num3 = fr - num2;
			double num4 = Math.Abs(num3 / num2);
			for (num = 1; num4 > HTOL && num < 25; num++)
			{
				// Slope of flow against drop: with the ratio below 0.7 it includes the derivative
				// of the correction factor, otherwise only that of cveqn.
				if ((pin - num5) / pin < 0.7)
				{
					num6 = (0.479456 * (pin - num5) / pin + 0.660562) * cv * vvol * H20DENSITY / (2.0 * Math.Sqrt(num5 * vvol * H20DENSITY) * 7.48051948051948 * vvol) - 0.479456 * cveqn(cv, vvol, num5) / pin;
				}
				else
				{
					num6 = cv * vvol * H20DENSITY / (2.0 * Math.Sqrt(num5 * vvol * H20DENSITY) * 7.48051948051948 * vvol);
				}
				// Math.Abs keeps the trial drop positive; a zero becomes 0.0001.
				num5 = Math.Abs(num5 + num3 / num6);
				if (num5 <= 0.0)
				{
					num5 = 0.0001;
				}
				num2 = floconeqn(cv, vvol, num5, pin);
				num3 = fr - num2;
				num4 = Math.Abs(num3 / num2);
			}
			if (num >= 25)
			{
				return -1.0;
			}
			return num5;
		}

		/// <summary>
		/// Drop that passes fr through regulator slot i, by Newton steps on the orifice equation
		/// with K = yint + dp / (pin * k) * arcoef. It returns -2 if fr exceeds the flow at dpcrit,
		/// -1 if 24 steps do not converge, else the drop; type-1 PI slots first solve in the regime
		/// picapeqn selects.
		/// </summary>
		private double prveqn2(int i, float yint, float arcoef, float pin, double dpcrit, float k)
		{
			int num, num2;

			int result = 0;
			float num3, num4;
			double num6 = 1.0;
			double num7;
			double num9 = dpcrit / (pin * k);
			num2 = i - noepr139;
			num3 = (float)(yint + num9 * arcoef);
			double num10, num11, num12, num13;
			if (num2 >= 0 && eprptype == 'E')
			{
				result = picap(i, num3, num9, dpcrit, out num13);
			}
			else
			{
				num13 = prveqn(num3, dpcrit, tsvol);
			}
			if (fr > num13)
			{
				return -2.0;
			}
			// Newton start at a drop of 1; num4 is the derivative of K with respect to drop.
			num9 = num6 / (pin * k);
			num3 = (float)(yint + num9 * arcoef);
			num4 = (float)(arcoef / (pin * k));
			num = 1;
			if (num2 >= 0 && eprptype == 'E')
			{
				result = picapeqn(num2);
				if (result == 2)
				{
					// Regime 2 starts from a straight-line guess inside the spline interval, then
					// hands picapeqn3 to PgmUtils.rbrent; a thrown search gives -1.
					num6 = x.vx1 + (fr * Math.Sqrt(AIRDENSITY * tsvol) - x.vy1) * (x.vx2 - x.vx1) / (x.vy2 - x.vy1);
					num6 /= AIRDENSITY;
					try
					{
						num6 = PgmUtils.rbrent(picapeqn3, num6, pdoe_uc(LTOL));
					}
					catch
					{
						num6 = -1.0;
					}
				}
				else
				{
					num13 = picapeqn0(num2, num3, num6, result);
				}
			}
			else
			{
				num13 = prveqn(num3, num6, tsvol);
			}
			if (result != 2)
			{
				num12 = fr - num13;
				num11 = Math.Abs(num12 / num13);
				while (num11 > HTOL && num < 25)
				{
					num++;
					// Derivative: flow * rhocoef / drop for the power law; for the orifice
					// equation 40.1086 * (dK * sqrt(dp / v) + K / (2 * sqrt(dp / v) * v)).
					if (num2 >= 0 && result == 1)
					{
						num10 = num13 * PIvalve[num2].rhocoef / num6;
					}
					else
					{
						num7 = Math.Sqrt(num6 / tsvol);
						num10 = 40.1086 * (num4 * num7 + num3 / (2.0 * num7 * tsvol));
					}
					num6 = Math.Abs(num6 + num12 / num10);

					if (num6 <= 0.0)
					{
						num6 = 0.0001;
					}
					num9 = num6 / (pin * k);
					num3 = (float)(yint + num9 * arcoef);
					num4 = (float)(arcoef / (pin * k));
					if (num2 >= 0 && eprptype == 'E')
					{
						num13 = picapeqn0(num2, num3, num6, result);
					}
					else
					{
						num13 = prveqn(num3, num6, tsvol);
					}
					num12 = fr - num13;
					num11 = Math.Abs(num12 / num13);
				}
			}
			// After a PI regime converges, the orifice equation is solved again from that drop and
			// the larger drop kept, since capacity is the smaller of the two curves; the iteration
			// check below then refers to this second solve.
			if (num < 25 && result != 0)
			{
				double num14 = num6;
				num9 = num14 / (pin * k);
				num3 = (float)(yint + num9 * arcoef);
				num4 = (float)(arcoef / (pin * k));
				num13 = prveqn(num3, num14, tsvol);
				num12 = fr - num13;
				num11 = Math.Abs(num12 / num13);
				num = 1;
				while (num11 > HTOL && num < 25)
				{
					num++;
					num7 = Math.Sqrt(num14 / tsvol);
					num10 = 40.1086 * (num4 * num7 + num3 / (2.0 * num7 * tsvol));
					num14 = Math.Abs(num14 + num12 / num10);

					if (num14 <= 0.0)
					{
						num14 = 0.0001;
					}
					num9 = num14 / (pin * k);
					num3 = (float)(yint + num9 * arcoef);
					num4 = (float)(arcoef / (pin * k));
					num13 = prveqn(num3, num14, tsvol);
					num12 = fr - num13;
					num11 = Math.Abs(num12 / num13);
				}
				if (num6 < num14)
				{
					num6 = num14;
				}
			}
			if (num >= 25)
			{
				return -1.0;
			}
			return num6;
		}

		/// <summary>
		/// Required drop for slot i. An etype mismatch gives 0; the Cv list uses floconeqn2, others
		/// prveqn2. When that drop is below ratio 0.07 and the orifice flow at ratio 0.07 exceeds
		/// fr, the power-law drop from eprsolve2 replaces it if larger.
		/// </summary>
		private double eprsolve1(int i)
		{
			float num;
			double num2;

			if (etype != ' ' && etype != evalve[i].etype)
			{
				num2 = 0.0;
			}
			else
			{
				if (eprptype == 'F')
				{
					num2 = floconeqn2(i, kayint[i], tsvol, (float)tepress);
				}
				else
				{
					dpcrit = dpcriteqn(kayint[i], evalve[i].arcoef, (float)tepress, (float)kratio);
					num2 = prveqn2(i, kayint[i], evalve[i].arcoef, (float)tepress, dpcrit, (float)kratio);
					double num3 = num2 / (tepress * kratio);
					if (num3 < 0.07 && evalve[ind1epr].logwint > 0.0)
					{
						double num4 = 0.07 * tepress * kratio;
						num = (float)(kayint[i] + 0.07 * evalve[i].arcoef);
						double num5 = prveqn(num, num4, tsvol);
						if (fr < num5)
						{
							num4 = eprsolve2(i);
							if (num4 > num2)
							{
								num2 = num4;
							}
						}
					}
				}
			}
			return num2;
		}

		/// <summary>
		/// Inverse of inprveqn: tsvol * (fr * Math.Exp(-logwint * LN10))^(1 / rhocoef), rounded
		/// through float.
		/// </summary>
		private double eprsolve2(int i)
		{
			double num = evalve[i].rhocoef;
			double num2 = evalve[i].logwint;
			double num3 = Math.Exp(-num2 * LN10) * fr;
			return (float)(Math.Exp(Math.Log(num3) / num) * tsvol);
		}

		/// <summary>
		/// Fills eprdata. With '?' it scans slots in order for the first drop above 0 and below the
		/// acceptance drop, falling back to the last slot scanned; type 1 scans only below noepr139
		/// and then makes a second pick among the PI slots. With a size range every slot in it is
		/// rated at allowdp.
		/// </summary>
		protected void eprcalc(int ptype)
		{
			int num, num2;
			double dp = 0.0;

			if (eprstr[0] == '?' || (eprstr.Length > 1 && eprstr[1] == '?' && parker))
			{
				// The acceptance drop is the larger of tdpepr and allowdp for type 1, allowdp for
				// the others.
				num2 = ((ptype == 1) ? noepr139 : nopr);
				for (num = 0; num < num2; num++)
				{
					eprdata[0].eprdps = eprsolve1(num);
					if (ptype == 1)
					{
						dp = tdpepr;
						if (dp < allowdp)
						{
							dp = allowdp;
						}
					}
					else
					{
						dp = allowdp;
					}
					if (dp > eprdata[0].eprdps && eprdata[0].eprdps > 0.0)
					{
						break;
					}
				}
				eprdata[0].eprind = ((num == num2) ? (num - 1) : num);
				// Load as a rounded percentage of capacity at that drop: fr 3 against capacity 4
				// gives 75.
				eprdata[0].eprload = (int)(fr / eprcapy(eprdata[0].eprind, dp) * 100.0 + 0.5);
				ind1epr = 0;
				if (ptype == 1)
				{
					for (num = noepr139; num < nopr; num++)
					{
						eprdata[1].eprdps = eprsolve1(num);
						dp = tdpepr;
						if (dp < allowdp)
						{
							dp = allowdp;
						}
						if (dp > eprdata[1].eprdps && eprdata[1].eprdps > 0.0)
						{
							break;
						}
					}
					eprdata[1].eprind = ((num == nopr) ? (num - 1) : num);
					eprdata[1].eprload = (int)(fr / eprcapy(eprdata[1].eprind, dp) * 100.0 + 0.5);
					ind2epr = 1;
					// If the PI pick runs below its minimum load, the first SORIT slot (index
					// noori) is rated instead; if that also falls short, ind2epr 0 leaves only the
					// first pick shown.
					if (eprdata[1].eprload < evalve[eprdata[1].eprind].eprload)
					{
						eprdata[1].eprdps = eprsolve1(noori);
						dp = tdpepr;
						if (dp < allowdp)
						{
							dp = allowdp;
						}
						eprdata[1].eprind = noori;
						eprdata[1].eprload = (int)(fr / eprcapy(eprdata[1].eprind, dp) * 100.0 + 0.5);
						if (eprdata[1].eprload < evalve[noori].eprload)
						{
							ind2epr = 0;
						}
					}
				}
				else
				{
					ind2epr = 0;
				}
			}
			else
			{
				dp = allowdp;
				// Range mode indexes eprdata by the slot itself.
				for (num = ind1epr; num <= ind2epr; num++)
				{
					eprdata[num].eprind = num;
					eprdata[num].eprload = (int)(fr / eprcapy(num, dp) * 100.0 + 0.5);
					eprdata[num].eprdps = eprsolve1(num);
				}
			}
		}

		/// <summary>
		/// Sizes of the loaded list as text, each after a space. Named entries are checked against
		/// the FloCon table when the name contains "A8", otherwise the CDS table, and added once
		/// per matching table entry; unnamed entries add vdesgn.
		/// </summary>
		public string eprs()
		{
			int num;

			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(80);
			for (num = 0; num < nopr; num++)
			{
				stringBuilder.Append(' ');
				if (!string.IsNullOrEmpty(evalve[num].vstr))
				{
					if (evalve[num].vstr.Contains("A8"))
					{
						FloConspec[] floConvalve = FloConvalve;

						foreach (FloConspec floConspec in floConvalve)
						{
							if (string.Compare(evalve[num].vdesgn.ToString(), floConspec.vdesgn.ToString(), true) == 0)
							{
								stringBuilder.Append(evalve[num].vdesgn);
							}
						}
					}
					else
					{
						CDSspec[] array = cdsvalve;

						foreach (CDSspec cdsspec in array)
						{
							if (string.Compare(evalve[num].vstr, cdsspec.vcstr.ToString(), true) == 0)
							{
								stringBuilder.Append(evalve[num].vstr);
							}
						}
					}
				}
				else
				{
					stringBuilder.Append(evalve[num].vdesgn);
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Text size to slot index for finp, compared case-insensitively with vstr; the Cv list
		/// ('F') always gives -1.
		/// </summary>
		public int sdrchk(string cdc)
		{
			bool flag = false;
			int i = 0;

			while (!flag && i < nopr && eprptype != 'F')
			{
				if (!string.IsNullOrEmpty(evalve[i].vstr) && string.Compare(cdc, evalve[i].vstr, true) == 0)
				{
					flag = true;
				}
				else
				{
					i++;
				}
			}
			if (!flag)
			{
				i = -1;
			}
			return i;
		}

		/// <summary>
		/// Numeric size to slot index for finp: cdc + 0.01 is truncated and the first slot with
		/// that vdesgn returned, or -1.
		/// </summary>
		public int eprchk(double cdc)
		{
			bool flag = false;
			int result;
			int i;
			result = 0;
			i = (int)(cdc + 0.01);
			while (!flag && result < nopr)
			{
				if (i == evalve[result].vdesgn)
				{
					flag = true;
				}
				else
				{
					result++;
				}
			}
			if (!flag)
			{
				result = -1;
			}
			return result;
		}

		/// <summary>
		/// Type 3 lists carry text sizes, so sdrchk is added as the text check.
		/// </summary>
		public bool eprinp()
		{
			if (eptype == 3)
			{
				return finp(out ind1epr, out ind2epr, eprstr, eprchk, sdrchk);
			}
			return finp(out ind1epr, out ind2epr, eprstr, eprchk);
		}

		/// <summary>
		/// Regulator sizing view: runs eprcalc, prints operating data for the family, then one row
		/// per eprdata entry in ind1epr..ind2epr with name, type for families 1 and 4, required
		/// drop and load, flagging critical flow, high load and low load.
		/// </summary>
		private void eout(int ptype)
		{
			bool flag = false;
			eprcalc(ptype);
			string s, mstr, mstr2;
			int num, num2, num3, num4;
			int vcol, dpcol, tcol, lcol;

			switch (ptype)
			{
				case 1:
				case 4:
					// Column positions for valve, type, drop and load; the type column is used
					// only by families 1 and 4.
					s = Properties.Resources.IDPRV_EPRDATA;
					tablabel = Properties.Resources.IDTAB_EPR;
					vcol = 11;
					dpcol = 48;
					tcol = 31;
					lcol = 64;
					break;

				case 2:
					s = Properties.Resources.IDPRV_CPRDATA;
					tablabel = Properties.Resources.IDTAB_CPR;
					vcol = 18;
					dpcol = 40;
					tcol = 0;
					lcol = 60;
					break;

				case 3:
					s = Properties.Resources.IDPRV_EEPRDATA;
					tablabel = Properties.Resources.IDTAB_EEPR;
					vcol = 18;
					dpcol = 40;
					tcol = 0;
					lcol = 60;
					break;

				default:
					s = string.Empty;
					tablabel = string.Empty;
					vcol = dpcol = tcol = lcol = 0;
					break;
			}
			ScreenOut.Clear();
			ListBoxOut.Clear();
			ScreenOut.Add("");
			ScreenOut.Add(PgmUtils.fmtstr(null, s, 40, 16));
			if (NISTcalcs)
			{
				s = "(" + Properties.Resources.IDTDP_USENIST + ")";
				ScreenOut.Add(PgmUtils.fmtstr(null, s, 40, 16));
			}
			ScreenOut.Add("");
			if (ptype == 1 || ptype == 4)
			{
				if (eprflag)
				{
					ScreenOut.Add(PgmUtils.fmtstr(null, Properties.Resources.IDS_REFR_R, 29, RefProp.getsname(rpin.Refno)));
					mstr = string.Format("{0,3:f0}", to_uc(comtemp));
					s = fmtstr(null, Properties.Resources.IDPRV_EPRCOMTEMPA2, 31, 't', mstr);
					mstr = string.Format("{0,3:f0}", to_uc(svar.tl));
					ScreenOut.Add(fmtstr(s, Properties.Resources.IDS_LIQTEMP, 70, 't', mstr));
					mstr = string.Format("{0,3:f0}", to_uc(mintemp));
					s = fmtstr(null, Properties.Resources.IDPRV_EPRMINTEMP2, 31, 't', mstr);
					mstr = string.Format("{0,3:f0}", to_uc(svar.ts));
					ScreenOut.Add(fmtstr(s, Properties.Resources.IDS_SVAPTEMP2, 70, 't', mstr));
				}
				else
				{
					s = PgmUtils.fmtstr(null, Properties.Resources.IDS_REFR_R, 29, RefProp.getsname(rpin.Refno));
					mstr = string.Format("{0,3:f0}", to_uc(svar.tl));
					ScreenOut.Add(fmtstr(s, Properties.Resources.IDS_LIQTEMP, 70, 't', mstr));
					mstr = string.Format("{0,3:f0}", to_uc(comtemp));
					s = fmtstr(null, Properties.Resources.IDPRV_EPRCOMTEMPA2, 31, 't', mstr);
					mstr = string.Format("{0,3:f0}", to_uc(svar.ts));
					ScreenOut.Add(fmtstr(s, Properties.Resources.IDS_SVAPTEMP2, 70, 't', mstr));
				}
				mstr = string.Format("{0,3:f0}", to_uc(svar.te));
				s = fmtstr(null, Properties.Resources.IDPRV_EPRSET, 31, 't', mstr);
				mstr = PgmUtils.modfstr("{0,5:f&}", eo_uc(scap), 3);
				ScreenOut.Add(fmtstr(s, Properties.Resources.IDS_EVAPCAP, 70, 'e', mstr));
			}
			else
			{
				s = PgmUtils.fmtstr(null, Properties.Resources.IDS_REFR_R, 29, RefProp.getsname(rpin.Refno));
				mstr = string.Format("{0,3:f0}", to_uc(svar.tl));
				ScreenOut.Add(fmtstr(s, Properties.Resources.IDS_LIQTEMP, 70, 't', mstr));
				double v;
				if (ptype == 3)
				{
					mstr = Properties.Resources.IDPRV_EPRCOMTEMPA2;
					v = comtemp;
				}
				else
				{
					mstr = Properties.Resources.IDS_EVAPTEMP;
					v = svar.te;
				}
				mstr2 = string.Format("{0,3:f0}", to_uc(v));
				s = fmtstr(null, mstr, 31, 't', mstr2);
				mstr = string.Format("{0,3:f0}", to_uc(svar.ts));
				ScreenOut.Add(fmtstr(s, Properties.Resources.IDS_SVAPTEMP2, 70, 't', mstr));
				double v2;
				if (ptype == 3)
				{
					mstr = Properties.Resources.IDPRV_EPRSET;
					v2 = svar.te;
				}
				else
				{
					mstr = Properties.Resources.IDPRV_CPRSET;
					v2 = maxtemp;
				}
				mstr2 = string.Format("{0,3:f0}", to_uc(v2));
				s = fmtstr(null, mstr, 31, 't', mstr2);
				mstr = PgmUtils.modfstr("{0,5:f&}", eo_uc(scap), 3);
				ScreenOut.Add(fmtstr(s, Properties.Resources.IDS_EVAPCAP, 70, 'e', mstr));
			}
			ScreenOut.Add("");
			if (ptype == 1 || ptype == 3 || ptype == 4)
			{
				string statext = fmtstr(Properties.Resources.IDPRV_DPVALVE, 'p', PgmUtils.modfstr("{0,4:f&}", pdoe_uc(allowdp), 2));
				ScreenOut.Add(PgmUtils.fmtstr(null, statext, 40, 16));
			}
			ScreenOut.Add("");
			s = PgmUtils.fmtstr(null, Properties.Resources.IDS_VTYPE, vcol, 16);
			s = PgmUtils.fmtstr(s, Properties.Resources.IDPRV_REQDPRESS, dpcol, 16);
			ScreenOut.Add(PgmUtils.fmtstr(s, Properties.Resources.IDS_PERCENTOF, lcol, 16));
			s = PgmUtils.fmtstr(null, Properties.Resources.IDS_DESC, vcol, 16);
			if (ptype == 1 || ptype == 4)
			{
				s = PgmUtils.fmtstr(s, Properties.Resources.IDS_VTYPE, tcol, 16);
			}
			s = fmtstr(s, Properties.Resources.IDPRV_DROP, dpcol, 'p', null, 16);
			ScreenOut.Add(PgmUtils.fmtstr(s, Properties.Resources.IDS_RATECAP, lcol, 16));
			ScreenOut.Add("");
			for (num = ind1epr; num <= ind2epr; num++)
			{
				num2 = eprdata[num].eprind;
				num3 = evalve[num2].vdesgn;
				// Type-1 names: vdesgn 139 printed bare, 2 to 5 as PI, below 12 as ORI with the
				// range from espress, the rest as SORIT.
				if (ptype == 1)
				{
					if (parker)
					{
						mstr = "  SPORT-{0:d} ";
					}
					else
					{
						if (num3 == 139)
						{
							mstr = "{0:d}";
						}
						else
						{
							if (num3 > 1 && num3 < 6)
							{
								mstr = "(S)ORIT-PI{0:d} 0/100";
							}
							else
							{
								if (num3 < 12)
								{
									mstr = "ORI(T)-{0:d} " + orirange(espress);
								}
								else
								{
									mstr = "(S)ORIT-{0:d} 0/100";
								}
							}
						}
					}
				}
				else
				{
					if (ptype == 2)
					{
						if (num3 == 4)
						{
							mstr = "CRO-{0:d} " + cro4range(cspress);
						}
						else
						{
							mstr = "CRO(T)-{0:d} " + crorange(cspress);
						}
					}
					else
					{
						if (ptype == 4)
						{
							if (num3 > 11)
							{
								mstr = "SPORT {0:d} ";
							}
							else
							{
								mstr = "SPORT(-II) {0:d} ";
							}
						}
						else
						{
							if (num3 < 4)
							{
								mstr = "SDR-{0} ";
							}
							else
							{
								mstr = "CDS-{0} ";
							}
						}
					}
				}
				// svalve is cleared on every slot before naming, so a later eprtab shows bare
				// sizes.
				for (num4 = 0; num4 < evalve.Length; num4++)
				{
					evalve[num4].svalve = "";
				}
				if (ptype == 3)
				{
					s = string.Format(mstr, evalve[num2].vstr);
				}
				else
				{
					s = string.Format(mstr, num3);
				}
				s = PgmUtils.fmtstr(null, s, vcol, 16);
				if (ptype == 1 || ptype == 4)
				{
					if ((num3 > 1 && num3 < 6) || parker || ptype == 4)
					{
						mstr = Properties.Resources.IDPRV_PILINT;
					}
					else
					{
						if (num3 < 12 || num3 == 139)
						{
							mstr = Properties.Resources.IDPRV_DIRACT;
						}
						else
						{
							mstr = Properties.Resources.IDPRV_PILEXT;
						}
					}
					s = PgmUtils.fmtstr(s, mstr, tcol, 16);
				}
				// -2 from the solvers means fr exceeds the capacity at the critical drop.
				if (eprdata[num].eprdps == -2.0)
				{
					s = PgmUtils.fmtstr(s, Properties.Resources.ERR_CRIT, dpcol - 2);
					flag = true;
				}
				else
				{
					mstr = PgmUtils.modfstr("{0,3:f&}", pdoe_uc(eprdata[num].eprdps), 2);
					s = PgmUtils.fmtstr(s, mstr, dpcol, 16);
				}
				mstr = string.Format("{0,4:d}", eprdata[num].eprload);
				s = PgmUtils.fmtstr(s, mstr, lcol, 16);
				if (eprdata[num].eprload > 100)
				{
					s = PgmUtils.fmtstr(s, Properties.Resources.ERR_HIGHF, lcol + 3);
					flag = true;
				}
				else
				{
					// The slot with vdesgn 2 has its own 5 % floor; others use their slot's
					// eprload.
					if (evalve[num2].vdesgn == 2)
					{
						if (eprdata[num].eprload < 5)
						{
							s = PgmUtils.fmtstr(s, Properties.Resources.ERR_LOWF, lcol + 3);
							flag = true;
						}
					}
					else
					{
						if (eprdata[num].eprload < evalve[num2].eprload)
						{
							s = PgmUtils.fmtstr(s, Properties.Resources.ERR_LOWF, lcol + 3);
							flag = true;
						}
					}
				}
				ListBoxOut.Add(s);
			}
			lbSelIndex = -1;
			// In search mode the first row is preselected when its drop is positive and below
			// allowdp; otherwise the first such row in the range.
			if ((eprstr[0] == '?' || (eprstr.Length > 1 && eprstr[1] == '?' && parker)) && allowdp > eprdata[0].eprdps && eprdata[0].eprdps > 0.0)
			{
				lbSelIndex = 0;
			}
			else
			{
				int num5 = 0;
				for (num = ind1epr; num <= ind2epr; num++)
				{
					if (allowdp > eprdata[num].eprdps && eprdata[num].eprdps > 0.0)
					{
						lbSelIndex = num5;
						break;
					}
					num5++;
				}
			}
			if (flag)
			{
				ListBoxOut.Add("");
				foreach (string text in Properties.Settings.Default.ERR_HILOW_TEXT)
				{
					s = PgmUtils.fmtstr(null, text, 8, 0);
					ListBoxOut.Add(s);
				}
			}
		}

		/// <summary>
		/// One-line export result: runs eprcalc, uses eprdata slot 1 when etype is 'P' and ind1epr
		/// otherwise, names the valve as eout does, and with showpctload appends drop, unit and
		/// load with flags.
		/// </summary>
		protected string eoutex(int ptype)
		{
			string text;
			eprcalc(ptype);
			int num;

			num = ((etype == 'P') ? 1 : ind1epr);
			int num2 = eprdata[num].eprind;
			int num3 = evalve[num2].vdesgn;
			if (ptype == 1)
			{
				if (num3 > 1 && num3 < 6)
				{
					text = "(S)ORIT-PI{0:d} 0/100";
				}
				else
				{
					if (num3 == 139)
					{
						text = "{0:d}";
					}
					else
					{
						if (num3 < 12)
						{
							text = "ORI(T)-{0:d} " + orirange(espress);
						}
						else
						{
							text = "(S)ORIT-{0:d} 0/100";
						}
					}
				}
			}
			else
			{
				if (ptype == 2)
				{
					if (num3 == 4)
					{
						text = "CRO-{0:d} " + cro4range(cspress);
					}
					else
					{
						text = "CRO(T)-{0:d} " + crorange(cspress);
					}
				}
				else
				{
					if (ptype == 4)
					{
						if (num3 > 11)
						{
							text = "SPORT {0:d} ";
						}
						else
						{
							text = "SPORT(-II) {0:d} ";
						}
					}
					else
					{
						if (num3 < 4)
						{
							text = "SDR-{0} ";
						}
						else
						{
							text = "CDS-{0} ";
						}
					}
				}
			}
			for (int i = 0; i < evalve.Length; i++)
			{
				evalve[i].svalve = "";
			}
			string text2;
			if (ptype == 3)
			{
				text2 = string.Format(text, evalve[num2].vstr);
			}
			else
			{
				text2 = string.Format(text, num3);
			}
			if (eprdata[num].eprdps == -2.0)
			{
				text2 = text2 + " " + Properties.Resources.ERR_CRIT;
			}
			if (showpctload)
			{
				text = PgmUtils.modfstr("{0,3:f&}", pdoe_uc(eprdata[num].eprdps), 2);
				string s = text2;
				text2 = s + string.Format(" [{0} {1}/{2:d}%]", text, getutype('p'), eprdata[num].eprload);
				if (eprdata[num].eprload > 100)
				{
					text2 = text2 + " " + Properties.Resources.ERR_HIGHF;
				}
				else
				{
					if (eprdata[num].eprload < evalve[num2].eprload)
					{
						text2 = text2 + " " + Properties.Resources.ERR_LOWF;
					}
				}
			}
			return text2;
		}

		/// <summary>
		/// Regulator entry point: sets fr and the vapor state at pe and ts, the drops that size
		/// each family, the pressures that choose gradients and labels, and kayint, then shows the
		/// table or the sizing view. initeprs for the same family must run first, since orikayint
		/// and the type 3 and 4 copies read evalve.
		/// </summary>
		public void eprmain(int ptype)
		{
			eptype = ptype;
			fr = (NISTcalcs ? rpin.NISTfrm(scap) : rpin.frm(scap));
			if (eunit == (int)DisplayUnits.P6)
			{
				fr = scap;
			}
			double num;
			int num2;

			// The comparison temperature is maxtemp for type 2 and comtemp for the others.
			if (ptype == 1 || ptype == 3 || ptype == 4)
			{
				num = comtemp;
			}
			else
			{
				num = maxtemp;
			}
			double num3;
			if (NISTcalcs)
			{
				num3 = rpin.NISTpvst(num);
				svar.vs = rpin.NISTvvspt(svar.pe, svar.ts);
				if (svar.vs > 0.0)
				{
					rpin.NISTcp_tv(svar.ts, svar.vs, ref svar.cp, ref svar.cv);
				}
			}
			else
			{
				num3 = rpin.pvst(num);
				svar.vs = rpin.vvspt(svar.pe, svar.ts);
				if (svar.vs > 0.0)
				{
					rpin.cp_tv(svar.ts, svar.vs, ref svar.cp, ref svar.cv);
				}
			}
			kratio = svar.cp / svar.cv;
			tsvol = Units.lmol_ft3lb(svar.vs, rpin.Molwt);
			// tdpepr is the absolute difference between pe and the pvst pressure at that
			// temperature.
			tdpepr = Units.mpa_psia(Math.Abs(svar.pe - num3));
			double num4;
			// allowdp: type 2 takes pe minus the pvst pressure at te - 0.83333333; every other
			// type takes the larger of eprmindp and tdpepr. Type 1 also sets oristrokedp from
			// mintemp.
			if (ptype == 1)
			{
				num4 = NISTcalcs ? rpin.NISTpvst(mintemp) : rpin.pvst(mintemp);
				oristrokedp = Units.mpa_psia(svar.pe - num4);
				allowdp = eprmindp();
				if (tdpepr > allowdp)
				{
					allowdp = tdpepr;
				}
			}
			else
			{
				if (ptype == 2)
				{
					num4 = NISTcalcs ? rpin.NISTpvst(svar.te - 0.83333333) : rpin.pvst(svar.te - 0.83333333);
					allowdp = Units.mpa_psia(svar.pe - num4);
				}
				else
				{
					allowdp = eprmindp();
					if (tdpepr > allowdp)
					{
						allowdp = tdpepr;
					}
				}
			}
			espress = (tepress = Units.mpa_psia(svar.pe));
			cspress = Units.mpa_psia(num3);
			string range;
			// A backslash range moves espress for type 1 ("0/50" to 0, "30/100" to 100) or cspress
			// otherwise ("0/60" and "0/20" to 0, "0/50" to 40, "0/75" to 75, "30/110" to 110). 40
			// lies between 29.696 and 59.696, so CRO slot 0 then uses vgradmr.
			if (eprstr.Length > 1 && eprstr[0] == '\\')
			{
				range = eprstr.Substring(1);
				if (ptype == 1)
				{
					if (string.Compare(range, "0/50", true) == 0)
					{
						espress = 0.0;
					}
					else
					{
						if (string.Compare(range, "30/100", true) == 0)
						{
							espress = 100.0;
						}
					}
				}
				else
				{
					if (string.Compare(range, "0/60", true) == 0)
					{
						cspress = 0.0;
					}
					else
					{
						if (string.Compare(range, "30/110", true) == 0)
						{
							cspress = 110.0;
						}
						else
						{
							if (string.Compare(range, "0/20", true) == 0)
							{
								cspress = 0.0;
							}
							else
							{
								if (string.Compare(range, "0/50", true) == 0)
								{
									cspress = 40.0;
								}
								else
								{
									if (string.Compare(range, "0/75", true) == 0)
									{
										cspress = 75.0;
									}
								}
							}
						}
					}
				}
			}
			// Type 1 recomputes K only for the ORI slots, the others keeping what initeprs seeded;
			// type 2 computes every CRO slot; types 3 and 4 copy the listed K.
			if (ptype == 1)
			{
				for (num2 = 0; num2 < noori; num2++)
				{
					kayint[num2] = orikayint(num2);
				}
			}
			else
			{
				if (ptype == 2)
				{
					for (num2 = 0; num2 < nocro; num2++)
					{
						kayint[num2] = crokayint(num2);
					}
				}
				else
				{
					if (ptype == 3)
					{
						for (num2 = 0; num2 < nocds; num2++)
						{
							kayint[num2] = evalve[num2].kayint;
						}
					}
					else
					{
						for (num2 = 0; num2 < nofcepr; num2++)
						{
							kayint[num2] = evalve[num2].kayint;
						}
					}
				}
			}
			// Auto mode turns a bare backslash into "?" and returns; nothing is written here.
			if (autoflag)
			{
				if (eprstr == "\\")
				{
					eprstr = "?";
					return;
				}
			}
			else
			{
				if (eprstr[0] == '\\')
				{
					eprtab(ptype);
					return;
				}
				eout(ptype);
			}
		}
	}
}
