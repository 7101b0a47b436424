using System.Collections.Generic;
using System.Collections;

namespace NORVIDOR.common
{
    /// <summary>
    /// special sorted list add method with key existance check
    /// </summary>
    public class SortedListCheckAdd : SortedList
    {
        #region Methods
        /// <summary>
        /// Unlike SortedList.Add, a duplicate key replaces the stored value instead of throwing
        /// ArgumentException.
        /// </summary>
        public override void Add(object key, object value)
        {
            if (this.ContainsKey(key))
                base[key] = value;
            else
                base.Add(key, value);
        }

        #endregion
    }
}
