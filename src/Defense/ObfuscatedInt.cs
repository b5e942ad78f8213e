/*
 * Keeps an int in memory only as a shifted copy, with a random offset and a small random noise
 * folded in, and recovers it whenever it is read. Every read accessor applies the same formula,
 * storedValue - offset + noise, so they all return the same number and are interchangeable.
 * Arithmetic operators decode their operands, work on plain ints and pass the result to the
 * constructor, which draws new random offset and noise, so each result carries fresh masks.
 * Comparison operators decode both sides and compare plain ints without creating anything.
 */
using UnityEngine;


namespace Defense
{
    public struct ObfuscatedInt
    {
        /// <summary>
        /// Random shift added on store and subtracted on read; the constructor draws it from -12345
        /// up to 12344, since Unity's integer Random.Range excludes its upper bound.
        /// </summary>
        private int offset;

        /// <summary>
        /// Subtracted on store and added back on read; drawn from -5 up to 4.
        /// </summary>
        private int noise;

        /// <summary>
        /// Holds value + offset - noise, so the plain value sits here only when the two masks
        /// happen to cancel.
        /// </summary>
        private int storedValue;

        public ObfuscatedInt(int value = 0)
        {
            this.noise = Random.Range(-5, 5);
            this.offset = Random.Range(-12345, 12345);
            // Example: value 10, offset 100 and noise 3 give 107, and reading gives 107 - 100 + 3
            // = 10. If the sum overflows in C#'s default unchecked arithmetic, the wrap is undone
            // on read, so the value still comes back exactly.
            this.storedValue = value + this.offset - this.noise;
        }

        public static bool operator <=(ObfuscatedInt left, ObfuscatedInt right)
        {
            return left.GetRawValue() <= right.GetDecodedValue();
        }

        public static bool operator >(int left, ObfuscatedInt right)
        {
            return left > right.GetRawValue();
        }

        /// <summary>
        /// Like every arithmetic operator here, this builds a new instance instead of changing
        /// left, so the result's masks are unrelated to left's.
        /// </summary>
        public static ObfuscatedInt operator -(ObfuscatedInt left, int right)
        {
            return new ObfuscatedInt(left.GetStoredValue() - right);
        }

        public static bool operator >=(ObfuscatedInt left, ObfuscatedInt right)
        {
            return left.GetPlainValue() >= right.GetPlainValue();
        }

        public static bool operator <=(ObfuscatedInt left, int right)
        {
            return left.GetValue() <= right;
        }

        public string ToValueText()
        {
            return this.GetDecodedValue().ToString();
        }

        public static ObfuscatedInt operator *(ObfuscatedInt left, int right)
        {
            return new ObfuscatedInt(left.GetUnmaskedValue() * right);
        }

        public static ObfuscatedInt operator +(ObfuscatedInt left, int right)
        {
            return new ObfuscatedInt(left.GetMaskedValue() + right);
        }

        /// <summary>
        /// Sets fixed masks, after which every reader returns 1 - 0 + 1 = 2, not zero.
        /// </summary>
        public void Reset()
        {
            this.offset = 0;
            this.noise = 1;
            this.storedValue = 1;
        }

        public static bool operator <(ObfuscatedInt left, ObfuscatedInt right)
        {
            return left.GetPlainValue() < right.GetCheckedValue();
        }

        public static bool operator <(int left, ObfuscatedInt right)
        {
            return left < right.GetDecodedValue();
        }

        public static bool operator >(ObfuscatedInt left, ObfuscatedInt right)
        {
            return left.GetPlainValue() > right.GetPlainValue();
        }

        /// <summary>
        /// C# assigns the returned instance back to the variable for both ++x and x++, so the
        /// variable ends up with new masks as well as the new value; the decrement operator below
        /// works the same way.
        /// </summary>
        public static ObfuscatedInt operator ++(ObfuscatedInt left)
        {
            return left + 1;
        }

        /// <summary>
        /// The decode most members call; the other accessors repeat this formula.
        /// </summary>
        public int GetValue()
        {
            return this.storedValue - this.offset + this.noise;
        }

        /// <summary>
        /// Each of these eight returns GetValue() unchanged.
        /// </summary>
        public int GetLevelValue1() { return GetValue(); }
        public int GetLevelValue2() { return GetValue(); }
        public int GetLevelValue3() { return GetValue(); }
        public int GetLevelValue4() { return GetValue(); }
        public int GetLevelValue5() { return GetValue(); }
        public int GetLevelValue6() { return GetValue(); }
        public int GetLevelValue7() { return GetValue(); }
        public int GetLevelValue8() { return GetValue(); }

        /// <summary>
        /// Adding 0 keeps the value but goes through the constructor, so +x yields a copy with
        /// newly drawn masks.
        /// </summary>
        public static ObfuscatedInt operator +(ObfuscatedInt left)
        {
            return left + 0;
        }

