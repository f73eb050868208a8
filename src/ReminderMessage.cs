/*
 * Holds one reminder delivered through RemindersArgs: its ReminderType plus a title and abstract,
 * all settable after construction.
 */
using System;

namespace Aurelia.Interface
{
    public class ReminderMessage
    {
        public ReminderType Type { get; set; }
        public string Title { get; set; }
        public string Abstract { get; set; }

        public ReminderMessage(ReminderType type, string title, string @abstract)
        {
            Type = type;
            Title = title;
            Abstract = @abstract;
        }
    }
}
