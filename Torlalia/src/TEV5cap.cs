/*
 * Wraps a six-element float array, rcap[0] to rcap[5], filled in argument order; a default value
 * leaves rcap null.
 */
namespace Torlalia
{
	public struct TEV5cap
	{
		public float[] rcap;

		public TEV5cap(float rcap00, float rcap01, float rcap02, float rcap03, float rcap04, float rcap05)
		{
			rcap = new float[6];
			rcap[0] = rcap00;
			rcap[1] = rcap01;
			rcap[2] = rcap02;
			rcap[3] = rcap03;
			rcap[4] = rcap04;
			rcap[5] = rcap05;
		}
	}
}
