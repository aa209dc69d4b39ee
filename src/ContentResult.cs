/*
 * Result envelope: the base holds an ID, error message, success and disconnected flags, and the
 * generic subclass adds an optional typed payload. CreateNotLoggedIn sets only the message, so
 * Success stays false.
 */
using System.ComponentModel.DataAnnotations;

namespace AllShared
{
    public class ContentResult<TContent> : ContentResult
    {
        public TContent? Content { get; set; }
    }
    public class ContentResult
    {
        public const string NotLoggedInMessage = "Not logged in";
        public static ContentResult CreateNotLoggedIn() => new ContentResult{ ErrorMessage = NotLoggedInMessage };

        public string? ID { get; set; }
        public string? ErrorMessage { get; set; }
        public bool Success { get; set; }
        public bool Disconnected { get; set; }
    }
}
