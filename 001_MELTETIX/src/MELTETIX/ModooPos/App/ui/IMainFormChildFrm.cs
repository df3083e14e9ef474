/*
 * Child forms of the main form implement onClickHome for the home action.
 */
namespace MELTETIX.ModooPos.App.ui
{
  interface IMainFormChildFrm
  {
    void onClickHome();
  }
}
