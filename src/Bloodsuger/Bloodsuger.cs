/*
 * Declares the data and contracts around a course tree. TBSNode holds the mutable state of one
 * node, IBSNode wraps one as its Actor, and IBSNodeFactory builds both and maps an actor back
 * through QueryNode. IBloodsuger, made by IBloodsugerFactory, exposes that factory and takes
 * TBSNode values in its operations. It reports results as BooleanArgs wrapping BSModeInfo,
 * BSUpdateInfo, BSDetailObject, BSUploadInfo or ReportObject, and signals callers through events
 * carrying BSNodeArgs, OfflineUploadArgs or RemindersArgs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Aurelia.Interface.Bloodsuger;

namespace Aurelia.Interface.Bloodsuger
{
    #region //Enum Definition
    public enum CourseDisplayMode { COURSE_BASED, CATEGORY_BASED, PREVNEXT_COURSE, RECENT }
    public enum BSNodeType { TREE_ROOT, ROOT, CATEGORY, SUBCLASS, LEAF }
    public enum BSLeafNodeType { NOT_LEAF, NOTICE, COURSE_WARE, HOMEWORK_NORMAL, HOMEWORK_EXPIRED, DISCUSSION_TOPIC }
    public enum BSNodeState { OK, MISSING, ZOMBIE, EXPIRED, UNSUBMITTED, UPDATING, CRTICAL }
    #endregion

    #region // Base Struct
    /// <summary>
    /// Every property has a public setter and no check, so nothing here keeps LeafType consistent
    /// with Type or stops UnreadCount going negative.
    /// </summary>
    public class TBSNode
    {
        public string Header { get; set; }
        public int UnreadCount { get; set; }
        public bool IsRedCross { get; set; }
        public BSNodeType Type { get; set; }
        public bool IsSynchronizable { get; set; }
        public bool IsNoticable { get; set; }
        public BSNodeState NodeState { get; set; }
        public BSLeafNodeType LeafType { get; set; }
        public bool IsEvaled { get; set; }
        public bool isAttached { get; set; }
        public bool IsExpired { get; set; }
    }
    #endregion
}

namespace Aurelia.Interface
{
    public enum BSObjectType { NOTICE, COURSEWARE, HOMEWORK, DISCUSSION }

    #region // Base Struct
    /// <summary>
    /// Groups two node lists and a Log text; ClDownloadCourse and ClSynchronizeAll return it, and
    /// BSModeInfo carries one.
    /// </summary>
    public class BSUpdateInfo
    {
        private IList<TBSNode> ml_modified;
        private IList<Pair<TBSNode, TBSNode>> ml_newborn;

        /// <summary>
        /// Only a getter exists and the field is set only in the constructor, so results can be
        /// added to this list but it cannot be swapped for another.
        /// </summary>
        public IList<TBSNode> Modified
        {
            get { return ml_modified; }
        }

        public IList<Pair<TBSNode, TBSNode>> NewBorn
        {
            get { return ml_newborn; }
        }

        public string Log { get; set; }
        
        /// <summary>
        /// Both lists start empty and are never reassigned, so Modified and NewBorn are never null;
        /// Log starts null, so readers must allow for no log text.
        /// </summary>
        public BSUpdateInfo()
        {
            ml_modified = new List<TBSNode>();
            ml_newborn = new List<Pair<TBSNode, TBSNode>>();

            Log = null;
        }

    }

    /// <summary>
    /// Type is fixed by the constructor, but the Notice, HM and CW property groups exist on every
    /// instance and nothing here checks which ones match Type. Dates, sizes and scores are strings,
    /// so no parsing happens at this level.
    /// </summary>
    public class BSDetailObject
    {
        public BSDetailObject(BSObjectType type)
        {
            Type = type;
        }

        public BSObjectType Type { get; private set; }

        public string NoticeHeader { get; set; }
        public string NoticeText { get; set; }
        public string NoticeTime { get; set; }
        public string NoticeAuthor { get; set; }

        public string HMTitle { get; set; }
        public string HMStartDate { get; set; }
        public string HMDueDate { get; set; }
        public string HMStatus { get; set; }
        public string HMUploadFileSize { get; set; }
        public string HMSpec { get; set; }
        public bool HMAttachFileExist { get; set; }
        public string HMAttachFileName { get; set; }
        public string HMAttachFileUrl { get; set; }

        public bool HMIsUploaded { get; set; }
        public bool HMIsUploadable { get; set; }
        public string HMUploadText { get; set; }
        public bool HMUploadFileExist { get; set; }
        public string HMUploadFileName { get; set; }
        public string HMUploadFileUrl { get; set; }

        public string HMEvalTeacher { get; set; }
        public string HMEvalDate { get; set; }
        public string HMEvalScore { get; set; }
        public string HMEvalText { get; set; }
        public bool HMEvalFileExist { get; set; }
        public string HMEvalFileName { get; set; }
        public string HMEvalFileUrl { get; set; }
    
        public string CWTitle { get; set; }
        public string CWDescript { get; set; }
        public string CWFileSize { get; set; }
        public string CWUploadTime { get; set; }
        public string CWFileUrl { get; set; }
        public string CWFileName { get; set; }
    }

    #endregion

    #region // Class Definition
    /// <summary>
    /// Result of ClSetCourseDisplayMode and ClLoadBloodsuger. Unlike BSUploadInfo, every property
    /// stays settable, and info may be null because the constructor does not check it.
    /// </summary>
    public class BSModeInfo
    {
        public BSModeInfo(CourseDisplayMode mode, BSUpdateInfo info, string log)
        {
            Mode = mode;
            Log = log;
            BSUpdateInfo = info;
        }

        public CourseDisplayMode Mode { get; set;  }
        public BSUpdateInfo BSUpdateInfo { get; set;  }
        public string Log { get; set; }
    }

    /// <summary>
    /// FileExists and Log are set once by the constructor; ClOfflineUpload returns an array of
    /// these for a list of nodes.
    /// </summary>
    public class BSUploadInfo
    {
        public BSUploadInfo(bool isFileExists, string log)
        {
            FileExists = isFileExists;
            Log = log;
        }

        public bool FileExists { get; private set; }
        public string Log { get; private set; }
    }
    #endregion
}

namespace Aurelia.Interface.Bloodsuger
{
    #region // Method Interface

    public interface IBSNode
    {
        TBSNode Actor { get; set; }
    }

    /// <summary>
    /// The wrapper and its TBSNode are built by separate methods; QueryNode works in the opposite
    /// direction to IBSNode.Actor, taking a TBSNode and returning an IBSNode.
    /// </summary>
    public interface IBSNodeFactory
    {
        IBSNode CreateBloodsugerNode(BSNodeType type, TBSNode actor);
        IBSNode GetBloodsugerTreeInstance(CourseDisplayMode mode);
        TBSNode CreateBloodsugerNodeActor(BSNodeType type, string header, int unreadCount, bool isReadCross, 
            bool isSynchronizable, bool isNoticable);
        TBSNode GetBloodsugerTreeActor(CourseDisplayMode mode);
        IBSNode QueryNode(TBSNode actor);
    }

    /// <summary>
    /// Cl methods take a BackgroundWorker and its DoWorkEventArgs and return BooleanArgs, with the
    /// outcome in Success and the payload in Object. Dc methods take neither and return plain
    /// values or nothing. Each Gc method shares its name with a Cl method but returns void and
    /// takes no worker.
    /// </summary>
    public interface IBloodsuger
    {
        IBSNodeFactory Factory { get; }
        BooleanArgs<BSModeInfo> ClSetCourseDisplayMode(CourseDisplayMode mode, BackgroundWorker worker, DoWorkEventArgs e);
        void GcSetCourseDisplayMode(CourseDisplayMode mode);

        BooleanArgs<BSModeInfo> ClLoadBloodsuger(string username, string passWord, CourseDisplayMode mode, BackgroundWorker worker, DoWorkEventArgs e);
        BooleanArgs<string> ClLougoutBloodsuger(BackgroundWorker worker, DoWorkEventArgs e);

        string DcGetCourseSummary(TBSNode node);
        void DcSetCourseNoticable(TBSNode node, bool value);
        void DcSetCourseSynchronizable(TBSNode node, bool value);

        BooleanArgs<BSDetailObject> ClGetCourseNodeDetail(TBSNode node, BackgroundWorker worker, DoWorkEventArgs e);

        BooleanArgs<BSUpdateInfo> ClDownloadCourse(TBSNode node, BackgroundWorker worker, DoWorkEventArgs e);
        /// <summary>
        /// OnItemStartDownload, OnItemDownloaded and OnDisableAbortDownload each report one TBSNode
        /// through BSNodeArgs.
        /// </summary>
        event EventHandler<BSNodeArgs> OnItemDownloaded;
        event EventHandler<BSNodeArgs> OnItemStartDownload;
        void GcDownloadCourse(TBSNode node);

        event EventHandler<BSNodeArgs> OnDisableAbortDownload;
        void DcAbortDownloadCourse(TBSNode node);

        /// <summary>
        /// Both return a list of TBSNode rather than a single node, so one call can report several
        /// nodes.
        /// </summary>
        IList<TBSNode> DcMarkRead(TBSNode node, bool value);
        IList<TBSNode> DcIgnoreNotice(TBSNode node, bool value);

        BooleanArgs<BSUpdateInfo> ClSynchronizeAll(BackgroundWorker worker, DoWorkEventArgs e);
        void GcSynchronizeAll();
        void DcAbortSynchronizeCourse(TBSNode node);

        BooleanArgs<BSUploadInfo> ClUploadFile(TBSNode node, string filePath, string description, BackgroundWorker worker, DoWorkEventArgs e);
        bool DcUploadable(TBSNode node);

        /// <summary>
        /// Takes the same node, path and description as ClUploadFile but no worker; pending items
        /// reach callers as OfflineInfo entries through OnDetectPendingOfflineUpload.
        /// </summary>
        void DcMarkOfflineUpload(TBSNode node, string filePath, string description);
        event EventHandler<OfflineUploadArgs> OnDetectPendingOfflineUpload;

        BooleanArgs<BSUploadInfo[]> ClOfflineUpload(IList<TBSNode> nodes, BackgroundWorker worker, DoWorkEventArgs e);
        void GcOfflineUpload(IList<TBSNode> nodes);

        BooleanArgs<string> ClExternOpenLocalFile(TBSNode node, BackgroundWorker worker, DoWorkEventArgs e);
        BooleanArgs<string> ClExternOpenNormalFile(string filePath, BackgroundWorker worker, DoWorkEventArgs e);

        BooleanArgs<string> ClSaveAsFile(string url, string savePath, BackgroundWorker worker, DoWorkEventArgs e);
        void GcSaveAsFile(string filePath);

        BooleanArgs<ReportObject> ClGetCourseReport(TBSNode node, BackgroundWorker worker, DoWorkEventArgs e);
        BooleanArgs<ReportObject> ClGetGeneralReport(TBSNode node, BackgroundWorker worker, DoWorkEventArgs e);

        /// <summary>
        /// OnShowReminder uses the same RemindersArgs as IBackground.OnShowReminder, so one handler
        /// signature serves both.
        /// </summary>
        BooleanArgs<string> ClStartBackgroundMonitor(BackgroundWorker worker, DoWorkEventArgs e);
        event EventHandler<RemindersArgs> OnShowReminder;
    }

    public interface IBloodsugerFactory
    {
        IBloodsuger CreateBloodsugerBehave();
    }

    #endregion
}
