/*
 * Uploads and downloads files through the API. Both static MakeRequestAsync methods take the
 * authorize answer for the root url and the tokens. Upload posts the file as multipart form data;
 * download posts for a url and then streams that url's content to disk. Each checks the answer for
 * the error status before parsing it.
 */
using LibYeti.QueryStringDataModel;
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace LibYeti.DataDefs {
	/// <summary>POST {root}/file/upload (multipart: access_token, account_id, folder_id, upload_file); answers with the new file's info.</summary>
	public class RequestFileUpload : WebRequest {

		public RequestFileUpload(AuthorizeData data) : base( data, "/file/upload" ) {
		}

		public static async Task<ResponseFileInfo> MakeRequestAsync(ResponseAuthorize authorize, String folderId, String filePath) {
			String requestUrl = authorize.RootUrl + "/file/upload";

			using (var formData = new MultipartFormDataContent())
			using (var file = File.OpenRead( filePath )) {
				formData.Add( new StringContent( authorize.data.access_token ), "access_token" );
				formData.Add( new StringContent( authorize.data.account_id ), "account_id" );
				// A null folderId is sent as an empty field.
				formData.Add( new StringContent( folderId ?? "" ), "folder_id" );
				// Only the file's name goes with the data, not its directory.
				formData.Add( new StreamContent( file ), "upload_file", System.IO.Path.GetFileName( filePath ) );

				// ConfigureAwait(false): the rest may run off the caller's thread, so this code
				// touches no UI.
				String response = await (await WebRequest.httpClient.PostAsync( requestUrl, formData ).ConfigureAwait( false )).Content.ReadAsStringAsync().ConfigureAwait( false );

				ResponseFileInfo obj = new ResponseFileInfo();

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

	/// <summary>POST {root}/file/download (access_token, account_id, file_id) for the file's url, then fetches it into targetPath.</summary>
	public class RequestFileDownload : WebRequest {

		public RequestFileDownload(AuthorizeData data) : base( data, "/file/download" ) {
		}

		public static async Task<ResponseFileDownload> MakeRequestAsync(ResponseAuthorize authorize, String file_id, String targetPath) {
			String requestUrl = authorize.RootUrl + "/file/download";

			var formData = new FormUrlEncodedContent(
				new[] {
				new System.Collections.Generic.KeyValuePair<String, String>( "access_token", authorize.data.access_token ),
				new System.Collections.Generic.KeyValuePair<String, String>( "account_id", authorize.data.account_id ),
				new System.Collections.Generic.KeyValuePair<String, String>( "file_id", file_id )
			} );

			String response = await (await WebRequest.httpClient.PostAsync( requestUrl, formData ).ConfigureAwait( false )).Content.ReadAsStringAsync().ConfigureAwait( false );

			if (ResponseError.IsError( response )) {
				// An error answer returns before targetPath is created, leaving any file there
				// untouched.
				return new ResponseFileDownload { error = ResponseError.FromJson( response ) };
			}

			ResponseFileDownload obj = ResponseFileDownload.FromJson( response );
			// A plain GET to download_url, carrying no token.
			using (var content = await WebRequest.httpClient.GetStreamAsync( obj.data.download_url ).ConfigureAwait( false ))
			using (var file = File.Create( targetPath )) {
				await content.CopyToAsync( file ).ConfigureAwait( false );
			}

			return obj;
		}
	}
}
