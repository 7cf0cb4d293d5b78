namespace PFS.HTML
{
    /// <summary>
    /// Markup pieces of the top-ten record page (Top10Records.BuildTop10Text): boards are laid out
    /// four to a row, each board a small table inside one cell, one row per record holder.
    /// </summary>
    internal static class HTML
    {
        public const string TableRow = "<tr>";
        public const string TableRowAlt = "<tr class=\"alternaterow1\">";
        public const string TableRowHuman = "<tr class=\"highlight\">";
        public const string TableRowHumanAlt = "<tr class=\"highlight alternaterow1\">";
        public const string CellStartTag = "<td valign=\"top\" width=\"25%\">";
        public const string EndRowTag = "</tr>";

        /// <summary>Season, team abbreviation, player, value.</summary>
        public const string RecordTournamentRow = "<td>{0}</td><td>{1}</td><td>{2}</td><td align=\"right\">{3}</td>";

        /// <summary>Closes a board's table and the cell holding it.</summary>
        public const string FullTableEndTag = "</table></td>";

        /// <summary>Fill the rest of a row holding one, two or three boards.</summary>
        public const string OneColumnSpacer = "<td></td><td></td><td></td></tr>";
        public const string TwoColumnSpacer = "<td></td><td></td></tr>";
        public const string ThreeColumnSpacer = "<td></td></tr>";

        public const string MainTableEnd = "</table>";
    }
}
