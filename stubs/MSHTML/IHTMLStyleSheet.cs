// Stand-in for the IE document COM interface IHTMLStyleSheet (declarations only).
namespace MSHTML
{
    public interface IHTMLStyleSheet
    {
        string cssText { get; set; }
    }
}
