/*
 * Wraps a three-element float array, rcap[0] to rcap[2], in argument order.
 */
namespace Torlalia
{
	public struct TEV2cap
	{
		public float[] rcap;

		public TEV2cap(float rcap00, float rcap01, float rcap02)
		{
			rcap = new float[3];
			rcap[0] = rcap00;
			rcap[1] = rcap01;
			rcap[2] = rcap02;
		}
	}
}
