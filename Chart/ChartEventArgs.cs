/*
 * Event data carrying two maximum values, passed to MaxValueChangeValueHandler subscribers; the
 * parameterless constructor leaves both at zero.
 */
using System;

namespace Chart
{
    public class ChartEventArgs : EventArgs
    {
        public float MaxValue1 { get; set; }
        public float MaxValue2 { get; set; }

        public ChartEventArgs() {
           
        }

        public ChartEventArgs(float maxValue1, float maxValue2)
        {
            this.MaxValue1 = maxValue1;
            this.MaxValue2 = maxValue2;
        }
    }
}
