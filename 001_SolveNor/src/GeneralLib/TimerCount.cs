/*
 * Measures elapsed milliseconds from Environment.TickCount. StartCount records the start and
 * GetCountMS returns the difference. Without StartCount, GetCountMS returns the raw tick count.
 */
using System;
using System.Runtime.InteropServices;


namespace GeneralLib
{
    class TimerCount
    {
        [DllImport("winmm", EntryPoint = "timeGetTime")]
        private static extern int timeGetTime();
        private Int32 TickCountBegin = 0;


        public static Int32 TickCount()
        {
            return Environment.TickCount;
        }
        public void StartCount()
        {
            TickCountBegin = TickCount();
        }

        public Int32 GetCountMS()
        {
            return TickCount() - TickCountBegin;
        }
    }
}
