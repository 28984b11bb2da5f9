/*
 * Requires each implementing plugin to expose a read-only Name.
 */
namespace PluginsInterface
{
    public interface IPluginBase
    {
        string Name { get; }
    }
}
