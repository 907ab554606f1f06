/*
 * Deletes a remote file. The static MakeRequestAsync posts the access token, account id and file
 * id as a form to the delete endpoint under the authorized root URL, then turns the reply text
 * into a response object. The constructor only keeps the id and passes the endpoint path to the
 * base class.
 */
using LibYeti.QueryStringDataModel;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace LibYeti.DataDefs {
	public class RequestFileDelete : WebRequest {

		String FileId;

		public RequestFileDelete(AuthorizeData data, String id) : base( data, "/file/delete" ) {
			FileId = id;
		}

		public static async Task<ResponseFileDelete> MakeRequestAsync(ResponseAuthorize authorize, String file_id) {
			String requestUrl = authorize.RootUrl + "/file/delete";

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

			ResponseFileDelete obj = new ResponseFileDelete();

			// The HTTP status code is not checked here, so the body test alone picks the branch.
			// On error the caller gets an otherwise-default object with just the error set.
			if (ResponseError.IsError( response )) {
				obj.error = ResponseError.FromJson( response );
			}
			else {
				obj = ResponseFileDelete.FromJson( response );
			}

			return obj;
		}
	}
}
