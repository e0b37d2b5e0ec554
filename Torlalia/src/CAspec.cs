/*
 * Holds one record of nine values; the constructor copies each argument unchanged into the public
 * field of the same name, with no checks.
 */
namespace Torlalia
{
	public struct CAspec
	{
		public int desgn;
		public bool hp;
		public int csize;
		public char ctype;
		public int nocores;
		public float rhocoef1;
		public float logwint1;
		public float rhocoef2;
		public float logwint2;


		/// <summary>
		/// Arguments are positional, so each rhocoef/logwint pair must be passed in order: set 1,
		/// then set 2.
		/// </summary>
		public CAspec (int desgn, bool hp, int csize, char ctype, int nocores,
			float rhocoef1, float logwint1, float rhocoef2, float logwint2)
		{
			this.desgn = desgn;
			this.hp = hp;
			this.csize = csize;
			this.ctype = ctype;
			this.nocores = nocores;
			this.rhocoef1 = rhocoef1;
			this.logwint1 = logwint1;
			this.rhocoef2 = rhocoef2;
			this.logwint2 = logwint2;
		}
	}
}
