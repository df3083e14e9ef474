using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.prvision;
using System;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.openapi.acct
{
    /// <summary>
    /// 매장 테이블(층, 테이블) API. 현재 로그인 토큰을 사용합니다.
    /// </summary>
    public class Table
    {
        /// <summary>
        /// 층과 테이블 정보 내려받기
        /// </summary>
        public static RestApiResult<TableInfoRes> getTableInfo()
        {
            return OpenApi.callApiGet<TableInfoRes>(
                new Uri(new Uri(ProvisionManager.Provision.acct), "table"),
                OpenApi.authorizationHeader(GlobalValue.LoginAuthorization), 60);
        }

        /// <summary>
        /// 서버 테이블 정보의 마지막 수정 정보
        /// </summary>
        public static RestApiResult<TableLastUpdateInfoRes> getTableLastUpdateInfo()
        {
            return OpenApi.callApiGet<TableLastUpdateInfoRes>(
                new Uri(new Uri(ProvisionManager.Provision.acct), "table/last-update"),
                OpenApi.authorizationHeader(GlobalValue.LoginAuthorization), 60);
        }

        /// <summary>
        /// 층과 테이블 정보 올리기 (서버 정보를 대체)
        /// </summary>
        public static RestApiResult<TableCommonRes> uploadTableInfo(UploadTableInfo uploadTableInfo)
        {
            return OpenApi.callApiPostJson<TableCommonRes>(
                new Uri(new Uri(ProvisionManager.Provision.acct), "table"),
                OpenApi.authorizationHeader(GlobalValue.LoginAuthorization), uploadTableInfo, 60);
        }

        /// <summary>
        /// 서버의 층 정보를 DB 의 층 정보로 복사합니다. 날짜는 읽을 수 있을 때만 복사합니다.
        /// </summary>
        public static void CopyFloorInfoResToTFloor(FloorInfoRes floorInfoRes, ref TFloor floor)
        {
            if (floorInfoRes == null || floor == null)
            {
                return;
            }
            floor.floor_id = floorInfoRes.floor_id;
            floor.floor_name = floorInfoRes.floor_name;
            floor.floor_status = floorInfoRes.floor_status;
            floor.floor_color = floorInfoRes.floor_color;
            floor.floor_rows = floorInfoRes.floor_rows;
            floor.floor_cols = floorInfoRes.floor_cols;
            floor.display_order = floorInfoRes.display_order;
            DateTime date;
            if (DateTime.TryParse(floorInfoRes.create_date, out date))
            {
                floor.create_date = date;
            }
            if (DateTime.TryParse(floorInfoRes.update_date, out date))
            {
                floor.update_date = date;
            }
        }
    }
}
