// Stand-in for Internet Explorer's HTML DOM (mshtml), which the WebBrowser control hands in as
// its Document. Only the interfaces and members the docker calls.
namespace mshtml
{
    public interface IHTMLElement
    {
        string innerText { get; }

        void setAttribute(string strAttributeName, object AttributeValue, int lFlags);

        void click();
    }

    public interface IHTMLDocument3
    {
        IHTMLElement getElementById(string v);
    }

    public interface HTMLDocument : IHTMLDocument3
    {
    }
}
