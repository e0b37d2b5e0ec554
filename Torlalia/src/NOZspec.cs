/*
 * Pairs a string with an int noznum and a double nozod, stored unchanged.
 */
namespace Torlalia
{
	public struct NOZspec
	{
		public string str;
		public int noznum;
		public double nozod;

		public NOZspec(string str, int noznum, double nozod)
		{
			this.str = str;
			this.noznum = noznum;
			this.nozod = nozod;
		}
	}
}
