/*
 * Holds the saved state of a league as private fields: name, season and id counters, draft and
 * publishing switches, the m_HOF_ integers, rule toggles, overtime formats and custom text. Every
 * field but two carries a protobuf-net ProtoMember tag, and protobuf-net identifies stored values
 * by that tag number, not by field name or order. The class is also marked Serializable for .NET
 * binary serialization. The two untagged fields are m_RuntimeFlag and the Bitmap.
 */
using System;
using static PFS.Records;
using System.Runtime.InteropServices;
using System.Drawing;
using static PFS.Top10Records;

namespace PFS
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public sealed partial class League : Object
    {
        #region Instance Variables

        /// <summary>
        /// Tag numbers are the contract with saved data: giving an existing member a new number
        /// means previously saved leagues load that value into a different field or drop it, and
        /// each number may appear on only one member.
        /// </summary>
        [ProtoBuf.ProtoMember(6)]
        private string leaguename;

        [ProtoBuf.ProtoMember(7)]
        private int currentseason;

        [ProtoBuf.ProtoMember(8)]
        private int lastplayerid;

        [ProtoBuf.ProtoMember(9)]
        private int lastgameid;

        /// <summary>
        /// protobuf-net writes enum fields as their integer values, so changing the numbers behind
        /// Enums.LeagueState, or behind the other enum types below, changes what saved leagues read
        /// back.
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        private Enums.LeagueState state;

        [ProtoBuf.ProtoMember(11)]
        private string leaguepassword;

        /// <summary>
        /// NonSerialized keeps this flag out of binary serialization, and with no ProtoMember tag
        /// protobuf-net skips it too, so its value never comes back from saved data.
        /// </summary>
        [NonSerialized]
        private bool m_RuntimeFlag;

        [ProtoBuf.ProtoMember(12)]
        private Guid exportkey;

        [ProtoBuf.ProtoMember(13)]
        private Guid leaguekey;

        [ProtoBuf.ProtoMember(14)]
        private Records m_Records;

        [ProtoBuf.ProtoMember(16)]
        private string m_Style;

        [ProtoBuf.ProtoMember(17)]
        private Draft m_CurrentDraft;

        [ProtoBuf.ProtoMember(18)]
        private int m_DraftRounds;

        [ProtoBuf.ProtoMember(19)]
        private string m_ChatIPAddress;

        [ProtoBuf.ProtoMember(20)]
        private Int16 m_ChatPortNumber;

        [ProtoBuf.ProtoMember(29)]
        private Enums.LeagueType m_LeagueType;

        [ProtoBuf.ProtoMember(30)]
        private Enums.LeagueFormat m_LeagueFormat;

        [ProtoBuf.ProtoMember(36)]
        private bool m_UseSalaryEngine;

        [ProtoBuf.ProtoMember(37)]
        private bool m_ExportPlayers;

        [ProtoBuf.ProtoMember(38)]
        private bool m_ExportPlayerPictures;

        [ProtoBuf.ProtoMember(39)]
        private bool m_PublishHTML;

        [ProtoBuf.ProtoMember(40)]
        private int mostrecentweekprocessed;

        [ProtoBuf.ProtoMember(43)]
        private bool m_SerpentineDraft;

        [ProtoBuf.ProtoMember(44)]
        private bool m_PublishDB;

        [ProtoBuf.ProtoMember(45)]
        private bool m_PublishPBP;

        [ProtoBuf.ProtoMember(46)]
        private bool m_PublishZip;

        [ProtoBuf.ProtoMember(48)]
        private int m_HOF_PassingYards;

        [ProtoBuf.ProtoMember(49)]
        private int m_HOF_RushingYards;

        [ProtoBuf.ProtoMember(50)]
        private Int32 m_HOF_ReceivingYards;

        [ProtoBuf.ProtoMember(51)]
        private Int32 m_HOF_Catches;

        [ProtoBuf.ProtoMember(52)]
        private Int32 m_HOF_Tackles;

        [ProtoBuf.ProtoMember(53)]
        private Int32 m_HOF_Sacks;

        [ProtoBuf.ProtoMember(54)]
        private Int32 m_HOF_Interceptions;

        [ProtoBuf.ProtoMember(55)]
        private Int32 m_HOF_Points;

        [ProtoBuf.ProtoMember(56)]
        private Int32 m_HOF_Pancakes;

        [ProtoBuf.ProtoMember(57)]
        private bool m_ArchiveHTML;

        [ProtoBuf.ProtoMember(58)]
        private bool m_ChangedFormat;

        [ProtoBuf.ProtoMember(59)]
        private bool m_Redraft;

        [ProtoBuf.ProtoMember(63)]
        private byte[] _LeagueBackgroundBytes;
        /// <summary>
        /// Has no ProtoMember tag, so protobuf-net neither writes nor reads this Bitmap. Of these
        /// two fields, only the tagged byte array above reaches protobuf output.
        /// </summary>
        Bitmap _LeagueBackground;

        [ProtoBuf.ProtoMember(64)]
        private Boolean _DisableInjuries;

        [ProtoBuf.ProtoMember(65)]
        private Boolean _DisablePlayDisplay;

        [ProtoBuf.ProtoMember(66)]
        private Boolean _DisableHTMLMenu;

        [ProtoBuf.ProtoMember(67)]
        private Int32 m_HOF_PassTDs;

        [ProtoBuf.ProtoMember(68)]
        private Int32 m_HOF_RushTDs;

        [ProtoBuf.ProtoMember(69)]
        private Int32 m_HOF_RecTDs;

        [ProtoBuf.ProtoMember(70)]
        private Int32 m_HOF_FGM;

        [ProtoBuf.ProtoMember(71)]
        private Int32 m_HOF_XPM;

        [ProtoBuf.ProtoMember(72)]
        private Int32 m_HOF_PuntsInside20;

        [ProtoBuf.ProtoMember(74)]
        private Boolean _DisableHiddenScores;

        [ProtoBuf.ProtoMember(75)]
        private Boolean _DisallowTeamsExceedCapForExtensions;

        [ProtoBuf.ProtoMember(76)]
        private Int32 _PenaltyForDroppingPlayer;

        [ProtoBuf.ProtoMember(77)]
        private Enums.OvertimeFormat _LeagueOvertimeFormat;

        [ProtoBuf.ProtoMember(78)]
        private Enums.OvertimeFormat _LeaguePlayoffOvertimeFormat;

        [ProtoBuf.ProtoMember(79)]
        private Top10Records _LeagueTop10Records;

        [ProtoBuf.ProtoMember(81)]
        private string _LeagueNewspaperName;

        [ProtoBuf.ProtoMember(82)]
        private Int32 _TradeDeadlineWeek;

        [ProtoBuf.ProtoMember(84)]
        private string _ChampionshipGameName;

        [ProtoBuf.ProtoMember(85)]
        private Boolean _DisableCustomPlaybooks;

        /// <summary>
        /// Without AsReference, protobuf-net writes each Team as a nested message, so after loading
        /// these two fields hold their own Team instances rather than shared references.
        /// </summary>
        [ProtoBuf.ProtoMember(86)]
        private Team _NFCProBowlTeam;

        [ProtoBuf.ProtoMember(87)]
        private Team _AFCProBowlTeam;

        [ProtoBuf.ProtoMember(88)]
        private Enums.RatingMethod _PlayerRatingMethod;

        [ProtoBuf.ProtoMember(89)]
        private Boolean _ReseedPlayoffs;

        [ProtoBuf.ProtoMember(90)]
        private Enums.PlayerImportType _PlayerImportType;

        [ProtoBuf.ProtoMember(91)]
        private double m_MaxSalaryDraft;

        /// <summary>
        /// Nullable, so protobuf-net writes nothing when it is null and a loaded league keeps null.
        /// That lets "not set" stay distinct from an explicit 0 preseason games.
        /// </summary>
        [ProtoBuf.ProtoMember(92)]
        private int? _NumberOfPreseasonGames;

        [ProtoBuf.ProtoMember(93)]
        private bool _PersonalitiesEnabled;

        [ProtoBuf.ProtoMember(94)]
        private bool _DisableChampionshipGame;

        [ProtoBuf.ProtoMember(95)]
        private string _CustomCSS;

        [ProtoBuf.ProtoMember(96)]
        private string _PlayerBubbleText;

        [ProtoBuf.ProtoMember(97)]
        private string _ForumLink;

        [ProtoBuf.ProtoMember(98)]
        private bool _EnableStrictCap;

        [ProtoBuf.ProtoMember(107)]
        private int m_RushingModifier;

        [ProtoBuf.ProtoMember(108)]
        private int m_PassingModifier;

        /// <summary>
        /// The highest tag used here is 112. A new member needs a number not already taken, and
        /// numbers above 112 cannot clash with any tag on this list.
        /// </summary>
        [ProtoBuf.ProtoMember(112)]
        private bool m_UnlockDepthChart;

        #endregion
    }
}
