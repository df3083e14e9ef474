/*
 * Delegate signatures for the Yogiyo socket client: notification handlers receive raw JSON strings
 * for the listener to parse, SndHandler carries a command with credentials and a message, and
 * StatusChangeHandler reports the client's nested Status.
 */
using System.Windows.Forms;
using Newtonsoft.Json;
using TR.MybellSocket.Core.Common;
using TR.MybellSocket.Core.Common.Model;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo
{
  public delegate void OrderAppNotificationHandler(string notificatonJson);
  public delegate void SndHandler(Command cmd, string id, string password, string msg);
  public delegate void MsgHandler(string e);
  public delegate void ErrHandler(string e);
  public delegate void DeliveryAgencyNotificationHandler(string notificatonJson);
  /// <summary>
  /// Same signature as the previous handler, but a separate type keeps V2 subscribers apart.
  /// </summary>
  public delegate void DeliveryAgencyNotificationHandlerV2(string notificatonJson);

  /// <summary>
  /// StatusChangeHandler의 파라메터
  /// </summary>
  public delegate void StatusChangeHandler(YogiyoSocketClient.Status status);

}
