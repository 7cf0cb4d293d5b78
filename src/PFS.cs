public sealed partial class LeagueSettingsControl : System.Windows.Forms.UserControl {
	#region Private Methods
	/// <summary>
	/// Every check appends its own message to one string, and the user sees all failures together
	/// in a single message box. The method returns false when any message was added and true
	/// otherwise, so the caller learns only pass or fail.
	/// </summary>
	private bool ValidateLeagueSetup() {
		// An empty errorString means every check passed. Each failing check appends text from
		// StringTable.efe, and the final length test depends on this.
		string errorString = string.Empty;
		bool isValid = true;
		// Only a zero-length name fails. A name of spaces has nonzero length and passes.
		if (this.LeagueNameBox.Text.Length == 0) {
			errorString += StringTable.efe(805507209);
		}
		// RosterTextBoxI is required for every league format, unlike boxes A to H below, which
		// depend on the format.
		if (this.RosterTextBoxI.Text.Length == 0) {
			errorString += StringTable.efe(805507311);
		}
		// The checks on boxes H down to A run only when the current format is none of the formats
		// listed here. For any listed format, those boxes are never checked, even when they are
		// visible and empty. A format added to the enum is checked by default unless it is added
		// to this chain.
		if (SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom10Team13Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom12Team16Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom12Team13Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom14Team13Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom16Team14Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom16Team18Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom20Team18Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom10Team18Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.NFL1950 && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom14Team14Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom14Team16Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom18Team14Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom16Team16Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom18Team16Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom20Team16Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom32Team16Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom31Team16Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom66Team30Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom72Team14Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom72Team16Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom50Team16Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom56Team16Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom24Team12Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom24Team14Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom28Team14Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom24Team16Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom24Team26Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom26Team14Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.NFL1970 && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom28Team16Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom30Team16Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom36Team18Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom40Team18Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.USFL14 && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.CFL && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom6Team14Game && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.USFL8 && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.WLAF && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.Custom12Team16Game3Divisions && SessionState.CurrentLeague.GetLeagueFormat() != PFS.Enums.LeagueFormat.UFL) {
			// Each box is checked only while Visible, so a box hidden for the current format can
			// stay empty without blocking validation. A visible, empty box appends its own
			// message.
			if (this.RosterTextBoxH.Visible && this.RosterTextBoxH.Text.Length == 0) {
				errorString += StringTable.efe(805522799);
			}
			if (this.RosterTextBoxG.Visible && this.RosterTextBoxG.Text.Length == 0) {
				errorString += StringTable.efe(805522619);
			}
			if (this.RosterTextBoxF.Visible && this.RosterTextBoxF.Text.Length == 0) {
				errorString += StringTable.efe(805522583);
			}
			if (this.RosterTextBoxE.Visible && this.RosterTextBoxE.Text.Length == 0) {
				errorString += StringTable.efe(805522659);
			}
			if (this.RosterTextBoxD.Visible && this.RosterTextBoxD.Text.Length == 0) {
				errorString += StringTable.efe(805522495);
			}
			if (this.RosterTextBoxC.Visible && this.RosterTextBoxC.Text.Length == 0) {
				errorString += StringTable.efe(805522443);
			}
			if (this.RosterTextBoxB.Visible && this.RosterTextBoxB.Text.Length == 0) {
				errorString += StringTable.efe(805522535);
			}
			if (this.RosterTextBoxA.Visible && this.RosterTextBoxA.Text.Length == 0) {
				errorString += StringTable.efe(805523379);
			}
		}
		// For USFL18 only, the texts of boxes H, G, D and C must all differ. Equality is exact,
		// ordinal and case-sensitive. Two empty boxes count as equal, so blank entries fail too.
		// For example, H = "East" and C = "East" sets the flag, while "East" and "east" do not.
		if (SessionState.CurrentLeague.GetLeagueFormat() == PFS.Enums.LeagueFormat.USFL18) {
			bool duplicateConferenceName = false;
			if (this.RosterTextBoxH.Text == this.RosterTextBoxG.Text) {
				duplicateConferenceName = true;
			}
			if (this.RosterTextBoxH.Text == this.RosterTextBoxD.Text) {
				duplicateConferenceName = true;
			}
			if (this.RosterTextBoxH.Text == this.RosterTextBoxC.Text) {
				duplicateConferenceName = true;
			}
			if (this.RosterTextBoxD.Text == this.RosterTextBoxH.Text) {
				duplicateConferenceName = true;
			}
			if (this.RosterTextBoxD.Text == this.RosterTextBoxG.Text) {
				duplicateConferenceName = true;
			}
			if (this.RosterTextBoxD.Text == this.RosterTextBoxC.Text) {
				duplicateConferenceName = true;
			}
			if (this.RosterTextBoxG.Text == this.RosterTextBoxH.Text) {
				duplicateConferenceName = true;
			}
			if (this.RosterTextBoxG.Text == this.RosterTextBoxD.Text) {
				duplicateConferenceName = true;
			}
			if (this.RosterTextBoxG.Text == this.RosterTextBoxC.Text) {
				duplicateConferenceName = true;
			}
			if (this.RosterTextBoxC.Text == this.RosterTextBoxH.Text) {
				duplicateConferenceName = true;
			}
			if (this.RosterTextBoxC.Text == this.RosterTextBoxG.Text) {
				duplicateConferenceName = true;
			}
			if (this.RosterTextBoxC.Text == this.RosterTextBoxD.Text) {
				duplicateConferenceName = true;
			}

			// However many pairs match, only one duplicate message is appended.
			if (duplicateConferenceName) {
				errorString += StringTable.efe(805507765);
			}
		}
		// A non-empty errorString shows every collected message in one box and makes the method
		// return false.
		if (errorString.Length > 0) {
			System.Windows.Forms.MessageBox.Show(errorString);
			isValid = false;
		}
		return isValid;
	}
	/// <summary>
	/// Photos are assigned only when GetPlayerPhotoAssignmentMethod() matches the expected value; otherwise a message is
	/// shown. The three GetFiles patterns are pooled into one list of file names.
	/// </summary>
	private void AssignPlayerPhotos(object sender, System.EventArgs e) {
		// When the league's assignment method string differs from the expected StringTable value,
		// only the explanatory message is shown and no player is changed.
		if (SessionState.CurrentLeague.GetPlayerPhotoAssignmentMethod() != StringTable.efe(805513642)) {
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805523343));
		} else {
			// Nothing happens unless the user confirms with OK. Cancel leaves every assigned photo
			// as it was.
			if (System.Windows.Forms.MessageBox.Show(StringTable.efe(805523227), StringTable.efe(805507440), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.OK) {
				// The folder comes from the league's player picture path. DirectoryInfo.GetFiles
				// throws DirectoryNotFoundException if that folder does not exist.
				System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(SessionState.CurrentLeague.GetPlayerPicturePath());
				System.IO.FileInfo[] photos = directoryInfo.GetFiles(StringTable.efe(805523296));
				// Only file names are kept, not full paths. A file that matches more than one of
				// the three patterns is listed once per match, which makes it more likely to be
				// drawn.
				System.Collections.Generic.List<string> photoList = System.Linq.Enumerable.ToList<string>(System.Linq.Enumerable.Select<System.IO.FileInfo, string>((System.Collections.Generic.IEnumerable<System.IO.FileInfo>)photos, (System.Func<System.IO.FileInfo, string>)((System.IO.FileInfo a) => {
					return a.Name;
				})));
				photoList.AddRange(System.Linq.Enumerable.Select<System.IO.FileInfo, string>((System.Collections.Generic.IEnumerable<System.IO.FileInfo>)directoryInfo.GetFiles(StringTable.efe(805523292)), (System.Func<System.IO.FileInfo, string>)((System.IO.FileInfo a) => {
					return a.Name;
				})));
				photoList.AddRange(System.Linq.Enumerable.Select<System.IO.FileInfo, string>((System.Collections.Generic.IEnumerable<System.IO.FileInfo>)directoryInfo.GetFiles(StringTable.efe(805523272)), (System.Func<System.IO.FileInfo, string>)((System.IO.FileInfo a) => {
					return a.Name;
				})));

				// Each player draws independently, so one photo can go to many players. When the
				// folder has no matching files, every player's AssignedPhoto is set to an empty
				// string, replacing any earlier value.
				foreach (PFS.Player player in SessionState.CurrentLeague.GetEveryPlayer()) {
					// The bounds passed are 0 and Count - 1. With three pooled names, for example,
					// NextIntBetween receives 0 and 2, and its result indexes photoList directly.
					player.AssignedPhoto = ((photoList.Count == 0) ? (string.Empty) : (photoList[GameDataUtilities.NextIntBetween(0, photoList.Count - 1)]));
				}

				// The completion message appears only after every player has been given a value.
				System.Windows.Forms.MessageBox.Show(StringTable.efe(805523268));
			}
		}
	}
	/// <summary>
	/// After the user confirms, every team is switched to computer control and logged out. The team
	/// selection dialog then reopens until at least one team is human-run. Only then does the
	/// league become a Career league, the host form's menu refresh and the settings reload.
	/// </summary>
	private void StartNewLeague(object sender, System.EventArgs e) {
		if (System.Windows.Forms.MessageBox.Show(StringTable.efe(805523105), StringTable.efe(805507440), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.OK) {
			// Resetting every team first ensures the loop below cannot end early on a team chosen
			// earlier.
			foreach (PFS.Team team in SessionState.CurrentLeague.GetTeams()) {
				team.CPURun = true;
				team.LoggedIn = false;
			}

			// FirstOrDefault returns null while no team has CPURun false, so the dialog is shown
			// again. Closing it without choosing a team simply reopens it.
			while (System.Linq.Enumerable.FirstOrDefault<PFS.Team>(SessionState.CurrentLeague.GetTeams(), (System.Func<PFS.Team, bool>)((PFS.Team a) => {
				return !a.CPURun;
			})) == null) {
				// A new form is created on each pass. A form shown with ShowDialog is not disposed
				// when it closes, so Dispose is called explicitly after it returns.
				TeamSelectionForm teamControl = new TeamSelectionForm();
				teamControl.ShowDialog(this);
				teamControl.Dispose();
			}

			// The league type changes only once a human-controlled team exists.
			SessionState.CurrentLeague.SetLeagueType(PFS.Enums.LeagueType.Career);
			((PFS.Pro_Football_Simulator)(this.FindForm())).UpdateMenu();
			// Reloading makes the control show the league state just changed.
			this.LoadLeagueSettings();
		}
	}
	/// <summary>
	/// Follows the same reset-and-choose sequence as StartNewLeague, but leaves the league type
	/// unchanged.
	/// </summary>
	private void StartTeamSelection(object sender, System.EventArgs e) {
		if (System.Windows.Forms.MessageBox.Show(StringTable.efe(805522995), StringTable.efe(805507440), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.OK) {
			foreach (PFS.Team team in SessionState.CurrentLeague.GetTeams()) {
				team.CPURun = true;
				team.LoggedIn = false;
			}
			// The dialog keeps reopening until some team has CPURun false, exactly as in
			// StartNewLeague.
			while (System.Linq.Enumerable.FirstOrDefault<PFS.Team>(SessionState.CurrentLeague.GetTeams(), (System.Func<PFS.Team, bool>)((PFS.Team a) => {
				return !a.CPURun;
			})) == null) {
				TeamSelectionForm teamControl = new TeamSelectionForm();
				teamControl.ShowDialog(this);
				teamControl.Dispose();
			}
			((PFS.Pro_Football_Simulator)(this.FindForm())).UpdateMenu();
			this.LoadLeagueSettings();
		}
	}
	/// <summary>
	/// Validates the amount and the player group, then builds the player list from the group. It
	/// applies the change to players passing the position filter, either adding points or
	/// multiplying by a factor, and clamps each result to 1..100. Finally it resets the rank-keyed
	/// salary and bonus tables.
	/// </summary>
	private void ApplyAttributeAdjustment(object sender, System.EventArgs e) {
		double percentage;
		// The position filter is taken from DraftComboBoxD's current selection before any input is
		// validated.
		FilterState filterState = new FilterState();
		filterState.SelectedFilter = this.DraftComboBoxD.SelectedItem.ToString();
		// Text that does not parse is rejected, and so is any value below 1 or above 100. For
		// example, "0.5" and "150" fail, while "1" and "100" pass.
		if (!double.TryParse(this.AdjustAmountBox.Text, out percentage) || percentage < 1.0 || percentage > 100.0) {
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805523032));
		} else if (this.PlayerGroupBox.SelectedItem == null || this.PlayerGroupBox.SelectedItem.ToString() == string.Empty) {
			// An empty or missing group selection stops the method before any player is touched.
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805521821));
		} else {
			// If the group text matches none of the four strings below, the list stays empty. The
			// loops then change nothing, but the tables are still reset and the success message
			// still shows.
			System.Collections.Generic.List<PFS.Player> playerList = new System.Collections.Generic.List<PFS.Player>();

			if (this.PlayerGroupBox.SelectedItem.ToString() == StringTable.efe(805510863)) {
				playerList = SessionState.CurrentLeague.GetRosterAndFreeAgents();
			}

			if (this.PlayerGroupBox.SelectedItem.ToString() == StringTable.efe(805510705)) {
				playerList = SessionState.CurrentLeague.GetFreeAgents();
			}

			// The draft group is used only when a current draft exists. Otherwise the list stays
			// empty.
			if (this.PlayerGroupBox.SelectedItem.ToString() == StringTable.efe(805511393) && SessionState.CurrentLeague.GetCurrentDraft() != null) {
				playerList = SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers();
			}

			if (this.PlayerGroupBox.SelectedItem.ToString() == StringTable.efe(805511379)) {
				playerList = SessionState.CurrentLeague.GetUpcomingDraftPlayers();
			}

			// In this method the amount is added as whole points rather than treated as a
			// percentage.
			if (this.AdjustMethodBox.SelectedItem.ToString() == StringTable.efe(805511264)) {
				// The down direction negates the amount. For example, 10 becomes -10, so Speed 95
				// goes to 85.
				if (this.AdjustDirectionBox.SelectedItem.ToString() == StringTable.efe(805512085)) {
					percentage *= -1.0;
				}

				string attributeToChange = this.AttributeBox.SelectedItem.ToString();
				// Only players that pass FilterState.IsSelectedPlayer are changed. The rest of the
				// group keeps its values.
				foreach (PFS.Player player in System.Linq.Enumerable.Where<PFS.Player>(playerList, filterState.IsSelectedPlayer)) {
					// The attribute is picked by comparing the AttributeBox text with StringTable
					// values. Text that matches none of the thirteen leaves the player unchanged.
					if (attributeToChange == StringTable.efe(805503719)) {
						// The sum is cast to long, which truncates toward zero, then capped at 100
						// and raised to at least 1. For example, 95 + 10 = 105 gives 100, and 3 -
						// 5.5 = -2.5 truncates to -2 and becomes 1.
						player.Attributes.Accuracy = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.Accuracy + percentage)));
					} else if (attributeToChange == StringTable.efe(805503629)) {
						player.Attributes.Agility = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.Agility + percentage)));
					} else if (attributeToChange == StringTable.efe(805503730)) {
						player.Attributes.Arm = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.Arm + percentage)));
					} else if (attributeToChange == StringTable.efe(805506554)) {
						player.Attributes.Endurance = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.Endurance + percentage)));
					} else if (attributeToChange == StringTable.efe(805503518)) {
						player.Attributes.Hands = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.Hands + percentage)));
					} else if (attributeToChange == StringTable.efe(805503538)) {
						player.Attributes.Intelligence = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.Intelligence + percentage)));
					} else if (attributeToChange == StringTable.efe(805506357)) {
						player.Attributes.KickAccuracy = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.KickAccuracy + percentage)));
					} else if (attributeToChange == StringTable.efe(805506533)) {
						player.Attributes.KickDistance = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.KickDistance + percentage)));
					} else if (attributeToChange == StringTable.efe(805503555)) {
						player.Attributes.PassBlocking = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.PassBlocking + percentage)));
					} else if (attributeToChange == StringTable.efe(805503493)) {
						player.Attributes.RunBlocking = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.RunBlocking + percentage)));
					} else if (attributeToChange == StringTable.efe(805503695)) {
						player.Attributes.Speed = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.Speed + percentage)));
					} else if (attributeToChange == StringTable.efe(805503653)) {
						player.Attributes.Strength = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.Strength + percentage)));
					} else if (attributeToChange == StringTable.efe(805506450)) {
						player.Attributes.Tackling = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.Tackling + percentage)));
					}
				}
			}

			// In this method the amount becomes a multiplier. The percentage is divided by 100,
			// then turned into 1 + p for up or 1 - p for down.
			if (this.AdjustMethodBox.SelectedItem.ToString() == StringTable.efe(805511256)) {
				percentage /= 100.0;
				if (this.AdjustDirectionBox.SelectedItem.ToString() == StringTable.efe(805512093)) {
					// For example, 20 up gives 0.2, then 1.2, so Speed 70 becomes 84.
					percentage += 1.0;
				}
				if (this.AdjustDirectionBox.SelectedItem.ToString() == StringTable.efe(805512085)) {
					// For example, 20 down gives a factor of 0.8, so 70 becomes 56. An amount of
					// 100 down gives a factor of 0, so every result is clamped up to 1.
					percentage = 1.0 - percentage;
				}

				string attributeToChange = this.AttributeBox.SelectedItem.ToString();
				foreach (PFS.Player player in System.Linq.Enumerable.Where<PFS.Player>(playerList, filterState.IsSelectedPlayer)) {
					if (attributeToChange == StringTable.efe(805503719)) {
						// The product is truncated before clamping. For example, 70 * 1.15 = 80.5
						// is stored as 80, and any product over 100 is stored as 100.
						player.Attributes.Accuracy = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.Accuracy * percentage)));
					} else if (attributeToChange == StringTable.efe(805503629)) {
						player.Attributes.Agility = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.Agility * percentage)));
					} else if (attributeToChange == StringTable.efe(805503730)) {
						player.Attributes.Arm = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.Arm * percentage)));
					} else if (attributeToChange == StringTable.efe(805506554)) {
						player.Attributes.Endurance = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.Endurance * percentage)));
					} else if (attributeToChange == StringTable.efe(805503518)) {
						player.Attributes.Hands = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.Hands * percentage)));
					} else if (attributeToChange == StringTable.efe(805503538)) {
						player.Attributes.Intelligence = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.Intelligence * percentage)));
					} else if (attributeToChange == StringTable.efe(805506357)) {
						player.Attributes.KickAccuracy = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.KickAccuracy * percentage)));
					} else if (attributeToChange == StringTable.efe(805506533)) {
						player.Attributes.KickDistance = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.KickDistance * percentage)));
					} else if (attributeToChange == StringTable.efe(805503555)) {
						player.Attributes.PassBlocking = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.PassBlocking * percentage)));
					} else if (attributeToChange == StringTable.efe(805503493)) {
						player.Attributes.RunBlocking = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.RunBlocking * percentage)));
					} else if (attributeToChange == StringTable.efe(805503695)) {
						player.Attributes.Speed = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.Speed * percentage)));
					} else if (attributeToChange == StringTable.efe(805503653)) {
						player.Attributes.Strength = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.Strength * percentage)));
					} else if (attributeToChange == StringTable.efe(805506450)) {
						player.Attributes.Tackling = (int)System.Math.Max(1L, System.Math.Min((long)100, (long)((double)player.Attributes.Tackling * percentage)));
					}
				}
			}

			// The shared rank-keyed salary and bonus dictionaries are replaced with empty ones,
			// and the static EvaluationPosition is cleared. This happens under either method, even
			// when no player was changed.
			SessionState.SalaryByRank = new System.Collections.Generic.Dictionary<short, double>();
			SessionState.BonusByRank = new System.Collections.Generic.Dictionary<short, double>();
			PFS.Player.EvaluationPosition = default(PFS.Enums.Position?);

			// The success message shows whenever validation passed, whether or not any attribute
			// actually changed.
			System.Windows.Forms.MessageBox.Show(StringTable.efe(805521890));
		}
	}
	/// <summary>
	/// The league's folders are created first, then the files are copied into them, both for the
	/// league named in SessionState.LeagueName.
	/// </summary>
	private void RefreshGameCache(object sender, System.EventArgs e) {
		GameDataUtilities.CreateLeagueFolders(SessionState.LeagueName);
		GameDataUtilities.CopyFilesToFolder(SessionState.LeagueName);

		System.Windows.Forms.MessageBox.Show(StringTable.efe(805521867));
	}
	private void SaveNotes(object sender, System.EventArgs e) {
		// The same notes text is stored in two places: the league's custom CSS setting, and a file
		// under the league data folder.
		SessionState.CurrentLeague.SetCustomCss(this.NotesBox.Text);
		// The file path joins the league data folder with three StringTable segments, in that
		// order.
		string accountSubPath = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.efe(805521706)), StringTable.efe(805521703)), StringTable.efe(805521682));

		// Passing false for append overwrites any existing file. The text is written in the
		// platform default encoding, and the using block flushes and closes the writer before the
		// confirmation shows.
		using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(accountSubPath, false, System.Text.Encoding.Default)) {
			streamWriter.Write(this.NotesBox.Text);
		}
		System.Windows.Forms.MessageBox.Show(StringTable.efe(805521669));
	}
	private void SaveRatingRange(object sender, System.EventArgs e) {
		// Nothing is saved unless the user confirms. Cancel keeps both values.
		if (System.Windows.Forms.MessageBox.Show(StringTable.efe(805521771), StringTable.efe(805507440), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.OK) {
			// Convert.ToInt32 on a decimal rounds to the nearest integer, with halves rounding to
			// even. For example, 2.5 becomes 2.
			SessionState.CurrentLeague.SetRunPassRatioBase(System.Convert.ToInt32(this.MinRosterUpDown.Value));
			SessionState.CurrentLeague.SetRunPassRatioModifier(System.Convert.ToInt32(this.MaxRosterUpDown.Value));
		}
	}
	private void SaveRangeTrackBars(object sender, System.EventArgs e) {
		// Shares its confirmation text with SaveRatingRange, and only OK writes the two values.
		if (System.Windows.Forms.MessageBox.Show(StringTable.efe(805521771), StringTable.efe(805507440), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.OK) {
			// MaxTrackBar feeds the rushing modifier and MinTrackBar feeds the passing modifier.
			SessionState.CurrentLeague.SetRushingModifier(System.Convert.ToInt32(this.MaxTrackBar.Value));
			SessionState.CurrentLeague.SetPassingModifier(System.Convert.ToInt32(this.MinTrackBar.Value));
		}
	}
	private void SaveTotals(object sender, System.EventArgs e) {
		// Unlike the two handlers above, this writes all three values at once, with no
		// confirmation prompt.
		SessionState.CurrentLeague.SetPlaybookWeightMaximum(System.Convert.ToInt32(this.FirstTotalUpDown.Value));
		SessionState.CurrentLeague.SetPlaybookRunMinimum(System.Convert.ToInt32(this.SecondTotalUpDown.Value));
		SessionState.CurrentLeague.SetPlaybookPassMinimum(System.Convert.ToInt32(this.ThirdTotalUpDown.Value));
	}
	#endregion

	#region Nested Types
	private sealed partial class FilterState {
		/// <summary>
		/// Holds the position combo text captured when the filter is created. Later changes to the
		/// combo do not affect it.
		/// </summary>
		public string SelectedFilter;

		/// <summary>
		/// The first entry of the position box (StringTable 805503296) matches every player; any
		/// other entry must equal the player's position name.
		/// </summary>
		public bool IsSelectedPlayer(PFS.Player a) {
			// Called through the method group passed to Enumerable.Where. The position is matched
			// against the enum's ToString text.
			return SelectedFilter == StringTable.efe(805503296) || SelectedFilter == a.Position.ToString();
		}
	}
	#endregion
}

/// <summary>
/// Declares P/Invoke entry points into the native DNA.dll library; each extern passes strings or
/// ints and returns an int status code. The two managed helpers read text from the library into a
/// StringBuilder of 256 characters. They return that text when the status is zero and a StringTable
/// fallback otherwise. The library is loaded on the first call, and a missing DLL raises
/// DllNotFoundException at that call.
/// </summary>
public static class ProtectionApi {
	#region Public Methods
	//
	// DNA API wrapper functions
	//
	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint = "DNA_ProtectionOK")]
	public static extern int ProtectionOk(string p0, int p1, int p2);

	/// <summary>
	/// Kept private and reached only through GetErrorMessage. The native function fills the
	/// StringBuilder, and p2 carries the buffer length by reference.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint = "DNA_Error")]
	private static extern int NativeError(int p0, System.Text.StringBuilder p1, ref int p2);

	/// <summary>
	/// Any non-zero status returns the fallback text instead of the buffer contents. The length the
	/// native side may write back into bufLen is never read.
	/// </summary>
	public static string GetErrorMessage(int p0) {
		int bufLen = 256;
		var sb = new System.Text.StringBuilder(bufLen);
		// The StringBuilder's capacity and bufLen are both 256, so the length passed by reference
		// matches the real buffer size.
		int res = ProtectionApi.NativeError(p0, sb, ref bufLen);
		return (res == 0 ? sb.ToString() : StringTable.efe(805529536));
	}

	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint = "DNA_Activate")]
	public static extern int Activate(string p0, string p1, string p2, string p3);

	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint = "DNA_Reactivate")]
	public static extern int Reactivate(string p0, string p1, string p2, string p3);

	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint="DNA_Validate")]
	public static extern int Validate(string p0);

	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint = "DNA_Validate2")]
	public static extern int Validate2(string p0);

	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint = "DNA_Validate3")]
	public static extern int Validate3(string p0);

	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint = "DNA_Validate4")]
	public static extern int Validate4(string p0);

	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint = "DNA_Validate5")]
	public static extern int Validate5(string p0);

	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint = "DNA_Deactivate")]
	public static extern int Deactivate(string p0, string p1);

	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint = "DNA_SendPassword")]
	public static extern int SendPassword(string p0, string p1);

	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint = "DNA_Query")]
	public static extern int Query(string p0, string p1);

	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint = "DNA_InfoTag")]
	public static extern int InfoTag(string p0, string p1, string p2);

	/// <summary>
	/// Uses the same buffer and status pattern as GetErrorMessage, but calls NativeParam, and p0
	/// names the value requested.
	/// </summary>
	public static string GetParameter(string p0) {
		int bufLen = 256;
		var sb = new System.Text.StringBuilder(bufLen);
		int res = ProtectionApi.NativeParam(p0, sb, ref bufLen);
		return (res == 0 ? sb.ToString() : StringTable.efe(805529536));
	}

	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint="DNA_SetBuildNo")]
	public static extern int SetBuildNo(string p0);

	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint="DNA_SendEvalCode")]
	public static extern int SendEvalCode(string p0, string p1, int p2);

	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint = "DNA_SetCDMPathName")]
	public static extern int SetCDMPathName(string p0);

	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint = "DNA_SetINIPathName")]
	public static extern int SetINIPathName(string p0);

	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint = "DNA_SetProxy")]
	public static extern int SetProxy(string p0, string p1, string p2, string p3);

	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint = "DNA_SetLanguage")]
	public static extern int SetLanguage(int p0);

	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint = "DNA_EvaluateNow")]
	public static extern int EvaluateNow(string p0);

	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint = "DNA_UseIESettings")]
	public static extern int UseIESettings(int p0);

	/// <summary>
	/// Kept private and used only by GetParameter. Where it sits in the class has no effect on that
	/// call.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("DNA.dll", EntryPoint = "DNA_Param")]
	private static extern int NativeParam(string p0, System.Text.StringBuilder p1, ref int p2);

	/// <summary>
	/// Returns an empty string when the file does not exist. Otherwise it returns the file's MD5
	/// digest as text, formatting each byte with a StringTable format string and upper-casing the
	/// result.
	/// </summary>
	public static string ComputeFileMd5(string p0) {
		if (!System.IO.File.Exists(p0)) {
			return string.Empty;
		}

		//
		// Calculate checksum
		//

		System.IO.FileStream fileStream = new System.IO.FileStream(p0, System.IO.FileMode.Open, System.IO.FileAccess.Read);

		var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
		// ComputeHash reads the stream to its end, so the digest covers the whole file.
		byte[] hash = md5.ComputeHash(fileStream);
		// The file is closed once hashing finishes and before the text is built.
		fileStream.Close();
		System.Text.StringBuilder checksum = new System.Text.StringBuilder();
		byte[] array = hash;
		for (int i = 0; i < array.Length; i++) {
			byte b = array[i];
			// The bytes are appended in digest order, so the output is the same for the same file
			// contents.
			checksum.Append(b.ToString(StringTable.efe(805529402)).ToUpper());
		}

		return checksum.ToString();
	}
	#endregion
}
