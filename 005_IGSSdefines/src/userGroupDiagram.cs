/*
 * Links a group id to an IGSSOBJOAN; the typed Equals needs grpid to match and oan to match
 * through IGSSOBJOAN's ==.
 */
using System;

namespace IGSSdefines
{
    public class userGroupDiagram : IEquatable<userGroupDiagram>
    {
        public int grpid;
        public IGSSOBJOAN oan;

        public bool Equals(userGroupDiagram other)
        {
            return other.grpid == grpid && other.oan == oan;
        }
    }
}
