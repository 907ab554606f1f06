/*
 * Holds the Newtonsoft.Json shapes of the API's answers, each with a FromJson. The request methods
 * call ResponseError.IsError on the raw text first, then fill either error alone or the whole
 * object from FromJson. A success answer parsed that way keeps the initializer's empty error
 * unless the JSON itself has an "error" member.
 */
using LibYeti.QueryStringDataModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace LibYeti.DataDefs {
	/// <summary>The API's error answer: {"status":"error","response":"..."}. Every response starts with an empty one, so callers can test error.status.</summary>
	public class ResponseError {
		public String status { get; set; }
		public String response { get; set; }

		public static bool IsError(String json) {
			// A text search over the raw body, run before any parse; it needs exactly
			// "status":"error" with no spaces.
			return json.Contains( "\"status\":\"error\"" );
		}

		public static ResponseError FromJson(String json) {
			return JsonConvert.DeserializeObject<ResponseError>( json );
		}
	}

	public class ResponseAuthorize {
		/// <summary>
		/// Not part of the JSON; RequestAuthorize sets it after parsing.
		/// </summary>
		[JsonIgnore]
		public String RootUrl { get; set; }
		/// <summary>
		/// Null when the answer was an error, since only error is filled then.
		/// </summary>
		public AuthorizeData data { get; set; }
		public ResponseError error { get; set; } = new ResponseError();

		public static ResponseAuthorize FromJson(String json) {
			return JsonConvert.DeserializeObject<ResponseAuthorize>( json );
		}
	}

	public class FolderListingFile {
		public String id { get; set; }
		public String filename { get; set; }
		public String folderId { get; set; }
	}

	public class Folder {
		public String id { get; set; }
		public String folderName { get; set; }
	}

	public class FolderListingData {
		/// <summary>
		/// Both lists start empty, so a listing whose JSON omits either one still enumerates as
		/// empty.
		/// </summary>
		public List<FolderListingFile> files { get; set; } = new List<FolderListingFile>();
		public List<Folder> folders { get; set; } = new List<Folder>();
	}

	/// <summary>/folder/listing: the files and the folders in one folder.</summary>
	public class ResponseFolderListing {
		public FolderListingData data { get; set; }
		public ResponseError error { get; set; } = new ResponseError();

		public static ResponseFolderListing FromJson(String json) {
			return JsonConvert.DeserializeObject<ResponseFolderListing>( json );
		}
	}

	public class FileInfoData {
		public String id { get; set; }
		public String filename { get; set; }
		public String folderId { get; set; }
		public long fileSize { get; set; }
		/// <summary>
		/// Kept as the server's text; no date parsing is done.
		/// </summary>
		public String uploadedDate { get; set; }
	}

	/// <summary>/file/info, and /file/upload, which answers with the new file's info.</summary>
	public class ResponseFileInfo {
		public FileInfoData data { get; set; }
		public ResponseError error { get; set; } = new ResponseError();

		public static ResponseFileInfo FromJson(String json) {
			return JsonConvert.DeserializeObject<ResponseFileInfo>( json );
		}
	}

	/// <summary>
	/// Only the error part is read; a delete's success carries nothing kept.
	/// </summary>
	public class ResponseFileDelete {
		public ResponseError error { get; set; } = new ResponseError();

		public static ResponseFileDelete FromJson(String json) {
			return JsonConvert.DeserializeObject<ResponseFileDelete>( json );
		}
	}

	public class FileDownloadData {
		public String download_url { get; set; }
	}

	/// <summary>/file/download: the url the file's content is fetched from.</summary>
	public class ResponseFileDownload {
		public FileDownloadData data { get; set; }
		public ResponseError error { get; set; } = new ResponseError();

		public static ResponseFileDownload FromJson(String json) {
			return JsonConvert.DeserializeObject<ResponseFileDownload>( json );
		}
	}
}
