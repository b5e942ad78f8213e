/*
 * Stores a float in a masked form and decodes it on demand as maskedValue - offset + noise. The
 * constructor draws a fresh random offset and noise and stores the input shifted by them, so every
 * getter recovers the input up to float rounding. The static arithmetic methods decode both
 * operands, apply one operation with left as the first operand, and wrap the result in a new
 * instance with new random masks. The LoadPreset methods overwrite all three fields with fixed
 * triples, and the Format methods and ToString turn the decoded value into text.
 */
namespace Defense
{
/// <summary>
/// A value type, so assigning or passing it copies all three fields, and each copy decodes to the
/// same number. default(RandomOffsetValue) has every field at zero and decodes to 0.
/// </summary>
public struct RandomOffsetValue
{
    /// <summary>
    /// Subtracted when decoding and added when encoding. The constructor picks it between -12345
    /// and 12345, so it usually dwarfs the stored value; the presets set it to fixed numbers.
    /// </summary>
    private float offset;

    /// <summary>
    /// Added back when decoding and subtracted when encoding. The constructor keeps it between -5
    /// and 5, but the presets set values up to 1806.
    /// </summary>
    private float noise;

    /// <summary>
    /// The only field that carries the value, always read together with offset and noise. It is
    /// meaningless alone: with a stored value of 10, offset 100 and noise 2 it holds 108.
    /// </summary>
    private float maskedValue;

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Add01(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Decodes both operands, adds them and re-masks the sum with a new random offset and
        // noise. For stored values 3 and 4 the result decodes to 7, but its three fields differ
        // from call to call.
        return new RandomOffsetValue (left.GetValue01() + right.GetValue20());
    }

    public void LoadPreset1156()
    {
        // Decodes to 191 - 1156 + 1204 = 239, whatever was stored before. As a mutating struct
        // method it changes only the instance it is called on, so calling it on a temporary copy
        // such as a property result leaves the original as it was.
        offset = 1156f;
        noise = 1204f;
        maskedValue = 191f;
    }

    public float GetValue01()
    {
        // Undoes the constructor's encoding: (value + offset - noise) - offset + noise gives value
        // back. Because offset can be in the thousands, float rounding can shift the result
        // slightly; near 12000 the float step is about 0.001, so 0.1 may come back as roughly
        // 0.0996 or 0.1006.
        return maskedValue - offset + noise;
    }

    public void LoadPreset1700()
    {
        // Decodes to 249 - 1700 + 830 = -621, so presets can yield negative values.
        offset = 1700f;
        noise = 830f;
        maskedValue = 249f;
    }

    public string FormatValue01()
    {
        // Formats the decoded value with float.ToString(), which uses the current culture, so the
        // decimal separator depends on the machine's settings.
        return GetValue13().ToString();
    }

