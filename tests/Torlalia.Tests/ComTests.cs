using System;
using System.IO;
using Xunit;

namespace Torlalia.Tests
{
	public class ComTests
	{
		// Created as examples/ComClient creates it: by ProgId where the runtime resolves one,
		// otherwise by its class, and used only through IJalnezaIDispatch.
		[Fact]
		public void ObjectCreatedAsAScriptDoesAnswersASelectionAndAPropertyCall()
		{
			Type t = null;
			try {
				t = Type.GetTypeFromProgID("Torlalia.JalnezaObject");
			} catch (NotImplementedException) {
			}
			var o = (IJalnezaIDispatch)Activator.CreateInstance(t ?? typeof(JalnezaObject));

			string r = o.DistSelect("22", "40", "90", "8", "?", "20", "?", "5", "7/8", "N");
			Assert.Matches(@"^D\w+-8-3/16-", r);
			Assert.InRange(o.RefPropT("22", 40, "P"), 68.0, 69.0);	// psig at 40 F
		}

		// The dew temperature and the whole capacity bypassed, as the bypass dialog takes them, rated
		// on the type's list as the dialog rates it; past the largest valve of the type, that valve.
		[Fact]
		public void BypassSelectionSizesTheValveForTheCapacity()
		{
			IJalnezaIDispatch o = new JalnezaObject();
			Assert.Equal("DR-3 65/80AR", o.DBVSelect("22", "40", "105", "95", "?", "Y", "5", "D"));
			Assert.Equal("DR-6 65/80AR", o.DBVSelect("22", "40", "105", "95", "?", "Y", "40", "D"));
		}

		[Fact]
		public void ElectricBypassSelectionNamesAnElectricValveSize()
		{
			IJalnezaIDispatch o = new JalnezaObject();
			Assert.Equal(" SDR-3", o.DBVSelect("22", "40", "105", "95", "?", "Y", "5", "S"));
		}

		[Fact]
		public void ElectricBypassSelectionTakesANamedSize()
		{
			IJalnezaIDispatch o = new JalnezaObject();
			Assert.Equal(" SDR-4", o.DBVSelect("22", "40", "105", "95", "4", "Y", "5", "S"));
		}

		// R-410A is refused for the A and D valves, as the bypass dialog refuses it, and taken for H.
		[Fact]
		public void BypassSelectionChecksTheRefrigerantForTheType()
		{
			IJalnezaIDispatch o = new JalnezaObject();
			Assert.Equal(Properties.Resources.ERR_COM01, o.DBVSelect("410A", "40", "105", "95", "?", "Y", "5", "A"));
			Assert.Equal("HGBE-5-95/115", o.DBVSelect("410A", "40", "105", "95", "?", "Y", "5", "H"));
		}

		// Preferences' "Save as default" names the settings file in userpath.txt beside the program;
		// the object reads it there, whatever the caller's working directory.
		[Fact]
		public void ObjectTakesTheSavedSettingsBesideTheProgram()
		{
			string dir = Path.GetDirectoryName(typeof(JalnezaObject).Assembly.Location);
			string settings = Path.GetTempFileName();
			File.WriteAllText(settings, "<settings><setting name=\"tunit\"><value>2</value></setting></settings>");
			File.WriteAllText(Path.Combine(dir, "userpath.txt"), settings + "\n");
			try
			{
				IJalnezaIDispatch o = new JalnezaObject();
				Assert.InRange(o.RefPropT("22", 40, "P"), 200.0, 215.0);	// psig at 40 C
			}
			finally
			{
				File.Delete(Path.Combine(dir, "userpath.txt"));
				File.Delete(settings);
			}
		}

		// A solenoid named with its one-letter E prefix is the size after it.
		[Fact]
		public void LiquidSolenoidSelectionTakesTheEPrefix()
		{
			IJalnezaIDispatch o = new JalnezaObject();
			Assert.Equal("E6S140 [2.8 psi/103%] *High", o.LSolSelect("22", "40", "90", "E6", "5", "Y", "Y"));
		}

		// R-410A's solenoids carry their high-pressure names, as the screen lists them.
		[Fact]
		public void LiquidSolenoidSelectionForR410ANamesEachSize()
		{
			IJalnezaIDispatch o = new JalnezaObject();
			Assert.Equal("ME10S140-HP", o.LSolSelect("410A", "40", "90", "10", "5", "Y", "N"));
			Assert.Equal("E43-HP", o.LSolSelect("410A", "40", "90", "43", "5", "Y", "N"));
		}

		// Past the largest head pressure control of the type, '?' names that valve, rated.
		[Fact]
		public void HeadPressureSelectionPastTheLargestValveNamesTheTypesLargest()
		{
			IJalnezaIDispatch o = new JalnezaObject();
			Assert.Equal("LAC-10 [752 *High/undef psi]", o.HPCSelect("22", "40", "100", "90", "90", "20", "?", "300", "Y", "L"));
		}

		[Fact]
		public void CrankCaseSelectionIsOnTheInterface()
		{
			IJalnezaIDispatch o = new JalnezaObject();
			Assert.StartsWith("CRO", o.CrankCaseSelect("22", "20", "50", "?", "?", "90", "?", "5", "Y"));
		}

		// A heat exchanger (Y) puts the colder TEV liquid into the loading when the settings file's
		// hussflag is true, and only then.
		[Fact]
		public void HeatExchangerSelectionsTakeTheHeatExchangerArgument()
		{
			var jo = new JalnezaObject();
			IJalnezaIDispatch o = jo;
			jo.hussflag = true;
			Assert.Equal("SVE-4-GA [100%] ", o.TEVSelectHX("22", "40", "100", "90", "Y", "40", "0", "0", "S", "?", "5", "Y"));
			Assert.Equal("SVE-4-GA [105%] ", o.TEVSelectHX("22", "40", "100", "90", "N", "40", "0", "0", "S", "?", "5", "Y"));
			Assert.NotEqual(o.EEVSelectHX("22", "40", "100", "90", "Y", "40", "0", "0", "?", "5", "Y"),
				o.EEVSelectHX("22", "40", "100", "90", "N", "40", "0", "0", "?", "5", "Y"));
			Assert.NotEqual(o.DistSelectHX("22", "40", "90", "Y", "40", "8", "?", "20", "?", "5", "7/8", "N"),
				o.DistSelectHX("22", "40", "90", "N", "40", "8", "?", "20", "?", "5", "7/8", "N"));
			jo.hussflag = false;
			Assert.Equal("SVE-4-GA [105%] ", o.TEVSelectHX("22", "40", "100", "90", "Y", "40", "0", "0", "S", "?", "5", "Y"));
		}
	}
}
