/*
 * Pins down the shape of the contract's data records and event arguments with xUnit facts. Each
 * fact builds values directly and reads them back, and none calls any behaviour. The facts check
 * that constructors store what they get, that update and report lists start empty, and that event
 * args keep the very list passed in. The Node helper gives most facts a bare TBSNode with only a
 * type and header.
 */
using System;
using System.Collections.Generic;
using Aurelia.Interface;
using Aurelia.Interface.Bloodsuger;
using Xunit;

namespace Aurelia.Interface.Tests
{
    public class ContractTests
    {
        private static TBSNode Node(BSNodeType type, string header)
        {
            return new TBSNode { Type = type, Header = header };
        }

        [Fact]
        public void ModeResultCarriesUpdateThroughBooleanArgs()
        {
            // A fresh BSUpdateInfo is expected to start with both lists present and empty, because
            // the Add calls below write straight into them. Log is expected to start null.
            var info = new BSUpdateInfo();
            Assert.Empty(info.Modified);
            Assert.Empty(info.NewBorn);
            Assert.Null(info.Log);

            var course = Node(BSNodeType.ROOT, "Compilers");
            var notice = Node(BSNodeType.LEAF, "Exam room");
            info.Modified.Add(course);
            info.NewBorn.Add(new Pair<TBSNode, TBSNode> { first = course, second = notice });
            info.Log = "1 new";

            var args = new BooleanArgs<BSModeInfo>(true, new BSModeInfo(CourseDisplayMode.RECENT, info, "loaded"));

            Assert.True(args.Success);
            Assert.Equal(CourseDisplayMode.RECENT, args.Object.Mode);
            Assert.Equal("loaded", args.Object.Log);
            // Same checks reference identity, so BSModeInfo must hold the given update object
            // itself rather than a copy.
            Assert.Same(info, args.Object.BSUpdateInfo);
            // Assert.Single fails unless exactly one item is present and returns that item, so it
            // checks the count and fetches the element in one step.
            Assert.Same(course, Assert.Single(args.Object.BSUpdateInfo.Modified));
            var pair = Assert.Single(args.Object.BSUpdateInfo.NewBorn);
            Assert.Same(course, pair.first);
            Assert.Same(notice, pair.second);
            Assert.Equal("1 new", args.Object.BSUpdateInfo.Log);
        }

        [Fact]
        public void FailedCallStillCarriesItsText()
        {
            // A false Success does not clear the payload, so a failed call still hands back its
            // message through Object.
            var args = new BooleanArgs<string>(false, "wrong password");

            Assert.False(args.Success);
            Assert.Equal("wrong password", args.Object);
        }

        [Fact]
        public void DetailObjectKeepsTypeAndOnlyTheFilledGroup()
        {
            // Only homework fields are set. The type given to the constructor must survive, and
            // the notice and courseware fields are expected to stay null.
            var detail = new BSDetailObject(BSObjectType.HOMEWORK)
            {
                HMTitle = "Lab 3",
                HMDueDate = "2026-12-20",
                HMUploadFileExist = true,
            };

            Assert.Equal(BSObjectType.HOMEWORK, detail.Type);
            Assert.Equal("Lab 3", detail.HMTitle);
            Assert.Equal("2026-12-20", detail.HMDueDate);
            Assert.True(detail.HMUploadFileExist);
            Assert.Null(detail.NoticeHeader);
            Assert.Null(detail.NoticeText);
            Assert.Null(detail.CWTitle);
            Assert.Null(detail.CWFileUrl);
        }

        [Fact]
        public void ReportListsStartEmptyAndFillSeparately()
        {
            var report = new ReportObject();
            var lists = new[] { report.UnreadNoticeList, report.UnuploadHomeworkList, report.NewAddHomeworkList, report.NewAddCoursewareList };
            Assert.All(lists, Assert.Empty);

            // Each list gets one item tagged with its index. If two report properties returned the
            // same list, that list would hold two items and Assert.Single would fail.
            for (int i = 0; i < lists.Length; i++)
            {
                lists[i].Add(Node(BSNodeType.LEAF, "item " + i));
            }

            for (int i = 0; i < lists.Length; i++)
            {
                Assert.Equal("item " + i, Assert.Single(lists[i]).Header);
            }
        }

        [Fact]
        public void UploadOutcomesOnePerNode()
        {
            // The array carries one BSUploadInfo per node. Each entry's FileExists and Log are
            // separate from the overall Success.
            var args = new BooleanArgs<BSUploadInfo[]>(true, new[]
            {
                new BSUploadInfo(true, "sent"),
                new BSUploadInfo(false, "file missing"),
            });

            Assert.True(args.Success);
            Assert.Equal(2, args.Object.Length);
            Assert.True(args.Object[0].FileExists);
            Assert.Equal("sent", args.Object[0].Log);
            Assert.False(args.Object[1].FileExists);
            Assert.Equal("file missing", args.Object[1].Log);
        }

