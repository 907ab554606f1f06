/*
 * Lists the top-level remote folder through the same listing endpoint as a child-folder listing.
 * The static MakeRequestAsync posts only the access token and account id, with no parent folder
 * field. It returns either the parsed listing or a default one carrying the parsed error.
 */
using LibYeti.QueryStringDataModel;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace LibYeti.DataDefs {
	public class RequestRootFolderListing : WebRequest {
		String ParentFolderId { get; set; }

		public RequestRootFolderListing(AuthorizeData data) : base( data, "/folder/listing" ) {
			ParentFolderId = "";
		}

		public static async Task<ResponseFolderListing> MakeRequestAsync(ResponseAuthorize authorize) {
			String requestUrl = authorize.RootUrl + "/folder/listing";

			var request = new HttpRequestMessage( HttpMethod.Post, requestUrl );
			request.Headers.Add( "User-Agent", "branerix.SiteBrowser.Control" );

			// Leaving out the parent folder key is the only difference from a child-folder listing
			// request.
			var formData = new FormUrlEncodedContent(
				new[] {
				new System.Collections.Generic.KeyValuePair<String, String>( "access_token", authorize.data.access_token ),
				new System.Collections.Generic.KeyValuePair<String, String>( "account_id", authorize.data.account_id )
			} );

			request.Content = formData;

			String response = await (await WebRequest.httpClient.SendAsync( request ).ConfigureAwait( false )).Content.ReadAsStringAsync();

			ResponseFolderListing obj = new ResponseFolderListing();

			// The body text alone picks the branch, because the status code is not inspected.
			if (ResponseError.IsError( response )) {
				obj.error = ResponseError.FromJson( response );
			}
			else {
				obj = ResponseFolderListing.FromJson( response );
			}

			return obj;
		}
	}
}
