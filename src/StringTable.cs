// STAND-IN: the program keeps its own text in a string table looked up by number, and that table
// is not part of this source. This class does not decode it: each look-up returns a token made
// from the id alone ("S" and the id), distinct per id, so that values written and read back under
// the same id (dictionary keys, file and folder names, task names) stay consistent. Named look-ups
// (Language, Strings) return tokens made from their own names.

/// <summary>The program's numbered text look-ups; every entry point reads the same table.</summary>
public static class StringTable
{
    /// <summary>The start of every numbered token.</summary>
    public const string TokenPrefix = "S";

    public static string efe(long id)
    {
        return TokenPrefix + id;
    }

    public static string Get(long id)
    {
        return efe(id);
    }

    public static string GetString(long id)
    {
        return efe(id);
    }

    public static string GetText(long id)
    {
        return efe(id);
    }

    public static string GetAsEnglish(long id)
    {
        return efe(id);
    }
}

/// <summary>The look-ups that Language.GetString takes.</summary>
public enum LanguageString
{
    GAME_NODATA,
    ALL
}

/// <summary>Named look-ups of the logo, team-file and URL text; each is a token of its own name.</summary>
public static class Language
{
    public const string str_Abrev1 = "str_Abrev1";
    public const string str_Abrev2 = "str_Abrev2";
    public const string str_Abrev3 = "str_Abrev3";
    public const string str_Abrev4 = "str_Abrev4";
    public const string str_Abrev5 = "str_Abrev5";
    public const string str_Abrev6 = "str_Abrev6";
    public const string str_Abrev7 = "str_Abrev7";
    public const string str_Abrev8 = "str_Abrev8";
    public const string str_Abrev9 = "str_Abrev9";
    public const string str_Abrev10 = "str_Abrev10";
    public const string str_Abrev11 = "str_Abrev11";
    public const string str_Abrev12 = "str_Abrev12";
    public const string str_Abrev13 = "str_Abrev13";
    public const string str_Abrev14 = "str_Abrev14";
    public const string str_Abrev15 = "str_Abrev15";
    public const string str_Abbreviation = "str_Abbreviation";
    public const string str_City = "str_City";
    public const string str_Color = "str_Color";
    public const string str_Color2 = "str_Color2";
    public const string str_dashJPEG = "str_dashJPEG";
    public const string str_externalPath = "str_externalPath";
    public const string str_file1 = "str_file1";
    public const string str_file1file = "str_file1file";
    public const string str_file1fileSmall = "str_file1fileSmall";
    public const string str_file1small = "str_file1small";
    public const string str_furl = "str_furl";
    public const string str_gif = "str_gif";
    public const string str_ID = "str_ID";
    public const string str_jpg = "str_jpg";
    public const string str_LastYearStandings = "str_LastYearStandings";
    public const string str_Logos = "str_Logos";
    public const string str_logoFile = "str_logoFile";
    public const string str_logoFile2 = "str_logoFile2";
    public const string str_Mascot = "str_Mascot";
    public const string str_NFL = "str_NFL";
    public const string str_png = "str_png";
    public const string str_small = "str_small";
    public const string str_smallgif = "str_smallgif";
    public const string str_smalljpg = "str_smalljpg";
    public const string str_Vikings = "str_Vikings";

    public static string GetString(LanguageString name)
    {
        return "LanguageString." + name;
    }
}

/// <summary>Named look-ups of position labels and record-page headings; each is a token of its own name.</summary>
public static class Strings
{
    public const string Center = "Strings.Center";
    public const string Conventional = "Strings.Conventional";
    public const string Guard = "Strings.Guard";
    public const string Quarterback = "Strings.Quarterback";
    public const string RecordHTMLTitle = "Strings.RecordHTMLTitle";
    public const string Runningback = "Strings.Runningback";
    public const string StatTypeCareer = "Strings.StatTypeCareer";
    public const string StatTypePlayoff = "Strings.StatTypePlayoff";
    public const string StatTypeSeason = "Strings.StatTypeSeason";
    public const string Tackle = "Strings.Tackle";
    public const string TightEnd = "Strings.TightEnd";
    public const string WideReceiver = "Strings.WideReceiver";
}
