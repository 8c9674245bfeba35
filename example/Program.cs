/*
 * Builds a database file from a schema script, then runs each repository, business and service
 * operation once on three sample payments and prints the results. CreateDatabase must run first,
 * since it registers the provider the repositories ask for and sets DataBaseExt's static settings.
 * One repository and its open connection serve every step in the using block, while the service
 * opens its own.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using AutoMapper;
using gallaRel.Biz;
using gallaRel.Domain;
using gallaRel.Domain.DTOs;
using gallaRel.Interface.AutoMapperProfile;
using gallaRel.Interface.Service;
using gallaRel.Repository;
using MyLibrary;
using SqlServerStandIn;

namespace gallaRel.Example
{
    /// <summary>
    /// Does each job once on a new database file: dotnet run --project example -- pay.db
    /// </summary>
    public static class Program
    {
        public const string ProviderName = "System.Data.SqlClient";

        public static void Main(string[] args)
        {
            // args[0] must name the database file.
            string connectionString = CreateDatabase(args[0]);
            // Mapper is configured once, before the round trip at the end.
            Mapper.Initialize(cfg => cfg.AddProfile<cysalinPayProfile>());

            gallaRelBase01 biz = new gallaRelBase01();
            using (cysalinPayRepository repository = new cysalinPayRepository(connectionString, ProviderName))
            {
                // Pays 1 to 3 share all other keys, with money 1000, 2000 and 3000.
                for (int payNo = 1; payNo <= 3; payNo++)
                {
                    repository.Insert(new cysalinPay
                    {
                        cysalinYear = 115, cysalinApplyNo = 7, cysalinDecideNo = 2, cysalinPayYear = 116,
                        cysalinPayNo = payNo, cysalinMoney = 1000m * payNo
                    });
                }
                Console.WriteLine("Inserted 3 payments of year 115, apply 7, decide 2, pay year 116");
                // With pays 1 to 3 under these keys the next pay number printed is 4; ChekMaxPayNo
                // is true since pay 2 stands once, and getSystemNo gives 8, one past apply 7.
                Console.WriteLine("getMaxPayNo: " + biz.getMaxPayNo(115, 7, 2, 116));
                Console.WriteLine("ChekMaxPayNo(pay 2): " + biz.ChekMaxPayNo(115, 7, 2, 116, 2));
                Console.WriteLine("getSystemNo(115): " + biz.getSystemNo(115, connectionString));

                // Keys left out of the anonymous object bind as DBNull and match any value, so
                // this finds pay 2 alone.
                Print("Select(pay 2)", repository.Select(new { cysalinYear = 115, cysalinPayNo = 2 }));
                // Only pays 2 and 3 reach 2000, printed 3 then 2.
                Print("SelectAny(money >= 2000, newest first)",
                    repository.SelectAny(null, "AND A.cysalinMoney >= 2000", "A.cysalinPayNo DESC"));

                // Indexing [0] throws if no row came back.
                cysalinPay payment = repository.Select(new { cysalinPayNo = 1 })[0];
                payment.cysalinMemo = "paid";
                Console.WriteLine("Update(pay 1 memo): " + repository.Update(payment, "cysalinMemo = @cysalinMemo"));
                // Pay 3 is the only row with that number, so 1 is printed; DeleteDataByKeys then
                // removes pay 2 through its own connection.
                Console.WriteLine("Delete(pay 3): " + repository.Delete(new { cysalinPayNo = 3 }));
                Console.WriteLine("DeleteDataByKeys(pay 2): "
                    + new tsbPayService(connectionString, ProviderName).DeleteDataByKeys(116, 7, 115, 2, 2));
                // An empty object leaves every key DBNull, so all rows left, only pay 1, are
                // printed.
                Print("Left", repository.Select(new { }));

                cysalinPay back = Mapper.Map<cysalinPay>(Mapper.Map<cysalinPayDTO>(payment));
                Console.WriteLine("Mapped to DTO and back: pay " + back.cysalinPayNo + ", memo " + back.cysalinMemo);
            }
        }

        /// <summary>
        /// Registers the stand-in under SQL Server's provider name, makes the database file from the
        /// schema script and points DataBaseExt at it.
        /// </summary>
        public static string CreateDatabase(string pDatabaseFile)
        {
            // Registering under the name the repositories use sends them to this factory's
            // connections.
            DbProviderFactories.RegisterFactory(ProviderName, SqlServerStandInFactory.Instance);
            string connectionString = "Data Source=" + pDatabaseFile;
            using (DbConnection connection = DbProviderFactories.GetFactory(ProviderName).CreateConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                connection.ConnectionString = connectionString;
                connection.Open();
                // The schema script is read from the sql folder beside the built program and runs
                // as one command.
                command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "sql", "cysalinPay.sql"));
                command.ExecuteNonQuery();
            }
            // Later DataBaseExt callers reach this same file.
            DataBaseExt.ConnectionString = connectionString;
            DataBaseExt.ProviderName = ProviderName;
            return connectionString;
        }

        private static void Print(string pTitle, List<cysalinPay> pPayments)
        {
            Console.WriteLine(pTitle + ":");
            foreach (cysalinPay payment in pPayments)
            {
                Console.WriteLine("  pay " + payment.cysalinPayNo + ", money " + payment.cysalinMoney + ", memo " + payment.cysalinMemo);
            }
        }
    }
}
