using System;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.ui.settings
{
  public partial class FormManager : Form, IMainFormChildFrm
  {
    #region 배달앱 : 4. 배달의 민족

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 배달의 민족) : 배달의 민족 설치 가이드, 포트 설정 정보 수정
    /// </summary>
    /// <param name="comportIn">입력포트</param>
    /// <param name="comportOut">출력포트</param>
    private void updateDeliveryAppBaeminInfomation(string comportIn, string comportOut)
    {
      // Defaults are set before the try so that missing ports or an exception leave the "connect
      // first" prompt showing and the guide hidden.
      labelDeliveryAppBaeminPortInfo.Text = "\"배달의 민족 연결\" 버튼을 선택 하십시오.";
      labelDeliveryAppBaeminConnectGuide.Text = "\"배달의 민족 연결\"이 필요합니다.";
      labelDeliveryAppBaeminConnectGuide.Visible = false;

      try
      {
        // Both ports must be set before the guide appears, but only the output port is shown to
        // the user.
        if (!string.IsNullOrEmpty(comportIn) && !string.IsNullOrEmpty(comportOut))
        {
          // The baud rate in the guide is always 9600, whatever is stored. For comportOut "COM5"
          // the text ends with Port는 "COM5", BaudRate는 "9600".
          string connectDescription = string.Format("\"배달의 민족 PC접수\" 프로그램을 실행 하신 후 인쇄설정에서  Port는 \"{0}\", BaudRate는 \"{1}\"로 설정 하십시오.", comportOut, 9600);
          string portInfo = "\"배달의 민족 PC접수\" 프로그램 포트 : " + comportOut;

          labelDeliveryAppBaeminPortInfo.Text = portInfo;
          labelDeliveryAppBaeminConnectGuide.Text = connectDescription;
          labelDeliveryAppBaeminConnectGuide.Visible = true;
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 배달의 민족) : 배달의 민족 원미수주서 출력 정보 수정
    /// </summary>
    private void updatelDeliveryAppBaeminOriginalOrderPaperPrintInfo(string port, int baudRate)
    {
      // The prompt is set first so that an empty port, a zero or negative baud rate, or an
      // exception leaves "set the printer" showing.
      labelDeliveryAppBaeminOriginalOrderPaperPrintInfo.Text = "프린터 설정 하십시오.";

      try
      {
        if (!string.IsNullOrEmpty(port) && baudRate > 0)
        {
          // For port "COM3" and baudRate 115200 this gives Port : "COM3", BaudRate : "115200".
          string printInfo = string.Format("Port : \"{0}\", BaudRate : \"{1}\"", port, baudRate);
          labelDeliveryAppBaeminOriginalOrderPaperPrintInfo.Text = printInfo;
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 배달의 민족) : 배달의 민족 원미수주서 출력 정보 수정
    /// </summary>
    private void updatelDeliveryAppBaeminOriginalOrderPaperPrintInfo()
    {
      try
      {
        // Refreshes the label from the stored port and baud rate. An unset baud rate of 0 keeps
        // the prompt.
        updatelDeliveryAppBaeminOriginalOrderPaperPrintInfo(Properties.Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT_PORT, Properties.Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE);
      }
      catch (Exception)
      {
      }
    }

    #endregion

    #region 배달앱 : 5. 요기요

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 요기요) : 요기요 설치 가이드, 포트 설정 정보 수정
    /// </summary>
    /// <param name="comportIn">입력포트</param>
    /// <param name="comportOut">출력포트</param>
    private void updateDeliveryAppYogiyoInfomation(string comportIn, string comportOut)
    {
      // Defaults are set before the try so that missing ports or an exception leave the "connect
      // first" prompt showing and the guide hidden.
      labelDeliveryAppYogiyoPortInfo.Text = "\"요기요 연결\" 버튼을 선택 하십시오.";
      labelDeliveryAppYogiyoConnectGuide.Text = "\"요기요 연결\"이 필요합니다.";
      labelDeliveryAppYogiyoConnectGuide.Visible = false;

      try
      {
        if (!string.IsNullOrEmpty(comportIn) && !string.IsNullOrEmpty(comportOut))
        {
          // The baud rate in the guide is always 9600. For comportOut "COM5" the text reads Port는
          // "COM5", BaudRate는 "9600".
          string connectDescription = string.Format("\"요기요 PC접수\" 프로그램을 실행 하신 후 인쇄설정에서  Port는 \"{0}\", BaudRate는 \"{1}\"로 설정 하십시오.", comportOut, 9600);
          string portInfo = "\"요기요 PC접수\" 프로그램 포트 : " + comportOut;

          labelDeliveryAppYogiyoPortInfo.Text = portInfo;
          labelDeliveryAppYogiyoConnectGuide.Text = connectDescription;
          labelDeliveryAppYogiyoConnectGuide.Visible = true;
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 요기요) : 요기요 원미수주서 출력 정보 수정
    /// </summary>
    private void updatelDeliveryAppYogiyoOriginalOrderPaperPrintInfo(string port, int baudRate)
    {
      // The prompt is set first so that an empty port, a zero or negative baud rate, or an
      // exception leaves "set the printer" showing.
      labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo.Text = "프린터 설정 하십시오.";

      try
      {
        if (!string.IsNullOrEmpty(port) && baudRate > 0)
        {
          string printInfo = string.Format("Port : \"{0}\", BaudRate : \"{1}\"", port, baudRate);
          labelDeliveryAppYogiyoOriginalOrderPaperPrintInfo.Text = printInfo;
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 요기요) : 요기요 원미수주서 출력 정보 수정
    /// </summary>
    private void updatelDeliveryAppYogiyoOriginalOrderPaperPrintInfo()
    {
      try
      {
        // Refreshes the label from the stored port and baud rate. An unset baud rate of 0 keeps
        // the prompt.
        updatelDeliveryAppYogiyoOriginalOrderPaperPrintInfo(Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORIGINAL_ORDER_PAPER_PRINT_PORT, Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE);
      }
      catch (Exception)
      {
      }
    }

    #endregion

    #region 배달앱 : 7. 쿠팡이츠

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 쿠팡이츠) : 쿠팡이츠 설치 가이드, 포트 설정 정보 수정
    /// </summary>
    /// <param name="comportIn">입력포트</param>
    /// <param name="comportOut">출력포트</param>
    private void updateDeliveryAppCoupangEatsInfomation(string comportIn, string comportOut)
    {
      // Defaults are set before the try so that missing ports or an exception leave the "connect
      // first" prompt showing and the guide hidden.
      labelDeliveryAppCoupangEatsPortInfo.Text = "\"쿠팡이츠 연결\" 버튼을 선택 하십시오.";
      labelDeliveryAppCoupangEatsConnectGuide.Text = "\"쿠팡이츠 연결\"이 필요합니다.";
      labelDeliveryAppCoupangEatsConnectGuide.Visible = false;

      try
      {
        if (!string.IsNullOrEmpty(comportIn) && !string.IsNullOrEmpty(comportOut))
        {
          // The baud rate in the guide is always 9600, independent of any stored value.
          string connectDescription = string.Format("\"쿠팡이츠 POS\" 프로그램을 실행 하신 후 인쇄설정에서  Port는 \"{0}\", BaudRate는 \"{1}\"로 설정 하십시오.", comportOut, 9600);
          string portInfo = "\"쿠팡이츠 POS\" 프로그램 포트 : " + comportOut;

          labelDeliveryAppCoupangEatsPortInfo.Text = portInfo;
          labelDeliveryAppCoupangEatsConnectGuide.Text = connectDescription;
          labelDeliveryAppCoupangEatsConnectGuide.Visible = true;
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 쿠팡이츠) : 쿠팡이츠 원미수주서 출력 정보 수정
    /// </summary>
    private void updatelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo(string port, int baudRate)
    {
      // The prompt is set first so that an empty port, a zero or negative baud rate, or an
      // exception leaves "set the printer" showing.
      labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo.Text = "프린터 설정 하십시오.";

      try
      {
        if (!string.IsNullOrEmpty(port) && baudRate > 0)
        {
          string printInfo = string.Format("Port : \"{0}\", BaudRate : \"{1}\"", port, baudRate);
          labelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo.Text = printInfo;
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 쿠팡이츠) : 쿠팡이츠 원미수주서 출력 정보 수정
    /// </summary>
    private void updatelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo()
    {
      try
      {
        // Refreshes the label from the stored port and baud rate. An unset baud rate of 0 keeps
        // the prompt.
        updatelDeliveryAppCoupangEatsOriginalOrderPaperPrintInfo(Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_ORIGINAL_ORDER_PAPER_PRINT_PORT, Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE);
      }
      catch (Exception)
      {
      }
    }

    #endregion

    #region 배달앱 : 8. 배달특급

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 배달특급) : 배달특급 설치 가이드, 포트 설정 정보 수정
    /// </summary>
    /// <param name="comportIn">입력포트</param>
    /// <param name="comportOut">출력포트</param>
    private void updateDeliveryAppSpecialDeliveryInfomation(string comportIn, string comportOut)
    {
      // Defaults are set before the try so that missing ports or an exception leave the "connect
      // first" prompt showing and the guide hidden.
      labelDeliveryAppSpecialDeliveryPortInfo.Text = "\"배달특급 연결\" 버튼을 선택 하십시오.";
      labelDeliveryAppSpecialDeliveryConnectGuide.Text = "\"배달특급 연결\"이 필요합니다.";
      labelDeliveryAppSpecialDeliveryConnectGuide.Visible = false;

      try
      {
        if (!string.IsNullOrEmpty(comportIn) && !string.IsNullOrEmpty(comportOut))
        {
          // The baud rate in the guide is always 9600, independent of any stored value.
          string connectDescription = string.Format("\"배달특급 POS\" 프로그램을 실행 하신 후 인쇄설정에서  Port는 \"{0}\", BaudRate는 \"{1}\"로 설정 하십시오.", comportOut, 9600);
          string portInfo = "\"배달특급 POS\" 프로그램 포트 : " + comportOut;

          labelDeliveryAppSpecialDeliveryPortInfo.Text = portInfo;
          labelDeliveryAppSpecialDeliveryConnectGuide.Text = connectDescription;
          labelDeliveryAppSpecialDeliveryConnectGuide.Visible = true;
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 배달특급) : 배달특급 원미수주서 출력 정보 수정
    /// </summary>
    private void updatelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo(string port, int baudRate)
    {
      // The prompt is set first so that an empty port, a zero or negative baud rate, or an
      // exception leaves "set the printer" showing.
      labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo.Text = "프린터 설정 하십시오.";

      try
      {
        if (!string.IsNullOrEmpty(port) && baudRate > 0)
        {
          string printInfo = string.Format("Port : \"{0}\", BaudRate : \"{1}\"", port, baudRate);
          labelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo.Text = printInfo;
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 배달특급) : 배달특급 원미수주서 출력 정보 수정
    /// </summary>
    private void updatelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo()
    {
      try
      {
        // Refreshes the label from the stored port and baud rate. An unset baud rate of 0 keeps
        // the prompt.
        updatelDeliveryAppSpecialDeliveryOriginalOrderPaperPrintInfo(Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_ORIGINAL_ORDER_PAPER_PRINT_PORT, Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE);
      }
      catch (Exception)
      {
      }
    }

    #endregion

    #region 배달앱 : 9. 땡겨요

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 땡겨요) : 땡겨요 설치 가이드, 포트 설정 정보 수정
    /// </summary>
    /// <param name="comportIn">입력포트</param>
    /// <param name="comportOut">출력포트</param>
    private void updateDeliveryAppDdangyoInfomation(string comportIn, string comportOut)
    {
      // Defaults are set before the try so that missing ports or an exception leave the "connect
      // first" prompt showing and the guide hidden.
      labelDeliveryAppDdangyoPortInfo.Text = "\"땡겨요 연결\" 버튼을 선택 하십시오.";
      labelDeliveryAppDdangyoConnectGuide.Text = "\"땡겨요 연결\"이 필요합니다.";
      labelDeliveryAppDdangyoConnectGuide.Visible = false;

      try
      {
        if (!string.IsNullOrEmpty(comportIn) && !string.IsNullOrEmpty(comportOut))
        {
          // The baud rate in the guide is always 9600, independent of any stored value.
          string connectDescription = string.Format("\"땡겨요 POS\" 프로그램을 실행 하신 후 인쇄설정에서  Port는 \"{0}\", BaudRate는 \"{1}\"로 설정 하십시오.", comportOut, 9600);
          string portInfo = "\"땡겨요 POS\" 프로그램 포트 : " + comportOut;

          labelDeliveryAppDdangyoPortInfo.Text = portInfo;
          labelDeliveryAppDdangyoConnectGuide.Text = connectDescription;
          labelDeliveryAppDdangyoConnectGuide.Visible = true;
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 땡겨요) : 땡겨요 원미수주서 출력 정보 수정
    /// </summary>
    private void updatelDeliveryAppDdangyoOriginalOrderPaperPrintInfo(string port, int baudRate)
    {
      // The prompt is set first so that an empty port, a zero or negative baud rate, or an
      // exception leaves "set the printer" showing.
      labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo.Text = "프린터 설정 하십시오.";

      try
      {
        if (!string.IsNullOrEmpty(port) && baudRate > 0)
        {
          string printInfo = string.Format("Port : \"{0}\", BaudRate : \"{1}\"", port, baudRate);
          labelDeliveryAppDdangyoOriginalOrderPaperPrintInfo.Text = printInfo;
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 땡겨요) : 땡겨요 원미수주서 출력 정보 수정
    /// </summary>
    private void updatelDeliveryAppDdangyoOriginalOrderPaperPrintInfo()
    {
      try
      {
        // Refreshes the label from the stored port and baud rate. An unset baud rate of 0 keeps
        // the prompt.
        updatelDeliveryAppDdangyoOriginalOrderPaperPrintInfo(Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORIGINAL_ORDER_PAPER_PRINT_PORT, Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE);
      }
      catch (Exception)
      {
      }
    }

    #endregion

    #region 배달앱 : 8. 배달특급

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 배달특급) : 배달특급 사용여부 저장
    /// </summary>
    /// <param name="use">사용여부</param>
    private void saveDeliveryAppSpecialDeliveryUse(bool use)
    {
      try
      {
        Properties.Settings.Default.DELIVERY_APP_USE_SPECIAL_DELIVERY = use;

        // Turning the app off also clears both ports. Turning it back on does not restore them, so
        // the connection guide falls back to its prompt until the ports are saved again.
        if (!use)
        {
          // false 인경우 연동 포트 삭제
          Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_OUT = string.Empty;
          Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_IN = string.Empty;
        }

        // If saving throws, the exception is swallowed and the new values stay only in memory for
        // this run.
        savePropertiesSettings();
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 배달특급) : 배달특급 설정 포트설정을 저장
    /// </summary>
    private void saveDeliveryAppSpecialDeliveryPort(string comportIn, string comportOut)
    {
      try
      {
        // Ports are stored as given, with no check, so an empty or null value is saved too.
        Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_OUT = comportOut;
        Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_IN = comportIn;

        savePropertiesSettings();
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 배달특급) : 배달특급 주문서 출력여부 설정
    /// </summary>
    private void saveDeliveryAppSpecialDeliveryOrderPaperPrint(bool use)
    {
      try
      {
        // This method writes to the ORDER_PAPER_PRINT2 setting.
        Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_ORDER_PAPER_PRINT2 = use;

        savePropertiesSettings();
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 배달특급) : 배달특급 원미수주서 출력여부 설정
    /// </summary>
    private void saveDeliveryAppSpecialDeliveryOriginalOrderPaperPrint(bool use)
    {
      try
      {
        // Writes and saves only when the value actually changes, so repeating the current state
        // leaves the stored settings untouched.
        if (Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_ORIGINAL_ORDER_PAPER_PRINT != use)
        {
          Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_ORIGINAL_ORDER_PAPER_PRINT = use;

          savePropertiesSettings();
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 배달특급) : 배달특급 원미수주서 프린터에 설정한 포트
    /// </summary>
    /// <param name="port">프린터에 설정한 포트</param>
    /// <param name="baudRate">프린터에 설정한 통신속도</param>
    private void saveDeliveryAppSpecialDeliveryOriginalOrderPaperPrintPort(string port, int baudRate)
    {
      try
      {
        // Port and baud rate are stored unchecked. A zero baud rate or empty port makes the
        // print-info label show its prompt.
        Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_ORIGINAL_ORDER_PAPER_PRINT_PORT = port;
        Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE = baudRate;

        savePropertiesSettings();
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 배달특급) : 배달특급 알림음 사용 여부
    /// </summary>
    private void saveDeliveryAppSpecialDeliveryNotificationSound(bool use)
    {
      try
      {
        Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_NOTIFICATION_SOUND = use;

        savePropertiesSettings();
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 배달특급) : 배달특급 물리포트 활성화 여부
    /// </summary>
    private void saveDeliveryAppSpecialDeliveryUsePhysicalPort(bool use)
    {
      try
      {
        Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_USE_PHYSICAL_PORT = use;

        savePropertiesSettings();
      }
      catch (Exception)
      {
      }
    }

    #endregion

    #region 배달앱 : 9. 땡겨요

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 땡겨요) : 땡겨요 사용여부 저장
    /// </summary>
    /// <param name="use">사용여부</param>
    private void saveDeliveryAppDdangyoUse(bool use)
    {
      try
      {
        Properties.Settings.Default.DELIVERY_APP_USE_DDANGYO = use;

        // Turning the app off also clears both ports. Turning it back on does not restore them, so
        // the connection guide falls back to its prompt until the ports are saved again.
        if (!use)
        {
          // false 인경우 연동 포트 삭제
          Properties.Settings.Default.DELIVERY_APP_DDANGYO_OUT = string.Empty;
          Properties.Settings.Default.DELIVERY_APP_DDANGYO_IN = string.Empty;
        }

        // If saving throws, the exception is swallowed and the new values stay only in memory for
        // this run.
        Properties.Settings.Default.Save();
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 땡겨요) : 땡겨요 설정 포트설정을 저장
    /// </summary>
    private void saveDeliveryAppDdangyoPort(string comportIn, string comportOut)
    {
      try
      {
        // Ports are stored as given, with no check, so an empty or null value is saved too.
        Properties.Settings.Default.DELIVERY_APP_DDANGYO_OUT = comportOut;
        Properties.Settings.Default.DELIVERY_APP_DDANGYO_IN = comportIn;

        Properties.Settings.Default.Save();
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 땡겨요) : 땡겨요 주문서 출력여부 설정
    /// </summary>
    private void saveDeliveryAppDdangyoOrderPaperPrint(bool use)
    {
      try
      {
        Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORDER_PAPER_PRINT = use;

        Properties.Settings.Default.Save();
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 땡겨요) : 땡겨요 원미수주서 출력여부 설정
    /// </summary>
    private void saveDeliveryAppDdangyoOriginalOrderPaperPrint(bool use)
    {
      try
      {
        // Writes and saves only when the value actually changes, so repeating the current state
        // leaves the stored settings untouched.
        if (Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORIGINAL_ORDER_PAPER_PRINT != use)
        {
          Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORIGINAL_ORDER_PAPER_PRINT = use;

          Properties.Settings.Default.Save();
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 땡겨요) : 땡겨요 원미수주서 프린터에 설정한 포트
    /// </summary>
    /// <param name="port">프린터에 설정한 포트</param>
    /// <param name="baudRate">프린터에 설정한 통신속도</param>
    private void saveDeliveryAppDdangyoOriginalOrderPaperPrintPort(string port, int baudRate)
    {
      try
      {
        // Port and baud rate are stored unchecked. A zero baud rate or empty port makes the
        // print-info label show its prompt.
        Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORIGINAL_ORDER_PAPER_PRINT_PORT = port;
        Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE = baudRate;

        Properties.Settings.Default.Save();
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 땡겨요) : 땡겨요 알림음 사용 여부
    /// </summary>
    private void saveDeliveryAppDdangyoNotificationSound(bool use)
    {
      try
      {
        Properties.Settings.Default.DELIVERY_APP_DDANGYO_NOTIFICATION_SOUND = use;

        Properties.Settings.Default.Save();
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// [Online 기초정보 관리] - (배달앱 - 땡겨요) : 땡겨요 물리포트 활성화 여부
    /// </summary>
    private void saveDeliveryAppDdangyoUsePhysicalPort(bool use)
    {
      try
      {
        Properties.Settings.Default.DELIVERY_APP_DDANGYO_USE_PHYSICAL_PORT = use;

        Properties.Settings.Default.Save();
      }
      catch (Exception)
      {
      }
    }

    #endregion
  }
}
