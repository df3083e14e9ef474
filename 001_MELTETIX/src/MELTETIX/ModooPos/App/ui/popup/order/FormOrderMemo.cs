namespace MELTETIX.ModooPos.App.ui.popup.order
{
    /// <summary>
    /// 주문 메모를 입력 받는 창. 주문 상품 메모 창과 같은 화면에 제목만 다르다.
    /// </summary>
    public partial class FormOrderMemo : FormOrderGoodsMemo
    {
        public FormOrderMemo()
        {
            Text = "주문 메모";
        }
    }
}
