// Stand-in for the IE document COM interface IHTMLStyleSheet (declarations only, reached through
// IDispatch by its dispatch id).
using System.Runtime.InteropServices;

namespace MSHTML
{
    [ComImport, Guid("3050F2E3-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLStyleSheet
    {
        [DispId(1014)] string cssText { get; set; }
    }
}
