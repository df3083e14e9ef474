/*
 * Table row placed on a floor, holding position, size, seat count, status and the device it
 * belongs to. CreateData fills a fresh instance with defaults for a new table; the layout fields
 * it leaves alone keep their defaults or earlier values.
 */
using System;

namespace MELTETIX.ModooPos.App.model.db
{
    /// <summary>
    /// Table on a floor (t_table); table_id is unique across floors.
    /// </summary>
    public class TTable
    {
        public string floor_id { get; set; }
        public string table_id { get; set; }
        public string table_name { get; set; }
        public string table_status { get; set; }
        public DateTime? table_time { get; set; }
        public string table_color { get; set; }
        public int table_seats { get; set; }
        public int table_x { get; set; }
        public int table_y { get; set; }
        public int table_width { get; set; }
        public int table_height { get; set; }
        public int display_order { get; set; }
        public string device_id { get; set; }
        public DateTime? create_date { get; set; }
        public DateTime? update_date { get; set; }

        /// <summary>
        /// 새 테이블 정보 설정. An empty table_id gets a new id.
        /// </summary>
        public void CreateData(string floor_id, string table_name, string table_status, int display_order, string table_id, string device_id)
        {
            this.floor_id = floor_id;
            // Guid "N" format gives 32 hex digits and the first 16 become the id; a non-empty
            // table_id passed in is kept as is, so copying an existing table keeps its id.
            this.table_id = string.IsNullOrEmpty(table_id) ? Guid.NewGuid().ToString("N").Substring(0, 16) : table_id;
            this.table_name = table_name;
            this.table_status = table_status;
            this.table_color = string.Empty;
            // Every new table starts with 4 seats whatever the caller wants; table_x, table_y,
            // table_width, table_height and table_time are not touched here.
            this.table_seats = 4;
            this.display_order = display_order;
            // A null device_id is stored as an empty string, so later string comparisons never
            // meet null.
            this.device_id = device_id ?? string.Empty;
            // DateTime.Now is read twice, so create_date and update_date can differ by a few
            // ticks.
            this.create_date = DateTime.Now;
            this.update_date = DateTime.Now;
        }
    }
}
