/*
 * Holds one logbook line for display. The constructor stores the id and time, trims a trailing
 * line break from the message and maps the numeric type to TypeEnum. The view reads formatted time
 * strings and toggles ToDelete and IsCurrentSearchPosition, both of which raise change
 * notifications.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Controls;

namespace Telbezo.Palplus.Integration.Controls.LogbookControl.ViewModel
{
    public class LogbookEntry : ViewModelBase
    {
        public LogbookEntry(Guid entryId, string message, int type, DateTime timeStamp)
        {
            EntryId = entryId;
            Message = CleanUpMessage(message);
            DateTime = timeStamp;
            TypeEnum messageType = TypeEnum.Info;
            // The int is parsed from its decimal text, so any number within the enum's range
            // parses, even one with no named member.
            Enum.TryParse(type.ToString(), true, out messageType);
            Type = messageType;
               
        }

        public Guid EntryId { get; set; }

        public string Message { get; set; }

        public DateTime DateTime { get; set; }

        public TypeEnum Type { get; set; }

        private bool _toDelete;

        private bool _isCurrentSeachPosition = false;

        public bool IsCurrentSearchPosition
        {
            get { return _isCurrentSeachPosition; }
            set
            {
                _isCurrentSeachPosition = value; 
                OnPropertyChanged("IsCurrentSearchPosition");
            }
        }

        public string DateTimeString => DateTime.ToShortDateString() + " " + DateTime.ToLongTimeString();

        public string Time => DateTime.ToLongTimeString();

        public bool ToDelete
        {
            get => _toDelete;
            set
            {
                _toDelete = value;

                OnPropertyChanged("ToDelete");
            }
        }

        public DateTimeOffset TimeStampOffset { get; set; }

        /// <summary>
        /// Removes one trailing CRLF only: "Done\r\n" becomes "Done", and "Done\r\n\r\n" becomes
        /// "Done\r\n"; a lone "\n" stays.
        /// </summary>
        private string CleanUpMessage(string message)
        {
            if (message.EndsWith("\r\n"))
                return message.Substring(0, message.Length - 2);
            return message;
        }
    }
}
