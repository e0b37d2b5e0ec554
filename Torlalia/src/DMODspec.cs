/*
 * Holds one record of fourteen values as public fields; the constructor copies each argument
 * unchanged with no checks, so nothing here makes minnoz stay below maxnoz or keeps model or
 * noztype non-null.
 */
namespace Torlalia
{
	public struct DMODspec
	{
		public string model;
		public bool r717dist;
		public bool sctype;
		public int csize;
		public char ctype;
		/// <summary>
		/// The four max fields are filled in the order max3_16, max1_4, max5_16, max3_8; because
		/// all are int, swapped arguments at a call site still compile.
		/// </summary>
		public int max3_16;
		public int max1_4;
		public int max5_16;
		public int max3_8;
		public string noztype;
		public int minnoz;
		public int maxnoz;
		public char matl;
		public bool NoR410A_Dist;		// True = Not distributed with R410A

		public DMODspec(string model, bool r717dist, bool sctype, int csize, char ctype,
			int max3_16, int max1_4, int max5_16, int max3_8, string noztype, int minnoz, int maxnoz,
			char matl, bool NoR410A_Dist)
		{
			this.model = model;
			this.r717dist = r717dist;
			this.sctype = sctype;
			this.csize = csize;
			this.ctype = ctype;
			this.max3_16 = max3_16;
			this.max1_4 = max1_4;
			this.max5_16 = max5_16;
			this.max3_8 = max3_8;
			this.noztype = noztype;
			this.minnoz = minnoz;
			this.maxnoz = maxnoz;
			this.matl = matl;
			this.NoR410A_Dist = NoR410A_Dist;
		}
	}
}
