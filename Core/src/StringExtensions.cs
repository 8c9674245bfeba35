namespace Core
{
    /// <summary>
    /// Merges a caller's SQL pieces into a repository's base text. A null or empty piece leaves
    /// the text as it is.
    /// </summary>
    public static class StringExtensions
    {
        private const string WhereBase = "WHERE 1 = 1";

        /// <summary>
        /// pSELECT takes the place of the * select list, pWHERE goes right after WHERE 1 = 1 and
        /// pORDER takes the place of the ORDER BY list.
        /// </summary>
        public static string SelectExtension(this string pSQL, string pSELECT, string pWHERE, string pORDER)
        {
            if (!string.IsNullOrEmpty(pSELECT))
            {
                int star = pSQL.IndexOf('*');
                pSQL = pSQL.Substring(0, star) + pSELECT + pSQL.Substring(star + 1);
            }
            if (!string.IsNullOrEmpty(pORDER))
            {
                int start = pSQL.IndexOf("ORDER BY") + "ORDER BY".Length;
                int end = pSQL.IndexOf('\n', start);
                pSQL = pSQL.Substring(0, start) + " " + pORDER + pSQL.Substring(end);
            }
            return pSQL.WhereExtension(pWHERE);
        }

        public static string DeleteSqlExtension(this string pSQL, string pWHERE)
        {
            return pSQL.WhereExtension(pWHERE);
        }

        /// <summary>
        /// pSET takes the place of all between SET and FROM; pWHERE goes right after WHERE 1 = 1.
        /// </summary>
        public static string UpdateSqlExtension(this string pSQL, string pSET, string pWHERE)
        {
            if (!string.IsNullOrEmpty(pSET))
            {
                int start = pSQL.IndexOf("SET") + "SET".Length;
                int end = pSQL.IndexOf("FROM", start);
                pSQL = pSQL.Substring(0, start) + " " + pSET + "\n    " + pSQL.Substring(end);
            }
            return pSQL.WhereExtension(pWHERE);
        }

        private static string WhereExtension(this string pSQL, string pWHERE)
        {
            if (string.IsNullOrEmpty(pWHERE))
            {
                return pSQL;
            }
            return pSQL.Insert(pSQL.IndexOf(WhereBase) + WhereBase.Length, " " + pWHERE);
        }
    }
}
