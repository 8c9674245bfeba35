using System.IO;
using gallaRel.Domain;
using gallaRel.Example;
using gallaRel.Repository;
using Xunit;

// DataBaseExt's settings are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace gallaRel.Tests
{
    public static class TestDatabase
    {
        /// <summary>
        /// A fresh database file, made and joined as the example does, holding pPayments.
        /// </summary>
        public static string Create(params cysalinPay[] pPayments)
        {
            string connectionString = Program.CreateDatabase(Path.GetTempFileName());
            using (cysalinPayRepository repository = new cysalinPayRepository(connectionString, Program.ProviderName))
            {
                foreach (cysalinPay payment in pPayments)
                {
                    repository.Insert(payment);
                }
            }
            return connectionString;
        }

        /// <summary>
        /// Keys default to distinct values (year 115, apply 7, decide 2, pay year 116), so a key
        /// bound to the wrong column matches nothing.
        /// </summary>
        public static cysalinPay Payment(int pPayNo, int pYear = 115, int pApplyNo = 7, int pDecideNo = 2, int pPayYear = 116)
        {
            return new cysalinPay
            {
                cysalinYear = pYear,
                cysalinApplyNo = pApplyNo,
                cysalinDecideNo = pDecideNo,
                cysalinPayYear = pPayYear,
                cysalinPayNo = pPayNo
            };
        }
    }
}
