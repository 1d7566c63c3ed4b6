using System.Windows.Forms.DataVisualization.Charting;

namespace SolveNor
{
    /// <summary>
    /// 排名資料結構的類別
    /// </summary>
    public class RankChartData
    {
        /// <summary>
        /// 排名數字
        /// </summary>
        public int rank = 0;

        /// <summary>
        /// 對應的姓名
        /// </summary>
        public string name = "";

        /// <summary>
        /// 對應的分數
        /// </summary>
        public double score = 0;
    }

    /// <summary>
    /// 排名資料結構的類別
    /// </summary>
    public class RankGroupMVPData
    {
        /// <summary>
        /// 排名數字
        /// </summary>
        public int rank = 0;

        /// <summary>
        /// 對應的組別
        /// </summary>
        public string group = "";

        /// <summary>
        /// 對應的姓名
        /// </summary>
        public string name = "";

        /// <summary>
        /// 對應的分數
        /// </summary>
        public double score = 0;

        /// <summary>
        /// 對應的速度
        /// </summary>
        public double speed = 0;
    }
}
