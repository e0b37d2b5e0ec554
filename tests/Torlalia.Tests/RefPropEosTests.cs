using System;
using Xunit;

namespace Torlalia.Tests
{
	public class RefPropEosTests
	{
		// One refrigerant of each built-in equation set (_11, 134, 717, 39, _50, 407, 410b, 408a, hx4, 114, _m),
		// saturated at T (°C): dew pressure (kPa), liquid density (kg/m3), liquid and vapour enthalpy (kJ/kg,
		// 200 kJ/kg for the liquid at 0 °C) and molar mass, from ../shared/reference.
		[Theory]
		[InlineData("R-22", -20, 245.313, 1346.53, 177.044, 397.063, 86.468)]
		[InlineData("R-134a", 40, 1016.59, 1146.74, 256.409, 419.429, 102.032)]
		[InlineData("R-717", -20, 190.026, 664.966, 254.277, 1583.08, 17.0305)]
		[InlineData("R-407C", 40, 1541.32, 1067.67, 261.252, 425.349, 86.2036)]
		[InlineData("R-410A", -20, 399.296, 1245.12, 171.652, 415.299, 72.5854)]
		[InlineData("R-407A", 40, 1645.07, 1070.65, 260.332, 411.252, 90.1107)]
		[InlineData("R-410B", -20, 396.498, 1259.65, 172.037, 405.974, 75.5723)]
		[InlineData("R-448A", 40, 1659.91, 1026.24, 264.379, 419.968, 86.2834)]
		[InlineData("R-449A", -20, 244.009, 1266.23, 175.868, 392.243, 87.2129)]
		[InlineData("R-114", 40, 338.377, 1407.2, 239.468, 361.431, 170.921)]
		[InlineData("R-502", -20, 279.824, 1406.54, 184.81, 345.512, 111.6278)]
		public void EachEquationSetMatchesTheReferenceAtSaturation(string refr, double tc, double pkpa, double rho, double hl, double hv, double mw)
		{
			var rp = new RefProp(new TEVproc());
			Assert.True(rp.allref(refr) > 0);
			TdpVars tp = rp.tdpv;
			tp.t = Units.ctok(tc);
			rp.tdp_t(ref tp);
			Assert.InRange(Units.mpa_kpa(tp.p) / pkpa, 0.97, 1.03);
			Assert.InRange(tp.ldensity * mw / rho, 0.97, 1.03);
			Assert.InRange((tp.hg - tp.hf) / mw / (hv - hl), 0.95, 1.05);
			Assert.InRange(tp.hg / mw / hv, 0.98, 1.02);
			Assert.InRange(rp.tvsp(tp.p) - tp.t, -0.01, 0.01);
		}

		// Compressing the suction vapour isentropically to its own pressure (condensing = evaporating
		// temperature, no glide) must end at the suction temperature: sg and sg3 of each set agree.
		[Theory]
		[InlineData("R-22")]
		[InlineData("R-134a")]
		[InlineData("R-717")]
		[InlineData("R-410A")]
		[InlineData("R-114")]
		[InlineData("R-502")]
		public void IsentropicToTheSamePressureKeepsTheTemperature(string refr)
		{
			var d = new TEVproc();
			d.svar = new SysVars();
			d.rpin = new RefProp(d);
			d.rpin.allref(refr);
			d.svar.te = d.svar.tc = Units.ctok(-10);
			d.svar.pe = d.rpin.pvst(d.svar.te);
			d.rpin.isen_tv();
			Assert.InRange(d.svar.ti - d.svar.tsc, -0.05, 0.05);
		}
	}
}
