/*
 * Holds one trap entry: its numeric trap type, display title, enabled flag and sort position. The
 * position is read from an order table keyed by trap value, and -1 marks an entry whose trap is
 * not in that table or which was built empty.
 */
using System.Collections;

namespace NORVIDOR.common
{
    public class TrapsDestination
    {
        private uint _trap;
        private string _title;
        private bool _enabled;
        public uint Trap
        {
            get { return _trap; }
            set { _trap = value; }
        }
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public int Order { get; set; }

        /// <summary>
        /// Leerer Konstruktor
        /// </summary>
        public TrapsDestination()
        {
            _trap = 0;
            _title = "";
            _enabled = false;
            Order = -1;
        }

        /// <summary>
        /// Konstruktor, der die Felder gerich mit Werten besetzt
        /// </summary>
        public TrapsDestination(uint trap, string title, bool enabled, Hashtable htOrder)
        {
            _trap = trap;
            _title = title;
            _enabled = enabled;

            // The lookup only matches because the order table stores its keys as boxed uint, like
            // trap here; a boxed int key with the same number would not be equal. The stored value
            // must be a boxed int for the cast to work, and a null table throws.
            if (htOrder.ContainsKey(trap))
                Order = (int)htOrder[trap];
            else
                Order = -1;
        }
    }
}
