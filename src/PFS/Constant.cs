namespace PFS
{
    /// <summary>
    /// Named program values. Action and play types must equal the texts the playbook loader
    /// (GameDataUtilities) writes into Action.Type and compares Play.Type with, so they are the
    /// same string-table tokens; player types are compared with the caller's type text in upper
    /// case.
    /// </summary>
    public static class Constant
    {
        /// <summary>Stat table sections of Player.StatsToHTML; compared only.</summary>
        public static class Categories
        {
            public const string Passing = "Passing";
            public const string Rushing = "Rushing";
            public const string Receiving = "Receiving";
            public const string Returning = "Returning";
            public const string Defensiveback = "Defensiveback";
            public const string Kicking = "Kicking";
            public const string Snaps = "Snaps";
            public const string Offensive_Line = "Offensive_Line";
        }

        /// <summary>Markup around the player stat tables; rows close with "&lt;/td&gt;&lt;/tr&gt;".</summary>
        public static class HTMLConstants
        {
            public const string Begin_Table = "<table class=\"stats\" width=\"100%\" cellspacing=\"0\" cellpadding=\"2\">";
            public const string End_Table = "</table><br>";
            public const string Begin_Table_Row = "<tr>";
            public const string End_Table_Row = "</tr>";
            public const string Begin_Table_Cell = "<td>";
        }

        /// <summary>
        /// League.GetPlayerPhotoAssignmentMethod() values: the settings box (PlayoffComboBox) lists
        /// 805514834, 805513657, 805513642 and stores the chosen text; photos are assigned to
        /// players (DB) only under 805513642 (PFS.cs AssignPlayerPhotos).
        /// </summary>
        public static class PhotoTypes
        {
            public const string Id = StringTable.TokenPrefix + "805514834";
            public const string Name = StringTable.TokenPrefix + "805513657";
            public const string DB = StringTable.TokenPrefix + "805513642";
        }

        /// <summary>The type text Player's constructors take, upper case.</summary>
        public static class PlayerTypes
        {
            public const string FreeAgent = "NO-NAME-VETERAN";
            public const string College = StringTable.TokenPrefix + "805529417";
            public const string Highschool = StringTable.TokenPrefix + "805529412";
            public const string Generated = "CREATE-A-PLAYER";
        }

        /// <summary>Action.Type values written by the playbook loader.</summary>
        public static class ActionTypes
        {
            public const string Warp = StringTable.TokenPrefix + "805538204";
            public const string Teleport = StringTable.TokenPrefix + "805541304";
            public const string Move = StringTable.TokenPrefix + "805538211";
            public const string Delay = StringTable.TokenPrefix + "805538184";
        }

        /// <summary>Play.Type values; the simulator counts 805550477 as passing and 805550470 as rushing first downs.</summary>
        public static class PlayTypes
        {
            public const string Pass = StringTable.TokenPrefix + "805550477";
            public const string Rush = StringTable.TokenPrefix + "805550470";
        }

        public static class Play_Names
        {
            public const string WRScreen = "WR Screen";
        }
    }
}
