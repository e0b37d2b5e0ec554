/*
 * Checks the Units conversion helpers against known reference points: temperature fixed points,
 * the standard atmosphere, per-mole enthalpy and refrigeration tons.
 */
using Xunit;

namespace Torlalia.Tests
{
	public class UnitsTests
	{
		[Fact]
		public void TemperatureConversionsMeetAtTheFixedPoints()
		{
			// The third argument is xUnit's precision: both values are rounded to that many
			// decimal places before comparing.
			Assert.Equal(273.15, Units.ftok(32.0), 9);
			Assert.Equal(-40.0, Units.ctof(-40.0), 9);
			Assert.Equal(100.0, Units.ftoc(212.0), 9);
			Assert.Equal(491.67, Units.ktor(273.15), 9);
			// 212 °F goes through Rankine to Kelvin, so both conversions must agree with 373.15 K.
			Assert.Equal(373.15, Units.rtok(Units.ftor(212.0)), 9);
		}

		[Fact]
		public void PressureConversionsAgreeWithTheStandardAtmosphere()
		{
			Assert.Equal(0.101325, Units.psia_mpa(14.695948775513449), 9);
			Assert.Equal(101.325, Units.psia_kpa(Units.atm_psia(1.0)), 6);
			Assert.Equal(1.01325, Units.mpa_bar(Units.atm_mpa(1.0)), 9);
			// Gauge round trip: converting to psig and back should return the starting MPa within
			// nine places.
			Assert.Equal(0.0, Units.psig_mpa(Units.mpa_psig(0.101325)) - 0.101325, 9);
		}

		[Fact]
		public void EnthalpyConversionsUseTheirOwnUnit()
		{
			// 1 Btu/lb is 2.326 J/g and 1 cal/g is 4.1868 J/g; at 100 g/mol, J/mol is 100 times that.
			Assert.Equal(1.0, Units.jmol_blb(232.6, 100.0), 9);
			Assert.Equal(1.0, Units.jmol_calgm(418.68, 100.0), 9);
		}

		[Fact]
		public void CapacityConversionsRoundTrip()
		{
			// One ton of refrigeration is 12000 Btu/h; the next assertion converts back to that
			// figure.
			Assert.Equal(3.5168528420666667, Units.ton_kw(1.0), 9);
			Assert.Equal(12000.0, Units.kw_btuh(Units.ton_kw(1.0)), 6);
		}
	}
}
