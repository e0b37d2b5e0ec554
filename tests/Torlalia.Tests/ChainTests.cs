using System.Collections.Specialized;
using System.IO;
using System.Linq;
using Torlalia.Properties;
using Xunit;

namespace Torlalia.Tests
{
	public class ChainTests
	{
		// The one data object as the main window makes it (default settings: dload -1), with a
		// dialog's input (R-22, 40 F evaporating, 100 F condensing, 90 F liquid, 65 F suction
		// vapour, 5 tons) set in code.
		static TEVproc Chain(string refr = "22")
		{
			var d = new TEVproc();
			d.rvar = new Results();
			d.svar = new SysVars();
			d.rpin = new RefProp(d);
			d.ScreenOut = new StringCollection();
			d.ListBoxOut = new StringCollection();
			d.tunit = 1; d.punit = 2;
			d.lunit = d.eunit = d.vunit = d.hunit = d.sunit = d.munit = 1;
			d.dload = -1;
			d.refr = refr;
			d.rpin.allref(refr);
			d.svar.te = d.ti_uc(40);
			d.svar.tc = d.ti_uc(100);
			d.hhxltemp = d.svar.tl = d.ti_uc(90);
			d.svar.ts = d.ti_uc(65);
			d.scap = d.ei_uc(5);
			return d;
		}

		static void AssertRows(TEVproc d, string tab)
		{
			Assert.Equal(tab, d.tablabel);
			Assert.NotEmpty(d.ListBoxOut);
			Assert.InRange(d.lbSelIndex, 0, d.ListBoxOut.Count - 1);
		}

		[Theory]
		[InlineData('B')]
		[InlineData('b')]
		public void TpcWritesOneRowPerStep(char box)
		{
			var d = Chain();
			Assert.True(d.tprangeinp("0 40 20", string.Empty, box));
			d.tpc();
			Assert.Equal(box == 'B' ? Resources.IDTAB_TDP : Resources.IDTAB_TPP, d.tablabel);
			// R-22 boils at 68.5 psig at 40 F.
			Assert.Contains(d.ScreenOut.Cast<string>(), l => l.TrimStart().StartsWith("40") && l.Contains(" 68.5"));
		}

		// In the viscosity table by pressure and temperature, rows past saturation show no
		// liquid viscosity.
		[Fact]
		public void TpcViscosityRowsPastSaturationShowNoLiquidViscosity()
		{
			var d = Chain();
			Assert.True(d.tprangeinp("0 80 40", "68.5", 'b'));
			d.tpc();
			string row = d.ScreenOut.Cast<string>().Single(l => l.TrimStart().StartsWith("80"));
			Assert.Equal("0.0000e+000", row.Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries)[3]);
		}

		[Theory]
		[InlineData(1)]
		[InlineData(2)]
		[InlineData(3)]
		public void RlcalcSizesTheLine(int ptype)
		{
			var d = Chain();
			d.rlodstr = "?"; d.rlel = d.li_uc(100); d.rlvh = 0;
			Assert.True(d.rlodinp());
			d.rlcalc(ptype);
			AssertRows(d, new[] { Resources.IDTAB_RLL, Resources.IDTAB_RLS, Resources.IDTAB_RLD }[ptype - 1]);
		}

		// With no size within the allowed drop, '?' lists the largest one.
		[Fact]
		public void RlcalcWithNoSizeWithinTheDropListsTheLargest()
		{
			var d = Chain();
			d.scap = d.ei_uc(5000);
			d.rlodstr = "?"; d.rlel = d.li_uc(100); d.rlvh = 0;
			Assert.True(d.rlodinp());
			d.rlcalc(2);
			Assert.StartsWith("8-1/8 ", d.ListBoxOut[0].Trim());
		}

		[Theory]
		[InlineData(1)]
		[InlineData(2)]
		[InlineData(3)]
		[InlineData(8)]
		public void SolmainSelectsASolenoid(int ptype)
		{
			var d = Chain();
			d.solstr = "?";
			Assert.True(d.solinp(ptype == 8));
			d.solmain(ptype);
			AssertRows(d, new[] { Resources.IDTAB_LSOL, Resources.IDTAB_SSOL, Resources.IDTAB_DSOL, Resources.IDTAB_SECOOL }[ptype == 8 ? 3 : ptype - 1]);
		}

		// A secondary valve's load is rated with its own coefficients, and the service-valve
		// alternative in the second row carries the service valve's name.
		[Fact]
		public void SolmainSecondaryRowsRateAndNameTheirOwnValves()
		{
			var d = Chain("404A");
			d.scap = d.ei_uc(3);
			d.solstr = "?";
			Assert.True(d.solinp(true));
			d.solmain(8);
			Assert.StartsWith("XSP5S1", d.ListBoxOut[0].Trim());
			Assert.EndsWith(" 163", d.ListBoxOut[0].TrimEnd());
			Assert.StartsWith("S6 ", d.ListBoxOut[1].Trim());
		}

