/*
 * Builds a league team and manages its logo images. The two constructors create a team either from
 * generated identity data or from an XML team node. Each then sets up empty rosters, formation and
 * stats collections, records, messages and draft picks for the current season and the next three.
 * Both constructors then choose a logo from the logos resource folder, resize it to 100x100 and
 * 25x25, and write PNG copies named after the team ID into the league's default pictures folder.
 * The logo properties read those files back or serve bitmaps kept as byte arrays, and the HTML
 * properties turn the same file lookup into image tags or external URLs. City and mascot names are
 * drawn from shared name lists in SessionState, which also record the names already taken.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Xml;
using PFS.Properties;
using System.IO;
using System.Drawing.Imaging;

namespace PFS
{
    public partial class Team
    {
        /// <summary>
        /// Creates a team without an XML source. IDs -1000 and -1001 copy the city of the league's
        /// first and second team; any other ID gets a random unused city and mascot. Only IDs above
        /// zero get playoff stats, message and bid lists, and draft picks, so teams built here with
        /// an ID of zero or below leave those unset.
        /// </summary>
        public Team(int teamid)
        {
            if (teamid == -1000)
            {
                string sbteampickvikings = SessionState.CurrentLeague.GetTeams()[0].City;
                City = sbteampickvikings;
                // The abbreviation is the city's first three characters, trimmed, or the whole
                // city when it is shorter than three: "Boston" gives "Bos" and "Al" stays "Al".
                Abbreviation = (City.Length < 3 ? City : City.Substring(0, 3).Trim());
                Mascot = sbteampickvikings + Language.str_Vikings;
            }
            else if (teamid == -1001)
            {
                string sbteampickbears = SessionState.CurrentLeague.GetTeams()[1].City;
                City = sbteampickbears;
                Abbreviation = (City.Length < 3 ? City : City.Substring(0, 3).Trim());
                Mascot = sbteampickbears + Language.str_Vikings;
            }
            else
            {
                City = GetCity();
                Abbreviation = (City.Length < 3 ? City : City.Substring(0, 3).Trim());
                Mascot = GetMascot();
            }
            

            Conference = string.Empty;
            Division = string.Empty;

            SaveBoxscores = true;
            SaveGameLogs = true;

            LastYearStandings = 0;

            // TeamID is assigned before the draft picks and logo file names below, which both use
            // it.
            TeamID = teamid;

            HeadCoach = string.Empty;

            Players = new List<Player>();
            PracticeSquad = new List<Player>();
            InjuredReserve = new List<Player>();
            ReleasedPlayers = new List<Player>();
            OffensiveFormations = new List<Formation>();
            DefensiveFormations = new List<Formation>();
            SpecialTeamsFormations = new List<Formation>();
            StatsCollection = new List<PlayerStats>();
            PlayoffStatsCollection = new List<PlayerStats>();

            // Season stats are tied to the league's current season; playoff stats are created only
            // for IDs above zero.
            SeasonStats = new PlayerStats(SessionState.CurrentLeague.GetCurrentSeason(), null, null);
            if (teamid > 0)
                PlayoffStats = new PlayerStats(SessionState.CurrentLeague.GetCurrentSeason(), null, null);

            Records = new Records();
            Records.InitRecords();

            if (teamid > 0)
            {
                Messages = new List<Message>();
                OutboundMessages = new List<Message>();
                ContractBids = new List<ContractBid>();
            }

            PlayerList = new List<Player>();
            CPURun = true;
            // AddFormations runs only after the three formation lists have been created above.
            AddFormations();
            if (teamid > 0)
            {
                DraftPicks = new List<DraftPick>();
                // The current season gets the league's draft rounds plus its added rounds, one
                // pick per round for this team.
                for (int i = 1; i <= SessionState.CurrentLeague.GetDraftRounds() + SessionState.CurrentLeague.GetAddDraftRounds(); i++)
                    DraftPicks.Add(new DraftPick(SessionState.CurrentLeague.GetCurrentSeason(), TeamID, i, 0));

                // Each of the next three seasons gets GetDraftRounds() picks, without the added
                // rounds. With 7 rounds and 2 added, a team starts with 9 + 3 × 7 = 30 picks.
                for (int y = SessionState.CurrentLeague.GetCurrentSeason() + 1; y <= SessionState.CurrentLeague.GetCurrentSeason() + 3; y++)
                {
                    for (int i = 1; i <= SessionState.CurrentLeague.GetDraftRounds(); i++)
                    {
                        DraftPicks.Add(new DraftPick(y, TeamID, i, 0));
                    }
                }
            }

            // The pictures folder must exist before the resized logos are saved into it.
            if (!Directory.Exists(SessionState.CurrentLeague.GetDefaultPicturesFolder()))
                Directory.CreateDirectory(SessionState.CurrentLeague.GetDefaultPicturesFolder());

            string path = Path.Combine(Path.Combine(Path.Combine(GameDataUtilities.GetResourceFolder(), Language.str_Logos), Language.str_NFL), Language.str_NFL);
            string newlogo = string.Empty;
            string newlogosmall = string.Empty;

            try
            {
                // newlogo is still empty at this point, so this constructor always picks a random
                // logo.
                if (newlogo == string.Empty)
                {
                    DirectoryInfo diR1 = new DirectoryInfo(path);
                    // Only files whose names contain the Language.str_dashJPEG marker are
                    // candidates. Each candidate is used as the small logo, and the same name with
                    // the marker removed names the large logo beside it.
                    List<string> filenames = diR1.GetFiles()
                     .Where(v => v.Name.Contains(Language.str_dashJPEG))
                     .Select(v => v.Name)
                     .ToList();

                    // If no file matches, indexing the empty list throws, and the catch below
                    // falls back to the default logo names.
                    int selectedLogo = GameDataUtilities.NextIntBetween(0, filenames.Count - 1);
                    newlogosmall = Path.Combine(path, filenames[selectedLogo]);
                    newlogo = newlogosmall.Replace(Language.str_dashJPEG, string.Empty);

                    // Colors are looked up from the logo name without the marker. They are applied
                    // only where the team has no color yet.
                    string[] teamcolors = GetTeamColors(filenames[selectedLogo].Replace(Language.str_dashJPEG, string.Empty));

                    if (TeamColor.IsEmpty)
                        TeamColor = ColorTranslator.FromHtml(teamcolors[0]);

                    if (TeamAlternateColor.IsEmpty)
                        TeamAlternateColor = ColorTranslator.FromHtml(teamcolors[1]);
                }
            }
            catch
            {
                //Override Logo Problems
                newlogo = Path.Combine(path, Language.str_file1file);
                // Any failure in the pick or in parsing a color lands here and switches to the
                // default logo pair. A color set before the failure is kept.
                newlogosmall = Path.Combine(path, Language.str_file1fileSmall);
            }

            try
            {
                // Each save step has its own try with an empty catch, so a missing or unreadable
                // logo only leaves the team without that image; construction still completes.
                if (File.Exists(newlogo))
                {
                    Bitmap logoBitmap = new Bitmap(newlogo);
                    // The resized bitmap is stored through OverrideTeamLogo, which keeps it as
                    // bytes.
                    OverrideTeamLogo = GameDataUtilities.ResizeBitmap(logoBitmap, 100, 100);
                    
                    string logopng = Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_png);

                    // The logo is saved as TeamID + str_png in the pictures folder. Any gif and
                    // jpg copies for the same ID are then deleted, so only the new PNG remains for
                    // this ID.
                    OverrideTeamLogo.Save(logopng, ImageFormat.Png);

                    if (File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_gif)))
                        File.Delete(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_gif));

                    if (File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_jpg)))
                        File.Delete(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_jpg));
                }
            }
            catch { }

            try
            {
                if (File.Exists(newlogosmall))
                {
                    Bitmap logoBitmapsmall = new Bitmap(newlogosmall);

                    // The small logo follows the same steps at 25x25, under the str_small name,
                    // and removes the small gif and jpg variants.
                    OverrideTeamLogoSmall = GameDataUtilities.ResizeBitmap(logoBitmapsmall, 25, 25);
                    string logopngsmall = Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_small);

                    OverrideTeamLogoSmall.Save(logopngsmall, ImageFormat.Png);

                    if (File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_smallgif)))
                        File.Delete(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_smallgif));

                    if (File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_smalljpg)))
                        File.Delete(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_smalljpg));
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds a team from an XML team node; season, conference, division and draft round count
        /// come from the caller. Attributes supply identity, colors, standings, ID and optional
        /// logo files. Random names are used when the city or mascot is missing or empty.
        /// </summary>
        public Team(XmlNode xmlTeam, int season, string conference, string division, int draftrounds)
        {
            if (xmlTeam.Attributes != null)
            {
                // An explicit city takes the Abbreviation attribute as it is, or an empty string
                // when that attribute is absent; nothing is derived from the city. Only a
                // generated city gets the three-character abbreviation.
                if (xmlTeam.Attributes[Language.str_City] != null && xmlTeam.Attributes[Language.str_City].Value.Length > 0)
                {
                    City = xmlTeam.Attributes[Language.str_City].Value;
                    Abbreviation = (xmlTeam.Attributes[Language.str_Abbreviation] == null ? string.Empty : xmlTeam.Attributes[Language.str_Abbreviation].Value);
                }
                else
                {
                    City = GetCity();
                    Abbreviation = (City.Length < 3 ? City : City.Substring(0, 3).Trim());
                }

                // A missing or empty Mascot attribute draws a random unused mascot.
                Mascot = (xmlTeam.Attributes[Language.str_Mascot] != null && xmlTeam.Attributes[Language.str_Mascot].Value.Length > 0 ? xmlTeam.Attributes[Language.str_Mascot].Value : GetMascot());

                if (xmlTeam.Attributes[Language.str_Color] != null)
                {
                    // A color value that ColorTranslator cannot parse is ignored. The color then
                    // stays empty, so the random logo branch below can still fill it when no logo
                    // file is given.
                    try { TeamColor = ColorTranslator.FromHtml(xmlTeam.Attributes[Language.str_Color].Value); }
                    catch { }
                }
                if (xmlTeam.Attributes[Language.str_Color2] != null)
                {
                    try { TeamAlternateColor = ColorTranslator.FromHtml(xmlTeam.Attributes[Language.str_Color2].Value); }
                    catch { }
                }
            }

            Conference = conference;
            Division = division;

            SaveBoxscores = true;
            SaveGameLogs = true;

            if (xmlTeam.Attributes != null)
            {
                // When Attributes exists, both LastYearStandings and ID are required. A missing
                // attribute makes .Value throw, and non-numeric text makes int.Parse throw, which
                // aborts construction.
                LastYearStandings = int.Parse(xmlTeam.Attributes[Language.str_LastYearStandings].Value);

                // TeamID must be read before the draft picks and logo file names below use it.
                TeamID = int.Parse(xmlTeam.Attributes[Language.str_ID].Value);
            }

            Players = new List<Player>();
            PracticeSquad = new List<Player>();
            InjuredReserve = new List<Player>();
            ReleasedPlayers = new List<Player>();
            OffensiveFormations = new List<Formation>();
            DefensiveFormations = new List<Formation>();
            SpecialTeamsFormations = new List<Formation>();
            StatsCollection = new List<PlayerStats>();
            PlayoffStatsCollection = new List<PlayerStats>();

            SeasonStats = new PlayerStats(season, null, null);
            // Unlike the other constructor, playoff stats, messages and bids are created for every
            // team loaded from XML.
            PlayoffStats = new PlayerStats(season, null, null);

            Records = new Records();
            Records.InitRecords();

            Messages = new List<Message>();
            OutboundMessages = new List<Message>();
            ContractBids = new List<ContractBid>();

            PlayerList = new List<Player>();
            CPURun = true;
            AddFormations();
            DraftPicks = new List<DraftPick>();


            // Current-season picks still use the league's round counts, while the next three
            // seasons use the draftrounds argument. With league values 7 and 2 and draftrounds 5,
            // the team gets 9 + 3 × 5 = 24 picks.
            for (int i = 1; i <= SessionState.CurrentLeague.GetDraftRounds() + SessionState.CurrentLeague.GetAddDraftRounds(); i++)
                DraftPicks.Add(new DraftPick(season, TeamID, i, 0));

            for (int y = season + 1; y <= season + 3; y++)
            {
                for (int i = 1; i <= draftrounds; i++)
                {
                    DraftPicks.Add(new DraftPick(y, TeamID, i, 0));
                }
            }

            if (!Directory.Exists(SessionState.CurrentLeague.GetDefaultPicturesFolder()))
                Directory.CreateDirectory(SessionState.CurrentLeague.GetDefaultPicturesFolder());

            string newlogo = string.Empty;
            string newlogosmall = string.Empty;

            string path = Path.Combine(Path.Combine(Path.Combine(GameDataUtilities.GetResourceFolder(), Language.str_Logos), Language.str_NFL), Language.str_NFL);

            // A logoFile attribute skips the random pick. The small logo then comes only from
            // logoFile2; without it newlogosmall stays empty, File.Exists returns false and no
            // small logo is written.
            if (xmlTeam.Attributes != null)
            {
                if (xmlTeam.Attributes[Language.str_logoFile] != null)
                    newlogo = Path.Combine(path, xmlTeam.Attributes[Language.str_logoFile].Value);

                if (xmlTeam.Attributes[Language.str_logoFile2] != null)
                    newlogosmall = Path.Combine(path, xmlTeam.Attributes[Language.str_logoFile2].Value);
            }

            try
            {
                // The random logo and colors are chosen only when no logoFile attribute was given,
                // using the same selection as the other constructor.
                if (newlogo == string.Empty)
                {
                    DirectoryInfo diR1 = new DirectoryInfo(path);
                    List<string> filenames = diR1.GetFiles()
                     .Where(v => v.Name.Contains(Language.str_dashJPEG))
                     .Select(v => v.Name)
                     .ToList();

                    int selectedLogo = GameDataUtilities.NextIntBetween(0, filenames.Count - 1);
                    newlogosmall = Path.Combine(path, filenames[selectedLogo]);
                    newlogo = newlogosmall.Replace(Language.str_dashJPEG, string.Empty);

                    string[] teamcolors = GetTeamColors(filenames[selectedLogo].Replace(Language.str_dashJPEG, string.Empty));

                    if (TeamColor.IsEmpty)
                        TeamColor = ColorTranslator.FromHtml(teamcolors[0]);

                    if (TeamAlternateColor.IsEmpty)
                        TeamAlternateColor = ColorTranslator.FromHtml(teamcolors[1]);
                }
            }
            catch
            {
                //Override Logo Problems
                newlogo = Path.Combine(path, Language.str_file1file);
                newlogosmall = Path.Combine(path, Language.str_file1fileSmall);
            }

            // Same save and clean-up steps as the other constructor, for both sizes.
            try
            {
                if (File.Exists(newlogo))
                {
                    Bitmap logoBitmap = new Bitmap(newlogo);
                    OverrideTeamLogo = GameDataUtilities.ResizeBitmap(logoBitmap, 100, 100);

                    string logopng = Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_png);

                    OverrideTeamLogo.Save(logopng, ImageFormat.Png);

                    if (File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_gif)))
                        File.Delete(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_gif));

                    if (File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_jpg)))
                        File.Delete(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_jpg));
                }
            }
            catch { }

            try
            {
                if (File.Exists(newlogosmall))
                {
                    Bitmap logoBitmapsmall = new Bitmap(newlogosmall);

                    OverrideTeamLogoSmall = GameDataUtilities.ResizeBitmap(logoBitmapsmall, 25, 25);
                    string logopngsmall = Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_small);

                    OverrideTeamLogoSmall.Save(logopngsmall, ImageFormat.Png);

                    if (File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_smallgif)))
                        File.Delete(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_smallgif));

                    if (File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_smalljpg)))
                        File.Delete(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_smalljpg));
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns a primary and an alternate HTML color string for a logo file name. The part
        /// before the first '-' is matched against the Language abbreviation constants. A name
        /// without '-', or with an unmatched prefix, gets the same pair as the first abbreviation.
        /// Callers read element 0 as TeamColor and element 1 as TeamAlternateColor, and every
        /// branch returns exactly two entries.
        /// </summary>
        public string[] GetTeamColors(string logo)
        {
            if (!logo.Contains('-'))
                return new string[] { "#320000", "#CDB4B5" };

            // Only the text before the first dash is compared: "AB-x" and "AB-x-y" both give "AB".
            string strippedlogo = logo.Split('-')[0];

            switch (strippedlogo)
            {
                case Language.str_Abrev1:
                    return new string[] { "#320000", "#CDB4B5" };
                case Language.str_Abrev2:
                    return new string[] { "#003013", "#CDB4B5" };
                case Language.str_Abrev3:
                    return new string[] { "#175BBC", "#CDB4B5" };
                case Language.str_Abrev4:
                    return new string[] { "#175B27", "#CDB4B5" };
                case Language.str_Abrev5:
                    return new string[] { "#CBA44C", "#CDB4B5" };
                case Language.str_Abrev6:
                    return new string[] { "#320D00", "#320000" };
                case Language.str_Abrev7:
                    return new string[] { "#531C2B", "#320000" };
                case Language.str_Abrev8:
                    return new string[] { "#00264F", "#CDB4B5" };
                case Language.str_Abrev9:
                    return new string[] { "#C61E31", "#320000" };
                case Language.str_Abrev10:
                    return new string[] { "#26440B", "#CDB4B5" };
                case Language.str_Abrev11:
                    return new string[] { "#28107A", "#320000" };
                case Language.str_Abrev12:
                    return new string[] { "#262254", "#C6A23B" };
                case Language.str_Abrev13:
                    return new string[] { "#004D2F", "#FFFFFF" };
                case Language.str_Abrev14:
                    return new string[] { "#25282A", "#FFFFFF" };
                case Language.str_Abrev15:
                    return new string[] { "#BC5800", "#FFFFFF" };
            }

            return new string[] { "#320000", "#CDB4B5" };
        }

        /// <summary>
        /// Picks a random first name from SessionState.FirstNames, loading the list on first use.
        /// It redraws while SessionState.CityNames already holds the name, then adds the chosen
        /// name to CityNames so later calls skip it.
        /// </summary>
        public string GetCity()
        {
            if (SessionState.FirstNames.Count == 0)
                GameDataUtilities.LoadFirstNames();

            // Names are trimmed before the uniqueness check, so entries that differ only in
            // surrounding spaces count as the same city.
            string city = SessionState.FirstNames[GameDataUtilities.NextIntBetween(0, SessionState.FirstNames.Count - 1)].Trim();
            while (SessionState.CityNames.Contains(city))
                city = SessionState.FirstNames[GameDataUtilities.NextIntBetween(0, SessionState.FirstNames.Count - 1)].Trim();

            SessionState.CityNames.Add(city);

            return city;
        }

        /// <summary>
        /// Same scheme for mascots: a random trimmed entry from SessionState.LastNames, redrawn
        /// while SessionState.NicknameList holds it, then recorded there.
        /// </summary>
        public string GetMascot()
        {
            if (SessionState.LastNames.Count == 0)
                GameDataUtilities.LoadLastNames();

            string mascot = SessionState.LastNames[GameDataUtilities.NextIntBetween(0, SessionState.LastNames.Count - 1)].Trim();
            while (SessionState.NicknameList.Contains(mascot))
                mascot = SessionState.LastNames[GameDataUtilities.NextIntBetween(0, SessionState.LastNames.Count - 1)].Trim();

            SessionState.NicknameList.Add(mascot);

            return mascot;
        }

        /// <summary>
        /// WatchList and NewsArticles are created on first read, so setting either to null just
        /// makes the next read create a fresh empty list.
        /// </summary>
        public List<int> WatchList
        {
            get
            {
                return _WatchList ?? (_WatchList = new List<int>());
            }
            set { _WatchList = value; }
        }

        public List<NewsMessage> NewsArticles
        {
            get
            {
                return _NewsArticles ?? (_NewsArticles = new List<NewsMessage>());
            }
            set { _NewsArticles = value; }
        }

        public string LastImportStatus
        {
            get { return _LastImportStatus; }
            set { _LastImportStatus = value; }
        }

        /// <summary>
        /// Keeps the logo as bytes. A bitmap in _TeamLogo is moved into _TeamLogoBytes on the first
        /// read and the field is cleared, so afterwards the bytes are the only source. Null or
        /// empty bytes read as null; otherwise each read decodes the bytes with ToBitmap.
        /// </summary>
        public Bitmap OverrideTeamLogo
        {
            get
            {
                if (_TeamLogo != null)
                {
                    _TeamLogoBytes = GameDataUtilities.ToByteArray(_TeamLogo);
                    _TeamLogo = null;
                }
                if (_TeamLogoBytes == null || _TeamLogoBytes.Length == 0)
                    return null;

                return GameDataUtilities.ToBitmap(_TeamLogoBytes);
            }
            set
            {
                _TeamLogoBytes = GameDataUtilities.ToByteArray(value);
            }
        }

        /// <summary>
        /// Same byte storage for the small logo, but the bytes go straight to ToBitmap without the
        /// null-or-empty check used by OverrideTeamLogo.
        /// </summary>
        public Bitmap OverrideTeamLogoSmall
        {
            get
            {
                if (_TeamLogoSmall != null)
                {
                    _TeamLogoSmallBytes = GameDataUtilities.ToByteArray(_TeamLogoSmall);
                    _TeamLogoSmall = null;
                }
                return GameDataUtilities.ToBitmap(_TeamLogoSmallBytes);
            }
            set
            {
                _TeamLogoSmallBytes = GameDataUtilities.ToByteArray(value);
            }
        }

        /// <summary>
        /// The endzone logo uses the same storage and falls back to
        /// ImageResources.ImageResource04() when ToBitmap yields null.
        /// </summary>
        public Bitmap OverrideTeamLogoEndzone
        {
            get
            {
                if (_TeamLogoEndzone != null)
                {
                    _TeamLogoEndzoneBytes = GameDataUtilities.ToByteArray(_TeamLogoEndzone);
                    _TeamLogoEndzone = null;
                }
                return GameDataUtilities.ToBitmap(_TeamLogoEndzoneBytes) ?? ImageResources.ImageResource04();
            }
            set
            {
                _TeamLogoEndzoneBytes = GameDataUtilities.ToByteArray(value);
            }
        }

        /// <summary>
        /// The midfield logo falls back to OverrideTeamLogo, which may itself be null.
        /// </summary>
        public Bitmap OverrideTeamLogoMidfield
        {
            get
            {
                if (_TeamLogoMidfield != null)
                {
                    _TeamLogoMidfieldBytes = GameDataUtilities.ToByteArray(_TeamLogoMidfield);
                    _TeamLogoMidfield = null;
                }
                return GameDataUtilities.ToBitmap(_TeamLogoMidfieldBytes) ?? OverrideTeamLogo;
            }
            set
            {
                _TeamLogoMidfieldBytes = GameDataUtilities.ToByteArray(value);
            }
        }

        /// <summary>
        /// Returns the stored logo if there is one. Otherwise it loads the first file found in the
        /// pictures folder, trying the TeamID png, gif and jpg names and then the shared str_file1
        /// file, and returns null if none exists. Each read of OverrideTeamLogo decodes again, so
        /// the check and the return decode the bytes twice.
        /// </summary>
        public Bitmap TeamLogo
        {
            get
            {
                if (OverrideTeamLogo != null)
                    return OverrideTeamLogo;

                string fileName = string.Empty;
                if (string.IsNullOrEmpty(fileName) && File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_png)))
                    fileName = Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_png);

                if (string.IsNullOrEmpty(fileName) && File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_gif)))
                    fileName = Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_gif);

                if (string.IsNullOrEmpty(fileName) && File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_jpg)))
                    fileName = Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_jpg);

                if (string.IsNullOrEmpty(fileName) && File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), Language.str_file1)))
                    fileName = Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), Language.str_file1);

                if (string.IsNullOrEmpty(fileName))
                    return null;

                Bitmap toReturn = null;
                // The image is copied into a new Bitmap inside the using blocks. Image.FromStream
                // needs its stream open for the image's lifetime, so the copy is what lets the
                // file be closed instead of staying locked.
                using (FileStream fs = new System.IO.FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    using (System.Drawing.Image img = System.Drawing.Image.FromStream(fs))
                    {
                        toReturn = new Bitmap(img);
                    }
                }
                return toReturn;
            }
        }

        /// <summary>
        /// Small counterpart of TeamLogo: it tries the str_small, str_smallgif and str_smalljpg
        /// names for the ID, then str_file1small.
        /// </summary>
        public Bitmap TeamLogo_Small
        {
            get
            {
                if (OverrideTeamLogoSmall != null)
                    return OverrideTeamLogoSmall;

                string fileName = string.Empty;
                if (string.IsNullOrEmpty(fileName) && File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_small)))
                    fileName = Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_small);

                if (string.IsNullOrEmpty(fileName) && File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_smallgif)))
                    fileName = Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_smallgif);

                if (string.IsNullOrEmpty(fileName) && File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_smalljpg)))
                    fileName = Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_smalljpg);

                if (string.IsNullOrEmpty(fileName) && File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), Language.str_file1small)))
                    fileName = Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), Language.str_file1small);

                if (string.IsNullOrEmpty(fileName))
                    return null;

                Bitmap toReturn = null;
                using (FileStream fs = new System.IO.FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    using (System.Drawing.Image img = System.Drawing.Image.FromStream(fs))
                    {
                        toReturn = new Bitmap(img);
                    }
                }
                return toReturn;
            }
        }

        public string TeamLogo_HTML_Internal
        {
            get
            {
                if (File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_png)))
                    return string.Format("<img src='file://{0}' />", Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_png));

                if (File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_gif)))
                    return string.Format("<img src='file://{0}' />", Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_gif));

                if (File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_jpg)))
                    return string.Format("<img src='file://{0}' />", Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_jpg));

                if (File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), Language.str_file1)))
                    return string.Format("<img src='file://{0}' />", Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), Language.str_file1));

                return string.Empty;
            }
        }

        /// <summary>
        /// Small variant with the same order as TeamLogo_Small and the same empty-string result
        /// when no file exists.
        /// </summary>
        public string TeamLogo_Small_HTML_Internal
        {
            get
            {

                if (File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_small)))
                    return string.Format("<img src='file://{0}' />", Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_small));

                if (File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_smallgif)))
                    return string.Format("<img src='file://{0}' />", Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_smallgif));

                if (File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_smalljpg)))
                    return string.Format("<img src='file://{0}' />", Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), TeamID + Language.str_smalljpg));

                if (File.Exists(Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), Language.str_file1small)))
                    return string.Format("<img src='file://{0}' />", Path.Combine(SessionState.CurrentLeague.GetDefaultPicturesFolder(), Language.str_file1small));

                return string.Empty;
            }
        }

        /// <summary>
        /// Checks the logo folder under the league data folder, not the pictures folder. It formats
        /// a URL from str_externalPath, the league's web root alias and str_furl, passing the ID
        /// and the file suffix as the two format arguments. The shared fallback passes str_file1
        /// with str_gif.
        /// </summary>
        public string TeamLogo_HTML_External
        {
            get
            {
                string path = Path.Combine(Path.Combine(Path.Combine(GameDataUtilities.GetLeagueDataFolder(), Language.str_Logos), Language.str_NFL), Language.str_NFL);

                if (File.Exists(Path.Combine(path, TeamID + Language.str_png)))
                    return string.Format(Language.str_externalPath + SessionState.CurrentLeague.GetWebRootAlias() + Language.str_furl, TeamID, Language.str_png);

                if (File.Exists(Path.Combine(path, TeamID + Language.str_gif)))
                    return string.Format(Language.str_externalPath + SessionState.CurrentLeague.GetWebRootAlias() + Language.str_furl, TeamID, Language.str_gif);

                if (File.Exists(Path.Combine(path, TeamID + Language.str_jpg)))
                    return string.Format(Language.str_externalPath + SessionState.CurrentLeague.GetWebRootAlias() + Language.str_furl, TeamID, Language.str_jpg);

                if (File.Exists(Path.Combine(path, Language.str_file1)))
                    return string.Format(Language.str_externalPath + SessionState.CurrentLeague.GetWebRootAlias() + Language.str_furl, Language.str_file1, Language.str_gif);

                return string.Empty;
            }
        }

        /// <summary>
        /// Small variant. Its fallback checks for str_file1small but formats the URL with str_file1
        /// and str_smallgif.
        /// </summary>
        public string TeamLogo_Small_HTML_External
        {
            get
            {
                string path = Path.Combine(Path.Combine(Path.Combine(GameDataUtilities.GetLeagueDataFolder(), Language.str_Logos), Language.str_NFL), Language.str_NFL);

                if (File.Exists(Path.Combine(path, TeamID + Language.str_small)))
                    return string.Format(Language.str_externalPath + SessionState.CurrentLeague.GetWebRootAlias() + Language.str_furl, TeamID, Language.str_small);

                if (File.Exists(Path.Combine(path, TeamID + Language.str_smallgif)))
                    return string.Format(Language.str_externalPath + SessionState.CurrentLeague.GetWebRootAlias() + Language.str_furl, TeamID, Language.str_smallgif);

                if (File.Exists(Path.Combine(path, TeamID + Language.str_smalljpg)))
                    return string.Format(Language.str_externalPath + SessionState.CurrentLeague.GetWebRootAlias() + Language.str_furl, TeamID, Language.str_smalljpg);

                if (File.Exists(Path.Combine(path, Language.str_file1small)))
                    return string.Format(Language.str_externalPath + SessionState.CurrentLeague.GetWebRootAlias() + Language.str_furl, Language.str_file1, Language.str_smallgif);

                return string.Empty;
            }
        }

        /// <summary>
        /// Created on first read, like WatchList, so reads never return null.
        /// </summary>
        public List<ContractBid> ContractBids
        {
            get
            {
                return m_ContractBids ?? (m_ContractBids = new List<ContractBid>());
            }
            set { m_ContractBids = value; }
        }
        /// <summary>
        /// DraftPicks and DraftRanking are plain field-backed lists with no lazy creation, unlike
        /// ContractBids.
        /// </summary>
        public List<DraftPick> DraftPicks
        {
            get { return m_DraftPicks; }
            set { m_DraftPicks = value; }
        }
        public List<int> DraftRanking
        {
            get { return m_DraftRanking; }
            set { m_DraftRanking = value; }
        }

        /// <summary>
        /// PlayerList wraps transientPlayers, and both constructors set it to a new empty list.
        /// </summary>
        public List<Player> PlayerList
        {
            get { return transientPlayers; }
            set { transientPlayers = value; }
        }
    }
}
