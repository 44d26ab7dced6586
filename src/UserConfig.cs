/*
 * Holds one transfer setting: source and destination folders, portal ID, direction and a JSON
 * text. The direction decides which folder the generic folder accessors read and write.
 */
using System;
using State = System.Collections.Generic.Dictionary<string, string>;

namespace SolnoLio
{
    public class UserConfig
    {
        public const string UPLOAD = "UPLOAD";
        public const string DOWNLOAD = "DOWNLOAD";

        public string hotFolder;
        public string destFolder;
        public string portalID;
        /// <summary>
        /// Compared case-sensitively with UPLOAD and DOWNLOAD; any other value, including the empty
        /// default, matches neither.
        /// </summary>
        public string transferDirection;

        public string configJsonStr;

        /// <summary>
        /// Every field starts as an empty string, so none of them are null.
        /// </summary>
        public UserConfig()
        {
            this.hotFolder = String.Empty;
            this.destFolder = String.Empty;
            this.portalID = String.Empty;
            this.transferDirection = String.Empty;
            this.configJsonStr = String.Empty;
        }

        public UserConfig(string hotFolderStr, string destFolderStr, string portalIDStr, string transferDir)
        {
            this.hotFolder = hotFolderStr;
            this.destFolder = destFolderStr;
            this.portalID = portalIDStr;
            this.transferDirection = transferDir;
            this.configJsonStr = String.Empty;
        }

        /// <summary>
        /// With an upload direction the hot folder is set, with a download direction the
        /// destination folder; for any other direction the call changes nothing.
        /// </summary>
        public void setFolder(string folderStr)
        {
            if (this.transferDirection == UserConfig.UPLOAD)
            {
                this.hotFolder = folderStr;
            }
            else if (this.transferDirection == UserConfig.DOWNLOAD)
            {
                this.destFolder = folderStr;
            }
        }

        /// <summary>
        /// Returns string.Empty when the direction is neither UPLOAD nor DOWNLOAD.
        /// </summary>
        public string getFolder()
        {
            string folderStr = string.Empty;
            if (this.transferDirection == UserConfig.UPLOAD)
            {
                folderStr = this.hotFolder;
            }
            else if (this.transferDirection == UserConfig.DOWNLOAD)
            {
                folderStr = this.destFolder;
            }

            return folderStr;
        }
    }
}
