/*
 * Pairs a protection id with a group id; the typed Equals needs both numbers to match.
 */
using System;

namespace IGSSdefines
{
    public class ugProtMember : IEquatable<ugProtMember>
    {
        public int protid;
        public int grpid;

        public bool Equals(ugProtMember other)
        {
            return other.grpid == grpid && other.protid == protid;
        }
    }
}
