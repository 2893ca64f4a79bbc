// Stand-in for the IE document COM interface IHTMLDocument2 (declarations only: the members
// Selsaro_TextboxHTML calls, reached through IDispatch by their dispatch ids). Mono's WebBrowser
// has no IE engine, so nothing implements it here.
using System.Runtime.InteropServices;

namespace MSHTML
{
    [ComImport, Guid("332C4425-26CB-11D0-B483-00C04FD90119"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLDocument2
    {
        [DispId(1014)] string designMode { get; set; }
        [DispId(1018)] string readyState { get; }
        [DispId(1061)] bool queryCommandState(string cmdID);
        [DispId(1064)] object queryCommandValue(string cmdID);
        [DispId(1071)] IHTMLStyleSheet createStyleSheet(string bstrHref, int lIndex);
    }
}
