/*
 * Field-only attribute that holds nothing; attaching it is the whole message.
 */
using System;

namespace Telravo
{
    [AttributeUsage(AttributeTargets.Field)]
    public class MarkerAttribute : Attribute
    {
        public MarkerAttribute() { }
    }
}
