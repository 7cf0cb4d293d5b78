namespace PFS
{
    /// <summary>
    /// Fills one placeholder of a news template: the placeholder's enum name between the
    /// delimiter strings, as the League news closures write it, replaced by its value for the
    /// player and game given. The team argument is passed by callers but no placeholder value
    /// reads it.
    /// </summary>
    public static class NewsTextFormatter
    {
        public static string ReplacePlaceholder(string text, Enums.NewsMessagePlaceholder placeholder, Player player, Team team, Game game)
        {
            return text.Replace(StringTable.efe(805511256) + placeholder.ToString() + StringTable.efe(805511256), GameDataUtilities.ResolveNewsPlaceholder(placeholder, game, player));
        }
    }
}
