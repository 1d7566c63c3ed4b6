/*
 * Holds one combo box entry: an integer index, a display name, and a string value that
 * ComboBoxOper.GetIndexByValue matches on. All three start as 0 or empty and are set together by
 * the constructor.
 */
using System;


namespace GeneralLib
{
    public class ComboItem
    {
        private int _index = 0;
        private string _Name = "";
        private string _enumValue = "";

        public ComboItem(int indexValue, string displayMember, string enumMember)
        {
             _index= indexValue;
            _Name= displayMember;
            _enumValue = enumMember;
        }

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public string EnumValue
        {
            get { return _enumValue; }
            set { _enumValue = value; }
        }
    }
}
