/*
 * Reads player rows from a file into the league held in SessionState.CurrentLeague. The file ends
 * with a long run of one-line static helpers that each read one member of a player, team or
 * contract bid. Both import methods reset SessionState.ImportedItemCount and the two rank
 * dictionaries, and they stop quietly on an empty path or a missing file. They then load every
 * record into an untyped DataTable and turn each row into a Player whose ratings are a
 * per-position base from GameDataUtilities plus a random draw widened by GetRatingAdjustmentLow
 * and GetRatingAdjustmentHigh, clamped to 1 through 100. Each player goes to the free-agent list
 * or onto a team, and any row that throws is skipped without a message. ImportPlayersFromCsv reads
 * a headed file through CsvReader that has salary and contract columns, while
 * ImportPlayersFromLines splits plain lines on commas into eleven fixed fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ProtoBuf;

namespace PFS
{
    public sealed partial class League
    {
        /// <summary>
        /// Builds players from a headed CSV file. Column 0 is the name, 1 is passed as college, 2
        /// feeds Awareness and Experience, 3 is the position, 4 is Agility, 7 is height and 8 is
        /// toughness. Columns 10 through 17 feed the rating draws, 18 is the contract years and 19
        /// is the salary. IsDraft decides whether players may land on teams or all become free
        /// agents.
        /// </summary>
        public void ImportPlayersFromCsv(string FilePath, bool IsDraft)
        {
            // The counter and both rank dictionaries are reset before the path check, so an empty
            // path or a missing file still leaves the count at zero and the dictionaries empty.
            SessionState.ImportedItemCount = 0;
            SessionState.SalaryByRank = new Dictionary<short, double>();
            SessionState.BonusByRank = new Dictionary<short, double>();
            // FilePath.Length is read first, so callers must pass a non-null path. An empty or
            // nonexistent path simply returns with nothing imported.
            if ((FilePath.Length == 0) || (System.IO.File.Exists(FilePath) == false))
            {
                return;
            }

            System.Data.DataTable dataTable = new DataTable();
            using (CsvReader reader = new CsvReader(FilePath))
            {
                // One NamedStringList is reused: ReadRecord refills it for each record until it
                // returns false at the end of the input.
                NamedStringList row = new NamedStringList();
                while (reader.ReadRecord(row))
                {
                    // The first record fixes the column count. Because the next check is then true
                    // as well, that header record is also stored as the first data row and goes
                    // through the parsing below, where it becomes a player only if every step
                    // succeeds.
                    if (dataTable.Columns.Count == 0)
                    {
                        foreach (string s in row)
                        {
                            // Columns get only a Caption, so they keep the default generated
                            // names, and every cell below is read by position, never by header
                            // text.
                            dataTable.Columns.Add(new DataColumn() { Caption = s });
                        }
                    }

                    if (dataTable.Columns.Count > 0)
                    {
                        DataRow dataRow = dataTable.NewRow();
                        // Assigning ItemArray with more values than there are columns throws, and
                        // this loop has no catch, so a record longer than the header ends the
                        // whole import with an exception. A shorter record leaves its trailing
                        // cells at the column default, which ToString turns into an empty string.
                        dataRow.ItemArray = row.ToArray();
                        dataTable.Rows.Add(dataRow);
                    }

                }
            }

            // Everything for one row sits in a single try with an empty catch. A bad position
            // code, a missing column up to index 17, or any throw from the helpers or from Player
            // drops just that row, which is neither counted nor reported.
            foreach (DataRow row in dataTable.Rows)
            {
                try
                {
                    string[] Name;
                    string FirstName;
                    string LastName;
                    int Agility;
                    // A name with a comma is read last name first: "Last, First" splits into Last
                    // and First, giving FirstName First and LastName Last. Without a comma,
                    // FirstName and LastName both get the whole trimmed cell. Quote marks are
                    // stripped only from the split parts, not in the no-comma case.
                    Name = row[0].ToString().Replace("\"", string.Empty).Split(',');
                    FirstName = row[0].ToString().Contains(",") ? Name[1].Trim() : row[0].ToString().Trim();
                    LastName = row[0].ToString().Contains(",") ? Name[0].Trim() : row[0].ToString().Trim();
                    // This Agility comes from column 4 and goes straight to Player. The lowercase
                    // agility further down is a separate base rating that depends only on
                    // position.
                    Agility = ParseInt(row[4].ToString());

                    string PositionCode = row[3].ToString();

                    // After normalising, the code must match an Enums.Position member name
                    // exactly, because Enum.Parse is case-sensitive here. If it throws, the row is
                    // dropped.
                    PositionCode = Draft.NormalizePositionCode(PositionCode);
                    Enums.Position Position = (Enums.Position)Enum.Parse(typeof(Enums.Position), PositionCode);

                    string Height = row[7].ToString();
                    int HeightInches;
                    // Only a value with a dash takes this branch. Apostrophes and dashes become commas and
                    // the text is split on commas, so it needs two integer parts around a comma.
                    // Anything that doesn't split that way throws, and the catch gives 0 inches.
                    // Feet times 12 plus inches: 6 and 2 gives 74.
                    if (Height.Contains("-"))
                    {
                        try
                        {
                            Height = Height.Replace('\'', ',').Replace('-', ',').Replace("\"", string.Empty);
                            HeightInches = (int.Parse(Height.Split(',')[0]) * 12) + int.Parse(Height.Split(',')[1]);
                        }
                        catch
                        {
                            HeightInches = 0;
                        }
                    }
                    else
                    {
                        // Without a dash, the cell must be a plain inch count such as 74. Text
                        // like 6'2 fails TryParse and gives 0.
                        if (!int.TryParse(Height, out HeightInches))
                        {
                            HeightInches = 0;
                        }
                    }

                    int Toughness;
                    // A blank or non-numeric toughness cell becomes 0 rather than dropping the
                    // row.
                    if (!int.TryParse(row[8].ToString(), out Toughness))
                    {
                        Toughness = 0;
                    }
                    int Awareness;
                    if (!int.TryParse(row[2].ToString(), out Awareness))
                    {
                        Awareness = 0;
                    }
                    // The parsed column 2 value is raised by a draw from NextIntBetween(21, 23). A
                    // cell of 50, or a blank cell read as 0, therefore ends up at 71 or more and
                    // 21 or more, respectively.
                    Awareness += GameDataUtilities.NextIntBetween(21, 23);
                    var Experience = 0;
                    // Experience is the plain column 2 value with no draw added, and 0 when the
                    // cell doesn't parse.
                    if (!int.TryParse(row[2].ToString(), out Experience))
                    {
                        Experience = 0;
                    }
                    // The school list is loaded on first need and kept in SessionState, so later
                    // rows and later imports reuse it. Each player's School is a random pick from
                    // that list.
                    if (SessionState.SchoolNames.Count == 0)
                        GameDataUtilities.LoadTeamNameList();
                    string School = SessionState.SchoolNames[GameDataUtilities.NextIntBetween(0, SessionState.SchoolNames.Count - 1)];
                    string college = row[1].ToString();
                    // Passed to Player as its flags argument. The base-rating calls below use
                    // PlayerFlags.None directly.
                    const Enums.PlayerFlags flags = Enums.PlayerFlags.None;

                    // Each base depends only on the position and the attribute requested from
                    // GameDataUtilities, not on anything read from the file.
                    int strength = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.Strength, Enums.PlayerFlags.None);
                    int speed = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.Speed, Enums.PlayerFlags.None);
                    int agility = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.Agility, Enums.PlayerFlags.None);
                    int jumping = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.Speed, Enums.PlayerFlags.None);
                    int hands = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.Hands, Enums.PlayerFlags.None);
                    int accuracy = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.Accuracy, Enums.PlayerFlags.None);
                    int receiving = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.Accuracy, Enums.PlayerFlags.None);
                    int throwing = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.PassBlocking, Enums.PlayerFlags.None);
                    int tackling = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.Tackling, Enums.PlayerFlags.None);
                    int blocking = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.Tackling, Enums.PlayerFlags.None);
                    int coverage = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.KickDistance, Enums.PlayerFlags.None);
                    int kicking = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.KickAccuracy, Enums.PlayerFlags.None);
                    int punting = GameDataUtilities.GetBaseAttributeRating(Position, Enums.PlayerAttribute.Endurance, Enums.PlayerFlags.None);

                    // Columns 10 through 17 supply the inputs that widen each rating draw, and
                    // some columns feed more than one input: column 13 feeds four and column 14
                    // feeds three. Non-numeric text gives 0, but a column index past the end of
                    // the table throws and drops the row.
                    int offense = ParseInt(row[13].ToString());
                    int _strength = ParseInt(row[12].ToString());
                    int defense = ParseInt(row[13].ToString());
                    int _speed = ParseInt(row[10].ToString());
                    int special = ParseInt(row[14].ToString());
                    int _agility = ParseInt(row[16].ToString());
                    int teamwork = ParseInt(row[13].ToString());
                    int teamsuccess = ParseInt(row[13].ToString());
                    int _awareness = ParseInt(row[16].ToString());
                    int _passrush = ParseInt(row[15].ToString());
                    int _blocking = ParseInt(row[14].ToString());
                    int _tackling = ParseInt(row[14].ToString());
                    int _speedrush = ParseInt(row[17].ToString());
                    // Contract and salary are optional. ParseInt and ParseDouble already return 0
                    // on bad text, so these try blocks only matter when the table has fewer than
                    // 19 or 20 columns. A table with 18 columns still imports, with a 0 contract
                    // and 0 salary.
                    int Contract = 0;
                    double Salary = 0;
                    try
                    { Contract = ParseInt(row[18].ToString()); }
                    catch { }
                    try
                    { Salary = ParseDouble(row[19].ToString()); }
                    catch
                    { }

                    // Each rating is a random draw between base plus the low adjustment and base
                    // plus the high adjustment for its input column, clamped to 1 through 100.
                    // With a base of 95 and adjustments of, say, +3 and +8, the draw falls from 98
                    // upward and anything over 100 becomes 100. A range reaching below 1 is lifted
                    // to 1 the same way.
                    int Strengthx = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(strength + GetRatingAdjustmentLow(offense, false), strength + GetRatingAdjustmentHigh(offense, false))));
                    int Speedx = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(speed + GetRatingAdjustmentLow(_strength, false), speed + GetRatingAdjustmentHigh(_strength, false))));
                    int Agilityx = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(agility + GetRatingAdjustmentLow(defense, false), agility + GetRatingAdjustmentHigh(defense, false))));
                    int Jumpingx = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(jumping + GetRatingAdjustmentLow(_speed, false), jumping + GetRatingAdjustmentHigh(_speed, false))));
                    int Handsx = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(hands + GetRatingAdjustmentLow(special, false), hands + GetRatingAdjustmentHigh(special, false))));
                    int Accuracyx = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(accuracy + GetRatingAdjustmentLow(_awareness, false), accuracy + GetRatingAdjustmentHigh(_awareness, false))));
                    int Receivingx = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(receiving + GetRatingAdjustmentLow(_agility, false), receiving + GetRatingAdjustmentHigh(_agility, false))));
                    int Throwingx = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(throwing + GetRatingAdjustmentLow(teamsuccess, false), throwing + GetRatingAdjustmentHigh(teamsuccess, false))));
                    int Tacklingx = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(tackling + GetRatingAdjustmentLow(teamwork, false), tackling + GetRatingAdjustmentHigh(teamwork, false))));
                    int Blockingx = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(blocking + GetRatingAdjustmentLow(_blocking, false), blocking + GetRatingAdjustmentHigh(_blocking, false))));
                    int Coveragex = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(coverage + GetRatingAdjustmentLow(_tackling, false), coverage + GetRatingAdjustmentHigh(_tackling, false))));
                    int Kickingx = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(kicking + GetRatingAdjustmentLow(_speedrush, false), kicking + GetRatingAdjustmentHigh(_speedrush, false))));
                    int Puntingx = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(punting + GetRatingAdjustmentLow(_passrush, false), punting + GetRatingAdjustmentHigh(_passrush, false))));
                    // Coverage2x and Kicking2x repeat the Coveragex and Kickingx formulas with
                    // fresh draws, so they can differ from the first pair by a few points.
                    int Coverage2x = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(coverage + GetRatingAdjustmentLow(_tackling, false), coverage + GetRatingAdjustmentHigh(_tackling, false))));
                    int Kicking2x = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(kicking + GetRatingAdjustmentLow(_speedrush, false), kicking + GetRatingAdjustmentHigh(_speedrush, false))));
                    // Player's arguments are positional, so their order alone assigns each value.
                    // The third and fourth slots here get college and Agility, while the line
                    // import passes other values there.
                    var p = new Player("Random", SessionState.CurrentLeague.GetCurrentSeason(), college,
                        Agility,
                        FirstName, LastName,
                        Position,
                        Awareness, Toughness, HeightInches, Experience, School,
                        Math.Max(1, Math.Min(100, Strengthx)), Math.Max(1, Math.Min(100, Speedx)), Math.Max(1, Math.Min(100, Agilityx)), Math.Max(1, Math.Min(100, Jumpingx)),
                        Math.Max(1, Math.Min(100, Handsx)), Math.Max(1, Math.Min(100, Receivingx)), Math.Max(1, Math.Min(100, Tacklingx)), Math.Max(1, Math.Min(100, Throwingx)),
                        Math.Max(1, Math.Min(100, Accuracyx)), Math.Max(1, Math.Min(100, Blockingx)), Math.Max(1, Math.Min(100, Puntingx)), Math.Max(1, Math.Min(100, Coveragex)),
                        Math.Max(1, Math.Min(100, Kickingx)), Math.Max(1, Math.Min(100, Coverage2x)), Math.Max(1, Math.Min(100, Kicking2x)),
                        flags);
                    // Outside a draft, every player is forced to TeamID 0 and added to the
                    // free-agent list.
                    if (!IsDraft)
                    {
                        p.TeamID = 0;
                        SessionState.CurrentLeague.GetFreeAgents().Add(p);
                    }
                    else
                    {
                        // In a draft, TeamID is whatever Player's constructor set, not a file
                        // value. Only a non-zero TeamID puts the player on a roster; otherwise the
                        // player becomes a free agent.
                        if (p.TeamID != 0)
                        {
                            // If GetTeamById gives null, the Add below throws, and the row is
                            // dropped without being counted.
                            var t = SessionState.CurrentLeague.GetTeamById(p.TeamID);
                            // File salary and contract apply only when both are set and the salary
                            // engine is on; otherwise the player keeps what Player was built with.
                            // Salary is held between the draft minimum and the league maximum: a
                            // salary of 12 with a maximum of 10 becomes 10. Years are held between
                            // 1 and 7: 9 becomes 7 and -2 becomes 1. If the minimum exceeded the
                            // maximum, the outer Math.Max would make the minimum win.
                            if ((Salary > 0) && ((Contract != 0) && SessionState.CurrentLeague.GetUseSalaryEngine()))
                            {
                                p.Salary = Math.Max(Math.Min(Salary, SessionState.CurrentLeague.GetMaxSalary()), SessionState.CurrentLeague.GetMinSalaryDraft());
                                p.ContractYears = Math.Max(Math.Min(Contract, 7), 1);
                            }
                            t.Players.Add(p);
                        }
                        else
                        {
                            SessionState.CurrentLeague.GetFreeAgents().Add(p);
                        }
                    }

                    // The count rises only after the player is placed, so ImportedItemCount is the
                    // number of rows that reached the league, including the header row if it
                    // parsed.
                    SessionState.ImportedItemCount += 1;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds players from a plain text file split on commas, with no quote handling. Each line
        /// has eleven fields: firstName, lastName, experience, position, height, quickness,
        /// toughness, awareness, college, status and playerage. Every rating draw is widened by the
        /// same playerage value. In a draft, players on a team get the draft minimum salary for one
        /// year instead of file values.
        /// </summary>
        public void ImportPlayersFromLines(string FilePath, bool IsDraft)
        {
            SessionState.ImportedItemCount = 0;
            SessionState.SalaryByRank = new Dictionary<short, double>();
            SessionState.BonusByRank = new Dictionary<short, double>();
            if ((FilePath.Length == 0) || (System.IO.File.Exists(FilePath) == false))
            {
                return;
            }

            var dataTable = new DataTable();
            // Encoding.Default is the system code page on .NET Framework and UTF-8 on .NET Core
            // and later, so accented names read differently depending on the runtime.
            using (var sr = new StreamReader(FilePath, System.Text.Encoding.Default))
            {
                string line = sr.ReadLine();
                // The first line sets the column count, one column per comma-separated field. An
                // empty file leaves the table with no columns and no rows, so nothing is imported.
                if (line != null)
                {
                    for (int i = 0; i < line.Split(',').Length; i++)
                    {
                        dataTable.Columns.Add(new DataColumn());
                    }
                }

                DataRow dataRow = dataTable.NewRow();
                // The first line is kept as data only when it has exactly eleven fields. A header
                // line of that width is then parsed like any other row, and the steps below decide
                // whether it yields a player.
                if (line != null) dataRow.ItemArray = line.Split(',');
                if (dataRow.ItemArray.Length == 11)
                {
                    dataTable.Rows.Add(dataRow);
                }

                while ((line = sr.ReadLine()) != null)
                {
                    try
                    {
                        // The ItemArray getter reports one value per column, so this check
                        // compares the column count fixed by the first line with 11, not the field
                        // count of this line. If the first line has fewer than eleven fields, no
                        // line passes. A line with more fields than columns throws on assignment
                        // and is skipped. A shorter line is kept with its missing cells blank.
                        DataRow dataRow2 = dataTable.NewRow();
                        dataRow2.ItemArray = line.Split(',');
                        if (dataRow2.ItemArray.Length >= 11)
                        {
                            dataTable.Rows.Add(dataRow2);
                        }
                    }
                    catch
                    {
                    }
                }
                sr.Close();
            }

            // As in the CSV import, each row gets one try with an empty catch, so any throw skips
            // the row uncounted.
            foreach (DataRow row in dataTable.Rows)
            {
                try
                {
                    // Names are only trimmed; unlike the CSV import, quote marks stay in the text
                    // and there is no comma split.
                    string firstName = row[0].ToString().Trim();
                    string lastName = row[1].ToString().Trim();
                    int experience = ParseInt(row[2].ToString());

                    string positionCode = row[3].ToString();
                    positionCode = Draft.NormalizePositionCode(positionCode);
                    Enums.Position position = (Enums.Position)Enum.Parse(typeof(Enums.Position), positionCode);

                    string height = row[4].ToString();
                    int heightInches;
                    // These are the same height rules as in the CSV import. 5-11 gives 71. A cell
                    // like 5'-11" becomes 5,,11, whose second part is empty, so int.Parse throws
                    // and the height is 0.
                    if (height.Contains("-"))
                    {
                        try
                        {
                            height = height.Replace('\'', ',').Replace('-', ',').Replace("\"", string.Empty);
                            heightInches = (int.Parse(height.Split(',')[0]) * 12) + int.Parse(height.Split(',')[1]);
                        }
                        catch
                        {
                            heightInches = 0;
                        }
                    }
                    else
                    {
                        if (!int.TryParse(height, out heightInches))
                        {
                            heightInches = 0;
                        }
                    }

                    // quickness, toughness and awareness each fall back to 0 when their cell isn't
                    // a whole number.
                    if (!int.TryParse(row[5].ToString(), out int quickness))
                    {
                        quickness = 0;
                    }
                    if (!int.TryParse(row[6].ToString(), out int toughness))
                    {
                        toughness = 0;
                    }
                    if (!int.TryParse(row[7].ToString(), out int awareness))
                    {
                        awareness = 0;
                    }
                    string college = row[8].ToString();
                    string status = row[9].ToString();
                    // playerage goes through ParseInt, so a blank or non-numeric value becomes 0,
                    // and that 0 is what every adjustment below receives.
                    int playerage = ParseInt(row[10].ToString());

                    int strength = GameDataUtilities.GetBaseAttributeRating(position, Enums.PlayerAttribute.Strength, Enums.PlayerFlags.None);
                    int speed = GameDataUtilities.GetBaseAttributeRating(position, Enums.PlayerAttribute.Speed, Enums.PlayerFlags.None);
                    int agility = GameDataUtilities.GetBaseAttributeRating(position, Enums.PlayerAttribute.Agility, Enums.PlayerFlags.None);
                    int jumping = GameDataUtilities.GetBaseAttributeRating(position, Enums.PlayerAttribute.Speed, Enums.PlayerFlags.None);
                    int hands = GameDataUtilities.GetBaseAttributeRating(position, Enums.PlayerAttribute.Hands, Enums.PlayerFlags.None);
                    int accuracy = GameDataUtilities.GetBaseAttributeRating(position, Enums.PlayerAttribute.Accuracy, Enums.PlayerFlags.None);
                    int receiving = GameDataUtilities.GetBaseAttributeRating(position, Enums.PlayerAttribute.Accuracy, Enums.PlayerFlags.None);
                    int throwing = GameDataUtilities.GetBaseAttributeRating(position, Enums.PlayerAttribute.PassBlocking, Enums.PlayerFlags.None);
                    int tackling = GameDataUtilities.GetBaseAttributeRating(position, Enums.PlayerAttribute.Tackling, Enums.PlayerFlags.None);
                    int blocking = GameDataUtilities.GetBaseAttributeRating(position, Enums.PlayerAttribute.Tackling, Enums.PlayerFlags.None);
                    int coverage = GameDataUtilities.GetBaseAttributeRating(position, Enums.PlayerAttribute.KickDistance, Enums.PlayerFlags.None);
                    int kicking = GameDataUtilities.GetBaseAttributeRating(position, Enums.PlayerAttribute.KickAccuracy, Enums.PlayerFlags.None);
                    int punting = GameDataUtilities.GetBaseAttributeRating(position, Enums.PlayerAttribute.Endurance, Enums.PlayerFlags.None);

                    // All fifteen draws use playerage for both bounds, so every rating moves from
                    // its position base by an amount drawn from the same range. Each result is
                    // clamped to 1 through 100.
                    int Strength = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(strength + GetRatingAdjustmentLow(playerage, false), strength + GetRatingAdjustmentHigh(playerage, false))));
                    int Speed = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(speed + GetRatingAdjustmentLow(playerage, false), speed + GetRatingAdjustmentHigh(playerage, false))));
                    int Agility = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(agility + GetRatingAdjustmentLow(playerage, false), agility + GetRatingAdjustmentHigh(playerage, false))));
                    int Jumping = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(jumping + GetRatingAdjustmentLow(playerage, false), jumping + GetRatingAdjustmentHigh(playerage, false))));
                    int Hands = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(hands + GetRatingAdjustmentLow(playerage, false), hands + GetRatingAdjustmentHigh(playerage, false))));
                    int Accuracy = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(accuracy + GetRatingAdjustmentLow(playerage, false), accuracy + GetRatingAdjustmentHigh(playerage, false))));
                    int Receiving = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(receiving + GetRatingAdjustmentLow(playerage, false), receiving + GetRatingAdjustmentHigh(playerage, false))));
                    int Throwing = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(throwing + GetRatingAdjustmentLow(playerage, false), throwing + GetRatingAdjustmentHigh(playerage, false))));
                    int Tackling = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(tackling + GetRatingAdjustmentLow(playerage, false), tackling + GetRatingAdjustmentHigh(playerage, false))));
                    int Blocking = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(blocking + GetRatingAdjustmentLow(playerage, false), blocking + GetRatingAdjustmentHigh(playerage, false))));
                    int Coverage = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(coverage + GetRatingAdjustmentLow(playerage, false), coverage + GetRatingAdjustmentHigh(playerage, false))));
                    int Kicking = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(kicking + GetRatingAdjustmentLow(playerage, false), kicking + GetRatingAdjustmentHigh(playerage, false))));
                    int Punting = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(punting + GetRatingAdjustmentLow(playerage, false), punting + GetRatingAdjustmentHigh(playerage, false))));
                    int Coverage2 = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(coverage + GetRatingAdjustmentLow(playerage, false), coverage + GetRatingAdjustmentHigh(playerage, false))));
                    int Kicking2 = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(kicking + GetRatingAdjustmentLow(playerage, false), kicking + GetRatingAdjustmentHigh(playerage, false))));

                    // Here the third and fourth slots get status and experience, where the CSV
                    // import passes college and Agility. Each constructor call must therefore be
                    // checked against Player's parameter order on its own.
                    var p = new Player("Random", SessionState.CurrentLeague.GetCurrentSeason(), status, experience, firstName, lastName, position,
                        toughness, quickness, heightInches, awareness, college, Strength, Speed, Agility, Jumping, Hands, Receiving, Tackling, Throwing, Accuracy,
                        Blocking, Punting, Coverage, Kicking, Coverage2, Kicking2, Enums.PlayerFlags.None);
                    if (!IsDraft)
                    {
                        p.TeamID = 0;
                        SessionState.CurrentLeague.GetFreeAgents().Add(p);
                    }
                    else
                    {
                        // As in the CSV path, only a TeamID already set by Player's constructor
                        // sends the player to a team.
                        if (p.TeamID != 0)
                        {
                            var t2 = SessionState.CurrentLeague.GetTeamById(p.TeamID);
                            // With the salary engine on, a drafted player on a team gets the draft
                            // minimum salary and a one-year contract, because this file format
                            // carries no salary.
                            if (SessionState.CurrentLeague.GetUseSalaryEngine())
                            {
                                p.Salary = SessionState.CurrentLeague.GetMinSalaryDraft();
                                p.ContractYears = 1;
                            }
                            t2.Players.Add(p);
                        }
                        else
                        {
                            SessionState.CurrentLeague.GetFreeAgents().Add(p);
                        }
                    }
                    SessionState.ImportedItemCount += 1;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns 0 whenever the text isn't a whole number in the current culture's format,
        /// including null, blank text and values outside the int range, because TryParse sets its
        /// out value to 0 on failure.
        /// </summary>
        private static int ParseInt(string value)
        {
            int result;
            int.TryParse(value, out result);
            return result;
        }

        /// <summary>
        /// Works like ParseInt for doubles. The decimal and group separators follow the current
        /// culture, so "1.5" can give a different number under a culture that uses a comma for
        /// decimals.
        /// </summary>
        private static double ParseDouble(string value)
        {
            double result;
            double.TryParse(value, out result);
            return result;
        }

        /// <summary>
        /// Each helper from here to the end is one expression: it reads one member or makes one
        /// comparison, in the shape LINQ selectors and predicates take.
        /// </summary>
        private static IEnumerable<Message> GetTeamMessages(Team team) { return team.Messages; }
        /// <summary>
        /// Compares the team's Conference with the name of the league's first conference, so
        /// GetConferences must hold at least one entry; the next helper needs two.
        /// </summary>
        private static bool IsFirstConferenceTeam(Team team) { return team.Conference == SessionState.CurrentLeague.GetConferences()[0].GetName(); }
        private static bool IsSecondConferenceTeam(Team team) { return team.Conference == SessionState.CurrentLeague.GetConferences()[1].GetName(); }
        /// <summary>
        /// GetPlayerValue and its Second through Fifth forms all return PlayerValue.
        /// GetTeamRandomSeed and GetTeamSeedValue both return RandomSeed.
        /// </summary>
        private static double GetPlayerValue(Player player) { return player.PlayerValue; }
        private static int GetPlayerRating(Player player) { return player.PlayerRating; }
        private static IEnumerable<ContractBid> GetTeamContractBids(Team team) { return team.ContractBids; }
        /// <summary>
        /// Puts the team first and the bid second, which is the order SelectPairBid relies on when
        /// it takes GetSecond.
        /// </summary>
        private static Pair<Team, ContractBid> CreateTeamBidPair(Team team, ContractBid bid) { return new Pair<Team, ContractBid>(team, bid); }
        private static ContractBid SelectPairBid(Pair<Team, ContractBid> pair) { return pair.GetSecond(); }
        /// <summary>
        /// The test is strictly greater than, so a bid value of exactly 1.75 is not high.
        /// </summary>
        private static bool IsHighBid(ContractBid bid) { return bid.BidValue > 1.75; }
        /// <summary>
        /// Both the offer and the bid value must be above zero; a bid with either at zero or below
        /// fails.
        /// </summary>
        private static bool HasValidOffer(ContractBid bid) { return bid.Offer > 0d && bid.BidValue > 0d; }
        private static double GetBidValue(ContractBid bid) { return bid.BidValue; }
        /// <summary>
        /// The bid is ignored: each call makes a new random GUID string, so two calls for one bid
        /// give two different ids.
        /// </summary>
        private static string CreateBidId(ContractBid bid) { return Guid.NewGuid().ToString(); }
        private static bool IsCpuControlled(Team team) { return team.CPURun; }
        /// <summary>
        /// True when the attributes' Sequence equals the current league season.
        /// </summary>
        private static bool IsCurrentSequence(PlayerAttributes attributes) { return attributes.Sequence == SessionState.CurrentLeague.GetCurrentSeason(); }
        /// <summary>
        /// Always passes 0 to DraftPlayerValue.
        /// </summary>
        private static double GetDraftPlayerValue(Player player) { return player.DraftPlayerValue(0); }
        private static int GetTeamRandomSeed(Team team) { return team.RandomSeed; }
        /// <summary>
        /// The test is strictly greater than, so a player paid exactly the league minimum for that
        /// player is not counted.
        /// </summary>
        private static bool IsOverpaid(Player player) { return player.Salary > SessionState.CurrentLeague.GetMinSalaryForPlayer(player); }
        private static int GetTeamSeedValue(Team team) { return team.RandomSeed; }
        /// <summary>
        /// Any positive InjurySeverity counts as injured; 0 or below does not.
        /// </summary>
        private static bool HasInjury(Player player) { return player.InjurySeverity > 0; }
        /// <summary>
        /// IsQuarterback and IsQuarterback2 give the same answer, and IsNotQuarterback and
        /// IsNotQuarterbackSecond give its opposite.
        /// </summary>
        private static bool IsQuarterback(Player player) { return player.Position == Enums.Position.QB; }
        private static double GetForceIrRosterValue(Player player) { return player.PlayerForceIRRosterValue; }
        private static bool IsQuarterback2(Player player) { return player.Position == Enums.Position.QB; }
        private static double GetActiveValue(Player player) { return player.PlayerActiveValue; }
        /// <summary>
        /// Each GetSeason helper reads SeasonStats and each GetGame helper reads GameStats,
        /// whatever suffix follows.
        /// </summary>
        private static int GetSeasonPassingAttempts(Player player) { return player.SeasonStats.PassingAttempts; }
        private static string GetPlayerName(Player player) { return player.PlayerName; }
        private static Enums.Position GetPosition(Player player) { return player.Position; }
        private static string GetLastName(Player player) { return player.LastName; }
        private static string GetFirstName(Player player) { return player.FirstName; }
        private static double GetPlayerValueSecond(Player player) { return player.PlayerValue; }
        /// <summary>
        /// Every GetLastNameBefore and GetFirstNameBefore helper returns LastName and FirstName
        /// unchanged, whatever follows Before in its name.
        /// </summary>
        private static string GetLastNameBeforeInjurySeverity(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeInjurySeverity(Player player) { return player.FirstName; }
        private static int GetInjurySeverity(Player player) { return player.InjurySeverity; }
        private static string GetLastNameBeforeGamePassingAttempts(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeGamePassingAttempts(Player player) { return player.FirstName; }
        private static int GetGamePassingAttempts(Player player) { return player.GameStats.PassingAttempts; }
        private static string GetLastNameBeforeGameRushingAttempts(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeGameRushingAttempts(Player player) { return player.FirstName; }
        private static int GetGameRushingAttempts(Player player) { return player.GameStats.RushingAttempts; }
        private static string GetLastNameBeforeGameCatches(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeGameCatches(Player player) { return player.FirstName; }
        private static int GetGameCatches(Player player) { return player.GameStats.Catches; }
        private static string GetLastNameBeforeGameFieldGoalAttempts(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeGameFieldGoalAttempts(Player player) { return player.FirstName; }
        private static int GetGameFieldGoalAttempts(Player player) { return player.GameStats.FGAttempted; }
        private static string GetLastNameBeforeGameTackles(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeGameTackles(Player player) { return player.FirstName; }
        private static int GetGameTackles(Player player) { return player.GameStats.Tackles; }
        private static string GetLastNameBeforeSeasonPassingYards(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonPassingYards(Player player) { return player.FirstName; }
        private static int GetSeasonPassingYards(Player player) { return player.SeasonStats.PassingYards; }
        private static string GetLastNameBeforeSeasonRushingYards(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonRushingYards(Player player) { return player.FirstName; }
        private static int GetSeasonRushingYards(Player player) { return player.SeasonStats.RushingYards; }
        private static string GetLastNameBeforeSeasonReceivingYards(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonReceivingYards(Player player) { return player.FirstName; }
        private static int GetSeasonReceivingYards(Player player) { return player.SeasonStats.ReceivingYards; }
        private static string GetLastNameBeforeSeasonTackles(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonTackles(Player player) { return player.FirstName; }
        private static int GetSeasonTackles(Player player) { return player.SeasonStats.Tackles; }
        private static string GetLastNameBeforeSeasonSacks(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonSacks(Player player) { return player.FirstName; }
        private static int GetSeasonSacks(Player player) { return player.SeasonStats.Sacks; }
        private static string GetLastNameBeforeSeasonSafeties(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonSafeties(Player player) { return player.FirstName; }
        private static int GetSeasonSafeties(Player player) { return player.SeasonStats.Safeties; }
        private static string GetLastNameBeforeSeasonInterceptions(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonInterceptions(Player player) { return player.FirstName; }
        private static int GetSeasonInterceptions(Player player) { return player.SeasonStats.Interceptions; }
        private static string GetLastNameBeforeSeasonPassingTouchdowns(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonPassingTouchdowns(Player player) { return player.FirstName; }
        private static int GetSeasonPassingTouchdowns(Player player) { return player.SeasonStats.PassingTouchdowns; }
        private static string GetLastNameBeforeSeasonPassingRating(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonPassingRating(Player player) { return player.FirstName; }
        /// <summary>
        /// Returns the double PassingRating, so sorting by it compares fractional values rather
        /// than whole counts.
        /// </summary>
        private static double GetSeasonPassingRating(Player player) { return player.SeasonStats.PassingRating; }
        private static string GetLastNameBeforeIsNotQuarterback(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeIsNotQuarterback(Player player) { return player.FirstName; }
        /// <summary>
        /// True for every position other than QB.
        /// </summary>
        private static bool IsNotQuarterback(Player player) { return !(player.Position == Enums.Position.QB); }
        private static int GetSeasonPoints(Player player) { return player.SeasonStats.Points; }
        private static string GetLastNameBeforePlayerNameSecond(Player player) { return player.LastName; }
        private static string GetFirstNameBeforePlayerNameSecond(Player player) { return player.FirstName; }
        /// <summary>
        /// GetPlayerNameSecond through Fourth and GetPositionSecond through Fourth return the same
        /// members as GetPlayerName and GetPosition.
        /// </summary>
        private static string GetPlayerNameSecond(Player player) { return player.PlayerName; }
        private static Enums.Position GetPositionSecond(Player player) { return player.Position; }
        private static string GetLastNameBeforePlayerValueThird(Player player) { return player.LastName; }
        private static string GetFirstNameBeforePlayerValueThird(Player player) { return player.FirstName; }
        private static double GetPlayerValueThird(Player player) { return player.PlayerValue; }
        private static string GetLastNameBeforeInjurySeveritySecond(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeInjurySeveritySecond(Player player) { return player.FirstName; }
        /// <summary>
        /// GetInjurySeverity and its Second through Fourth forms return InjurySeverity as stored,
        /// without the greater-than-zero test that HasInjury applies.
        /// </summary>
        private static int GetInjurySeveritySecond(Player player) { return player.InjurySeverity; }
        private static string GetLastNameBeforeGamePassingAttemptsSecond(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeGamePassingAttemptsSecond(Player player) { return player.FirstName; }
        private static int GetGamePassingAttemptsSecond(Player player) { return player.GameStats.PassingAttempts; }
        private static string GetLastNameBeforeGameRushingAttemptsSecond(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeGameRushingAttemptsSecond(Player player) { return player.FirstName; }
        private static int GetGameRushingAttemptsSecond(Player player) { return player.GameStats.RushingAttempts; }
        private static string GetLastNameBeforeGameCatchesSecond(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeGameCatchesSecond(Player player) { return player.FirstName; }
        private static int GetGameCatchesSecond(Player player) { return player.GameStats.Catches; }
        private static string GetLastNameBeforeGameFieldGoalAttemptsSecond(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeGameFieldGoalAttemptsSecond(Player player) { return player.FirstName; }
        private static int GetGameFieldGoalAttemptsSecond(Player player) { return player.GameStats.FGAttempted; }
        private static string GetLastNameBeforeGameTacklesSecond(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeGameTacklesSecond(Player player) { return player.FirstName; }
        private static int GetGameTacklesSecond(Player player) { return player.GameStats.Tackles; }
        private static string GetLastNameBeforeSeasonPassingYardsSecond(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonPassingYardsSecond(Player player) { return player.FirstName; }
        private static int GetSeasonPassingYardsSecond(Player player) { return player.SeasonStats.PassingYards; }
        private static string GetLastNameBeforeSeasonRushingYardsSecond(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonRushingYardsSecond(Player player) { return player.FirstName; }
        private static int GetSeasonRushingYardsSecond(Player player) { return player.SeasonStats.RushingYards; }
        private static string GetLastNameBeforeSeasonReceivingYardsSecond(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonReceivingYardsSecond(Player player) { return player.FirstName; }
        private static int GetSeasonReceivingYardsSecond(Player player) { return player.SeasonStats.ReceivingYards; }
        private static string GetLastNameBeforeSeasonTacklesSecond(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonTacklesSecond(Player player) { return player.FirstName; }
        private static int GetSeasonTacklesSecond(Player player) { return player.SeasonStats.Tackles; }
        private static string GetLastNameBeforeSeasonSacksSecond(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonSacksSecond(Player player) { return player.FirstName; }
        private static int GetSeasonSacksSecond(Player player) { return player.SeasonStats.Sacks; }
        private static string GetLastNameBeforeSeasonSafetiesSecond(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonSafetiesSecond(Player player) { return player.FirstName; }
        private static int GetSeasonSafetiesSecond(Player player) { return player.SeasonStats.Safeties; }
        private static string GetLastNameBeforeSeasonInterceptionsSecond(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonInterceptionsSecond(Player player) { return player.FirstName; }
        private static int GetSeasonInterceptionsSecond(Player player) { return player.SeasonStats.Interceptions; }
        private static string GetLastNameBeforeSeasonPassingTouchdownsSecond(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonPassingTouchdownsSecond(Player player) { return player.FirstName; }
        private static int GetSeasonPassingTouchdownsSecond(Player player) { return player.SeasonStats.PassingTouchdowns; }
        private static string GetLastNameBeforeSeasonPassingRatingSecond(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonPassingRatingSecond(Player player) { return player.FirstName; }
        private static double GetSeasonPassingRatingSecond(Player player) { return player.SeasonStats.PassingRating; }
        private static string GetLastNameBeforeIsNotQuarterbackSecond(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeIsNotQuarterbackSecond(Player player) { return player.FirstName; }
        private static bool IsNotQuarterbackSecond(Player player) { return !(player.Position == Enums.Position.QB); }
        private static int GetSeasonPointsSecond(Player player) { return player.SeasonStats.Points; }
        private static string GetLastNameBeforePlayerNameThird(Player player) { return player.LastName; }
        private static string GetFirstNameBeforePlayerNameThird(Player player) { return player.FirstName; }
        private static string GetPlayerNameThird(Player player) { return player.PlayerName; }
        private static Enums.Position GetPositionThird(Player player) { return player.Position; }
        private static string GetLastNameBeforePlayerValueFourth(Player player) { return player.LastName; }
        private static string GetFirstNameBeforePlayerValueFourth(Player player) { return player.FirstName; }
        private static double GetPlayerValueFourth(Player player) { return player.PlayerValue; }
        private static string GetLastNameBeforeInjurySeverityThird(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeInjurySeverityThird(Player player) { return player.FirstName; }
        private static int GetInjurySeverityThird(Player player) { return player.InjurySeverity; }
        private static string GetLastNameBeforeSalary(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSalary(Player player) { return player.FirstName; }
        /// <summary>
        /// Returns Salary as stored. The imports above set it for draft players on a team: clamped
        /// from the file in the CSV path, or at the draft minimum in the line path.
        /// </summary>
        private static double GetSalary(Player player) { return player.Salary; }
        private static string GetLastNameBeforeGamePassingAttemptsThird(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeGamePassingAttemptsThird(Player player) { return player.FirstName; }
        private static int GetGamePassingAttemptsThird(Player player) { return player.GameStats.PassingAttempts; }
        private static string GetLastNameBeforeGameRushingAttemptsThird(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeGameRushingAttemptsThird(Player player) { return player.FirstName; }
        private static int GetGameRushingAttemptsThird(Player player) { return player.GameStats.RushingAttempts; }
        private static string GetLastNameBeforeGameCatchesThird(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeGameCatchesThird(Player player) { return player.FirstName; }
        private static int GetGameCatchesThird(Player player) { return player.GameStats.Catches; }
        private static string GetLastNameBeforeGameFieldGoalAttemptsThird(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeGameFieldGoalAttemptsThird(Player player) { return player.FirstName; }
        private static int GetGameFieldGoalAttemptsThird(Player player) { return player.GameStats.FGAttempted; }
        private static string GetLastNameBeforeGameTacklesThird(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeGameTacklesThird(Player player) { return player.FirstName; }
        private static int GetGameTacklesThird(Player player) { return player.GameStats.Tackles; }
        private static string GetLastNameBeforeSeasonPassingYardsThird(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonPassingYardsThird(Player player) { return player.FirstName; }
        private static int GetSeasonPassingYardsThird(Player player) { return player.SeasonStats.PassingYards; }
        private static string GetLastNameBeforeSeasonRushingYardsThird(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonRushingYardsThird(Player player) { return player.FirstName; }
        private static int GetSeasonRushingYardsThird(Player player) { return player.SeasonStats.RushingYards; }
        private static string GetLastNameBeforeSeasonReceivingYardsThird(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonReceivingYardsThird(Player player) { return player.FirstName; }
        private static int GetSeasonReceivingYardsThird(Player player) { return player.SeasonStats.ReceivingYards; }
        private static string GetLastNameBeforeSeasonTacklesThird(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonTacklesThird(Player player) { return player.FirstName; }
        private static int GetSeasonTacklesThird(Player player) { return player.SeasonStats.Tackles; }
        private static string GetLastNameBeforeSeasonSacksThird(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonSacksThird(Player player) { return player.FirstName; }
        private static int GetSeasonSacksThird(Player player) { return player.SeasonStats.Sacks; }
        private static string GetLastNameBeforeSeasonSafetiesThird(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonSafetiesThird(Player player) { return player.FirstName; }
        private static int GetSeasonSafetiesThird(Player player) { return player.SeasonStats.Safeties; }
        private static string GetLastNameBeforeSeasonInterceptionsThird(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSeasonInterceptionsThird(Player player) { return player.FirstName; }
        private static int GetSeasonInterceptionsThird(Player player) { return player.SeasonStats.Interceptions; }
        private static string GetLastNameBeforePlayerNameFourth(Player player) { return player.LastName; }
        private static string GetFirstNameBeforePlayerNameFourth(Player player) { return player.FirstName; }
        private static string GetPlayerNameFourth(Player player) { return player.PlayerName; }
        private static Enums.Position GetPositionFourth(Player player) { return player.Position; }
        private static string GetLastNameBeforePlayerValueFifth(Player player) { return player.LastName; }
        private static string GetFirstNameBeforePlayerValueFifth(Player player) { return player.FirstName; }
        private static double GetPlayerValueFifth(Player player) { return player.PlayerValue; }
        private static string GetLastNameBeforeInjurySeverityFourth(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeInjurySeverityFourth(Player player) { return player.FirstName; }
        private static int GetInjurySeverityFourth(Player player) { return player.InjurySeverity; }
        private static string GetLastNameBeforeSalarySecond(Player player) { return player.LastName; }
        private static string GetFirstNameBeforeSalarySecond(Player player) { return player.FirstName; }
        /// <summary>
        /// Returns the same Salary as GetSalary.
        /// </summary>
        private static double GetSalarySecond(Player player) { return player.Salary; }
        /// <summary>
        /// The Trailing pair returns LastName and FirstName like every other name helper here.
        /// </summary>
        private static string GetLastNameTrailing(Player player) { return player.LastName; }
        private static string GetFirstNameTrailing(Player player) { return player.FirstName; }
    }
}