		// A typed size outside the drop limits highlights no row, whatever an earlier run left.
		[Fact]
		public void SolmainTypedSizeOutsideTheLimitsHighlightsNoRow()
		{
			var d = Chain();
			d.scap = d.ei_uc(1);
			d.solstr = "?";
			Assert.True(d.solinp(true));
			d.solmain(8);
			d.solstr = "2";
			Assert.True(d.solinp(true));
			d.solmain(8);
			Assert.Equal(-1, d.lbSelIndex);
		}

		// A service (S) or SAE (D) prefix with no size after it is refused, as a size not listed is.
		[Fact]
		public void SolenoidPrefixWithNoSizeIsRefused()
		{
			var d = Chain();
			d.solstr = "S";
			Assert.False(d.solinp(false));
			d.solstr = "D";
			Assert.False(d.dprinp());
		}

		[Theory]
		[InlineData(4, "22")]
		[InlineData(6, "22")]
		[InlineData(7, "22")]
		[InlineData(4, "717")]
		public void SolmainSelectsReclaimScvAndDpr(int ptype, string refr)
		{
			var d = Chain(refr);
			d.solstr = "?";
			d.ldrtype = true;
			Assert.True(ptype == 4 ? d.reclinp() : ptype == 6 ? d.scvinp() : d.dprinp());
			d.solmain(ptype);
			AssertRows(d, new[] { Resources.IDTAB_RECLAIM, Resources.IDTAB_SCV, Resources.IDTAB_DPR }[ptype == 4 ? 0 : ptype == 6 ? 1 : 2]);
		}

		[Fact]
		public void SolmainSelectsADefrostValve()
		{
			var d = Chain();
			d.solstr = "?";
			Assert.True(d.defrinp());
			d.solmain(5);
			AssertRows(d, Resources.IDTAB_DEFROST);
			// The last column is the percent of rated capacity.
			Assert.InRange(int.Parse(d.ListBoxOut[0].Split(' ').Last(s => s.Length > 0)), 1, 100);
		}

		[Theory]
		[InlineData(1)]
		[InlineData(2)]
		[InlineData(3)]
		[InlineData(4)]
		public void EprmainSelectsARegulator(int ptype)
		{
			var d = Chain();
			d.scap = d.ei_uc(3);
			d.initeprs(ptype);
			d.comtemp = d.svar.te;
			d.mintemp = d.ti_uc(d.eprdt(40));
			d.maxtemp = d.ti_uc(50);
			d.eprstr = "?";
			Assert.True(d.eprinp());
			d.eprmain(ptype);
			AssertRows(d, new[] { Resources.IDTAB_EPR, Resources.IDTAB_CPR, Resources.IDTAB_EEPR, Resources.IDTAB_EPR }[ptype - 1]);
		}

		[Theory]
		[InlineData('L')]
		[InlineData('F')]
		[InlineData('H')]
		public void HpcmainListsHeadPressureControls(char type)
		{
			var d = Chain();
			d.hstemp = d.ti_uc(90); d.minamb = d.ti_uc(20);
			d.hpcstr = "?";
			Assert.True(d.hpcinp(type));
			d.hpcmain(type);
			// Every type rates its sizes, and the row preselected is the valve chosen, not a
			// smaller one flagged high.
			AssertRows(d, Resources.IDTAB_HPC);
			Assert.DoesNotContain(Resources.ERR_HIGHF, d.ListBoxOut[d.lbSelIndex]);
		}

		// A range of sizes, as the input check takes it, lists each size in it.
		[Fact]
		public void HpcmainListsARangeOfSizes()
		{
			var d = Chain();
			d.hstemp = d.ti_uc(90); d.minamb = d.ti_uc(20);
			d.hpcstr = "5 10";
			Assert.True(d.hpcinp('L'));
			d.hpcmain('L');
			Assert.Equal(new[] { "LAC-5", "LAC-10" }, d.ListBoxOut.Cast<string>().Take(2).Select(l => l.Trim().Split(' ')[0]));
		}

		// A named size within the load limits is preselected, as a '?' pick is.
		[Theory]
		[InlineData("?")]
		[InlineData("3")]
		public void DbvmainSelectsABypassValve(string size)
		{
			var d = Chain();
			d.initdbvs();
			d.svar.te = d.ti_uc(26);
			d.pctred = 50;
			d.dbvstr = size;
			d.lbSelIndex = 1;	// an earlier job's pick, past the one row listed here
			Assert.True(d.dbvinp('A'));
			d.dbvmain('A');
			AssertRows(d, Resources.IDTAB_DBV_A);
		}

