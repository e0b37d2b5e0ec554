/*
 * Holds one record of nine scalars: a vcstr string, an int vnum and float and int values such as
 * port, stroke, insize and outsize. The constructor copies each one unchanged.
 */
namespace Torlalia
{
	public struct TREVspec
	{
		public string vcstr;
		public int vnum;
		public float r22fr;
		public float port;
		public int pinangle;
		public float testorif;
		public float stroke;
		public int insize;
		public int outsize;

		public TREVspec(string vcstr, int vnum, float r22fr, float port, int pinangle,
			float testorif, float stroke, int insize, int outsize)
		{
			this.vcstr = vcstr;
			this.vnum = vnum;
			this.r22fr = r22fr;
			this.port = port;
			this.pinangle = pinangle;
			this.testorif = testorif;
			this.stroke = stroke;
			this.insize = insize;
			this.outsize = outsize;
		}
	}
}
