/*
 * Deletes one payment by its five keys, each call opening and disposing its own repository
 * connection.
 */
using gallaRel.Repository;

namespace gallaRel.Interface.Service
{
    public class tsbPayService : ItsbPayService
    {
        private readonly string _connectionString;
        private readonly string _providerName;

        public tsbPayService(string pConnectionString, string pProviderName)
        {
            _connectionString = pConnectionString;
            _providerName = pProviderName;
        }

        /// <summary>
        /// The arguments come in pay year, apply, year, decide, pay order and are bound by name to
        /// the matching cysalin properties; the count of rows deleted is returned.
        /// </summary>
        public int DeleteDataByKeys(int ptsbPayYear, int ptsbApplyNo,
            int ptsbYear, int ptsbDecideNo, int ptsbPayNo)
        {
            using (cysalinPayRepository repository = new cysalinPayRepository(_connectionString, _providerName))
            {
                return repository.Delete(new
                {
                    cysalinPayYear = ptsbPayYear,
                    cysalinApplyNo = ptsbApplyNo,
                    cysalinYear = ptsbYear,
                    cysalinDecideNo = ptsbDecideNo,
                    cysalinPayNo = ptsbPayNo
                });
            }
        }
    }
}
