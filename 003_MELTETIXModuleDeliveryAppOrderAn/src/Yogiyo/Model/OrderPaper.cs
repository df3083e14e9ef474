/*
 * Order paper for the 요기요 app: the constructors pass that fixed app name, with or without sub, to
 * DeliveryAppOrderPaper, and FromJson builds one from JSON text.
 */
using System;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using Newtonsoft.Json;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.Model
{
    public class OrderPaper : DeliveryAppOrderPaper
    {
        public OrderPaper() : base("요기요")
        {
        }

        public OrderPaper(string sub) : base("요기요", sub)
        {
        }

        /// <summary>
        /// 알림 서버가 보낸 JSON 주문서를 읽는다. 읽을 수 없으면 null.
        /// </summary>
        public static OrderPaper FromJson(string json)
        {
            try
            {
                // A null argument or malformed JSON makes Json.NET throw, and the catch turns that
                // into null.
                return JsonConvert.DeserializeObject<OrderPaper>(json);
            }
            catch (Exception)
            {
            }
            return null;
        }
    }
}
