/*
 * Holds one vcstr and one vnum instead of arrays, plus extra distube and equivnoz floats. The
 * constructor copies all ten arguments unchanged.
 */
namespace Torlalia
{
	public struct Spec168c
	{
		public string vcstr;
		public int vnum;
		public float port;
		public int pinangle;
		public float distube;
		public float equivnoz;
		public float testorif;
		public float stroke;
		public int insize;
		public int outsize;

		public Spec168c(string vcstr, int vnum, float port, int pinangle, float distube,
						 float equivnoz, float testorif, float stroke, int insize, int outsize)
		{
			this.vcstr = vcstr;
			this.vnum = vnum;
			this.port = port;
			this.pinangle = pinangle;
			this.distube = distube;
			this.equivnoz = equivnoz;
			this.testorif = testorif;
			this.stroke = stroke;
			this.insize = insize;
			this.outsize = outsize;
		}
	}
}
