/*
 * Holds the outcome of one agent API call: its return code and message, the raw JSON text, and a
 * typed response.
 */
namespace MELTETIX.ModooPos.App.baemin
{
    public class ApiResult<T>
    {
        public int retcode { get; set; }

        public string message { get; set; }

        public int apiResult { get; set; }

        public string json { get; set; }

        public T response { get; set; }
    }
}
