namespace TRControls
{
    /// <summary>
    /// 둥근 테두리(RoundColor)와 안쪽 채움(FillColor)을 그리는 패널. 그리기는 UIControls 라이브러리의 RoundPanel과 같다.
    /// </summary>
    public class RoundPanel : MELTETIX.Library.UIControls.control.RoundPanel
    {
    }
}
