/*
 * Bundles a file name, file id and folder id as three settable strings.
 */
using LibYeti.QueryStringDataModel;
using System;
using System.Net.Http;

namespace LibYeti.DataDefs {
	public class CloudFileInfo {
		public String FileName { get; set; }
		public String FileId { get; set; }
		public String FolderId { get; set; }

		/// <summary>
		/// Stores each argument unchanged, with no null or empty checks.
		/// </summary>
		public CloudFileInfo(String fileName, String fileId, String folderId) {
			FileName = fileName;
			FileId = fileId;
			FolderId = folderId;
		}
	}
}
