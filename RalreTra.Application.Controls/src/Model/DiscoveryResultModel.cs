/*
 * Holds one entry of a discovery result list. An entry is either a per-device data row with
 * status, address and switch, or a summary block with start and finish times and success, failure
 * and skip counts. A single field backs both block flags, so IsDataBlock is always the opposite of
 * IsSummaryBlock. Properties notify through MvvmLight's Set, except Switch, which is a plain
 * property.
 */
namespace RalreTra.Application.Controls.Model
{
    using GalaSoft.MvvmLight;

    using RalreTra.Domain.Domain.SwitchDomain;

    public class DiscoveryResultModel : ObservableObject
    {
        public bool _isSuccess;
        private string _statusText;
        private string _statusMessage;
        private string _discoveredIpAddress;
        /// <summary>
        /// The only backing field for IsSummaryBlock and, negated, for IsDataBlock.
        /// </summary>
        private bool _isSummaryBlock;
        private string _timeStarted;
        private string _timeFinished;
        private int _devicesSuccessCount;
        private int _devicesFailedCount;
        private int _devicesSkippedCount;

        public DiscoveryResultModel()
        {
            // Entries start as data rows; the field already defaults to false, so this assignment
            // raises no change notification.
            this.IsDataBlock = true;
        }

        public bool IsSummaryBlock
        {
            get
            {
                return this._isSummaryBlock;
            }

            set
            {
                this.Set(() => this.IsSummaryBlock, ref this._isSummaryBlock, value);
            }
        }

        public bool IsDataBlock
        {
            get
            {
                return !this._isSummaryBlock;
            }

            set
            {
                // Stores the negated value into the shared field and raises PropertyChanged for
                // IsDataBlock only, just as the IsSummaryBlock setter raises only its own name.
                this.Set(() => this.IsDataBlock, ref this._isSummaryBlock, !value);
            }
        }

        public bool IsSuccess
        {
            get
            {
                return this._isSuccess;
            }

            set
            {
                this.Set(() => this.IsSuccess, ref this._isSuccess, value);
            }
        }

        public string StatusText
        {
            get
            {
                return this._statusText;
            }

            set
            {
                this.Set(() => this.StatusText, ref this._statusText, value);
            }
        }

        public string StatusMessage
        {
            get
            {
                return this._statusMessage;
            }

            set
            {
                this.Set(() => this.StatusMessage, ref this._statusMessage, value);
            }
        }

        public string DiscoveredIpAddress
        {
            get
            {
                return this._discoveredIpAddress;
            }

            set
            {
                this.Set(() => this.DiscoveredIpAddress, ref this._discoveredIpAddress, value);
            }
        }

        /// <summary>
        /// A plain property, so replacing the switch raises no change notification.
        /// </summary>
        public SwitchlistObject Switch { get; set; }

        public string TimeStarted
        {
            get
            {
                return this._timeStarted;
            }

            set
            {
                // Times are held as ready-made text; no parsing or formatting happens here.
                this.Set(() => this.TimeStarted, ref this._timeStarted, value);
            }
        }

        public string TimeFinished
        {
            get
            {
                return this._timeFinished;
            }

            set
            {
                this.Set(() => this.TimeFinished, ref this._timeFinished, value);
            }
        }

        /// <summary>
        /// Counts are stored as given; nothing here relates them to each other or to the number of
        /// entries.
        /// </summary>
        public int DevicesSuccessCount
        {
            get
            {
                return this._devicesSuccessCount;
            }

            set
            {
                this.Set(() => this.DevicesSuccessCount, ref this._devicesSuccessCount, value);
            }
        }

        public int DevicesFailedCount
        {
            get
            {
                return this._devicesFailedCount;
            }

            set
            {
                this.Set(() => this.DevicesFailedCount, ref this._devicesFailedCount, value);
            }
        }

        public int DevicesSkippedCount
        {
            get
            {
                return this._devicesSkippedCount;
            }

            set
            {
                this.Set(() => this.DevicesSkippedCount, ref this._devicesSkippedCount, value);
            }
        }
    }
}
