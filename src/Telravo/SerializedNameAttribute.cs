/*
 * Holds one name; without AttributeUsage it may be placed on any target.
 */
namespace Telravo
{
    public class SerializedNameAttribute : System.Attribute
    {
        public string Name;

        public SerializedNameAttribute(string name)
        {
            this.Name = name;
        }
    }
}
