using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Xunit;

namespace Torlalia.Tests
{
	public class TevCatalogueTests
	{
		// The data object as the main window makes it, with the TEV dialog's input in degrees C and kW:
		// -10 C evaporating, 40 C condensing, 35 C liquid, 5 kW, family TEVrefn (1 standard, 2 platform,
		// 3 other family).
		static TEVproc Tev(string refr, int family)
		{
			var d = new TEVproc();
			d.rvar = new Results();
			d.svar = new SysVars();
			d.rpin = new RefProp(d);
			d.ScreenOut = new StringCollection();
			d.ListBoxOut = new StringCollection();
			d.tunit = 2; d.punit = 2; d.eunit = 6;
			d.lunit = d.vunit = d.hunit = d.sunit = d.munit = 1;
			d.TEVrefn = family;
			d.refr = refr;
			Assert.True(RefProp.tevref(d.rpin.allref(refr), false));
			d.tevdef();
			d.svar.te = d.ti_uc(-10);
			// The platform dialog sets its charge with p1chk, the others with etempchk.
			Assert.True(family == 2 ? d.p1chk() : d.etempchk(d.svar.te));
			d.svar.tc = d.ti_uc(40);
			d.hhxltemp = d.svar.tl = d.ti_uc(35);
			d.scap = d.ei_uc(5);
			d.vncstr = "?";
			return d;
		}

		// The catalogue rests on this: every valve type a family offers (tevtypes), every electronic
		// series and every program-selection type (TEVconn/TEVapp/TEVfeatures) selects a valve.
		[Theory]
		[InlineData("22", 1, 'T')]
		[InlineData("22", 2, 'T')]
		[InlineData("22", 3, 'T')]
		[InlineData("410A", 1, 'T')]
		[InlineData("717", 1, 'T')]
		[InlineData("22", 1, 'E')]
		[InlineData("22", 1, 'P')]
		public void EveryOfferedTypeSelectsAValve(string refr, int family, char mode)
		{
			var jobs = new List<string>();
			if (mode == 'T')
				jobs.AddRange(Tev(refr, family).tevtypes().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
			else if (mode == 'E')
				jobs.AddRange(new[] { "?", "R?", "X?" });
			else
				for (int p = 111; p <= 500; p++)
					if (p % 10 >= 1 && p % 10 <= 7 && p / 10 % 10 >= 1 && p / 10 % 10 <= 4 || p == 500)
						jobs.Add(p.ToString());
			Assert.NotEmpty(jobs);

			var failed = new List<string>();
			foreach (string job in jobs) {
				var d = Tev(refr, family);
				if (mode == 'T') {
					d.tevtype = job;
					Assert.True(d.vlvchk(), job);
					Assert.True(d.vncinp(), job);
				} else if (mode == 'E') {
					d.vncstr = job;
					d.eevchk();
					Assert.True(d.eevinp(), job);
				} else {
					int p = int.Parse(job);
					d.TEVconn = p / 100; d.TEVapp = p / 10 % 10; d.TEVfeatures = p % 10;
					if (d.ttype == 0)
						continue;
					d.tevidfnvt();
				}
				d.tevmain(mode == 'E' ? 'E' : 'T');
				if (d.rvar.indvc == 99 || d.lbSelIndex < 0)
					failed.Add(job);
			}
			Assert.Empty(failed);
		}
	}
}
