using System.Collections.Specialized;
using Torlalia.Properties;
using Xunit;

namespace Torlalia.Tests
{
	public class TevTests
	{
		// The one data object as the main window makes it, with the TEV dialog's input (R-22,
		// 40 F evaporating, 100 F condensing, 90 F liquid, 5 tons) set in code as its checks set it.
		static TEVproc Tev(string refr, string vtype, int family = 1, double tons = 5)
		{
			var d = new TEVproc();
			d.TEVrefn = family;
			d.rvar = new Results();
			d.svar = new SysVars();
			d.rpin = new RefProp(d);
			d.ScreenOut = new StringCollection();
			d.ListBoxOut = new StringCollection();
			d.tunit = 1; d.punit = 2;
			d.lunit = d.eunit = d.vunit = d.hunit = d.sunit = d.munit = 1;
			d.refr = refr;
			Assert.True(RefProp.tevref(d.rpin.allref(refr), false));
			d.tevdef();
			d.svar.te = d.ti_uc(40);
			Assert.True(d.etempchk(d.svar.te));
			d.svar.tc = d.ti_uc(100);
			d.hhxltemp = d.svar.tl = d.ti_uc(90);
			d.scap = d.ei_uc(tons);
			d.vncstr = "?";
			if (vtype == null) {
				d.eevchk();
				Assert.True(d.eevinp());
			} else {
				d.tevtype = vtype;
				Assert.True(d.vlvchk());
				Assert.True(d.vncinp());
			}
			return d;
		}

		// The heat exchanger setting, with no heat exchanger answer (the TEV dialog asks none),
		// rates as without it.
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void TevmainTSelectsAValveForR22(bool hussflag)
		{
			var d = Tev("22", TevType);
			d.hussflag = hussflag;
			d.tevmain('T');
			Assert.Equal(Resources.IDTAB_TEV, d.tablabel);
			Assert.InRange(d.lbSelIndex, 0, d.ListBoxOut.Count - 1);
			Assert.StartsWith("BFVE-", d.ListBoxOut[d.lbSelIndex].Trim());
		}

		[Fact]
		public void TevmainESelectsAnEev()
		{
			var d = Tev("22", null);
			d.tevmain('E');
			Assert.Equal(Resources.IDTAB_EEV, d.tablabel);
			Assert.InRange(d.lbSelIndex, 0, d.ListBoxOut.Count - 1);
			Assert.StartsWith("SEI-", d.ListBoxOut[d.lbSelIndex].Trim());
		}

		// The size is read up to the MOP suffix.
		[Fact]
		public void TevmainEReadsTheSizeBeforeTheMop()
		{
			var d = Tev("22", null);
			d.vncstr = "6%15";
			Assert.True(d.eevinp());
			d.tevmain('E');
			Assert.StartsWith("SEI-6 (BP/15)", d.ListBoxOut[0].Trim());
		}

		// An EEV run's series letter filters that run alone: a TEV run after it rates as without it.
		[Fact]
		public void TevAfterAnEevSeriesRunRatesAsWithoutIt()
		{
			var fresh = Tev("22", "X", tons: 3);
			fresh.tevmain('T');
			var d = Tev("22", null, tons: 3);
			d.vncstr = "R6%15";
			Assert.True(d.eevinp());
			d.tevtype = "X";
			Assert.True(d.vlvchk());
			d.vncstr = "?";
			Assert.True(d.vncinp());
			d.tevmain('T');
			Assert.Equal(fresh.ListBoxOut[0], d.ListBoxOut[0]);
		}

