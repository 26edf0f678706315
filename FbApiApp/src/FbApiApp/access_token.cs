/*
 * Obtains a sign-in token, keeps it in the current user's registry and reloads it later. The
 * parameterless constructor only loads a stored token. The other constructors call GetToken at
 * once, which builds the sign-in and exchange addresses and then follows the AuthMethod: it shows
 * the embedded browser page, fetches the sign-in address directly, or exchanges a code that the
 * caller supplied. A successful run records the requested permissions and writes the token, passed
 * through Scramble, to the registry, while a failure shows a message.
 */
using System.Collections.Generic;
using System.Text;
using Facebook.ApiLang;
using StedySoft.SenseSDK;
using StedySoft.SenseSDK.DrawingCE;
using System.Windows.Forms;

namespace FbApiApp
{
    using Microsoft.Win32;

    public class access_token
    {
        /// <summary>
        /// Addresses of the sign-in site and of the Graph server, from the program's appSettings.
        /// </summary>
        private static readonly string site_url = System.Configuration.ConfigurationManager.AppSettings["FacebookSiteUrl"] ?? "https://www.facebook.com/";
        private static readonly string graph_url = System.Configuration.ConfigurationManager.AppSettings["FacebookGraphUrl"] ?? "https://graph.facebook.com/";

        /// <summary>
        /// internalAuth uses the embedded browser page; preAuth requests the sign-in address with a
        /// plain web request and takes the code from the address it ends at; codeAuth exchanges a
        /// code passed to the constructor.
        /// </summary>
        public enum AuthMethod
        {
            internalAuth,
            codeAuth,
            preAuth
        }

        private FbApiAuthorisePage authoriseForm;
        public string token_text;
        private AuthMethod method;
        private string permissionsSaved;
        private string permissionsString;
        /// <summary>
        /// Text appended to the exchange address: "&amp;code=..." from the four-argument
        /// constructor, "&amp;" plus the landing query from GetExchUrl, or empty for internal
        /// sign-in.
        /// </summary>
        private string access_code;
        private string page_type;
        public bool updated;
        /// <summary>
        /// Set once a token is loaded from the registry or obtained; nothing in this class sets it
        /// back to false.
        /// </summary>
        public bool valid;
        private LangApi strApi;

        public access_token()
        {
            List<string> validList = new List<string>();
            validList.Add("c9b3ac17-5620-43c4-ba38-93d2ee21d017");
            validList.Add("5d8ebd2e-fa89-4bc0-9747-ad46c89895a1");
            strApi = new LangApi(validList);
            // When no token is stored, a message is shown and valid stays false.
            if (!ReadFromRegistry())
            {
                MessageBox.Show(strApi.GetString("c9b3ac17-5620-43c4-ba38-93d2ee21d017"));
                return;
            }
            valid = true;
        }

        public access_token(string permissions)
        {
            List<string> validList = new List<string>();
            validList.Add("c9b3ac17-5620-43c4-ba38-93d2ee21d017");
            validList.Add("5d8ebd2e-fa89-4bc0-9747-ad46c89895a1");
            strApi = new LangApi(validList);
            access_code = string.Empty;
            permissionsString = permissions;
            method = AuthMethod.internalAuth;
            page_type = string.Empty;
            // The whole sign-in runs before the constructor returns, and with internalAuth that
            // includes a modal dialog.
            GetToken();
        }

        public access_token(string permissions, string page_type)
        {
            List<string> validList = new List<string>();
            validList.Add("c9b3ac17-5620-43c4-ba38-93d2ee21d017");
            validList.Add("5d8ebd2e-fa89-4bc0-9747-ad46c89895a1");
            strApi = new LangApi(validList);
            this.page_type = page_type;
            permissionsString = permissions;
            method = AuthMethod.internalAuth;
            access_code = string.Empty;
            GetToken();
        }

        public access_token(string permissions, string page_type, string accesscode, AuthMethod method)
        {
            List<string> validList = new List<string>();
            validList.Add("c9b3ac17-5620-43c4-ba38-93d2ee21d017");
            validList.Add("5d8ebd2e-fa89-4bc0-9747-ad46c89895a1");
            strApi = new LangApi(validList);
            this.page_type = page_type;
            permissionsString = permissions;
            this.method = method;
            // The code goes on the exchange address as the code parameter; for preAuth, GetExchUrl
            // replaces this text.
            access_code = "&code=" + accesscode;
            GetToken();
        }

        public static void authoriseViaBrowser(string permissions, string page_type)
        {
            string st = GetAuthUrl(permissions, page_type);
            // Opens the sign-in address with the system's default handler and falls back to
            // xdg-open when that start throws Win32Exception; no token is collected here.
            try { System.Diagnostics.Process.Start(st, null); }
            catch (System.ComponentModel.Win32Exception) { System.Diagnostics.Process.Start("xdg-open", st); }
        }

        private void GetToken()
        {
            // Runs the sign-in flow chosen by method; true means token_text now holds a new token.
            bool gottoken = ReadAndComparePermissionsFromRegistry();
            if (gottoken)
            {
                permissionsSaved = permissionsString;
                // Only a successful sign-in reaches the registry, and it overwrites any stored
                // token and permissions.
                WriteToRegistry();
                return;
            }

            SenseAPIs.SenseMessageBox.Show(strApi.GetString(strApi.GetString("5d8ebd2e-fa89-4bc0-9747-ad46c89895a1")), string.Empty, SenseMessageBoxButtons.DismissOnly);
        }

