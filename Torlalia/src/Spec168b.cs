/*
 * Uses the same layout as Spec168a, but with four-element arrays and separate upport and lowport
 * values instead of one port.
 */
namespace Torlalia
{
	public struct Spec168b
	{
		/// <summary>
		/// Copies of the struct share this array, so writing through one copy changes the other.
		/// </summary>
		public string[] vcstr;
		public int[] vnum;
		public float upport;
		public float lowport;
		public int pinangle;
		public float testorif;
		public float stroke;
		public int insize;
		public int outsize;

		public Spec168b(string vcstr12, string vcstr22, string vcstr500, string vcstr502,
						 int vnum12, int vnum22, int vnum500, int vnum502, float upport, float lowport, int pinangle,
						 float testorif, float stroke, int insize, int outsize)
		{
			// Only slots 0-3 (12, 22, 500, 502) exist; index 4 throws IndexOutOfRangeException
			// here.
			vcstr = new string[4];
			vcstr[0] = vcstr12;
			vcstr[1] = vcstr22;
			vcstr[2] = vcstr500;
			vcstr[3] = vcstr502;
			vnum = new int[4];
			vnum[0] = vnum12;
			vnum[1] = vnum22;
			vnum[2] = vnum500;
			vnum[3] = vnum502;
			this.upport = upport;
			this.lowport = lowport;
			this.pinangle = pinangle;
			this.testorif = testorif;
			this.stroke = stroke;
			this.insize = insize;
			this.outsize = outsize;
		}
	}
}
