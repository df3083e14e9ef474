using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;

namespace MELTETIX.ModooPos.App.ui.popup.payment
{
	/// <summary>
	/// Mutable holder passed through the checkout popups; fields are public and written directly,
	/// so every screen that reads a value relies on an earlier step having set it.
	/// </summary>
	public class CPaymentData
	{
		public enum E_POINT_TYPE
		{
			NONE,
			USE,
			SAVE
		}

		//전자지불 승인결과
		public QUADARIO.CydeNia.App.Payment.PAYMENT_TYPE m_eApprovalResult;

		//부분 결제를 체크하여 알림 
		public bool m_bPartApproval;

		public string m_orderUuid;

		//! 외부테이블
		public string m_strTableName = "";

		//! 영수증 또는 포스트 식별용
		public string m_strOrderNo = "";

		//결제금액
		public int m_iOrder_Payment;

		//부가세제외 금액
		public int m_iOrder_PaymentNoneTax;

		//결제필요금액
		public int m_iRuntime_Payment;

		//남은금액
		public int m_iRuntime_CalcTaxAmount;

		//추가할인금액
		public int m_iDiscount;

		public string m_strDiscountType = "";

		//선택 결제 방식 할인 금액
		public int m_DiscountAmount;

		public MELTETIX.ModooPos.App.db.DaoBaseCRM m_Dao;

		public MELTETIX.ModooPos.App.common.BackgroundWorkerEx m_BWorker;

		//모바일명함 배달/포장 딜을 위해 추가
		public MELTETIX.ModooPos.App.model.db.RewardPaymentData Reward
		{
			get;
			set;
		}

		public CPaymentData.E_POINT_TYPE m_ePointUseType;

		//! 포인트 적용 번호
		public QUADARIO.CydeNia.App.Model.CCustomerSimpleInfo mPointUser;

		//! 포인트 사용 / 적립 금액
		public int m_iPointVal;

		/// <summary>
		/// Starts with no DAO, worker or point customer; callers must assign these before use.
		/// </summary>
		public CPaymentData()
		{
			m_Dao = null;
			m_BWorker = null;
			mPointUser = null;
		}

		/// <summary>
		/// Returns an empty string, never null, when no point customer is chosen, so callers can
		/// skip a null check.
		/// </summary>
		public string GetPointUserPhoneNo()
		{
			if (mPointUser == null)
			{
				return "";
			}
			return mPointUser.CUSTOMER_TEL_NUM;
		}
	}
}
