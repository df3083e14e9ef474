/*
 * Finds one of the user's partner order-app companies in GlobalValue by any of its identifying
 * values, and builds that company's API caller on first request. The caller is cached on the
 * company object, so later calls reuse it. getAppOrderCompanyWmpo chains the lookup with a filter
 * over the registered store users.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MELTETIX.ModooPos.App.appOrder
{
    /// <summary>
    /// 사용자의 제휴 주문앱(주문처) 정보
    /// </summary>
    public class AppOrderCommon
    {
        /// <summary>
        /// 주문처 ID, 주문처(ORDER_FROM), 코드 또는 이름으로 찾습니다. 없으면 null.
        /// </summary>
        public static AppOrderCompany getAppOrderCompany(string appOrderCompany)
        {
            if (string.IsNullOrEmpty(appOrderCompany))
            {
                return null;
            }
            // Returns the first company in list order whose ID, ORDER_FROM, CODE or NAME equals
            // the input, using a case-sensitive comparison; null if the company list is null.
            return GlobalValue.UserAppOrderCompanies?.FirstOrDefault(o =>
                string.Compare(o.ID, appOrderCompany) == 0
                || string.Compare(o.ORDER_FROM, appOrderCompany) == 0
                || string.Compare(o.CODE, appOrderCompany) == 0
                || string.Compare(o.NAME, appOrderCompany) == 0);
        }

        /// <summary>
        /// 주문처의 API 호출 객체. INSTANCE 에 타입 이름이 있으면 그 타입을, 없으면 기본 REST 호출을 만듭니다.
        /// </summary>
        public static IAppOrderAPIMapper getAppOrderAPIMapper(AppOrderCompany company)
        {
            if (company == null)
            {
                return null;
            }
            // The mapper is built once per company object, so a change to INSTANCE after the first
            // call is not picked up.
            if (company.AppOrderAPIMapper == null)
            {
                IAppOrderAPIMapper mapper = null;
                if (!string.IsNullOrEmpty(company.INSTANCE))
                {
                    Type type = Type.GetType(company.INSTANCE);
                    if (type != null)
                    {
                        // An unresolvable type name or a type not implementing IAppOrderAPIMapper
                        // leaves mapper null, which falls back to the default caller below.
                        mapper = Activator.CreateInstance(type) as IAppOrderAPIMapper;
                    }
                }
                mapper = mapper ?? new AppOrderAPIMapper();
                mapper.setCompany(company);
                company.AppOrderAPIMapper = mapper;
            }
            return company.AppOrderAPIMapper;
        }

        /// <summary>
        /// 위메프오 주문처에 등록된 사용자 매장 목록
        /// </summary>
        public static List<AppOrderCompanyUser> getAppOrderCompanyWmpo()
        {
            AppOrderCompany company = getAppOrderCompany(QUADARIO.CydeNia.App.Model.OrderFrom.DELIVERY_APP_WMPO_NAME);
            if (company == null)
            {
                return null;
            }
            // Keeps only store-user rows whose ID equals the company's ID.
            return GlobalValue.UserAppOrderCompanyUsers?.Where(o => string.Compare(o.ID, company.ID) == 0).ToList();
        }
    }
}
