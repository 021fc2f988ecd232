/*
 * Plain data holder pairing a module name with major and minor version numbers.
 */
namespace AutoUpdate
{
    internal class ModuleInfo
    {
        public string Name;
        public int MajorVersion;
        public int MinorVersion;
    }
}
