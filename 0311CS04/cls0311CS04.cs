/*
 * Parses two numeric strings, combines them with one of four full-width operator symbols and
 * returns the double result. Bad input is never thrown to the caller: it raises the error event
 * with code 1 (first number), 2 (second number) or 3 (operator) and returns 0.
 */
namespace _0311CS04
{ 

    public class cls0311CS04
    {
        //イベント
        public event ErrorEventHandler pevtError
        {
            // Synchronized makes add and remove lock on the instance, so concurrent subscriptions
            // cannot overwrite each other.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                ErrorEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ErrorEvent -= value;
            }
        }
        //デリゲート
        public delegate void ErrorEventHandler(int intError, string strError);

        /// <summary>
        /// Null until someone subscribes; every raise uses ?. so errors go unreported without a
        /// handler.
        /// </summary>
        private ErrorEventHandler ErrorEvent;

        //コンストラクタ
        public cls0311CS04()
        {
        }

        /// <summary>
        /// 二つの数字を演算子で演算し、結果を返す
        /// </summary>
        /// <param name="vstrNum1">数字1</param>
        /// <param name="vstrNum2">数字2</param>
        /// <param name="vstrTerm">演算子</param>
        /// <returns>結果</returns>
        public double pdblCalc(string vstrNum1, string vstrNum2, string vstrTerm)
        {
            // Stays 0 on every error path, so a 0 result is only known to be valid if no event was
            // raised.
            double dblResult = 0;
            double dblNum1 = 0.0;
            double dblNum2 = 0.0;

            try
            {
                // A null string converts to 0 without an exception; parsing follows the current
                // culture.
                dblNum1 = System.Convert.ToDouble(vstrNum1);
                // Nesting the try lets a failure on the second number raise code 2 instead of code
                // 1.
                try
                {
                    dblNum2 = System.Convert.ToDouble(vstrNum2);

                    switch (vstrTerm)
                    {
                        // Only these full-width symbols match; an ASCII "+" falls to the default
                        // case.
                        case "＋":
                            dblResult = dblNum1 + dblNum2;
                            break;
                        case "－":
                            dblResult = dblNum1 - dblNum2;
                            break;
                        case "×":
                            dblResult = dblNum1 * dblNum2;
                            break;
                        case "÷":
                            // Double division does not throw on zero: 5 ÷ 0 gives Infinity and 0 ÷
                            // 0 gives NaN.
                            dblResult = dblNum1 / dblNum2;
                            break;
                        default:
                            ErrorEvent?.Invoke(3, "演算子を選択してください。");
                            break;
                    }
                }
                catch
                {
                    ErrorEvent?.Invoke(2, "数値を指定してください。");               
                }
            }
            catch
            {
                ErrorEvent?.Invoke(1, "数値を指定してください。");
            }

            return dblResult;
        }

    }
}
