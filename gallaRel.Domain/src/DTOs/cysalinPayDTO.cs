/*
 * Mirrors the domain payment record as a flat, logic-free serializable container, so its values
 * line up property by property with that class.
 */
using System;
namespace gallaRel.Domain.DTOs
{
    /// <summary>
    /// Transfer copy of cysalinPay with the same names and types, so each property maps one to one with
    /// no conversion.
    /// </summary>
    [Serializable]
    public class cysalinPayDTO
    {
        /// <summary>
        /// As in the domain class, these five ints default to 0 when not set, so a copy of an unset
        /// record carries zeros, not nulls.
        /// </summary>
        public int cysalinYear { get; set; }
        public int cysalinApplyNo { get; set; }
        public int cysalinDecideNo { get; set; }
        public int cysalinPayYear { get; set; }
        public int cysalinPayNo { get; set; }
        /// <summary>
        /// No range is enforced on month or day, so values such as 0 or 13 pass through unchanged.
        /// </summary>
        public int? tspPayMonth { get; set; }
        public int? tspPayDay { get; set; }
        public DateTime? cysalinMarkDate { get; set; }
        public string cysalinMarkUnitNo { get; set; }
        public string cysalinMarkUserNo { get; set; }
        public string cysalinWorkUnitNo { get; set; }
        public string cysalinWorkUserNo { get; set; }
        public decimal? cysalinMoney { get; set; }
        public string cysalinMemo { get; set; }
        public string cysalinSubMemo { get; set; }
        public DateTime? cysalinCreateDTime { get; set; }
        public string cysalinCreateUser { get; set; }
        public DateTime? cysalinModifyDTime { get; set; }
        public string cysalinModifyUser { get; set; }
        public string cysalinPassFlag { get; set; }
        public DateTime? cysalinPassDTime { get; set; }
        public string cysalinPassUser { get; set; }
        public string cysalinProdVisaKind { get; set; }
        /// <summary>
        /// Like the pass flag, this is a string rather than a bool, so any text value, including
        /// null, is kept as given.
        /// </summary>
        public string isEtcPayment { get; set; }
        public string cysalinGroupNo { get; set; }
        public string cysalinEtcPayWordNum { get; set; }
    }
}
