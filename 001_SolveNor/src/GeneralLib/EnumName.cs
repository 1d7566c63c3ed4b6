/*
 * Maps enum values to names carrying a shared prefix, and maps names back. The reverse dictionary
 * is built on the first GetEnum call, using NamePrevStr and IgnoreCase as they are at that moment,
 * and is kept per closed type T.
 */
using System;
using System.Collections.Generic;

using SolveNor;

namespace GeneralLib

{
    //泛型类
    public class EnumName<T>
    {
        private static Dictionary<string, T> DicNameEnum = null;

        public static string NamePrevStr = "";
        public static bool IgnoreCase = true;

        public static string GetName(T type)
        {
            return NamePrevStr + type.ToString();
        }

        public static T GetEnum(string strName)
        {
            T type = default(T);
            // Later changes to NamePrevStr or IgnoreCase do not rebuild the dictionary. Example:
            // with prefix "m", GetEnum("MOPEN") gives Open, and an unknown name gives default(T).
            if (DicNameEnum == null)
            {
                DicNameEnum = new Dictionary<string, T>();

                string cName;
                Array arrEnum = Enum.GetValues(typeof(T));
                foreach (T tEnum in arrEnum)
                {
                    cName = GetName(tEnum);
                    if (IgnoreCase)
                        cName = cName.ToUpper();
                    if (!DicNameEnum.ContainsKey(cName))
                        DicNameEnum.Add(cName, tEnum);
                }
            }
            if (IgnoreCase)
                strName = strName.ToUpper();
            if (DicNameEnum.ContainsKey(strName))
                type = DicNameEnum[strName];
            return type;
        }

    }
}
