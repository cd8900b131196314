/*
 * A WebBrowser set up to act like part of the installer window rather than a browser. It disables
 * drag-drop, the context menu, scroll bars, shortcuts, script error dialogs and tab stops. After
 * each document completes, it adds a script to the page head that blocks text selection and
 * dragging, and runs it at once.
 */
using System.Windows.Forms;

namespace Setup.ExternalUI
{
    class TopWebBrowser : WebBrowser
    {
        public TopWebBrowser() : base()
        {
            AllowWebBrowserDrop = false;
            IsWebBrowserContextMenuEnabled = false;
            ScrollBarsEnabled = false;
            WebBrowserShortcutsEnabled = false;
            ScriptErrorsSuppressed = true;
            TabStop = false;
        }


        protected override void OnDocumentCompleted(WebBrowserDocumentCompletedEventArgs e)
        {
            // The base call raises DocumentCompleted first, so handlers such as WelcomeForm's run
            // before the script is injected.
            base.OnDocumentCompleted(e);

            HtmlDocument doc = Document;
            if (null != doc) {

                const string disableSelect =
                    "function disableSelection() { " +
                        "document.body.onselectstart=function(){ return false; }; " +
                        "document.body.ondragstart=function() { return false; }; " +
                    "}";
                var headElements = doc.GetElementsByTagName("head");
                // Pages without a head element are left unchanged.
                if (headElements.Count > 0) {
                    var scriptElement = doc.CreateElement("script");
                    if (null != scriptElement) {
                        // The script's text is set through the underlying MSHTML script element
                        // interface exposed by DomElement.
                        var element = (mshtml.IHTMLScriptElement)scriptElement.DomElement;
                        element.text = disableSelect;
                        headElements[0].AppendChild(scriptElement);
                        // The function must be appended to the page before InvokeScript can find
                        // it by name.
                        doc.InvokeScript("disableSelection");
                    }
                }
            }
        }
    }
}
