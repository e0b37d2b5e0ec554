/*
 * Holds the five-slot vcstr and vnum arrays of Spec168a plus two groups of four double
 * coefficients, suffixed 22 and 20, in place of testorif and stroke. The constructor fills slots
 * 0-4 in the order 12, 22, 500, 502, 410A.
 */
namespace Torlalia
{
	public struct Spec168g
	{
		public string[] vcstr;
		public int[] vnum;
		public float port;
		public int pinangle;
		/// <summary>
		/// Each group is stored as a, b, c, d in parameter order; these coefficients are doubles,
		/// while port stays a float.
		/// </summary>
		public double a22;
		public double b22;
		public double c22;
		public double d22;
		public double a20;
		public double b20;
		public double c20;
		public double d20;
		public int insize;
		public int outsize;

		public Spec168g(string vcstr12, string vcstr22, string vcstr500, string vcstr502, string vcstr410A,
						 int vnum12, int vnum22, int vnum500, int vnum502, int vnum410A,
						 float port, int pinangle, double a22, double b22, double c22, double d22,
						 double a20, double b20, double c20, double d20, int insize, int outsize)
		{
			vcstr = new string[5];
			vcstr[0] = vcstr12;
			vcstr[1] = vcstr22;
			vcstr[2] = vcstr500;
			vcstr[3] = vcstr502;
			vcstr[4] = vcstr410A;
			vnum = new int[5];
			vnum[0] = vnum12;
			vnum[1] = vnum22;
			vnum[2] = vnum500;
			vnum[3] = vnum502;
			vnum[4] = vnum410A;
			this.port = port;
			this.pinangle = pinangle;
			this.a22 = a22;
			this.b22 = b22;
			this.c22 = c22;
			this.d22 = d22;
			this.a20 = a20;
			this.b20 = b20;
			this.c20 = c20;
			this.d20 = d20;
			this.insize = insize;
			this.outsize = outsize;
		}
	}
}
