using gallaRel.DAT;

namespace gallaRel.Biz
{
    /// <summary>
    /// Each call builds a new gallaRel01 and forwards its arguments unchanged, so all rules and
    /// results come from the data layer.
    /// </summary>
    public class gallaRelBase01
    {
        public int getSystemNo(int tmpDefault_Year, string tmpConnectionTxt)
        {
            return (new gallaRel01().getSystemNo(tmpDefault_Year, tmpConnectionTxt));
        }

        //最終支出金情報取得
        public int getMaxPayNo(int tmptsbYear, int tmptsbApplyNo, int tmptsbDecideNo, int tmptsbPayYear)
        {
            return (new gallaRel01().getMaxPayNo(tmptsbYear, tmptsbApplyNo, tmptsbDecideNo, tmptsbPayYear));
        }

        //最終支出回数チェック情報取得
        public bool ChekMaxPayNo(int tmptsbYear, int tmptsbApplyNo, int tmptsbDecideNo, int tmptsbPayYear, int tmptsbPayNo)
        {
            // Calls ChekMaxPrePayNo, not a method named like this wrapper.
            return (new gallaRel01().ChekMaxPrePayNo(tmptsbYear, tmptsbApplyNo, tmptsbDecideNo, tmptsbPayYear, tmptsbPayNo));
        }

    }
}
