/*
 * Field-only attribute holding one tooltip text, stored exactly as passed.
 */
using System;

namespace Telravo
{
    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute2 : Attribute
    {
        public string Text;

        public TooltipAttribute2(string text)
        {
            this.Text = text;
        }
    }
}
