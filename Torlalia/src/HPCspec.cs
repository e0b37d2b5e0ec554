/*
 * Holds one record of eighteen values: a type character, two int designators, an R410A flag and
 * fourteen float coefficients and limits. The constructor copies each argument into its matching
 * field with no checks.
 */
namespace Torlalia
{
	public struct HPCspec
	{
		public char hpctype;
		public int vdesgn;
		public int bvdesgn;
		public bool r410A;
		public float port;
		public float kayint;
		public float arcoef;
		public float kaskcoef;
		public float skcoef;
		public float rhocoef;
		public float logwint;
		public float maxstroke;
		public float vgrad;
		public float strokeint;
		/// <summary>
		/// The b-prefixed trio repeats maxstroke, vgrad and strokeint as a second set; all are
		/// plain floats, so the compiler will not catch a transposed argument.
		/// </summary>
		public float bmaxstroke;
		public float bvgrad;
		public float bstrokeint;
		/// <summary>
		/// Stored apart from maxstroke; nothing in this struct links it to the r410A flag.
		/// </summary>
		public float r410amaxstroke;

		public HPCspec(char hpctype, int vdesgn, int bvdesgn, bool r410A,
			float port, float kayint, float arcoef, float kaskcoef, float skcoef,
			float rhocoef, float logwint, float maxstroke, float vgrad,
			float strokeint, float bmaxstroke, float bvgrad, float bstrokeint,
			float r410amaxstroke)
		{
			this.hpctype = hpctype;
			this.vdesgn = vdesgn;
			this.bvdesgn = bvdesgn;
			this.r410A = r410A;
			this.port = port;
			this.kayint = kayint;
			this.arcoef = arcoef;
			this.kaskcoef = kaskcoef;
			this.skcoef = skcoef;
			this.rhocoef = rhocoef;
			this.logwint = logwint;
			this.maxstroke = maxstroke;
			this.vgrad = vgrad;
			this.strokeint = strokeint;
			this.bmaxstroke = bmaxstroke;
			this.bvgrad = bvgrad;
			this.bstrokeint = bstrokeint;
			this.r410amaxstroke = r410amaxstroke;
		}
	}
}
