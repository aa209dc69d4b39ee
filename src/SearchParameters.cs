/*
 * Search request holding an optional ID and keyword text, both nullable.
 */
namespace AllShared
{
    public class SearchParameters
    {
        public string? ID { get; set; }
        public string? Keywords { get; set; }
    }
}
