using System;




namespace MELTETIX.Library.UIControls.common
{
    /// <summary>
    ///  結果データの通知。 intの値を返し、クローズフラグを立てる
    /// </summary>
   public class ResultEventArgs:System.EventArgs
    {
       /// <summary>指定した結果で、クローズを通知</summary>
       /// <param name="result"></param>
       public ResultEventArgs(int result)
       {
           // Both constructors set the close flag, so every instance signals closing.
           this.result = result;
           this.isCloseEvent = true;
       }

       /// <summary>つねにクローズイベント true</summary>
       public ResultEventArgs()
       {
           // Without a result argument, getResult returns 0.
           this.isCloseEvent = true;
       }

       /// <summary>結果　プロパティ値</summary>
       private int result;

       /// <summary>クローズイベントフラグ</summary>
       private Boolean isCloseEvent = false;


       /// <summary>クローズを通知　プロパティ値</summary>
       /// <returns></returns>
        public Boolean IsCloseEvent()
        {
            return this.isCloseEvent;
        }
       /// <summary>
       /// 結果　プロパティー
       /// </summary>
       /// <returns></returns>
       public int getResult()
       {
           return this.result;
       }
   }
}
