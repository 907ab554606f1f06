/*
 * Supplies version and build strings as compile-time constants, inlined wherever they are
 * referenced.
 */
namespace Watcher
{
    internal partial class PropertiesVersion
    {
        public const string VERSION = "3.3";
        public const string BUILD = "24.902";
    }
}
