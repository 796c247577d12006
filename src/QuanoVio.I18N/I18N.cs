namespace QuanoVio.I18N
{
    public static class I18N
    {
        /// <summary>The translation of a UI text; with no translation table, the text itself.</summary>
        public static string _(string text)
        {
            return text;
        }
    }
}
