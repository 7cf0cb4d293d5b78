/*
 * Stores a conference's name and its list of Division objects as protobuf-net members 1 and 2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PFS
{
    [Serializable()]
    [ProtoBuf.ProtoContract()]
    public sealed class Conference
    {
        [ProtoBuf.ProtoMember(1)]
        private string m_Name;

        [ProtoBuf.ProtoMember(2)]
        private List<Division> m_Divisions = new List<Division>();

        public Conference()
        {
        }
        /// <summary>
        /// Replaces the initializer's list with another empty one, so a named conference starts
        /// with no divisions.
        /// </summary>
        public Conference(string n)
        {
            SetName(n);
            SetDivisions(new List<Division>());
        }

        public string GetName()
        {
            return m_Name;
        }

        public void SetName(string name)
        {
            m_Name = name;
        }

        /// <summary>
        /// Returns the stored list itself, so callers add or remove divisions directly on it.
        /// </summary>
        public List<Division> GetDivisions()
        {
            return m_Divisions;
        }

        public void SetDivisions(List<Division> divisions)
        {
            m_Divisions = divisions;
        }
    }
}
