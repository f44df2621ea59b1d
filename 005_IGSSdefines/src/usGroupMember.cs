/*
 * Pairs a user id with a group id; the typed Equals needs both numbers to match.
 */
using System;

namespace IGSSdefines
{
    public class usGroupMember : IEquatable<usGroupMember>
    {
        public int uid;
        public int grpid;

        public bool Equals(usGroupMember other)
        {
            return other.uid == uid && other.grpid == grpid;
        }
    }
}
