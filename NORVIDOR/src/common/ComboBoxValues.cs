using System;
using System.Collections;

namespace NORVIDOR.common
{
    public enum ComboBoxFillMode
    {
        ValueLower
    }

    /// <summary>
    /// Represents a holder for combobox values, and returns the displayed text or a value.
    /// </summary>
    public class ComboBoxValues
    {
        /// <summary>
        /// Keeps the add order of the texts for display, while the hashtable maps each text to its
        /// value.
        /// </summary>
        ArrayList alDisplayedText;
        Hashtable htTextValues;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public ComboBoxValues()
        {
            alDisplayedText = new ArrayList();
            htTextValues = new Hashtable();
        }

        /// <summary>
        /// Construtor with a defined size
        /// </summary>
        /// <param name="size"></param>
        public ComboBoxValues(int size)
        {
            alDisplayedText = new ArrayList(size);
            htTextValues = new Hashtable(size);
        }

        /// <summary>
        /// Constructor for a fill mode: ValueLower shows the texts in ascending order of their
        /// values, whatever order they are added in.
        /// </summary>
        public ComboBoxValues(ComboBoxFillMode fillMode) : this()
        {
            sortByValue = fillMode == ComboBoxFillMode.ValueLower;
        }

        private readonly bool sortByValue;

        /// <summary>
        /// Add a key value pair.
        /// </summary>
        /// <param name="text">DisplayMember of the ComboBox</param>
        /// <param name="val">ValueMember of the ComboBox</param>
        public void Add(string text, byte val)
        {
            // A duplicate text is ignored and its first value kept; duplicate values are allowed.
            if (!htTextValues.ContainsKey(text))
            {
                htTextValues.Add(text, val);
                int pos = alDisplayedText.Count;
                while (sortByValue && pos > 0 && (byte)htTextValues[alDisplayedText[pos - 1]] > val)
                    pos--;
                alDisplayedText.Insert(pos, text);
            }
        }

        /// <summary>
        /// Remove entry based on the key value
        /// </summary>
        /// <param name="text">DisplayMember of the ComboBox</param>
        public void RemoveByText(string text)
        {
            if (htTextValues.ContainsKey(text))
            {
                htTextValues.Remove(text);
                alDisplayedText.Remove(text);
            }
        }
        /// <summary>
        ///  Remove entry based on ValueMember of the ComboBox
        /// </summary>
        /// <param name="val">ValueMember of the ComboBox</param>
        public void RemoveByValue(byte val)
        {
            // When the value is unknown the empty-string lookup finds nothing, so nothing is
            // removed.
            RemoveByText(getKeyByVal(val));
        }

        /// <summary>
        /// Returns the displayed text
        /// </summary>
        /// <returns>Returns an Arraylist</returns>
        public ArrayList getDisplayText()
        {
            // Returns the inner list itself, so changes by the caller also change this holder.
            return alDisplayedText;
        }
        /// <summary>
        /// Returns the DisplayMember based on the ValueMember
        /// </summary>
        /// <param name="val">The ValueMember</param>
        /// <returns>Returns a string, empty if not found</returns>
        public string getDisplayText(byte val)
        {
            return getKeyByVal(val);
        }

        /// <summary>
        /// Retrieves the ValueMember based on the DisplayMember
        /// </summary>
        /// <param name="text">The DisplayMember</param>
        /// <returns>Returns a byte value</returns>
        public byte getValue(string text)
        {

            if (htTextValues.ContainsKey(text))
            {
                // Values were stored as boxed bytes, so this unboxing cast matches.
                return (byte)htTextValues[text];
            }

            // Unlike getDisplayText, an unknown text throws instead of returning a default.
            throw new Exception(string.Format("Text '{0}' not found", text));
        }

        private string getKeyByVal(byte val)
        {
            string key;
            // Linear scan; with duplicate values, which text is returned depends on hashtable
            // order.
            foreach (var i in htTextValues.Keys)
            {
                if ((byte)htTextValues[i] == val)
                {
                    key = i.ToString();
                    return key;
                }
            }
            return string.Empty;
        }
    }
}
