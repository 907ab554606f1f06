/*
 * Pairs a folder's name with its id; the constructor sets both, and both stay settable.
 */
using System;

namespace LibYeti.DataDefs {
	public class CloudFolderInfo {
		public String FolderName { get; set; }
		public String FolderId { get; set; }

		public CloudFolderInfo(String folderName, String folderId) {
			FolderName = folderName;
			FolderId = folderId;
		}
	}
}
