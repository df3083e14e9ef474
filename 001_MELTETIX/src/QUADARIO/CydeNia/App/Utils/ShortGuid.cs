using System;

namespace QUADARIO.CydeNia.App.Utils
{
    /// <summary>
    /// 22자 짧은 GUID. GUID 16바이트를 URL 에 쓸 수 있는 Base64('/'→'_', '+'→'-', 끝의 '==' 제거)로 나타낸다.
    /// </summary>
    public struct ShortGuid
    {
        public Guid Guid { get; }
        public string Value { get; }

        public ShortGuid(Guid guid)
        {
            Guid = guid;
            Value = Convert.ToBase64String(guid.ToByteArray()).Replace("/", "_").Replace("+", "-").Substring(0, 22);
        }

        public static ShortGuid NewGuid()
        {
            return new ShortGuid(Guid.NewGuid());
        }

        public override string ToString()
        {
            return Value;
        }

        public static implicit operator string(ShortGuid shortGuid)
        {
            return shortGuid.Value;
        }
    }
}
