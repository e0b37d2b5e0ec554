/*
 * Pairs a string with an integer as a value type, copied whole on assignment.
 */
namespace Torlalia
{
    public struct RefIDArray
    {
        public string refr;
        public int rid;

        public RefIDArray(string refr, int rid)
        {
            this.refr=refr;
            this.rid=rid;
        }
    }
}
