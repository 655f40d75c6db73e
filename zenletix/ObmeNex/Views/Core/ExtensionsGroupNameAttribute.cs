/*
 * Names the group of file types that a viewer class shows (e.g. "Pictures"); the host window
 * uses it as the description of the viewer's entry in its open dialog's filter.
 */
using System;

namespace ObmeNex.Views.Core
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ExtensionsGroupNameAttribute : Attribute
    {
        private readonly string groupName;

        public ExtensionsGroupNameAttribute(string groupName)
        {
            this.groupName = groupName;
        }

        public string GroupName
        {
            get { return groupName; }
        }
    }
}
