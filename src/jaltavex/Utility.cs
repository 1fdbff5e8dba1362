/*
 * Generic helper that swaps two variables by reference through a temporary.
 */
namespace jaltavex
{
    public class Utility
    {
        public static void Swap<T>(ref T p1, ref T p2)
        {
            T temp = p1;
            p1 = p2;
            p2 = temp;
        }
    }
}
