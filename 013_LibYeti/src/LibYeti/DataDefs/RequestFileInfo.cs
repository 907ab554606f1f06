/*
 * Fetches details of one remote file. The static MakeRequestAsync posts credentials and the file
 * id as form fields to the info endpoint under the authorized root URL, then parses the reply
 * text. The constructor only keeps the id and passes the endpoint path to the base class.
 */
using LibYeti.QueryStringDataModel;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace LibYeti.DataDefs {
	public class RequestFileInfo : WebRequest {

		String FileId;

		public RequestFileInfo(AuthorizeData data, String id) : base( data, "/file/info" ) {
			FileId = id;
		}

		public static async Task<ResponseFileInfo> MakeRequestAsync(ResponseAuthorize authorize, String file_id) {
			String requestUrl = authorize.RootUrl + "/file/info";

			var request = new HttpRequestMessage( HttpMethod.Post, requestUrl );
			request.Headers.Add( "User-Agent", "branerix.SiteBrowser.Control" );

			var formData = new FormUrlEncodedContent(
				new[] {
				new System.Collections.Generic.KeyValuePair<String, String>( "access_token", authorize.data.access_token ),
				new System.Collections.Generic.KeyValuePair<String, String>( "account_id", authorize.data.account_id ),
				new System.Collections.Generic.KeyValuePair<String, String>( "file_id", file_id )
			} );

			request.Content = formData;
			String response = await (await WebRequest.httpClient.SendAsync( request ).ConfigureAwait( false )).Content.ReadAsStringAsync();

			ResponseFileInfo obj = new ResponseFileInfo();

			// Only the body text decides the branch, since the status code is not inspected. An
			// error yields a fresh default object carrying just the error. A success replaces that
			// object with the parsed result.
			if (ResponseError.IsError( response )) {
				obj.error = ResponseError.FromJson( response );
			}
			else {
				obj = ResponseFileInfo.FromJson( response );
			}

			return obj;
		}
	}
}
