/*
 * Declares the account, connection and background-reminder contracts, each obtained through a
 * factory interface with a single create method. Operations that take a BackgroundWorker and its
 * DoWorkEventArgs return a BooleanArgs result. Reconnects and reminders reach callers as events,
 * with reminders carried in RemindersArgs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Aurelia.Interface
{
    /// <summary>
    /// A mutable value type: assigning a Pair copies both fields, so changing first or second on a
    /// copy leaves the stored Pair unchanged.
    /// </summary>
    public struct Pair<_Ty, _Uy>
    {
        public _Ty first;
        public _Uy second;
    }

    public interface IConnect
    {
        string[] DcGetAdaptors();
        BooleanArgs<string> ClConnect(string username, string password, string networkAdaptor, ConnectType type, BackgroundWorker worker, DoWorkEventArgs e);
        BooleanArgs<string> ClReConnect(BackgroundWorker worker, DoWorkEventArgs e);
        BooleanArgs<string> ClDisConnect(BackgroundWorker worker, DoWorkEventArgs e);
        event EventHandler OnReconnect;
    }

    public interface IConnectFactory
    {
        IConnect CreateConnectBehave();
    }

    public enum ReminderType { NEW_NOTICE, NEW_COURSEWARE, NEW_HOMEWORK, NEW_DISCUSSION, DEADLINE_APOACH }

    public interface IBackground
    {
        BooleanArgs<string> ClStartBackgroundMontior(BackgroundWorker worker, DoWorkEventArgs e);
        event EventHandler<RemindersArgs> OnShowReminder;
    }

    public interface IBackgroundFactory
    {
        IBackground CreateBackgroundBehave();
    }

    public interface IUserAccount
    {
        string[] DcLoadAllAccounts();
        void DcAutoLogon();
        void DcRemoveAccount(string userName);
        BooleanArgs<string> ClLoadAllSettings(BackgroundWorker worker, DoWorkEventArgs e);
        UserConnectConfig DcGetSetting(string userName);
    }

    public interface IUserAccountFactory
    {
        IUserAccount CreateUserAccountBehave();
    }

    public sealed class RemindersArgs : EventArgs
    {
        public IList<ReminderMessage> List { get; private set; }
        /// <summary>
        /// List is stored as given, so a null list, or later changes to the list, reach handlers
        /// unchanged.
        /// </summary>
        public RemindersArgs(IList<ReminderMessage> list)
        {
            List = list;
        }
    }
}
