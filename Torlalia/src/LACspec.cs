/*
 * Holds one record of ten values, an int designator, an R410A flag and eight floats, copied
 * unchanged by the constructor. Its float fields share names with HPCspec's but lack its second
 * stroke set.
 */
namespace Torlalia
{
	public struct LACspec
	{
		public int vdesgn;
		public bool r410A;
		public float port;
		public float kayint;
		public float arcoef;
		public float kaskcoef;
		public float skcoef;
		public float rhocoef;
		public float logwint;
		public float maxstroke;

		public LACspec(int vdesgn, bool r410A, float port, float kayint, float arcoef,
			float kaskcoef, float skcoef, float rhocoef, float logwint, float maxstroke)
		{
			this.vdesgn = vdesgn;
			this.r410A = r410A;
			this.port = port;
			this.kayint = kayint;
			this.arcoef = arcoef;
			this.kaskcoef = kaskcoef;
			this.skcoef = skcoef;
			this.rhocoef = rhocoef;
			this.logwint = logwint;
			this.maxstroke = maxstroke;
		}
	}
}
