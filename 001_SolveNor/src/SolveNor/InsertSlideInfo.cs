/*
 * Keeps slide-insertion settings in shared static fields, and a chart's default placement and
 * size.
 */
namespace SolveNor
{
    public class InsertSlideInfo
    {

        /// <summary>
        /// All fields are static, so every caller shares one copy until something reassigns it.
        /// </summary>
        public static int SlideMode = 0;
        public static int AddSlideIndex = 0;
        public static ResponseType ResponseType = ResponseType.Slide;
        public static int OptionCount = 0;
        public static int OptionLimit = 0;
        /// <summary>
        /// Stays null until assigned.
        /// </summary>
        public static string[] OptionText = null;
        public static string TitleText = "Title";
    }
    public class ChartPositon
    {
        //图表位置数据
        public float Top = 100;
        public float Left = 200;
        public float Height = 400;
        public float Width = 400;
    }
}
