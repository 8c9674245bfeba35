/*
 * Checks gallaRelBase01's pay and apply numbering against freshly created databases.
 */
using gallaRel.Biz;
using Xunit;
using static gallaRel.Tests.TestDatabase;

namespace gallaRel.Tests
{
    /// <summary>
    /// gallaRelBase01 through gallaRel01 and DataBaseExt.
    /// </summary>
    public class BizTests
    {
        [Fact]
        public void getMaxPayNo_gives_the_next_pay_number_of_its_keys()
        {
            // Pay 9 has decide 5, outside the keys, so the highest match is 3 and the next is 4.
            Create(Payment(1), Payment(3), Payment(9, pDecideNo: 5));

            Assert.Equal(4, new gallaRelBase01().getMaxPayNo(115, 7, 2, 116));
        }

        [Fact]
        public void getMaxPayNo_is_1_where_none_exist()
        {
            // The only row has pay year 117, so nothing matches.
            Create(Payment(3, pPayYear: 117));

            Assert.Equal(1, new gallaRelBase01().getMaxPayNo(115, 7, 2, 116));
        }

        [Fact]
        public void ChekMaxPayNo_is_true_for_one_row()
        {
            Create(Payment(1), Payment(2));

            Assert.True(new gallaRelBase01().ChekMaxPayNo(115, 7, 2, 116, 2));
        }

        [Fact]
        public void ChekMaxPayNo_is_false_for_a_pay_number_that_stands_twice()
        {
            Create(Payment(2), Payment(2));

            Assert.False(new gallaRelBase01().ChekMaxPayNo(115, 7, 2, 116, 2));
        }

        [Fact]
        public void getSystemNo_gives_the_next_apply_number_of_the_year_on_the_given_connection()
        {
            // The second Create points DataBaseExt at a new empty file, so 9 proves the passed
            // connection is used: year 115 has applies 7 and 8, year 114 is ignored, and year 113
            // has none, giving 1.
            string connectionString = Create(Payment(1), Payment(1, pApplyNo: 8), Payment(1, pYear: 114, pApplyNo: 20));
            Create();

            Assert.Equal(9, new gallaRelBase01().getSystemNo(115, connectionString));
            Assert.Equal(1, new gallaRelBase01().getSystemNo(113, connectionString));
        }
    }
}
