/*
 * Checks that the delete service needs all five keys to match and that the AutoMapper profile
 * keeps entity fields through a DTO round trip.
 */
using System;
using AutoMapper;
using gallaRel.Domain;
using gallaRel.Domain.DTOs;
using gallaRel.Example;
using gallaRel.Interface.AutoMapperProfile;
using gallaRel.Interface.Service;
using gallaRel.Repository;
using Xunit;
using static gallaRel.Tests.TestDatabase;

namespace gallaRel.Tests
{
    /// <summary>
    /// tsbPayService and cysalinPayProfile.
    /// </summary>
    public class InterfaceTests
    {
        [Fact]
        public void DeleteDataByKeys_deletes_just_the_payment_with_all_five_keys()
        {
            // Beside pays 1 and 2, each other row differs from the target in exactly one key, so a
            // key bound wrongly would delete one of them.
            string connectionString = Create(Payment(1), Payment(2), Payment(1, pYear: 114), Payment(1, pApplyNo: 8),
                Payment(1, pDecideNo: 3), Payment(1, pPayYear: 117));
            ItsbPayService service = new tsbPayService(connectionString, Program.ProviderName);

            Assert.Equal(1, service.DeleteDataByKeys(116, 7, 115, 2, 1));
            // A second call finds nothing and returns 0.
            Assert.Equal(0, service.DeleteDataByKeys(116, 7, 115, 2, 1));
            using (cysalinPayRepository repository = new cysalinPayRepository(connectionString, Program.ProviderName))
            {
                // Select(null) binds every key as DBNull, returning all five rows left.
                Assert.Equal(5, repository.Select(null).Count);
            }
        }

        [Fact]
        public void cysalinPayProfile_maps_entity_and_DTO_both_ways()
        {
            Mapper.Initialize(cfg => cfg.AddProfile<cysalinPayProfile>());
            cysalinPay payment = Payment(3);
            payment.tspPayMonth = 12;
            payment.cysalinMoney = 99.5m;
            payment.cysalinPassDTime = new DateTime(2026, 12, 13);
            payment.cysalinEtcPayWordNum = "W-1";

            cysalinPay back = Mapper.Map<cysalinPay>(Mapper.Map<cysalinPayDTO>(payment));

            // Comparing object arrays checks each boxed value, so literals must have the
            // properties' types, as 99.5m does for decimal.
            Assert.Equal(new object[] { 115, 7, 2, 116, 3, 12, 99.5m, new DateTime(2026, 12, 13), "W-1" },
                new object[] { back.cysalinYear, back.cysalinApplyNo, back.cysalinDecideNo, back.cysalinPayYear, back.cysalinPayNo,
                    back.tspPayMonth, back.cysalinMoney, back.cysalinPassDTime, back.cysalinEtcPayWordNum });
        }
    }
}
