// Stand-in for Office's shared type library (Microsoft.Office.Core), which cannot be had here:
// only the type that ApplicationEvents_11's context-menu events name, as a plain interface with no members.
namespace Microsoft.Office.Core
{
    public interface CommandBar
    {
    }
}
