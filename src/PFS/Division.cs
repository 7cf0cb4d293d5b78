using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;

namespace PFS
{
    /// <summary>
    /// Only m_Name and m_Teams are tagged, so protobuf-net saves and loads just the name and the
    /// team list.
    /// </summary>
    [ProtoContract]

    [Serializable]
    public sealed class Division
    {
        [ProtoMember(1)]
        private string m_Name;
        [ProtoMember(2)]
        private List<Team> m_Teams = new List<Team>();      
        
        public Division()
        { }

        public Division(string name)
        {
            Name(name);
            Teams(new List<Team>());
        }

        public string Name()
        { return m_Name; }

        public void Name(string n)
        { m_Name = n;  }

        public List<Team> Teams()
        { return m_Teams; }

        /// <summary>
        /// This keeps the given list itself, and a null argument is stored as null.
        /// </summary>
        public void Teams(List<Team> t)
        { m_Teams = t; }

       
    }
}
