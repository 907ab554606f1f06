using LibYeti.QueryStringDataModel;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace LibYeti.DataDefs {
	public class RequestFolderListing : WebRequest {
		static String ParentFolderId { get; set; }

		public RequestFolderListing(AuthorizeData data, String parentFolderId) : base( data, "/folder/listing" ) {
			ParentFolderId = parentFolderId;
		}

		public static async Task<ResponseFolderListing> MakeRequestAsync(ResponseAuthorize authorize, String parentFolderId) {
			String requestUrl = authorize.RootUrl + "/folder/listing";

			WebRequest.httpClient.DefaultRequestHeaders.Add( "User-Agent", "branerix.SiteBrowser.Control" );

			var formData = new FormUrlEncodedContent(
				new[] {
				new System.Collections.Generic.KeyValuePair<String, String>( "access_token", authorize.data.access_token ),
				new System.Collections.Generic.KeyValuePair<String, String>( "account_id", authorize.data.account_id ),
				new System.Collections.Generic.KeyValuePair<String, String>( "parent_folder_id", parentFolderId )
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
