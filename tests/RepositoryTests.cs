/*
 * Runs cysalinPayRepository against fresh databases: a full insert, select, update and delete
 * cycle, the any-value matching of keys left out, and the types of values read back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using gallaRel.Domain;
using gallaRel.Example;
using gallaRel.Repository;
using Xunit;
using static gallaRel.Tests.TestDatabase;

namespace gallaRel.Tests
{
    /// <summary>
    /// cysalinPayRepository through GenericADORepository and the SQL extensions.
    /// </summary>
    public class RepositoryTests
    {
        /// <summary>
        /// Reduces results to pay numbers so lists compare by order and value.
        /// </summary>
        private static List<int> PayNos(List<cysalinPay> pPayments)
        {
            return pPayments.Select(p => p.cysalinPayNo).ToList();
        }

        [Fact]
        public void Payments_are_inserted_selected_updated_and_deleted()
        {
            cysalinPay second = Payment(2);
            second.cysalinMoney = 200m;
            string connectionString = Create(Payment(1), second, Payment(3));

            using (cysalinPayRepository repository = new cysalinPayRepository(connectionString, Program.ProviderName))
            {
                Assert.Equal(new List<int> { 2 }, PayNos(repository.Select(new { cysalinYear = 115, cysalinPayNo = 2 })));
                // Pay 2 is filtered out by the WHERE piece and the rest come back in descending
                // order.
                Assert.Equal(new List<int> { 3, 1 },
                    PayNos(repository.SelectAny(null, "AND A.cysalinPayNo <> 2", "A.cysalinPayNo DESC")));

                second.cysalinMemo = "paid";
                second.cysalinMoney = 250m;
                // Update with no pieces uses the base SQL; one row changes, and the read back
                // shows both memo and money.
                Assert.Equal(1, repository.Update(second));
                cysalinPay updated = repository.Select(new { cysalinPayNo = 2 }).Single();
                Assert.Equal("paid", updated.cysalinMemo);
                Assert.Equal(250m, updated.cysalinMoney);

                Assert.Equal(1, repository.Delete(new { cysalinPayNo = 3 }));
                // Select(null) leaves every key DBNull, so both remaining rows return, expected as
                // 1 then 2.
                Assert.Equal(new List<int> { 1, 2 }, PayNos(repository.Select(null)));
            }
        }

        [Fact]
        public void Select_matches_all_on_a_missing_key()
        {
            string connectionString = Create(Payment(1, pApplyNo: 8), Payment(2), Payment(1));

            using (cysalinPayRepository repository = new cysalinPayRepository(connectionString, Program.ProviderName))
            {
                // Only the pay number is given, so pay 1 under apply 7 and under apply 8 both
                // match.
                Assert.Equal(2, repository.Select(new { cysalinPayNo = 1 }).Count);
                // Apply 7 and decide 2 match pays 1 and 2 but not the apply 8 row; an empty object
                // matches all three.
                Assert.Equal(2, repository.Select(new { cysalinApplyNo = 7, cysalinDecideNo = 2 }).Count);
                Assert.Equal(3, repository.Select(new { }).Count);
            }
        }

        [Fact]
        public void Values_read_back_keep_their_types()
        {
            cysalinPay payment = Payment(1);
            payment.tspPayMonth = 12;
            payment.cysalinMoney = 1234.56m;
            payment.cysalinMarkDate = new DateTime(2026, 12, 13, 8, 30, 0);
            payment.cysalinMemo = "first";
            string connectionString = Create(payment);

            using (cysalinPayRepository repository = new cysalinPayRepository(connectionString, Program.ProviderName))
            {
                cysalinPay read = repository.Select(new { cysalinPayNo = 1 }).Single();
                Assert.Equal(12, read.tspPayMonth);
                // Columns never set come back NULL and Query skips them, leaving these nullable
                // properties null.
                Assert.Null(read.tspPayDay);
                Assert.Equal(1234.56m, read.cysalinMoney);
                Assert.Equal(new DateTime(2026, 12, 13, 8, 30, 0), read.cysalinMarkDate);
                Assert.Null(read.cysalinCreateDTime);
                Assert.Equal("first", read.cysalinMemo);
                Assert.Null(read.cysalinSubMemo);
            }
        }
    }
}
