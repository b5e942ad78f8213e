// Stand-in for Spine's Spine.ExposedList<T> (spine-csharp runtime, not available here): a list with Find.
using System;
using System.Collections.Generic;

namespace Spine
{
    public class ExposedList<T> : List<T>
    {
        public ExposedList() { }
        public ExposedList(IEnumerable<T> items) : base(items) { }
    }
}
