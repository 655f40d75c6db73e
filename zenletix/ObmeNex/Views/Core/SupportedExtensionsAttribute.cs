/*
 * Names the file extensions (upper case, without the dot) that a viewer class shows. The host
 * window looks a file's viewer up by these; a class claims only the extensions written on it.
 */
using System;

namespace ObmeNex.Views.Core
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class SupportedExtensionsAttribute : Attribute
    {
        private readonly string[] extensions;

        public SupportedExtensionsAttribute(params string[] extensions)
        {
            this.extensions = extensions;
        }

        public string[] Extensions
        {
            get { return extensions; }
        }
    }
}
