/*
 * Describes one pending offline upload for a TBSNode; these are delivered in lists through
 * OfflineUploadArgs. Each pairs the upload file's name, size, time and description with a second
 * set prefixed Current, all fixed once constructed.
 */
using Aurelia.Interface.Bloodsuger;

namespace Aurelia.Interface
{
    public class OfflineInfo
    {
        /// <summary>
        /// Argument order matters: the four Upload values come first and the four Current values
        /// after, each in name, size, time, description order, with sizes and times passed as
        /// strings.
        /// </summary>
        public OfflineInfo(TBSNode node, string uploadFileName,
            string uploadFileSizeInfo, string uploadFileTimeInfo, string uploadDescription,
            string currentFileName, string currentFileSizeInfo, string currentFileTimeInfo, string currentDescription)
        {
            Node = node;
            UploadFileName = uploadFileName;
            UploadFileSizeInfo = uploadFileSizeInfo;
            UploadFileTimeInfo = uploadFileTimeInfo;
            UploadDescription = uploadDescription;
            CurrentFileName = currentFileName;
            CurrentFileSizeInfo = currentFileSizeInfo;
            CurrentFileTimeInfo = currentFileTimeInfo;
            CurrentDescription = currentDescription;
        }

        public TBSNode Node { get; private set; }
        public string UploadFileName { get; private set; }
        public string UploadFileSizeInfo { get; private set; }
        public string UploadFileTimeInfo { get; private set; }
        public string UploadDescription { get; private set; }
        public string CurrentFileName { get; private set; }
        public string CurrentFileSizeInfo { get; private set; }
        public string CurrentFileTimeInfo { get; private set; }
        public string CurrentDescription { get; private set; } 
    }
}
