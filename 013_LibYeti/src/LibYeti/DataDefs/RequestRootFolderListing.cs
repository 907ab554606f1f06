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

			WebRequest.httpClient.DefaultRequestHeaders.Add( "User-Agent", "branerix.SiteBrowser.Control" );

			var formData = new FormUrlEncodedContent(
				new[] {
				new System.Collections.Generic.KeyValuePair<String, String>( "access_token", authorize.data.access_token ),
				new System.Collections.Generic.KeyValuePair<String, String>( "account_id", authorize.data.account_id )
			} );

			String response = await (await WebRequest.httpClient.PostAsync( requestUrl, formData ).ConfigureAwait( false )).Content.ReadAsStringAsync();

			ResponseFolderListing obj = new ResponseFolderListing();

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
