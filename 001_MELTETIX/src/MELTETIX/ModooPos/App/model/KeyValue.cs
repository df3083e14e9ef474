namespace MELTETIX.ModooPos.App.model
{
    /// <summary>
    /// 설정에 저장하는 키/값 한 쌍 (예: 메모 번호와 메모 내용). KeyValuePair 와 달리 Value 를 바꿀 수 있다.
    /// </summary>
    public class KeyValue<K, V>
    {
        public KeyValue(K key, V value)
        {
            Key = key;
            Value = value;
        }

        public K Key { get; set; }
        public V Value { get; set; }
    }
}
