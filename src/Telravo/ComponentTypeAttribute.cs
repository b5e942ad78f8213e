/*
 * Field attribute recording a component type, a limit defaulting to int.MaxValue, and whether
 * subtypes count, all fixed by the constructor.
 */
using System;

namespace Telravo
{
    [AttributeUsage(AttributeTargets.Field)]
    public class ComponentTypeAttribute : Attribute
    {
        public Type ComponentType;
        public int Limit;
        public bool IncludeSubtypes;

        public ComponentTypeAttribute(Type componentType, int limit = int.MaxValue, bool includeSubtypes = false)
        {
            this.ComponentType = componentType;
            this.Limit = limit;
            this.IncludeSubtypes = includeSubtypes;
        }
    }
}
