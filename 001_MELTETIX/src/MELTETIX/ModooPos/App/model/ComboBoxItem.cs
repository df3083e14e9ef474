namespace MELTETIX.ModooPos.App.model
{
    /// <summary>
    /// 콤보박스 항목: Text 를 표시하고 Value 를 값으로 쓴다.
    /// </summary>
    public class ComboBoxItemString
    {
        public string Text { get; set; }
        public string Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// 콤보박스 항목: Text 를 표시하고 정수 Value 를 값으로 쓴다.
    /// </summary>
    public class ComboBoxItemInt
    {
        public string Text { get; set; }
        public int Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
