/*
 * Marks one board post, within its board, as read, with the time recorded.
 */
using System;

namespace MELTETIX.ModooPos.App.model.db
{
    public class PopupBoardRead
    {
        public int board_post_id { get; set; }
        public int board_id { get; set; }
        public DateTime create_date { get; set; }
    }
}
