/*
 * Exposes four cookie values from a fixed page as string properties, each read through one private
 * lookup. The lookup loads the page in a fresh WebBrowser, pumps messages until it finishes
 * loading, then scans the document's cookie string for the requested name.
 */
using System;
using System.Windows.Forms;

namespace CookieTransfer
{
	public class CookieTransfer
	{
		/// <summary>
		/// Replaced on every lookup, so it only holds the browser from the latest read.
		/// </summary>
		WebBrowser CookieReadBrowser = new WebBrowser();

		public string TaggedKeyword
		{
			get { return GetCookieValueByName("v1"); }
		}

        public string CapturedReferringKeywords
        {
			get { return GetCookieValueByName("v2"); }
        }

        public string CapturedFileExtension
        {
			get { return GetCookieValueByName("v3"); }
        }

        public string CapturedFileWithExtension
        {
			get { return GetCookieValueByName("v4"); }
        }

		string GetCookieValueByName(string Name)
		{
            try
            {
                bool FinishedNavigating = false;
                // Each property read replaces the browser with a new one and reloads the page, then
                // pumps messages until DocumentCompleted fires.
                CookieReadBrowser.Dispose();
                CookieReadBrowser = new WebBrowser();
                CookieReadBrowser.DocumentCompleted += (x, y) => { FinishedNavigating = true; };
                CookieReadBrowser.Navigate("http://www.cookiehost.example/kwtf/valuecheck.php");

                while (!FinishedNavigating) Application.DoEvents();

                string MyCookies = CookieReadBrowser.Document.Cookie;
                if (MyCookies != null)
                {
                    // Names match case-insensitively through ToUpper on both sides.
                    string[] AllMyCookies = MyCookies.Split(new string[] { "; " }, StringSplitOptions.None);
                    foreach (string MyCookie in AllMyCookies)
                    {
                        if (MyCookie.Split('=')[0].ToUpper() == Name.ToUpper())
                        {
                            // A split limit of 2 keeps any '=' inside the value, so "v1=a=b"
                            // yields "a=b".
                            String Val = MyCookie.Split(new char[] { '=' }, 2)[1];
                            Val = Uri.UnescapeDataString(Val.Replace("+", " "));
                            // Plus signs become spaces before percent-decoding, then anything
                            // outside this allowed set is stripped.
                            Val = System.Text.RegularExpressions.Regex.Replace(Val, @"[^a-zA-Z0-9 \.\-\=%\$\!]", "");
                            return Val;
                        }
                    }
                    return "";
                }

                return "";

            }
            catch
            {
                // A missing name, null cookies or any exception all yield an empty string.
                return "";
            }
		}
    }
}
