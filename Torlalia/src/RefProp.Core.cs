/*
 * Holds the refrigerant catalogue and the per-instance choice of refrigerant. A name typed by a
 * user is resolved through getrefid to a refrigerant number and a source code, and the number then
 * drives two things: which constant-loading routine setref runs, and which unit system eosunits
 * reports. The conv_ and si_ helpers use that unit system to translate between K, MPa, L/mol and
 * J/mol K and the units of the selected equation set, so refno must be set before any of them is
 * called. When NIST calculations are enabled, allref also runs NISTsetup for the chosen number.
 * frm chains saturation calls to turn a capacity into a mass flow rate, and it writes every
 * intermediate result into PgmData.svar.
 */
using System;

namespace Torlalia
{
	/// <summary>
	/// Shared state of RefProp: the refrigerant tables, the refrigerant in use, and the unit
	/// conversions between the common units (K, MPa, L/mol, J/mol) and the units of each
	/// equation set.
	/// </summary>
	public partial class RefProp
	{
		/// <summary>Relative tolerance of the Newton iterations</summary>
		public const double HTOL = 1.0e-6;
		public const double SQRT_2 = 1.4142135623730951;
		/// <summary>One standard atmosphere in kPa</summary>
		public const double KPA_ATM = 101.325;
		/// <summary>Property codes in the order of retptype; they also index coefficient columns</summary>
		public const int xSf = 10, xCv = 11, xVOS = 13, xMul = 14, xMuv = 15;

		/// <summary>Saturation/property state handed between RefProp and its callers</summary>
		public TdpVars tdpv;
		/// <summary>The refrigerant is a blend with dew and bubble points</summary>
		protected bool bubbleflag;
		protected double ABS;
		protected double MINTEMP;

