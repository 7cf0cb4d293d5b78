public sealed partial class LeagueSettingsControl : System.Windows.Forms.UserControl
{
	/// <summary>
	/// Asks the hosting form to clear its screen. FindForm() is cast straight to
	/// PFS.Pro_Football_Simulator, so this control has to sit on that form when the handler fires.
	/// </summary>
	private void HandleClearScreen(object sender, System.EventArgs e)
	{
		((PFS.Pro_Football_Simulator)(FindForm())).ClearScreen();
	}
	
	/// <summary>
	/// Stores the six connection fields on the current league, then confirms with a message box.
	/// The text boxes map to settings as follows: NameTextBox is the remote directory,
	/// DescriptionTextBox is the web root, CodeTextBox is the server, AbbreviationTextBox is the
	/// username, ShortNameTextBox is the password, and EnabledCheckBox is passive mode. The name
	/// and description are normalised in place first, so the stored values and the visible text
	/// stay identical.
	/// </summary>
	private void SaveConnectionSettings(object sender, System.EventArgs e)
	{
		// When the name ends with the StringTable.efe(805520890) string, only the final character
		// is dropped, once. Repeated trailing copies are not all removed.
		if (NameTextBox.Text.EndsWith(StringTable.efe(805520890)))
		{
			NameTextBox.Text = NameTextBox.Text.Substring(0, NameTextBox.Text.Length - 1);
		}
		// The description gets the same trailing trim, unless the whole description is exactly
		// that string. In that case it is left as is rather than cut down to empty.
		if (DescriptionTextBox.Text != StringTable.efe(805520890) && DescriptionTextBox.Text.EndsWith(StringTable.efe(805520890)))
		{
			DescriptionTextBox.Text = DescriptionTextBox.Text.Substring(0, DescriptionTextBox.Text.Length - 1);
		}
		// After the trim, the name is forced to begin with the same string. With s as that string,
		// "abcs" first becomes "abc" and then "sabc". A name that already starts with s is left
		// unchanged.
		if (!NameTextBox.Text.StartsWith(StringTable.efe(805520890)))
		{
			NameTextBox.Text = StringTable.efe(805520890) + NameTextBox.Text;
		}
		SessionState.CurrentLeague.SetFtpRemoteDirectory(NameTextBox.Text);
		SessionState.CurrentLeague.SetWebRoot(DescriptionTextBox.Text);
		SessionState.CurrentLeague.SetFtpServer(CodeTextBox.Text);
		SessionState.CurrentLeague.SetFtpUsername(AbbreviationTextBox.Text);
		SessionState.CurrentLeague.SetFtpPassword(ShortNameTextBox.Text);
		SessionState.CurrentLeague.SetFtpPassiveMode(EnabledCheckBox.Checked);
		LoadDetailsForSandboxGame();
		System.Windows.Forms.MessageBox.Show(StringTable.efe(805520882));
	}
	
	/// <summary>
	/// Sets a new league password only when both entry boxes are non-empty and hold identical text.
	/// The comparison is ordinal and case-sensitive. Each failure shows its own message and returns
	/// before anything is stored.
	/// </summary>
	private void ApplyPassword(object sender, System.EventArgs e)
	{
		if (SecondaryTextBox.Text.Length == 0 || LevelTextBox.Text.Length == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805520861));
			return;
		}
		if (SecondaryTextBox.Text != LevelTextBox.Text)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805520677));
			return;
		}
		// The password is stored before the league is marked unlocked, so the unlock always goes
		// with a password that has just been confirmed.
		SessionState.CurrentLeague.SetLeaguePassword(SecondaryTextBox.Text);
		SessionState.CurrentLeague.SetUnlocked(true);
		System.Windows.Forms.MessageBox.Show(StringTable.efe(805520749));
	}
	
	/// <summary>
	/// Copies the conference and division names from the form onto the league and stamps them onto
	/// every team. It then saves and rebuilds the team menu. It stops early when
	/// ValidateLeagueSetup() returns false.
	/// </summary>
	private void ApplyConferenceNames(object sender, System.EventArgs e)
	{
		if (!ValidateLeagueSetup())
		{
			return;
		}
		// Index 0 and index 1 are read without a count check, so the league must have at least two
		// conferences.
		SessionState.CurrentLeague.GetConferences()[0].SetName(LeagueNameBox.Text);
		SessionState.CurrentLeague.GetConferences()[1].SetName(RosterTextBoxI.Text);
		// A division name is written only when its box is visible. LoadLeagueFields decides
		// visibility from the league format. Boxes H, G, F and E map to divisions 0 to 3 of
		// conference 0, and boxes D, C, B and A map to divisions 0 to 3 of conference 1.
		if (RosterTextBoxH.Visible)
		{
			SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[0].Name = RosterTextBoxH.Text;
		}
		if (RosterTextBoxG.Visible)
		{
			SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[1].Name = RosterTextBoxG.Text;
		}
		if (RosterTextBoxF.Visible)
		{
			SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[2].Name = RosterTextBoxF.Text;
		}
		if (RosterTextBoxE.Visible)
		{
			SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[3].Name = RosterTextBoxE.Text;
		}
		if (RosterTextBoxD.Visible)
		{
			SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[0].Name = RosterTextBoxD.Text;
		}
		if (RosterTextBoxC.Visible)
		{
			SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[1].Name = RosterTextBoxC.Text;
		}
		if (RosterTextBoxB.Visible)
		{
			SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[2].Name = RosterTextBoxB.Text;
		}
		if (RosterTextBoxA.Visible)
		{
			SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[3].Name = RosterTextBoxA.Text;
		}
		// Teams hold their conference and division as plain strings. After renaming, every team in
		// conference 0 is restamped with the name from LeagueNameBox and with its own division's
		// current Name.
		foreach (PFS.Division division in SessionState.CurrentLeague.GetConferences()[0].GetDivisions())
		{
			foreach (PFS.Team t in division.Teams)
			{
				t.Conference = LeagueNameBox.Text;
				t.Division = division.Name;
			}
		}
		// The same restamping runs for conference 1, which takes its conference name from
		// RosterTextBoxI.
		foreach (PFS.Division d in SessionState.CurrentLeague.GetConferences()[1].GetDivisions())
		{
			foreach (PFS.Team t2 in d.Teams)
			{
				t2.Conference = RosterTextBoxI.Text;
				t2.Division = d.Name;
			}
		}
		// Save runs before the team menu reloads, so the menu is rebuilt from the state Save leaves
		// behind.
		SessionState.CurrentLeague.Save();
		((PFS.Pro_Football_Simulator)(FindForm())).LoadTeamMenu();
		System.Windows.Forms.MessageBox.Show(StringTable.efe(805520723));
	}
	
	/// <summary>
	/// Parses and stores the salary settings one field at a time, and stops at the first invalid
	/// field. Each value is stored as soon as it parses. A failure further down therefore leaves
	/// the earlier values already applied to the league, with only a message shown.
	/// </summary>
	private void SaveNumericSettings(object sender, System.EventArgs e)
	{
		// num holds the salary cap, and it stays in scope as the upper bound for both
		// maximum-salary checks below.
		double num;
		if (double.TryParse(ThirdTextBox.Text, out num))
		{
			SessionState.CurrentLeague.SetSalaryCap(num);
		}
		else
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805520561));
			return;
		}
		// num2 is reused for all six minimum salaries. After the last parse it holds the draft
		// minimum from BonusPoolTextBox, and that is the lower bound used below.
		double num2;
		if (double.TryParse(FifthTextBox.Text, out num2))
		{
			SessionState.CurrentLeague.SetMinSalary95(num2);
		}
		else
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805520520));
			return;
		}
		if (double.TryParse(MinimumSalaryTextBox.Text, out num2))
		{
			SessionState.CurrentLeague.SetMinSalary90(num2);
		}
		else
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805520520));
			return;
		}
		if (double.TryParse(SalaryTextBox.Text, out num2))
		{
			SessionState.CurrentLeague.SetMinSalary80(num2);
		}
		else
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805520520));
			return;
		}
		if (double.TryParse(ExpenseTextBox.Text, out num2))
		{
			SessionState.CurrentLeague.SetMinSalary70(num2);
		}
		else
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805520520));
			return;
		}
		if (double.TryParse(RevenueTextBox.Text, out num2))
		{
			SessionState.CurrentLeague.SetMinSalary60(num2);
		}
		else
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805520520));
			return;
		}
		if (double.TryParse(BonusPoolTextBox.Text, out num2))
		{
			SessionState.CurrentLeague.SetMinSalaryDraft(num2);
		}
		else
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805520520));
			return;
		}
		double num3;
		// The maximum must lie in [draft minimum, cap). For example, with a cap of 100 and a draft
		// minimum of 0.5, a maximum of 30 is stored, while 100 or 0.4 is rejected.
		if (double.TryParse(FourthTextBox.Text, out num3) && num3 >= num2 && num3 < num)
		{
			SessionState.CurrentLeague.SetMaxSalary(num3);
		}
		else
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805520613));
			return;
		}
		double num4;
		// The draft maximum is checked against the same draft minimum and cap bounds.
		if (double.TryParse(RatingTextBox.Text, out num4) && num4 >= num2 && num4 < num)
		{
			SessionState.CurrentLeague.SetMaxSalaryDraft(num4);
		}
		else
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805520499));
			return;
		}
		SessionState.CurrentLeague.SetUseSalaryEngine(ThirdCheckBox.Checked);
		// The checkbox is inverted. A checked TiebreakSecondCheckBox allows teams to exceed the
		// cap for extensions.
		SessionState.CurrentLeague.SetDisallowTeamsExceedCapForExtensions(!TiebreakSecondCheckBox.Checked);
		// The penalty comes from ReadSelectedNumber(), which falls back to 0 when the
		// TiebreakComboBox item is not an integer.
		SessionState.CurrentLeague.SetPenaltyForDroppingPlayer(ReadSelectedNumber());
		SessionState.CurrentLeague.SetEnableStrictCap(ScheduledCheckBox.Checked);
		System.Windows.Forms.MessageBox.Show(StringTable.efe(805521287));
	}
	
	/// <summary>
	/// Stores seven publishing flags and the forum link text straight from the controls, with no
	/// validation, then confirms.
	/// </summary>
	private void SaveRuleSettings(object sender, System.EventArgs e)
	{
		SessionState.CurrentLeague.SetExportPlayers(FifthCheckBox.Checked);
		SessionState.CurrentLeague.SetExportPlayerPictures(NinthCheckBox.Checked);
		SessionState.CurrentLeague.SetPublishHtml(SixthCheckBox.Checked);
		SessionState.CurrentLeague.SetPublishPbp(EighthCheckBox.Checked);
		SessionState.CurrentLeague.SetPublishZip(TenthCheckBox.Checked);
		SessionState.CurrentLeague.SetArchiveHtml(GamesCheckBox.Checked);
		SessionState.CurrentLeague.SetDisableHtmlMenu(PlayoffThirdCheckBox.Checked);
		SessionState.CurrentLeague.SetForumLink(CurrencyTextBox.Text);
		System.Windows.Forms.MessageBox.Show(StringTable.efe(805521383));
	}
	
	/// <summary>
	/// Stores only the serpentine draft flag from SeventhCheckBox, then confirms.
	/// </summary>
	private void SaveBooleanOption(object sender, System.EventArgs e)
	{
		SessionState.CurrentLeague.SetSerpentineDraft(SeventhCheckBox.Checked);
		System.Windows.Forms.MessageBox.Show(StringTable.efe(805521346));
	}
	
	/// <summary>
	/// Tries a live FTP connection and reports success or failure. Nothing is saved to the league.
	/// </summary>
	private void TestFtpConnection(object sender, System.EventArgs e)
	{
		EnterpriseDT.Net.Ftp.FTPConnection fTPConnection = new EnterpriseDT.Net.Ftp.FTPConnection();
		try
		{
			// The server, username and password come from the text boxes as currently typed.
			// Passive mode, however, comes from the league's stored setting, so the mode tested is
			// whatever was last saved, not the current EnabledCheckBox state.
			fTPConnection.ServerAddress = CodeTextBox.Text;
			fTPConnection.UserName = AbbreviationTextBox.Text;
			fTPConnection.Password = ShortNameTextBox.Text;
			// Passive mode is used when GetFtpPassiveMode() is true. Otherwise active mode is used.
			fTPConnection.ConnectMode = (SessionState.CurrentLeague.GetFtpPassiveMode() ? EnterpriseDT.Net.Ftp.FTPConnectMode.PASV : EnterpriseDT.Net.Ftp.FTPConnectMode.ACTIVE);
			fTPConnection.Connect();
			// A connection that returns from Connect() but is not connected shows the same failure
			// message as an exception does.
			System.Windows.Forms.MessageBox.Show(fTPConnection.IsConnected ? StringTable.efe(805521161) : StringTable.efe(805521198));
		}
		catch
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805521198));
		}
		finally
		{
			// Close is wrapped in its own empty catch. An error while closing a connection that
			// failed or never opened then raises nothing after the message has already been shown.
			try
			{
				fTPConnection.Close();
			}
			catch
			{
			}
		}
	}
	
	/// <summary>
	/// Maps the LevelComboBox selection to a number, which SaveLeagueSetup stores as the roster
	/// size. Text equal to StringTable.efe(805513288) gives 40. Text equal to
	/// StringTable.efe(805514164) gives 53, and any other text also gives 53. SelectedItem must not
	/// be null, and SaveLeagueSetup checks this before calling.
	/// </summary>
	public int GetQuarterLength()
	{
		string text = LevelComboBox.SelectedItem.ToString();
		if (text != null)
		{
			if (!(text == StringTable.efe(805513288)))
			{
				if (text == StringTable.efe(805514164))
				{
					return 53;
				}
			}
			else
			{
				return 40;
			}
		}
		return 53;
	}
	
	/// <summary>
	/// Returns the GamesComboBox item as an integer, or 12 when the text does not parse.
	/// SaveLeagueSetup stores it as the practice squad size.
	/// </summary>
	public int ReadSelectedCount()
	{
		int result;
		if (int.TryParse(GamesComboBox.SelectedItem.ToString(), out result))
		{
			return result;
		}
		return 12;
	}
	
	/// <summary>
	/// Returns the TiebreakComboBox item as an integer, or 0 when the text does not parse.
	/// </summary>
	public int ReadSelectedNumber()
	{
		int result;
		if (int.TryParse(TiebreakComboBox.SelectedItem.ToString(), out result))
		{
			return result;
		}
		return 0;
	}
	
	/// <summary>
	/// Maps OvertimeFormatComboBox text onto the five OvertimeFormat values by exact ordinal string
	/// match. Text matching none of the five StringTable entries falls through to SuddenDeath.
	/// </summary>
	public PFS.Enums.OvertimeFormat GetOvertimeFormat()
	{
		string text = OvertimeFormatComboBox.SelectedItem.ToString();
		if (text != null)
		{
			if (!(text == StringTable.efe(805514908)))
			{
				if (!(text == StringTable.efe(805515234)))
				{
					if (!(text == StringTable.efe(805515201)))
					{
						if (!(text == StringTable.efe(805514894)))
						{
							if (text == StringTable.efe(805515047))
							{
								return PFS.Enums.OvertimeFormat.UnlimitedExtraQuarters;
							}
						}
						else
						{
							return PFS.Enums.OvertimeFormat.OneExtraQuarter;
						}
					}
					else
					{
						return PFS.Enums.OvertimeFormat.ModifiedSuddenDeath;
					}
				}
				else
				{
					return PFS.Enums.OvertimeFormat.SuddenDeath;
				}
			}
			else
			{
				return PFS.Enums.OvertimeFormat.NoOvertime;
			}
		}
		return PFS.Enums.OvertimeFormat.SuddenDeath;
	}
	
	/// <summary>
	/// Uses the same five-way mapping as GetOvertimeFormat, but reads OvertimeComboBox, and also
	/// defaults to SuddenDeath. SaveLeagueSetup stores the result as the playoff overtime format.
	/// </summary>
	public PFS.Enums.OvertimeFormat GetSecondOvertimeFormat()
	{
		string text = OvertimeComboBox.SelectedItem.ToString();
		if (text != null)
		{
			if (!(text == StringTable.efe(805514908)))
			{
				if (!(text == StringTable.efe(805515234)))
				{
					if (!(text == StringTable.efe(805515201)))
					{
						if (!(text == StringTable.efe(805514894)))
						{
							if (text == StringTable.efe(805515047))
							{
								return PFS.Enums.OvertimeFormat.UnlimitedExtraQuarters;
							}
						}
						else
						{
							return PFS.Enums.OvertimeFormat.OneExtraQuarter;
						}
					}
					else
					{
						return PFS.Enums.OvertimeFormat.ModifiedSuddenDeath;
					}
				}
				else
				{
					return PFS.Enums.OvertimeFormat.SuddenDeath;
				}
			}
			else
			{
				return PFS.Enums.OvertimeFormat.NoOvertime;
			}
		}
		return PFS.Enums.OvertimeFormat.SuddenDeath;
	}
	
	/// <summary>
	/// Checks that the required combo boxes have a selection, then writes the league setup settings
	/// and confirms. The first six checks also reject an item whose text is empty. PositionComboBox
	/// is checked only for null. Any failed check shows an error box and returns before anything is
	/// stored.
	/// </summary>
	private void SaveLeagueSetup(object sender, System.EventArgs e)
	{
		if (LevelComboBox.SelectedItem == null || LevelComboBox.SelectedItem.ToString() == string.Empty)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805521269), StringTable.efe(805521234), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			return;
		}
		if (GamesComboBox.SelectedItem == null || GamesComboBox.SelectedItem.ToString() == string.Empty)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805521083), StringTable.efe(805521234), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			return;
		}
		if (PlayoffComboBox.SelectedItem == null || PlayoffComboBox.SelectedItem.ToString() == string.Empty)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805521040), StringTable.efe(805521234), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			return;
		}
		if (OvertimeFormatComboBox.SelectedItem == null || OvertimeFormatComboBox.SelectedItem.ToString() == string.Empty)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805521122), StringTable.efe(805521234), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			return;
		}
		if (OvertimeComboBox.SelectedItem == null || OvertimeComboBox.SelectedItem.ToString() == string.Empty)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805521095), StringTable.efe(805521234), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			return;
		}
		if (RatingMethodComboBox.SelectedItem == null || RatingMethodComboBox.SelectedItem.ToString() == string.Empty)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805520912), StringTable.efe(805521234), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			return;
		}
		if (PositionComboBox.SelectedItem == null)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805521000), StringTable.efe(805521234), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			return;
		}
		// GetQuarterLength and ReadSelectedCount call SelectedItem.ToString() with no null check.
		// They depend on the LevelComboBox and GamesComboBox checks above having passed.
		SessionState.CurrentLeague.SetRosterSize(GetQuarterLength());
		SessionState.CurrentLeague.SetPracticeSquadSize(ReadSelectedCount());
		SessionState.CurrentLeague.SetDisableInjuries(PlayoffCheckBox.Checked);
		SessionState.CurrentLeague.SetDisablePlayDisplay(PlayoffSecondCheckBox.Checked);
		SessionState.CurrentLeague.SetDisableHiddenScores(TiebreakCheckBox.Checked);
		SessionState.CurrentLeague.SetPlayerPhotoAssignmentMethod(PlayoffComboBox.SelectedItem.ToString());
		SessionState.CurrentLeague.SetOvertimeFormat(GetOvertimeFormat());
		SessionState.CurrentLeague.SetPlayoffOvertimeFormat(GetSecondOvertimeFormat());
		SessionState.CurrentLeague.SetNewspaperName(SeasonNameTextBox.Text.Trim());
		SessionState.CurrentLeague.SetChampionshipGameName(ScheduleTextBox.Text.Trim());
		// int.Parse is used here and for the preseason games, so the selected items in
		// GameCountComboBox and PositionComboBox must be integer text.
		SessionState.CurrentLeague.SetTradeDeadlineWeek(int.Parse(GameCountComboBox.SelectedItem.ToString()));
		SessionState.CurrentLeague.SetDisableCustomPlaybooks(ScheduleCheckBox.Checked);
		SessionState.CurrentLeague.SetReseedPlayoffs(RatingCheckBox.Checked);
		SessionState.CurrentLeague.SetPreseasonGames(int.Parse(PositionComboBox.SelectedItem.ToString()));
		SessionState.CurrentLeague.SetUnlockDepthChart(ActiveCheckBox.Checked);
		SessionState.CurrentLeague.SetPlayerBubbleText(SalaryCapComboBox.SelectedItem.ToString());
		// This reads the league flag before SetPersonalitiesEnabled stores the new DraftCheckBox value. Personalities
		// are rebuilt only when the option goes from off to on.
		if (!SessionState.CurrentLeague.GetPersonalitiesEnabled() && DraftCheckBox.Checked)
		{
			// When personalities become enabled, every league player and every upcoming draft
			// player gets a fresh Personality, which SetPersonality() then fills. Draft prospects
			// are kept separately from GetEveryPlayer() and need their own loop.
			foreach (PFS.Player player in SessionState.CurrentLeague.GetEveryPlayer())
			{
				player.Personality = new PFS.Personality();
				player.SetPersonality();
			}
			foreach (PFS.Player player2 in SessionState.CurrentLeague.GetUpcomingDraftPlayers())
			{
				player2.Personality = new PFS.Personality();
				player2.SetPersonality();
			}
		}
		SessionState.CurrentLeague.SetPersonalitiesEnabled(DraftCheckBox.Checked);
		SessionState.CurrentLeague.SetDisableChampionshipGame(DraftSecondCheckBox.Checked);
		// Only the two known rating-method strings change the setting. Any other text leaves the
		// league's current rating method as it was.
		string text = RatingMethodComboBox.SelectedItem.ToString();
		if (text == StringTable.efe(805514396))
		{
			SessionState.CurrentLeague.SetPlayerRatingMethod(PFS.Enums.RatingMethod.Absolute);
		}
		else if (text == StringTable.efe(805514415))
		{
			SessionState.CurrentLeague.SetPlayerRatingMethod(PFS.Enums.RatingMethod.Relative);
		}
		System.Windows.Forms.MessageBox.Show(StringTable.efe(805520967));
	}
	
	/// <summary>
	/// Checks fifteen Hall of Fame threshold boxes in order and stops at the first one that fails.
	/// Only unparsable text and zero are rejected. Nothing is stored until all fifteen pass, so a
	/// failure leaves every threshold unchanged.
	/// </summary>
	private void SaveRatingRanges(object sender, System.EventArgs e)
	{
		int num;
		if (!int.TryParse(CountTextBox.Text, out num) || num == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805519778));
			return;
		}
		if (!int.TryParse(MinTextBox.Text, out num) || num == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805519832));
			return;
		}
		if (!int.TryParse(MaxTextBox.Text, out num) || num == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805519636));
			return;
		}
		if (!int.TryParse(ThresholdTextBox.Text, out num) || num == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805519693));
			return;
		}
		if (!int.TryParse(RatioTextBox.Text, out num) || num == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805519495));
			return;
		}
		if (!int.TryParse(ThresholdSecondTextBox.Text, out num) || num == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805519418));
			return;
		}
		if (!int.TryParse(ThresholdValueTextBox.Text, out num) || num == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805519478));
			return;
		}
		if (!int.TryParse(BonusTextBox.Text, out num) || num == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805520288));
			return;
		}
		if (!int.TryParse(LimitTextBox.Text, out num) || num == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805520356));
			return;
		}
		if (!int.TryParse(PlayoffTextBoxF.Text, out num) || num == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805520154));
			return;
		}
		if (!int.TryParse(PlayoffTextBoxD.Text, out num) || num == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805520211));
			return;
		}
		if (!int.TryParse(PlayoffTextBoxE.Text, out num) || num == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805520008));
			return;
		}
		if (!int.TryParse(PlayoffTextBoxB.Text, out num) || num == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805520078));
			return;
		}
		if (!int.TryParse(PlayoffTextBoxC.Text, out num) || num == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805519996));
			return;
		}
		if (!int.TryParse(PlayoffTextBoxA.Text, out num) || num == 0)
		{
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805522878));
			return;
		}
		// int.Parse re-reads each box, and every box has already parsed as a nonzero int above.
		// The setter order differs from the check order: PlayoffTextBoxC feeds field goals,
		// PlayoffTextBoxA feeds extra points, and PlayoffTextBoxB feeds punts inside the 20.
		SessionState.CurrentLeague.SetHofCatches(int.Parse(CountTextBox.Text));
		SessionState.CurrentLeague.SetHofInterceptions(int.Parse(MinTextBox.Text));
		SessionState.CurrentLeague.SetHofPancakes(int.Parse(MaxTextBox.Text));
		SessionState.CurrentLeague.SetHofPassingYards(int.Parse(ThresholdTextBox.Text));
		SessionState.CurrentLeague.SetHofPoints(int.Parse(RatioTextBox.Text));
		SessionState.CurrentLeague.SetHofReceivingYards(int.Parse(ThresholdSecondTextBox.Text));
		SessionState.CurrentLeague.SetHofRushingYards(int.Parse(ThresholdValueTextBox.Text));
		SessionState.CurrentLeague.SetHofSacks(int.Parse(BonusTextBox.Text));
		SessionState.CurrentLeague.SetHofTackles(int.Parse(LimitTextBox.Text));
		SessionState.CurrentLeague.SetHofPassTDs(int.Parse(PlayoffTextBoxF.Text));
		SessionState.CurrentLeague.SetHofRushTDs(int.Parse(PlayoffTextBoxD.Text));
		SessionState.CurrentLeague.SetHofRecTDs(int.Parse(PlayoffTextBoxE.Text));
		SessionState.CurrentLeague.SetHofFieldGoalsMade(int.Parse(PlayoffTextBoxC.Text));
		SessionState.CurrentLeague.SetHofExtraPointsMade(int.Parse(PlayoffTextBoxA.Text));
		SessionState.CurrentLeague.SetHofPuntsInside20(int.Parse(PlayoffTextBoxB.Text));
		System.Windows.Forms.MessageBox.Show(StringTable.efe(805522928));
	}
	
	/// <summary>
	/// Opens the team editor modally and disposes it once it closes. The league is then saved and
	/// the team menu rebuilt, whatever result the dialog returned.
	/// </summary>
	private void OpenTeamEditor(object sender, System.EventArgs e)
	{
		TeamEditorForm teamEditorForm = new TeamEditorForm();
		teamEditorForm.ShowDialog(this);
		teamEditorForm.Dispose();
		SessionState.CurrentLeague.Save();
		((PFS.Pro_Football_Simulator)(FindForm())).LoadTeamMenu();
	}
	
	/// <summary>
	/// Lets the user pick an image file and sets it as the league background. A cancelled dialog is
	/// disposed and nothing else happens.
	/// </summary>
	private void ChooseBackgroundImage(object sender, System.EventArgs e)
	{
		System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
		openFileDialog.Filter = StringTable.efe(805522899);
		openFileDialog.DefaultExt = StringTable.efe(805522724);
		openFileDialog.CheckFileExists = true;
		openFileDialog.AddExtension = true;
		System.Windows.Forms.OpenFileDialog openFileDialog2 = openFileDialog;
		if (openFileDialog2.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
		{
			openFileDialog2.Dispose();
		}
		else
		{
			try
			{
				// The chosen name must end with one of three StringTable extensions, compared
				// case-insensitively. Otherwise the method returns without loading anything.
				if (!openFileDialog2.FileName.EndsWith(StringTable.efe(805522718), System.StringComparison.InvariantCultureIgnoreCase) && !openFileDialog2.FileName.EndsWith(StringTable.efe(805522699), System.StringComparison.InvariantCultureIgnoreCase) && !openFileDialog2.FileName.EndsWith(StringTable.efe(805522692), System.StringComparison.InvariantCultureIgnoreCase))
				{
					return;
				}
				string fileName = openFileDialog2.FileName;
				if (System.IO.File.Exists(fileName))
				{
					// Any exception from building the Bitmap or applying it is swallowed by the
					// empty catch. The background then stays as it was, and no message is shown.
					System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(fileName);
					SessionState.CurrentLeague.SetLeagueBackground(bitmap);
					((PFS.Pro_Football_Simulator)(FindForm())).UpdateBackground();
				}
			}
			catch
			{
			}
			openFileDialog2.Dispose();
		}
	}
	
	/// <summary>
	/// Fills the conference and division name boxes from the league, overrides them with fixed
	/// names for certain formats, and sets which boxes are enabled and visible. LeagueNameBox and
	/// RosterTextBoxI hold the two conference names. Boxes H to E map to conference 0 divisions 0
	/// to 3, and boxes D to A map to conference 1 divisions 0 to 3.
	/// </summary>
	private void LoadLeagueFields()
	{
		// flag starts true on each call and becomes false in any fixed-format branch. It is later
		// copied to every box's Enabled state, so fixed-format names are shown but cannot be
		// edited.
		bool flag = true;
		// Both conference names are read without a count check. The later count check on
		// conference 1 guards only its division boxes.
		LeagueNameBox.Text = SessionState.CurrentLeague.GetConferences()[0].GetName();
		RosterTextBoxI.Text = SessionState.CurrentLeague.GetConferences()[1].GetName();
		// Each division box is filled only when that division exists. Boxes for missing divisions
		// keep whatever text they already held.
		if (SessionState.CurrentLeague.GetConferences()[0].GetDivisions().Count > 0)
		{
			RosterTextBoxH.Text = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[0].Name;
		}
		if (SessionState.CurrentLeague.GetConferences()[0].GetDivisions().Count > 1)
		{
			RosterTextBoxG.Text = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[1].Name;
		}
		if (SessionState.CurrentLeague.GetConferences()[0].GetDivisions().Count > 2)
		{
			RosterTextBoxF.Text = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[2].Name;
		}
		if (SessionState.CurrentLeague.GetConferences()[0].GetDivisions().Count > 3)
		{
			RosterTextBoxE.Text = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[3].Name;
		}
		if (SessionState.CurrentLeague.GetConferences().Count > 1)
		{
			if (SessionState.CurrentLeague.GetConferences()[1].GetDivisions().Count > 0)
			{
				RosterTextBoxD.Text = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[0].Name;
			}
			if (SessionState.CurrentLeague.GetConferences()[1].GetDivisions().Count > 1)
			{
				RosterTextBoxC.Text = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[1].Name;
			}
			if (SessionState.CurrentLeague.GetConferences()[1].GetDivisions().Count > 2)
			{
				RosterTextBoxB.Text = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[2].Name;
			}
			if (SessionState.CurrentLeague.GetConferences()[1].GetDivisions().Count > 3)
			{
				RosterTextBoxA.Text = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[3].Name;
			}
		}
		// The fixed-format branches are independent ifs, and each one overwrites all ten boxes.
		// Names read from the league are replaced for these formats.
		if (SessionState.CurrentLeague.GetLeagueFormat() == PFS.Enums.LeagueFormat.NFL)
		{
			LeagueNameBox.Text = StringTable.efe(805508622);
			RosterTextBoxH.Text = StringTable.efe(805508728);
			RosterTextBoxG.Text = StringTable.efe(805508724);
			RosterTextBoxF.Text = StringTable.efe(805508704);
			RosterTextBoxE.Text = StringTable.efe(805508701);
			RosterTextBoxI.Text = StringTable.efe(805508694);
			RosterTextBoxD.Text = StringTable.efe(805508728);
			RosterTextBoxC.Text = StringTable.efe(805508724);
			RosterTextBoxB.Text = StringTable.efe(805508704);
			RosterTextBoxA.Text = StringTable.efe(805508701);
			flag = false;
		}
		// USFL14 blanks all eight division boxes. The switch below still shows boxes H and D for
		// this format, so they appear empty and disabled.
		if (SessionState.CurrentLeague.GetLeagueFormat() == PFS.Enums.LeagueFormat.USFL14)
		{
			LeagueNameBox.Text = StringTable.efe(805508672);
			RosterTextBoxH.Text = string.Empty;
			RosterTextBoxG.Text = string.Empty;
			RosterTextBoxF.Text = string.Empty;
			RosterTextBoxE.Text = string.Empty;
			RosterTextBoxI.Text = StringTable.efe(805507518);
			RosterTextBoxD.Text = string.Empty;
			RosterTextBoxC.Text = string.Empty;
			RosterTextBoxB.Text = string.Empty;
			RosterTextBoxA.Text = string.Empty;
			flag = false;
		}
		if (SessionState.CurrentLeague.GetLeagueFormat() == PFS.Enums.LeagueFormat.AFLNFL)
		{
			LeagueNameBox.Text = StringTable.efe(805507500);
			RosterTextBoxH.Text = StringTable.efe(805508704);
			RosterTextBoxG.Text = StringTable.efe(805508701);
			RosterTextBoxF.Text = string.Empty;
			RosterTextBoxE.Text = string.Empty;
			RosterTextBoxI.Text = StringTable.efe(805507494);
			RosterTextBoxD.Text = StringTable.efe(805508704);
			RosterTextBoxC.Text = StringTable.efe(805508701);
			RosterTextBoxB.Text = string.Empty;
			RosterTextBoxA.Text = string.Empty;
			flag = false;
		}
		if (SessionState.CurrentLeague.GetLeagueFormat() == PFS.Enums.LeagueFormat.AFLNFL1966)
		{
			LeagueNameBox.Text = StringTable.efe(805507500);
			RosterTextBoxH.Text = StringTable.efe(805508704);
			RosterTextBoxG.Text = StringTable.efe(805508701);
			RosterTextBoxF.Text = string.Empty;
			RosterTextBoxE.Text = string.Empty;
			RosterTextBoxI.Text = StringTable.efe(805507494);
			RosterTextBoxD.Text = StringTable.efe(805508704);
			RosterTextBoxC.Text = StringTable.efe(805508701);
			RosterTextBoxB.Text = string.Empty;
			RosterTextBoxA.Text = string.Empty;
			flag = false;
		}
		if (SessionState.CurrentLeague.GetLeagueFormat() == PFS.Enums.LeagueFormat.AFLNFL1967)
		{
			LeagueNameBox.Text = StringTable.efe(805507500);
			RosterTextBoxH.Text = StringTable.efe(805507472);
			RosterTextBoxG.Text = StringTable.efe(805507470);
			RosterTextBoxF.Text = StringTable.efe(805522801);
			RosterTextBoxE.Text = StringTable.efe(805507562);
			RosterTextBoxI.Text = StringTable.efe(805507494);
			RosterTextBoxD.Text = StringTable.efe(805508704);
			RosterTextBoxC.Text = StringTable.efe(805508701);
			RosterTextBoxB.Text = string.Empty;
			RosterTextBoxA.Text = string.Empty;
			flag = false;
		}
		if (SessionState.CurrentLeague.GetLeagueFormat() == PFS.Enums.LeagueFormat.AFLNFL1968)
		{
			LeagueNameBox.Text = StringTable.efe(805507500);
			RosterTextBoxH.Text = StringTable.efe(805507472);
			RosterTextBoxG.Text = StringTable.efe(805507470);
			RosterTextBoxF.Text = StringTable.efe(805522801);
			RosterTextBoxE.Text = StringTable.efe(805507562);
			RosterTextBoxI.Text = StringTable.efe(805507494);
			RosterTextBoxD.Text = StringTable.efe(805508704);
			RosterTextBoxC.Text = StringTable.efe(805508701);
			RosterTextBoxB.Text = string.Empty;
			RosterTextBoxA.Text = string.Empty;
			flag = false;
		}
		if (SessionState.CurrentLeague.GetLeagueFormat() == PFS.Enums.LeagueFormat.USFL18)
		{
			LeagueNameBox.Text = StringTable.efe(805508672);
			RosterTextBoxH.Text = StringTable.efe(805507544);
			RosterTextBoxG.Text = StringTable.efe(805507529);
			RosterTextBoxF.Text = string.Empty;
			RosterTextBoxE.Text = string.Empty;
			RosterTextBoxI.Text = StringTable.efe(805507518);
			RosterTextBoxD.Text = StringTable.efe(805507562);
			RosterTextBoxC.Text = StringTable.efe(805507526);
			RosterTextBoxB.Text = string.Empty;
			RosterTextBoxA.Text = string.Empty;
			flag = false;
		}
		LeagueNameBox.Enabled = flag;
		RosterTextBoxH.Enabled = flag;
		RosterTextBoxG.Enabled = flag;
		RosterTextBoxF.Enabled = flag;
		RosterTextBoxE.Enabled = flag;
		RosterTextBoxI.Enabled = flag;
		RosterTextBoxD.Enabled = flag;
		RosterTextBoxC.Enabled = flag;
		RosterTextBoxB.Enabled = flag;
		RosterTextBoxA.Enabled = flag;
		// All eight boxes are made visible before the switch. Formats not listed there, such as
		// NFL, then show all eight. Without this reset, boxes hidden by an earlier call for a
		// different format would stay hidden.
		RosterTextBoxH.Visible = true;
		RosterTextBoxG.Visible = true;
		RosterTextBoxF.Visible = true;
		RosterTextBoxE.Visible = true;
		RosterTextBoxD.Visible = true;
		RosterTextBoxC.Visible = true;
		RosterTextBoxB.Visible = true;
		RosterTextBoxA.Visible = true;
		switch (SessionState.CurrentLeague.GetLeagueFormat())
		{
		// This group shows three divisions per conference by hiding E and A.
		case PFS.Enums.LeagueFormat.NFL1970:
		case PFS.Enums.LeagueFormat.Custom24Team14Game:
		case PFS.Enums.LeagueFormat.Custom26Team14Game:
		case PFS.Enums.LeagueFormat.Custom28Team14Game:
		case PFS.Enums.LeagueFormat.Custom28Team16Game:
		case PFS.Enums.LeagueFormat.Custom30Team16Game:
		case PFS.Enums.LeagueFormat.Custom36Team18Game:
		case PFS.Enums.LeagueFormat.Custom66Team30Game:
			RosterTextBoxH.Visible = true;
			RosterTextBoxG.Visible = true;
			RosterTextBoxF.Visible = true;
			RosterTextBoxE.Visible = false;
			RosterTextBoxD.Visible = true;
			RosterTextBoxC.Visible = true;
			RosterTextBoxB.Visible = true;
			RosterTextBoxA.Visible = false;
			break;
		// This group shows two divisions in conference 0 (H and G) and one in conference 1 (D), so
		// three boxes in total.
		case PFS.Enums.LeagueFormat.WLAF:
		case PFS.Enums.LeagueFormat.Custom12Team16Game3Divisions:
			RosterTextBoxH.Visible = true;
			RosterTextBoxG.Visible = true;
			RosterTextBoxF.Visible = false;
			RosterTextBoxE.Visible = false;
			RosterTextBoxD.Visible = true;
			RosterTextBoxC.Visible = false;
			RosterTextBoxB.Visible = false;
			RosterTextBoxA.Visible = false;
			break;
		// This group shows two divisions per conference: H and G, then D and C.
		case PFS.Enums.LeagueFormat.AFLNFL:
		case PFS.Enums.LeagueFormat.AFLNFL1966:
		case PFS.Enums.LeagueFormat.Custom16Team16Game:
		case PFS.Enums.LeagueFormat.Custom16Team14Game:
		case PFS.Enums.LeagueFormat.Custom16Team18Game:
		case PFS.Enums.LeagueFormat.Custom18Team14Game:
		case PFS.Enums.LeagueFormat.Custom18Team16Game:
		case PFS.Enums.LeagueFormat.Custom20Team16Game:
		case PFS.Enums.LeagueFormat.Custom20Team18Game:
		case PFS.Enums.LeagueFormat.Custom24Team12Game:
		case PFS.Enums.LeagueFormat.Custom24Team16Game:
		case PFS.Enums.LeagueFormat.Custom24Team26Game:
		case PFS.Enums.LeagueFormat.USFL18:
			RosterTextBoxH.Visible = true;
			RosterTextBoxG.Visible = true;
			RosterTextBoxF.Visible = false;
			RosterTextBoxE.Visible = false;
			RosterTextBoxD.Visible = true;
			RosterTextBoxC.Visible = true;
			RosterTextBoxB.Visible = false;
			RosterTextBoxA.Visible = false;
			break;
		// This group shows four divisions in conference 0 (H, G, F and E) and two in conference 1
		// (D and C).
		case PFS.Enums.LeagueFormat.AFLNFL1967:
		case PFS.Enums.LeagueFormat.AFLNFL1968:
			RosterTextBoxH.Visible = true;
			RosterTextBoxG.Visible = true;
			RosterTextBoxF.Visible = true;
			RosterTextBoxE.Visible = true;
			RosterTextBoxD.Visible = true;
			RosterTextBoxC.Visible = true;
			RosterTextBoxB.Visible = false;
			RosterTextBoxA.Visible = false;
			break;
		// This group shows one division per conference, H and D. Those are also the only division
		// indexes ApplyConferenceNames will write for these formats.
		case PFS.Enums.LeagueFormat.UFL:
		case PFS.Enums.LeagueFormat.CFL:
		case PFS.Enums.LeagueFormat.USFL14:
		case PFS.Enums.LeagueFormat.Custom10Team13Game:
		case PFS.Enums.LeagueFormat.Custom12Team13Game:
		case PFS.Enums.LeagueFormat.Custom12Team16Game:
		case PFS.Enums.LeagueFormat.Custom14Team13Game:
		case PFS.Enums.LeagueFormat.Custom14Team14Game:
		case PFS.Enums.LeagueFormat.Custom14Team16Game:
		case PFS.Enums.LeagueFormat.Custom10Team18Game:
		case PFS.Enums.LeagueFormat.NFL1950:
		case PFS.Enums.LeagueFormat.USFL8:
		case PFS.Enums.LeagueFormat.Custom6Team14Game:
			RosterTextBoxH.Visible = true;
			RosterTextBoxG.Visible = false;
			RosterTextBoxF.Visible = false;
			RosterTextBoxE.Visible = false;
			RosterTextBoxD.Visible = true;
			RosterTextBoxC.Visible = false;
			RosterTextBoxB.Visible = false;
			RosterTextBoxA.Visible = false;
			break;
		}
	}
}
