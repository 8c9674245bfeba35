using System.Data;
using System.Data.SqlClient;
using MyLibrary;
using ToolsFun;

namespace gallaRel.DAT
{
    /// <summary>
    /// 二、交付納稅單檔－納稅單檔Dat (HTML)
    /// </summary>
    public class gallaRel01
    {
        /// <summary>
        /// 取出下一個   核定號碼
        /// </summary>
        /// <param name="tmpDefault_Year">年度</param>
        /// <param name="tmpConnectionTxt">連線字串</param>
        /// <returns>下個核定號碼 </returns>
        public int getSystemNo(int tmpDefault_Year, string tmpConnectionTxt)
        {
            //--取得最大核定號碼
            string strSQL = @"
SELECT  ISNULL(MAX(cysalinApplyNo) , 0) + 1      as  cysalinApplyNo  FROM cysalinPay 
WHERE cysalinYear =@cysalinYear";

            SqlParameter[] paras =
           {
                new SqlParameter("@cysalinYear",tmpDefault_Year)
            };
            DataTable tmpTable = DataBaseExt.SelectQueryData(strSQL, paras, tmpConnectionTxt);

            // ISNULL turns a year with no rows into 1.
            return StrFun.atoi(tmpTable.Rows[0][0].ToString());
        }
        /// <summary>
        /// 取出下一個   繳納期數
        /// </summary>
        /// <param name="tmptsbYear">年度</param>
        /// <param name="tmptsbApplyNo">核定號碼</param>
        /// <param name="tmptsbDecideNo">核定流水號</param>
        /// <param name="tmptsbPayYear">繳納期數</param>
        /// <returns>下個繳納期數 </returns>
        public int getMaxPayNo(int tmptsbYear, int tmptsbApplyNo, int tmptsbDecideNo, int tmptsbPayYear)
        {
            //--取得最大期數
            string strSQL = @"
SELECT  ISNULL(MAX(cysalinPayNo) , 0) + 1      as  cysalinPayNo  FROM cysalinPay 
WHERE cysalinYear =@cysalinYear
AND   cysalinApplyNo=@cysalinApplyNo
AND   cysalinDecideNo=@cysalinDecideNo
AND   cysalinPayYear =@cysalinPayYear";
            // These values are bound as SQL parameters rather than concatenated into the query
            // text.
            SqlParameter[] paras =
           {
                new SqlParameter("@cysalinYear",tmptsbYear),
                new SqlParameter("@cysalinApplyNo",tmptsbApplyNo),
                new SqlParameter("@cysalinDecideNo",tmptsbDecideNo),
                new SqlParameter("@cysalinPayYear",tmptsbPayYear)
            };
            DataTable tmpTable = DataBaseExt.SelectQueryData(strSQL, paras);

            if (tmpTable.Rows.Count > 0)
            {
                // ISNULL turns an empty set's NULL MAX into 0, so the first installment is 1. If
                // the highest existing cysalinPayNo is 3, this returns 4.
                return StrFun.atoi(tmpTable.Rows[0][0].ToString());
            }

            // The aggregate query always returns one row, so this 0 is returned only if the helper
            // hands back an empty table.
            return 0; //--都沒資料回傳0 
        }
        /// <summary>
        /// 檢查繳納期數的筆數
        /// </summary>
        /// <param name="tmptsbYear">年度</param>
        /// <param name="tmptsbApplyNo">核定號碼</param>
        /// <param name="tmptsbDecideNo">核定流水號</param>
        /// <param name="tmptsbPayYear">繳納期數</param>
        /// <param name="tmptsbPayNo">期數</param>
        /// <returns>筆數大於1回傳false </returns>
        public bool ChekMaxPrePayNo(int tmptsbYear, int tmptsbApplyNo, int tmptsbDecideNo, int tmptsbPayYear, int tmptsbPayNo) 
        {
            //--取得該期數筆數
            string strSQL = @"
SELECT  COUNT(*)  as  COUNT FROM cysalinPay 
WHERE cysalinYear =@cysalinYear
AND   cysalinApplyNo=@cysalinApplyNo
AND   cysalinDecideNo=@cysalinDecideNo
AND   cysalinPayYear =@cysalinPayYear
AND   cysalinPayNo=@cysalinPayNo ";

            SqlParameter[] paras =
           {
                new SqlParameter("@cysalinYear",tmptsbYear),
                new SqlParameter("@cysalinApplyNo",tmptsbApplyNo),
                new SqlParameter("@cysalinDecideNo",tmptsbDecideNo),
                new SqlParameter("@cysalinPayYear",tmptsbPayYear),
                new SqlParameter("@cysalinPayNo",tmptsbPayNo)
            };
            DataTable tmpTable = DataBaseExt.SelectQueryData(strSQL, paras);

            // A count of 0 or 1 returns true and only 2 or more returns false, so a number with a
            // single record still counts as acceptable. COUNT(*) with no GROUP BY always yields
            // one row, which Rows[0] relies on.
            if (StrFun.atoi(tmpTable.Rows[0][0].ToString()) > 1)
            {
                return false;
            }

            return true; 
        }
    }
}
