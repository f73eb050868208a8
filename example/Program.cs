/*
 * Builds by hand the records a load call would return and prints them as a client reads them. A
 * course node and two leaf nodes go into a BSUpdateInfo: the course is marked modified, and each
 * leaf is paired with the course as newly added. The update is wrapped in a BSModeInfo inside a
 * BooleanArgs and read back through Success and Object. A ReportObject is then filled with the
 * same leaves, and only its list counts are printed.
 */
using System;
using Aurelia.Interface;
using Aurelia.Interface.Bloodsuger;

namespace Aurelia.Interface.Example
{
    // Uses the contract as a client would: builds the records a behaviour assembly hands back,
    // then prints what the client shows. No interface is implemented here.
    public static class Program
    {
        public static void Main()
        {
            var course = new TBSNode { Type = BSNodeType.ROOT, Header = "Compilers", UnreadCount = 1, IsNoticable = true };
            var notice = new TBSNode { Type = BSNodeType.LEAF, LeafType = BSLeafNodeType.NOTICE, Header = "Exam room moved" };
            var homework = new TBSNode { Type = BSNodeType.LEAF, LeafType = BSLeafNodeType.HOMEWORK_NORMAL, Header = "Lab 3", NodeState = BSNodeState.UNSUBMITTED };

            var info = new BSUpdateInfo { Log = "2 new items" };
            info.Modified.Add(course);
            // In each NewBorn pair, first is the parent course and second the new leaf, so the
            // second loop prints the parent header before the child.
            info.NewBorn.Add(new Pair<TBSNode, TBSNode> { first = course, second = notice });
            info.NewBorn.Add(new Pair<TBSNode, TBSNode> { first = course, second = homework });

            var result = new BooleanArgs<BSModeInfo>(true, new BSModeInfo(CourseDisplayMode.COURSE_BASED, info, "loaded"));
            // Mode and Log come from the BSModeInfo. The update's own Log is a separate string,
            // printed last.
            Console.WriteLine("Load {0}: mode {1}, {2}", result.Success ? "succeeded" : "failed", result.Object.Mode, result.Object.Log);
            foreach (var node in result.Object.BSUpdateInfo.Modified)
            {
                Console.WriteLine("  changed: {0} ({1} unread)", node.Header, node.UnreadCount);
            }
            foreach (var pair in result.Object.BSUpdateInfo.NewBorn)
            {
                Console.WriteLine("  new in {0}: {1} [{2}]", pair.first.Header, pair.second.Header, pair.second.LeafType);
            }
            Console.WriteLine("  log: {0}", result.Object.BSUpdateInfo.Log);

            var report = new ReportObject();
            report.UnreadNoticeList.Add(notice);
            report.UnuploadHomeworkList.Add(homework);
            // The homework node sits in two report lists, so it counts once in each. No courseware
            // is added, so that count prints 0.
            report.NewAddHomeworkList.Add(homework);
            Console.WriteLine("Report: {0} unread notices, {1} homework to upload, {2} new homework, {3} new courseware",
                report.UnreadNoticeList.Count, report.UnuploadHomeworkList.Count,
                report.NewAddHomeworkList.Count, report.NewAddCoursewareList.Count);
        }
    }
}
