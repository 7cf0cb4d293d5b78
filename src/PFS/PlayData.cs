/*
 * A record of one play, serializable both by the .NET serializer and by protobuf-net. It holds a
 * sequence number, player coordinates for both teams, formation and play names, stat strings, a
 * game ID, the gain and the two team IDs. Most members are plain get/set wrappers over the tagged
 * fields. Down and ToGo are not stored; they are parsed from PlayByPlayData on each read.
 * OffensivePlay and DefensivePlay are also computed on each read, by resolving their name and
 * formation pairs through PlaySimulator.FindPlayByName.
 */
namespace PFS {

	[System.Serializable]
	[ProtoBuf.ProtoContract]
	public class PlayData {
		/// <summary>
		/// The ProtoMember numbers are the wire tags, so renumbering or reusing one stops
		/// previously serialized data from reading back into the same fields.
		/// </summary>
		[ProtoBuf.ProtoMember(1)]
		private short _Sequence;
		[ProtoBuf.ProtoMember(2)]
		private System.Collections.Generic.List<PlayerCoordinate> _OffensiveTeam = new System.Collections.Generic.List<PlayerCoordinate>();
		[ProtoBuf.ProtoMember(3)]
		private System.Collections.Generic.List<PlayerCoordinate> _DefensiveTeam = new System.Collections.Generic.List<PlayerCoordinate>();
		[ProtoBuf.ProtoMember(4)]
		private string _PlayByPlay;
		/// <summary>
		/// PlayByPlay is only stored, while PlayByPlayData is the '|'-delimited string that Down
		/// and ToGo split and parse.
		/// </summary>
		[ProtoBuf.ProtoMember(5)]
		private string _PlayByPlayData;
		[ProtoBuf.ProtoMember(6)]
		private string _OffensiveFormation;
		[ProtoBuf.ProtoMember(7)]
		private string _OffensivePlayName;
		[ProtoBuf.ProtoMember(8)]
		private string _DefensiveFormation;
		[ProtoBuf.ProtoMember(9)]
		private string _DefensivePlayName;
		[ProtoBuf.ProtoMember(10)]
		private System.Collections.Generic.List<string> _OffensiveStats = new System.Collections.Generic.List<string>();
		[ProtoBuf.ProtoMember(11)]
		private System.Collections.Generic.List<string> _DefensiveStats = new System.Collections.Generic.List<string>();
		[ProtoBuf.ProtoMember(12)]
		private int _GameID;
		[ProtoBuf.ProtoMember(13)]
		private int _Gain;
		[ProtoBuf.ProtoMember(14)]
		private int _OffensiveTeamID;
		[ProtoBuf.ProtoMember(15)]
		private int _DefensiveTeamID;
		public PlayData() : base() {
		}
		public short Sequence {
			get {
				return this._Sequence;
			}
			set {
				this._Sequence = value;
			}
		}
		public System.Collections.Generic.List<PlayerCoordinate> OffensiveTeam {
			get {
				return this._OffensiveTeam;
			}
			set {
				this._OffensiveTeam = value;
			}
		}
		public System.Collections.Generic.List<PlayerCoordinate> DefensiveTeam {
			get {
				return this._DefensiveTeam;
			}
			set {
				this._DefensiveTeam = value;
			}
		}
		public string PlayByPlay {
			get {
				return this._PlayByPlay;
			}
			set {
				this._PlayByPlay = value;
			}
		}
		public string PlayByPlayData {
			get {
				return this._PlayByPlayData;
			}
			set {
				this._PlayByPlayData = value;
			}
		}
		public string OffensiveFormation {
			get {
				return this._OffensiveFormation;
			}
			set {
				this._OffensiveFormation = value;
			}
		}
		public string OffensivePlayName {
			get {
				return this._OffensivePlayName;
			}
			set {
				this._OffensivePlayName = value;
			}
		}
		public string DefensiveFormation {
			get {
				return this._DefensiveFormation;
			}
			set {
				this._DefensiveFormation = value;
			}
		}
		public string DefensivePlayName {
			get {
				return this._DefensivePlayName;
			}
			set {
				this._DefensivePlayName = value;
			}
		}
		public System.Collections.Generic.List<string> OffensiveStats {
			get {
				return this._OffensiveStats;
			}
			set {
				this._OffensiveStats = value;
			}
		}
		public System.Collections.Generic.List<string> DefensiveStats {
			get {
				return this._DefensiveStats;
			}
			set {
				this._DefensiveStats = value;
			}
		}
		public int GameID {
			get {
				return this._GameID;
			}
			set {
				this._GameID = value;
			}
		}
		public int Gain {
			get {
				return this._Gain;
			}
			set {
				this._Gain = value;
			}
		}
		/// <summary>
		/// Down is the number that starts the fifth '|'-separated field of PlayByPlayData and ToGo
		/// the one that ends it: for "3 & 7" (see PlaySimulator.FillPlayData), Down is 3 and ToGo is
		/// 7. Both return 0 when the data is null or empty.
		/// </summary>
		public int Down {
			get {
				if (System.String.IsNullOrEmpty(this.PlayByPlayData) == false) {
					// Throws if the data has fewer than five fields or the field is not an
					// integer, since nothing here guards the index or the parse.
					return System.Int32.Parse( this.PlayByPlayData.Split( '|' )[4].Split( ' ' )[0]);
				}
				return 0;
			}
		}
		public int ToGo {
			get {
				if (System.String.IsNullOrEmpty(this.PlayByPlayData) == false) {
					// Index 2 assumes exactly one space on each side of the separator. "3  &  7",
					// with doubled spaces, splits into empty tokens at that index, and Parse then
					// throws.
					return System.Int32.Parse( this.PlayByPlayData.Split( '|' )[4].Split( ' ' )[2]);
				}
				return 0;
			}
		}
		/// <summary>
		/// The team IDs are stored independently of the OffensiveTeam and DefensiveTeam coordinate
		/// lists, and nothing in this class keeps them consistent.
		/// </summary>
		public int OffensiveTeamID {
			get {
				return this._OffensiveTeamID;
			}
			set {
				this._OffensiveTeamID = value;
			}
		}
		public int DefensiveTeamID {
			get {
				return this._DefensiveTeamID;
			}
			set {
				this._DefensiveTeamID = value;
			}
		}
		public Play OffensivePlay {
			get {
				// The lookup runs again on every read rather than being cached, so a change to
				// OffensivePlayName or OffensiveFormation shows up immediately.
				return PlaySimulator.FindPlayByName(this.OffensivePlayName, this.OffensiveFormation);
			}
		}
		public Play DefensivePlay {
			get {
				// This is the same lookup for the defensive side, pairing DefensivePlayName with
				// DefensiveFormation.
				return PlaySimulator.FindPlayByName(this.DefensivePlayName, this.DefensiveFormation);
			}
		}
	}
}
