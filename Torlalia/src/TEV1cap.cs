/*
 * Wraps a two-element float array, rcap[0] and rcap[1], filled from the constructor.
 */
namespace Torlalia
{
	public struct TEV1cap
	{
		public float[] rcap;

		public TEV1cap(float rcap00, float rcap01)
		{
			rcap = new float[2];
			rcap[0] = rcap00;
			rcap[1] = rcap01;
		}
	}
}
