/*
 * Holds one player's fourteen integer ratings, plus the player id and a season stamp. The numbered
 * private fields make it serializable both by the .NET binary formatter and by protobuf.
 * Construction and Clone both read the current league's season from SessionState, so a league has
 * to be loaded before either is used. A clone keeps every rating of its source but takes the
 * current season in place of the source's stamp.
 */
using System;

namespace PFS
{
    [Serializable()]
    [global::ProtoBuf.ProtoContract()]
    public class PlayerAttributes : ICloneable
    {
        /// <summary>
        /// Protobuf stores these fields by the numbers 1 to 16, not by name or order. Renumbering
        /// or reusing a number would read earlier saved data into the wrong rating, so new fields
        /// need new numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        private int sequence;
        [global::ProtoBuf.ProtoMember(2)]
        private int strength;
        [global::ProtoBuf.ProtoMember(3)]
        private int agility;
        [global::ProtoBuf.ProtoMember(4)]
        private int arm;
        [global::ProtoBuf.ProtoMember(5)]
        private int speed;
        [global::ProtoBuf.ProtoMember(6)]
        private int hands;
        [global::ProtoBuf.ProtoMember(7)]
        private int intelligence;
        [global::ProtoBuf.ProtoMember(8)]
        private int accuracy;
        [global::ProtoBuf.ProtoMember(9)]
        private int passblocking;
        [global::ProtoBuf.ProtoMember(10)]
        private int runblocking;
        [global::ProtoBuf.ProtoMember(11)]
        private int tackling;
        [global::ProtoBuf.ProtoMember(12)]
        private int kickdistance;
        [global::ProtoBuf.ProtoMember(13)]
        private int kickaccuracy;
        [global::ProtoBuf.ProtoMember(14)]
        private int endurance;
        [global::ProtoBuf.ProtoMember(15)]
        private int potential;
        [global::ProtoBuf.ProtoMember(16)]
        private int playerid;

        /// <summary>
        /// Every new instance is stamped with the current league's season, so a league must be
        /// current before one is built. A deserializer that runs this constructor then replaces it
        /// with the stored sequence.
        /// </summary>
        public PlayerAttributes()
        {
            this.Sequence = SessionState.CurrentLeague.GetCurrentSeason();
        }

        #region ICloneable Members

        /// <summary>
        /// This explicit interface version forwards to the typed Clone, so callers going through
        /// ICloneable also get the season restamp.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// MemberwiseClone copies every field, and since all of them are ints the copy shares
        /// nothing with the source. It keeps the runtime type, so the cast does not yield null,
        /// even for a derived instance.
        /// </summary>
        public virtual PlayerAttributes Clone()
        {
            PlayerAttributes myplayerAtts = this.MemberwiseClone() as PlayerAttributes;
            myplayerAtts.Sequence = SessionState.CurrentLeague.GetCurrentSeason(); //clones are stamped with the current season.

            return myplayerAtts;
        }
        #endregion

        #region Properties

        [Tag("PlayerID")]
        public int PlayerID
        {
            get { return playerid; }
            set { playerid = value; }
        }
        /// <summary>
        /// This is exposed under the tag Season although the member is named Sequence. It holds the
        /// season number stamped by the constructor or by Clone.
        /// </summary>
        [Tag("Season")]
        public int Sequence
        {
            get { return sequence; }
            set { sequence = value; }
        }

        [Tag("Strength")]
        public int Strength
        {
            get { return strength; }
            set { strength = value; }
        }
        [Tag("Agility")]
        public int Agility
        {
            get { return agility; }
            set { agility = value; }
        }
        [Tag("Arm")]
        public int Arm
        {
            get { return arm; }
            set { arm = value; }
        }
        [Tag("Speed")]
        public int Speed
        {
            get { return speed; }
            set { speed = value; }
        }
        [Tag("Hands")]
        public int Hands
        {
            get { return hands; }
            set { hands = value; }
        }
        [Tag("Intelligence")]
        public int Intelligence
        {
            get { return intelligence; }
            set { intelligence = value; }
        }
        [Tag("Accuracy")]
        public int Accuracy
        {
            get { return accuracy; }
            set { accuracy = value; }
        }
        /// <summary>
        /// The property order here differs from the field numbers: RunBlocking is field 10 and
        /// PassBlocking is field 9, and only the numbers decide how they are stored.
        /// </summary>
        [Tag("RunBlocking")]
        public int RunBlocking
        {
            get { return runblocking; }
            set { runblocking = value; }
        }
        [Tag("PassBlocking")]
        public int PassBlocking
        {
            get { return passblocking; }
            set { passblocking = value; }
        }
        [Tag("Tackling")]
        public int Tackling
        {
            get { return tackling; }
            set { tackling = value; }
        }

        [Tag("Endurance")]
        public int Endurance
        {
            get { return endurance; }
            set { endurance = value; }
        }
        [Tag("KickDistance")]
        public int KickDistance
        {
            get { return kickdistance; }
            set { kickdistance = value; }
        }
        [Tag("KickAccuracy")]
        public int KickAccuracy
        {
            get { return kickaccuracy; }
            set { kickaccuracy = value; }
        }

        /// <summary>
        /// Potential is the one property here without a Tag attribute.
        /// </summary>
        public int Potential
        {
            get { return potential; }
            set { potential = value; }
        }
        #endregion
    }
}