    public float GetValue02()
    {
        return maskedValue - offset + noise;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Multiply01(RandomOffsetValue left, RandomOffsetValue right)
    {
        // The product is computed on decoded floats before re-masking, so large products lose low
        // digits both in the multiplication and again when the big offset is added.
        return new RandomOffsetValue (left.GetValue10() * right.GetValue20());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Subtract01(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Subtracts right from left; swapping the operands changes the sign. Stored 10 and 4
        // decode to 6.
        return new RandomOffsetValue (left.GetValue21() - right.GetValue08());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Multiply02(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue06() * right.GetValue11());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Divide01(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Float division never throws. If right decodes to 0 the quotient is Infinity or, for 0/0,
        // NaN. Infinity plus any finite offset stays Infinity, so the result decodes back to the
        // same Infinity or NaN.
        return new RandomOffsetValue (left.GetValue04() / right.GetValue03());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Divide02(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue08() / right.GetValue19());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Multiply03(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Both operands are decoded the same way, so a stored 3 times a stored 5 decodes to 15.
        return new RandomOffsetValue (left.GetValue18() * right.GetValue18());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Subtract02(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue08() - right.GetValue11());
    }

    public float GetValue03()
    {
        return maskedValue - offset + noise;
    }

    public string FormatValue02()
    {
        return GetValue02().ToString();
    }

    public float GetValue04()
    {
        return maskedValue - offset + noise;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Multiply04(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue14() * right.GetValue03());
    }

    public override string ToString()
    {
        // Text form of the decoded value, identical to what the Format methods return, so debug
        // logs and string concatenation show the real number rather than the masked field.
        return GetValue01().ToString();
    }

    public float GetValue05()
    {
        return maskedValue - offset + noise;
    }

    public string FormatValue03()
    {
        return GetValue07().ToString();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Subtract03(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Left minus right, each decoded first. Stored 2.5 minus stored 1 decodes to 1.5, up to
        // the rounding introduced by the new offset.
        return new RandomOffsetValue (left.GetValue20() - right.GetValue07());
    }

    public string FormatValue04()
    {
        return GetValue17().ToString();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Add02(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Adding an instance to itself doubles the decoded value: stored 8 gives 16.
        return new RandomOffsetValue (left.GetValue01() + right.GetValue01());
    }

    public string FormatValue05()
    {
        return GetValue17().ToString();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Divide03(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Left is the dividend: stored 9 and stored 3 decode to 3, and reversing them gives about
        // 0.333.
        return new RandomOffsetValue (left.GetValue19() / right.GetValue02());
    }

    public float GetValue06()
    {
        return maskedValue - offset + noise;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Add03(RandomOffsetValue left, RandomOffsetValue right)
    {
        // The sum is passed to the constructor, which re-draws offset and noise, so the new
        // instance never shares masks with either operand.
        return new RandomOffsetValue (left.GetValue18() + right.GetValue08());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Add04(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue20() + right.GetValue09());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Subtract04(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue18() - right.GetValue04());
    }

    public float GetValue07()
    {
        return maskedValue - offset + noise;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Add05(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue10() + right.GetValue04());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Multiply05(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue05() * right.GetValue14());
    }

    public string FormatValue06()
    {
        return GetValue12().ToString();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Add06(RandomOffsetValue left, RandomOffsetValue right)
    {
        // The outcome depends only on the decoded numbers, not on which getter is used, because
        // every getter evaluates the same expression.
        return new RandomOffsetValue (left.GetValue07() + right.GetValue22());
    }

    public float GetValue08()
    {
        return maskedValue - offset + noise;
    }

    public string FormatValue07()
    {
        // Same text as ToString; the decoded value goes through float.ToString() with the current
        // culture.
        return GetValue20().ToString();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Add07(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue22() + right.GetValue16());
    }

    public float GetValue09()
    {
        return maskedValue - offset + noise;
    }

    public float GetValue10()
    {
        return maskedValue - offset + noise;
    }

    public string FormatValue08()
    {
        return GetValue17().ToString();
    }

    public float GetValue11()
    {
        return maskedValue - offset + noise;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Divide04(RandomOffsetValue left, RandomOffsetValue right)
    {
        // A right operand decoding to -0 or 0 gives signed Infinity, or NaN when the left is also
        // zero.
        return new RandomOffsetValue (left.GetValue03() / right.GetValue22());
    }

    public float GetValue12()
    {
        return maskedValue - offset + noise;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Multiply06(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Squaring through a single instance: stored -4 gives 16, since both sides decode to the
        // same number.
        return new RandomOffsetValue (left.GetValue10() * right.GetValue10());
    }

    public void LoadPreset1465()
    {
        // Decodes to 623 - 1465 + 1432 = 590.
        offset = 1465f;
        noise = 1432f;
        maskedValue = 623f;
    }

    public float GetValue13()
    {
        return maskedValue - offset + noise;
    }

    public string FormatValue09()
    {
        // Formatting reads the fields but does not change them, so calling it repeatedly returns
        // the same text.
        return GetValue04().ToString();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Subtract05(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Left minus right. Stored 100 minus stored 250 decodes to -150.
        return new RandomOffsetValue (left.GetValue16() - right.GetValue18());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Subtract06(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue14() - right.GetValue03());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Add08(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue17() + right.GetValue11());
    }

    public RandomOffsetValue(float value = 0f)
    {
        // The noise term is small and changes the last digits of the masked field; decoding adds
        // back exactly what was subtracted here.
        noise = UnityEngine.Random.Range(-5f, 5f);
        // A new offset on every construction means two instances holding the same number usually
        // have different masked fields.
        offset = UnityEngine.Random.Range(-12345f, 12345f);
        // Encodes the input as value + offset - noise. With value 10, offset 100 and noise 2 this
        // stores 108, and decoding gives 108 - 100 + 2 = 10. Omitting the argument stores 0.
        this.maskedValue = value + offset - noise;
    }

    public string FormatValue10()
    {
        return GetValue18().ToString();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Divide05(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Division result: stored 1 over stored 4 decodes to 0.25, then it is re-masked.
        return new RandomOffsetValue (left.GetValue20() / right.GetValue07());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Add09(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue06() + right.GetValue14());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Multiply07(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue11() * right.GetValue08());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Add10(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue10() + right.GetValue21());
    }

    public string FormatValue11()
    {
        return GetValue09().ToString();
    }

    public void LoadPreset1311()
    {
        // Decodes to 464 - 1311 + 735 = -112.
        offset = 1311f;
        noise = 735f;
        maskedValue = 464f;
    }

    public float GetValue14()
    {
        return maskedValue - offset + noise;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Subtract07(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Subtracting an instance from an equal one decodes to 0 (up to rounding), masked by fresh
        // random fields.
        return new RandomOffsetValue (left.GetValue01() - right.GetValue17());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Divide06(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue21() / right.GetValue07());
    }

    public void LoadPreset1267()
    {
        // Decodes to 1589 - 1267 + 1439 = 1761.
        offset = 1267f;
        noise = 1439f;
        maskedValue = 1589f;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Subtract08(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Same getter on both sides; left minus right, so stored 7 and 10 decode to -3.
        return new RandomOffsetValue (left.GetValue01() - right.GetValue01());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Subtract09(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue09() - right.GetValue12());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Multiply08(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue10() * right.GetValue19());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Divide07(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue08() / right.GetValue04());
    }

    public string FormatValue12()
    {
        return GetValue21().ToString();
    }

    public void LoadPreset170()
    {
        // Decodes to 535 - 170 + 145 = 510.
        offset = 170f;
        noise = 145f;
        maskedValue = 535f;
    }

    public float GetValue15()
    {
        return maskedValue - offset + noise;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Multiply09(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Stored 1.5 times stored 2 decodes to 3. The multiplication itself runs on plain floats.
        return new RandomOffsetValue (left.GetValue01() * right.GetValue01());
    }

    public float GetValue16()
    {
        return maskedValue - offset + noise;
    }

    public void LoadPreset387()
    {
        // Decodes to 1693 - 387 + 796 = 2102.
        offset = 387f;
        noise = 796f;
        maskedValue = 1693f;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Multiply10(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue02() * right.GetValue09());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Divide08(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue07() / right.GetValue20());
    }

    public float GetValue17()
    {
        return maskedValue - offset + noise;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Divide09(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Division by a value decoding to a tiny number can overflow to Infinity rather than
        // throw.
        return new RandomOffsetValue (left.GetValue01() / right.GetValue10());
    }

    public void LoadPreset0()
    {
        // All three fields set to zero, so the value decodes to 0 and the masked field equals the
        // plain value.
        offset = 0f;
        noise = 0f;
        maskedValue = 0f;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Divide10(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Stored 6 divided by stored 4 decodes to 1.5.
        return new RandomOffsetValue (left.GetValue14() / right.GetValue13());
    }

    public string FormatValue13()
    {
        return GetValue08().ToString();
    }

    public string FormatValue14()
    {
        return GetValue06().ToString();
    }

    public void LoadPreset1658()
    {
        // Decodes to 1911 - 1658 + 76 = 329.
        offset = 1658f;
        noise = 76f;
        maskedValue = 1911f;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Add11(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue16() + right.GetValue22());
    }

    public void LoadPreset1554()
    {
        // Decodes to 1831 - 1554 + 1806 = 2083.
        offset = 1554f;
        noise = 1806f;
        maskedValue = 1831f;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Subtract10(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue08() - right.GetValue16());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Divide11(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Dividing equal decoded values gives 1, except that 0/0 yields NaN, which the new
        // instance keeps.
        return new RandomOffsetValue (left.GetValue01() / right.GetValue01());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Multiply11(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue19() * right.GetValue14());
    }

    public string FormatValue15()
    {
        return GetValue16().ToString();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Subtract11(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue09() - right.GetValue21());
    }

    public void LoadPreset893()
    {
        // Decodes to 599 - 893 + 558 = 264.
        offset = 893f;
        noise = 558f;
        maskedValue = 599f;
    }

    public string FormatValue16()
    {
        return GetValue22().ToString();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Divide12(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Stored 5 divided by stored -2 decodes to -2.5.
        return new RandomOffsetValue (left.GetValue06() / right.GetValue01());
    }

    public float GetValue18()
    {
        return maskedValue - offset + noise;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Multiply12(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue11() * right.GetValue09());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Subtract12(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue05() - right.GetValue13());
    }

    public void LoadPreset35()
    {
        // Decodes to 1651 - 35 + 667 = 2283.
        offset = 35f;
        noise = 667f;
        maskedValue = 1651f;
    }

    public void LoadPreset1475()
    {
        // Decodes to 1905 - 1475 + 1327 = 1757.
        offset = 1475f;
        noise = 1327f;
        maskedValue = 1905f;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Multiply13(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue11() * right.GetValue21());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Add12(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue16() + right.GetValue13());
    }

    public string FormatValue17()
    {
        return GetValue05().ToString();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Divide13(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Left dividend, right divisor, both decoded before dividing.
        return new RandomOffsetValue (left.GetValue18() / right.GetValue12());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Subtract13(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue22() - right.GetValue17());
    }

    public string FormatValue18()
    {
        return GetValue16().ToString();
    }

    public float GetValue19()
    {
        return maskedValue - offset + noise;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Divide14(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Stored 0 divided by a nonzero value decodes to 0, not an error.
        return new RandomOffsetValue (left.GetValue11() / right.GetValue14());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Divide15(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue07() / right.GetValue04());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Add13(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue22() + right.GetValue11());
    }

    public float GetValue20()
    {
        return maskedValue - offset + noise;
    }

    public float GetValue21()
    {
        return maskedValue - offset + noise;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Subtract14(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue13() - right.GetValue19());
    }

    public void LoadPreset1497()
    {
        // Decodes to 1498 - 1497 + 94 = 95.
        offset = 1497f;
        noise = 94f;
        maskedValue = 1498f;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Multiply14(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Stored -3 times stored -3 decodes to 9.
        return new RandomOffsetValue (left.GetValue08() * right.GetValue04());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Add14(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue11() + right.GetValue14());
    }

    public float GetValue22()
    {
        return maskedValue - offset + noise;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Add15(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue06() + right.GetValue03());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Multiply15(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue10() * right.GetValue11());
    }

    public string FormatValue19()
    {
        // Text of the decoded value; the masked fields never appear in any string this type
        // produces.
        return GetValue10().ToString();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Subtract15(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Left minus right. Stored 0.5 minus stored 0.25 decodes to 0.25 up to rounding.
        return new RandomOffsetValue (left.GetValue02() - right.GetValue09());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Subtract16(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue05() - right.GetValue16());
    }

    public void LoadPreset1086()
    {
        // Decodes to 1725 - 1086 + 1672 = 2311.
        offset = 1086f;
        noise = 1672f;
        maskedValue = 1725f;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Subtract17(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue15() - right.GetValue05());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Divide16(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Stored 10 over stored 4 decodes to 2.5.
        return new RandomOffsetValue (left.GetValue01() / right.GetValue15());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Add16(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue19() + right.GetValue15());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Add17(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue11() + right.GetValue21());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Divide17(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Decoded operands divided in left-over-right order, so the result is re-masked with new
        // random fields.
        return new RandomOffsetValue (left.GetValue01() / right.GetValue19());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Divide18(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue04() / right.GetValue05());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Multiply16(RandomOffsetValue left, RandomOffsetValue right)
    {
        return new RandomOffsetValue (left.GetValue14() * right.GetValue13());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Subtract18(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Left minus right. Stored 1 minus stored 1000 decodes to -999.
        return new RandomOffsetValue (left.GetValue22() - right.GetValue13());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static RandomOffsetValue Add18(RandomOffsetValue left, RandomOffsetValue right)
    {
        // Stored 0.1 plus stored 0.2 decodes to about 0.3. Rounding from both operands' masks and
        // the new one can add error around the third decimal place.
        return new RandomOffsetValue (left.GetValue18() + right.GetValue02());
    }
}
}
