/*
 * Models order line items, their option lines and history snapshots of both, and computes their
 * amounts. A V2OrderGoods owns a list of V2OrderGoodsOption entries. Its calculate method pushes
 * its own discount flag and rate onto every non-null option, lets each option compute its own
 * amounts, and then sums the option amounts into the line total. getModifiedOption compares the
 * line's current options against a new list and returns cloned entries whose QUANTITY holds the
 * change. The two history classes copy a line or an option through SetData and stamp it with a
 * caller-supplied modification number.
 */
using MELTETIX.ModooPos.App.model.db;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QUADARIO.CydeNia.App.V2.Model
{
    /// <summary>
    /// Flat snapshot of a V2OrderGoods. SetData copies every field except CREATE_DATE, so that
    /// value must be set separately.
    /// </summary>
    public class V2OrderGoodsHistory
    {
        /// <summary>일자 + POS_NO + 매출번호</summary>
        public string ORDER_NO { get; set; }
        /// <summary>수정번호</summary>
        public int MODIFY_NO { get; set; }

        /// <summary>주문상품ID</summary>
        public string ORDER_ITEM_ID { get; set; }
        /// <summary>소팅순서 (TNO 구분에 의해 동일TNO라면 DISPLAY_ORDER은 1씩 증가, 동일TNO 내에서는 0, 다른TNO는 +1)</summary>
        public int DISPLAY_ORDER { get; set; }
        /// <summary>상품ID</summary>
        public string GOODS_ID { get; set; }
        public string ORDER_TYPE_SUB { get; set; }
        /// <summary>상품명</summary>
        public string NAME { get; set; }
        /// <summary>주문수량</summary>
        public int QUANTITY { get; set; }
        /// <summary>상품단가</summary>
        public int PRICE { get; set; }
        /// <summary>주문금액</summary>
        public int AMOUNT { get; set; }
        /// <summary>합계금액</summary>
        public int TOTAL_AMOUNT { get; set; }
        /// <summary>할인여부</summary>
        public bool APPLYDISCOUNT { get; set; }
        /// <summary>주문상품 생성일시</summary>
        public DateTime CREATE_DATE { get; set; }

        /// <summary>할인율</summary>
        public int DISCOUNTRATE { get; set; }

        /// <summary>Json 형식의 셋트메뉴 구성 정보</summary>
        public string SUB_MENU_NOTE { get; set; }

        /// <summary>상품별 메모</summary>
        public string ORDER_GOODS_MEMO { set; get; }

        /// <summary>
        /// Starts MODIFY_NO at 1 and all amounts at zero. DISCOUNTRATE keeps its default of 0, and
        /// the string keys stay null.
        /// </summary>
        public V2OrderGoodsHistory()
        {
            MODIFY_NO = 1;
            QUANTITY = 0;
            PRICE = 0;
            AMOUNT = 0;
            TOTAL_AMOUNT = 0;
            APPLYDISCOUNT = false;
            SUB_MENU_NOTE = null;
            ORDER_GOODS_MEMO = null;
        }

        /// <summary>
        /// Does not chain to the parameterless constructor. If SetData rejects its input, the
        /// object keeps pure type defaults, so MODIFY_NO stays 0 rather than 1.
        /// </summary>
        public V2OrderGoodsHistory(V2OrderGoods v2OrderGoods, int modifyNo)
        {
            this.SetData(v2OrderGoods, modifyNo);
        }

        /// <summary>
        /// Returns false and leaves every field untouched when the source is null or modifyNo is
        /// zero or negative. Otherwise it copies field by field, so strings are shared by
        /// reference.
        /// </summary>
        public bool SetData(V2OrderGoods v2OrderGoods, int modifyNo)
        {
            if (v2OrderGoods == null)
            {
                return false;
            }

            if (modifyNo <= 0)
            {
                return false;
            }

            ORDER_NO = v2OrderGoods.ORDER_NO;
            MODIFY_NO = modifyNo;
            ORDER_ITEM_ID = v2OrderGoods.ORDER_ITEM_ID;
            DISPLAY_ORDER = v2OrderGoods.DISPLAY_ORDER;
            GOODS_ID = v2OrderGoods.GOODS_ID;
            ORDER_TYPE_SUB = v2OrderGoods.ORDER_TYPE_SUB;
            NAME = v2OrderGoods.NAME;
            QUANTITY = v2OrderGoods.QUANTITY;
            PRICE = v2OrderGoods.PRICE;
            AMOUNT = v2OrderGoods.AMOUNT;
            TOTAL_AMOUNT = v2OrderGoods.TOTAL_AMOUNT;
            APPLYDISCOUNT = v2OrderGoods.APPLYDISCOUNT;
            DISCOUNTRATE = v2OrderGoods.DISCOUNTRATE;
            SUB_MENU_NOTE = v2OrderGoods.SUB_MENU_NOTE;
            ORDER_GOODS_MEMO = v2OrderGoods.ORDER_GOODS_MEMO;

            return true;
        }

        /// <summary>
        /// Shallow copy returned as object, so callers must cast it back.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }


    public class V2OrderGoodsOption : ICloneable
    {
        /// <summary>
        /// Scratch flag that getModifiedOption uses to mark an option as matched. That method
        /// clears it on both lists before matching.
        /// </summary>
        public bool CheckedChange = false;
        #region Property

        /// <summary>주문번호</summary>
        public string ORDER_NO { get; set; }
        /// <summary>주문상품ID</summary>
        public string ORDER_ITEM_ID { get; set; }
        /// <summary>상품ID</summary>
        public string GOODS_ID { get; set; }

        /// <summary>카테고리옵션ID</summary>
        public string GOODS_OPTION_CATEGORY_ID { get; set; }
        /// <summary>옵션ID</summary>
        public string GOODS_OPTION_ID { get; set; }
        /// <summary>필수여부</summary>
        public string GOODS_OPTION_REQUIRED { get; set; }
        /// <summary>1상품 n옵션의 경우 설정</summary>
        public string RELATION_CODE { get; set; }
        /// <summary>소팅순서</summary>
        public int DISPLAY_ORDER { get; set; }
        /// <summary>옵션 순서</summary>
        public int OPTION_DISPLAY_ORDER { get; set; }
        /// <summary>상품명</summary>
        public string NAME { get; set; }
        /// <summary>수량</summary>
        public int QUANTITY { get; set; }
        /// <summary>상품단가</summary>
        public int PRICE { get; set; }
        /// <summary>금액</summary>
        public int AMOUNT { get; set; }
        /// <summary>할인여부</summary>
        public bool APPLYDISCOUNT { get; set; }
        /// <summary>할인율</summary>
        public int DISCOUNTRATE { get; set; }
        /// <summary>할인금액</summary>
        public int DISCOUNTED_AMOUNT { get; set; }

        public DateTime CREATE_DATE { get; set; }
        public DateTime UPDATE_DATE { get; set; }
        /// <summary>백엔드 객체 생성시 사용</summary>
        public int T_GOODS_OPTION_DISPLAY_ORDER { get; set; }
        /// <summary>옵션 카테고리 (옵션 정렬에 사용)</summary>
        public V2GoodsOptionCategory T_GOODS_OPTION_CATEGORY { get; set; }

        #endregion

        #region Modoo

        /// <summary>
        /// 연결 상품ID
        /// </summary>
        public string LINK_GOODS_ID { get; set; }

        /// <summary>
        /// 연결 상품 정보
        /// </summary>
        public TGoods LinkGoods { set; get; }

        /// <summary>
        /// 조리상태
        /// 0:초기값,1:조리대기,2:조리중,3:조리완료,9:소팅계산
        /// </summary>
        public string COOKING_STATUS { get; set; }

        /// <summary>
        /// 조리상태
        /// 0:초기화,1:서빙대기,2:서빙완료
        /// </summary>
        public string SERVING_STATUS { get; set; }

        #endregion



        /// <summary>
        /// Shallow copy: LinkGoods and T_GOODS_OPTION_CATEGORY still point to the same objects as
        /// the source.
        /// </summary>
        public object Clone()
        {
            V2OrderGoodsOption option = this.MemberwiseClone() as V2OrderGoodsOption;

            return option;
        }

        /// <summary>
        /// DISCOUNTED_AMOUNT is the amount left after the discount, not the discount itself.
        /// Example: PRICE 1500 and QUANTITY 2 give AMOUNT 3000; with APPLYDISCOUNT and DISCOUNTRATE
        /// 10 it becomes (int)(3000 * 90 * 0.01) = 2700, with the fraction cut off. If the flag is
        /// off or the rate is 0 or below, it equals AMOUNT.
        /// </summary>
        public void calcuate()
        {
            AMOUNT = PRICE * QUANTITY;
            DISCOUNTED_AMOUNT = (APPLYDISCOUNT && DISCOUNTRATE > 0) ? (int)((float)AMOUNT * (float)(100 - DISCOUNTRATE) * .01) : AMOUNT;// 할인금액 제외            
        }

        /// <summary>
        /// Two options match when ORDER_NO, ORDER_ITEM_ID, GOODS_ID and GOODS_OPTION_ID are all
        /// equal as ordinal strings. A null field on the left throws inside the try, and the catch
        /// turns that into false. So two options that both have a null key never match, and neither
        /// do two null arguments.
        /// </summary>
        public static bool isSameOrder(V2OrderGoodsOption left, V2OrderGoodsOption right)
        {
            try
            {
                if (left == null || right == null)
                    return false;

                if (left.ORDER_NO.Equals(right.ORDER_NO) &&
                    left.ORDER_ITEM_ID.Equals(right.ORDER_ITEM_ID) &&
                    left.GOODS_ID.Equals(right.GOODS_ID) &&
                    left.GOODS_OPTION_ID.Equals(right.GOODS_OPTION_ID))
                {
                    return true;
                }
            }
            catch (Exception e) { }

            return false;
        }

        /// <summary>
        /// Same match as isSameOrder without comparing ORDER_NO. This lets an option be paired with
        /// one that has no order number assigned yet; null key fields again yield false.
        /// </summary>
        public static bool isSameOrderWithoutOrderNo(V2OrderGoodsOption left, V2OrderGoodsOption right)
        {
            try
            {
                if (left == null || right == null)
                    return false;

                if (left.ORDER_ITEM_ID.Equals(right.ORDER_ITEM_ID) &&
                    left.GOODS_ID.Equals(right.GOODS_ID) &&
                    left.GOODS_OPTION_ID.Equals(right.GOODS_OPTION_ID))
                {
                    return true;
                }
            }
            catch (Exception e) { }

            return false;
        }

        public bool isSameOrder(V2OrderGoodsOption right)
        {
            return V2OrderGoodsOption.isSameOrder(this, right);
        }

        public bool isSameOrderWithoutOrderNo(V2OrderGoodsOption right)
        {
            return V2OrderGoodsOption.isSameOrderWithoutOrderNo(this, right);
        }
    }

    /// <summary>
    /// Snapshot of a single option. It keeps the identity fields, the display order and the
    /// undiscounted amounts, but not the discount fields.
    /// </summary>
    public class V2OrderGoodsOptionHistory
    {
        /// <summary>일자 + POS_NO + 매출번호</summary>
        public string ORDER_NO { get; set; }
        /// <summary>수정번호</summary>
        public int MODIFY_NO { get; set; }

        /// <summary>주문상품ID</summary>
        public string ORDER_ITEM_ID { get; set; }
        /// <summary>상품ID</summary>
        public string GOODS_ID { get; set; }
        /// <summary>옵션ID</summary>
        public string GOODS_OPTION_ID { get; set; }

        /// <summary>연결 상품ID</summary>
        public string LINK_GOODS_ID { get; set; }
        /// <summary>소팅순서</summary>
        public int DISPLAY_ORDER { get; set; }
        /// <summary>옵션 순서</summary>
        public int OPTION_DISPLAY_ORDER { get; set; }
        /// <summary>상품명</summary>
        public string NAME { get; set; }
        /// <summary>주문수량</summary>
        public int QUANTITY { get; set; }
        /// <summary>상품단가</summary>
        public int PRICE { get; set; }
        /// <summary>주문금액</summary>
        public int AMOUNT { get; set; }

        public DateTime CREATE_DATE { get; set; }

        public V2OrderGoodsOptionHistory()
        {
            MODIFY_NO = 1;
            QUANTITY = 0;
            PRICE = 0;
            AMOUNT = 0;
        }

        /// <summary>
        /// Like the goods history constructor, this leaves MODIFY_NO at 0 when SetData rejects its
        /// input.
        /// </summary>
        public V2OrderGoodsOptionHistory(V2OrderGoodsOption v2OrderGoodsOption, int modifyNo)
        {
            this.SetData(v2OrderGoodsOption, modifyNo);
        }

        /// <summary>
        /// Rejects a null source or a modifyNo of zero or less without changing anything.
        /// CREATE_DATE is not copied.
        /// </summary>
        public bool SetData(V2OrderGoodsOption v2OrderGoodsOption, int modifyNo)
        {
            if (v2OrderGoodsOption == null)
            {
                return false;
            }

            if (modifyNo <= 0)
            {
                return false;
            }

            ORDER_NO = v2OrderGoodsOption.ORDER_NO;
            MODIFY_NO = modifyNo;
            ORDER_ITEM_ID = v2OrderGoodsOption.ORDER_ITEM_ID;
            GOODS_ID = v2OrderGoodsOption.GOODS_ID;
            GOODS_OPTION_ID = v2OrderGoodsOption.GOODS_OPTION_ID;
            LINK_GOODS_ID = v2OrderGoodsOption.LINK_GOODS_ID;
            DISPLAY_ORDER = v2OrderGoodsOption.DISPLAY_ORDER;
            OPTION_DISPLAY_ORDER = v2OrderGoodsOption.OPTION_DISPLAY_ORDER;
            NAME = v2OrderGoodsOption.NAME;
            QUANTITY = v2OrderGoodsOption.QUANTITY;
            PRICE = v2OrderGoodsOption.PRICE;
            AMOUNT = v2OrderGoodsOption.AMOUNT;

            return true;
        }
    }

    /// <summary>
    /// Order line that owns its option lines. The amount fields used by calculate are inherited
    /// from V2OrderDetail.
    /// </summary>
    public class V2OrderGoods : V2OrderDetail, ICloneable
    {
        public bool CheckedChange = false;

        public TGoods goods { get; set; }
        /// <summary>
        /// Null until assigned. HasOptionMenu, calculate and getModifiedOption all treat null the
        /// same as an empty list.
        /// </summary>
        public List<V2OrderGoodsOption> options { get; set; } = null;
        /// <summary>상품 판매 정보 ID</summary>
        public string PRODUCT_ID { get; set; }
        /// <summary>취소 구분 (0: 정상)</summary>
        public int CANCEL_CLASSIFICATION { get; set; }
        /// <summary>주문 상품 종류 (TGoods.EOrderType)</summary>
        public string ORDER_TYPE { get; set; }

        #region Inherit Property

        /// <summary>
        /// 옵션 메뉴가 존재한다.
        /// </summary>
        public bool HasOptionMenu
        {
            get
            {
                return options != null && options.Count > 0;
            }
        }

        #endregion




        /// <summary>
        /// ICloneable 인터페이스
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Shallow copy: the clone shares the same options list object, so adding to or
            // removing from one affects the other.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Gives the copy its own list of cloned options only when there is at least one. A null or
        /// empty list is shared with the original, and goods is always shared. Every entry must be
        /// non-null, because each one is cloned.
        /// </summary>
        public V2OrderGoods DeepCopy()
        {
            V2OrderGoods o = MemberwiseClone() as V2OrderGoods;

            if ((options?.Count ?? 0) > 0)
            {
                o.options = new List<V2OrderGoodsOption>();
                this.options?.ForEach(m =>
                {
                    o.options.Add(m.Clone() as V2OrderGoodsOption);
                });
            }

            return o;
        }

        /// <summary>
        /// Does nothing when needCalculate is false. Otherwise it overwrites every option's
        /// discount settings with the line's own before recalculating it, so options cannot keep a
        /// separate rate.
        /// </summary>
        public override void calculate(bool needCalculate = true)
        {
            if (needCalculate)
            {
                AMOUNT = PRICE * QUANTITY;
                DISCOUNTED_AMOUNT = (APPLYDISCOUNT&&DISCOUNTRATE > 0) ? (int)((float)AMOUNT * (float)(100 - DISCOUNTRATE) * .01) : AMOUNT;// 할인금액 제외

                if (this.options != null)
                {
                    foreach (var option in this.options)
                    {
                        if (option == null)
                        {
                            continue;
                        }
                        option.APPLYDISCOUNT = this.APPLYDISCOUNT;
                        option.DISCOUNTRATE = this.DISCOUNTRATE;
                        option.calcuate();
                    }
                }

                // Sums the undiscounted option AMOUNT values, and the discount is then applied
                // once to the total. Example: 5000 x 2 = 10000, plus an option 500 x 2 = 1000,
                // gives TOTAL_AMOUNT 11000; at 10% DISCOUNTED_TOTAL_AMOUNT is (int)(11000 * 90 *
                // 0.01) = 9900.
                var optionAmount = this.options == null ? 0 : this.options.Sum(o => o.AMOUNT);
                TOTAL_AMOUNT = AMOUNT + optionAmount + 0;
                DISCOUNTED_TOTAL_AMOUNT = (APPLYDISCOUNT && DISCOUNTRATE > 0) ? (int)((float)TOTAL_AMOUNT * (float)(100 - DISCOUNTRATE) * .01) : TOTAL_AMOUNT;
            }
        }

        /// <summary>
        /// Compares the line by ORDER_NO, ORDER_ITEM_ID and GOODS_ID only, ignoring options. A null
        /// key on the left is caught and reported as false.
        /// </summary>
        public static bool isSameOrder(V2OrderGoods left, V2OrderGoods right)
        {
            try
            {
                if (left == null || right == null)
                    return false;

                if (left.ORDER_NO.Equals(right.ORDER_NO) &&
                    left.ORDER_ITEM_ID.Equals(right.ORDER_ITEM_ID) &&
                    left.GOODS_ID.Equals(right.GOODS_ID))
                {
                    return true;
                }
            }
            catch (Exception e) { }

            return false;
        }

        /// <summary>
        /// Line match without ORDER_NO, with the same null handling as isSameOrder.
        /// </summary>
        public static bool isSameOrderWithoutOrderNo(V2OrderGoods left, V2OrderGoods right)
        {
            try
            {
                if (left == null || right == null)
                    return false;

                if (left.ORDER_ITEM_ID.Equals(right.ORDER_ITEM_ID) &&
                    left.GOODS_ID.Equals(right.GOODS_ID))
                {
                    return true;
                }
            }
            catch (Exception e) { }

            return false;
        }

        public bool isSameOrder(V2OrderGoods v2OrderGoods)
        {
            return V2OrderGoods.isSameOrder(this, v2OrderGoods);
        }

        public bool isSameOrderWithoutOrderNo(V2OrderGoods v2OrderGoods)
        {
            return V2OrderGoods.isSameOrderWithoutOrderNo(this, v2OrderGoods);
        }

        /// <summary>
        /// 수정된 옵션을 리턴 (-값 포함)
        /// </summary>
        /// <param name="v2OrderGoodsOptionList"></param>
        /// <returns></returns>
        public List<V2OrderGoodsOption> getModifiedOption(IList<V2OrderGoodsOption> v2OrderGoodsOptionList)
        {
            try
            {
                List<V2OrderGoodsOption> option = new List<V2OrderGoodsOption>();

                // A null new list returns null even when this line has options, so removals are
                // not reported in that case.
                if (v2OrderGoodsOptionList == null)
                {
                    return null;
                }

                // Clearing the flags on both sides first makes the result depend only on this
                // call's matching.
                this.options?.ForEach(m => m.CheckedChange = false);
                foreach (var modifyOption in v2OrderGoodsOptionList)
                {
                    modifyOption.CheckedChange = false;
                }

                foreach (var orgOption in this.options ?? new List<V2OrderGoodsOption>())
                {
                    // Each original stops at the first new entry that matches its key. With
                    // duplicate keys, two originals can both pair with the same new entry, and a
                    // later duplicate in the new list is never matched.
                    foreach (var modifyOption in v2OrderGoodsOptionList)
                    {
                        var isSameOrder = orgOption.isSameOrder(modifyOption);
                        if (isSameOrder == true)
                        {
                            // CheckedChange is cleared on both lists at the start of this method,
                            // so flags from earlier calls do not affect matching.
                            orgOption.CheckedChange = true;
                            modifyOption.CheckedChange = true;

                            // Equal quantities mark the pair as matched and add nothing.
                            if (orgOption.QUANTITY == modifyOption.QUANTITY)
                            {
                                break;
                            }
                            else
                            {
                                V2OrderGoodsOption diffOption = new V2OrderGoodsOption();
                                diffOption = (V2OrderGoodsOption)modifyOption.Clone();

                                // The change is new minus old, so a decrease gives a negative
                                // QUANTITY. Other fields come from the new entry; amounts are not
                                // recalculated.
                                diffOption.QUANTITY = modifyOption.QUANTITY - orgOption.QUANTITY;
                                option.Add(diffOption);

                                break;
                            }
                        }
                    }
                }

                // Originals left unmatched were removed, so each one is reported with its quantity
                // negated.
                foreach (var orgOption in this.options ?? new List<V2OrderGoodsOption>())
                {
                    if (orgOption.CheckedChange == false)
                    {
                        V2OrderGoodsOption diffOption = new V2OrderGoodsOption();
                        diffOption = (V2OrderGoodsOption)orgOption.Clone();

                        diffOption.QUANTITY = orgOption.QUANTITY * -1;
                        option.Add(diffOption);
                    }
                }

                // New entries left unmatched were added, so each one is reported with its full
                // quantity.
                foreach (var modifyOption in v2OrderGoodsOptionList)
                {
                    if (modifyOption.CheckedChange == false)
                    {
                        V2OrderGoodsOption diffOption = new V2OrderGoodsOption();
                        diffOption = (V2OrderGoodsOption)modifyOption.Clone();

                        option.Add(diffOption);
                    }
                }

                // Returns null rather than an empty list when nothing changed. This is also the
                // result when the new list is null or anything throws.
                return option.Count > 0 ? option : null;
            }
            catch (Exception e) { }

            return null;
        }

    }
}
