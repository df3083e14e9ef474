/*
 * Abstract base for one line of an order, holding goods identity, quantity, price, discount and
 * cooking/serving state. It computes nothing itself; each subclass fills the amount fields through
 * calculate.
 */
using System;
using TR;

namespace QUADARIO.CydeNia.App.V2.Model 
{
    public abstract class V2OrderDetail
    {
        public string ORDER_NO { get; set; }
        public string ORDER_NO_SUB { get; set; }
        public string ORDER_ITEM_ID { get; set; }
        public int DISPLAY_ORDER { get; set; }
        public string GOODS_ID { get; set; }
        public string GOODS_CATEGORY_ID { get; set; }
        public string RELATION_CODE { get; set; }
        public string NAME { get; set; }
        public int QUANTITY { get; set; }                   //수량
        public int PRICE { get; set; }                      //가격
        /// <summary>
        /// The field comment describes price times quantity; for example, PRICE 5000 with QUANTITY
        /// 3 gives AMOUNT 15000.
        /// </summary>
        public int AMOUNT { get; set; }                     //가격*수량
        public int TOTAL_AMOUNT { get; set; }               //하위메뉴 포함 총금액
        public bool APPLYDISCOUNT { get; set; }             //할인적용여부 default true
        public int DISCOUNTRATE { get; set; }               //할인율
        public int DISCOUNT_AMOUNT { get; set; }            //할인금액
        public int DISCOUNTED_AMOUNT { get; set; }          //할인된금액
        public int DISCOUNTED_TOTAL_AMOUNT { get; set; }    //하위메뉴 포함 할인된 총금액
        public string ORDER_TYPE_SUB { get; set; }          //식사 메뉴는 T 하위메뉴는 S
        public string SUB_MENU_NOTE { get; set; }           //하위메뉴 1단 출력 문구
        public string ORDER_GOODS_MEMO { get; set; }        //상품별 주문메모
        public DateTime CREATE_DATE { get; set; }
        public DateTime UPDATE_DATE { get; set; }
        /// <summary>
        /// Kept apart from DISPLAY_ORDER, so a line can carry two ordering values.
        /// </summary>
        public int T_GOODS_DISPLAY_ORDER { get; set; }
        public string COOKING_STATUS { get; set; }
        public string SERVING_STATUS { get; set; }
        // 상품의 설정값들
        public string GOODS_COOKING_STATUS { get; set; }
        public string GOODS_SERVING_STATUS { get; set; }
        /// <summary>
        /// Each subclass decides how to fill the amount and discount fields. needCalculate defaults
        /// to true, so a plain calculate() call passes true.
        /// </summary>
        public abstract void calculate(bool needCalculate = true);
    }
}
