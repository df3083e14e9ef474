using MELTETIX.ModooPos.App.ui.order;

namespace MELTETIX.ModooPos.App.ui.main
{
    /// <summary>
    /// 전화 주문탭 화면들. FormMain 은 이 형식의 화면을 창 전체로 표시하고(최대화),
    /// 열려 있는 동안 걸려온 전화번호를 SetWaitingCID 로 넘깁니다.
    /// </summary>
    public class SubMain : FormOrderTabDelivery
    {
    }

    public class SubMain1 : SubMain
    {
    }

    public class SubMain2 : SubMain
    {
    }

    public class SubMain3 : SubMain
    {
    }

    public class SubMain4 : SubMain
    {
    }

    public class SubMain5 : SubMain
    {
    }

    public class SubMain6 : SubMain
    {
    }

    public class SubMain7 : SubMain
    {
    }
}
