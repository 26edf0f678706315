/*
 * Wraps calls to the Graph service over HTTP and keeps local copies of some results. Each instance
 * builds an access token in its constructor, and every request appends that token's text to a URL
 * or form body. Reads go through ApiRequest, which returns an empty string on any failure.
 * FriendsList and GetStatusFeed save a successful online reply to a file beside the assembly, can
 * read it back when offline, and turn the JSON into the nested data classes. Posts go through
 * HttpPost, which returns the trimmed reply or null, and static helpers read the user's name, id
 * and status from the registry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using Microsoft.Win32;
using Newtonsoft.Json;
using Facebook;

namespace FacebookUtil
{
     public class FbApi
    {
		/// <summary>
		/// The address comes from the FacebookGraphUrl app setting when present, else the public
		/// endpoint; ids and paths are appended directly, so it must end with a slash.
		/// </summary>
		private static readonly string CSTR_graph_url = System.Configuration.ConfigurationManager.AppSettings["FacebookGraphUrl"] ?? @"https://graph.facebook.com/";
		private const string CSTR_default_permissions = @"&scope=publish_stream,offline_access,read_stream";
        /// <summary>
        /// Built once per instance; its text is appended to every request this class sends.
        /// </summary>
        private FbApiApp.access_token myAccessToken;

		private const string CSTR_RegistryKey_LMFacebookSDK = @"Software\HTC\FacebookSDK";
		private const string CSTR_RegistryKey_CUFacebook = @"Software\HTC\Manila";
		private const string CSTR_RegistryName_FacebookSDKStatus = "Status";
		private const string CSTR_RegistryName_FacebookStatus = "Facebook.MyStatus";
		private const string CSTR_RegistryKey_LMHTCAccountManager = "Software\\HTC\\HTCAccountManager";
		private const string CSTR_RegistryName_FacebookUserName = "FacebookUserName";
		private const string CSTR_RegistryName_FacebookUserId = "FacebookUserId";

		/// <summary>
		/// Raw JSON of the last friends or feed reply that was kept, whether fetched online or read
		/// from the file.
		/// </summary>
		public string apiResponse;
		public bool token_updated = false;
		public bool token_valid = false;

        /// <summary>
        /// token_updated stays false here; only the other constructors copy it from the token.
        /// </summary>
        public FbApi() {
            myAccessToken = new FbApiApp.access_token();
        	token_valid = myAccessToken.valid;
		}

        public FbApi(string permissions) {
            myAccessToken = new FbApiApp.access_token(permissions);
			token_updated = myAccessToken.updated;
			token_valid = myAccessToken.valid;
		}

        public FbApi(string permissions, string displaytype)
        {
            myAccessToken = new FbApiApp.access_token(permissions, displaytype);
			token_updated = myAccessToken.updated;
			token_valid = myAccessToken.valid;
		}

        public FbApi(string permissions, string displaytype, string accesscode, FbApiApp.access_token.AuthMethod method)
        {
            myAccessToken = new FbApiApp.access_token(permissions, displaytype, accesscode, method);
			token_updated = myAccessToken.updated;
			token_valid = myAccessToken.valid;
		}

		public static string FbApi_GetStatus()
        {
            return read_statusregkey();
        }

		public static FbFriend FbApi_GetMeFriend()
		{
			FbFriend me = new FbFriend();
			// Opened read-only; when the key or either value is absent, the name and id fall back
			// to "Me".
			RegistryKey rkHTCAccountManager = Registry.LocalMachine.OpenSubKey(CSTR_RegistryKey_LMHTCAccountManager, false);

			if (rkHTCAccountManager != null)
			{
				me.name = rkHTCAccountManager.GetValue(CSTR_RegistryName_FacebookUserName, "Me").ToString();
				me.id = rkHTCAccountManager.GetValue(CSTR_RegistryName_FacebookUserId, "Me").ToString();
				rkHTCAccountManager.Close();
				rkHTCAccountManager = null;
			}
			else
			{
				me.name = "Me";
				me.id = "Me";
			}

			return me;
		}

		public List<FbFriend> initialiseFriendList()
		{
			// Falls back from the live request to the cached file, then to an empty list, so the
			// result is never null; the current user's entry is always added last.
			List<FbFriend> friendsList = FriendsList("me", true); //get reponse online
			if (friendsList == null) { friendsList = FriendsList("me", false); } //if not available online then read file
			if (friendsList == null) { friendsList = new List<FbFriend>(); }
			FbFriend me = new FbFriend();
			me.name = " Me";
			me.id = "me";
			friendsList.Add(me);

			return friendsList;
		}

        private static string read_statusregkey()
        {
            string status;

			// Yields an empty string when the key is missing or the value is not set.
			RegistryKey rkFacebookSDK = Registry.LocalMachine.OpenSubKey(CSTR_RegistryKey_LMFacebookSDK, false);

			if (rkFacebookSDK != null)
			{
                status = rkFacebookSDK.GetValue(CSTR_RegistryName_FacebookSDKStatus, "").ToString();
                rkFacebookSDK.Close();
                rkFacebookSDK = null;
            }
            else {
                status = "";
            }

            return status;
        }

		private class FbFriendObject
		{
			private List<FbFriend> myFriends;
		}

		[JsonObject(MemberSerialization.OptIn)]
		public class FbFriend
		{
			[JsonProperty]
			public string name { get; set; }

			[JsonProperty]
			public string id { get; set; }
		}

		/// <summary>
		/// Without the opt-in attribute the serializer uses every public property, which here are
		/// the same two.
		/// </summary>
		public class FbAction
		{
			[JsonProperty]
			public string name { get; set; }

			[JsonProperty]
			public string link { get; set; }
		}

		[JsonObject(MemberSerialization.OptIn)]
		public class FbStatusUpdate
		{
			[JsonProperty]
			public string id { get; set; }

			[JsonProperty]
			public FbFriend from { get; set; }

			[JsonProperty]
			public FbFriend to { get; set; }

			[JsonProperty]
			public string message { get; set; }

			[JsonProperty]
			public string picture { get; set; }

			[JsonProperty]
			public string link { get; set; }

			[JsonProperty]
			public string name { get; set; }

			[JsonProperty]
			public string icon { get; set; }

			[JsonProperty]
			public List<FbAction> actions { get; set; }

			[JsonProperty]
			public string caption { get; set; }

			[JsonProperty]
			public string description { get; set; }

			[JsonProperty]
			public string source { get; set; }

			[JsonProperty]
			public string attribution { get; set; }

			[JsonProperty]
			public string created_time { get; set; }

			[JsonProperty]
			public string updated_time { get; set; }

			[JsonProperty]
			public string likes { get; set; }

			[JsonProperty]
			public FbCommentList comments { get; set; }
		}

		/// <summary>
		/// Matches a feed reply: the updates in data and the links to neighbouring pages in paging.
		/// </summary>
		[JsonObject(MemberSerialization.OptIn)]
		public class FbStatusUpdateList
		{
			[JsonProperty]
			public List<FbStatusUpdate> data { get; set; }

			[JsonProperty]
			public FbPaging paging { get; set; }
		}

		[JsonObject(MemberSerialization.OptIn)]
		public class FbPaging
		{
			[JsonProperty]
			public string previous { get; set; }

			[JsonProperty]
			public string next { get; set; }
		}

		[JsonObject(MemberSerialization.OptIn)]
		public class FbComment
		{
			[JsonProperty]
			public string id { get; set; }

			[JsonProperty]
			public FbFriend from { get; set; }

			[JsonProperty]
			public string message { get; set; }

			[JsonProperty]
			public string created_time { get; set; }
		}

		[JsonObject(MemberSerialization.OptIn)]
		public class FbCommentList
		{
			[JsonProperty]
			public List<FbComment> data { get; set; }
		}

		public string FbApi_UpdateStatus(string newStatus)
		{
			// Percent-encoded, so &, + and % reach the server as typed instead of ending or
			// changing the form field.
			newStatus = Uri.EscapeDataString(newStatus);
			string url = CSTR_graph_url + "Me/feed";
			string parameters = "message=" + newStatus;
			parameters = parameters + "&" + myAccessToken.token_text;

			//send post request
			return HttpPost(url, parameters);
		}

		public string FbApi_AddLike(string postid)
		{
			// A like carries no message field, so the body is only the token text.
			string url = CSTR_graph_url + postid + "/like";
			string parameters = myAccessToken.token_text;

			//send post request
			return HttpPost(url, parameters);
		}

		public string FbApi_AddComment(string postid, string newComment)
		{
			newComment = Uri.EscapeDataString(newComment);
			string url = CSTR_graph_url + postid + "/comments";
			string parameters = "message=" + newComment;
			parameters = parameters + "&" + myAccessToken.token_text;

			//send post request
			return HttpPost(url, parameters);
		}

		public string FbApi_AddPost(string userid, string newmessage)
		{
			newmessage = Uri.EscapeDataString(newmessage);
			string url = CSTR_graph_url + userid + "/feed";
			string parameters = "message=" + newmessage;
			parameters = parameters + "&" + myAccessToken.token_text;

			//send post request
			return HttpPost(url, parameters);
		}

		private string HttpPost(string uri, string parameters)
		{
			// parameters: name1=value1&name2=value2	
			System.Net.WebRequest req = System.Net.WebRequest.Create(uri);
			req.ContentType = "application/x-www-form-urlencoded";
			req.Method = "POST";

			byte[] bytes = System.Text.Encoding.UTF8.GetBytes(parameters);
			Stream os = null;
			// Any error while sending the body is swallowed; the response step below still runs.
			try
			{ // send the Post
				req.ContentLength = bytes.Length;   //Count bytes to send
				os = req.GetRequestStream();
				os.Write(bytes, 0, bytes.Length);         //Send it
			}
			catch
			{
			}
			finally
			{
				if (os != null)
				{
					os.Close();
				}
			}

			// Get the response            
			try
			{
				WebResponse resp = req.GetResponse();
				if (resp == null) return null;

				// Closing the reader closes the response and frees its connection for later posts.
				using (StreamReader sr = new System.IO.StreamReader(resp.GetResponseStream()))
					return sr.ReadToEnd().Trim();
			}
			catch
			{
			}
			// Reached only when getting or reading the response threw.
			return null;
		}

		public List<FbFriend> FriendsList(string userId)
		{
			string response;
			// ApiRequest yields "" on any network or HTTP error, which maps to null here.
			response = ApiRequest(userId, @"/friends");

			//initialise list of type Friend, populate with JSON object using JSON serializer and return
			if (response != "")
			{
				return convertJsonFriendsList(response);
			}
			return null;
		}

		/// <summary>
		/// With online true a non-empty reply overwrites &lt;userId&gt;Friends.txt; with online
		/// false that file is read instead. An empty result gives null, and apiResponse changes
		/// only on success.
		/// </summary>
		public List<FbFriend> FriendsList(string userId, bool online)
		{
			string response = "";
			if (online)
			{
				// get json string
				response = ApiRequest(userId, @"/friends");
				if (response != "")
				{
					storeResponseToFile(response, userId + "Friends.txt");
				}
			}
			else
			{
				response = readResponseFromFile(userId + "Friends.txt");
			}


			//initialise list of type Friend, populate with JSON object using JSON serializer and return
			if (response != "")
			{
				apiResponse = response;
				return convertJsonFriendsList(response);
			}
			return null;
		}

		public FbStatusUpdateList GetStatusFeed(string userId)
		{
			string response;
			response = ApiRequest(userId, @"/feed");
			apiResponse = response;
			return convertJsonStatusFeed(response);

		}

		/// <summary>
		/// Same flow as FriendsList, cached in &lt;userId&gt;Feed.txt.
		/// </summary>
		public FbStatusUpdateList GetStatusFeed(string userId, bool online)
		{
			string response = "";
			if (online)
			{
				// get json string
				response = ApiRequest(userId, @"/feed");
				if (response != "")
				{
					storeResponseToFile(response, userId + "Feed.txt");
				}
			}
			else
			{
				response = readResponseFromFile(userId + "Feed.txt");
			}

			//populate status feed with JSON object using JSON serializer and return
			if (response != "")
			{
				apiResponse = response;
				// A feed with no updates is returned as null too, since callers show data[0].
				FbStatusUpdateList feed = convertJsonStatusFeed(response);
				if (feed.data.Count > 0) return feed;
			}
			return null;

		}

		private List<FbFriend> convertJsonFriendsList(string responseString)
		{
			// Drops the first eight characters and the final one, leaving text that must parse as
			// a JSON array of friends; a reply shorter than nine characters makes Remove throw
			// ArgumentOutOfRangeException.
			responseString = responseString.Remove(0, 8);
			responseString = responseString.Remove((responseString.Length - 1),1);
			List<FbFriend> friendsList = JsonConvert.DeserializeObject<List<FbFriend>>(responseString);
			return friendsList;
		}

		private FbStatusUpdateList convertJsonStatusFeed(string responseString)
		{
			// Properties missing from the JSON stay null, so data or paging can be null.
			FbStatusUpdateList feedList = JsonConvert.DeserializeObject<FbStatusUpdateList>(responseString);
			return feedList;
		}

		private string ApiRequest(string valueId, string requestType)
		{
			string response;
			//build request string
			string requestString = CSTR_graph_url;
			requestString = requestString + valueId;
			requestString = requestString + requestType;
			requestString = requestString + "?" + myAccessToken.token_text;
			//use HTTP request to retieve API object
			System.Net.WebRequest req = System.Net.WebRequest.Create(requestString);
			//read in response string
			try
			{
				System.Net.WebResponse resp = req.GetResponse();

				using (System.IO.StreamReader sr = new System.IO.StreamReader(resp.GetResponseStream()))
				{
					response = sr.ReadToEnd();
				}
			}
			catch
			{
				response = "";
			}
			return response;
		}

		private string ApiRequest(string valueId, string requestType, bool withQuery)
		{
			string response;
			//build request string
			string requestString = CSTR_graph_url;
			requestString = requestString + valueId;
			requestString = requestString + requestType;
			// withQuery marks a requestType that already has a query string, so the token joins it
			// with & instead of starting one with ?; e.g. "me" and "/feed?limit=5" give <graph
			// url>me/feed?limit=5&<token text>.
			if (withQuery) { requestString = requestString + "&"; } else { requestString = requestString + "?"; }
			requestString = requestString + myAccessToken.token_text;
			//use HTTP request to retieve API object
			System.Net.WebRequest req = System.Net.WebRequest.Create(requestString);
			//read in response string
			try
			{
				System.Net.WebResponse resp = req.GetResponse();

				using (System.IO.StreamReader sr = new System.IO.StreamReader(resp.GetResponseStream()))
				{
					response = sr.ReadToEnd();
				}
			}
			catch
			{
				response = "";
			}
			return response;
		}

		/// <summary>
		/// Public entry points that expose the private ApiRequest overloads unchanged, including
		/// their empty-string result on failure.
		/// </summary>
		public string makeApiRequest(string valueId, string requestType)
		{
			return ApiRequest(valueId, requestType);
		}

		public string makeApiRequest(string valueId, string requestType, bool withQuery)
		{
			return ApiRequest(valueId, requestType, withQuery);
		}

		internal void SetStatusKeys(string status)
        {

			// Opened writable; if the machine-wide key is missing, the method returns before
			// touching the per-user key.
			RegistryKey rkFacebookSDK = Registry.LocalMachine.OpenSubKey(CSTR_RegistryKey_LMFacebookSDK, true);
			if (rkFacebookSDK == null) return;

			rkFacebookSDK.SetValue(CSTR_RegistryName_FacebookSDKStatus, status);
			rkFacebookSDK.Close();

			// The same status is mirrored into the per-user key, skipped without error if that key
			// is absent.
			rkFacebookSDK = Registry.CurrentUser.OpenSubKey(CSTR_RegistryKey_CUFacebook, true);

			if (rkFacebookSDK == null) return;

			rkFacebookSDK.SetValue(CSTR_RegistryName_FacebookStatus, status);
			rkFacebookSDK.Close();
			rkFacebookSDK = null;

		}


		private void storeResponseToFile(string response, string filename)
		{
			//save response to file
			{
				string path;
				//store webcontent
				Assembly myAssembly = Assembly.GetExecutingAssembly();
				// Cutting the module's file name out of its full path leaves its folder with the
				// trailing separator, e.g. \Program Files\App\App.exe becomes \Program Files\App\.
				path = myAssembly.ManifestModule.FullyQualifiedName;
				path = path.Replace(myAssembly.ManifestModule.Name, "");
				// Overwrites any earlier copy; the reply is written as one line.
				StreamWriter tw = new System.IO.StreamWriter(path + filename);
				tw.WriteLine(response);
				tw.Close();
			}
		}

		private string readResponseFromFile(string filename)
		{
			string response;
			//get response from file
			{
				string path;
				Assembly myAssembly = Assembly.GetExecutingAssembly();

				path = myAssembly.ManifestModule.FullyQualifiedName;
				path = path.Replace(myAssembly.ManifestModule.Name, "");

				try
				{
					StreamReader tr = new System.IO.StreamReader(path + filename);
					// Only the first line is read back, the one line storeResponseToFile writes; a
					// missing file gives an empty string.
					response = tr.ReadLine();
					tr.Close();
				}
				catch
				{
					response = "";
				}
			}
			return response;
		}
    }
}
