/*
 * Key and value pair that keeps its value as a string, converted once at construction.
 */
using UnityEngine;

namespace Telravo
{
    public struct ConsoleValue
    {
        public string Key;
        public string Value;

		public ConsoleValue(string key, object value)
		{
			this.Key = key;
			// A null value throws here, since ToString is called on it; ints and floats bind to
			// their own overloads instead.
			this.Value = value.ToString();
		}

		public ConsoleValue(string key, string value)
        {
            this.Key = key;
            this.Value = value;
        }

        public ConsoleValue(string key, float value)
        {
            this.Key = key;
            this.Value = value.ToString();
        }

        public ConsoleValue(string key, int value)
        {
            this.Key = key;
            this.Value = value.ToString();
        }
    }
}
