namespace ToolsFun
{
    public static class StrFun
    {
        /// <summary>
        /// C's atoi: leading blanks skipped, an optional sign, then the digits up to the first
        /// other character; 0 where there are none.
        /// </summary>
        public static int atoi(string pText)
        {
            int i = 0;
            int sign = 1;
            int result = 0;

            while (i < pText.Length && char.IsWhiteSpace(pText[i]))
            {
                i++;
            }
            if (i < pText.Length && (pText[i] == '-' || pText[i] == '+'))
            {
                sign = (pText[i] == '-') ? -1 : 1;
                i++;
            }
            while (i < pText.Length && pText[i] >= '0' && pText[i] <= '9')
            {
                result = result * 10 + (pText[i] - '0');
                i++;
            }

            return sign * result;
        }
    }
}
