/*
 * Outcome codes after a delivery person is picked: regular delivery, service delivery, or plate
 * recovery.
 */
using Newtonsoft.Json.Linq;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using System.Windows.Forms;
using log4net;
using MELTETIX.ModooPos.App.events;
using System.Timers;
using Timer = System.Windows.Forms.Timer;

using QUADARIO.CydeNia.App.Model;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.sockets;
using DeliveryAgency.Model;
using Newtonsoft.Json;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.ui.popup
{
  /// <summary>
  /// Explicit values 0 to 2 keep each code fixed even if members are reordered.
  /// </summary>
  public enum eAFTER_DELIVERYMANPICK
  {
    DELIVERY_PROC = 0,        // 일반 배달완료
    DELIVERY_SERVICE = 1,     // 서비스 배달완료
    RECOVERY_PLATE = 2        // 그릇 회수완료
  }
}
