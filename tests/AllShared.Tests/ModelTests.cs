/*
 * Checks the shared model types through their public behaviour: data-annotation validation of
 * ConnectionInfo, the failure and typed forms of ContentResult, and that Global.Delay finishes.
 * Validate turns the validator's results into plain message strings, so the tests can compare
 * lists, including their order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace AllShared.Tests
{
    public class ModelTests
    {
        // Connection settings
        private static List<string?> Validate(ConnectionInfo vInfo)
        {
            var vResults = new List<ValidationResult>();
            Validator.TryValidateObject(vInfo, new ValidationContext(vInfo), vResults, true);
            return vResults.Select(pResult => pResult.ErrorMessage).ToList();
        }

        [Fact]
        public void ConnectionInfoReportsEachEmptyRequiredField()
        {
            // Only Database is set, and only to empty text, yet it is reported just like the unset
            // fields. The expected list also fixes the order of the messages.
            var vMessages = Validate(new ConnectionInfo { Database = "" });

            Assert.Equal(new[] { "Server is required", "Database is required", "UserId is required", "Password is required", "SslMode is required" }, vMessages);
        }

        [Fact]
        public void ConnectionInfoIsValidWithoutPortAndSqlVersion()
        {
            // Port and SqlVersion are left unset, so an empty result shows that neither is
            // required.
            var vInfo = new ConnectionInfo { Server = "db", Database = "main", UserId = "sa", Password = "secret", SslMode = "None" };

            Assert.Empty(Validate(vInfo));
        }

        // Result envelope
        [Fact]
        public void CreateNotLoggedInFails()
        {
            var vResult = ContentResult.CreateNotLoggedIn();

            Assert.False(vResult.Success);
            Assert.Equal(ContentResult.NotLoggedInMessage, vResult.ErrorMessage);
        }

        [Fact]
        public void TypedContentResultIsAContentResult()
        {
            ContentResult vResult = new ContentResult<List<string>> { Content = new List<string> { "a" }, Success = true };

            Assert.Equal(new[] { "a" }, Assert.IsType<ContentResult<List<string>>>(vResult).Content);
        }

        // Yield
        [Fact]
        public async Task DelayCompletes()
        {
            // WaitAsync throws after ten seconds, so a Delay that never completes fails the test
            // instead of hanging it.
            await Global.Delay().WaitAsync(TimeSpan.FromSeconds(10));
        }
    }
}