        private bool ReadFromRegistry()
        {
            RegistryKey permissionsKey = Registry.CurrentUser.OpenSubKey(@"Software\HTC\Manila", false);

            if (permissionsKey != null)
            {
                token_text = permissionsKey.GetValue("Facebook.AccessToken", string.Empty).ToString();
                permissionsSaved = permissionsKey.GetValue("Facebook.AccessTokenPermission", string.Empty).ToString();
                permissionsKey.Close();

                if (token_text == string.Empty)
                {
                    return false;
                }

                token_text = Unscramble(token_text);
                return true;
            }
            return false;
        }

        private string Scramble(string token)
        {            
            // Swaps character n with the one n places from the end for n = 3, 6, 9 and so on while
            // n is under half the length; for a 10-character token only positions 3 and 7 swap.
            // The pairs never overlap, so running the same swaps again restores the text, which
            // Unscramble relies on.
            for (int n = 3; n < (token.Length / 2); n = n + 3)
            {
                token = Swap(token, n, token.Length - n);
            }
            string tk = "fb" + token;

            return tk;
        }

        private string Unscramble(string tk)
        {
            // Removes "fb" wherever it occurs, then repeats Scramble's swaps, which undoes them
            // when the remaining length equals the scrambled token's.
            string token = tk.Replace("fb", string.Empty);
            for (int n = 3; n < (token.Length / 2); n = n + 3)
            {
                token = Swap(token, n, token.Length - n);
            }
            return token;
        }

        private string Swap(string parse, int first, int last)
        {
            char[] ch = parse.ToCharArray();
            char c = ch[first];
            ch[first] = ch[last];
            ch[last] = c;
            string parsed = new string(ch);
            return parsed;
        }
        

        private void WriteToRegistry()
        {
            string tk = Scramble(token_text);

            // The key is opened writable and created when missing, so the first successful sign-in
            // also creates it.
            RegistryKey permissionsKey = Registry.CurrentUser.OpenSubKey(@"Software\HTC\Manila", true);

            if (permissionsKey == null)
            {
                permissionsKey = Registry.CurrentUser.CreateSubKey(@"Software\HTC\Manila");
            }

            permissionsKey.SetValue("Facebook.AccessToken", tk);
            permissionsKey.SetValue("Facebook.AccessTokenPermission", permissionsSaved);
            permissionsKey.Close();
            permissionsKey = null;
        }

        private bool ReadAndComparePermissionsFromRegistry()
        {
            string url;
            // Cleared first so that a failed attempt never reports an earlier success.
            updated = false;
            url = GetAuthUrl(permissionsString, page_type);
            string sucUrl = site_url + @"connect/login_success.html";
            string exchUrl = graph_url + @"oauth/access_token?";
            exchUrl += @"client_id=" + "YOUR_APP_ID";
            exchUrl += @"&redirect_uri=" + sucUrl + "&";
            // The exchange address ends with the client_secret parameter, so access_code, which
            // starts with &, can be appended directly.
            exchUrl += "client_secret=" + "YOUR_APP_SECRET";


            switch (this.method)
            {
                case AuthMethod.internalAuth:
                    authoriseForm = new FbApiAuthorisePage(url, exchUrl, "login_success.html");
                    // ShowDialog blocks until the page closes, either after its exchange or
                    // through its Close menu; the page's flag and token are copied before it is
                    // disposed.
                    authoriseForm.ShowDialog();
                    if (authoriseForm.updated)
                    {
                        updated = true;
                        token_text = authoriseForm.token_text;
                    }

                    authoriseForm.Dispose();
                    break;
                case AuthMethod.preAuth:
                    // The code comes from the address the sign-in request redirects to and is then
                    // exchanged; if that lookup fails, updated stays false.
                    if (GetExchUrl(url, "login_success.html"))
                    {
                        GetAccessToken(exchUrl + this.access_code);
                    }
                    break;
                case AuthMethod.codeAuth:
                    GetAccessToken(exchUrl + this.access_code);
                    break;
            }

            if (updated)
            {
                permissionsSaved = permissionsString;
                valid = true;
            }
            
            return updated;
        }

        private bool GetExchUrl(string url, string page)
        {
            System.Net.WebRequest req = System.Net.WebRequest.Create(url);

            try
            {
                System.Net.WebResponse resp = req.GetResponse();
                // Only the address the sign-in site lands on is needed, not the page.
                resp.Close();

                // ResponseUri is the final address after redirects, and its query without '?'
                // becomes the appended text: "?code=abc" gives "&code=abc". An empty query makes
                // Remove throw, which the catch turns into false.
                this.access_code = "&" + resp.ResponseUri.Query.Remove(0, 1);
                return true;
            }
            catch (System.Exception)
            {

                return false;
            }
        }

        private bool GetAccessToken(string exch)
        {
            System.Net.WebRequest req = System.Net.WebRequest.Create(exch);

            try
            {
                System.Net.WebResponse resp = req.GetResponse();

                string sr;

                using (System.IO.StreamReader s = new System.IO.StreamReader(resp.GetResponseStream()))
                {
                    sr = s.ReadToEnd();
                }

                // The whole response body is kept unparsed as the token text, and any failure sets
                // updated false instead.
                this.token_text = sr;
                updated = true;
            }
            catch (System.Exception)
            {
                updated = false;
                
            }
            return updated;


        }


        private static string GetAuthUrl(string permissions, string page_type)
        {
            string url;
            url = site_url + @"dialog/oauth?";
            url = url + @"client_id=YOUR_APP_ID";
            url = url + @"&redirect_uri=" + site_url + "connect/login_success.html";
            // Only an exact empty string skips the type parameter; a null page_type still adds
            // "&type=".
            if (page_type != string.Empty)
            {
                url = url + "&type=" + page_type;
            }
            // Permissions are appended as given, so the caller's string must carry its own leading
            // & and parameter name.
            url = url + permissions;

            return url;
        }
    }
}
