/*
 * Shows one tab for each of up to four boards returned by OpenAPIBridge.GetBBSList, plus extra
 * tabs for delivery agency boards, and hosts a child form inside the selected tab. On load,
 * InitControl styles the header and tabs, InitBoardListTab names or removes the designer tabs and
 * appends agency tabs, and InitTab fills the current tab. Each tab change stores the selected
 * tab's Name in mCurTabName and calls InitTab again, which disposes the tab's old controls and
 * embeds a new form. onClickHome closes the form after asking the main form to hide the parent
 * panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using log4net;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.GUIControl;

namespace QUADARIO.CydeNia.App
{
    public partial class FormMyGroup : Form, IMainFormChildFrm
    {
        /// <summary>
        /// Set through SetParentPanel and handed to the main form's ShowHidePanel when the home
        /// action closes this form.
        /// </summary>
        private Panel mParentPanel;

        /// <summary>
        /// Board at index k belongs to designer tab tabPage(k+1); both InitBoardListTab and InitTab
        /// rely on this pairing.
        /// </summary>
        private List<Model.BBS> mlstBBS;
        /// <summary>
        /// Starts as the first designer tab so the first InitTab call on load fills it.
        /// </summary>
        private string mCurTabName = "tabPage1";
        /// <summary>
        /// Loop bound for TabPages[i] in InitBoardListTab, so it must not exceed the four designer
        /// tabs.
        /// </summary>
        private int MAX_BBSTAB = 4;
        public FormMyGroup()
        {
            InitializeComponent();
        }

        public void SetParentPanel(Panel P)
        {
            this.mParentPanel = P;
        }

        private void FormMyGroup_Load(object sender, EventArgs e)
        {
            // InitBoardListTab must run before InitTab, because InitTab reads mlstBBS and the tab
            // names it sets up.
            this.InitControl();
            this.InitBoardListTab();

            this.InitTab();
        }
        private void InitBoardListTab()
        {
            this.mlstBBS = OpenAPIBridge.GetBBSList();
           
            // With no boards every tab is cleared and no agency tabs are added; InitTab then
            // returns early.
            if (this.mlstBBS == null || this.mlstBBS.Count == 0)
            {
                this.tabControlMyGroup.TabPages.Clear();
                return;
            }

            List<TabPage> lstRemoveTab = new List<TabPage>();

            // Example with 2 boards: tabs 0 and 1 take the board names, and tabs 2 and 3 are
            // blanked and queued. Removal waits until after the loop because removing a page
            // shifts later indices, and TabPages[i] would then point at the wrong page.
            for (int i = 0; i < this.MAX_BBSTAB; i++)
            {
                Model.BBS bbs = null;
                if (this.mlstBBS.Count > i)
                {
                    bbs = this.mlstBBS[i];
                }
                if (bbs != null)
                {
                    this.tabControlMyGroup.TabPages[i].Text = bbs.NAME;
                }
                else
                {
                    this.tabControlMyGroup.TabPages[i].Text = "";
                    lstRemoveTab.Add(this.tabControlMyGroup.TabPages[i]);
                }
            }
            foreach (TabPage tp in lstRemoveTab)
            {
                this.tabControlMyGroup.TabPages.Remove(tp);
            }
            
            // Agency tabs are appended after the remaining board tabs; their Name (tabName) is
            // what InitTab's default case matches against.
            if (GlobalValue.DeliveryAgencyManager != null && Utils.CommonUtil.isDeliveryAgencyCanUse())
            {
                if (GlobalValue.DeliveryAgencyManager.Boards != null)
                {
                    foreach (DeliveryAgency.Model.DataBoardInformation boardInfo in GlobalValue.DeliveryAgencyManager.Boards)
                    {
                        TabPage newTp = new TabPage() { Name = boardInfo.tabName, Text = boardInfo.tabText, BackColor = Color.White };
                        this.tabControlMyGroup.TabPages.Add(newTp);
                    }
                }
            }
        }
        private void InitControl()
        {
            this.panelHeaderbar.BackColor = Color.FromArgb(236, 179, 27);
            this.tabControlMyGroup.ItemSize = new Size(90, 40);
        }
        /// <summary>
        /// Paths are relative to Program.mAppPath; the press and hover images are optional and are
        /// left unchanged when empty.
        /// </summary>
        private void SetImageButton(ref ImageButton btn, string sImagNormal, string sImagPress = "", string sImagHover = "")
        {
            btn.NormalImage = Image.FromFile(Program.mAppPath + sImagNormal);
            if (!string.IsNullOrEmpty(sImagPress))
            {
                btn.DownImage = Image.FromFile(Program.mAppPath + sImagPress);
            }
            if (!string.IsNullOrEmpty(sImagHover))
            {
                btn.HoverImage = Image.FromFile(Program.mAppPath + sImagHover);
            }
        }

        private void imgBtnHome_Click(object sender, EventArgs e)
        {
            ShowHidePanel handler = new ShowHidePanel(GlobalValue.FormMain.ShowHidePanel);
            handler.Invoke(this.mParentPanel, false);

            this.Close();
        }

        private void tabControlMyGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedTab can be null once all tabs have been removed.
            if (this.tabControlMyGroup.SelectedTab != null)
            {
                this.mCurTabName = this.tabControlMyGroup.SelectedTab.Name;
                this.InitTab();
            }
        }
        private void InitTab()
        {
            if (this.mlstBBS == null || this.mlstBBS.Count < 1)
            {
                return;
            }
            TabPage curTab = null;
            Model.BBS curBbs = null;
            DeliveryAgency.Model.DataBoardInformation curDataInfo = null;

            switch (this.mCurTabName)
            {
                // mlstBBS[k] exists for any selectable designer tab, because tabs beyond the
                // list's Count were removed.
                case "tabPage1":
                    curTab = this.tabPage1;
                    curBbs = this.mlstBBS[0];
                    break;

                case "tabPage2":
                    curTab = this.tabPage2;
                    curBbs = this.mlstBBS[1];
                    break;

                case "tabPage3":
                    curTab = this.tabPage3;
                    curBbs = this.mlstBBS[2];
                    break;

                case "tabPage4":
                    curTab = this.tabPage4;
                    curBbs = this.mlstBBS[3];
                    break;
                default:
                    if (GlobalValue.DeliveryAgencyManager != null && Utils.CommonUtil.isDeliveryAgencyCanUse())
                    {
                        if (GlobalValue.DeliveryAgencyManager.Boards != null)
                        {
                            try
                            {
                                // First throws when no board matches; the catch turns that into
                                // null, so an unknown tab name makes InitTab return without
                                // changing anything.
                                curDataInfo = GlobalValue.DeliveryAgencyManager.Boards.Where(b => b.tabName == this.mCurTabName).ToList().First();
                            }
                            catch (Exception)
                            {
                                curDataInfo = null;
                            }
                        }
                    }
                    break;
            }
            if (curDataInfo != null)
            {
                // Agency tabs are not designer fields, so they are found by Name among the current
                // pages.
                foreach (TabPage page in this.tabControlMyGroup.TabPages)
                {
                    if (page.Name == this.mCurTabName)
                    {
                        curTab = page;
                        break;
                    }
                }
            }


            Form frm = null;
            if (curBbs == null)
            {
                if (curDataInfo != null)
                {
                    // The agency form is built through its type's parameterless constructor.
                    frm = (Form)Activator.CreateInstance(curDataInfo.typeForm);
                }
                else
                {
                    return;
                }
            }
            else
            {
                frm = new FormMyGroupBBS();
            }
            Cursor.Current = Cursors.WaitCursor;
            frm.FormBorderStyle = FormBorderStyle.None;
            // A Form must have TopLevel false before it can be added to a tab's Controls.
            frm.TopLevel = false;
            // The color is rebuilt from R, G and B only, so any alpha is dropped and the form gets
            // an opaque color.
            frm.BackColor = Color.FromArgb(curTab.BackColor.R, curTab.BackColor.G, curTab.BackColor.B);
            if (curBbs != null) {
                ((FormMyGroupBBS)frm).SetBBS(curBbs);
            }
            // The controls are copied to a list before Clear so the previous child form can be
            // disposed afterwards; every visit to a tab builds a new form.
            List<Control> lstOldControls = curTab.Controls.Cast<Control>().ToList();
            curTab.Controls.Clear();
            foreach (Control oldControl in lstOldControls)
            {
                oldControl.Dispose();
            }
            curTab.Controls.Add(frm);
            frm.Show();
            Cursor.Current = Cursors.Default;
        }
        private delegate void onClickHomeDelegate();
        public void onClickHome()
        {
            try
            {
                // May be called off the UI thread; it re-invokes itself there. Any exception is
                // swallowed.
                if (this.InvokeRequired)
                {
                    this.Invoke(new onClickHomeDelegate(onClickHome));
                    return;
                }
                imgBtnHome_Click(null, null);
            }
            catch (Exception)
            { }
        }
    }
}
