/*
 * Holds one board cell as x and y indices into the padded grid.
 */
namespace Horse
{
    struct CSPoint
    {
        public int x;
        public int y;
    }
}
