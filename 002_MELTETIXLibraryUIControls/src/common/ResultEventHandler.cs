namespace MELTETIX.Library.UIControls.common
{
   /// <summary>
   /// 結果を戻すイベントデリゲート
   /// </summary>
   /// <param name="sender"></param>
   /// <param name="e"></param>
   public delegate void ResultEventHandler(object sender, ResultEventArgs e);
}