        /// <summary>
        /// Integer division truncates toward zero, so 7 / 2 gives 3 and -7 / 2 gives -3; a right of
        /// 0 throws DivideByZeroException.
        /// </summary>
        public static ObfuscatedInt operator /(ObfuscatedInt left, int right)
        {
            return new ObfuscatedInt(left.GetValue() / right);
        }

        public string ToDisplayText()
        {
            return this.GetPlainValue().ToString();
        }

        public static bool operator <=(int left, ObfuscatedInt right)
        {
            return left <= right.GetValue();
        }

        public int GetCheckedValue()
        {
            return this.storedValue - this.offset + this.noise;
        }

        public static bool operator >=(int left, ObfuscatedInt right)
        {
            return left >= right.GetPlainValue();
        }

        public static bool operator >(ObfuscatedInt left, int right)
        {
            return left.GetRawValue() > right;
        }

        public static ObfuscatedInt operator --(ObfuscatedInt left)
        {
            return left - 1;
        }

        /// <summary>
        /// Both operands are decoded first, so their differing masks never mix; only the plain sum
        /// is masked again.
        /// </summary>
        public static ObfuscatedInt operator +(ObfuscatedInt left, ObfuscatedInt right)
        {
            return new ObfuscatedInt(left.GetCheckedValue() + right.GetValue());
        }

        public static bool operator <(ObfuscatedInt left, int right)
        {
            return left.GetValue() < right;
        }

        public int GetRawValue()
        {
            return this.storedValue - this.offset + this.noise;
        }

        public int GetDecodedValue()
        {
            return this.storedValue - this.offset + this.noise;
        }

        public static bool operator >=(ObfuscatedInt left, int right)
        {
            return left.GetUnmaskedValue() >= right;
        }

        /// <summary>
        /// Throws DivideByZeroException when right decodes to 0, even if right's stored field is
        /// nonzero.
        /// </summary>
        public static ObfuscatedInt operator /(ObfuscatedInt left, ObfuscatedInt right)
        {
            return new ObfuscatedInt(left.GetStoredValue() / right.GetRawValue());
        }

        public int GetUnmaskedValue()
        {
            return this.storedValue - this.offset + this.noise;
        }

        public static ObfuscatedInt operator -(ObfuscatedInt left, ObfuscatedInt right)
        {
            return new ObfuscatedInt(left.GetValue() - right.GetValue());
        }

        /// <summary>
        /// Leaves the value reading as 0 - 1 + 1 = 0, with masks that are fixed rather than random.
        /// </summary>
        public void ResetWithOffset()
        {
            this.offset = 1;
            this.noise = 1;
            this.storedValue = 0;
        }

        public void Clear()
        {
            this.offset = 0;
            this.noise = 0;
            this.storedValue = 0;
        }

        public static ObfuscatedInt operator *(ObfuscatedInt left, ObfuscatedInt right)
        {
            return new ObfuscatedInt(left.GetValue() * right.GetDecodedValue());
        }

        public override string ToString()
        {
            return this.GetValue().ToString();
        }

        public int GetStoredValue()
        {
            return this.storedValue - this.offset + this.noise;
        }

        public int GetMaskedValue()
        {
            return this.storedValue - this.offset + this.noise;
        }

        public int GetPlainValue()
        {
            return this.storedValue - this.offset + this.noise;
        }

        /// <summary>
        /// These five forward to GetValue().
        /// </summary>
        public int GetCurHP() { return GetValue(); }
        public int GetStarCount() { return GetValue(); }
        public int AmountOfWonStars() { return GetValue(); }
        public int ReadValue() { return GetValue(); }
        public int GetDifficultyLevel() { return GetValue(); }
        /// <summary>
        /// Named static helpers that forward to the matching operator, so each result follows that
        /// operator's rules, including fresh masks wherever an instance is built.
        /// </summary>
        public static ObfuscatedInt op_Increment2(ObfuscatedInt left) { return left + 1; }
        public static ObfuscatedInt op_UnaryPlus5(ObfuscatedInt left) { return +left; }
        public static bool op_LessThan2(ObfuscatedInt left, int right) { return left < right; }
        public static bool op_LessThan3(ObfuscatedInt left, int right) { return left < right; }
        public static bool op_GreaterThanOrEqual2(ObfuscatedInt left, int right) { return left >= right; }
        public static bool op_GreaterThanOrEqual3(ObfuscatedInt left, int right) { return left >= right; }
        public static bool op_GreaterThanOrEqual4(ObfuscatedInt left, int right) { return left >= right; }
        public static ObfuscatedInt op_Addition4(ObfuscatedInt left, int right) { return left + right; }
        public static ObfuscatedInt op_Subtraction2(ObfuscatedInt left, int right) { return left - right; }
        public static ObfuscatedInt op_Subtraction5(ObfuscatedInt left, int right) { return left - right; }
    }
}