		/// <summary>Refrigerant table: number, source (0 built-in, 1 NIST only, 2 both), pressure
		/// class, blend, selections, print name, NIST fluid file, long name</summary>
		public static RefArray[] rtab = {
			new RefArray(11, 2, 0, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-11", "R11.FLD", "Trichlorofluoromethane"),
			new RefArray(12, 2, 1, false, true, true, true, true, true, true, true, true, true, true, false, true, "R-12", "R12.FLD", "Dichlorodifluoromethane"),
			new RefArray(13, 2, 3, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-13", "R13.FLD", "Chlorotrifluoromethane"),
			new RefArray(14, 2, 3, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-14", "R14.FLD", "Tetrafluoromethane"),
			new RefArray(21, 2, 0, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-21", "R21.FLD", "Dichlorofluoromethane"),
			new RefArray(22, 2, 2, false, true, true, true, true, true, true, true, true, true, true, true, true, "R-22", "R22.FLD", "Chlorodifluoromethane"),
			new RefArray(23, 2, 3, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-23", "R23.FLD", "Trifluoromethane"),
			new RefArray(32, 2, 3, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-32", "R32.FLD", "Difluoromethane"),
			new RefArray(113, 2, 0, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-113", "R113.FLD", "1,1,2-Trichloro-1,2,2-trifluoroethane"),
			new RefArray(114, 2, 0, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-114", "R114.FLD", "1,2-Dichloro-1,1,2,2-tetrafluoroethane"),
			new RefArray(115, 2, 2, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-115", "R115.FLD", "Chloropentafluoroethane"),
			new RefArray(123, 2, 0, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-123", "R123.FLD", "2,2-Dichloro-1,1,1-trifluoroethane"),
			new RefArray(124, 2, 0, false, true, true, false, false, true, false, false, false, false, true, false, false, "R-124", "R124.FLD", "2-Chloro-1,1,1,2-tetrafluoroethane"),
			new RefArray(125, 2, 2, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-125", "R125.FLD", "Pentafluoroethane"),
			new RefArray(131, 2, 3, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-13B1", "R13B1.FLD", "Bromotrifluoromethane"),
			new RefArray(134, 2, 1, false, true, true, true, true, true, true, true, true, true, true, true, true, "R-134a", "R134A.FLD", "1,1,1,2-Tetrafluoroethane"),
			new RefArray(142, 2, 0, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-142b", "R142B.FLD", "1-Chloro-1,1-difluoroethane"),
			new RefArray(143, 2, 2, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-143a", "R143A.FLD", "1,1,1-Trifluoroethane"),
			new RefArray(152, 2, 1, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-152a", "R152A.FLD", "1,1-Difluoroethane"),
			new RefArray(318, 2, 0, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-C318", "RC318.FLD", "Octafluorocyclobutane"),
			new RefArray(717, 2, 2, false, true, true, true, true, true, true, true, true, true, true, false, false, "R-717", "AMMONIA.FLD", "Ammonia"),
			new RefArray(4, 2, 2, true, true, true, true, true, true, true, true, true, true, true, false, false, "R-449A", "R449A.MIX", "R-449A (R-32/125/1234yf/134a)"),
			new RefArray(10, 2, 2, true, true, true, true, true, true, true, true, true, true, true, false, false, "R-448A", "R448A.MIX", "R-448A (R-32/125/1234yf/134a/1234ze(E))"),
			new RefArray(20, 2, 3, true, true, true, true, true, true, true, true, true, true, true, true, true, "R-410A", "R410A.MIX", "R-410A (R-32/125)"),
			new RefArray(39, 2, 1, false, true, true, true, true, true, true, true, true, true, true, false, false, "R-513A", "R513A.MIX", "R-513A (R-1234yf/134a)"),
			new RefArray(50, 2, 2, false, true, true, true, true, true, true, true, true, true, true, false, true, "R-507A", "R507A.MIX", "R-507A (R-125/143a)"),
			new RefArray(56, 2, 2, true, true, true, true, true, true, true, true, true, true, true, false, false, "R-427A", "R427A.MIX", "R-427A (R-32/125/143a/134a)"),
			new RefArray(60, 2, 2, true, true, true, true, true, true, true, true, true, true, true, false, false, "R-407A", "R407A.MIX", "R-407A (R-32/125/134a)"),
			new RefArray(61, 2, 2, true, true, true, true, true, true, true, true, true, true, true, false, false, "R-407B", "R407B.MIX", "R-407B (R-32/125/134a)"),
			new RefArray(62, 2, 2, true, true, true, true, true, true, true, true, true, true, true, true, true, "R-404A", "R404A.MIX", "R-404A (R-125/143a/134a)"),
			new RefArray(66, 2, 2, true, true, true, true, true, true, true, true, true, true, true, false, false, "R-417A", "R417A.MIX", "R-417A (R-125/134a/600)"),
			new RefArray(80, 2, 2, true, true, true, true, true, true, true, true, true, true, true, false, false, "R-422A", "R422A.MIX", "R-422A (R-125/134a/600a)"),
			new RefArray(81, 2, 2, true, true, true, true, true, true, true, true, true, true, true, false, false, "R-422D", "R422D.MIX", "R-422D (R-125/134a/600a)"),
			new RefArray(95, 2, 3, false, true, true, false, false, true, false, false, false, false, true, false, false, "R-508B", "R508B.MIX", "R-508B (R-23/116)"),
			new RefArray(500, 2, 1, false, true, true, true, true, true, true, true, true, true, true, false, false, "R-500", "R500.MIX", "R-500 (R-12/152a)"),
			new RefArray(502, 2, 2, false, true, true, true, true, true, true, true, true, true, true, false, false, "R-502", "R502.MIX", "R-502 (R-22/115)"),
			new RefArray(503, 2, 3, false, true, true, false, false, true, false, false, false, false, true, false, false, "R-503", "R503.MIX", "R-503 (R-23/13)"),
			new RefArray(900, 2, 2, true, true, true, true, true, true, true, true, true, true, true, true, true, "R-407C", "R407C.MIX", "R-407C (R-32/125/134a)"),
			new RefArray(910, 2, 3, true, true, true, true, true, true, true, true, true, true, true, false, false, "R-410B", "R410B.MIX", "R-410B (R-32/125)"),
			new RefArray(4075, 2, 2, true, true, true, true, true, true, true, true, true, true, true, false, false, "R-407F", "R407F.MIX", "R-407F (R-32/125/134a)"),
			new RefArray(116, 1, 3, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-116", "R116.FLD", "Hexafluoroethane"),
			new RefArray(141, 1, 0, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-141b", "R141B.FLD", "1,1-Dichloro-1-fluoroethane"),
			new RefArray(170, 1, 3, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-170", "ETHANE.FLD", "Ethane"),
			new RefArray(218, 1, 2, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-218", "R218.FLD", "Octafluoropropane"),
			new RefArray(227, 1, 1, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-227ea", "R227EA.FLD", "1,1,1,2,3,3,3-Heptafluoropropane"),
			new RefArray(236, 1, 0, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-236fa", "R236FA.FLD", "1,1,1,3,3,3-Hexafluoropropane"),
			new RefArray(245, 1, 0, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-245fa", "R245FA.FLD", "1,1,1,3,3-Pentafluoropropane"),
			new RefArray(290, 1, 2, false, true, true, false, false, true, false, false, false, false, true, false, false, "R-290", "PROPANE.FLD", "Propane"),
			new RefArray(600, 1, 0, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-600", "BUTANE.FLD", "Butane"),
			new RefArray(6001, 1, 1, false, true, true, false, false, true, false, false, false, false, true, false, false, "R-600a", "ISOBUTAN.FLD", "Isobutane"),
			new RefArray(704, 1, 3, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-704", "HELIUM.FLD", "Helium"),
			new RefArray(718, 1, 0, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-718", "WATER.FLD", "Water"),
			new RefArray(720, 1, 3, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-720", "NEON.FLD", "Neon"),
			new RefArray(728, 1, 3, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-728", "NITROGEN.FLD", "Nitrogen"),
			new RefArray(744, 1, 3, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-744", "CO2.FLD", "Carbon dioxide"),
			new RefArray(846, 1, 3, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-846", "SF6.FLD", "Sulfur hexafluoride"),
			new RefArray(1234, 1, 1, false, true, true, false, false, true, false, false, false, false, true, false, false, "R-1234yf", "R1234YF.FLD", "2,3,3,3-Tetrafluoroprop-1-ene"),
			new RefArray(1270, 1, 2, false, false, false, false, false, false, false, false, false, false, false, false, false, "R-1270", "PROPYLEN.FLD", "Propylene"),
		};

		/// <summary>Names a user or a COM caller may type, each to its refrigerant number</summary>
		public static RefIDArray[] refids = {
			new RefIDArray("R-11", 11), new RefIDArray("R11", 11), new RefIDArray("11", 11),
			new RefIDArray("R-12", 12), new RefIDArray("R12", 12), new RefIDArray("12", 12),
			new RefIDArray("R-13", 13), new RefIDArray("R13", 13), new RefIDArray("13", 13),
			new RefIDArray("R-14", 14), new RefIDArray("R14", 14), new RefIDArray("14", 14),
			new RefIDArray("R-21", 21), new RefIDArray("R21", 21), new RefIDArray("21", 21),
			new RefIDArray("R-22", 22), new RefIDArray("R22", 22), new RefIDArray("22", 22),
			new RefIDArray("R-23", 23), new RefIDArray("R23", 23), new RefIDArray("23", 23),
			new RefIDArray("R-32", 32), new RefIDArray("R32", 32), new RefIDArray("32", 32),
			new RefIDArray("R-113", 113), new RefIDArray("R113", 113), new RefIDArray("113", 113),
			new RefIDArray("R-114", 114), new RefIDArray("R114", 114), new RefIDArray("114", 114),
			new RefIDArray("R-115", 115), new RefIDArray("R115", 115), new RefIDArray("115", 115),
			new RefIDArray("R-123", 123), new RefIDArray("R123", 123), new RefIDArray("123", 123),
			new RefIDArray("R-124", 124), new RefIDArray("R124", 124), new RefIDArray("124", 124),
			new RefIDArray("R-125", 125), new RefIDArray("R125", 125), new RefIDArray("125", 125),
			new RefIDArray("R-13B1", 131), new RefIDArray("R13B1", 131), new RefIDArray("13B1", 131),
			new RefIDArray("R-134a", 134), new RefIDArray("R134a", 134), new RefIDArray("134a", 134),
			new RefIDArray("R-142b", 142), new RefIDArray("R142b", 142), new RefIDArray("142b", 142),
			new RefIDArray("R-143a", 143), new RefIDArray("R143a", 143), new RefIDArray("143a", 143),
			new RefIDArray("R-152a", 152), new RefIDArray("R152a", 152), new RefIDArray("152a", 152),
			new RefIDArray("R-C318", 318), new RefIDArray("RC318", 318), new RefIDArray("C318", 318),
			new RefIDArray("R-717", 717), new RefIDArray("R717", 717), new RefIDArray("717", 717), new RefIDArray("NH3", 717), new RefIDArray("Ammonia", 717),
			new RefIDArray("R-449A", 4), new RefIDArray("R449A", 4), new RefIDArray("449A", 4),
			new RefIDArray("R-448A", 10), new RefIDArray("R448A", 10), new RefIDArray("448A", 10),
			new RefIDArray("R-410A", 20), new RefIDArray("R410A", 20), new RefIDArray("410A", 20),
			new RefIDArray("R-513A", 39), new RefIDArray("R513A", 39), new RefIDArray("513A", 39),
			new RefIDArray("R-507A", 50), new RefIDArray("R507A", 50), new RefIDArray("507A", 50),
			new RefIDArray("R-427A", 56), new RefIDArray("R427A", 56), new RefIDArray("427A", 56),
			new RefIDArray("R-407A", 60), new RefIDArray("R407A", 60), new RefIDArray("407A", 60),
			new RefIDArray("R-407B", 61), new RefIDArray("R407B", 61), new RefIDArray("407B", 61),
			new RefIDArray("R-404A", 62), new RefIDArray("R404A", 62), new RefIDArray("404A", 62),
			new RefIDArray("R-417A", 66), new RefIDArray("R417A", 66), new RefIDArray("417A", 66),
			new RefIDArray("R-422A", 80), new RefIDArray("R422A", 80), new RefIDArray("422A", 80),
			new RefIDArray("R-422D", 81), new RefIDArray("R422D", 81), new RefIDArray("422D", 81),
			new RefIDArray("R-508B", 95), new RefIDArray("R508B", 95), new RefIDArray("508B", 95),
			new RefIDArray("R-500", 500), new RefIDArray("R500", 500), new RefIDArray("500", 500),
			new RefIDArray("R-502", 502), new RefIDArray("R502", 502), new RefIDArray("502", 502),
			new RefIDArray("R-503", 503), new RefIDArray("R503", 503), new RefIDArray("503", 503),
			new RefIDArray("R-407C", 900), new RefIDArray("R407C", 900), new RefIDArray("407C", 900),
			new RefIDArray("R-410B", 910), new RefIDArray("R410B", 910), new RefIDArray("410B", 910),
			new RefIDArray("R-407F", 4075), new RefIDArray("R407F", 4075), new RefIDArray("407F", 4075),
			new RefIDArray("R-116", 116), new RefIDArray("R116", 116), new RefIDArray("116", 116),
			new RefIDArray("R-141b", 141), new RefIDArray("R141b", 141), new RefIDArray("141b", 141),
			new RefIDArray("R-170", 170), new RefIDArray("R170", 170), new RefIDArray("170", 170),
			new RefIDArray("R-218", 218), new RefIDArray("R218", 218), new RefIDArray("218", 218),
			new RefIDArray("R-227ea", 227), new RefIDArray("R227ea", 227), new RefIDArray("227ea", 227),
			new RefIDArray("R-236fa", 236), new RefIDArray("R236fa", 236), new RefIDArray("236fa", 236),
			new RefIDArray("R-245fa", 245), new RefIDArray("R245fa", 245), new RefIDArray("245fa", 245),
			new RefIDArray("R-290", 290), new RefIDArray("R290", 290), new RefIDArray("290", 290),
			new RefIDArray("R-600", 600), new RefIDArray("R600", 600), new RefIDArray("600", 600),
			new RefIDArray("R-600a", 6001), new RefIDArray("R600a", 6001), new RefIDArray("600a", 6001),
			new RefIDArray("R-704", 704), new RefIDArray("R704", 704), new RefIDArray("704", 704),
			new RefIDArray("R-718", 718), new RefIDArray("R718", 718), new RefIDArray("718", 718),
			new RefIDArray("R-720", 720), new RefIDArray("R720", 720), new RefIDArray("720", 720),
			new RefIDArray("R-728", 728), new RefIDArray("R728", 728), new RefIDArray("728", 728),
			new RefIDArray("R-744", 744), new RefIDArray("R744", 744), new RefIDArray("744", 744),
			new RefIDArray("R-846", 846), new RefIDArray("R846", 846), new RefIDArray("846", 846),
			new RefIDArray("R-1234yf", 1234), new RefIDArray("R1234yf", 1234), new RefIDArray("1234yf", 1234),
			new RefIDArray("R-1270", 1270), new RefIDArray("R1270", 1270), new RefIDArray("1270", 1270),
		};

		// Refrigerants whose valves are the same as (sub) or catalogued as (cat) those of the named one
		private static int[] r12TEVsub = { 12, 134, 1234, 39, 66 };
		/// <summary>
		/// Entries are rtab refrigerant numbers, not designations: 95 is R-508B and 503 is R-503 in
		/// rtab. This list does not contain 12 itself.
		/// </summary>
		private static int[] r12TEVcat = { 13, 23, 170, 503, 95 };
		/// <summary>
		/// Each sub list begins with the number of the refrigerant it is named for, such as 22
		/// here, and continues with rtab numbers: 900 is R-407C and 4075 is R-407F.
		/// </summary>
		private static int[] r22TEVsub = { 22, 900, 60, 61, 4075, 81, 56 };
		private static int[] r502TEVsub = { 502, 62, 50, 80, 10, 4 };
		/// <summary>
		/// For R-410A the reference number is 20, its rtab number, and 910 is R-410B.
		/// </summary>
		private static int[] r410ATEVsub = { 20, 910 };

		/// <summary>
		/// Runs a selection only when PgmData.refr holds a name, so a caller that leaves it empty
		/// must call allref before any property or conversion call.
		/// </summary>
		public RefProp(TORLALIAData PgmData)
		{
			this.PgmData = PgmData;
			// Both constructors allocate this 20-slot array before selecting a refrigerant.
			tdpv.x = new double[20];
			// Goes through allref, so NIST setup also runs here when PgmData.NISTcalcs is set.
			if (!string.IsNullOrEmpty(PgmData.refr))
				allref(PgmData.refr);
		}

		/// <summary>A RefProp for one named refrigerant, such as a blend component</summary>
		public RefProp(string refname, TORLALIAData PgmData)
		{
			this.PgmData = PgmData;
			tdpv.x = new double[20];
			// Calls setrefno directly rather than allref, so NISTsetup is not run for this
			// instance even when PgmData.NISTcalcs is set.
			setrefno(refname);
		}

		/// <summary>Selects the refrigerant named refr; returns its number, 0 if unknown</summary>
		public int allref(string refr)
		{
			// Because of the short-circuit, NISTsetup runs only when a positive number was
			// resolved, and then only if NIST calculations are enabled. A fluid whose source is 1
			// gets no built-in constants in setrefno, so with NISTcalcs off it has no loaded
			// equation set at all.
			if (setrefno(refr) > 0 && PgmData.NISTcalcs)
				NISTsetup(refno);
			// Returns the field, not a local. A caller can therefore test for a value of 0 or less
			// to learn that the name was not resolved and that no setup ran.
			return refno;
		}

		/// <summary>
		/// Resolves the name and loads built-in constants unless the refrigerant's source is
		/// NIST-only. It leaves refno and bubbleflag set as a side effect, and allref and the
		/// second constructor both rely on that.
		/// </summary>
		private int setrefno(string refr)
		{
			int src;
			// Both refno and bubbleflag are overwritten on every call, including one with an
			// unknown name, so a failed selection also discards the previous refrigerant.
			refno = getrefid(refr, out src, out bubbleflag);
			// A NIST-only refrigerant has no built-in constants.
			if (refno > 0 && src != 1)
				setref();
			// refno carries the result of getrefid unchanged, whether or not setref ran.
			return refno;
		}

		/// <summary>Loads the constants of the equation set that computes refno</summary>
		private void setref()
		{
			// Several refrigerants share one loader, and any number not listed falls to setref_m.
			// That includes the built-in single fluids such as 32, 125 or 143 and also 20
			// (R-410A). This switch must stay in step with eosunits. For example, 900 loads
			// setref_39 and eosunits gives 4 (kPa, m3/mol), while 20 loads setref_m and eosunits
			// gives 1 (R, psia).
			switch (refno)
			{
				case 4:
					setref_hx4();
					break;
				case 11:
				case 12:
				case 22:
					setref_11();
					break;
				case 114:
					setref_114();
					break;
				case 60:
				case 61:
				case 4075:
					setref_407();
					break;
				// 95 (R-508B) and 910 (R-410B) share this loader, and eosunits puts both in system
				// 3.
				case 95:
				case 910:
					setref_410b();
					break;
				// These six numbers form the same group as eosunits system 4.
				case 39:
				case 62:
				case 66:
				case 80:
				case 81:
				case 900:
					setref_39();
					break;
				// 10 (R-448A) and 56 (R-427A) share this loader, and eosunits puts both in system
				// 6 (Pa).
				case 10:
				case 56:
					setref_408a();
					break;
				case 134:
					setref_134();
					break;
				case 717:
					setref_717();
					break;
				// Also reached by numbers that setref does not list individually, such as 744 or
				// 1234, if setrefno lets them through with a source other than 1.
				default:
					setref_m();
					break;
			}
		}

		/// <summary>Mass flow rate for capacity syscap: saturated liquid at svar.tl to saturated
		/// vapour at svar.te; -1 if there is no evaporator pressure</summary>
		public double frm(double syscap)
		{
			// A local TdpVars is used so that the shared tdpv field is not overwritten by the
			// vapour-side call.
			TdpVars tp = new TdpVars();
			// Liquid side first: bubble pressure, density and enthalpy, all at the liquid
			// temperature svar.tl, are stored in svar for later use by callers.
			PgmData.svar.pl = pvstbubble(PgmData.svar.tl);
			PgmData.svar.ldensity = rf(PgmData.svar.tl);
			PgmData.svar.hf = qhf(PgmData.svar.tl);
			// The vapour side is evaluated at svar.te. tdp_t takes tp by ref and fills in p, v and
			// hg, which are then copied into svar.
			tp.t = PgmData.svar.te;
			tdp_t(ref tp);
			PgmData.svar.pe = tp.p;
			PgmData.svar.ve = tp.v;
			PgmData.svar.hg = tp.hg;
			// The enthalpy rise hg - hf is in J/mol and is converted with MW through
			// Units.jmol_blb, while the capacity goes through Units.kw_btum. The result therefore
			// has the unit of their ratio. A non-positive evaporator pressure returns -1 instead
			// of a flow rate, although all the svar fields above have already been written.
			return PgmData.svar.pe > 0 ? Units.kw_btum(syscap) / Units.jmol_blb(PgmData.svar.hg - PgmData.svar.hf, MW) : -1;
		}

		// Unit system of the equation set of refno, as the unit switches of tdp_sat and twoph use it:
		// 1 R, psia, ft3/lb, Btu/lb R; 2 K, atm, cm3/g, J/g K; 3 K, kPa, m3/kg, J/g K;
		// 4 K, kPa, m3/mol; 5 K, bar, m3/mol; 6 K, Pa, m3/mol; 7 K, kPa, L/mol; 0 K, MPa, L/mol (J/mol K)
		private int eosunits()
		{
			// The groups here do not match the loader groups in setref one for one. For example,
			// 134 shares system 3 with 95 and 910 but has its own loader. Any number not listed,
			// such as 744 or 290, gets 0, and then every conversion below passes its value through
			// unchanged.
			switch (refno)
			{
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
					// System 1 is the only one in Rankine, so conv_t and si_t act only for these
					// ten numbers.
					return 1;
				case 717:
					return 2;
				case 95:
				case 134:
				case 910:
					return 3;
				case 39:
				case 62:
				case 66:
				case 80:
				case 81:
				case 900:
					return 4;
				case 4:
					return 5;
				case 10:
				case 56:
					return 6;
				case 11:
				case 12:
				case 22:
					return 7;
				default:
					return 0;
			}
		}

		/// <summary>Temperature in K to the unit of the equation set</summary>
		public double conv_t(double t)
		{
			// Only system 1 differs from kelvin. For 300 K, ktor gives 540 R, the value a system-1
			// equation set expects.
			return eosunits() == 1 ? Units.ktor(t) : t;
		}

		/// <summary>Temperature of the equation set to K</summary>
		public double si_t(double t)
		{
			// Exact inverse of conv_t, so a round trip through both returns the input for every
			// unit system.
			return eosunits() == 1 ? Units.rtok(t) : t;
		}

		/// <summary>Pressure in MPa to the unit of the equation set</summary>
		public double conv_p(double p)
		{
			// Systems 3, 4 and 7 all use kPa, so 1 MPa becomes 1000. System 0 and any code not
			// listed keep MPa.
			switch (eosunits())
			{
				case 1:
					return Units.mpa_psia(p);
				case 2:
					return Units.mpa_atm(p);
				case 3:
				case 4:
				case 7:
					return Units.mpa_kpa(p);
				case 5:
					return Units.mpa_bar(p);
				case 6:
					return Units.mpa_pa(p);
			}
			// Reached for system 0, whose equation sets already work in MPa.
			return p;
		}

		/// <summary>Pressure of the equation set to MPa</summary>
		public double si_p(double p)
		{
			// Mirrors conv_p case for case. A new unit system needs a matching branch in both
			// methods, or values will drift by the conversion factor on a round trip.
			switch (eosunits())
			{
				case 1:
					return Units.psia_mpa(p);
				case 2:
					return Units.atm_mpa(p);
				case 3:
				case 4:
				case 7:
					return Units.kpa_mpa(p);
				case 5:
					return Units.bar_mpa(p);
				case 6:
					return Units.pa_mpa(p);
			}
			return p;
		}

		/// <summary>Volume in L/mol to the unit of the equation set</summary>
		public double conv_v(double v)
		{
			// The mass-based systems 1, 2 and 3 divide by the molar mass, so MW must already hold
			// the selected refrigerant's value. With MW = 100 g/mol, 1 L/mol is 1000 cm3/mol,
			// which gives 10 cm3/g in system 2. Systems 4 to 6 change only the volume scale, so 1
			// L/mol becomes 0.001 m3/mol.
			switch (eosunits())
			{
				case 1:
					return Units.lmol_ft3lb(v, MW);
				case 2:
					return Units.lmol_cm3gm(v, MW);
				case 3:
					return Units.lmol_m3kg(v, MW);
				case 4:
				case 5:
				case 6:
					return Units.lmol_m3mol(v, MW);
			}
			// Systems 0 and 7 both work in L/mol, so their volumes need no conversion.
			return v;
		}

		/// <summary>Volume of the equation set to L/mol</summary>
		public double si_v(double v)
		{
			// Inverse of conv_v with the same grouping and the same dependence on MW.
			switch (eosunits())
			{
				case 1:
					return Units.ft3lb_lmol(v, MW);
				case 2:
					return Units.cm3gm_lmol(v, MW);
				case 3:
					return Units.m3kg_lmol(v, MW);
				case 4:
				case 5:
				case 6:
					return Units.m3mol_lmol(v, MW);
			}
			return v;
		}

		/// <summary>Entropy of the equation set to J/(mol K)</summary>
		public double si_s(double s)
		{
			// There is only a one-way entropy conversion, from the equation set to J/(mol K).
			// Systems 2 and 3 both report J/(g K), so multiplying by MW gives the molar value: 1.2
			// J/(g K) with MW = 100 becomes 120 J/(mol K).
			switch (eosunits())
			{
				case 1:
					return Units.blbr_jmolk(s, MW);
				case 2:
				case 3:
					return Units.jgmk_jmolk(s, MW);
			}
			// Systems 0, 4, 5, 6 and 7 return entropy as it comes from the equation set.
			return s;
		}
	}
}
