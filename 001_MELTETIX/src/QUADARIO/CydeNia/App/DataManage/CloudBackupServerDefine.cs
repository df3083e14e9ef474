/*
 * Server response codes for cloud backup: 0 is a generic error, 1 to 6 mark success per request
 * kind, the 1000s are request errors and the 2000s restore errors.
 */
namespace QUADARIO.CydeNia.App.DataManage
{

  public enum ESERVER_RES
  {
    CB_RES_COMMON_ERROR = 0,
    CB_RES_COMMON_SUCCESS = 1,

    CB_RES_BACKUP_SUCCESS = 2,
    CB_RES_CANCEL_BACKUP_SUCCESS = 3,

    CB_RES_RESTORE_START_SUCCESS = 4,
    CB_RES_RESTORE_SEND_NUMBER_SUCCES = 5,
    CB_RES_RESTORE_CHECK_CER_NO_SUCCES = 6,

    CB_RES_ERR_NOT_JSON_FORMAT = 1000,
    CB_RES_ERR_NOT_PAID_USER = 1001,
    CB_RES_ERR_NOT_BACKUP_TIME = 1002,
    CB_RES_ERR_PROCESS_MAX_COUNT = 1003,
    CB_RES_ERR_DB = 1004,
    CB_RES_ERR_ALREADY_PROCESSING_USER = 1005,
    CB_RES_ERR_NO_PERMISSION_BACKUP = 1006,
    CB_RES_ERR_BACKUP_FILE_SIZE = 1007,
    CB_RES_ERR_OVER_MANUAL_UPDATE_CNT_OF_DAY = 1008,

    CB_RES_ERR_RESTORE_COMMON = 2000,
    CB_RES_ERR_FAILED_CHECK_CER_NUMBER = 2001,
  }


  /// <summary>
  /// Starts at 1, so a default 0 matches neither member.
  /// </summary>
  public enum ECHECK_DRIVE_SPACE_RET
  {
    SUCCESS = 1,
    ERROR = 2,
  }
}
