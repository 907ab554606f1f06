/*
 * Holds the key pair and root url for one authorize call; MakeRequestAsync posts the keys as a
 * form through the shared HttpClient and returns either the parsed answer or an empty one with its
 * error filled.
 */
using LibYeti.QueryStringDataModel;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace LibYeti.DataDefs {
	/// <summary>POST {root}/authorize with the account's key pair; gives the access_token and account_id of the later requests.</summary>
	public class RequestAuthorize : WebRequest {

		String Key1;
		String Key2;
		String RootUrl;

		/// <summary>
		/// Null authorization: this is the call that obtains it.
		/// </summary>
		public RequestAuthorize(String key1, String key2, String rootUrl) : base( null, "/authorize" ) {
			Key1 = key1;
			Key2 = key2;
			RootUrl = rootUrl;
		}

		public static async Task<ResponseAuthorize> MakeRequestAsync(RequestAuthorize request) {
			String requestUrl = request.RootUrl + request.Path;

			var formData = new FormUrlEncodedContent(
				new[] {
				new System.Collections.Generic.KeyValuePair<String, String>( "key1", request.Key1 ),
				new System.Collections.Generic.KeyValuePair<String, String>( "key2", request.Key2 )
			} );

			String response = await (await WebRequest.httpClient.PostAsync( requestUrl, formData ).ConfigureAwait( false )).Content.ReadAsStringAsync().ConfigureAwait( false );

			ResponseAuthorize obj = new ResponseAuthorize();

			if (ResponseError.IsError( response )) {
				obj.error = ResponseError.FromJson( response );
			}
			else {
				obj = ResponseAuthorize.FromJson( response );
			}

			// Set on both paths, since RootUrl is not in the JSON and later requests build their
			// urls from it.
			obj.RootUrl = request.RootUrl;
			return obj;
		}
	}
}
