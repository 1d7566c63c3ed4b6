/*
 * Finds a combo box entry by the EnumValue of its ComboItem, or sets the box's text; any exception
 * is swallowed, and the lookup then returns 0.
 */
using System.Windows.Forms;

namespace GeneralLib
{
    public class ComboBoxOper
    {
        public static int GetIndexByValue(ComboBox cbo, string value)
        {
            try
            {
                int x = 0;
                for (int i = 0; i < cbo.Items.Count; i++)
                {
                    // The first match wins. No match, or an item that is not a ComboItem (the cast
                    // throws), also gives 0, the same as a real match at index 0.
                    if (((ComboItem)cbo.Items[i]).EnumValue == value)
                    {
                        x = i;
                        break;
                    }
                }
                return x;
            }
            catch
            {
                return 0;
            }
        }

        public static void SetComboText(ComboBox cbo, string text)
        {
            try
            {
                cbo.Text = text;
            }
            catch
            { }
        }
    }
}
