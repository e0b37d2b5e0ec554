namespace Torlalia
{
	/// <summary>
	/// Unit codes held in tunit, punit, lunit, eunit, vunit, hunit, sunit and munit. Each group
	/// counts from 1 in the order of its labels in PgmUtils.uom.
	/// </summary>
	public enum PgmIO
	{
		// Temperature (tunit)
		U_FAHR = 1,
		U_CELS = 2,
		U_RANK = 3,
		U_KELV = 4,
		// Pressure (punit)
		U_PSIA = 1,
		U_PSIG = 2,
		U_PSI = 3,
		U_KPA = 4,
		U_MPA = 5,
		U_KGAAC = 6,
		U_KGGAC = 7,
		U_BAR = 8,
		U_ATM = 9,
		// Unit system (lunit, vunit, hunit, sunit)
		U_ENGL = 1,
		U_EGML = 2,
		U_SI = 3,
		U_SIGM = 4,
		// Energy (eunit)
		U_TONS = 1,
		U_BTUH = 2,
		U_BTUM = 3,
		U_KJH = 4,
		U_KCAL = 5,
		U_KW = 6,
		U_HPSU = 7,
		// Viscosity (munit)
		U_LBFT2 = 1,
		U_LBHR = 2,
		U_KGSCM = 3,
		U_PASC = 4,
		U_CENT = 5
	}

	/// <summary>
	/// Energy display units in the order of eunit; P6 (lbm/min) takes the capacity entered as the flow rate.
	/// </summary>
	public enum DisplayUnits
	{
		P0 = PgmIO.U_TONS,
		P1 = PgmIO.U_BTUH,
		P2 = PgmIO.U_BTUM,
		P3 = PgmIO.U_KJH,
		P4 = PgmIO.U_KCAL,
		P5 = PgmIO.U_KW,
		P6 = PgmIO.U_HPSU
	}
}
