using System;
using System.Collections.Generic;
using System.Linq;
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
            this.Name = name;
            this.Teams = new List<Team>();
        }

        public string Name
        {
            get
            { return m_Name; }
            set
            { m_Name = value; }
        }

        /// <summary>
        /// This keeps the given list itself, and a null argument is stored as null.
        /// </summary>
        public List<Team> Teams
        {
            get
            { return m_Teams; }
            set
            { m_Teams = value; }
        }

        /// <summary>
        /// A new list of the division's teams ordered by city, the order the schedule builders walk
        /// a division in.
        /// </summary>
        public List<Team> SortedTeams
        {
            get { return m_Teams.OrderBy(t => t.City).ToList(); }
        }

       
    }

    /// <summary>
    /// The method forms of Division's Name and Teams, as the schedule and league code calls them:
    /// Name() and Teams() read, Name(string) and Teams(List) set.
    /// </summary>
    public static class DivisionMethods
    {
        public static string Name(this Division division)
        { return division.Name; }

        public static void Name(this Division division, string n)
        { division.Name = n; }

        public static List<Team> Teams(this Division division)
        { return division.Teams; }

        public static void Teams(this Division division, List<Team> t)
        { division.Teams = t; }
    }
}
