// A COM client's part, as a script does it: create Torlalia.JalnezaObject and call it through
// IJalnezaIDispatch.
//   ComClient.exe refrigerant te tc tl tevtype syscap [property]
//   e.g. mono ComClient.exe 22 40 100 90 S 5 P
using System;
using Torlalia;

namespace ComClient
{
	public static class Program
	{
		/// <summary>
		/// By its ProgId where the runtime resolves one (a registered COM class on Windows);
		/// otherwise by its class, the object then being used through the same interface.
		/// </summary>
		public static IJalnezaIDispatch Create ()
		{
			Type t = null;
			string why = "not registered";
			try {
				t = Type.GetTypeFromProgID ("Torlalia.JalnezaObject");
			} catch (Exception e) {
				why = e.Message;
			}
			if (t == null) {
				Console.WriteLine ("ProgId Torlalia.JalnezaObject not resolved here (" + why + "): creating the class");
				t = typeof (JalnezaObject);
			}
			return (IJalnezaIDispatch)Activator.CreateInstance (t);
		}

		public static int Main (string[] args)
		{
			if (args.Length < 6) {
				Console.WriteLine ("usage: ComClient refrigerant te tc tl tevtype syscap [property]");
				return 1;
			}
			IJalnezaIDispatch o = Create ();

			Console.WriteLine ("SetNIST: " + o.SetNIST ());
			string u = o.GetUnits ();
			Console.Write ("GetUnits (t p h s v l m e):");
			foreach (char c in u)
				Console.Write (" " + (int)c);
			Console.WriteLine ();
			Console.WriteLine ("TEVSelect:");
			Console.WriteLine (o.TEVSelect (args[0], args[1], args[2], args[3], "0", "0", args[4], "?", args[5], "Y"));
			string p = args.Length > 6 ? args[6] : "P";
			Console.WriteLine ("RefPropT(" + args[0] + ", " + args[1] + ", " + p + "): " +
				o.RefPropT (args[0], Convert.ToDouble (args[1]), p));
			return 0;
		}
	}
}
