/*
 * Pairs a plugin type with its assembly's full display name.
 */
using System;

namespace PluginManager
{
    public class PluginAssemblyType
    {
        public string FullAssembly { get; set; }
        public Type PluginType { get; set; }
    }
}
