/*
 * Two GRE version numbers, 0 and 1, held as int.
 */
namespace MelbeTra
{
    public enum GREVersion
    {
        GREv0 = 0x00000000,
        GREv1 = 0x00000001
    }
}
