/*
 * One floor of the table layout, with a grid size and a display order; CreateData fills it in for
 * a new floor.
 */
using System;

namespace MELTETIX.ModooPos.App.model.db
{
    /// <summary>
    /// Floor of the shop's table layout (t_floor).
    /// </summary>
    public class TFloor
    {
        public string floor_id { get; set; }
        public string floor_name { get; set; }
        public string floor_status { get; set; }
        public string floor_color { get; set; }
        public int floor_rows { get; set; }
        public int floor_cols { get; set; }
        public int display_order { get; set; }
        public DateTime? create_date { get; set; }
        public DateTime? update_date { get; set; }

        /// <summary>
        /// 새 층 정보 설정. An empty floor_id gets a new id.
        /// </summary>
        public void CreateData(string floor_name, string floor_status, int floor_rows, int floor_cols, int display_order, string floor_id)
        {
            // A null or empty id becomes the first 16 characters of a GUID in "N" format, which
            // are 16 lowercase hex digits.
            this.floor_id = string.IsNullOrEmpty(floor_id) ? Guid.NewGuid().ToString("N").Substring(0, 16) : floor_id;
            this.floor_name = floor_name;
            this.floor_status = floor_status;
            // Every call resets the color to empty and both dates to the current local time, even
            // when an existing id is passed.
            this.floor_color = string.Empty;
            this.floor_rows = floor_rows;
            this.floor_cols = floor_cols;
            this.display_order = display_order;
            this.create_date = DateTime.Now;
            this.update_date = DateTime.Now;
        }
    }
}
