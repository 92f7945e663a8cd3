// Stand-in for the OLE Automation type library (stdole), which cannot be had here:
// only the type that the Outlook declarations name, as a plain interface with no members.
namespace stdole
{
    public interface StdPicture
    {
    }
}
