/*
 * Pairs a registry path string with a name; both stay settable after construction.
 */
namespace TelreVia.UI.Testing
{
    class RegistrySource
    {

        public string Path { get; set; }
        public string Name { get; set; }

        public RegistrySource(string _Path, string _Name)
        {
            Path = _Path;
            Name = _Name;
        }
    }
}
