// Stand-in for the IE document COM interface IHTMLDocument2 (declarations only: the members
// Selsaro_TextboxHTML calls). Mono's WebBrowser has no IE engine, so nothing implements it here.
namespace MSHTML
{
    public interface IHTMLDocument2
    {
        string designMode { get; set; }
        string readyState { get; }
        bool queryCommandState(string cmdID);
        object queryCommandValue(string cmdID);
        IHTMLStyleSheet createStyleSheet(string bstrHref, int lIndex);
    }
}
