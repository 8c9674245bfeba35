/*
 * Supplies the SQL text that a generic ADO repository runs against the cysalinPay table, through
 * the base class's overridable SQL hooks. The base receives the connection string and provider
 * name. Rows are located by five key columns: pay year, apply number, year, decide number and pay
 * number. The select, delete and update texts treat each key parameter as an optional filter. The
 * select-any, delete and update texts are also passed through extension methods with the caller's
 * fragments.
 */
#region 引用命名空間

using System;
using System.Data.Common;
using gallaRel.Domain;
using Core;
using Core.Repository;
using MyLibrary;


#endregion

namespace gallaRel.Repository
{
    /// <summary>
    /// Only overrides are declared here; the connection and parameter handling come from
    /// GenericADORepository.
    /// </summary>
    public class cysalinPayRepository : GenericADORepository<cysalinPay>, IDisposable
    {
        #region Construnctor

        public cysalinPayRepository(string pConnectionString, string pProviderName)
            :
            base(pConnectionString, pProviderName)
        {
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Returns the fixed lookup query; the caller binds the five key parameters, each of which
        /// may be NULL.
        /// </summary>
        protected override string SelectSQL()
        {
            #region SQLString

            // WHERE 1 = 1 lets each optional clause start with AND. A NULL parameter makes its
            // clause true, so with only @cysalinPayYear bound, every pay row of that year comes
            // back, sorted by the five keys.
            string sqlString = @"
SELECT TOP 100 PERCENT *
    FROM cysalinPay A
    WHERE 1 = 1
    --AND (A.bnkBankNo = @bnkBankNo OR @bnkBankNo IS NULL)
    --AND (A.bnksBankSubNo = @bnksBankSubNo OR @bnksBankSubNo IS NULL)
	  AND (A.cysalinPayYear = @cysalinPayYear OR @cysalinPayYear IS NULL)
AND (A.cysalinApplyNo = @cysalinApplyNo OR @cysalinApplyNo IS NULL)
AND (A.cysalinYear = @cysalinYear OR @cysalinYear IS NULL)
AND (A.cysalinDecideNo = @cysalinDecideNo OR @cysalinDecideNo IS NULL)
AND (A.cysalinPayNo = @cysalinPayNo OR @cysalinPayNo IS NULL)

    ORDER BY  A.cysalinPayYear ,A.cysalinApplyNo ,A.cysalinYear ,A.cysalinDecideNo ,A.cysalinPayNo    --A.bnkBankNo, A.bnksBankSubNo
";
            #endregion

            return sqlString;
        }

        /// <summary>
        /// Unlike SelectSQL, this text has no key filters of its own; any narrowing must come from
        /// the pSELECT, pWHERE and pORDER fragments handed to SelectExtension.
        /// </summary>
        protected override string SelectAnySQL(string pSELECT, string pWHERE, string pORDER)
        {
            #region SQLString

            string sqlString = @"
SELECT TOP 100 PERCENT *
    FROM cysalinPay A
    WHERE 1 = 1
    ORDER BY  A.cysalinPayYear ,A.cysalinApplyNo ,A.cysalinYear ,A.cysalinDecideNo ,A.cysalinPayNo    ---A.bnkBankNo, A.bnksBankSubNo
";
            #endregion

            return sqlString.SelectExtension(pSELECT, pWHERE, pORDER);
        }

        /// <summary>
        /// The insert binds one parameter per column, 26 in all, and supplies no key values of its
        /// own.
        /// </summary>
        protected override string InsertSQL()
        {
            #region SQLString

            // The column list and the VALUES list pair up by position, so a column added to one
            // must be added to the other at the same place.
            string sqlString = @"
INSERT INTO cysalinPay
    (
	--  bnkBankNo, bnksBankSubNo, bnksBankSubName, bnksBankSubAlias, bnksToBankSubNo
    --, bnksToBankSubDate, bnksOldName, bnksMemo, bnksCreateDate, bnksStopFlag
    --, bnksStopDate
	  cysalinYear,
cysalinApplyNo,
cysalinDecideNo,
cysalinPayYear,
cysalinPayNo,
tspPayMonth,
tspPayDay,
cysalinMarkDate,
cysalinMarkUnitNo,
cysalinMarkUserNo,
cysalinWorkUnitNo,
cysalinWorkUserNo,
cysalinMoney,
cysalinMemo,
cysalinSubMemo,
cysalinCreateDTime,
cysalinCreateUser,
cysalinModifyDTime,
cysalinModifyUser,
cysalinPassFlag,
cysalinPassDTime,
cysalinPassUser,
cysalinProdVisaKind,
isEtcPayment,
cysalinGroupNo,
cysalinEtcPayWordNum


	)
VALUES
    (
	--@bnkBankNo, @bnksBankSubNo, @bnksBankSubName, @bnksBankSubAlias, @bnksToBankSubNo
    --, @bnksToBankSubDate, @bnksOldName, @bnksMemo, @bnksCreateDate, @bnksStopFlag
    --, @bnksStopDate
	 @cysalinYear,
@cysalinApplyNo,
@cysalinDecideNo,
@cysalinPayYear,
@cysalinPayNo,
@tspPayMonth,
@tspPayDay,
@cysalinMarkDate,
@cysalinMarkUnitNo,
@cysalinMarkUserNo,
@cysalinWorkUnitNo,
@cysalinWorkUserNo,
@cysalinMoney,
@cysalinMemo,
@cysalinSubMemo,
@cysalinCreateDTime,
@cysalinCreateUser,
@cysalinModifyDTime,
@cysalinModifyUser,
@cysalinPassFlag,
@cysalinPassDTime,
@cysalinPassUser,
@cysalinProdVisaKind,
@isEtcPayment,
@cysalinGroupNo,
@cysalinEtcPayWordNum

	)
";
            #endregion

            return sqlString;
        }

        protected override string DeleteSQL(string pWHERE)
        {
            #region SQLString

            // Each key parameter passed as NULL drops its filter, so with all five NULL the delete
            // matches every row in cysalinPay.
            string sqlString = @"
DELETE A
    FROM cysalinPay A
    WHERE 1 = 1
    --AND (A.bnkBankNo = @bnkBankNo OR @bnkBankNo IS NULL)
    --AND (A.bnksBankSubNo = @bnksBankSubNo OR @bnksBankSubNo IS NULL)
	AND (A.cysalinPayYear = @cysalinPayYear OR @cysalinPayYear IS NULL)
AND (A.cysalinApplyNo = @cysalinApplyNo OR @cysalinApplyNo IS NULL)
AND (A.cysalinYear = @cysalinYear OR @cysalinYear IS NULL)
AND (A.cysalinDecideNo = @cysalinDecideNo OR @cysalinDecideNo IS NULL)
AND (A.cysalinPayNo = @cysalinPayNo OR @cysalinPayNo IS NULL)

";
            #endregion

            // The optional key filters above are combined with the caller's pWHERE by
            // DeleteSqlExtension before the text is returned.
            return sqlString.DeleteSqlExtension(pWHERE);
        }

        /// <summary>
        /// Builds an update that rewrites every listed column of the matched rows. The pSET and
        /// pWHERE fragments are handed to UpdateSqlExtension.
        /// </summary>
        protected override string UpdateSQL(string pSET, string pWHERE)
        {
            #region SQLString

            // The five key columns appear both in SET and in the WHERE filters with the same
            // parameters. For a key that is bound, matched rows already hold that value, so its
            // assignment leaves the column as it was.
            string sqlString = @"
UPDATE A
    SET 
	    -- bnkBankNo = @bnkBankNo
        --,bnksBankSubNo = @bnksBankSubNo
        --,bnksBankSubName = @bnksBankSubName
        --,bnksBankSubAlias = @bnksBankSubAlias
        --,bnksToBankSubNo = @bnksToBankSubNo
        --,bnksToBankSubDate = @bnksToBankSubDate
        --,bnksOldName = @bnksOldName
        --,bnksMemo = @bnksMemo
        --,bnksCreateDate = @bnksCreateDate
        --,bnksStopFlag = @bnksStopFlag
        --,bnksStopDate = @bnksStopDate
		cysalinYear = @cysalinYear,
cysalinApplyNo = @cysalinApplyNo,
cysalinDecideNo = @cysalinDecideNo,
cysalinPayYear = @cysalinPayYear,
cysalinPayNo = @cysalinPayNo,
tspPayMonth = @tspPayMonth,
tspPayDay = @tspPayDay,
cysalinMarkDate = @cysalinMarkDate,
cysalinMarkUnitNo = @cysalinMarkUnitNo,
cysalinMarkUserNo = @cysalinMarkUserNo,
cysalinWorkUnitNo = @cysalinWorkUnitNo,
cysalinWorkUserNo = @cysalinWorkUserNo,
cysalinMoney = @cysalinMoney,
cysalinMemo = @cysalinMemo,
cysalinSubMemo = @cysalinSubMemo,
cysalinCreateDTime = @cysalinCreateDTime,
cysalinCreateUser = @cysalinCreateUser,
cysalinModifyDTime = @cysalinModifyDTime,
cysalinModifyUser = @cysalinModifyUser,
cysalinPassFlag = @cysalinPassFlag,
cysalinPassDTime = @cysalinPassDTime,
cysalinPassUser = @cysalinPassUser,

cysalinProdVisaKind  = @cysalinProdVisaKind,
isEtcPayment  = @isEtcPayment,
cysalinGroupNo  = @cysalinGroupNo,
cysalinEtcPayWordNum = @cysalinEtcPayWordNum




    FROM cysalinPay A
    WHERE 1 = 1
    
	AND (A.cysalinPayYear = @cysalinPayYear OR @cysalinPayYear IS NULL)
AND (A.cysalinApplyNo = @cysalinApplyNo OR @cysalinApplyNo IS NULL)
AND (A.cysalinYear = @cysalinYear OR @cysalinYear IS NULL)
AND (A.cysalinDecideNo = @cysalinDecideNo OR @cysalinDecideNo IS NULL)
AND (A.cysalinPayNo = @cysalinPayNo OR @cysalinPayNo IS NULL)

";

            #endregion

            // The text with its fixed SET list and optional key filters goes to UpdateSqlExtension
            // together with the caller's pSET and pWHERE.
            return sqlString.UpdateSqlExtension(pSET, pWHERE);
        }

        #endregion

        #region Extensions Methods

        #endregion
    }
}
