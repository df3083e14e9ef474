using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.openapi.acct.data;
using MELTETIX.ModooPos.App.ui.popup;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// J24: the server's pop-up notices in the notice window; one marked "다시 보지 않기" is not shown again.
    /// </summary>
    public sealed class PopupNoticeTests : IDisposable
    {
        private readonly ShopScreen _screen = new ShopScreen("20261104");

        public void Dispose()
        {
            _screen.Dispose();
            GlobalValue.PopupNotices = null;
        }

        [Fact]
        public void ANoticeMarkedNotToShowAgainIsLeftOutOfTheNextShowing()
        {
            var dao = new DaoBaseCRM();
            GlobalValue.PopupNotices = new List<PopupItemData>
            {
                new PopupItemData { board_id = 1, board_post_id = 11, title = "점검 안내", content = "새벽 점검", use_flag = "Y", popup_flag = "Y" },
                new PopupItemData { board_id = 1, board_post_id = 12, title = "신규 기능", content = "배달 통계", use_flag = "Y", popup_flag = "Y" },
                new PopupItemData { board_id = 1, board_post_id = 13, title = "내린 공지", use_flag = "Y", popup_flag = "N" },
            };

            PopupNoticeManager.showPopupNotice(dao);
            PopupNoticeManager notice = Application.OpenForms.OfType<PopupNoticeManager>().Single();
            Assert.Equal(new[] { "점검 안내", "1 / 2" }, new[] { ShopScreen.Field<Label>(notice, "labelNoticeTitle").Text, ShopScreen.Field<Label>(notice, "labelPage").Text });
            ShopScreen.Click(notice, "buttonNext_Click");
            Assert.Equal("신규 기능", ShopScreen.Field<Label>(notice, "labelNoticeTitle").Text);
            ShopScreen.Field<CheckBox>(notice, "checkBoxDontShowAgain").Checked = true;
            ShopScreen.Click(notice, "buttonClose_Click");
            Assert.True(ShopScreen.WaitFor(() => !Application.OpenForms.OfType<PopupNoticeManager>().Any()));

            PopupNoticeManager.showPopupNotice(dao);
            notice = Application.OpenForms.OfType<PopupNoticeManager>().Single();
            Assert.Equal(new[] { "점검 안내", "1 / 1" }, new[] { ShopScreen.Field<Label>(notice, "labelNoticeTitle").Text, ShopScreen.Field<Label>(notice, "labelPage").Text });
            ShopScreen.Click(notice, "buttonClose_Click");
        }
    }
}
