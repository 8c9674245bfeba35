/*
 * Holds one payment record as settable properties with no logic, validation or defaults beyond the
 * language's own. The [Serializable] attribute lets the runtime serializers write out every
 * property value of an instance as a whole.
 */
using System;
namespace gallaRel.Domain
{
    [Serializable]
    public class cysalinPay
    {
        /// <summary>
        /// These five ints cannot be null, so a record that never had them assigned reads 0 rather
        /// than missing. Telling unset from zero must happen elsewhere.
        /// </summary>
        public int cysalinYear { get; set; }
        public int cysalinApplyNo { get; set; }
        public int cysalinDecideNo { get; set; }
        public int cysalinPayYear { get; set; }
        public int cysalinPayNo { get; set; }
        /// <summary>
        /// Month and day are nullable ints with a "tsp" prefix while their neighbours use "cysalin";
        /// map them by these exact names.
        /// </summary>
        public int? tspPayMonth { get; set; }
        public int? tspPayDay { get; set; }
        public DateTime? cysalinMarkDate { get; set; }
        public string cysalinMarkUnitNo { get; set; }
        public string cysalinMarkUserNo { get; set; }
        public string cysalinWorkUnitNo { get; set; }
        public string cysalinWorkUserNo { get; set; }
        /// <summary>
        /// The amount is a nullable decimal, so null and 0m stay distinct states.
        /// </summary>
        public decimal? cysalinMoney { get; set; }
        public string cysalinMemo { get; set; }
        public string cysalinSubMemo { get; set; }
        public DateTime? cysalinCreateDTime { get; set; }
        public string cysalinCreateUser { get; set; }
        public DateTime? cysalinModifyDTime { get; set; }
        public string cysalinModifyUser { get; set; }
        /// <summary>
        /// This flag is a string, not a bool, so any text value, including null, is stored as
        /// given.
        /// </summary>
        public string cysalinPassFlag { get; set; }
        public DateTime? cysalinPassDTime { get; set; }
        public string cysalinPassUser { get; set; }
        public string cysalinProdVisaKind { get; set; }
        public string isEtcPayment { get; set; }
        public string cysalinGroupNo { get; set; }
        public string cysalinEtcPayWordNum { get; set; }
    }
}
