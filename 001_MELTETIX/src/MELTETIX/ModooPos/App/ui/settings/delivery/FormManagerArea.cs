/*
 * Manages delivery areas and delivery buildings through one shared DaoBaseCRM, each shown in its
 * own ListView. On load both lists are filled from the database. Each row keeps its record in Tag,
 * so selection handlers can copy it into the edit fields and update or delete handlers can read
 * its keys. After a DAO call reports success, the affected list is rebuilt from the database
 * rather than patched in place. Combo box positions map to stored codes through the two static
 * arrays.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.ui.settings.delivery
{
    /// <summary>
    /// 설정 > 배달 지역 설정. 주소 입력과 출력물에 쓰는 배달 지역(동)과 배달 건물(아파트 / 빌딩)을
    /// 등록, 수정, 삭제한다. FormManager 의 탭 안에 넣어 쓴다.
    /// </summary>
    public partial class FormManagerArea : Form
    {
        /// <summary>
        /// The order must match the combo items added in the constructor: index 0 (지번) stores "D"
        /// and index 1 (도로명) stores "R".
        /// </summary>
        private static readonly string[] ADDRESS_GUBUN = { "D", "R" };          // 지번, 도로명
        /// <summary>
        /// Index 0 (아파트) stores "A" and index 1 (빌딩) stores "B", matching the order of
        /// comboBoxBuildingType's items.
        /// </summary>
        private static readonly string[] BUILDING_TYPE = { "A", "B" };          // 아파트, 빌딩

        private readonly DaoBaseCRM _dao = new DaoBaseCRM();

        public FormManagerArea()
        {
            InitializeComponent();

            comboBoxAreaGubun.Items.AddRange(new object[] { "지번", "도로명" });
            // Starting at index 0 means a fresh form saves as "D" or "A" until the user picks
            // another item.
            comboBoxAreaGubun.SelectedIndex = 0;
            comboBoxBuildingType.Items.AddRange(new object[] { "아파트", "빌딩" });
            comboBoxBuildingType.SelectedIndex = 0;
        }

        private void FormManagerArea_Load(object sender, EventArgs e)
        {
            fillAreaList();
            fillBuildingList();
        }

        #region 배달 지역

        private void fillAreaList()
        {
            // BeginUpdate pauses repainting until EndUpdate below, so clearing and re-adding rows
            // does not redraw once per row.
            listViewArea.BeginUpdate();
            listViewArea.Items.Clear();
            IList<DeliveryArea> areas = _dao.getDeliveryAreas(new Hashtable());
            // When the DAO returns null, the list is simply left empty after the Clear above.
            if (areas != null)
            {
                foreach (DeliveryArea area in areas)
                {
                    // Any gubun other than "R", including null, is shown as 지번.
                    ListViewItem item = new ListViewItem(area.DELIVERY_AREA_GUBUN == "R" ? "도로명" : "지번");
                    item.SubItems.Add(area.DELIVERY_AREA_TITLE);
                    item.SubItems.Add(area.DISPLAY_ADDR);
                    // The address column shows only the field that matches the gubun, so the other
                    // address field never appears in the list.
                    item.SubItems.Add(area.DELIVERY_AREA_GUBUN == "R" ? area.ROAD_NAME_ADDRESS_1 : area.DELIVERY_AREA_ADDRESS_1);
                    // The record kept in Tag is what selectedArea returns and what the update and
                    // delete handlers read their key from.
                    item.Tag = area;
                    listViewArea.Items.Add(item);
                }
            }
            listViewArea.EndUpdate();
        }

        private DeliveryArea selectedArea()
        {
            // Only the first selected row is used. The method returns null when nothing is
            // selected or the Tag is not a DeliveryArea.
            return listViewArea.SelectedItems.Count > 0 ? listViewArea.SelectedItems[0].Tag as DeliveryArea : null;
        }

        private void listViewArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            DeliveryArea area = selectedArea();
            // The event also fires when the selection is cleared, and returning here leaves
            // whatever the user has typed in the fields.
            if (area == null)
            {
                return;
            }
            comboBoxAreaGubun.SelectedIndex = area.DELIVERY_AREA_GUBUN == "R" ? 1 : 0;
            textBoxAreaTitle.Text = area.DELIVERY_AREA_TITLE;
            textBoxAreaDisplay.Text = area.DISPLAY_ADDR;
            textBoxAreaAddress.Text = area.DELIVERY_AREA_GUBUN == "R" ? area.ROAD_NAME_ADDRESS_1 : area.DELIVERY_AREA_ADDRESS_1;
        }

        private bool checkAreaInput()
        {
            // Only the title and address are required; the display address may be left blank.
            if (string.IsNullOrWhiteSpace(textBoxAreaTitle.Text) || string.IsNullOrWhiteSpace(textBoxAreaAddress.Text))
            {
                MessageBox.Inform(this, "지역명과 주소를 입력해 주세요.");
                return false;
            }
            return true;
        }

        private void buttonAreaAdd_Click(object sender, EventArgs e)
        {
            if (!checkAreaInput())
            {
                return;
            }

            // Math.Max maps SelectedIndex -1 (no item chosen) to 0, so an unselected combo saves
            // as "D" instead of throwing.
            string gubun = ADDRESS_GUBUN[Math.Max(0, comboBoxAreaGubun.SelectedIndex)];
            string address = textBoxAreaAddress.Text.Trim();
            // A new 10-character code from GetNanoID is the record's key. The address goes into
            // the column for its gubun, and the other column is set to an empty string.
            DeliveryArea area = new DeliveryArea
            {
                DELIVERY_AREA_CODE = StringUtils.GetNanoID(10),
                DELIVERY_AREA_GUBUN = gubun,
                DELIVERY_AREA_TITLE = textBoxAreaTitle.Text.Trim(),
                DISPLAY_ADDR = textBoxAreaDisplay.Text.Trim(),
                DELIVERY_AREA_ADDRESS_1 = gubun == "D" ? address : string.Empty,
                ROAD_NAME_ADDRESS_1 = gubun == "R" ? address : string.Empty,
            };
            // The list is refreshed only when the insert returns true. A false result shows no
            // message here and leaves the form as it is.
            if (_dao.InsertDeliveryArea(area))
            {
                fillAreaList();
            }
        }

        private void buttonAreaUpdate_Click(object sender, EventArgs e)
        {
            DeliveryArea area = selectedArea();
            if (area == null)
            {
                MessageBox.Inform(this, "수정할 배달 지역을 선택해 주세요.");
                return;
            }
            if (!checkAreaInput())
            {
                return;
            }

            string gubun = ADDRESS_GUBUN[Math.Max(0, comboBoxAreaGubun.SelectedIndex)];
            string address = textBoxAreaAddress.Text.Trim();
            // The table contains only the address column for the chosen gubun. For example, with
            // 도로명 selected it holds ROAD_NAME_ADDRESS_1 and has no DELIVERY_AREA_ADDRESS_1 key.
            Hashtable ht = new Hashtable
            {
                { "DELIVERY_AREA_CODE", area.DELIVERY_AREA_CODE },
                { "DELIVERY_AREA_GUBUN", gubun },
                { "DELIVERY_AREA_TITLE", textBoxAreaTitle.Text.Trim() },
                { "DISPLAY_ADDR", textBoxAreaDisplay.Text.Trim() },
                { gubun == "R" ? "ROAD_NAME_ADDRESS_1" : "DELIVERY_AREA_ADDRESS_1", address },
            };
            if (_dao.UpdateDeliveryArea(ht))
            {
                fillAreaList();
            }
        }

        private void buttonAreaDelete_Click(object sender, EventArgs e)
        {
            DeliveryArea area = selectedArea();
            if (area == null)
            {
                MessageBox.Inform(this, "삭제할 배달 지역을 선택해 주세요.");
                return;
            }
            if (MessageBox.AskYesNo(this, string.Format("'{0}' 배달 지역을 삭제 하시겠습니까?", area.DELIVERY_AREA_TITLE)) != DialogResult.Yes)
            {
                return;
            }
            // The result is an int, and any value of zero or more refreshes the list, including
            // zero.
            if (_dao.DeleteDeliveryArea(area.DELIVERY_AREA_CODE) >= 0)
            {
                fillAreaList();
            }
        }

        #endregion

        #region 배달 건물

        private void fillBuildingList()
        {
            listViewBuilding.BeginUpdate();
            listViewBuilding.Items.Clear();
            IList<DeliveryBuilding> buildings = _dao.selectDeliveryBuildings(new Hashtable());
            if (buildings != null)
            {
                foreach (DeliveryBuilding building in buildings)
                {
                    // Any building type other than "B", including null, is shown as 아파트.
                    ListViewItem item = new ListViewItem(building.BUILDING_TYPE == "B" ? "빌딩" : "아파트");
                    item.SubItems.Add(building.NAME);
                    item.SubItems.Add(building.NAME_ALIAS);
                    item.SubItems.Add(building.ADDRESS_1);
                    item.Tag = building;
                    listViewBuilding.Items.Add(item);
                }
            }
            listViewBuilding.EndUpdate();
        }

        private DeliveryBuilding selectedBuilding()
        {
            return listViewBuilding.SelectedItems.Count > 0 ? listViewBuilding.SelectedItems[0].Tag as DeliveryBuilding : null;
        }

        private void listViewBuilding_SelectedIndexChanged(object sender, EventArgs e)
        {
            DeliveryBuilding building = selectedBuilding();
            if (building == null)
            {
                return;
            }
            comboBoxBuildingType.SelectedIndex = building.BUILDING_TYPE == "B" ? 1 : 0;
            textBoxBuildingName.Text = building.NAME;
            textBoxBuildingAlias.Text = building.NAME_ALIAS;
            textBoxBuildingAddress.Text = building.ADDRESS_1;
        }

        private void buttonBuildingAdd_Click(object sender, EventArgs e)
        {
            // The alias is optional; only the name and address are checked.
            if (string.IsNullOrWhiteSpace(textBoxBuildingName.Text) || string.IsNullOrWhiteSpace(textBoxBuildingAddress.Text))
            {
                MessageBox.Inform(this, "건물명과 주소(동)를 입력해 주세요.");
                return;
            }

            // ADDRESS_2, ZIPCODE and ADDRESS_BUNJI_DORO are always stored as empty strings by this
            // form. A blank alias falls back to the trimmed name, so a building named "Tower" with
            // no alias is saved with alias "Tower".
            DeliveryBuilding building = new DeliveryBuilding
            {
                ADDRESS_GUBUN = ADDRESS_GUBUN[Math.Max(0, comboBoxAreaGubun.SelectedIndex)],
                BUILDING_TYPE = BUILDING_TYPE[Math.Max(0, comboBoxBuildingType.SelectedIndex)],
                NAME = textBoxBuildingName.Text.Trim(),
                NAME_ALIAS = string.IsNullOrWhiteSpace(textBoxBuildingAlias.Text) ? textBoxBuildingName.Text.Trim() : textBoxBuildingAlias.Text.Trim(),
                ADDRESS_1 = textBoxBuildingAddress.Text.Trim(),
                ADDRESS_2 = string.Empty,
                ZIPCODE = string.Empty,
                ADDRESS_BUNJI_DORO = string.Empty,
            };
            if (_dao.InsertDeliveryBuilding(building))
            {
                fillBuildingList();
            }
        }

        private void buttonBuildingDelete_Click(object sender, EventArgs e)
        {
            DeliveryBuilding building = selectedBuilding();
            if (building == null)
            {
                MessageBox.Inform(this, "삭제할 건물을 선택해 주세요.");
                return;
            }
            if (MessageBox.AskYesNo(this, string.Format("'{0}' 건물을 삭제 하시겠습니까?", building.NAME)) != DialogResult.Yes)
            {
                return;
            }

            // The row to delete is identified by type and name, plus ADDRESS_1 only when it is not
            // null. Without an address, every building with the same type and name matches the
            // key.
            Hashtable ht = new Hashtable
            {
                { "BUILDING_TYPE", building.BUILDING_TYPE },
                { "NAME", building.NAME },
            };
            if (building.ADDRESS_1 != null)
            {
                ht.Add("ADDRESS_1", building.ADDRESS_1);
            }
            // The list is rebuilt only when the DAO reports success.
            if (_dao.DeleteDeliveryBuilding(ht))
            {
                fillBuildingList();
            }
        }

        #endregion
    }
}
