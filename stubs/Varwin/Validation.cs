// Stand-in for the platform's checks of the values that logic blocks pass to an object's
// functions, and for its guard around those calls, and for its ProjectData: not the platform,
// a plain replacement written from what this project calls.
using System;
using System.Globalization;
using UnityEngine;

namespace Varwin
{
    public static class Validation
    {
        /// <summary>Accepts a number (int, long, float or double), converted to the type.</summary>
        public static bool ValidateAndConvert(object value, Type type, out object converted)
        {
            if (value is int || value is long || value is float || value is double)
            {
                converted = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                return true;
            }
            converted = null;
            return false;
        }
    }

    public static class TypeValidationUtils
    {
        public static string GetMethodValidateError(Wrapper wrapper, object value, string method, int argumentIndex)
        {
            var shown = value == null ? "null" : $"\"{value}\" ({value.GetType().Name})";
            return $"{wrapper.GetType().Name}.{method}: argument {argumentIndex} can't take the value {shown}";
        }
    }

    public static class DebugUtils
    {
        /// <summary>The function's result; an exception is logged with the object's name.</summary>
        public static T ExecuteFunctionWithTryCatch<T>(Func<T> function, GameObject gameObject)
        {
            try
            {
                return function();
            }
            catch (Exception exception)
            {
                Debug.LogError($"{gameObject.name}: {exception}");
                return default;
            }
        }
    }

    public static class ProjectData
    {
        /// <summary>True in the platform's desktop editor, false in play mode.</summary>
        public static bool IsDesktopEditor { get; set; }
    }
}
