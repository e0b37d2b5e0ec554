/*
 * Holds one record of eleven scalars, from a vtype character to the pref and svalve strings,
 * copied unchanged; unlike Spec168e it has no testorif or r22bp field.
 */
namespace Torlalia
{
	public struct Spec168f
	{
		public char vtype;
		public string vccode;
		public int vnum;
		public float r22fr;
		public float port;
		public int pinangle;
		public float stroke;
		public int insize;
		public int outsize;
		public string pref;
		public string svalve;

		public Spec168f(char vtype, string vccode, int vnum, float r22fr, float port, int pinangle,
						float stroke, int insize, int outsize, string pref, string svalve)
		{
			this.vtype = vtype;
			this.vccode = vccode;
			this.vnum = vnum;
			this.r22fr = r22fr;
			this.port = port;
			this.pinangle = pinangle;
			this.stroke = stroke;
			this.insize = insize;
			this.outsize = outsize;
			this.pref = pref;
			this.svalve = svalve;
		}
	}
}
