/*
 * Holds one record of ten scalars: a vccode string, an int vnum and values including r22fr and
 * r22bp. The constructor copies each one unchanged, and the struct has no per-slot arrays.
 */
namespace Torlalia
{
	public struct Spec168e
	{
		public string vccode;
		public int vnum;
		public float r22fr;
		public float r22bp;
		public float port;
		public int pinangle;
		public float testorif;
		public float stroke;
		public int insize;
		public int outsize;

		public Spec168e(string vccode, int vnum, float r22fr, float r22bp, float port, int pinangle,
						float testorif, float stroke, int insize, int outsize)
		{
			this.vccode = vccode;
			this.vnum = vnum;
			this.r22fr = r22fr;
			this.r22bp = r22bp;
			this.port = port;
			this.pinangle = pinangle;
			this.testorif = testorif;
			this.stroke = stroke;
			this.insize = insize;
			this.outsize = outsize;
		}
	}
}
