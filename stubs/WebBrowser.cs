// Stand-in, not part of the product: replaces the WinForms WebBrowser for CookieTransfer.cs alone,
// whose Mono version has no engine and never raises DocumentCompleted. Navigate fetches the page
// over HTTP (WebRequest, which honours http_proxy), Document.Cookie gives the cookies the host set
// as "name=value; name=value", and DocumentCompleted is raised, also when the fetch fails.
using System;
using System.Net;
using System.Windows.Forms;

namespace CookieTransfer
{
    public class WebBrowser : System.ComponentModel.Component
    {
        public class Page
        {
            public string Cookie { get; set; }
        }

        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;
        public Page Document { get; private set; }

        public void Navigate(string UrlString)
        {
            CookieContainer Cookies = new CookieContainer();
            try
            {
                HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(UrlString);
                Request.CookieContainer = Cookies;
                Request.GetResponse().Close();
            }
            catch { }

            Document = new Page { Cookie = Cookies.GetCookieHeader(new Uri(UrlString)) };
            if (DocumentCompleted != null)
                DocumentCompleted(this, new WebBrowserDocumentCompletedEventArgs(new Uri(UrlString)));
        }
    }
}
