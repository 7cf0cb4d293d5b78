/*
 * Declares the saved state of a Team as fields for two serializers. protobuf-net writes only
 * fields that carry a ProtoMember tag, and it identifies each one by that number. The
 * [Serializable] attribute lets the runtime's field-based formatters write every field not marked
 * [NonSerialized]. Each logo is held twice: as a tagged byte array and as an untagged Bitmap, so
 * the protobuf stream carries only the bytes.
 */
namespace PFS {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    [Serializable, ProtoContract]
    [System.ComponentModel.TypeDescriptionProvider(typeof(BindingNameProvider))]
    public partial class Team {
        /// <summary>
        /// Saved protobuf data identifies each value by its tag number, not by the field's name or
        /// position. Changing or reusing a number makes older data load into a different field or
        /// be skipped.
        /// </summary>
        [ProtoMember(1)]
        private int teamid;
        [ProtoMember(2)]
        private string city;
        [ProtoMember(3)]
        private string mascot;
        [ProtoMember(4)]
        private string abbreviation;
        [ProtoMember(5)]
        private string conference;
        [ProtoMember(6)]
        private string division;
        [ProtoMember(7)]
        private int numgames;
        [ProtoMember(8)]
        private int lastyearstandings;
        [ProtoMember(10)]
        private PlayerStats seasonstats;
        [ProtoMember(11)]
        private PlayerStats playoffstats;
        [ProtoMember(12)]
        private List<PlayerStats> statscollection = new List<PlayerStats>();
        [ProtoMember(13)]
        private List<PlayerStats> playoffstatscollection = new List<PlayerStats>();
        [ProtoMember(14)]
        private List<Message> messages = new List<Message>();
        [ProtoMember(15)]
        private List<Message> outboundmessages = new List<Message>();
        [ProtoMember(17)]
        private Records m_Records;
        [ProtoMember(18)]
        private bool cpurun;
        [ProtoMember(19)]
        private bool saveboxscores;
        [ProtoMember(20)]
        private bool savegamelogs;
        /// <summary>
        /// [NonSerialized] keeps this out of field-based formatters, and without a ProtoMember tag
        /// protobuf skips it too, so it reads false after any load.
        /// </summary>
        [NonSerialized]
        private bool isDirty;
        [ProtoMember(21)]
        private string teampassword;
        [ProtoMember(22)]
        private string m_TeamOwner;
        [ProtoMember(23)]
        private string m_TeamAIM;
        [ProtoMember(24)]
        private string m_TeamEmail;
        [ProtoMember(37)]
        private System.Guid exportkey;
        /// <summary>
        /// Like isDirty, this is never written, so a freshly loaded Team starts with 0 here.
        /// </summary>
        [NonSerialized]
        private int cachedOverall;
        [ProtoMember(38)]
        private List<Player> players = new List<Player>();
        [ProtoMember(39)]
        private List<Player> practicesquad = new List<Player>();
        [ProtoMember(40)]
        private List<Player> injuredreserve = new List<Player>();
        /// <summary>
        /// The hex tags continue the decimal sequence: 0x29 is 41, right after injuredreserve's 40.
        /// </summary>
        [ProtoMember(0x29)]
        private List<Player> releasedplayers = new List<Player>();
        [ProtoMember(0x2a)]
        private List<Formation> m_OffensiveFormations = new List<Formation>();
        [ProtoMember(0x2b)]
        private List<Formation> m_DefensiveFormations = new List<Formation>();
        [ProtoMember(0x2c)]
        private List<Formation> m_SpecialTeamsFormations = new List<Formation>();
        /// <summary>
        /// Field-based formatters run no constructor or field initializer, so after such a load
        /// this is null rather than an empty list.
        /// </summary>
        [NonSerialized]
        private List<Player> transientPlayers = new List<Player>();
        [ProtoMember(0x2d)]
        private List<DraftPick> m_DraftPicks = new List<DraftPick>();
        [ProtoMember(0x2e)]
        public List<int> m_DraftRanking = new List<int>();
        [ProtoMember(0x2f)]
        private int lastyearconfstandings;
        [ProtoMember(0x30)]
        private int lastyearoverallstandings;
        [NonSerialized]
        private bool formationsAdded;
        [ProtoMember(0x34)]
        private string _TeamColor = string.Empty;
        [ProtoMember(0x35)]
        private string _TeamAlternateColor = string.Empty;
        [ProtoMember(0x36)]
        private byte[] _TeamLogoBytes;
        /// <summary>
        /// This field has no tag, so protobuf keeps only _TeamLogoBytes and this Bitmap is not
        /// restored by a protobuf load.
        /// </summary>
        private Bitmap _TeamLogo;
        [ProtoMember(0x37)]
        private byte[] _TeamLogoSmallBytes;
        private Bitmap _TeamLogoSmall;
        /// <summary>
        /// The tag 56 is written in decimal and falls between 0x37 (55) and 0x39 (57).
        /// </summary>
        [ProtoMember(56)]
        private byte[] _TeamLogoEndzoneBytes;
        private Bitmap _TeamLogoEndzone;
        [ProtoMember(0x39)]
        private List<PlayCallingPreference> _OffensivePlaycallingPreferences = new List<PlayCallingPreference>();
        [ProtoMember(0x3a)]
        private List<PlayCallingPreference> _DefensivePlaycallingPreferences = new List<PlayCallingPreference>();
        [ProtoMember(0x3b)]
        private string _ExportVersion;
        /// <summary>
        /// Six int-to-int maps follow, split into regular-season and playoff results. Each map
        /// starts empty on a new Team.
        /// </summary>
        [ProtoMember(60)]
        private Dictionary<int, int> _VersusTeamWins = new Dictionary<int, int>();
        [ProtoMember(0x3d)]
        private Dictionary<int, int> _VersusTeamLosses = new Dictionary<int, int>();
        [ProtoMember(0x3e)]
        private Dictionary<int, int> _VersusTeamTies = new Dictionary<int, int>();
        [ProtoMember(0x3f)]
        private Dictionary<int, int> _VersusTeamPlayoffWins = new Dictionary<int, int>();
        [ProtoMember(0x40)]
        private Dictionary<int, int> _VersusTeamPlayoffLosses = new Dictionary<int, int>();
        [ProtoMember(0x41)]
        private Dictionary<int, int> _VersusTeamPlayoffTies = new Dictionary<int, int>();
        [ProtoMember(0x42)]
        private double[] _CutSalaries;
        [ProtoMember(0x43)]
        private string _LastImportStatus;
        /// <summary>
        /// This list has no initializer, so it is null on a new Team. protobuf-net writes nothing
        /// for a null or empty list, so it can also be null after a load; _WatchList behaves the
        /// same way.
        /// </summary>
        [ProtoMember(0x44)]
        private List<NewsMessage> _NewsArticles;
        [ProtoMember(0x45)]
        private List<int> _WatchList;
        [ProtoMember(70)]
        private int _StrategyStarter;
        [ProtoMember(0x47)]
        private int _StrategyBackfield;
        [ProtoMember(0x48)]
        private int _StrategyPrimaryReceiver;
        /// <summary>
        /// Tag 16 appears out of numeric order, which is harmless because only the number matters
        /// in the stream.
        /// </summary>
        [ProtoMember(16)]
        private List<ContractBid> m_ContractBids = new List<ContractBid>();
        [ProtoMember(0x49)]
        private List<Playbook> _Playbooks = new List<Playbook>();
        [ProtoMember(0x4a)]
        private string _HeadCoach;
        [ProtoMember(0x4b)]
        private string _FieldType;
        [ProtoMember(0x4c)]
        private byte[] _TeamLogoMidfieldBytes;
        private Bitmap _TeamLogoMidfield;
        [ProtoMember(0x4d)]
        private Enums.Tempo _Tempo;

        /// <summary>
        /// protobuf-net calls this parameterless constructor by default when it creates a Team. The
        /// field initializers run as part of it, so the lists and maps exist before loaded items
        /// are added to them.
        /// </summary>
        public Team() {
        }
    }
}
