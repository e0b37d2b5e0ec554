/*
 * Mutable value type grouping a string, an int and a double, which its constructor sets together.
 */
namespace Torlalia
{
	public struct RLspec
	{
		public RLspec(string str, int rldiam, double rlid)
		{
			this.str = str;
			this.rldiam = rldiam;
			this.rlid = rlid;
		}
		#region State
		public string	str;
		public int	rldiam;
		public double	rlid;
		#endregion
	}
}
