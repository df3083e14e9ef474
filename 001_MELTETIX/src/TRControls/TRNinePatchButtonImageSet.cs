namespace TRControls
{
    /// <summary>
    /// 버튼 한 개의 상태별 나인패치 이미지 묶음.
    /// </summary>
    public class TRNinePatchButtonImageSet
    {
        public TRNinePatchImage normalImage { get; set; }
        public TRNinePatchImage focusImage { get; set; }
        public TRNinePatchImage selectedImage { get; set; }
        public TRNinePatchImage checkedImage { get; set; }
        public TRNinePatchImage disabledImage { get; set; }
    }
}
