namespace MELTETIX.ModooPos.App.appOrder.general.model
{
    public class DataNotofication<T>
    {
        public string type { get; set; }
        public string orderFrom { get; set; }
        public T data { get; set; }
    }
}
