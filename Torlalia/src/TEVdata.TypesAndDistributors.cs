/*
 * Holds two static catalogue tables of the TEVproc partial class, each with a row count computed
 * beside it: vtypes, 108 valve-type rows, and dmodel, 18 distributor-model rows. tevcalc reads
 * vtypes[i].vmodel, where i is the type of the first selected valve, to build the valve
 * description. distbld and summaryout read dmodel[rvar.inddm].model and .noztype to print the
 * chosen distributor. Rows 54 to 107 repeat rows 0 to 53 name for name in the same order, so type
 * k + 54 is the other-family counterpart of type k. Each such pair differs only in the sixth
 * argument ('S' against 'P'), except that row 61 has class 'Z' where row 7 has 'T'. The fifth flag
 * is true only in rows 46 to 53 and false in their counterparts 100 to 107.
 */
namespace Torlalia
{
	/// <summary>
	/// Placeholder data, not ratings: the valve types that vlvchk accepts and the distributor models that
	/// dmsolve lists.
	/// </summary>
	public partial class TEVproc : Distproc
	{
		// One row per valve type, in TV_ order (row k is type k). Standard rows (btype 'S') are the standard
		// family, the _E rows (btype 'P') the other family under the same names; platform rows only in the
		// platform family. vtable: the rating tables (ctable) the type is offered for, ended by -1. vclass 'Z'
		// hides a row.
		private static VTypeSpec[] vtypes =
		{
			new VTypeSpec("BI", 'S', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 0
			new VTypeSpec("BBI", 'S', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 1
			new VTypeSpec("R", 'S', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 2
			new VTypeSpec("ER", 'S', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 3
			new VTypeSpec("SR", 'S', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 4
			new VTypeSpec("I", 'S', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 5
			new VTypeSpec("RI", 'S', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 6
			new VTypeSpec("NI", 'S', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 7
			new VTypeSpec("F", 'B', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 8
			new VTypeSpec("FB", 'B', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 9
			new VTypeSpec("FE", 'B', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 10
			new VTypeSpec("BF", 'O', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 11
			new VTypeSpec("EBF", 'O', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 12
			new VTypeSpec("SBF", 'O', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 13
			new VTypeSpec("EBS", 'O', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 14
			new VTypeSpec("G", 'S', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 15
			new VTypeSpec("EG", 'S', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 16
			new VTypeSpec("GE", 'S', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 17
			new VTypeSpec("EGE", 'S', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 18
			new VTypeSpec("BG", 'O', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 19
			new VTypeSpec("EBG", 'O', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 20
			new VTypeSpec("C", 'O', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 21
			new VTypeSpec("X", 'X', 'T', false, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 22
			new VTypeSpec("S", 'O', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 23
			new VTypeSpec("P", 'P', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 24
			new VTypeSpec("H", 'F', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 25
			new VTypeSpec("O", 'O', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 26
			new VTypeSpec("M", 'F', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 27
			new VTypeSpec("V", 'F', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 28
			new VTypeSpec("K", 'O', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 29
			new VTypeSpec("W", 'O', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 30
			new VTypeSpec("D", 'F', 'T', true, false, 'S', 11, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, false),	// 31
			new VTypeSpec("A", 'F', 'T', true, false, 'S', 11, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, false),	// 32
			new VTypeSpec("Q", 'O', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 33
			new VTypeSpec("EQ", 'O', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 34
			new VTypeSpec("SQ", 'O', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 35
			new VTypeSpec("MC", 'O', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 36
			new VTypeSpec("EMC", 'O', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 37
			new VTypeSpec("EF", 'B', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 38
			new VTypeSpec("EFE", 'B', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 39
			new VTypeSpec("CBI", 'S', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 40
			new VTypeSpec("CBBI", 'S', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 41
			new VTypeSpec("RC", 'S', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 42
			new VTypeSpec("BQ", 'O', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 43
			new VTypeSpec("EBQ", 'O', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 44
			new VTypeSpec("SBQ", 'O', 'T', true, false, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 45
			new VTypeSpec("P1", 'O', 'T', true, true, 'S', 1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, false),	// 46
			new VTypeSpec("P1C", 'O', 'T', true, true, 'S', 1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, false),	// 47
			new VTypeSpec("PN", 'O', 'T', true, true, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 48
			new VTypeSpec("PC", 'O', 'T', true, true, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 49
			new VTypeSpec("PEC", 'O', 'T', true, true, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 50
			new VTypeSpec("PSC", 'O', 'T', true, true, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 51
			new VTypeSpec("PH", 'O', 'T', true, true, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 52
			new VTypeSpec("PHC", 'O', 'T', true, true, 'S', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 53
			new VTypeSpec("BI", 'S', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 54
			new VTypeSpec("BBI", 'S', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 55
			new VTypeSpec("R", 'S', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 56
			new VTypeSpec("ER", 'S', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 57
			new VTypeSpec("SR", 'S', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 58
			new VTypeSpec("I", 'S', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 59
			new VTypeSpec("RI", 'S', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 60
			new VTypeSpec("NI", 'S', 'Z', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 61
			new VTypeSpec("F", 'B', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 62
			new VTypeSpec("FB", 'B', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 63
			new VTypeSpec("FE", 'B', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 64
			new VTypeSpec("BF", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 65
			new VTypeSpec("EBF", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 66
			new VTypeSpec("SBF", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 67
			new VTypeSpec("EBS", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 68
			new VTypeSpec("G", 'S', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 69
			new VTypeSpec("EG", 'S', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 70
			new VTypeSpec("GE", 'S', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 71
			new VTypeSpec("EGE", 'S', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 72
			new VTypeSpec("BG", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 73
			new VTypeSpec("EBG", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 74
			new VTypeSpec("C", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 75
			new VTypeSpec("X", 'X', 'T', false, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 76
			new VTypeSpec("S", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 77
			new VTypeSpec("P", 'P', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 78
			new VTypeSpec("H", 'F', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 79
			new VTypeSpec("O", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 80
			new VTypeSpec("M", 'F', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 81
			new VTypeSpec("V", 'F', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 82
			new VTypeSpec("K", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 83
			new VTypeSpec("W", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 84
			new VTypeSpec("D", 'F', 'T', true, false, 'P', 11, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, false),	// 85
			new VTypeSpec("A", 'F', 'T', true, false, 'P', 11, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, false),	// 86
			new VTypeSpec("Q", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 87
			new VTypeSpec("EQ", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 88
			new VTypeSpec("SQ", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 89
			new VTypeSpec("MC", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 90
			new VTypeSpec("EMC", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 91
			new VTypeSpec("EF", 'B', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 92
			new VTypeSpec("EFE", 'B', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 93
			new VTypeSpec("CBI", 'S', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 94
			new VTypeSpec("CBBI", 'S', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 95
			new VTypeSpec("RC", 'S', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 96
			new VTypeSpec("BQ", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 97
			new VTypeSpec("EBQ", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 98
			new VTypeSpec("SBQ", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 99
			new VTypeSpec("P1", 'O', 'T', true, false, 'P', 1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, false),	// 100
			new VTypeSpec("P1C", 'O', 'T', true, false, 'P', 1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, false),	// 101
			new VTypeSpec("PN", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 102
			new VTypeSpec("PC", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 103
			new VTypeSpec("PEC", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 104
			new VTypeSpec("PSC", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 105
			new VTypeSpec("PH", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false),	// 106
			new VTypeSpec("PHC", 'O', 'T', true, false, 'P', 0, 1, 2, 3, 4, 5, 6, 7, 8, -1, -1, false)	// 107
		};
		/// <summary>
		/// Evaluates to 108 (rows 0 to 107) because static initializers in one file run in textual
		/// order, so vtypes is already built. Placed above vtypes, this line would call GetLength
		/// on a null array and the type's static initialization would fail. Most rows offer rating
		/// tables 0 to 8. The D and A rows (31, 32, 85, 86) offer only table 11, and the P1 and P1C
		/// rows (46, 47, 100, 101) offer only table 1. The two X rows (22, 76) are the only rows
		/// with the fourth flag false.
		/// </summary>
		private static int novtypes = vtypes.GetLength(0);

		// Distributor models, grouped by inlet size (csize) and connection type (dmsolve relies on it).
		private static DMODspec[] dmodel =
		{
			new DMODspec("DS4", false, false, 4, 'S', 6, 6, 4, 3, "N", 11, 500, 'B', true),
			new DMODspec("DS5", false, false, 5, 'S', 10, 8, 6, 5, "N", 11, 1000, 'B', false),
			new DMODspec("DO4", false, false, 4, 'O', 6, 6, 4, 3, "N", 11, 500, 'B', false),
			new DMODspec("DO5", false, false, 5, 'O', 10, 8, 6, 5, "N", 11, 1000, 'B', false),
			new DMODspec("DO5A", false, false, 5, 'O', 10, 8, 6, 5, "N", 11, 1000, 'A', true),
			new DMODspec("DD", false, false, 6, 'F', 12, 10, 8, 6, "N", 11, 1500, 'B', false),
			new DMODspec("DO7", false, false, 7, 'O', 16, 12, 10, 8, "N", 11, 2000, 'B', false),
			new DMODspec("DO7A", false, false, 7, 'O', 16, 12, 10, 8, "N", 11, 2000, 'A', true),
			new DMODspec("DO7K", false, true, 7, 'O', 16, 12, 10, 8, "K", 11, 2000, 'B', false),
			new DMODspec("DH", false, false, 8, 'F', 24, 18, 14, 12, "N", 11, 3000, 'B', false),
			new DMODspec("DO9", false, false, 9, 'O', 24, 18, 14, 12, "N", 11, 3000, 'B', false),
			new DMODspec("DO9K", false, true, 9, 'O', 24, 18, 14, 12, "K", 11, 3000, 'B', false),
			new DMODspec("DM", false, false, 10, 'F', 40, 30, 24, 20, "N", 11, 5000, 'B', false),
			new DMODspec("DO11", false, false, 11, 'O', 30, 24, 20, 16, "N", 11, 4000, 'B', false),
			new DMODspec("DO13", false, false, 13, 'O', 40, 32, 26, 20, "N", 11, 5000, 'B', false),
			new DMODspec("DA7", true, false, 7, 'O', 12, 10, 8, 6, "N", 100, 2000, 'S', true),
			new DMODspec("DA9", true, false, 9, 'O', 20, 16, 12, 10, "N", 100, 3000, 'S', true),
			new DMODspec("DA", true, false, 10, 'F', 30, 24, 18, 14, "N", 100, 5000, 'S', true)
		};
		/// <summary>
		/// Evaluates to 18 for the same initialization-order reason as novtypes. rvar.inddm holds
		/// 99 when no distributor was chosen, and summaryout then skips every dmodel read, so 99
		/// has to stay outside 0 to nodmodel - 1. Only DO7K and DO9K set the second flag and carry
		/// the "K" string. Only the last three rows (DA7, DA9, DA) set the first flag, use 100
		/// where the others use 11, and end with 'S'.
		/// </summary>
		private static int nodmodel = dmodel.GetLength(0);
	}
}
