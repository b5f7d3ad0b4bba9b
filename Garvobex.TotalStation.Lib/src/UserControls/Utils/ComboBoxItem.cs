/*
 * Pairs display text with a typed value for list controls, and ToString returns the text, which a
 * combo box shows. Two items are equal when both the text and the value match, with a null value
 * equal only to null. The hash combines the same two parts.
 */
namespace Garvobex.TotalStation.Lib.UserControls.Utils
{
    public class ComboBoxItem<TValueType>
    {
        private string _text;
        private TValueType _value;

        public ComboBoxItem() { }
        public ComboBoxItem(string text, TValueType value)
        {
            _text = text;
            _value = value;
        }
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        public TValueType Value
        {
            get { return _value; }
            set { _value = value; }
        }
        public override string ToString()
        {
            return _text;
        }
        public override bool Equals(object obj)
        {
            var o = obj as ComboBoxItem<TValueType>;
            if (o != null && (o.Text == _text))
            {
                // A null value on either side matches only a null value on the other.
                if ((o.Value == null && _value == null) || (o.Value != null && o.Value.Equals(_value)))
                {
                    return true;
                }
            }
            return false;
        }
        public override int GetHashCode()
        {
            // Null parts add nothing; XOR keeps equal items, with the same text and value, on
            // equal hashes.
            var result = 0;
            if (_text != null)
            {
                result ^= _text.GetHashCode();
            }
            if (_value != null)
            {
                result ^= _value.GetHashCode();
            }
            return result;
        }
    }
}
