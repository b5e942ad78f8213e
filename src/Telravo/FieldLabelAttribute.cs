/*
 * Field-only attribute holding one label string, stored exactly as passed to the constructor.
 */
namespace Telravo
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class FieldLabelAttribute : System.Attribute
    {
        public string Label;

        public FieldLabelAttribute(string label)
        {
            this.Label = label;
        }
    }
}
