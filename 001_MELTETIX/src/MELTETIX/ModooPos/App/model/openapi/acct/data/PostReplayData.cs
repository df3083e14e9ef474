/*
 * One reply on a board post: id, title, content, writer, and creation and update dates kept as
 * strings.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.data
{
    public class PostReplayData
    {
        public int board_reply_id { get; set; }
        public string content { get; set; }
        public string create_date { get; set; }
        public string title { get; set; }
        public string update_date { get; set; }
        public string writer { get; set; }
    }
}
