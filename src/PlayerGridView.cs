/*
 * Displays Player objects in a themed grid. It fills cell colours from GameDataUtilities theme
 * keys and draws injury and watch-list icons after the text in columns bound to an
 * "InjurySeverity" property. It also shows injury tooltips and gives double and decimal columns a
 * two-decimal format. The constructor takes the first logged-in team of the current league as the
 * selected team, and that team's WatchList decides which rows get the watch icon. Exceptions
 * thrown while painting or formatting are swallowed, and data errors are ignored.
 */
using PFS;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

internal sealed class PlayerGridView : DataGridView
{
    private IContainer components;
    private bool isFlagged;
    /// <summary>
    /// When not null, every row of the injury column is custom-painted, even for uninjured players,
    /// so the watch-list check can run.
    /// </summary>
    private Team selectedTeam;

    public PlayerGridView(IContainer container)
    {
        // Registering with the container means the grid is disposed when the container is
        // disposed.
        container.Add(this);
        this.InitializeComponent();
        // OptimizedDoubleBuffer only takes effect together with AllPaintingInWmPaint and
        // UserPaint, so all three are set to cut flicker.
        this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        this.SetStyle(ControlStyles.UserPaint, true);
        // Columns must be added by the caller; binding a data source will not create them.
        base.AutoGenerateColumns = false;
        base.CellPainting += new DataGridViewCellPaintingEventHandler(this.PlayerGridView_CellPainting);
        base.CellFormatting += new DataGridViewCellFormattingEventHandler(this.PlayerGridView_CellFormatting);
        base.CellToolTipTextNeeded += new DataGridViewCellToolTipTextNeededEventHandler(this.DataGridViewEx_CellToolTipTextNeeded);
        // If no team is logged in, FirstOrDefault returns null and the selected team stays null,
        // so no watch icons are drawn.
        if ((SessionState.CurrentLeague != null) && (SessionState.CurrentLeague.GetTeams() != null))
        {
            this.SetSelectedTeam(SessionState.CurrentLeague.GetTeams().FirstOrDefault<Team>(team => team.LoggedIn));
        }
        // Fresh styles are passed in, so only the theme colours are kept. Font, alignment and wrap
        // mode set in InitializeComponent are replaced.
        // The grid's own font goes in too: Mono paints button cells only from a style that has one.
        this.SetDefaultCellStyle(new DataGridViewCellStyle { Font = this.Font });
        this.SetRowsDefaultCellStyle(new DataGridViewCellStyle());
        this.SetAlternatingRowsDefaultCellStyle(new DataGridViewCellStyle());
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Sets the grid so users cannot add, delete or resize rows, selects whole rows, and uses a row
    /// height of 0x18, which is 24 pixels.
    /// </summary>
    private void InitializeComponent()
    {
        DataGridViewCellStyle style = new DataGridViewCellStyle();
        DataGridViewCellStyle style2 = new DataGridViewCellStyle();
        DataGridViewCellStyle style3 = new DataGridViewCellStyle();
        ((ISupportInitialize)this).BeginInit();
        this.SuspendLayout();
        base.AllowUserToAddRows = false;
        base.AllowUserToDeleteRows = false;
        base.AllowUserToResizeRows = false;
        style.BackColor = Color.Empty;
        style.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        style.ForeColor = Color.Empty;
        base.ColumnHeadersDefaultCellStyle = style;
        style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
        style2.BackColor = SystemColors.Window;
        style2.Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        style2.ForeColor = SystemColors.ControlText;
        style2.SelectionBackColor = SystemColors.Highlight;
        style2.SelectionForeColor = SystemColors.HighlightText;
        style2.WrapMode = DataGridViewTriState.False;
        this.SetDefaultCellStyle(style2);
        style3.BackColor = Color.Empty;
        style3.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        style3.ForeColor = Color.Empty;
        base.RowHeadersDefaultCellStyle = style3;
        base.RowTemplate.Height = 0x18;
        base.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        base.DataError += new DataGridViewDataErrorEventHandler(this.DataGridViewEx_DataError);
        ((ISupportInitialize)this).EndInit();
        this.ResumeLayout(false);
    }

    public bool GetIsFlagged()
    {
        return this.isFlagged;
    }

    public void SetIsFlagged(bool value)
    {
        this.isFlagged = value;
    }

    public Team GetSelectedTeam()
    {
        return this.selectedTeam;
    }

    public void SetSelectedTeam(Team value)
    {
        this.selectedTeam = value;
    }

    /// <summary>
    /// Writes the current theme colours onto the object returned by DefaultCellStyle and returns
    /// that object, so calling the getter re-reads the theme.
    /// </summary>
    public DataGridViewCellStyle GetDefaultCellStyle()
    {
        DataGridViewCellStyle defaultCellStyle = this.DefaultCellStyle;
        defaultCellStyle.ForeColor = GameDataUtilities.GetThemeColor("Cells_Normal_fgColor", Color.Black);
        defaultCellStyle.BackColor = GameDataUtilities.GetThemeColor("Cells_Normal_bgColor", Color.White);
        defaultCellStyle.SelectionForeColor = GameDataUtilities.GetThemeColor("Cells_Selected_fgColor", Color.Black);
        defaultCellStyle.SelectionBackColor = GameDataUtilities.GetThemeColor("Cells_Selected_bgColor", Color.NavajoWhite);
        return defaultCellStyle;
    }

    /// <summary>
    /// The caller's style object itself is changed, not a copy, so any colours it carried are
    /// overwritten, while its font, format and alignment survive.
    /// </summary>
    public void SetDefaultCellStyle(DataGridViewCellStyle style)
    {
        DataGridViewCellStyle innerDefaultCellStyle = style;
        innerDefaultCellStyle.ForeColor = GameDataUtilities.GetThemeColor("Cells_Normal_fgColor", Color.Black);
        innerDefaultCellStyle.BackColor = GameDataUtilities.GetThemeColor("Cells_Normal_bgColor", Color.White);
        innerDefaultCellStyle.SelectionForeColor = GameDataUtilities.GetThemeColor("Cells_Selected_fgColor", Color.Black);
        innerDefaultCellStyle.SelectionBackColor = GameDataUtilities.GetThemeColor("Cells_Selected_bgColor", Color.NavajoWhite);
        this.DefaultCellStyle = innerDefaultCellStyle;
    }

    public DataGridViewCellStyle GetRowsDefaultCellStyle()
    {
        DataGridViewCellStyle rowsDefaultCellStyle = this.RowsDefaultCellStyle;
        rowsDefaultCellStyle.ForeColor = GameDataUtilities.GetThemeColor("CellsAlt_Normal_fgColor", Color.Black);
        rowsDefaultCellStyle.BackColor = GameDataUtilities.GetThemeColor("CellsAlt_Normal_bgColor", Color.White);
        rowsDefaultCellStyle.SelectionForeColor = GameDataUtilities.GetThemeColor("CellsAlt_Selected_fgColor", Color.Black);
        rowsDefaultCellStyle.SelectionBackColor = GameDataUtilities.GetThemeColor("CellsAlt_Selected_bgColor", Color.NavajoWhite);
        return rowsDefaultCellStyle;
    }

    /// <summary>
    /// Ordinary rows use the "CellsAlt" keys, and alternating rows use "CellsAltAlt", which differ
    /// from the grid-wide "Cells" keys.
    /// </summary>
    public void SetRowsDefaultCellStyle(DataGridViewCellStyle style)
    {
        DataGridViewCellStyle innerDefaultCellStyle = style;
        innerDefaultCellStyle.ForeColor = GameDataUtilities.GetThemeColor("CellsAlt_Normal_fgColor", Color.Black);
        innerDefaultCellStyle.BackColor = GameDataUtilities.GetThemeColor("CellsAlt_Normal_bgColor", Color.White);
        innerDefaultCellStyle.SelectionForeColor = GameDataUtilities.GetThemeColor("CellsAlt_Selected_fgColor", Color.Black);
        innerDefaultCellStyle.SelectionBackColor = GameDataUtilities.GetThemeColor("CellsAlt_Selected_bgColor", Color.NavajoWhite);
        this.RowsDefaultCellStyle = innerDefaultCellStyle;
    }

    public DataGridViewCellStyle GetAlternatingRowsDefaultCellStyle()
    {
        DataGridViewCellStyle alternatingRowsDefaultCellStyle = base.AlternatingRowsDefaultCellStyle;
        alternatingRowsDefaultCellStyle.ForeColor = GameDataUtilities.GetThemeColor("CellsAltAlt_Normal_fgColor", Color.Black);
        alternatingRowsDefaultCellStyle.BackColor = GameDataUtilities.GetThemeColor("CellsAltAlt_Normal_bgColor", Color.WhiteSmoke);
        alternatingRowsDefaultCellStyle.SelectionForeColor = GameDataUtilities.GetThemeColor("CellsAltAlt_Selected_fgColor", Color.Black);
        alternatingRowsDefaultCellStyle.SelectionBackColor = GameDataUtilities.GetThemeColor("CellsAltAlt_Selected_bgColor", Color.NavajoWhite);
        return alternatingRowsDefaultCellStyle;
    }

    /// <summary>
    /// The fallback background here is WhiteSmoke rather than White, so every other row is striped
    /// even without theme values.
    /// </summary>
    public void SetAlternatingRowsDefaultCellStyle(DataGridViewCellStyle style)
    {
        DataGridViewCellStyle innerDefaultCellStyle = style;
        innerDefaultCellStyle.ForeColor = GameDataUtilities.GetThemeColor("CellsAltAlt_Normal_fgColor", Color.Black);
        innerDefaultCellStyle.BackColor = GameDataUtilities.GetThemeColor("CellsAltAlt_Normal_bgColor", Color.WhiteSmoke);
        innerDefaultCellStyle.SelectionForeColor = GameDataUtilities.GetThemeColor("CellsAltAlt_Selected_fgColor", Color.Black);
        innerDefaultCellStyle.SelectionBackColor = GameDataUtilities.GetThemeColor("CellsAltAlt_Selected_bgColor", Color.NavajoWhite);
        base.AlternatingRowsDefaultCellStyle = innerDefaultCellStyle;
    }

    /// <summary>
    /// Only data cells reach the custom drawing, because header rows and columns have index -1.
    /// Take an injured player whose text measures 20 pixels and an icon 16 pixels wide. The injury
    /// icon goes at 23 pixels from the cell's left edge and the watch icon at 42. Without the
    /// injury, the watch icon goes at 23.
    /// </summary>
    private void PlayerGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
        if (e.RowIndex != -1)
        {
            if (e.ColumnIndex != -1)
            {
                try
                {
                    if (base.Columns[e.ColumnIndex].DataPropertyName.Contains("InjurySeverity"))
                    {
                        DataGridViewRow row = base.Rows[e.RowIndex];
                        if (row.DataBoundItem is Player)
                        {
                            Player dataBoundItem = (Player) row.DataBoundItem;
                            bool flag = false;
                            if (dataBoundItem.InjurySeverity > 0)
                            {
                                flag = true;
                            }
                            if (this.GetSelectedTeam() != null)
                            {
                                flag = true;
                            }
                            if (flag)
                            {
                                Point location;
                                // The full cell, including background, text and borders, is drawn
                                // first so the icons land on top of it.
                                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                                // Any exception from here on, such as a null formatted value, is
                                // swallowed below before Handled is set, so the grid then paints
                                // the cell its normal way.
                                int num3 = Convert.ToInt32(e.Graphics.MeasureString(e.FormattedValue.ToString(), e.CellStyle.Font).Width);
                                // num2 tracks the right edge of what has been drawn so far, and
                                // num3 is the x offset of the next icon, 3 pixels past that edge.
                                int num2 = num3;
                                if (dataBoundItem.InjurySeverity > 0)
                                {
                                    Bitmap bitmap = ImageResources.ImageResource12();
                                    num3 = num2 + 3;
                                    num2 = num3 + bitmap.Width;
                                    location = e.CellBounds.Location;
                                    location.X += num3;
                                    // Icons sit 2 pixels below the cell's top edge.
                                    location.Y += 2;
                                    e.Graphics.DrawImage(bitmap, location);
                                }
                                if ((this.GetSelectedTeam() != null) && this.GetSelectedTeam().WatchList.Contains(dataBoundItem.PlayerID))
                                {
                                    Bitmap bitmap2 = ImageResources.ImageResource25();
                                    num3 = num2 + 3;
                                    Point point2 = e.CellBounds.Location;
                                    point2.X += num3;
                                    point2.Y += 2;
                                    e.Graphics.DrawImage(bitmap2, point2);
                                }
                                // Without this, the grid would paint the cell again over the
                                // icons.
                                e.Handled = true;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }
    }

    /// <summary>
    /// Applies to every column, not just the injury column. An injured player gets "status -
    /// description", and other rows keep the default tooltip.
    /// </summary>
    private void DataGridViewEx_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
    {
        if (e.RowIndex != -1)
        {
            if (e.ColumnIndex != -1)
            {
                DataGridViewRow row = base.Rows[e.RowIndex];
                if (row.DataBoundItem is Player)
                {
                    Player dataBoundItem = (Player) row.DataBoundItem;
                    if (dataBoundItem.InjurySeverity > 0)
                    {
                        e.ToolTipText = dataBoundItem.InjuryStatus + " - " + dataBoundItem.InjuryDesc;
                    }
                }
            }
        }
    }

    /// <summary>
    /// With "N2", a double of 1234.5 shows as "1,234.50" under an English culture. Only an empty
    /// format is replaced, so a format set on the column is kept.
    /// </summary>
    private void PlayerGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        if (e.RowIndex > -1)
        {
            try
            {
                DataGridViewColumn column = base.Columns[e.ColumnIndex];
                if ((column.ValueType == typeof(double)) && (e.CellStyle.Format == string.Empty))
                {
                    e.CellStyle.Format = "N2";
                }
                if ((column.ValueType == typeof(decimal)) && (e.CellStyle.Format == string.Empty))
                {
                    e.CellStyle.Format = "N2";
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// An attached handler, even an empty one, stops the grid from showing its own error dialog for
    /// bad cell values.
    /// </summary>
    private void DataGridViewEx_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
    }

    /// <summary>
    /// If base painting throws, the control is marked for another paint instead of letting the
    /// exception escape.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
        try
        {
            base.OnPaint(e);
        }
        catch
        {
            this.Invalidate();
        }
    }

    /// <summary>
    /// Values are parsed from their ToString text. Null or non-integer values such as "3.5" or
    /// "1,000" are skipped, so the list can be shorter than the row count and its positions do not
    /// line up with row indices.
    /// </summary>
    public List<int> GetRowValuesAsInts(int columnIndex)
    {
        List<int> list = new List<int>();
        foreach (DataGridViewRow row in (IEnumerable)base.Rows)
        {
            object obj2 = row.Cells[columnIndex].Value;
            int result = 0;
            if ((obj2 != null) && int.TryParse(obj2.ToString(), out result))
            {
                list.Add(result);
            }
        }
        return list;
    }

    /// <summary>
    /// Same as the index overload, but each cell is looked up by column name.
    /// </summary>
    public List<int> GetRowValuesAsInts(string columnName)
    {
        List<int> list = new List<int>();
        foreach (DataGridViewRow row in (IEnumerable)base.Rows)
        {
            int num;
            object obj2 = row.Cells[columnName].Value;
            if ((obj2 != null) && int.TryParse(obj2.ToString(), out num))
            {
                list.Add(num);
            }
        }
        return list;
    }
}
