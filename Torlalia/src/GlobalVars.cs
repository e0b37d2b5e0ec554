namespace Torlalia
{
	/// <summary>
	/// Names shared by the whole program.
	/// </summary>
	public static class GlobalVars
	{
		/// <summary>
		/// Refrigerant numbers that the property switches of RefProp test. Each value is the rno
		/// of a row in RefProp.rtab; names in one equation-of-state group of tdp_vap carry the
		/// numbers of that group in the switches of RefProp.5.
		/// </summary>
		public enum Refprops
		{
			NEON = 4,
			DME = 11,
			R134A = 12,
			R22 = 22,
			IBUTANE = 114,
			N2 = 20,
			N2O = 32,
			CO = 50,
			CO2 = 123,
			R21 = 124,
			HELIUM = 125,
			R12B1 = 143,
			SF6 = 60,
			PROPYLENE = 61,
			R13I1 = 4075,
			REOTA = 95,
			R245fa = 910,
			NH3 = 39,
			DT = 62,
			CH3OH = 66,
			TOLUENE = 80,
			BUTANE = 81,
			R152A = 900,
			R12 = 10,
			R13 = 56,
			r134 = 134,
			TRIFLUOROIODOMETHANE = 131,
			WATER = 717
		}
	}
}
