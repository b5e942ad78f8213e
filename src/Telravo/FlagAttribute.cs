/*
 * Field-only attribute without data, meaningful purely by being present.
 */
using System;

namespace Telravo
{
    [AttributeUsage(AttributeTargets.Field)]
    public class FlagAttribute : Attribute
    {
        public FlagAttribute() { }
    }
}