        [Fact]
        public void PendingOfflineUploadKeepsEachValue()
        {
            var node = Node(BSNodeType.LEAF, "Lab 3");
            // Every argument has a distinct value, so a constructor that swapped two parameters,
            // such as the upload and current names, would break one of the checks below.
            var args = new OfflineUploadArgs(new List<OfflineInfo>
            {
                new OfflineInfo(node, "new.zip", "2 MB", "12-13 10:00", "final", "old.zip", "1 MB", "12-10 09:00", "draft"),
            });

            var info = Assert.Single(args.InfoList);
            Assert.Same(node, info.Node);
            Assert.Equal("new.zip", info.UploadFileName);
            Assert.Equal("2 MB", info.UploadFileSizeInfo);
            Assert.Equal("12-13 10:00", info.UploadFileTimeInfo);
            Assert.Equal("final", info.UploadDescription);
            Assert.Equal("old.zip", info.CurrentFileName);
            Assert.Equal("1 MB", info.CurrentFileSizeInfo);
            Assert.Equal("12-10 09:00", info.CurrentFileTimeInfo);
            Assert.Equal("draft", info.CurrentDescription);
        }

        [Fact]
        public void RemindersReachHandler()
        {
            // The handler starts null, and a lambda is attached with += as a client would
            // subscribe. Invoking it passes the list out through RemindersArgs.List.
            EventHandler<RemindersArgs> onShowReminder = null;
            IList<ReminderMessage> received = null;
            onShowReminder += (sender, e) => received = e.List;

            onShowReminder(this, new RemindersArgs(new List<ReminderMessage>
            {
                new ReminderMessage(ReminderType.DEADLINE_APOACH, "Lab 3", "due tomorrow"),
            }));

            var message = Assert.Single(received);
            Assert.Equal(ReminderType.DEADLINE_APOACH, message.Type);
            Assert.Equal("Lab 3", message.Title);
            Assert.Equal("due tomorrow", message.Abstract);
        }

        [Fact]
        public void SavedAccountSettingsKeepTheirNames()
        {
            // The flags are true, false, true, so swapping IsAutoLogon with either neighbour in
            // the constructor shows up in the asserts.
            var config = new UserConnectConfig("secret", "icons/me.png", true, false, true, ConnectType.DOMESTIC);

            Assert.Equal("secret", config.Password);
            Assert.Equal("icons/me.png", config.IconPath);
            Assert.True(config.IsRemeberPassword);
            Assert.False(config.IsAutoLogon);
            Assert.True(config.IsConnect);
            Assert.Equal(ConnectType.DOMESTIC, config.ConnectType);
        }

        [Fact]
        public void NodeLogAndCodeEventsCarryTheirValues()
        {
            var node = Node(BSNodeType.SUBCLASS, "Homework");
            Assert.Same(node, new BSNodeArgs(node).Node);

            var textLog = new TextLogArgs(7, "reconnecting");
            Assert.Equal(7, textLog.AnswerBack);
            Assert.Equal("reconnecting", textLog.Log);

            // The expected op codes carry the u suffix, so both sides of Assert.Equal compare as
            // uint.
            Assert.Equal(42u, new OpCodeArgs(42).OpCode);

            var codeText = new CodeTextLogArgs(3, "timeout");
            Assert.Equal(3u, codeText.OpCode);
            Assert.Equal("timeout", codeText.Log);

            var codeBool = new CodeBoolLogArgs(4, true);
            Assert.Equal(4u, codeBool.OpCode);
            Assert.True(codeBool.Value);
        }

        [Fact]
        public void PairReadFromNewBornIsACopy()
        {
            var info = new BSUpdateInfo();
            var course = Node(BSNodeType.ROOT, "Compilers");
            info.NewBorn.Add(new Pair<TBSNode, TBSNode> { first = course, second = null });

            // The test expects indexing the list to return the pair by value. Clearing first and
            // setting second on the local must leave the stored pair unchanged, and the asserts
            // fail if the pair is shared by reference.
            var copy = info.NewBorn[0];
            copy.first = null;
            copy.second = course;

            Assert.Same(course, info.NewBorn[0].first);
            Assert.Null(info.NewBorn[0].second);
        }

        [Fact]
        public void EventArgsKeepTheListTheyWereGiven()
        {
            var reminders = new List<ReminderMessage>();
            // The args are built before the list is filled, so finding the added item afterwards
            // shows they hold the caller's list rather than a snapshot.
            var reminderArgs = new RemindersArgs(reminders);
            reminders.Add(new ReminderMessage(ReminderType.NEW_NOTICE, "Exam room", "moved"));
            Assert.Same(reminders, reminderArgs.List);
            Assert.Single(reminderArgs.List);

            var pending = new List<OfflineInfo>();
            var offlineArgs = new OfflineUploadArgs(pending);
            pending.Add(new OfflineInfo(null, "a.zip", "", "", "", "", "", "", ""));
            Assert.Same(pending, offlineArgs.InfoList);
            Assert.Single(offlineArgs.InfoList);
        }
    }
}
