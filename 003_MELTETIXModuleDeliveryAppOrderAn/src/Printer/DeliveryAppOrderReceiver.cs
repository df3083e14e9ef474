namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Printer
{
    /// <summary>
    /// 배달앱 주문 수신기(인쇄 포트 연동)를 시작할 때의 결과 코드. 음수는 오류, 0 이상은 오류가 아닌 상태.
    /// </summary>
    public static class DeliveryAppOrderReceiver
    {
        public enum eResultCode
        {
            /// <summary>포트 설정이 하나만 있는 등 설정값이 잘못됨</summary>
            NOT_VALID_PARAMETER = -1,
            /// <summary>수신 포트를 열 수 없음</summary>
            SERIAL_PORT_NOT_AVAILABLE = -2,
            /// <summary>설치만 되어 있고 포트가 설정되지 않음</summary>
            IS_INSTALL_ONLY = 1,
            /// <summary>주문 연동을 사용하지 않음</summary>
            NOT_SET_ORDERRECEIVER = 2,
            /// <summary>주문 연동이 없는 (무료) 판</summary>
            VERSION_INTRODUCE = 3,
        }
    }
}
