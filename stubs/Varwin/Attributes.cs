// Stand-in for the platform's attributes that describe an object's functions to visual logic
// (labels in several languages, groups, argument formats): metadata only.
using System;

namespace Varwin
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class FunctionAttribute : Attribute
    {
        public FunctionAttribute(params string[] labels)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class FunctionGroupAttribute : Attribute
    {
        public FunctionGroupAttribute(string en)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ArgsFormatAttribute : Attribute
    {
        public ArgsFormatAttribute(params string[] formats)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class SourceTypeContainerAttribute : Attribute
    {
        public SourceTypeContainerAttribute(Type type)
        {
        }
    }
}
