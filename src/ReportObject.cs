/*
 * Bundles four node lists returned by ClGetCourseReport and ClGetGeneralReport. Each list starts
 * empty, so none is null, and its reference is fixed while its contents can still change.
 */
using System.Collections.Generic;
using Aurelia.Interface.Bloodsuger;

namespace Aurelia.Interface
{
    public class ReportObject
    {
        public IList<TBSNode> UnreadNoticeList { get; private set; }
        public IList<TBSNode> UnuploadHomeworkList { get; private set; }
        public IList<TBSNode> NewAddHomeworkList { get; private set; }
        public IList<TBSNode> NewAddCoursewareList { get; private set; }

        public ReportObject()
        {
            UnreadNoticeList = new List<TBSNode>();
            UnuploadHomeworkList = new List<TBSNode>();
            NewAddHomeworkList = new List<TBSNode>();
            NewAddCoursewareList = new List<TBSNode>();
        }
    }
}
