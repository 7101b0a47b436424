/*
 * Event object that marks the start or the end of a bulk operation, optionally tagged with the
 * object that raised it.
 */
using RalreTra.Domain.Enums;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Application.Controls.Business.Events
{
    public class BulkCommandEvent
    {
        public object Origin { get; private set; }
        public bool IsBulkOperationStarted { get; set; }

        /// <summary>
        /// Not stored separately: it is always the negation of IsBulkOperationStarted, so setting
        /// it to true clears the started flag.
        /// </summary>
        public bool IsBulkOperationFinished
        {
            get { return !IsBulkOperationStarted; }
            set { IsBulkOperationStarted = !value; }
        }

        public BulkCommandEvent(bool isStarted)
        {
            IsBulkOperationStarted = isStarted;
            Origin = null;
        }

        public BulkCommandEvent(bool isStarted, object origin)
        {
            IsBulkOperationStarted = isStarted;
            Origin = origin;
        }
    }
}
