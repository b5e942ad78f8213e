/*
 * Field-only attribute holding integer Min and Max bounds, stored as given by the constructor.
 */
using System;

namespace Telravo
{
    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute2 : Attribute
    {
        public int Min;
        public int Max;

        public RangeAttribute2(int min, int max)
        {
            this.Min = min;
            this.Max = max;
        }
    }
}
