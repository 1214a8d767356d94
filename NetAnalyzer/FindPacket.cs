/*
 * Declares an empty class, which holds no state and does nothing.
 */
namespace NetAnalyzer
{
    class FindPacket
    {
    }
}
