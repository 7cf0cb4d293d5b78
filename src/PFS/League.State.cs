/*
 * Advances the league calendar and builds its HTML standings reports, and also holds league-wide
 * settings. ProcessWeek scans the first schedule's games week by week and returns the first week
 * that still has an unsimmed game. On the way it writes news once for each finished week not yet
 * processed: a game recap and two player-of-the-week awards, with morale and history updates. The
 * rest of the file holds league state, the encrypted password, the unlock check, player lists and
 * Hall of Fame thresholds that fall back to defaults when zero. It also builds division, standings
 * and playoff-picture HTML from SessionState.CurrentLeague's conferences and its schedule's seeded
 * teams.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;


namespace PFS
{
    public sealed partial class League
    {
	public int ProcessWeek()
	{
	    // With no schedule, or a schedule with no game list, week 0 is reported and no news or
	    // state change happens.
	    if (FindFirstSchedule() == null)
		return 0;
	    if (FindFirstSchedule().GetGames() == null)
		return 0;

	    // Walk through the weeks looking for the first one that still has unplayed games
	    for (int wk = -4; wk <= SessionState.CurrentLeague.GetRegularSeasonWeeks(); wk++)
	    {
		// The filter fixes one week number so that IsUnsimmedGameInWeek can be passed to
		// List.Exists as a predicate; the same filter is later reused by the news and award
		// contexts.
		WeekFilter weekFilter = new WeekFilter();
		weekFilter.WeekNumber = wk;

		// If we find any week with an unplayed game, return that week
		// as the first unfinished gameweek
		bool f = FindFirstSchedule().GetGames().Exists(weekFilter.IsUnsimmedGameInWeek);
		// The scan runs upward from week -4, so the first week with any unsimmed game is the
		// earliest unfinished one, and every lower week in the range had all its games simmed.
		if (f)
		{
		    // Switch the league state as needed
		    if ((wk > 0) && (SessionState.CurrentLeague.GetState() == Enums.LeagueState.PreSeason))
		    {
			// When the first game of the season is played, change
			// the league state from preseason to regular season
			SessionState.CurrentLeague.SetState(Enums.LeagueState.RegularSeason);
		    }

		    // Reaching a positive week while still in PreSeason means the regular season has
		    // begun, so the state is switched before returning.
		    return wk;
		}

		// For finished weeks that have not been processed yet, do the news work
		if (wk > GetMostRecentWeekProcessed())
		{
		    // Weeks at or below the recorded most recent processed week are skipped, so each
		    // finished week gets its news only once across calls. For example, with 3 recorded and
		    // weeks up to 5 finished, a call writes news for weeks 4 and 5 and returns 6. The new
		    // mark is stored before any article is built.
		    NewsWeekFilter news = new NewsWeekFilter();
		    news.WeekFilter = weekFilter;
		    this.SetMostRecentWeekProcessed(wk);

		    // Where is deferred, so this sequence is only evaluated when the recap Aggregate below
		    // enumerates it.
		    IEnumerable<Game> weekGames = FindFirstSchedule().GetGames().Where(gm => IsGameInCurrentWeek(gm));
		    string recapText = string.Empty;

		    // A GameRecap template with Position.None is drawn; with no template or an empty
		    // template text, no recap article is built for the week.
		    news.NewsTemplate = GameDataUtilities.GetRandomNewsMessage(Enums.NewsMessageType.GameRecap, Enums.Position.None);
		    if ((news.NewsTemplate != null) && (news.NewsTemplate.GetText().Length > 0))
		    {
			// The header is formatted from the most recent processed week, which was set to this
			// week just above.
			NewsMessage g = new NewsMessage() { ArticleHeader = String.Format(StringTable.efe(805563703), GameDataUtilities.GetYardsDescription(GetMostRecentWeekProcessed())), PlayerID = 0, TeamID = 0, Type = Enums.NewsMessageType.GameRecap, ArticleDate = DateTime.Now };
			// Each game's text is folded onto an empty seed through ConcatStrings in the game
			// list's order.
			recapText = weekGames.Select(gm => news.BuildNewsText(gm)).Aggregate(recapText, (x, y) => ConcatStrings(x, y));
			g.ArticleText = recapText.Trim();
			// A recap that trims to nothing is not added to the league's news.
			if (g.ArticleText.Length > 0)
			    SessionState.CurrentLeague.GetNewsMessages().Add(g);
		    }

		    // WeekOne is assigned before the query, because FirstOrDefault runs the whole chain,
		    // including news.IsWeekOneStat, immediately.
		    news.WeekOne = wk;
		    // Team and draft players in the first position set are paired with each of their game
		    // stats. Pairs are kept when IsWeekOneStat accepts them and sorted by performance,
		    // highest first, and the top player is taken. The result is null when no pair
		    // qualifies.
		    news.PlayerOne = GetTeamAndDraftPlayers().Where(pl => IsInFirstPositionSet(pl)).SelectMany(pl => SelectPlayerGames(pl), (pl, ps) => MakePlayerStatsPair(pl, ps)).Where(pr => news.IsWeekOneStat(pr)).OrderByDescending(pr => SelectPairPerformance(pr)).Select(pr => SelectPairPlayer(pr)).FirstOrDefault();

		    news.WeekTwo = wk;
		    // The same selection with the second position set and the Alt helpers picks the second
		    // award winner, or null.
		    news.PlayerTwo = GetTeamAndDraftPlayers().Where(pl => IsInSecondPositionSet(pl)).SelectMany(pl => SelectPlayerGamesAlt(pl), (pl, ps) => MakePlayerStatsPairAlt(pl, ps)).Where(pr => news.IsWeekTwoStat(pr)).OrderByDescending(pr => SelectPairPerformanceAlt(pr)).Select(pr => SelectPairPlayerAlt(pr)).FirstOrDefault();

		    // PlayerOne is recorded in the schedule's defensive-player-of-week list.
		    Player m = news.PlayerOne;
		    if (m != null)
		    {
			// The award counter, the morale boost and the history message are applied whether or
			// not a news template is found below.
			m.SeasonStats.PlayerOfWeek++;
			if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
			{
			    m.Personality.Morale += GameDataUtilities.NextIntBetween(10, 20);
			    // Morale is clamped to 1..100 after the random boost; for example 95 plus 15 gives
			    // 110, stored as 100.
			    m.Personality.Morale = GameDataUtilities.Clamp(m.Personality.Morale, 1, 100);
			}
			SessionState.CurrentLeague.FindFirstSchedule().GetDefensivePlayerOfWeek().Add(m.PlayerID);
			Message n = new Message() { Type = Enums.MessageType.PlayerHistory, Text = StringTable.efe(805563665) };
			m.Messages.Add(n);

			NewsTemplate o = GameDataUtilities.GetRandomNewsMessage(Enums.NewsMessageType.DefensivePlayerOfTheWeek, m.Position);
			if ((o != null) && (o.GetText().Length > 0))
			{
			    DefensiveAwardContext award = new DefensiveAwardContext();
			    award.TeamContext = news;
			    award.OtherContext = weekFilter;
			    string s = o.GetText();
			    award.Week = wk;
			    // The article header needs the week number of a game, so the first game that the
			    // award context matches is used, and finding none throws.
			    award.Game = FindFirstSchedule().GetGames().FirstOrDefault(gm => award.IsGameInWeek(gm));
			    if (award.Game == null)
				throw new Exception(StringTable.efe(805563753));

			    NewsMessage r = new NewsMessage() { ArticleHeader = String.Format(StringTable.efe(805563749), new Object[] { GameDataUtilities.GetYardsDescription(award.Game.WeekNumber), m.Position, m.FullName, m.TeamAbbreviation }), PlayerID = m.PlayerID, TeamID = m.TeamID, Type = Enums.NewsMessageType.DefensivePlayerOfTheWeek, ArticleDate = DateTime.Now };
			    // Every NewsMessagePlaceholder value is applied in turn, each FormatPlaceholder
			    // call receiving the text returned by the previous one.
			    s = Enum.GetValues(typeof(Enums.NewsMessagePlaceholder)).Cast<Enums.NewsMessagePlaceholder>().Aggregate(s, (text, np) => award.FormatPlaceholder(text, np));
			    r.ArticleText = s.Trim();
			    SessionState.CurrentLeague.GetNewsMessages().Add(r);
			}
		    }

		    // PlayerTwo follows the same flow as PlayerOne, but is listed as offensive player of
		    // the week and its placeholders are filled through NewsCapture.
		    Player q = news.PlayerTwo;
		    if (q != null)
		    {
			q.SeasonStats.PlayerOfWeek++;
			if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
			{
			    q.Personality.Morale += GameDataUtilities.NextIntBetween(10, 20);
			    q.Personality.Morale = GameDataUtilities.Clamp(q.Personality.Morale, 1, 100);
			}
			SessionState.CurrentLeague.FindFirstSchedule().GetOffensivePlayerOfWeek().Add(q.PlayerID);
			Message r = new Message() { Type = Enums.MessageType.PlayerHistory, Text = StringTable.efe(805563566) };
			q.Messages.Add(r);

			NewsTemplate s = GameDataUtilities.GetRandomNewsMessage(Enums.NewsMessageType.OffensivePlayerOfTheWeek, q.Position);
			if ((s != null) && (s.GetText().Length > 0))
			{
			    NewsCapture capture = new NewsCapture();
			    capture.Context = news;
			    capture.Filter = weekFilter;
			    string v = s.GetText();
			    capture.Week = wk;
			    // As for the defensive award, a missing game for this week throws instead of
			    // producing an article without a header week.
			    capture.Game = FindFirstSchedule().GetGames().FirstOrDefault(gm => capture.IsGameInWeek(gm));
			    if (capture.Game == null)
				throw new Exception(StringTable.efe(805563753));

			    NewsMessage u = new NewsMessage() { ArticleHeader = String.Format(StringTable.efe(805563526), new Object[] { GameDataUtilities.GetYardsDescription(capture.Game.WeekNumber), q.Position, q.FullName, q.TeamAbbreviation }), PlayerID = q.PlayerID, TeamID = q.TeamID, Type = Enums.NewsMessageType.OffensivePlayerOfTheWeek, ArticleDate = DateTime.Now };
			    // Placeholders are replaced one enum value at a time, threading the text through
			    // ReplaceNewsPlaceholder.
			    v = Enum.GetValues(typeof(Enums.NewsMessagePlaceholder)).Cast<Enums.NewsMessagePlaceholder>().Aggregate(v, (text, np) => capture.ReplaceNewsPlaceholder(text, np));
			    u.ArticleText = v.Trim();
			    SessionState.CurrentLeague.GetNewsMessages().Add(u);
			}
		    }
		}
	    }

	    // No unfinished week was found in the loop, so look for the earliest unplayed game
	    Game foundGame = FindFirstSchedule().GetGames().Where(gm => IsNotSimmed(gm)).OrderBy(gm => SelectGameWeekNumber(gm)).FirstOrDefault();
	    // This is reached only when no week from -4 through the regular-season count has an
	    // unsimmed game, so any game found here lies outside that range. The lowest such week is
	    // returned after the same PreSeason switch. If every game is simmed, the regular-season
	    // week count is returned.
	    if (foundGame != null)
	    {
		if ((foundGame.WeekNumber > 0) && (SessionState.CurrentLeague.GetState() == Enums.LeagueState.PreSeason))
		{
		    // When the first game of the season is played, change
		    // the league state from preseason to regular season
		    SessionState.CurrentLeague.SetState(Enums.LeagueState.RegularSeason);
		}

		return foundGame.WeekNumber;
	    }

	    // Otherwise return the number of regular season weeks
	    return SessionState.CurrentLeague.GetRegularSeasonWeeks();
	}

	public Enums.LeagueState GetState()
	{
	    return this.state;
	}


	public void SetState(Enums.LeagueState a)
	{
	    this.state = a;
	}

	/// <summary>
	/// True between seasons: games are only played in preseason, training camps, the regular
	/// season, the playoffs and the Pro Bowl.
	/// </summary>
	public bool IsOffseason()
	{
	    // Any state other than the five listed counts as offseason, including any value not named
	    // here.
	    Enums.LeagueState s = this.GetState();
	    return s != Enums.LeagueState.PreSeason && s != Enums.LeagueState.TrainingCamps && s != Enums.LeagueState.RegularSeason
		&& s != Enums.LeagueState.Playoffs && s != Enums.LeagueState.ProBowl;
	}



	public string GetLeaguePassword()
	{
	    // A never-set password reads as an empty string without a decryption call; otherwise the
	    // stored value is decrypted on every read.
	    if (this.leaguepassword == null) { return string.Empty; }
	    return GameDataUtilities.DecryptLeagueValue(this.leaguepassword);
	}


	public void SetLeaguePassword(string a)
	{
	    // Only the encrypted form is kept in the field.
	    this.leaguepassword = GameDataUtilities.EncryptLeagueValue(a);
	}


	public bool IsUnlocked()
	{
	    // A league counts as unlocked if the runtime flag is set, or this league's type is 0, or
	    // the session's current league is a Career league. The last check reads SessionState
	    // rather than this instance.
	    return m_RuntimeFlag || (this.GetLeagueType() == 0) || (SessionState.CurrentLeague.GetLeagueType() == Enums.LeagueType.Career);
	}
	public void SetUnlocked(bool a)
	{
	    // Clearing the flag does not lock a league that passes either of the type checks in
	    // IsUnlocked.
	    m_RuntimeFlag = a;
	}
	public List<Player> GetRetiredPlayers()
	{
	    // The field's list object itself is returned, so callers who add or remove players change
	    // the league's roster of retired players.
	    return retiredplayers;
	}
	public void SetRetiredPlayers(List<Player> a)
	{
	    retiredplayers = a;
	}

	public List<Player> GetFreeAgents()
	{
	    // As with retired players, the live list is returned and the setter replaces it outright.
	    return freeagents;
	}
	public void SetFreeAgents(List<Player> a)
	{
	    freeagents = a;
	}
	/// <summary>
	/// Each Hall of Fame getter treats zero as unset and writes its default into the field on first
	/// read. Here, a stored 0 reads back as 32500 passing yards.
	/// </summary>
	public int GetHofPassingYards()
	{
	    if (m_HOF_PassingYards == 0)
		m_HOF_PassingYards = 32500;
	    return m_HOF_PassingYards;
	}
	/// <summary>
	/// Setters store the value unchecked. Setting 0 makes the next read return the default again,
	/// while a negative value is kept as is.
	/// </summary>
	public void SetHofPassingYards(int a)
	{
	    m_HOF_PassingYards = a;
	}
	public int GetHofRushingYards()
	{
	    if (m_HOF_RushingYards == 0)
		m_HOF_RushingYards = 12500;
	    return m_HOF_RushingYards;
	}
	public void SetHofRushingYards(int a)
	{
	    m_HOF_RushingYards = a;
	}
	public int GetHofReceivingYards()
	{
	    if (m_HOF_ReceivingYards == 0)
		m_HOF_ReceivingYards = 10000;
	    return m_HOF_ReceivingYards;
	}
	public void SetHofReceivingYards(int a)
	{
	    m_HOF_ReceivingYards = a;
	}
	public int GetHofCatches()
	{
	    if (m_HOF_Catches == 0)
		m_HOF_Catches = 750;
	    return m_HOF_Catches;
	}
	public void SetHofCatches(int a)
	{
	    m_HOF_Catches = a;
	}
	public int GetHofTackles()
	{
	    if (m_HOF_Tackles == 0)
		m_HOF_Tackles = 1250;
	    return m_HOF_Tackles;
	}
	public void SetHofTackles(int a)
	{
	    m_HOF_Tackles = a;
	}
	public int GetHofSacks()
	{
	    if (m_HOF_Sacks == 0)
		m_HOF_Sacks = 150;
	    return m_HOF_Sacks;
	}
	public void SetHofSacks(int a)
	{
	    m_HOF_Sacks = a;
	}
	public int GetHofInterceptions()
	{
	    if (m_HOF_Interceptions == 0)
		m_HOF_Interceptions = 50;
	    return m_HOF_Interceptions;
	}
	public void SetHofInterceptions(int a)
	{
	    m_HOF_Interceptions = a;
	}
	public int GetHofPoints()
	{
	    if (m_HOF_Points == 0)
		m_HOF_Points = 1250;
	    return m_HOF_Points;
	}
	public void SetHofPoints(int a)
	{
	    m_HOF_Points = a;
	}
	public int GetHofPancakes()
	{
	    if (m_HOF_Pancakes == 0)
		m_HOF_Pancakes = 600;
	    return m_HOF_Pancakes;
	}
	public void SetHofPancakes(int a)
	{
	    m_HOF_Pancakes = a;
	}
	public int GetHofPassTDs()
	{
	    if (m_HOF_PassTDs == 0)
		m_HOF_PassTDs = 150;
	    return m_HOF_PassTDs;
	}
	public void SetHofPassTDs(int a)
	{
	    m_HOF_PassTDs = a;
	}
	public int GetHofRushTDs()
	{
	    if (m_HOF_RushTDs == 0)
		m_HOF_RushTDs = 75;
	    return m_HOF_RushTDs;
	}
	public void SetHofRushTDs(int a)
	{
	    m_HOF_RushTDs = a;
	}
	public int GetHofRecTDs()
	{
	    if (m_HOF_RecTDs == 0)
		m_HOF_RecTDs = 75;
	    return m_HOF_RecTDs;
	}
	public void SetHofRecTDs(int a)
	{
	    m_HOF_RecTDs = a;
	}
	public int GetHofFieldGoalsMade()
	{
	    if (m_HOF_FGM == 0)
		m_HOF_FGM = 150;
	    return m_HOF_FGM;
	}
	public void SetHofFieldGoalsMade(int a)
	{
	    m_HOF_FGM = a;
	}
	public int GetHofExtraPointsMade()
	{
	    if (m_HOF_XPM == 0)
		m_HOF_XPM = 300;
	    return m_HOF_XPM;
	}
	public void SetHofExtraPointsMade(int a)
	{
	    m_HOF_XPM = a;
	}
	public int GetHofPuntsInside20()
	{
	    if (m_HOF_PuntsInside20 == 0)
		m_HOF_PuntsInside20 = 250;
	    return m_HOF_PuntsInside20;
	}
	public void SetHofPuntsInside20(int a)
	{
	    m_HOF_PuntsInside20 = a;
	}



	//-------------------------------------------------------------------
	//  Division standings for the given team
	//------------------------------------------------------------------- 
	public string GetDivisionStandings(Team t)
	{
	    // Both lists start from the same team list. Each is filtered by its own conference
	    // predicate and put in standings order, so the teams printed below keep that order.
	    List<Team> AL = GetTeams();
	    List<Team> ALnfc = Team.GetOrderedTeamListByStandings((from Team a in AL where IsInFirstConference(a) select a).ToList());
	    List<Team> NL = GetTeams();
	    List<Team> NLnfc = Team.GetOrderedTeamListByStandings((from Team a in NL where IsInSecondConference(a) select a).ToList());

	    // The builder opens with a fixed fragment and is closed after all division blocks. A team
	    // that matches no division yields only these two fragments.
	    System.Text.StringBuilder wr = new System.Text.StringBuilder(StringTable.efe(805527815));
	    // Divisions after the first are guarded by count checks, so conferences with fewer
	    // divisions are not indexed past their end. The first division of each conference is read
	    // unguarded, so two conferences, each with at least one division, are required.
	    if (SessionState.CurrentLeague.GetConferences()[1].GetDivisions().Count > 3)
	    {
		// A block is written only when the team's conference and division names match this
		// conference and division.
		if (t.Conference.Equals(SessionState.CurrentLeague.GetConferences()[1].GetName()) && t.Division.Equals(SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[3].Name()))
		{
		    // The division name is blanked in the heading when it equals the conference name, as
		    // in a conference with a single division.
		    wr.AppendFormat(StringTable.efe(805563587), new Object[] { SessionState.CurrentLeague.GetConferences()[1].GetName(), (SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[3].Name() == SessionState.CurrentLeague.GetConferences()[1].GetName() ? string.Empty : SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[3].Name()) });
		    wr.Append(StringTable.efe(805545874));
		    wr.Append(StringTable.efe(805563401));
		    wr.Append(StringTable.efe(805540423));
		    // Teams are selected by the division predicate while keeping the standings order.
		    foreach (Team a in NLnfc.Where(s => IsInConference2Division4(s)))
		    {
			wr.Append(BuildTeamSummary(a));
		    }
		}
	    }
	    if (SessionState.CurrentLeague.GetConferences()[1].GetDivisions().Count > 2)
	    {
		if (t.Conference.Equals(SessionState.CurrentLeague.GetConferences()[1].GetName()) && t.Division.Equals(SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[2].Name()))
		{
		    wr.AppendFormat(StringTable.efe(805563587), new Object[] { SessionState.CurrentLeague.GetConferences()[1].GetName(), (SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[2].Name() == SessionState.CurrentLeague.GetConferences()[1].GetName() ? string.Empty : SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[2].Name()) });
		    wr.Append(StringTable.efe(805545874));
		    wr.Append(StringTable.efe(805563401));
		    wr.Append(StringTable.efe(805540423));
		    foreach (Team a in NLnfc.Where(s => IsInConference2Division3(s)))
		    {
			wr.Append(BuildTeamSummary(a));
		    }
		}
	    }
	    if (SessionState.CurrentLeague.GetConferences()[1].GetDivisions().Count > 1)
	    {
		if (t.Conference.Equals(SessionState.CurrentLeague.GetConferences()[1].GetName()) && t.Division.Equals(SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[1].Name()))
		{
		    wr.AppendFormat(StringTable.efe(805563587), new Object[] { SessionState.CurrentLeague.GetConferences()[1].GetName(), (SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[1].Name() == SessionState.CurrentLeague.GetConferences()[1].GetName() ? string.Empty : SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[1].Name()) });
		    wr.Append(StringTable.efe(805545874));
		    wr.Append(StringTable.efe(805563401));
		    wr.Append(StringTable.efe(805540423));
		    foreach (Team a in NLnfc.Where(s => IsInConference2Division2(s)))
		    {
			wr.Append(BuildTeamSummary(a));
		    }
		}
	    }
	    if (t.Conference.Equals(SessionState.CurrentLeague.GetConferences()[1].GetName()) && t.Division.Equals(SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[0].Name()))
	    {
		wr.AppendFormat(StringTable.efe(805563587), new Object[] { SessionState.CurrentLeague.GetConferences()[1].GetName(), (SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[0].Name() == SessionState.CurrentLeague.GetConferences()[1].GetName() ? string.Empty : SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[0].Name()) });
		wr.Append(StringTable.efe(805545874));
		wr.Append(StringTable.efe(805563401));
		wr.Append(StringTable.efe(805540423));
		foreach (Team a in NLnfc.Where(s => IsInConference2Division1(s)))
		{
		    wr.Append(BuildTeamSummary(a));
		}
	    }
	    // The first conference's divisions are checked after the second's, in the same descending
	    // order, using the list built with IsInFirstConference.
	    if (SessionState.CurrentLeague.GetConferences()[0].GetDivisions().Count > 3)
	    {
		if (t.Conference.Equals(SessionState.CurrentLeague.GetConferences()[0].GetName()) && t.Division.Equals(SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[3].Name()))
		{
		    wr.AppendFormat(StringTable.efe(805563587), new Object[] { SessionState.CurrentLeague.GetConferences()[0].GetName(), (SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[3].Name() == SessionState.CurrentLeague.GetConferences()[0].GetName() ? string.Empty : SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[3].Name()) });
		    wr.Append(StringTable.efe(805545874));
		    wr.Append(StringTable.efe(805563401));
		    wr.Append(StringTable.efe(805540423));
		    foreach (Team a in ALnfc.Where(s => IsInConference1Division4(s)))
		    {
			wr.Append(BuildTeamSummary(a));
		    }
		}
	    }
	    if (SessionState.CurrentLeague.GetConferences()[0].GetDivisions().Count > 2)
	    {
		if (t.Conference.Equals(SessionState.CurrentLeague.GetConferences()[0].GetName()) && t.Division.Equals(SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[2].Name()))
		{
		    wr.AppendFormat(StringTable.efe(805563587), new Object[] { SessionState.CurrentLeague.GetConferences()[0].GetName(), (SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[2].Name() == SessionState.CurrentLeague.GetConferences()[0].GetName() ? string.Empty : SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[2].Name()) });
		    wr.Append(StringTable.efe(805545874));
		    wr.Append(StringTable.efe(805563401));
		    wr.Append(StringTable.efe(805540423));
		    foreach (Team a in ALnfc.Where(s => IsInConference1Division3(s)))
		    {
			wr.Append(BuildTeamSummary(a));
		    }
		}
	    }
	    if (SessionState.CurrentLeague.GetConferences()[0].GetDivisions().Count > 1)
	    {
		if (t.Conference.Equals(SessionState.CurrentLeague.GetConferences()[0].GetName()) && t.Division.Equals(SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[1].Name()))
		{
		    wr.AppendFormat(StringTable.efe(805563587), new Object[] { SessionState.CurrentLeague.GetConferences()[0].GetName(), (SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[1].Name() == SessionState.CurrentLeague.GetConferences()[0].GetName() ? string.Empty : SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[1].Name()) });
		    wr.Append(StringTable.efe(805545874));
		    wr.Append(StringTable.efe(805563401));
		    wr.Append(StringTable.efe(805540423));
		    foreach (Team a in ALnfc.Where(s => IsInConference1Division2(s)))
		    {
			wr.Append(BuildTeamSummary(a));
		    }
		}
	    }
	    if (t.Conference.Equals(SessionState.CurrentLeague.GetConferences()[0].GetName()) && t.Division.Equals(SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[0].Name()))
	    {
		wr.AppendFormat(StringTable.efe(805563587), new Object[] { SessionState.CurrentLeague.GetConferences()[0].GetName(), (SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[0].Name() == SessionState.CurrentLeague.GetConferences()[0].GetName() ? string.Empty : SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[0].Name()) });
		wr.Append(StringTable.efe(805545874));
		wr.Append(StringTable.efe(805563401));
		wr.Append(StringTable.efe(805540423));
		foreach (Team a in ALnfc.Where(s => IsInConference1Division1(s)))
		{
		    wr.Append(BuildTeamSummary(a));
		}
	    }
	    // The closing fragment is appended whether or not any division block was written.
	    wr.Append(StringTable.efe(805527646));
	    return wr.ToString();
	}


	public string BuildPlayoffPicture(Enums.HtmlFormat result_format)
	{
	    //-------------------------------------------------------------------
	    // Display the current playoff picture of both conferences in HTML
	    //------------------------------------------------------------------- 
	    SessionState.CurrentLeague.EnsureHomeTeamSet();

	    // Home-team setup runs before any report text is built, and the report starts with the
	    // shared report text in the requested format.
	    StringBuilder a = new StringBuilder();
	    a.Append(SessionState.CurrentLeague.BuildReportText(true, result_format));
	    a.Append(StringTable.efe(805564314));
	    a.Append(StringTable.efe(805527670));
	    // AL gathers all teams from the first conference's divisions and NL from the second's, for
	    // the non-seeded listings below.
	    List<Team> AL = SessionState.CurrentLeague.GetConferences()[0].GetDivisions().SelectMany(d => SelectDivisionTeams(d)).ToList();
	    List<Team> NL = SessionState.CurrentLeague.GetConferences()[1].GetDivisions().SelectMany(d => SelectDivisionTeamsAlt(d)).ToList();
	    a.Append(StringTable.efe(805564385));
	    a.Append(StringTable.efe(805564211) + SessionState.CurrentLeague.GetConferences()[0].GetName() + StringTable.efe(805564182));
	    a.Append(StringTable.efe(805545874));
	    a.Append(StringTable.efe(805563401));
	    a.Append(StringTable.efe(805540423));
	    // The first conference's section first lists the schedule's NFC division-winner and
	    // wildcard slots in order, skipping empty slots.
	    if (SessionState.CurrentLeague.FindFirstSchedule().GetNfcDivision1Team() != null)
	    {
		a.Append(BuildTeamSummary(SessionState.CurrentLeague.FindFirstSchedule().GetNfcDivision1Team()));
	    }
	    if (SessionState.CurrentLeague.FindFirstSchedule().GetNfcDivision2Team() != null)
	    {
		a.Append(BuildTeamSummary(SessionState.CurrentLeague.FindFirstSchedule().GetNfcDivision2Team()));
	    }
	    if (SessionState.CurrentLeague.FindFirstSchedule().GetNfcDivision3Team() != null)
	    {
		a.Append(BuildTeamSummary(SessionState.CurrentLeague.FindFirstSchedule().GetNfcDivision3Team()));
	    }
	    if (SessionState.CurrentLeague.FindFirstSchedule().GetNfcDivision4Team() != null)
	    {
		a.Append(BuildTeamSummary(SessionState.CurrentLeague.FindFirstSchedule().GetNfcDivision4Team()));
	    }
	    if (SessionState.CurrentLeague.FindFirstSchedule().GetNfcWildcard1Team() != null)
	    {
		a.Append(BuildTeamSummary(SessionState.CurrentLeague.FindFirstSchedule().GetNfcWildcard1Team()));
	    }
	    if (SessionState.CurrentLeague.FindFirstSchedule().GetNfcWildcard2Team() != null)
	    {
		a.Append(BuildTeamSummary(SessionState.CurrentLeague.FindFirstSchedule().GetNfcWildcard2Team()));
	    }
	    a.Append(StringTable.efe(805564281));
	    // Remaining first-conference teams follow in standings order; any team whose id matches
	    // one of the six NFC slot ids is left out, so seeded teams appear only once.
	    foreach (Team t in Team.GetOrderedTeamListByStandings(AL))
	    {
		if (t.TeamID != SessionState.CurrentLeague.FindFirstSchedule().GetNfcDivision1Id() &&
		    t.TeamID != SessionState.CurrentLeague.FindFirstSchedule().GetNfcDivision2Id() &&
		    t.TeamID != SessionState.CurrentLeague.FindFirstSchedule().GetNfcDivision3Id() &&
		    t.TeamID != SessionState.CurrentLeague.FindFirstSchedule().GetNfcDivision4Id() &&
		    t.TeamID != SessionState.CurrentLeague.FindFirstSchedule().GetNfcWildcard1Id() &&
		    t.TeamID != SessionState.CurrentLeague.FindFirstSchedule().GetNfcWildcard2Id())
		{
		    a.Append(BuildTeamSummary(t));
		}
	    }
	    a.Append(StringTable.efe(805564243));
	    a.Append(StringTable.efe(805564077));
	    a.Append(StringTable.efe(805564385));
	    a.Append(StringTable.efe(805564211) + SessionState.CurrentLeague.GetConferences()[1].GetName() + StringTable.efe(805564182));
	    a.Append(StringTable.efe(805545874));
	    a.Append(StringTable.efe(805563401));
	    a.Append(StringTable.efe(805540423));
	    // The second conference's section uses the schedule's AFC slots and ids in the same way.
	    if (SessionState.CurrentLeague.FindFirstSchedule().GetAfcDivision1Team() != null)
	    {
		a.Append(BuildTeamSummary(SessionState.CurrentLeague.FindFirstSchedule().GetAfcDivision1Team()));
	    }
	    if (SessionState.CurrentLeague.FindFirstSchedule().GetAfcDivision2Team() != null)
	    {
		a.Append(BuildTeamSummary(SessionState.CurrentLeague.FindFirstSchedule().GetAfcDivision2Team()));
	    }
	    if (SessionState.CurrentLeague.FindFirstSchedule().GetAfcDivision3Team() != null)
	    {
		a.Append(BuildTeamSummary(SessionState.CurrentLeague.FindFirstSchedule().GetAfcDivision3Team()));
	    }
	    if (SessionState.CurrentLeague.FindFirstSchedule().GetAfcDivision4Team() != null)
	    {
		a.Append(BuildTeamSummary(SessionState.CurrentLeague.FindFirstSchedule().GetAfcDivision4Team()));
	    }
	    if (SessionState.CurrentLeague.FindFirstSchedule().GetAfcWildcard1Team() != null)
	    {
		a.Append(BuildTeamSummary(SessionState.CurrentLeague.FindFirstSchedule().GetAfcWildcard1Team()));
	    }
	    if (SessionState.CurrentLeague.FindFirstSchedule().GetAfcWildcard2Team() != null)
	    {
		a.Append(BuildTeamSummary(SessionState.CurrentLeague.FindFirstSchedule().GetAfcWildcard2Team()));
	    }
	    a.Append(StringTable.efe(805564281));
	    foreach (Team t in Team.GetOrderedTeamListByStandings(NL))
	    {
		if (t.TeamID != SessionState.CurrentLeague.FindFirstSchedule().GetAfcDivision1Id() &&
		    t.TeamID != SessionState.CurrentLeague.FindFirstSchedule().GetAfcDivision2Id() &&
		    t.TeamID != SessionState.CurrentLeague.FindFirstSchedule().GetAfcDivision3Id() &&
		    t.TeamID != SessionState.CurrentLeague.FindFirstSchedule().GetAfcDivision4Id() &&
		    t.TeamID != SessionState.CurrentLeague.FindFirstSchedule().GetAfcWildcard1Id() &&
		    t.TeamID != SessionState.CurrentLeague.FindFirstSchedule().GetAfcWildcard2Id())
		{
		    a.Append(BuildTeamSummary(t));
		}
	    }
	    a.Append(StringTable.efe(805564243));
	    a.Append(StringTable.efe(805564077));
	    a.Append(StringTable.efe(805528153));
	    // The BuildReportHeader output is appended after the closing fragments, at the end of the
	    // returned text.
	    a.Append(BuildReportHeader(result_format));
	    return a.ToString();
	}

	public string BuildStandingsReport(Enums.HtmlFormat result_format)
	{
	    //-------------------------------------------------------------------
	    // Create the league standings html based on the teams' division and
	    // conference data
	    //-------------------------------------------------------------------
	    StringBuilder a = new StringBuilder();
	    a.Append(SessionState.CurrentLeague.BuildReportText(true, result_format));
	    a.Append(StringTable.efe(805564314));
	    a.Append(StringTable.efe(805527670));
	    // Every conference and division is written in list order, and each division gets its own
	    // table of teams.
	    foreach (Conference conf in this.GetConferences())
	    {
		a.Append(StringTable.efe(805564385));
		foreach (Division div in conf.GetDivisions())
		{
		    // A division named the same as its conference is headed by that name alone; otherwise
		    // the heading joins the conference name, a separator and the division name.
		    if (conf.GetName() == div.Name())
		    {
			a.Append(StringTable.efe(805564211) + div.Name() + StringTable.efe(805564182));
		    }
		    else
		    {
			a.Append(StringTable.efe(805564211) + conf.GetName() + StringTable.efe(805529828) + div.Name() + StringTable.efe(805564182));
		    }
		    a.Append(StringTable.efe(805545874));
		    a.Append(StringTable.efe(805563401));
		    a.Append(StringTable.efe(805540423));
		    // Teams within each division are printed in standings order.
		    foreach (Team t in Team.GetOrderedTeamListByStandings(div.Teams()))
		    {
			a.Append(BuildTeamSummary(t));
		    }
		    a.Append(StringTable.efe(805564243));
		}
		a.Append(StringTable.efe(805564077));
	    }
	    a.Append(StringTable.efe(805528153));
	    a.Append(BuildReportHeader(result_format));
	    return a.ToString();
	}
    }
}
