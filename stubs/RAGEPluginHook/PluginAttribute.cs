// Stand-in for RAGE Plugin Hook's Rage.Attributes.PluginAttribute: names a plugin and its entry point.
using System;

namespace Rage.Attributes
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class PluginAttribute : Attribute
    {
        public PluginAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public string Description { get; set; }

        /// <summary>
        /// "Namespace.Class.Method" of a static method without parameters.
        /// </summary>
        public string EntryPoint { get; set; }
    }
}
