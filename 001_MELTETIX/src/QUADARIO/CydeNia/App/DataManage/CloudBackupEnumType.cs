/*
 * Step states for cloud backup and restore; NONE is 0 in both, the default for an unset state.
 */
namespace QUADARIO.CydeNia.App.DataManage
{

  public enum ECLOUD_BACKUP_STATUS
  {
    NONE,
    REQ_APPROVAL,
    COMPRESS,
    UPLOAD,
  }


  public enum ECLOUD_RESTORE_STATUS
  {
    NONE,
    REQ_START,
    REQ_CER_NUMBER,
    REQ_CHECK_CER_NUMBER,
    RES_CHECK_CER_SUCCESS,
    DOWLOAD,
    EXTRACT
  }

}