		// With no valve of the type under full load, '?' lists the largest one, over-loaded, and
		// the notes on such ratings under it.
		[Fact]
		public void DbvmainOverTheLargestValveListsItHigh()
		{
			var d = Chain();
			d.initdbvs();
			d.scap = d.ei_uc(40);
			d.pctred = 100;
			d.dbvstr = "?";
			Assert.True(d.dbvinp('D'));
			d.dbvmain('D');
			Assert.StartsWith("DRHE-6 ", d.ListBoxOut[0].Trim());
			Assert.Contains(Resources.ERR_HIGHF, d.ListBoxOut[0]);
			Assert.Contains(Settings.Default.ERR_HILOW_TEXT[0].Trim(), d.ListBoxOut.Cast<string>().Select(l => l.Trim()));
		}

		[Fact]
		public void DistmainSelectsTubesAndNozzle()
		{
			var d = Chain();
			d.nc = 6; d.tl = d.lis_uc(30);
			d.todstr = "?"; d.nonstr = "?"; d.hhx = "N";
			Assert.True(d.todinp());
			Assert.True(d.noninp());
			d.distmain();
			AssertRows(d, Resources.IDTAB_DIST);
		}

		// Ammonia's largest tube, the 1/8 pipe, is taken when the 5/16 tube is too small.
		[Fact]
		public void DistmainForAmmoniaReachesTheLargestTube()
		{
			var d = Chain("717");
			d.scap = d.ei_uc(50);
			d.nc = 4; d.tl = d.lis_uc(30);
			d.todstr = "?"; d.nonstr = "?"; d.hhx = "N";
			Assert.True(d.todinp());
			Assert.True(d.noninp());
			d.distmain();
			Assert.StartsWith("1/8 ", d.ListBoxOut[0].Trim());
		}

		// A typed tube range with '?' nozzles picks a nozzle for each tube; a row picked takes the
		// nozzle of its own tube to the distributor models.
		[Fact]
		public void DistmainRowOfATubeRangeTakesItsOwnNozzle()
		{
			var d = Chain();
			d.nc = 6; d.tl = d.lis_uc(30);
			d.todstr = "3/16 5/16"; d.nonstr = "?"; d.hhx = "N";
			Assert.True(d.todinp());
			Assert.True(d.noninp());
			d.distmain();
			Assert.Matches(@"^3/16 .* 4 ", d.ListBoxOut[0].Trim());
			d.SetDistrvar(0);
			d.rvar.indvc = d.rvar.inddm = 99;	// no valve, as the tab's double-click sets it
			Assert.True(d.dmsolve());
			Assert.Contains("-6-3/16-4 ", d.ListBoxOut[0]);
		}

		[Theory]
		[InlineData(1)]
		[InlineData(2)]
		[InlineData(3)]
		[InlineData(4)]
		public void CamainSelectsAFilterDrier(byte ptype)
		{
			var d = Chain();
			d.casstr = "?"; d.lsstr = "?";
			d.camain(ptype);
			AssertRows(d, new[] { Resources.IDTAB_LCA, Resources.IDTAB_SCA, Resources.IDTAB_SFC, Resources.IDTAB_SFF }[ptype - 1]);
			Assert.DoesNotContain(Resources.ERR_HIGHF, d.ListBoxOut[d.lbSelIndex]);
		}

		// R-410A takes only high-pressure driers, none of which has a 1/4" connection.
		[Fact]
		public void CamainSaysWhenNoSizeFits()
		{
			var d = Chain("410A");
			d.casstr = "?"; d.lsstr = "1/4";
			d.camain(1);
			Assert.Equal(Resources.IDTEV_DNR, d.ListBoxOut.Cast<string>().Single().Trim());
		}

		[Fact]
		public void SavedFileOpensWithItsValues()
		{
			var d = Chain();
			d.punit = 8; d.eunit = 6; d.etempstr = "4"; d.casstr = "083";
			var ms = new MemoryStream();
			d.SaveTORLALIAFile(ms, "{\\rtf1 memo}");
			var e = Chain();
			string rtf = null;
			ms.Position = 0;
			e.OpenTORLALIAFile(ms, ref rtf);
			Assert.Equal("{\\rtf1 memo}", rtf);
			Assert.Equal(new object[] { 8, 6, "4", "083" }, new object[] { e.punit, e.eunit, e.etempstr, e.casstr });
		}

		[Fact]
		public void BadInputsAreRefused()
		{
			var d = Chain();
			Assert.False(d.etempchk(d.ti_uc(-400)));
			Assert.False(RefProp.solref(d.rpin.allref("R-9999"), false));
			d.solstr = "9999";
			Assert.False(d.solinp(false));
			d.casstr = "999"; d.lsstr = "?";
			d.camain(1);
			Assert.StartsWith(Resources.ERR_CASIZE, d.ListBoxOut[0]);
		}
	}
}
