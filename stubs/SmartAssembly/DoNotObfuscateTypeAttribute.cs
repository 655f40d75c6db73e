// Stands for SmartAssembly's attribute assembly (Lookup.cs): the marker that tells the obfuscator to
// keep a type's name. It has no effect at run time, so the stand-in is the bare attribute.
using System;

namespace SmartAssembly.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Delegate)]
    public sealed class DoNotObfuscateTypeAttribute : Attribute
    {
    }
}
