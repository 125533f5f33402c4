// Stand-in for Mono.Android's Java.Lang.Object conversions: a number or a string stored where a
// Java object is expected (View.Tag = 3) is boxed, and read back with an explicit cast.
namespace Java.Lang
{
    public partial class Object
    {
        public static implicit operator Object(int value)
        {
            return new Android.Runtime.JavaBox(value);
        }

        public static explicit operator int(Object value)
        {
            return System.Convert.ToInt32(((Android.Runtime.JavaBox)value).Value);
        }

        public static implicit operator Object(string value)
        {
            return value == null ? null : new Android.Runtime.JavaBox(value);
        }

        public static explicit operator string(Object value)
        {
            return value?.ToString();
        }
    }
}

namespace Android.Runtime
{
    // A .NET value seen as a Java object (a boxed Integer, a String, a Boolean); toString gives
    // the value as Java writes it.
    internal sealed class JavaBox : Java.Lang.Object
    {
        internal readonly object Value;

        internal JavaBox(object value)
        {
            Value = value;
        }

        public override string ToString()
        {
            if (Value is bool b)
                return b ? "true" : "false";
            return System.Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
