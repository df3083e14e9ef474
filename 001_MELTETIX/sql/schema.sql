-- 메인포스 DB 탬플릿 스키마
-- The tables DBMigration.doMigration expects to find in a new DB file (it creates the t_* tables,
-- t_order_pos_* tables and later columns itself). Column names stay in backticks: DBMigration's
-- isColumnExist looks for `NAME` in the CREATE text.

-- 주문
CREATE TABLE IF NOT EXISTS `Order` (
    `ORDER_NO` Char(14) PRIMARY KEY NOT NULL,
    `ORDER_UUID` Varchar(32) DEFAULT (null),
    `CUSTOMER_TEL_NUM` Varchar(20),
    `ZIPCODE` Varchar(6),
    `CUSTOMER_ADDRESS_1` Varchar(200),
    `CUSTOMER_ADDRESS_2` Varchar(200),
    `ROAD_NAME_ADDRESS_1` Varchar(200),
    `ROAD_NAME_ADDRESS_2` Varchar(200),
    `DISPLAY_ADDR` Varchar(40),
    `PAYMENT_METHOD` Char(1),
    `AMOUNT` Double DEFAULT (null),
    `PAYMENT` Double DEFAULT (null),
    `PAID` Double DEFAULT (null),
    `UNPAID` Double DEFAULT (null),
    `ORDER_DATE` Datetime DEFAULT (null),
    `DELIVERY_START` Datetime DEFAULT (null),
    `DELIVERY_END` Datetime DEFAULT (null),
    `DELIVERY_MAN` Char(5),
    `ORDER_MEMO` Varchar(200),
    `ORDER_STATUS` Char(1),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null),
    `MPAIDCASH` Double DEFAULT (null),
    `MPAIDCARD` Double DEFAULT (null),
    `PREPAIDCMPID` INTEGER,
    `ORDER_TYPE` CHAR(1) DEFAULT ('D'),
    `NEW_ZIPCODE` VARCHAR(6),
    `ADDRESS_GUBUN` CHAR(1) DEFAULT 'D',
    `RECOVERY_STATUS` CHAR(1) DEFAULT ('N'),
    `RECOVERY_MAN` CHAR(5),
    `DELIV_SMS` CHAR(1) DEFAULT 'N',
    `DISCOUNT` Double DEFAULT (null),
    `DISCOUNT_TYPE` CHAR(1) DEFAULT ('W'),
    `MPAIDPOINT` Double DEFAULT (0),
    `PREPAIDCMPCODE` VARCHAR(100) DEFAULT (''),
    `ORDER_FROM` VARCHAR(16) DEFAULT (null),
    `ORDER_TEL_NUM` Varchar(20) DEFAULT (null),
    `LAND_LOT_BASED_ADDRESS` VARCHAR(512) DEFAULT (null),
    `ROAD_NAME_ADDRESS` VARCHAR(512) DEFAULT (null),
    `ORDER_NO_SUB` VARCHAR(64) DEFAULT (null),
    `ORDER_TYPE_SUB` CHAR(1) DEFAULT (null),
    `ORDER_PACKAGE_FLAG` CHAR(1) DEFAULT (null),
    `ORDERED_STORE` VARCHAR(64) DEFAULT (null),
    `PAYMENT_SUB_METHOD` CHAR(2) DEFAULT (''),
    `PAYMENT_FINISH_FLAG` INTEGER DEFAULT 0,
    `MPAIDFINTECH` Double DEFAULT (null),
    `FINTECH_TYPE` VARCHAR(16) DEFAULT (null),
    `FINTECH_TYPE_SUB` VARCHAR(16) DEFAULT (null),
    `LATITUDE` REAL DEFAULT (null),
    `LONGITUDE` REAL DEFAULT (null),
    `ORDER_NO_SUB2` VARCHAR(64) DEFAULT (null),
    `ORDERED_STORE_NAME` VARCHAR(64) DEFAULT (null)
);
CREATE INDEX IF NOT EXISTS `idx_Order_ORDER_DATE` ON `Order`(`ORDER_DATE`);
CREATE INDEX IF NOT EXISTS `idx_Order_CUSTOMER_TEL_NUM` ON `Order`(`CUSTOMER_TEL_NUM`);

