using System;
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
	}
}
