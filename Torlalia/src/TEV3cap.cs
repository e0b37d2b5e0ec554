/*
 * Wraps a four-element float array, rcap[0] to rcap[3]; copies of the struct share it.
 */
namespace Torlalia
{
	public struct TEV3cap
	{
		public float[] rcap;

		public TEV3cap(float rcap00, float rcap01, float rcap02, float rcap03)
		{
			rcap = new float[4];
			rcap[0] = rcap00;
			rcap[1] = rcap01;
			rcap[2] = rcap02;
			rcap[3] = rcap03;
		}
	}
}
