/*
 * Fills a season filter from the current league's draft selections and binds the matching
 * selections to the grid. Changing the season rebuilds the bound list, and clicking a link cell
 * opens a player detail dialog for that row.
 */
using PFS;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

public sealed partial class DraftSelectionsControl : UserControl
{

	#region Constructor
	public DraftSelectionsControl()
	{
		this.InitializeComponent();
		// Index 0 is a string table entry rather than a season, and RefreshSelections shows every
		// selection while it is chosen.
		this.SeasonComboBox.Items.Add(StringTable.GetString(805530014));

		foreach (DraftSelection selection in SessionState.CurrentLeague.GetDraftSelections())
		{
			// Each season is added once, in the order it first appears.
			if (!this.SeasonComboBox.Items.Contains(selection.Season))
			{
				this.SeasonComboBox.Items.Add(selection.Season);
			}
		}

		// This raises SelectedIndexChanged, whose handler also calls RefreshSelections.
		this.SeasonComboBox.SelectedIndex = 0;

		this.RefreshSelections();
	}
	#endregion

	#region Helpers
	private void RefreshSelections()
	{
		PlayerList<DraftSelection> selections = new PlayerList<DraftSelection>();

		foreach (DraftSelection dft in SessionState.CurrentLeague.GetDraftSelections())
		{
			if (this.SeasonComboBox.SelectedIndex != 0)
			{
				// Seasons are compared as text, so a season 2010 matches the item "2010".
				if (dft.Season.ToString().Equals(this.SeasonComboBox.SelectedItem.ToString(), StringComparison.OrdinalIgnoreCase))
				{
					selections.Add(dft);
				}
			}
			else
			{
				selections.Add(dft);
			}
		}

		this.DraftSelectionBindingSource.DataSource = selections;
	}
	#endregion

	#region Event Handlers
	private void RefreshButton_Click(object sender, EventArgs e)
	{
		((Pro_Football_Simulator)this.FindForm()).ClearScreen();
	}

	private void SeasonComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.RefreshSelections();
	}

	private void DraftGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
	{
		if (this.IsLinkCell(e))
		{
			// Cell 0 belongs to the hidden PlayerID column.
			object cellValue = this.DraftGridView.Rows[e.RowIndex].Cells[0].Value;

			if (cellValue is DBNull)
			{
				return;
			}

			if (cellValue.ToString().Equals(StringTable.GetString(805506412), StringComparison.OrdinalIgnoreCase))
			{
				return;
			}

			int playerId = int.Parse(cellValue.ToString());
			// The ids of all grid rows go to the detail form along with the clicked id.
			List<int> playerIds = this.DraftGridView.GetRowValuesAsInts(0);

			PlayerDetailForm detailForm = new PlayerDetailForm(playerId, playerIds);
			detailForm.ShowDialog(this);
			detailForm.Dispose();
		}
	}

	private bool IsLinkCell(DataGridViewCellEventArgs e)
	{
		// A RowIndex of -1 means the header row was clicked.
		if (this.DraftGridView.Columns[e.ColumnIndex] is DataGridViewLinkColumn && e.RowIndex != -1)
		{
			return true;
		}

		return false;
	}
	#endregion
}
