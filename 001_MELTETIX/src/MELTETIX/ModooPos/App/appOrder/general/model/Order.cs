namespace MELTETIX.ModooPos.App.appOrder.general.model
{
    public class Order
    {
    }
}
