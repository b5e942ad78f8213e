/*
 * Field-only attribute with no data; only its presence carries meaning.
 */
using System;

namespace Telravo
{
    [AttributeUsage(AttributeTargets.Field)]
    public class ExcludeAttribute : Attribute
    {
        public ExcludeAttribute() { }
    }
}
