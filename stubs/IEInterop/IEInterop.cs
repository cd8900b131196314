// Stand-in for Internet Explorer's COM interop types (Microsoft.mshtml and Interop.SHDocVw), which no
// package registry serves. It holds only the members that the setup UI uses; it is not IE.
namespace mshtml
{
    public interface IHTMLScriptElement
    {
        string text { get; set; }
    }
}

namespace SHDocVw
{
    public delegate void DWebBrowserEvents2_NewWindow3EventHandler(ref object ppDisp, ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl);

    public interface WebBrowser
    {
        event DWebBrowserEvents2_NewWindow3EventHandler NewWindow3;
    }
}
