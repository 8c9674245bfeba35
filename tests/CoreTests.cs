/*
 * Checks the string merging of select, update and delete pieces on fixed base texts.
 */
using Core;
using Xunit;

namespace gallaRel.Tests
{
    /// <summary>
    /// The SQL extensions that merge a caller's pieces into the repository's base text.
    /// </summary>
    public class CoreTests
    {
        /// <summary>
        /// The ORDER BY list runs to the end of its line, so the --old comment goes with it when
        /// replaced.
        /// </summary>
        private const string SelectBase = "SELECT TOP 100 PERCENT *\n FROM t A\n WHERE 1 = 1\n ORDER BY A.x --old\n";
        private const string UpdateBase = "UPDATE A\n SET x = @x,\n y = @y\n FROM t A\n WHERE 1 = 1\n";

        [Fact]
        public void SelectExtension_replaces_the_select_and_order_lists_and_appends_the_where()
        {
            // Null and empty pieces both leave the text unchanged.
            Assert.Equal(SelectBase, SelectBase.SelectExtension(null, "", null));
            Assert.Equal("SELECT TOP 100 PERCENT A.x, A.y\n FROM t A\n WHERE 1 = 1 AND A.x > 1\n ORDER BY A.y DESC\n",
                SelectBase.SelectExtension("A.x, A.y", "AND A.x > 1", "A.y DESC"));
        }

        [Fact]
        public void UpdateSqlExtension_replaces_the_set_list_and_appends_the_where()
        {
            Assert.Equal(UpdateBase, UpdateBase.UpdateSqlExtension(null, null));
            // UpdateSqlExtension puts a newline and four spaces before FROM, replacing everything
            // from SET up to it.
            Assert.Equal("UPDATE A\n SET y = @y\n    FROM t A\n WHERE 1 = 1 AND A.x = 1\n",
                UpdateBase.UpdateSqlExtension("y = @y", "AND A.x = 1"));
        }

        [Fact]
        public void DeleteSqlExtension_appends_the_where()
        {
            string deleteBase = "DELETE A\n FROM t A\n WHERE 1 = 1\n AND (A.x = @x OR @x IS NULL)\n";

            Assert.Equal(deleteBase, deleteBase.DeleteSqlExtension(""));
            // The condition lands right after WHERE 1 = 1, ahead of the base's own conditions.
            Assert.Equal("DELETE A\n FROM t A\n WHERE 1 = 1 AND A.y = 2\n AND (A.x = @x OR @x IS NULL)\n",
                deleteBase.DeleteSqlExtension("AND A.y = 2"));
        }
    }
}
