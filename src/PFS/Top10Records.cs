/*
 * Keeps three top-ten leaderboards (season, career and career playoff) as flat lists of
 * RecordDetail entries. Each list holds one block of entries per record type, and UpdateRecords
 * keeps each block in descending value order. The seed methods fill each block with ten
 * zero-valued placeholders, and UpdateRecords computes each stat through GetStatValue and slides a
 * qualifying value into its block. TrimToTopTen removes surplus entries, and BuildTop10Text
 * renders one list as HTML. Every method reaches the lists through the getters, which flatten the
 * unserialized dictionary fields into a list once when the list is null and never return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PFS;

/// <summary>
/// Storage container for top 10 records. 
/// </summary>
[Serializable]
[ProtoBuf.ProtoContract()]
public sealed class Top10Records
{
    /// <summary>
    /// Season records dictionary.
    /// </summary>
    private Dictionary<Enums.Records, RecordDetail[]> m_SeasonRecords = new Dictionary<Enums.Records, RecordDetail[]>();
    /// <summary>
    /// Season records.
    /// </summary>
    [ProtoBuf.ProtoMember(1)]
    private List<RecordDetail> _SeasonRecords = new List<RecordDetail>();

    /// <summary>
    /// Career records dictionary.
    /// </summary>
    private Dictionary<Enums.Records, RecordDetail[]> m_CareerRecords = new Dictionary<Enums.Records, RecordDetail[]>();
    /// <summary>
    /// Career records.
    /// </summary>
    [ProtoBuf.ProtoMember(2)]
    private List<RecordDetail> _CareerRecords = new List<RecordDetail>();

    /// <summary>
    /// Career playoffs dictionary.
    /// </summary>
    private Dictionary<Enums.Records, RecordDetail[]> m_CareerPlayoffRecords = new Dictionary<Enums.Records, RecordDetail[]>();
    /// <summary>
    /// Career playoffs.
    /// </summary>
    [ProtoBuf.ProtoMember(3)]
    private List<RecordDetail> _CareerPlayoffRecords = new List<RecordDetail>();

    /// <summary>
    /// Initializes a new instance of the Top10Records class.
    /// </summary>
    public Top10Records()
    {
    }

    /// <summary>
    /// Trims the record lists on a per record type basis.
    /// </summary>
    public void TrimToTopTen()
    {
        // Every value of Enums.Records is visited, including ones GetStatValue maps to zero, so
        // each type's block in all three lists is capped at ten.
        foreach (Enums.Records record in Enum.GetValues(typeof(Enums.Records)))
        {
            // The getters return the live backing lists, so TrimList removes entries from the
            // stored state, not from a copy.
            TrimList(record, GetSeasonRecords());
            TrimList(record, GetCareerRecords());
            TrimList(record, GetCareerPlayoffRecords());
        }
    }

    /// <summary>
    /// Trims a list on a per record type basis.
    /// </summary>
    /// <param name="record">The record type.</param>
    /// <param name="list">The list.</param>
    private void TrimList(Enums.Records record, List<RecordDetail> list)
    {
        // Matches are copied first because removing from the list being enumerated would throw.
        // details is ordered by ascending value, so the lowest entries are removed first until
        // ten of that type remain in list.
        List<RecordDetail> details = list.Where(x => x.Record == record).OrderBy(x => x.RecordValue).ToList();
        // Example: with twelve entries of this type valued 0, 0, 5 and nine higher, both zeros are
        // removed, and the loop stops at 5 because the count has reached ten; ties are removed in
        // list order because OrderBy is stable.
        foreach (RecordDetail item in details)
        {
            // The count is recomputed on every pass because each Remove shrinks the list; with ten
            // or fewer matches nothing is removed.
            if (list.Count(x => x.Record == record) <= 10)
            {
                break;
            }
            else
            {
                list.Remove(item);
            }
        }
    }

    /// <summary>
    /// Replaces all record lists and seeds each with 10 empty records per record type.
    /// </summary>
    public void SeedAllRecords()
    {
        // Fresh lists are installed rather than cleared, so a caller still holding an old list
        // keeps its contents. Because the list fields are now non-null, the getters will not run
        // the dictionary conversion afterwards.
        SetSeasonRecords(new List<RecordDetail>());
        SetCareerRecords(new List<RecordDetail>());
        SetCareerPlayoffRecords(new List<RecordDetail>());
        // After the loop each list holds ten entries per record type, grouped in enum order;
        // UpdateRecords relies on these placeholders because it can only insert into an existing
        // slot.
        foreach (Enums.Records record in Enum.GetValues(typeof(Enums.Records)))
        {
            RecordDetail[] seasonDetails = new RecordDetail[10];
            RecordDetail[] careerDetails = new RecordDetail[10];
            RecordDetail[] playoffDetails = new RecordDetail[10];
            // Every placeholder has value 0, so the first nonzero stat for a type beats all of
            // them and lands in slot 0.
            for (int i2 = 0; i2 < 10; i2++)
            {
                seasonDetails[i2] = new RecordDetail(record, Enums.RecordType.Season, 0);
                careerDetails[i2] = new RecordDetail(record, Enums.RecordType.Career, 0);
                playoffDetails[i2] = new RecordDetail(record, Enums.RecordType.CareerPlayoff, 0);
            }

            GetSeasonRecords().AddRange(seasonDetails);
            GetCareerRecords().AddRange(careerDetails);
            GetCareerPlayoffRecords().AddRange(playoffDetails);
        }
    }

    /// <summary>
    /// (Re)Initializes the career records list.
    /// </summary>
    public void SeedCareerRecords()
    {
        // Clear empties the current list object before it is replaced, so any other holder of that
        // list sees it emptied; the getter call also flattens dictionary data first if the list
        // field was null.
        GetCareerRecords().Clear();
        SetCareerRecords(new List<RecordDetail>());
        // Only the career list is rebuilt; season and playoff records are left untouched.
        foreach (Enums.Records record in Enum.GetValues(typeof(Enums.Records)))
        {
            RecordDetail[] rd = new RecordDetail[10];
            for (int i2 = 0; i2 < 10; i2++)
            {
                rd[i2] = new RecordDetail(record, Enums.RecordType.Career, 0);
            }

            GetCareerRecords().AddRange(rd);
        }
    }

    /// <summary>
    /// (Re)Initializes the career playoffs records list.
    /// </summary>
    public void SeedCareerPlayoffRecords()
    {
        // Same reset as SeedCareerRecords, applied only to the career playoff list; the old list
        // object is emptied before being replaced.
        GetCareerPlayoffRecords().Clear();
        SetCareerPlayoffRecords(new List<RecordDetail>());
        foreach (Enums.Records record in Enum.GetValues(typeof(Enums.Records)))
        {
            // Ten zero-valued placeholders per record type give UpdateRecords slots to insert
            // into.
            RecordDetail[] rd = new RecordDetail[10];
            for (int i2 = 0; i2 < 10; i2++)
            {
                rd[i2] = new RecordDetail(record, Enums.RecordType.CareerPlayoff, 0);
            }

            GetCareerPlayoffRecords().AddRange(rd);
        }
    }

    /// <summary>
    /// Updates the record "board."
    /// </summary>
    /// <param name="stats">The player stats.</param>
    /// <param name="recordType">The record type.</param>
    /// <param name="teamId">The team id.</param>
    /// <param name="position">The position.</param>
    /// <param name="slot">The slot.</param>
    /// <param name="season">The season.</param>
    /// <param name="playerId">The player id.</param>
    /// <param name="PlayoffRecord">if set to <c>true</c> [playoff record].</param>
    /// <param name="PlayerName">Name of the player.</param>
    public void UpdateRecords(PlayerStats stats, Enums.RecordType recordType, int teamId, int position, int slot, int season, int playerId, bool PlayoffRecord, string PlayerName)
    {
        double value;
        // Each record type is handled on its own: its value is computed, and its block is copied
        // out, updated and written back before the next type.
        foreach (Enums.Records record3 in Enum.GetValues(typeof(Enums.Records)))
        {
            value = PFS.Top10Records.GetStatValue(record3, stats);
            // A zero value never makes the board, so the player's blocks for that type stay
            // unchanged.
            if (GameDataUtilities.IsApproximately(value, 0d))
            {
                continue;
            }

            RecordDetail[] rdArray = null;
            if (recordType == Enums.RecordType.Season)
            {
                // Where keeps list order, so rdArray is in the descending order that seeding and
                // earlier updates left behind; the insertion below depends on that order.
                rdArray = GetSeasonRecords().Where(record1 => record1.Record == record3).ToArray();
            }

            if (recordType == Enums.RecordType.Career)
            {
                rdArray = GetCareerRecords().Where(record1 => record1.Record == record3).ToArray();
            }

            if (recordType == Enums.RecordType.CareerPlayoff)
            {
                rdArray = GetCareerPlayoffRecords().Where(record1 => record1.Record == record3).ToArray();
            }

            // rdArray stays null only when recordType is none of the three kinds, and return then
            // leaves the method entirely rather than moving on to the next record type.
            if (rdArray == null)
            {
                return;
            }

            // The scan walks from the top value down and stops after the first insertion, so a
            // value is placed at most once per call. An empty block, with nothing seeded, has no
            // slot to compare against and gets nothing.
            for (int i = 0; i < 10; i++)
            {
                if (rdArray.Count() > i)
                {
                    RecordDetail rd2 = rdArray[i];
                    // When the same player already holds exactly this value, the scan stops, so
                    // repeated calls with unchanged stats add no duplicate; this check is reached
                    // only after every higher entry has been passed.
                    if (rd2.PlayerID == playerId && GameDataUtilities.IsApproximately(rd2.RecordValue, value))
                    {
                        break;
                    }
                    // Insertion needs a strictly greater value, so a new value that ties existing
                    // entries goes below them. Example: with block 50, 40, 30 and a value of 40
                    // from another player, slots 0 and 1 are skipped and the value is inserted at
                    // slot 2, ahead of 30.
                    if (!(value <= rd2.RecordValue))
                    {
                        bool flag = false;
                        // The six passing records count only for qualified passers: Qualified for
                        // the season and career boards, PlayoffQualified for the playoff board. An
                        // unqualified passer is refused here, and since flag stays false, every
                        // remaining slot refuses them too.
                        switch (rd2.Record)
                        {
                            case Enums.Records.PassingRating:
                            case Enums.Records.PassCompletionPct:
                            case Enums.Records.PassingCompletions:
                            case Enums.Records.PassingInterceptions:
                            case Enums.Records.PassingTouchdowns:
                            case Enums.Records.PassingYards:
                                if ((recordType == Enums.RecordType.Season || recordType == Enums.RecordType.Career) && stats.Qualified)
                                {
                                    flag = true;
                                }

                                if (recordType == Enums.RecordType.CareerPlayoff && stats.PlayoffQualified)
                                {
                                    flag = true;
                                }

                                break;
                            default:
                                flag = true;
                                break;
                        }

                        if (flag)
                        {
                            // The player found for playerId in the current league is marked as
                            // having set a record.
                            SessionState.CurrentLeague.FindPlayer(playerId).SetRecord = true;
                            // The new entry starts from the same constructor the seed methods use,
                            // then takes this call's player, team, season and value.
                            RecordDetail record = new RecordDetail(record3, recordType, 0)
                            {
                                PlayerID = playerId,
                                TeamID = teamId,
                                Season = season,
                                RecordValue = value
                            };
                            // Entries from slot i down shift one place, and the old last slot is
                            // overwritten and drops off, so the block length never changes.
                            // Example: with block 50, 40, 30 and a value of 45, the value goes in
                            // at slot 1, the old 40 moves to slot 2 and the tenth entry is lost.
                            for (int i2 = 9; i2 > i; i2--)
                            {
                                // When the block has fewer than ten entries, indexes past its end
                                // throw and the empty catch absorbs that, so only positions inside
                                // the array are shifted.
                                try
                                {
                                    rdArray[i2] = rdArray[i2 - 1];
                                }
                                catch { }
                            }

                            rdArray[i] = record;
                            break;
                        }
                    }
                }
            }

            // The whole block for this type is removed and the updated array appended, so the
            // block moves to the end of its list; order within the block is kept, while the order
            // of blocks across types can change.
            if (recordType == Enums.RecordType.Season)
            {
                GetSeasonRecords().RemoveAll(record1 => record1.Record == record3);
                GetSeasonRecords().AddRange(rdArray);
            }

            if (recordType == Enums.RecordType.Career)
            {
                GetCareerRecords().RemoveAll(record1 => record1.Record == record3);
                GetCareerRecords().AddRange(rdArray);
            }

            if (recordType == Enums.RecordType.CareerPlayoff)
            {
                GetCareerPlayoffRecords().RemoveAll(record1 => record1.Record == record3);
                GetCareerPlayoffRecords().AddRange(rdArray);
            }
        }
    }

    /// <summary>
    /// Gets the record "board" as an HTML formatted string.
    /// </summary>
    /// <param name="theme">The theme.</param>
    /// <param name="recordType">The record type.</param>
    /// <returns>HTML string.</returns>
    public string BuildTop10Text(Enums.HtmlFormat theme, Enums.RecordType recordType)
    {
        // longRow is declared outside the per-type loop, so row striping carries on from one
        // record table to the next instead of restarting; with ten entries per table, each table
        // still starts on a plain row.
        bool longRow = false;
        // rowNum is the cell position, 1 to 4, within the current four-cell row of the outer
        // table.
        int rowNum = 1;
        StringBuilder sb = new StringBuilder();
        // The league report preamble comes first, then the title and the label for the chosen
        // record type; a recordType outside the three kinds gets no label.
        sb.Append(SessionState.CurrentLeague.BuildReportText(true, theme));
        sb.Append(Strings.RecordHTMLTitle);
        if (recordType == Enums.RecordType.Season)
        {
            sb.Append(Strings.StatTypeSeason);
        }

        if (recordType == Enums.RecordType.Career)
        {
            sb.Append(Strings.StatTypeCareer);
        }

        if (recordType == Enums.RecordType.CareerPlayoff)
        {
            sb.Append(Strings.StatTypePlayoff);
        }

        foreach (Enums.Records record in Enum.GetValues(typeof(Enums.Records)))
        {
            // Example: the fifth record type finds rowNum at 5, resets it to 1 and opens a new
            // outer row.
            if (rowNum > 4)
            {
                rowNum = 1;
            }

            if (rowNum == 1)
            {
                sb.Append(HTML.HTML.TableRow);
            }

            sb.Append(HTML.HTML.CellStartTag);
            sb.Append("<table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\" class=\"grid bkgdDkGray\">");
            sb.Append("<tr><td align=\"center\">" + GameDataUtilities.GetEnumValueDescription(record) + "</td></tr>");
            sb.Append(HTML.HTML.EndRowTag);
            // Records stays null when the chosen list is empty, leaving the cell with only its
            // heading. Otherwise the entries are sorted descending here and capped at ten, so the
            // display does not depend on the stored order.
            RecordDetail[] Records = null;
            if (recordType == Enums.RecordType.Season && GetSeasonRecords().Count > 0)
            {
                Records = GetSeasonRecords().Where(x => x.Record == record).OrderByDescending(x => x.RecordValue).Take(10).ToArray();
            }

            if (recordType == Enums.RecordType.Career && GetCareerRecords().Count > 0)
            {
                Records = GetCareerRecords().Where(x => x.Record == record).OrderByDescending(x => x.RecordValue).Take(10).ToArray();
            }

            if (recordType == Enums.RecordType.CareerPlayoff && GetCareerPlayoffRecords().Count > 0)
            {
                Records = GetCareerPlayoffRecords().Where(x => x.Record == record).OrderByDescending(x => x.RecordValue).Take(10).ToArray();
            }

            if (Records != null)
            {
                foreach (RecordDetail rd in Records)
                {
                    longRow = !longRow;
                    if (longRow)
                    {
                        // Rows whose team is not CPU-run use the human row styles; a null Team
                        // falls back to the plain styles.
                        if (rd.Team != null && !rd.Team.CPURun)
                        {
                            sb.Append(HTML.HTML.TableRowHuman);
                        }
                        else
                        {
                            sb.Append(HTML.HTML.TableRow);
                        }
                    }
                    else if (rd.Team != null && !rd.Team.CPURun)
                    {
                        sb.Append(HTML.HTML.TableRowHumanAlt);
                    }
                    else
                    {
                        sb.Append(HTML.HTML.TableRowAlt);
                    }

                    // A player link is used only when the stored id is positive and still found in
                    // the current league; otherwise the name stored on the entry is shown.
                    if (rd.PlayerID > 0 && SessionState.CurrentLeague.FindPlayer(rd.PlayerID) != null)
                    {
                        Player Player = SessionState.CurrentLeague.FindPlayer(rd.PlayerID);
                        // The link flag is true when the league exports players or the output uses
                        // the External theme.
                        sb.AppendFormat(HTML.HTML.RecordTournamentRow, rd.Season, rd.TeamAbbreviation, Player.ShortNameWithLink(SessionState.CurrentLeague.GetExportPlayers() || theme == Enums.HtmlFormat.External), rd.RecordValue);
                    }
                    else
                    {
                        sb.AppendFormat(HTML.HTML.RecordTournamentRow, rd.Season, rd.TeamAbbreviation, rd.PlayerName, rd.RecordValue);
                    }

                    sb.Append(HTML.HTML.EndRowTag);
                }
            }

            sb.Append(HTML.HTML.FullTableEndTag);
            // The fourth cell closes the outer row; the next iteration then resets rowNum and
            // opens another.
            if (rowNum == 4)
            {
                sb.Append(HTML.HTML.EndRowTag);
            }

            rowNum++;
        }

        // After the loop, rowNum is one more than the number of cells in the last outer row.
        // Example: nine record types leave one cell in the last row, so rowNum is 2 and
        // OneColumnSpacer is appended; a full last row leaves rowNum at 5 and appends no spacer.
        if (rowNum == 2)
        {
            sb.Append(HTML.HTML.OneColumnSpacer);
        }

        if (rowNum == 3)
        {
            sb.Append(HTML.HTML.TwoColumnSpacer);
        }

        if (rowNum == 4)
        {
            sb.Append(HTML.HTML.ThreeColumnSpacer);
        }

        sb.Append(HTML.HTML.MainTableEnd);
        sb.Append(League.BuildReportHeader(theme));
        return sb.ToString();
    }

    /// <summary>
    /// Gets the season records, converting the dictionary backing field to a standard list when needed.
    /// </summary>
    /// <returns>The season records.</returns>
    public List<RecordDetail> GetSeasonRecords()
    {
        // Conversion runs only when the list field is null and the dictionary is not; every enum
        // value must be a key in the dictionary, or its indexer throws KeyNotFoundException. The
        // dictionary is then set to null, so this runs at most once.
        if (m_SeasonRecords != null && _SeasonRecords == null)
        {
            _SeasonRecords = new List<RecordDetail>();
            // Arrays are appended in enum order, giving the same grouped-by-type layout the seed
            // methods produce.
            foreach (Enums.Records record in Enum.GetValues(typeof(Enums.Records)))
            {
                _SeasonRecords.AddRange(m_SeasonRecords[record]);
            }

            m_SeasonRecords = null;
        }

        // A null list with no dictionary becomes a new empty list, so callers never receive null;
        // they get the live field and mutate it directly.
        return _SeasonRecords ?? (_SeasonRecords = new List<RecordDetail>());
    }

    /// <summary>
    /// Sets the backing field for the season records.
    /// </summary>
    /// <param name="value">The new backing field value.</param>
    public void SetSeasonRecords(List<RecordDetail> value)
    {
        // The list is stored as given, not copied; after null is passed, the next get converts the
        // dictionary if it is still set, or else creates an empty list.
        _SeasonRecords = value;
    }

    /// <summary>
    /// Gets the career records, converting the dictionary backing field to a standard list when needed.
    /// </summary>
    /// <returns>The career records.</returns>
    public List<RecordDetail> GetCareerRecords()
    {
        // Same one-time flattening as GetSeasonRecords, applied to the career dictionary.
        if (m_CareerRecords != null && _CareerRecords == null)
        {
            _CareerRecords = new List<RecordDetail>();
            foreach (Enums.Records record in Enum.GetValues(typeof(Enums.Records)))
            {
                _CareerRecords.AddRange(m_CareerRecords[record]);
            }

            m_CareerRecords = null;
        }

        return _CareerRecords ?? (_CareerRecords = new List<RecordDetail>());
    }

    /// <summary>
    /// Sets the backing field for the career records.
    /// </summary>
    /// <param name="value">The new backing field value.</param>
    public void SetCareerRecords(List<RecordDetail> value)
    {
        // Stored as given, not copied.
        _CareerRecords = value;
    }

    /// <summary>
    /// Gets the career playoff records, converting the dictionary backing field to a standard list when needed.
    /// </summary>
    /// <returns>The career playoff records.</returns>
    public List<RecordDetail> GetCareerPlayoffRecords()
    {
        // Same one-time flattening as GetSeasonRecords, applied to the career playoff dictionary.
        if (m_CareerPlayoffRecords != null && _CareerPlayoffRecords == null)
        {
            _CareerPlayoffRecords = new List<RecordDetail>();
            foreach (Enums.Records record in Enum.GetValues(typeof(Enums.Records)))
            {
                _CareerPlayoffRecords.AddRange(m_CareerPlayoffRecords[record]);
            }

            m_CareerPlayoffRecords = null;
        }

        return _CareerPlayoffRecords ?? (_CareerPlayoffRecords = new List<RecordDetail>());
    }

    /// <summary>
    /// Sets the backing field for the career playoff records.
    /// </summary>
    /// <param name="value">The new backing field value.</param>
    public void SetCareerPlayoffRecords(List<RecordDetail> value)
    {
        // Stored as given, not copied.
        _CareerPlayoffRecords = value;
    }

    /// <summary>
    /// Gets the record value for the requested record based on the players stats.
    /// </summary>
    /// <param name="r">The record.</param>
    /// <param name="stats">The player stats.</param>
    /// <returns>The records stat value.</returns>
    public static double GetStatValue(Enums.Records r, PlayerStats stats)
    {
        // Each listed record type maps to the PlayerStats value of the same name.
        switch (r)
        {
            case Enums.Records.RushingAttempts:
                return stats.RushingAttempts;
            case Enums.Records.Catches:
                return stats.Catches;
            case Enums.Records.PassingAttempts:
                return stats.PassingAttempts;
            case Enums.Records.PassingCompletions:
                return stats.PassingCompletions;
            case Enums.Records.PassingInterceptions:
                return stats.PassingInterceptions;
            case Enums.Records.PassingYards:
                return stats.PassingYards;
            case Enums.Records.PassingTouchdowns:
                return stats.PassingTouchdowns;
            case Enums.Records.PassingRating:
                return stats.PassingRating;
            case Enums.Records.RushingYards:
                return stats.RushingYards;
            case Enums.Records.ReceivingYards:
                return stats.ReceivingYards;
            case Enums.Records.RushingTouchdowns:
                return stats.RushingTouchdowns;
            case Enums.Records.ReceivingTouchdowns:
                return stats.ReceivingTouchdowns;
            case Enums.Records.LongestRun:
                return stats.LongestRun;
            case Enums.Records.LongestPass:
                return stats.LongestPass;
            case Enums.Records.LongestCatch:
                return stats.LongestCatch;
            case Enums.Records.LongestPunt:
                return stats.LongestPunt;
            case Enums.Records.LongestKickoffReturn:
                return stats.LongestKickoffReturn;
            case Enums.Records.LongestPuntReturn:
                return stats.LongestPuntReturn;
            case Enums.Records.LongestFG:
                return stats.LongestFG;
            case Enums.Records.Interceptions:
                return stats.Interceptions;
            case Enums.Records.InterceptionReturnYards:
                return stats.InterceptionReturnYards;
            case Enums.Records.Fumbles:
                return stats.Fumbles;
            case Enums.Records.FumblesLost:
                return stats.FumblesLost;
            case Enums.Records.FumbleReturnYards:
                return stats.FumbleReturnYards;
            case Enums.Records.Tackles:
                return stats.Tackles;
            case Enums.Records.Sacks:
                return stats.Sacks;
            case Enums.Records.ForcedFumbles:
                return stats.ForcedFumbles;
            case Enums.Records.RecoveredFumbles:
                return stats.RecoveredFumbles;
            case Enums.Records.DefensiveTouchdowns:
                return stats.DefensiveTouchdowns;
            case Enums.Records.PuntYards:
                return stats.PuntYards;
            case Enums.Records.PuntReturnYards:
                return stats.PuntReturnYards;
            case Enums.Records.PuntReturnTouchdowns:
                return stats.PuntReturnTouchdowns;
            case Enums.Records.KickoffReturnYards:
                return stats.KickoffReturnYards;
            case Enums.Records.KickoffReturnTouchdowns:
                return stats.KickoffReturnTouchdowns;
            case Enums.Records.FGAttempted:
                return stats.FGAttempted;
            case Enums.Records.FGMade:
                return stats.FGMade;
            case Enums.Records.XPAttempted:
                return stats.XPAttempted;
            case Enums.Records.XPMade:
                return stats.XPMade;
            case Enums.Records.PassCompletionPct:
                return stats.PassCompletionPct;
            case Enums.Records.FGPct:
                return stats.FGPct;
            case Enums.Records.XPPct:
                return stats.XPPct;
            case Enums.Records.PuntAverage:
                return stats.PuntAverage;
            case Enums.Records.Pancakes:
                return stats.Pancakes;
            case Enums.Records.SacksAllowed:
                return stats.SacksAllowed;
            case Enums.Records.TacklesForLoss:
                return stats.TacklesForLoss;
            // A record type with no case here returns 0.0, so UpdateRecords skips it and it can
            // never enter a board.
            default:
                return 0.0;
        }
    }
}
