/*
 * Holds the data every formation shares (an enum name, a type string, a depth chart and an image
 * string) and is the base for sixteen registered subclasses. Protocol Buffers serializes it
 * polymorphically through those subclasses, and the Serializable attribute also allows .NET binary
 * serialization.
 */
using System;
using System.Collections.Generic;

namespace PFS
{
    /// <summary>
    /// Subtype tags 5 to 20 must stay unique and must not clash with member tags 1 to 4, and
    /// changing any tag breaks reading of data already serialized.
    /// </summary>
    [ProtoBuf.ProtoContract]
    [ProtoBuf.ProtoInclude(5, typeof(ProSet))]
    [ProtoBuf.ProtoInclude(9, typeof(Punt))]
    [ProtoBuf.ProtoInclude(13, typeof(Defense34))]
    [ProtoBuf.ProtoInclude(19, typeof(FGDefense))]
    [ProtoBuf.ProtoInclude(16, typeof(Cover2))]
    [ProtoBuf.ProtoInclude(8, typeof(Shotgun))]
    [ProtoBuf.ProtoInclude(6, typeof(IFormation))]
    [ProtoBuf.ProtoInclude(10, typeof(FG))]
    [ProtoBuf.ProtoInclude(20, typeof(TwoTE))]
    [ProtoBuf.ProtoInclude(14, typeof(Nickel))]
    [ProtoBuf.ProtoInclude(17, typeof(KickoffReturn))]
    [ProtoBuf.ProtoInclude(18, typeof(PuntReturn))]
    [ProtoBuf.ProtoInclude(12, typeof(Defense43))]
    [ProtoBuf.ProtoInclude(7, typeof(Spread))]
    [ProtoBuf.ProtoInclude(15, typeof(Dime))]
    [ProtoBuf.ProtoInclude(11, typeof(Kickoff))]
    [Serializable()]
    public class Formation
    {
        [ProtoBuf.ProtoMember(1)]
		private Enums.Formation m_Name;
        [ProtoBuf.ProtoMember(2)] 
        private string m_Type;
        [ProtoBuf.ProtoMember(3)] 
        private DepthChart m_DepthChart;
        [ProtoBuf.ProtoMember(4)] 
        private string m_Image;

        /// <summary>
        /// The parameterless constructor lets the serializers create an instance before filling its
        /// fields.
        /// </summary>
        public Formation()
        {
        }
		
        public Enums.Formation Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
        public string Image
        {
            get { return m_Image; }
            set { m_Image = value; }
        }
        public DepthChart DepthChart
        {
            get { return m_DepthChart; }
            set { m_DepthChart = value; }
        }  

        /// <summary>
        /// The base version always throws NotSupportedException, so a position list for a slot
        /// comes only from a subclass override.
        /// </summary>
        public virtual List<Enums.Position> GetPositionList(int Slot)
        {
            throw new NotSupportedException();
        }
    }
}