-- 주문 상품 (V2)
CREATE TABLE IF NOT EXISTS `V2_Order_Goods` (
    `ORDER_NO` CHAR(14) NOT NULL,
    `ORDER_ITEM_ID` Varchar(32) NOT NULL,
    `DISPLAY_ORDER` INTEGER,
    `GOODS_ID` Varchar(32) NOT NULL,
    `RELATION_CODE` VARCHAR(32) DEFAULT (null),
    `NAME` Varchar(256) NOT NULL,
    `QUANTITY` INTEGER,
    `PRICE` Integer,
    `AMOUNT` INTEGER,
    `TOTAL_AMOUNT` INTEGER,
    `APPLYDISCOUNT` BOOL DEFAULT (null),
    `DISCOUNTRATE` INTEGER,
    `DISCOUNTED_AMOUNT` INTEGER,
    `DISCOUNTED_TOTAL_AMOUNT` INTEGER,
    `ORDER_TYPE_SUB` CHAR(1) DEFAULT (null),
    `SUB_MENU_NOTE` VARCHAR(512) DEFAULT (null),
    `ORDER_GOODS_MEMO` VARCHAR(512) DEFAULT (null),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` DATETIME DEFAULT (null),
    PRIMARY KEY(`ORDER_NO`, `ORDER_ITEM_ID`)
);

CREATE TABLE IF NOT EXISTS `V2_Order_Goods_History` (
    `ORDER_NO` CHAR(14) NOT NULL,
    `MODIFY_NO` INTEGER,
    `ORDER_ITEM_ID` Varchar(32) NOT NULL,
    `DISPLAY_ORDER` INTEGER NOT NULL,
    `GOODS_ID` Varchar(32) NOT NULL,
    `ORDER_TYPE_SUB` CHAR(1) DEFAULT (null),
    `NAME` Varchar(256) NOT NULL,
    `QUANTITY` INTEGER,
    `PRICE` INTEGER NOT NULL DEFAULT (0),
    `AMOUNT` INTEGER NOT NULL DEFAULT (0),
    `TOTAL_AMOUNT` INTEGER NOT NULL DEFAULT (0),
    `APPLYDISCOUNT` BOOL DEFAULT (null),
    `DISCOUNTRATE` INTEGER,
    `SUB_MENU_NOTE` VARCHAR(512) DEFAULT (null),
    `ORDER_GOODS_MEMO` VARCHAR(512) DEFAULT (null),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime'))
);

CREATE TABLE IF NOT EXISTS `V2_Order_Goods_Option` (
    `ORDER_NO` CHAR(14) NOT NULL,
    `ORDER_ITEM_ID` Varchar(32) NOT NULL,
    `GOODS_ID` Varchar(32) NOT NULL,
    `GOODS_OPTION_ID` Varchar(32) NOT NULL,
    `RELATION_CODE` Varchar(14) DEFAULT (null),
    `DISPLAY_ORDER` INTEGER NOT NULL DEFAULT (-1),
    `OPTION_DISPLAY_ORDER` INTEGER NOT NULL DEFAULT (-1),
    `NAME` Varchar(256) NOT NULL,
    `QUANTITY` INTEGER NOT NULL DEFAULT (1),
    `PRICE` INTEGER NOT NULL DEFAULT (0),
    `AMOUNT` INTEGER NOT NULL DEFAULT (0),
    `APPLYDISCOUNT` BOOL DEFAULT (null),
    `DISCOUNTRATE` INTEGER,
    `DISCOUNTED_AMOUNT` INTEGER,
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (datetime('now','localtime'))
);

CREATE TABLE IF NOT EXISTS `V2_Order_Goods_Option_History` (
    `ORDER_NO` CHAR(14) NOT NULL,
    `MODIFY_NO` INTEGER,
    `ORDER_ITEM_ID` Varchar(32) NOT NULL,
    `GOODS_ID` Varchar(32) NOT NULL,
    `GOODS_OPTION_ID` Varchar(32) NOT NULL,
    `DISPLAY_ORDER` INTEGER NOT NULL,
    `OPTION_DISPLAY_ORDER` INTEGER NOT NULL DEFAULT (-1),
    `NAME` Varchar(256) NOT NULL,
    `QUANTITY` INTEGER,
    `PRICE` INTEGER NOT NULL DEFAULT (0),
    `AMOUNT` INTEGER NOT NULL DEFAULT (0),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime'))
);

-- 결제
CREATE TABLE IF NOT EXISTS `Payment` (
    `PAYMENT_ID` VARCHAR(32) NOT NULL,
    `ORDER_NO` CHAR(14),
    `PAYMENT_CHANGE_NO` INTEGER,
    `DEAL_DATE` VARCHAR(16),
    `APPROVAL_TYPE` INTEGER,
    `APPROVAL_CHANGE_TYPE` INTEGER,
    `APPROVAL_NO` VARCHAR(12),
    `APPROVAL_AMOUNT` VARCHAR(12),
    `APPROVAL_COMPANY_NAME` VARCHAR(16),
    `APPROVAL_MONTH` INTEGER,
    `APPROVAL_CARD_NO` VARCHAR(23),
    `APPROVAL_CASH_DEAL_SEPARATION` CHAR(1),
    `APPROVAL_TAX` VARCHAR(12),
    `CREATE_DATE` Datetime DEFAULT (datetime('now', 'localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null),
    `APPROVAL_NONE_TAX_AMOUNT` INTEGER,
    `APPROVAL_RAW_DATA` BLOB DEFAULT (null),
    `APPROVAL_CANCEL_RAW_DATA` BLOB DEFAULT (null),
    `FINTECH_TYPE` VARCHAR(16) DEFAULT (null),
    `FINTECH_TYPE_SUB` VARCHAR(16) DEFAULT (null)
);
CREATE INDEX IF NOT EXISTS `idx_Payment_ORDER_NO` ON `Payment`(`ORDER_NO`);

CREATE TABLE IF NOT EXISTS `PaymentSplit` (
    `PAMENT_SPLIT_SEQ` INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
    `ORDER_NO` CHAR(14),
    `SPLIT_NO` INTEGER,
    `SPLIT_TYPE` VARCHAR(16),
    `STATUS` INTEGER,
    `AMOUNT` INTEGER,
    `MENU_DATA` VARCHAR(5000),
    `SPLIT_PAYMENT_TYPE` VARCHAR(10),
    `PAYMENT_CHANGE_NO` INTEGER,
    `DISCOUNT_MONEY` INTEGER,
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null),
    `FINTECH_TYPE` VARCHAR(16) DEFAULT (null),
    `FINTECH_TYPE_SUB` VARCHAR(16) DEFAULT (null)
);

CREATE TABLE IF NOT EXISTS `IssueCashReceipt` (
    `ORDER_NO` CHAR(14) NOT NULL,
    `PAYMENT_ID` VARCHAR(32) NOT NULL,
    `APPROVAL_STATUS` CHAR(1) NOT NULL,
    `APPROVAL_NO` VARCHAR(12),
    `APPROVAL_CANCEL_NO` VARCHAR(12) DEFAULT (null),
    `APPROVAL_ID_NO` VARCHAR(32),
    `APPROVAL_DEAL_SEPARATION` CHAR(1),
    `APPROVAL_TOTAL_AMOUNT` INTEGER,
    `APPROVAL_SALE_AMOUNT` INTEGER,
    `APPROVAL_TAX` INTEGER,
    `APPROVAL_RAW_DATA` BLOB DEFAULT (null),
    `APPROVAL_CANCEL_RAW_DATA` BLOB DEFAULT (null),
    `APPROVAL_DATETIME` VARCHAR(32),
    `APPROVAL_CANCEL_DATETIME` VARCHAR(32) DEFAULT (null),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null)
);

-- 주문 사유 (취소/변경)
CREATE TABLE IF NOT EXISTS `OrderReason` (
    `ORDER_NO` CHAR(14) NOT NULL,
    `REASON_TYPE` VARCHAR(16) NOT NULL,
    `WRITER` VARCHAR(64) DEFAULT (null),
    `REASON` VARCHAR(512) DEFAULT (null),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime'))
);

-- 주문 상세 (V1)
CREATE TABLE IF NOT EXISTS `OrderDetail` (
    `ORDER_NO` CHAR(14) NOT NULL,
    `NO` INTEGER NOT NULL,
    `GOODS_CODE` VARCHAR(32),
    `RELATION_CODE` VARCHAR(32) DEFAULT (null),
    `QTY` INTEGER,
    `AMOUNT` INTEGER,
    `APPLYDISCOUNT` BOOL DEFAULT (1),
    `DISCOUNTRATE` INTEGER DEFAULT (0),
    `SUB_MENU_NOTE` VARCHAR(512) DEFAULT (null),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null),
    PRIMARY KEY(`ORDER_NO`, `NO`)
);

CREATE TABLE IF NOT EXISTS `OrderDetailHistory` (
    `ORDER_NO` CHAR(14) NOT NULL,
    `NO` INTEGER NOT NULL,
    `GOODS_CODE` VARCHAR(32),
    `RELATION_CODE` VARCHAR(32) DEFAULT (null),
    `QTY` INTEGER,
    `AMOUNT` INTEGER,
    `APPLYDISCOUNT` BOOL DEFAULT (1),
    `DISCOUNTRATE` INTEGER DEFAULT (0),
    `MODIFY_NO` INTEGER DEFAULT (0),
    `SUB_MENU_NOTE` VARCHAR(512) DEFAULT (null),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime'))
);

CREATE TABLE IF NOT EXISTS `OrderDetailSub` (
    `ORDER_NO` CHAR(14) NOT NULL,
    `GOODS_CODE` VARCHAR(32) NOT NULL,
    `RELATION_CODE` VARCHAR(32) DEFAULT (null),
    `MENU_ORDER` INTEGER NOT NULL,
    `NAME` VARCHAR(256),
    `QUANTITY` INTEGER DEFAULT (1),
    `PRICE` INTEGER DEFAULT (0),
    `AMOUNT` INTEGER DEFAULT (0),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null)
);

-- 상품 (V1)
CREATE TABLE IF NOT EXISTS `Goods` (
    `GOODS_CODE` VARCHAR(32) PRIMARY KEY NOT NULL,
    `GOODS_NAME` VARCHAR(256),
    `GOODS_DISCOUNT` BOOL DEFAULT (1),
    `GOODS_AMOUNT` INTEGER DEFAULT (0),
    `ORDER_IDX` INTEGER DEFAULT (0),
    `GOODS_GUBUN_CODE_L` CHAR(3) DEFAULT ('000'),
    `GOODS_GUBUN_CODE_M` CHAR(3) DEFAULT ('000'),
    `GOODS_GUBUN_CODE_S` CHAR(3) DEFAULT ('000'),
    `RELATION_CODE` VARCHAR(32) DEFAULT (null),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null)
);

-- 상품 (V2)
CREATE TABLE IF NOT EXISTS `V2_Goods_Category` (
    `CATEGORY_ID` VARCHAR(32) PRIMARY KEY NOT NULL,
    `SHOP_ID` VARCHAR(64) DEFAULT (''),
    `CATEGORY_NAME` VARCHAR(256),
    `DISPLAY_ORDER` INTEGER DEFAULT (0),
    `USE_YN` CHAR(1) DEFAULT ('Y'),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null)
);

CREATE TABLE IF NOT EXISTS `V2_Goods` (
    `GOODS_ID` VARCHAR(32) PRIMARY KEY NOT NULL,
    `CATEGORY_ID` VARCHAR(32),
    `SHOP_ID` VARCHAR(64) DEFAULT (''),
    `GOODS_NAME` VARCHAR(256),
    `GOODS_DISCOUNT` BOOL DEFAULT (1),
    `GOODS_PRICE` INTEGER DEFAULT (0),
    `GOODS_PIDS` VARCHAR(128) DEFAULT (''),
    `GOODS_ADD_TAXATION` CHAR(1) DEFAULT ('Y'),
    `GOODS_MARKET_PRICE` CHAR(1) DEFAULT ('N'),
    `GOODS_TOGO_DELIVERY` BOOL DEFAULT (1),
    `DISPLAY_ORDER` INTEGER DEFAULT (0),
    `RELATION_CODE` VARCHAR(32) DEFAULT (null),
    `USE_YN` CHAR(1) DEFAULT ('Y'),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null)
);

CREATE TABLE IF NOT EXISTS `V2_Goods_Option` (
    `GOODS_OPTION_ID` VARCHAR(32) PRIMARY KEY NOT NULL,
    `SHOP_ID` VARCHAR(64) DEFAULT (''),
    `CATEGORY_ID` VARCHAR(32),
    `GOODS_ID` VARCHAR(32),
    `GOODS_OPTION_NAME` VARCHAR(256),
    `GOODS_OPTION_REQUIRED` CHAR(1) DEFAULT ('N'),
    `GOODS_OPTION_DISCOUNT` BOOL DEFAULT (1),
    `GOODS_OPTION_PRICE` INTEGER DEFAULT (0),
    `GOODS_OPTION_PIDS` VARCHAR(128) DEFAULT (''),
    `GOODS_OPTION_ADD_TAXATION` CHAR(1) DEFAULT ('Y'),
    `GOODS_OPTION_MARKET_PRICE` CHAR(1) DEFAULT ('N'),
    `DISPLAY_ORDER` INTEGER DEFAULT (0),
    `RELATION_CODE` VARCHAR(32) DEFAULT (null),
    `USE_YN` CHAR(1) DEFAULT ('Y'),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null)
);

-- 상품 (메뉴판): DBMigration rebuilds t_goods when its key has fewer than two columns, so the
-- template carries it in the current layout.
CREATE TABLE IF NOT EXISTS `t_goods` (
    `goods_category_id` Varchar(24) DEFAULT(null),
    `goods_id` Varchar(24),
    `goods_name` Varchar(200) DEFAULT(''),
    `goods_description` Varchar(500) DEFAULT(''),
    `goods_image` Varchar(500) DEFAULT(''),
    `goods_image_thumbnail` Varchar(500) DEFAULT(''),
    `goods_price` Integer NOT NULL,
    `goods_market_price_flag` Varchar(500) DEFAULT('N'),
    `goods_taxation_flag` Varchar(500) DEFAULT('Y'),
    `goods_status` Varchar(10) DEFAULT('OnSale'),
    `goods_out_of_stock` Char(1) DEFAULT('N'),
    `goods_hide` Char(1) DEFAULT('N'),
    `goods_pids` Varchar(128) DEFAULT(''),
    `goods_option_categories` Varchar(128) DEFAULT(null),
    `display_order` Integer NOT NULL,
    `goods_time_limit_flag` Char(1) DEFAULT('N'),
    `goods_time_limit_begin` Varchar(10) DEFAULT(null),
    `goods_time_limit_end` Varchar(10) DEFAULT(null),
    `goods_day_limit_flag` Char(1) DEFAULT('N'),
    `goods_day_limit` Varchar(50) DEFAULT(''),
    `goods_recommend_flag` Char(1) DEFAULT('N'),
    `goods_new_flag` Char(1) DEFAULT('N'),
    `goods_best_flag` Char(1) DEFAULT('N'),
    `goods_star_rating` Double DEFAULT(0),
    `goods_first_class_code` Varchar(20) DEFAULT(null),
    `goods_second_class_code` Varchar(20) DEFAULT(null),
    `goods_third_class_code` Varchar(20) DEFAULT(null),
    `goods_check_adult_flag` Char(1) DEFAULT('N'),
    `goods_alcohol_flag` Char(1) DEFAULT('N'),
    `goods_barcode` TEXT DEFAULT NULL,
    `use_flag` Char(1) DEFAULT('Y'),
    `create_date` Datetime DEFAULT (datetime('now','localtime')),
    `update_date` Datetime DEFAULT (null),
    PRIMARY KEY(`goods_category_id`, `goods_id`)
);
CREATE INDEX IF NOT EXISTS idx_t_goods ON t_goods(goods_category_id);

-- 고객
CREATE TABLE IF NOT EXISTS `Customer` (
    `CUSTOMER_TEL_NUM` Varchar(20) PRIMARY KEY NOT NULL,
    `CUSTOMER_NAME` Varchar(64),
    `ZIPCODE` Varchar(6),
    `CUSTOMER_ADDRESS_1` Varchar(200),
    `CUSTOMER_ADDRESS_2` Varchar(200),
    `DISPLAY_ADDR` Varchar(40),
    `BLD_ADDR_FLAG` CHAR(1) DEFAULT ('N'),
    `NEW_ZIPCODE` VARCHAR(6),
    `ROAD_NAME_ADDRESS_1` Varchar(200),
    `ROAD_NAME_ADDRESS_2` Varchar(200),
    `ADDRESS_GUBUN` CHAR(1) DEFAULT 'D',
    `CURRPOINT` INTEGER DEFAULT (0),
    `REFERID` VARCHAR(32) DEFAULT (null),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null)
);

CREATE TABLE IF NOT EXISTS `CustomerAddress` (
    `CUSTOMER_TEL_NUM` Varchar(20) NOT NULL,
    `ADDRESS_CATEGORY` Varchar(16) NOT NULL,
    `LAND_LOT_BASED` VARCHAR(512) DEFAULT (null),
    `ROAD_NAME` VARCHAR(512) DEFAULT (null),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null),
    PRIMARY KEY(`CUSTOMER_TEL_NUM`, `ADDRESS_CATEGORY`)
);

-- 고객 적립금
CREATE TABLE IF NOT EXISTS `RewardPoint` (
    `ORDER_NO` CHAR(14) NOT NULL,
    `CUSTOMER_TEL_NUM` Varchar(20) NOT NULL,
    `CHARG` INTEGER DEFAULT (0),
    `USEING` INTEGER DEFAULT (0),
    `REMAINING` INTEGER DEFAULT (0),
    `MEMO` VARCHAR(256) DEFAULT (null),
    `STATUS` CHAR(1) DEFAULT ('N'),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `EXPIRE_DATE` Datetime DEFAULT (null),
    `USED_DATE` Datetime DEFAULT (null)
);

-- 공통 코드 / 설정 / 계정
CREATE TABLE IF NOT EXISTS `CommonCode` (
    `SEQ_NO` INTEGER PRIMARY KEY AUTOINCREMENT,
    `CODE_GROUP` VARCHAR(32) NOT NULL,
    `CODE` VARCHAR(64) NOT NULL,
    `CODE_NAME` VARCHAR(256),
    `CODE_DESC` VARCHAR(512),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime'))
);

CREATE TABLE IF NOT EXISTS `MySetting` (
    `CODE_NAME` VARCHAR(64) PRIMARY KEY NOT NULL,
    `CODE_GROUP` VARCHAR(32),
    `CODE` VARCHAR(2048),
    `CODE_DESC` VARCHAR(512),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null)
);

CREATE TABLE IF NOT EXISTS `MyAccount` (
    `ID` VARCHAR(64) NOT NULL,
    `PWD` VARCHAR(256),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null)
);

-- 발신번호 이력 / 배달앱 주문 이력
CREATE TABLE IF NOT EXISTS `CID_History` (
    `SEQ` INTEGER PRIMARY KEY AUTOINCREMENT,
    `CUSTOMER_TEL_NUM` Varchar(20),
    `ORDER_NO` CHAR(14) DEFAULT (null),
    `MOMO` VARCHAR(256) DEFAULT (null),
    `CALL_DT` Datetime DEFAULT (datetime('now','localtime'))
);

CREATE TABLE IF NOT EXISTS `DeliveryAppHistory` (
    `SEQ` INTEGER PRIMARY KEY AUTOINCREMENT,
    `ORDERED_FROM` VARCHAR(32),
    `ORDER_NO` VARCHAR(64),
    `ORDER_NO_MYBELL` CHAR(14) DEFAULT (null),
    `ORDER_TEL` Varchar(20),
    `CUSTOMER_TEL_NUM` Varchar(20),
    `AMOUNT` Double DEFAULT (0),
    `LAND_LOT_BASED` VARCHAR(512),
    `ROAD_NAME` VARCHAR(512),
    `ORDER_DATA` TEXT,
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime'))
);

-- 예약 알림
CREATE TABLE IF NOT EXISTS `ReserveNotify` (
    `SEQ_NO` INTEGER PRIMARY KEY AUTOINCREMENT,
    `ORDER_NO` CHAR(14) NOT NULL,
    `RESERVE_TIME` Datetime,
    `SHOW_FLAG` INTEGER DEFAULT (0),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null)
);

-- 주문 좌표
CREATE TABLE IF NOT EXISTS `OrderGeocode` (
    `ORDER_NO` CHAR(14) PRIMARY KEY NOT NULL,
    `GEOCODE` TEXT,
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null)
);

-- 배달원 / 배달지역 / 건물
CREATE TABLE IF NOT EXISTS `DeliveryMan` (
    `EMPLOYEE_NO` CHAR(5) PRIMARY KEY NOT NULL,
    `EMPLOYEE_NAME` VARCHAR(64),
    `EMPLOYEE_PHONE_NO` Varchar(20),
    `EMPLOYEE_MEMO` VARCHAR(256),
    `EMPLOYEE_WORK` CHAR(1) DEFAULT ('Y'),
    `EMPLOYEE_TYPE` VARCHAR(16) DEFAULT (null),
    `EX_DELIVERY_MAN_ID` VARCHAR(64) DEFAULT (null),
    `STATUS` CHAR(1) DEFAULT ('Y'),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null)
);

CREATE TABLE IF NOT EXISTS `DeliveryArea` (
    `DELIVERY_AREA_CODE` VARCHAR(32) NOT NULL,
    `DELIVERY_AREA_TITLE` VARCHAR(256),
    `DISPLAY_ADDR` Varchar(40),
    `ZIPCODE` Varchar(6),
    `DELIVERY_AREA_ADDRESS_1` Varchar(200),
    `DELIVERY_AREA_ADDRESS_2` Varchar(200),
    `NEW_ZIPCODE` VARCHAR(6),
    `ROAD_NAME_ADDRESS_1` Varchar(200),
    `ROAD_NAME_ADDRESS_2` Varchar(200),
    `EXT_SIDO` VARCHAR(64),
    `EXT_SIGUNGU` VARCHAR(64),
    `EXT_UPMYONDONG` VARCHAR(64),
    `EXT_RI` VARCHAR(64),
    `DELIVERY_AREA_GUBUN` VARCHAR(16),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null)
);

CREATE TABLE IF NOT EXISTS `DeliveryBuilding` (
    `SEQ` INTEGER PRIMARY KEY AUTOINCREMENT,
    `ADDRESS_GUBUN` CHAR(1),
    `BUILDING_TYPE` VARCHAR(16),
    `NAME_ALIAS` VARCHAR(256),
    `NAME` VARCHAR(256),
    `ZIPCODE` Varchar(6),
    `ADDRESS_1` Varchar(200),
    `ADDRESS_2` Varchar(200),
    `ADDRESS_BUNJI_DORO` Varchar(200),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null)
);

-- 배달대행 호출
CREATE TABLE IF NOT EXISTS `DeliveryAgencyCall` (
    `ORDER_NO` VARCHAR(32) NOT NULL,
    `AGENCY` VARCHAR(32),
    `CALL_NO` VARCHAR(64),
    `CALL_NO_SUB` VARCHAR(64) DEFAULT (null),
    `PHONE` Varchar(20),
    `CHARGE` INTEGER,
    `EXTRA_CHARGE` INTEGER,
    `TOTAL_CHARGE` INTEGER,
    `COOKING_TIME` INTEGER,
    `MEMO` VARCHAR(512),
    `STATUS` VARCHAR(32),
    `AVAILABLE_COOKING_TIMES` VARCHAR(256),
    `DELIVERY_RIDER_STATUS` VARCHAR(32),
    `DELIVERY_NOTICE` VARCHAR(512),
    `DELIVERY_MAN_ID` VARCHAR(64),
    `DELIVERY_MAN_NAME` VARCHAR(64),
    `DELIVERY_MAN_PHONE` Varchar(20),
    `REGISTER_TIME` VARCHAR(32),
    `ASSIGN_TIME` VARCHAR(32),
    `PICKUP_TIME` VARCHAR(32),
    `COMPLETE_TIME` VARCHAR(32),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null),
    PRIMARY KEY(`ORDER_NO`, `AGENCY`)
);

-- 일 마감 (V1)
CREATE TABLE IF NOT EXISTS `SalesClose` (
    `SALES_CLOSE_DATE` CHAR(8) NOT NULL,
    `SALES_AMOUNT` INTEGER DEFAULT (0),
    `SALES_COUNT` INTEGER DEFAULT (0),
    `SALES_CASH_AMOUNT` INTEGER DEFAULT (0),
    `SALES_CASH_COUNT` INTEGER DEFAULT (0),
    `SALES_CARD_AMOUNT` INTEGER DEFAULT (0),
    `SALES_CARD_COUNT` INTEGER DEFAULT (0),
    `SALES_FINTECH_AMOUNT` INTEGER DEFAULT (0),
    `SALES_FINTECH_COUNT` INTEGER DEFAULT (0),
    `SALES_PREPAID_AMOUNT` INTEGER DEFAULT (0),
    `SALES_PREPAID_COUNT` INTEGER DEFAULT (0),
    `SALES_UNPAID_AMOUNT` INTEGER DEFAULT (0),
    `SALES_UNPAID_COUNT` INTEGER DEFAULT (0),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
    `UPDATE_DATE` Datetime DEFAULT (null)
);

CREATE TABLE IF NOT EXISTS `SalesCloseDeliveryMan` (
    `SALES_CLOSE_DATE` CHAR(8) NOT NULL,
    `STATUS` CHAR(1),
    `EMPLOYEE_NO` CHAR(5) NOT NULL,
    `SALES_AMOUNT` INTEGER DEFAULT (0),
    `SALES_COUNT` INTEGER DEFAULT (0),
    `SALES_CASH_AMOUNT` INTEGER DEFAULT (0),
    `SALES_CASH_COUNT` INTEGER DEFAULT (0),
    `SALES_CARD_AMOUNT` INTEGER DEFAULT (0),
    `SALES_CARD_COUNT` INTEGER DEFAULT (0),
    `SALES_UNPAID_AMOUNT` INTEGER DEFAULT (0),
    `SALES_UNPAID_COUNT` INTEGER DEFAULT (0),
    `SALES_PREPAID_AMOUNT` INTEGER DEFAULT (0),
    `SALES_PREPAID_COUNT` INTEGER DEFAULT (0),
    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime'))
);
