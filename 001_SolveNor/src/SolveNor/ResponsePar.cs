/*
 * Declares three plain data holders with no behaviour of their own: ResponsePar and CandidateInfo
 * expose each private field through a get/set property, while OrderItem uses public fields that
 * its constructor fills.
 */
using System;

namespace SolveNor
{
    public class ResponsePar
    {
        private string _BaseTag;
        public string BaseTag { get { return _BaseTag; } set { _BaseTag = value; } }
        private string _KeyID;
        public string KeyID { get { return _KeyID; } set { _KeyID = value; } }
        private string _KeyValue;
        public string KeyValue { get { return _KeyValue; } set { _KeyValue = value; } }
        /// <summary>
        /// Speed, Correct and Score all start at zero until assigned.
        /// </summary>
        private double _Speed = 0;
        public double Speed { get { return _Speed; } set { _Speed = value; } }
        /// <summary>
        /// default(DateTime) equals DateTime.MinValue, so an unset Time reads as that value.
        /// </summary>
        private DateTime _Time = default(DateTime);
        public DateTime Time { get { return _Time; } set { _Time = value; } }
        private int _Correct = 0;
        public int Correct { get { return _Correct; } set { _Correct = value; } }
        private double _Score = 0.0;
        public double Score { get { return _Score; } set { _Score = value; } }
    }

    public class CandidateInfo
    {
        private string _CandidateID;
        public string CandidateID { get { return _CandidateID; } set { _CandidateID = value; } }
        private string _CandidateName;
        public string CandidateName { get { return _CandidateName; } set { _CandidateName = value; } }
    }

    public class OrderItem
    {
        public int No = 0;
        public double Score = 0.0;
        public int[] Count = null;
        /// <summary>
        /// Count keeps the caller's array reference rather than a copy, so later edits to that
        /// array show through Count.
        /// </summary>
        public OrderItem(int no, double score, int[] count)
        {
            No = no;
            Score = score;
            Count = count;
        }
    }
}
