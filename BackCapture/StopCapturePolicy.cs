/*
 * Holds static on/off switches, all false by default, plus count, size and time values; the class
 * itself applies none of them.
 */
namespace BackCapture
{
    class StopCapturePolicy
    {
        public static bool Enabled = false;
        public static bool CountEnabled=false;
        public static bool SizeEnabled = false;
        public static bool TimeEnabled = false;
        public static int Count { get; set; }
        public static double Size { get; set; }
        public static int Time { get; set; }
    }
}
