/*
 * Declares an empty UtilityHelper class and KeyValue, a string pair whose ToString returns only
 * Key.
 */
namespace RenvaNo.VALVOZOHelper
{
    public class UtilityHelper
    {
    }

    /// <summary>
    /// KeyValue
    /// </summary>
    public class KeyValue
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public override string ToString()
        {
            return Key;
        }

    }
}
