using System;
using System.IO;
using Xunit;

namespace Torlalia.Tests
{
	public class NistTests
	{
		// The build copies the refprop.dll stand-in (stubs/nist) into the "nist" folder beside Svd.dll.
		static string StandIn
		{
			get { return Path.Combine(Path.GetDirectoryName(typeof(RefProp).Assembly.Location), "nist"); }
		}

		[Fact]
		public void DllinitLoadsTheLibraryAndNistRoutinesComputeR134a()
		{
			Environment.SetEnvironmentVariable("RPPrefix", StandIn);
			Assert.Equal(0, RefProp.DLLinit());
			var d = new TEVproc();
			d.svar = new SysVars();
			d.NISTcalcs = true;
			d.rpin = new RefProp(d);
			Assert.True(d.rpin.allref("R-134a") > 0);
			// Saturation pressure at 0 °C: 292.803 kPa (../shared/reference/saturation.csv).
			Assert.InRange(Units.mpa_kpa(d.rpin.NISTpvst(273.15)) / 292.803, 0.95, 1.05);
		}

		[Fact]
		public void FluidPropertyCallsConvertUnitsAndReturnTheLibraryMessage()
		{
			Environment.SetEnvironmentVariable("RPPrefix", StandIn);
			Assert.Equal(0, RefProp.DLLinit());
			var d = new TEVproc();
			d.rpin = new RefProp(d);
			// Saturated liquid at 0 °C in the "SI with C" set: pressure in MPa, enthalpy in kJ/kg.
			Assert.InRange((double)d.rpin.Pressure("R-134a", "TLIQ", "SI with C", 0.0, null), 0.278, 0.307);
			Assert.InRange((double)d.rpin.Enthalpy("R-134a", "TLIQ", "SI with C", 0.0, null), 199.0, 201.0);
			Assert.Contains("stand-in", (string)d.rpin.Pressure("R-999", "TP", "SI", 300.0, 0.1));
		}

		[Fact]
		public void ComObjectAnswersPropertyCallsThroughNist()
		{
			Environment.SetEnvironmentVariable("RPPrefix", StandIn);
			IJalnezaIDispatch o = new JalnezaObject();
			Assert.True(o.SetNIST());
			// 292.803 kPa at 32 F is 27.8 psig; 5 % of the absolute pressure either way.
			Assert.InRange(o.RefPropT("134a", 32, "P"), 25.7, 29.9);
			RefProp.DLLend();
		}

		// Saturated vapour codes, a pure fluid's phase compositions after a blend, codes not known.
		[Fact]
		public void ComObjectPropertyCallsTakeSaturationCodesAndAnswerUnknownCodesUndefined()
		{
			Environment.SetEnvironmentVariable("RPPrefix", StandIn);
			IJalnezaIDispatch o = new JalnezaObject();
			Assert.True(o.SetNIST());
			Assert.InRange((double)o.Pressure("R-134a", "TVAP", "SI with C", 0.0), 0.278, 0.307);
			Assert.InRange((double)o.Temperature("R-134a", "PVAP", "SI with C", 0.292), -1.0, 1.0);
			Assert.InRange((double)o.LiquidMoleFraction("R410A", "TLIQ", "SI with C", 0.0, 2), 0.2, 0.4);
			Assert.Equal(0.0, o.LiquidMoleFraction("PROPANE", "TLIQ", "SI with C", 0.0, 2));
			Assert.Equal(0.0, o.VaporMoleFraction("PROPANE", "TVAP", "SI with C", 0.0, 2));
			Assert.Equal("Undefined", o.Pressure("R-134a", "", "SI with C", 0.0));
			Assert.Equal("Undefined", o.Pressure("R-134a", null, "SI with C", 0.0));
			Assert.Equal("Undefined", o.Pressure("R-134a", "D", "SI with C", 10.0));
			RefProp.DLLend();
		}

		[Fact]
		public void DllinitWithoutTheLibraryReturnsOne()
		{
			string empty = Path.Combine(Path.GetTempPath(), "torlalia-no-refprop");
			Directory.CreateDirectory(empty);
			Environment.SetEnvironmentVariable("RPPrefix", empty);
			Assert.Equal(1, RefProp.DLLinit());
		}
	}
}