		// TEV tab -> row picked -> distributor (DistDialog input) -> double-click: model -> summary.
		// R-410A leaves out the models not sold for it, and a row picked is the model it shows.
		[Theory]
		[InlineData("22", TevType, 8)]
		[InlineData("410A", "S", 6)]
		public void DmsolveAfterDistmainListsModelsAndSummaryNamesThem(string refr, string vtype, int nc)
		{
			var d = Tev(refr, vtype);
			d.tevmain('T');
			d.SetTEVrvar(d.lbSelIndex);
			d.nc = nc;
			d.todstr = "?";
			Assert.True(d.todinp());
			d.tl = d.lis_uc(20);
			d.nonstr = "?";
			Assert.True(d.noninp());
			d.distmain();
			d.SetDistrvar(0);
			Assert.True(d.dmsolve());
			Assert.Equal(Resources.IDTAB_DISTMODEL, d.tablabel);
			string model = d.ListBoxOut[0].Trim().Split(' ')[0];
			d.SetDistmrvar(0);
			d.summaryout();
			Assert.Equal(Resources.IDTAB_SUMMARY, d.tablabel);
			var all = new System.Text.StringBuilder();
			foreach (string s in d.ScreenOut)
				all.AppendLine(s);
			foreach (string s in d.ListBoxOut)
				all.AppendLine(s);
			Assert.Contains(model, all.ToString());
		}

		// As a script calls the COM object: the selection returns its result string, an unknown
		// refrigerant its error (and a property of it zero).
		[Fact]
		public void JalnezaObjectSelectsAndRefusesAnUnknownRefrigerant()
		{
			var o = new JalnezaObject();
			Assert.Equal("BFVE-4-C [105%] ", o.TEVSelect("22", "40", "100", "90", "0", "0", TevType, "?", "5", "Y"));
			Assert.Equal(Resources.ERR_COM01, o.TEVSelect("R-999", "40", "100", "90", "0", "0", TevType, "?", "5", "Y"));
			Assert.Equal(0.0, o.RefPropT("R-999", 40, "P"));
		}

		// The rules valve selection rests on, from the dialogs' checks to the rating of each family.
		[Fact]
		public void ValveSelectionRules()
		{
			var d = Tev("22", TevType);
			// Evaporating temperature outside the refrigerant's charges: refused with the range.
			Assert.False(d.etempchk(d.ti_uc(-100)));
			Assert.Equal(" 70 --> -80", d.tevtemperr);
			// A type is found by name within the chosen family only.
			d.tevtype = "ZZ";
			Assert.False(d.vlvchk());
			d.tevtype = "P1";
			Assert.False(d.vlvchk());
			Tev("22", "P1", 2);	// the platform family has it (Tev checks vlvchk)
			// The MOP suffix takes only the listed values.
			d.tevtype = TevType;
			Assert.True(d.vlvchk());
			d.vncstr = "4%15";
			Assert.True(d.vncinp());
			d.vncstr = "4%7";
			Assert.False(d.vncinp());
			d.vncstr = "%15";	// no size before the suffix
			Assert.False(d.vncinp());

			// The other family's (_E) types rate and size as their standard types.
			var std = Tev("22", TevType);
			std.tevmain('T');
			var other = Tev("22", TevType, 3);
			other.tevmain('T');
			string[] a = std.ListBoxOut[0].Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries);
			string[] b = other.ListBoxOut[0].Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries);
			Assert.Equal(new[] { a[0].Replace("VE-", "EVE-"), a[1] }, new[] { b[0], b[1] });
			var bg = Tev("22", "BG");
			var bge = Tev("22", "BG", 3);
			Assert.Equal(bg.tvalve[0].csize, bge.tvalve[0].csize);

			// Program selection: RC rows rate from their own rccap row, MC rows carry their numbers;
			// R-717 lists D then A valves, each nozzle read from its own family row.
			d.TEVconn = 2; d.TEVapp = 1; d.TEVfeatures = 6;
			d.tevidfnvt();
			d.tevmain('T');
			Assert.StartsWith("RC", d.ListBoxOut[0].Trim());
			d.TEVconn = 3; d.TEVapp = 3; d.TEVfeatures = 7;
			d.tevidfnvt();
			d.tevmain('T');
			Assert.StartsWith("EMC", d.ListBoxOut[0].Trim());
			var nh3 = Tev("717", "D", 1, 60);
			nh3.tevidfnvt();
			nh3.tevmain('T');
			Assert.StartsWith("A", nh3.ListBoxOut[0].Trim());
		}

		const string TevType = "BF";
	}
}
