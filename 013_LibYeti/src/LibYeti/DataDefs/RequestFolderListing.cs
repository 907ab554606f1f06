/*
 * Lists the contents of a given remote folder. The static MakeRequestAsync posts the access token,
 * account id and parent folder id as form fields to the listing endpoint under the authorized root
 * URL. It returns either the parsed listing or a default listing carrying the parsed error.
 */
using LibYeti.QueryStringDataModel;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace LibYeti.DataDefs {
	public class RequestFolderListing : WebRequest {
		/// <summary>
		/// Because this is static, all instances share one value, and each constructor call
		/// overwrites it. MakeRequestAsync reads its argument instead.
		/// </summary>
		static String ParentFolderId { get; set; }

		public RequestFolderListing(AuthorizeData data, String parentFolderId) : base( data, "/folder/listing" ) {
			ParentFolderId = parentFolderId;
		}

		public static async Task<ResponseFolderListing> MakeRequestAsync(ResponseAuthorize authorize, String parentFolderId) {
			String requestUrl = authorize.RootUrl + "/folder/listing";

			var request = new HttpRequestMessage( HttpMethod.Post, requestUrl );
			request.Headers.Add( "User-Agent", "branerix.SiteBrowser.Control" );

			var formData = new FormUrlEncodedContent(
				new[] {
				new System.Collections.Generic.KeyValuePair<String, String>( "access_token", authorize.data.access_token ),
				new System.Collections.Generic.KeyValuePair<String, String>( "account_id", authorize.data.account_id ),
				new System.Collections.Generic.KeyValuePair<String, String>( "parent_folder_id", parentFolderId )
			} );

			request.Content = formData;
			String response = await (await WebRequest.httpClient.SendAsync( request ).ConfigureAwait( false )).Content.ReadAsStringAsync();

			ResponseFolderListing obj = new ResponseFolderListing();

			// The status code is not checked, so the body test alone separates an error reply from
			// a listing.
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
