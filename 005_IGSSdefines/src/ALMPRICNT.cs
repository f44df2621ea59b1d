/*
 * Two short counters, active and acked, kept in one struct.
 */
namespace IGSSdefines
{
    public struct ALMPRICNT
    {
        public short active;
        public short acked;
    }
}
