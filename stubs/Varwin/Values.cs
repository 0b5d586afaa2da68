// Stand-in for the platform's value helpers that generated logic calls: comparison (VCompare),
// sums (VMath), text (VString), conversions (DynamicCast) and the lookup of enum values by
// their path (DynamicValueDictionary). Not the platform, a plain replacement written from what
// this project calls.
using System;
using System.Globalization;
using System.Linq;

namespace Varwin
{
    public static class VCompare
    {
        /// <summary>Numbers compare by value whatever their type; anything else with Equals.</summary>
        public static new bool Equals(object a, object b)
        {
            return IsNumber(a) && IsNumber(b) ? Convert.ToDouble(a) == Convert.ToDouble(b) : object.Equals(a, b);
        }

        public static bool NotEquals(object a, object b)
        {
            return !Equals(a, b);
        }

        /// <summary>A bool is itself, null is false, text is true unless empty, anything else true.</summary>
        public static bool NotEmpty(this object value)
        {
            switch (value)
            {
                case null:
                    return false;
                case bool flag:
                    return flag;
                case string text:
                    return text.Length > 0;
                default:
                    return true;
            }
        }

        private static bool IsNumber(object value)
        {
            return value is int || value is long || value is float || value is double;
        }
    }

    public static class VMath
    {
        /// <summary>The sum; a variable with no value yet counts as 0.</summary>
        public static dynamic Sum(object a, object b)
        {
            return Convert.ToDouble(a ?? 0, CultureInfo.InvariantCulture) + Convert.ToDouble(b ?? 0, CultureInfo.InvariantCulture);
        }
    }

    public static class VString
    {
        public static string Concat(params object[] values)
        {
            return string.Concat(values.Select(value => Convert.ToString(value, CultureInfo.InvariantCulture)));
        }
    }

    public static class DynamicCast
    {
        public static float ConvertToFloat(object value)
        {
            return Convert.ToSingle(value, CultureInfo.InvariantCulture);
        }

        public static bool ConvertToBoolean(object value)
        {
            return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }
    }

    public static class DynamicValueDictionary
    {
        /// <summary>The enum value at a path such as Namespace.Type.NestedEnum.Member.</summary>
        public static dynamic Get(string path)
        {
            var dot = path.LastIndexOf('.');
            return Enum.Parse(FindType(path.Substring(0, dot)), path.Substring(dot + 1));
        }

        // A nested type's name joins its outer type's with '+', so the path's last names are
        // tried as nested ones in turn.
        private static Type FindType(string name)
        {
            var parts = name.Split('.');
            for (var nested = 0; nested < parts.Length; nested++)
            {
                var outer = string.Join(".", parts.Take(parts.Length - nested));
                var typeName = string.Join("+", new[] { outer }.Concat(parts.Skip(parts.Length - nested)));
                var type = AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType(typeName)).FirstOrDefault(found => found != null);
                if (type != null) return type;
            }
            throw new TypeLoadException($"No type {name}");
        }
    }
}
