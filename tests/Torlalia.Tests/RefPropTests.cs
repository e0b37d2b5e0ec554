using System;
using Xunit;

namespace Torlalia.Tests
{
	public class RefPropTests
	{
		[Fact]
		public void GetrefidFindsTypedNamesAndRejectsUnknownOnes()
		{
			int src;
			bool blend;
			Assert.Equal(22, RefProp.getrefid("r22", out src, out blend));
			Assert.Equal(2, src);
			Assert.False(blend);
			Assert.Equal(62, RefProp.getrefid("R-404A", out src, out blend));
			Assert.True(blend);
			Assert.Equal(0, RefProp.getrefid("R-999", out src, out blend));
			Assert.Equal(-1, src);
		}

		// Mass flow for a capacity, as the distributor job asks for it: 10 kW of R-404A evaporating
		// at -20 °C (dew) fed with saturated liquid at 40 °C (bubble). From ../shared/reference:
		// dew pressure 300.192 kPa; 10 kW / (353.675 - 258.682 kJ/kg) = 0.105271 kg/s = 13.925 lb/min.
		[Fact]
		public void FrmGivesTheMassFlowOfACapacity()
		{
			var d = new TEVproc();
			d.svar = new SysVars();
			d.rpin = new RefProp(d);
			Assert.Equal(62, d.rpin.allref("R-404A"));
			d.svar.te = Units.ctok(-20);
			d.svar.tl = Units.ctok(40);
			Assert.InRange(d.rpin.frm(10.0) / 13.925, 0.95, 1.05);
			Assert.InRange(Units.mpa_kpa(d.svar.pe) / 300.192, 0.97, 1.03);
		}

		// Dilute vapour viscosity (mPa s) at 0 °C: R-513A 11.057 uPa s in ../shared/reference; the
		// blend correlations are written in uPa s like the others, so a lost digit shows here.
		[Fact]
		public void VapourViscosityOfTheBlendCorrelationsMatchesTheReference()
		{
			var d = new TEVproc();
			d.svar = new SysVars();
			Assert.InRange(new RefProp("513A", d).mg0(273.15) / 0.011057, 0.95, 1.05);
		}
	}
}
