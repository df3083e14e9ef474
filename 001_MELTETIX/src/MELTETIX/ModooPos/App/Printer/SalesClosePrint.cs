using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.ui.popup;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QUADARIO.CydeNia.App;
using FormWaitJob = MELTETIX.ModooPos.App.ui.popup.FormWaitJob;

namespace MELTETIX.ModooPos.App.Printer
{
    /// <summary>
    /// Loads the settlement and delivery staff totals for one sales date when constructed. It then
    /// prints them on the first print device, either directly or behind a waiting dialog.
    /// </summary>
    class SalesClosePrint
    {
        /// <summary>
        /// 정산서 인쇄 호출이 이뤄진 화면폼
        /// </summary>
        private Form _form;
        /// <summary>
        /// 정산정보
        /// </summary>
        private SalesCloseItem _salesClose;
        /// <summary>
        /// 배달원 정산 내역 정보
        /// </summary>
        private List<QUADARIO.CydeNia.App.Model.SalesCloseDeliverMan> _salesCloseDeliverMans;

        public SalesClosePrint(Form form, string salesDate)
        {
            _form = form;
            // A load failure is only logged. The fields stay null, and print() passes those nulls
            // on.
            initData(salesDate);
        }

        private int initData(string salesDate)
        {
            try
            {
                db.DaoBaseCRM daoBaseCrm = new db.DaoBaseCRM();

                // 정산 전인 영업일은 지금까지의 주문으로 정산 정보를 만든다.
                _salesClose = daoBaseCrm.getSalesClosedItemBySalesCloseDate(salesDate) ?? SalesUtils.getSalesCloseItem(daoBaseCrm, salesDate, true, out _);
                _salesCloseDeliverMans = daoBaseCrm.SelectSalesCloseDeliverManSummeryByDate(salesDate);

                return BaseConst.SUCC_RES_CODE;
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                return BaseConst.ERROR_RES_CODE;
            }
        }

        public int print()
        {
            try
            {
                CPrintParamDic printParamDic = new CPrintParamDic();
                printParamDic.Add("SalesCloseItem", _salesClose);
                printParamDic.Add("SalesCloseDeliverMan", _salesCloseDeliverMans);

                CPrinterStaticFunction.PrintAtFirstDevcie(EPRINT_PROCESS_MODE.FIRST_PRINT_NO_PREVIEW__SALES_CLOSE_ITEM, printParamDic);
            }
            catch (Exception ex)
            {
                // Shows the error for 10 s (10 * 1000 ms) and returns -1, not
                // BaseConst.ERROR_RES_CODE.
                ToastsManager.toastsError(ex.Message, 10 * 1000);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// 정산서 인쇄 실행 함수
        /// </summary>
        /// <param name="formWaitJob">정산서 인쇄 대기 다이얼로그 폼</param>
        /// <param name="obj">없음</param>
        /// <param name="valueInt">인쇄 대기 시간 (0이면 별도 지연 시간 없음)</param>
        /// <param name="error">인쇄 중 오류가 발생하면 메시지 내용 반환</param>
        /// <param name="objectResult">없음</param>
        /// <returns>0 이면 정산서 인쇄 성공, 그 외의 값이면 정산서 인쇄 실패</returns>
        private int doPrintSync(FormWaitJob formWaitJob, object obj, int valueInt, out string error, out object objectResult)
        {
            error = string.Empty;
            objectResult = null;

            try
            {
                //정산서 인쇄
                if (print() != 0)
                {
                    error = "정산서 인쇄 중 오류가 발생했습니다.";
                    return BaseConst.ERROR_RES_CODE;
                }
                // print() reports its own failure by toast. A failure ends this method with an
                // error code before completion is reported.
                formWaitJob?.updateMessage($"정산서 인쇄 중입니다.\r\n잠시만 기다리십시오.");

                //인쇄가 될때까지 대기하도록 막음
                if (valueInt > 0)
                {
                    // valueInt is a delay in milliseconds; printWait passes 1000. A value of 0 or
                    // less skips the delay.
                    System.Threading.Thread.Sleep(valueInt);
                }

                // Taking the shared printer lock waits until any other holder releases it. The
                // completion message therefore appears only after that.
                lock (Program.g_PrinterThreadlock)
                {
                    System.Threading.Thread.Sleep(10);
                }

                formWaitJob?.updateMessage($"정산서 인쇄 완료되었습니다.");

                return BaseConst.SUCC_RES_CODE;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
                error = ex.Message;
                return BaseConst.ERROR_RES_CODE;
            }
        }

        public int printWait(Form form, out string error)
        {
            error = null;

            try
            {
                //정산서 인쇄 지연 시간 1초
                int waitPrintDurationMs = 1000;
                object objectResult;

                // Runs doPrintSync behind the waiting dialog with obj null and a 1000 ms delay.
                // error and the return code come from that job.
                return UiUtils.doWatingDialogJob(form, doPrintSync, null, waitPrintDurationMs, $"정산서 인쇄 준비 중입니다.\r\n잠시만 기다리십시오.", out error, out objectResult);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
                error = ex.Message;
                return BaseConst.ERROR_RES_CODE;
            }
        }
    }
}
