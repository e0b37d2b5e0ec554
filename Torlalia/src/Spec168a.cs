/*
 * Holds one record whose per-slot values are kept in two parallel five-element arrays, next to six
 * scalar fields. The constructor builds both arrays, so index i of vcstr and index i of vnum come
 * from the same parameter suffix.
 */
namespace Torlalia
{
	public struct Spec168a
	{
		/// <summary>
		/// As an array field, it is shared between struct copies and is null in a default value.
		/// </summary>
		public string[] vcstr;
		public int[] vnum;
		public float port;
		public int pinangle;
		public float testorif;
		public float stroke;
		public int insize;
		public int outsize;

		public Spec168a(string vcstr12, string vcstr22, string vcstr500, string vcstr502, string vcstr410A,
						 int vnum12, int vnum22, int vnum500, int vnum502, int vnum410A,
						 float port, int pinangle, float testorif, float stroke, int insize, int outsize)
		{
			// Slot order comes from the parameter suffixes: 0=12, 1=22, 2=500, 3=502, 4=410A.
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
			this.testorif = testorif;
			this.stroke = stroke;
			this.insize = insize;
			this.outsize = outsize;
		}
	}
}
