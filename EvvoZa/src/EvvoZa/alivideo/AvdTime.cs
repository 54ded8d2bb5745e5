/*
 * Converts between a millisecond count and its hour, minute, second and millisecond parts in both
 * directions.
 */
namespace EvvoZa.alivideo
{
    /// <summary>
    /// A time in milliseconds, written in the SRT layout hh:mm:ss,fff.
    /// </summary>
    public class AvdTime
    {
        public int Value { get; set; }

        public AvdTime(int value)
        {
            Value = value;
        }

        public AvdTime(int hour, int minute, int second, int millisecond)
        {
            // Example: 1, 2, 3, 4 gives ((1*60+2)*60+3)*1000+4 = 3723004.
            Value = ((hour * 60 + minute) * 60 + second) * 1000 + millisecond;
        }

        public override string ToString()
        {
            int seconds = Value / 1000;
            // 3723004 gives 3723 seconds and prints 01:02:03,004; hours are not wrapped at 24.
            return string.Format("{0:00}:{1:00}:{2:00},{3:000}", seconds / 3600, seconds / 60 % 60, seconds % 60, Value % 1000);
        }
    }
}
