using System;
using System.Net.Http;

namespace LibYeti.QueryStringDataModel {
	/// <summary>Base of the YetiShare API v2 requests: the authorization they carry and the path under the root url they post to.</summary>
	public abstract class WebRequest {
		public static HttpClient httpClient = new HttpClient();

		protected AuthorizeData Data;
		protected String Path;

		protected WebRequest(AuthorizeData data, String path) {
			Data = data;
			Path = path;
		}
	}

	/// <summary>What /authorize hands back and every later request posts.</summary>
	public class AuthorizeData {
		public String access_token { get; set; }
		public String account_id { get; set; }
	}
}
