namespace MELTETIX.Library.UIControls.image
{
    /// <summary>
    /// 버튼 상태별 나인패치 이미지 묶음. Selected는 눌린 상태, Focus는 마우스가 올라간 상태에 쓰인다.
    /// </summary>
    public class NinePatchButtonImageSet
    {
        public NinePatchImage Normal { get; set; }

        public NinePatchImage Selected { get; set; }

        public NinePatchImage Focus { get; set; }

        public NinePatchImage Disabled { get; set; }
    }
}
