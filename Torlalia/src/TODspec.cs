/*
 * Stores a string, an int diam and two doubles, tid and tcf, unchanged.
 */
namespace Torlalia
{
	public struct TODspec
	{
		public string str;
		public int diam;
		public double tid;
		public double tcf;

		public TODspec(string str, int diam, double tid, double tcf)
		{
			this.str = str;
			this.diam = diam;
			this.tid = tid;
			this.tcf = tcf;
		}
	}
}
