/*
 * Database connection settings checked by model validation: the Required attributes make server,
 * database, user, password and SSL mode mandatory, each with its own error message, while port and
 * SQL version may stay null.
 */
using System.ComponentModel.DataAnnotations;

namespace AllShared
{
    public class ConnectionInfo
    {
        [Required(ErrorMessage = "Server is required")]
        public string Server { get; set; }
        [Required(ErrorMessage = "Database is required")]
        public string Database { get; set; }
        [Required(ErrorMessage = "UserId is required")]
        public string UserId { get; set; }
        [Required(ErrorMessage = "Password is required")]
        public string Password { get; set; }
        [Required(ErrorMessage = "SslMode is required")]
        public string SslMode { get; set; }
        public uint? Port { get; set; }
        public string? SqlVersion { get; set; }
    }
}
