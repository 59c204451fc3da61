// Stands in for the missing KeyValue<K, V> pair of UtilityHelper (written from its callers: the
// Device-Type header list given to BaseHttp.SyncPost).
namespace YxFudao_PC.UtilityHelper
{
    /// <summary>
    /// A name/value pair, used for the extra request headers of BaseHttp.
    /// </summary>
    public class KeyValue<K, V>
    {
        public K Key { get; set; }
        public V Value { get; set; }

        public KeyValue()
        {
        }

        public KeyValue(K key, V value)
        {
            Key = key;
            Value = value;
        }
    }
}
