namespace TRControls
{
    /// <summary>
    /// 눌러서 켜고 끄는 스위치. 색, 글자, 채움 방식(FillMode)과 그리기는 UIControls 라이브러리의 OnOffSwitch와 같다.
    /// </summary>
    public class OnOffSwitch : MELTETIX.Library.UIControls.control.OnOffSwitch
    {
    }
}
