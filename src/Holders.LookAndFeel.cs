/*
 * Static wrappers over the DevExpress look-and-feel and skin APIs: reading a look-and-feel's skin
 * name and mask colors, setting or resetting those colors, comparing names and colors, and writing
 * integer values into skin properties. A typical path starts from DefaultLookAndFeelGetter or
 * LookAndFeelCast, reaches a Skin through ComponentHolder115 or a named SkinElement through
 * SkinElementLookup, takes its SkinProperties, and applies values with EventHolder, Holder049,
 * ElementValueSetter or ElementSizeSetter. The classes keep no state; changes land on the
 * look-and-feel or skin objects passed in.
 */
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Skins;

namespace App.Grids
{
    internal static class LookAndFeelCast
    {
        /// <summary>
        /// A direct cast: a value of another type throws InvalidCastException, while null passes
        /// through as null.
        /// </summary>
        internal static UserLookAndFeel Convert(object value) { return (UserLookAndFeel)value; }
    }

    internal static class SkinNameGetter
    {
        internal static string Invoke(UserLookAndFeel lookAndFeel) { return lookAndFeel.SkinName; }
    }

    internal static class ProgressReader
    {
        internal static int Invoke(LookAndFeelProgressEventArgs e) { return e.Progress; }
    }

    internal static class SkinNameComparer
    {
        /// <summary>
        /// Static string.Equals is ordinal and case-sensitive and returns true when both are null,
        /// so skin names that differ only in case count as different.
        /// </summary>
        internal static bool Call(string first, string second) { return string.Equals(first, second); }
    }

    internal static class NameMatcher
    {
        internal static bool Call(string first, string second) { return string.Equals(first, second); }
    }

    internal static class NullableColorCheck
    {
        /// <summary>
        /// The ref only avoids copying the nullable; it is not modified. When HasValue is false,
        /// ColorValueGetter returns default(Color), which is Color.Empty.
        /// </summary>
        internal static bool Call(ref Color? color) { return color.HasValue; }
    }

    internal static class ColorValueGetter
    {
        internal static Color Call(ref Color? color) { return color.GetValueOrDefault(); }
    }

    internal static class ColorComparer
    {
        /// <summary>
        /// Color equality also compares the name state, so Color.Red and Color.FromArgb(255, 255,
        /// 0, 0) compare unequal although their channels match.
        /// </summary>
        internal static bool Call(Color first, Color second) { return first == second; }
    }

    internal static class InstanceHolder33
    {
        internal static Color Invoke(UserLookAndFeel lookAndFeel) { return lookAndFeel.SkinMaskColor; }
    }

    internal static class Holder107
    {
        internal static Color Invoke(UserLookAndFeel lookAndFeel) { return lookAndFeel.SkinMaskColor2; }
    }

    internal static class SkinMaskColorsSetter
    {
        /// <summary>
        /// Sets both mask colors in one call; InstanceHolder33 and Holder107 read them back, and
        /// LookAndFeelReset clears them.
        /// </summary>
        internal static void Invoke(UserLookAndFeel lookAndFeel, Color first, Color second) { lookAndFeel.SetSkinMaskColors(first, second); }
    }

    internal static class LookAndFeelReset
    {
        internal static void Invoke(UserLookAndFeel lookAndFeel) { lookAndFeel.ResetSkinMaskColors(); }
    }

    internal static class DefaultLookAndFeelGetter
    {
        internal static UserLookAndFeel Call() { return UserLookAndFeel.Default; }
        internal static UserLookAndFeel Invoke() { return UserLookAndFeel.Default; }
    }

    internal static class ComponentHolder115
    {
        /// <summary>
        /// The skin is looked up from whichever skin the look-and-feel uses at call time, so a
        /// later skin change calls for a new lookup.
        /// </summary>
        internal static Skin Call(UserLookAndFeel lookAndFeel) { return CommonSkins.GetSkin(lookAndFeel); }
    }

    internal static class SkinPropertiesAccessor
    {
        internal static SkinProperties Invoke(Skin skin) { return skin.Properties; }
    }

    internal static class EventHolder
    {
        /// <summary>
        /// Writes through the indexer, storing the value under the given property name.
        /// </summary>
        internal static void Invoke(SkinProperties properties, string name, int value) { properties[name] = value; }
    }

    internal static class SkinElementLookup
    {
        internal static SkinElement Call(SkinProductId product, UserLookAndFeel lookAndFeel, string name) { return SkinManager.GetSkinElement(product, lookAndFeel, name); }
    }

    internal static class ElementPropertiesAccessor
    {
        internal static SkinProperties Invoke(SkinElement element) { return element.Properties; }
    }

    internal static class Holder049
    {
        /// <summary>
        /// Holder049, ElementValueSetter and ElementSizeSetter each write a different property,
        /// Indent, Value or Size, of the same properties object.
        /// </summary>
        internal static void Invoke(SkinProperties properties, int value) { properties.Indent = value; }
    }

    internal static class ElementValueSetter
    {
        internal static void Invoke(SkinProperties properties, int value) { properties.Value = value; }
    }

    internal static class ElementSizeSetter
    {
        internal static void Invoke(SkinProperties properties, int value) { properties.Size = value; }
    }
}
