/*
 * Pairs a station name with a control string through two plain properties; the typed Equals
 * matches both strings, and selfReference returns the same instance.
 */
using System;

namespace IGSSdefines
{
    public class validStations : IEquatable<validStations>
    {
        private string m_stationName;
        private string m_controlString;

        /// <summary>
        /// Uses string ==, which is ordinal and case-sensitive, so "A" and "a" differ while two
        /// null strings count as equal.
        /// </summary>
        public bool Equals(validStations other)
        {
            return other.stationName == m_stationName && other.controlString == m_controlString;
        }
        public string controlString {
            get {
                return m_controlString;
            }
            set {
                m_controlString = value;
            }
        }
        public string stationName {
            get {
                return m_stationName;
            }
            set {
                m_stationName = value;
            }
        }
        public validStations selfReference { get { return this; } }
    }
}
