/*
 * Each value is its letter's char code, for example SPLIT is 'S', 83.
 */
namespace QUADARIO.CydeNia.App.Model
{
  public enum EPaymentSplitType
  {
    NONE = 'N',
    SPLIT = 'S',
    ONE_OF_N = 'O',
    MENU = 'M',
  }

}
