/*
 * Wraps one string and converts it on every property read, falling back to 0, false,
 * DateTime.MinValue or black when parsing fails. Parsing uses the current culture. The static
 * helpers cover rounding, fixed-decimal strings, percentages, minute:second times, line counts and
 * full-width to half-width characters. Several helpers build on ToInt, so they share its
 * truncation.
 */
using System;
using System.Text;

using System.Windows.Forms;

using System.Drawing;

namespace GeneralLib
{
    public class ConvertOper
    {
        private string StrValue = "";

        public ConvertOper(string strValue)
        {
            StrValue = strValue;
        }
          

        /// <summary>
        /// A factory that allows chained calls such as ConvertOper.Convert("12.7").ToInt.
        /// </summary>
        public static ConvertOper Convert(string strValue)
        {
            return new ConvertOper(strValue);
        }

        public string Value
        {
            get
            {
                return StrValue;
            }
        }

        public double ToDouble
        {
            get
            {
                double d = 0;  //系统类里有函数可直接转换，也可以用double.TryParse();
                double.TryParse(StrValue, out d);
                return d;
            }
        }


        public float ToFloat
        {
            get
            {
                float f = 0;
                float.TryParse(StrValue, out f);
                return f;
            }
        }

        public int ToInt
        {
            get
            {
                return (int)ToDouble; 
            }
        }

        public decimal ToDecimal
        {
            get
            {
                decimal d = new decimal(0);
                decimal.TryParse(StrValue, out d);
                return d;
            }
        }

        /// <summary>
        /// "true" or "False" parse directly. Otherwise a numeric value that truncates to 1 counts
        /// as true, so "1.5" gives true while "2" and "abc" give false.
        /// </summary>
        public bool ToBoolean
        {
            get
            {
                bool b = false;
                if (!bool.TryParse(Value, out b))
                    b = ToInt == 1;
                return b;
            }
        }

        public DateTime ToDateTime
        {
            get
            {
                DateTime dt = new DateTime();
                DateTime.TryParse(StrValue, out dt);
                return dt;
            }
        }

        /// <summary>
        /// Expects "r,g,b". Each part goes through ToInt. Fewer than three parts, a component
        /// outside 0..255, or a null string throws, and the catch returns black.
        /// </summary>
        public Color ToColor
        {
            get
            {
                Color color = Color.Black;
                try
                {
                    string[] sRGB = StrValue.Split(',');
                    color = Color.FromArgb(ConvertOper.Convert(sRGB[0]).ToInt, ConvertOper.Convert(sRGB[1]).ToInt, ConvertOper.Convert(sRGB[2]).ToInt);
                }
                catch { }
                return color;
            }
        }

        /// <summary>
        /// Every "." becomes the current culture's decimal separator, so "1.5" turns into "1,5"
        /// under a comma culture. Null or empty input is returned unchanged.
        /// </summary>
        public static string DoNumberString(string sNum)
        {
            string sRetNum = sNum;
            if (!string.IsNullOrEmpty(sNum))
                sRetNum = sNum.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            return sRetNum;
        }
        /// <summary>
        /// 四舍五入
        /// </summary>
        /// <param name="val"></param>
        /// <param name="digits"></param>
        /// <returns></returns>
        public static double Round45(double val, int digits)
        {
            // A negative digits value is treated as its absolute value, so Round45(x, -2) rounds
            // to 2 places.
            digits = Math.Abs(digits);
            return Math.Round(val, digits, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Pads with zeros so the text shows exactly `digits` decimals. Example: 2.5 with 2 digits
        /// gives "2.5"; the separator is at 1, and 2 - 3 + 1 + 1 = 1 zero is added, giving "2.50".
        /// 3 with 2 digits gives "3.00", and with 0 digits gives "3".
        /// </summary>
        public static string Round45String(double val, int digits)
        {
            string splitStr = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            digits = Math.Abs(digits);
            string s1 = Round45(val, digits).ToString();
            int dotP = s1.LastIndexOf(splitStr);
            if (dotP < 0)                //没有小数点
                return (digits > 0) ? s1 + splitStr + "".PadRight(digits, '0') : s1 + "".PadRight(digits, '0');
            else if (dotP > 0)    //有小数点
                return (s1 + "".PadRight(digits - s1.Length + dotP + 1, '0'));
            else    //小数点在第一位
                return ("0" + s1 + "".PadRight(digits - s1.Length, '0'));
        }

        /// <summary>
        /// A zero denominator gives 0% instead of infinity or NaN. The "P" format multiplies by 100
        /// and the spaces are stripped, so "33.33 %" becomes "33.33%".
        /// </summary>
        public static string GetPercent(double value, double denominator, int dec)
        {
            double percent = 0;
            if (denominator != 0) 
                percent = value / denominator;
            else
                percent = 0;
            return percent.ToString("P" + dec.ToString()).Replace(" ","");
        }

        /// <summary>
        /// Accepts "m:ss" or plain seconds. Plain seconds are rebuilt as "mm:ss" and parsed back,
        /// so "125" becomes "02:05" and then 125. "3:20" gives 200. Parts after the second one are
        /// ignored, so "1:02:03" gives 62.
        /// </summary>
        public static int TimeToSecond(string timeValue)
        {
            if (timeValue.IndexOf(":") == -1)
            {
                int second = ConvertOper.Convert(timeValue).ToInt;
                string sM = (second / 60).ToString().PadLeft(2, '0');
                string sS = (second % 60).ToString().PadLeft(2, '0');
                timeValue = sM + ":" + sS;
            }
            string[] arr = timeValue.Split(':');
            int s = ConvertOper.Convert(arr[1]).ToInt;
            int m = ConvertOper.Convert(arr[0]).ToInt;
            return (m * 60 + s);
        }

        /// <summary>
        /// Lone \n and \r\n are both normalised to \r before splitting. A trailing newline counts
        /// as an extra row, so "a\r\nb\n" gives 3. Empty or null input gives 1.
        /// </summary>
        public static int GetStrRows(string s)
        {
            int rows = 1;
            try
            {
                s = s.Replace("\r\n", "\r");
                s = s.Replace("\n", "\r");
                string[] strs = s.Split(new string[] { "\r" }, StringSplitOptions.None);
                rows = strs.Length;
            }
            catch
            { }
            return rows;
        }

        /// <summary>
        /// Example: 'Ａ' (65313) minus 65248 gives 'A' (65). Characters outside the full-width range
        /// are copied unchanged.
        /// </summary>
        public static string ToDBC(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 12288)                             //全角空格为12288，半角空格为32
                {
                    c[i] = (char)32;
                    continue;
                }
                if (c[i] > 65280 && c[i] < 65375)        //其他字符半角(33-126)与全角(65281-65374)的unicode编码差65248。
                    c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
        }
    }
}
