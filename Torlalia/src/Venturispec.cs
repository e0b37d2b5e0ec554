/*
 * Holds one record of eight values: an int csize, a char ctype, a float vid, four int max counts
 * and a char matl, copied unchanged.
 */
namespace Torlalia
{
	public struct Venturispec
	{
		public int csize;
		public char ctype;
		public float vid;
		/// <summary>
		/// Has the same four max fields, in the same order, as DMODspec.
		/// </summary>
		public int max3_16;
		public int max1_4;
		public int max5_16;
		public int max3_8;
		public char matl;

		public Venturispec(int csize, char ctype, float vid, int max3_16, int max1_4,
			int max5_16, int max3_8, char matl)
		{
			this.csize = csize;
			this.ctype = ctype;
			this.vid = vid;
			this.max3_16 = max3_16;
			this.max1_4 = max1_4;
			this.max5_16 = max5_16;
			this.max3_8 = max3_8;
			this.matl = matl;
		}
	}
}
