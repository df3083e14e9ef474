/*
 * Reads notices from the account server: the latest popup and a paged list for one board. Each
 * call resolves its path against the provision acct address and sends the caller's token through
 * OpenApi.callApiGet with a 60 second limit.
 */
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.model.openapi.acct.response;
using MELTETIX.ModooPos.App.prvision;
using System;
using System.Collections.Generic;

namespace MELTETIX.ModooPos.App.openapi.acct
{
    /// <summary>
    /// 게시판 API
    /// </summary>
    public class Board
    {
        /// <summary>
        /// 최근 팝업 공지
        /// </summary>
        public static RestApiResult<BoardPopupResponse> getLastPopup(string authorization)
        {
            return OpenApi.callApiGet<BoardPopupResponse>(
                new Uri(new Uri(ProvisionManager.Provision.acct), "board/popup/last"),
                OpenApi.authorizationHeader(authorization), 60);
        }

        /// <summary>
        /// 게시판 글 목록 (page 는 1 부터)
        /// </summary>
        public static RestApiResult<BoardListResponse> list(string authorization, int board_id, int per_page, int page)
        {
            // Both numbers are turned into strings and are never null, so per_page and page always
            // appear in the query, e.g. "board/3/list?per_page=20&page=1".
            Uri url = OpenApi.appendQuery(new Uri(new Uri(ProvisionManager.Provision.acct), string.Format("board/{0}/list", board_id)),
                new Dictionary<string, string>
                {
                    {"per_page", per_page.ToString()},
                    {"page", page.ToString()},
                });
            return OpenApi.callApiGet<BoardListResponse>(url, OpenApi.authorizationHeader(authorization), 60);
        }
    }
}
