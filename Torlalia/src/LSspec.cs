/*
 * Pairs a string with an int rldiam and a char refcode, stored unchanged.
 */
namespace Torlalia
{
	public struct LSspec
	{
		public string str;
		public int rldiam;
		public char refcode;

		public LSspec(string str, int rldiam, char refcode)
		{
			this.str = str;
			this.rldiam = rldiam;
			this.refcode = refcode;
		}
	}
}
