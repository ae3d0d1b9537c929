namespace DrateVio.Virtual.Util
{
    /// <summary>
    /// Provider names that older .config files may still use. The member name, with "_" read as
    /// ".", is the old name.
    /// </summary>
    public enum Provider
    {
        CoreLab_PostgreSql
    }

    public static class ProviderExtensao
    {
        /// <summary>
        /// Gives the current name when pNomeProvider is this old name, and any other name as it is.
        /// </summary>
        public static string GetCorrectName(this Provider pProvider, string pNomeProvider)
        {
            // CoreLab_PostgreSql is the only old name; Devart.Data.PostgreSql is its current one.
            return pNomeProvider == pProvider.ToString().Replace('_', '.') ? "Devart.Data.PostgreSql" : pNomeProvider;
        }
    }
}
