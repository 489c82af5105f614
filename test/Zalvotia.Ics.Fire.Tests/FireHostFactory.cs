/*
 * Starts the real HTTP host in-process on a throwaway SQLite database and hands out clients that
 * act as a named user. The configuration overrides are applied when the host is built. Each client
 * carries the user name as its bearer token. Disposing the factory stops the host before the
 * database file is removed.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Zalvotia.Ics.Fire.Permissions;

namespace Zalvotia.Ics.Fire
{
    /// <summary>
    /// The real host on a SQLite file of its own, with the admin user of its appsettings.json and a user
    /// "reader" who holds only the read permissions.
    /// </summary>
    public class FireHostFactory : WebApplicationFactory<FireHttpApiHostModule>
    {
        /// <summary>
        /// Each factory instance gets its own file name, so separate factories never share data.
        /// </summary>
        private readonly string _databasePath = Path.Combine(Path.GetTempPath(), $"fire-test-{Guid.NewGuid()}.db");

        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            // Pooling is turned off so a released connection closes the file; a pooled connection
            // could keep it open and make the delete in Dispose fail.
            builder.UseSetting("ConnectionStrings:Default", $"Data Source={_databasePath};Pooling=False");
            builder.UseSetting("SignIn:Users:reader:Id", Guid.NewGuid().ToString());
            // Indexed keys such as Permissions:0 and Permissions:1 bind as a list, and the reader
            // gets a fresh id on each host.
            builder.UseSetting("SignIn:Users:reader:Permissions:0", FirePermissions.FireClient.Default);
            builder.UseSetting("SignIn:Users:reader:Permissions:1", FirePermissions.FireAlertRecord.Default);
        }

        public HttpClient CreateClient(string userName)
        {
            var client = CreateClient();
            // The user name itself becomes the token, for example "Bearer reader".
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", userName);
            return client;
        }

        protected override void Dispose(bool disposing)
        {
            // The host is shut down first so nothing still holds the database open when it is
            // deleted.
            base.Dispose(disposing);
            File.Delete(_databasePath);
        }
    }

    public static class FireHttpExtensions
    {
        public static async Task<T> PostJsonAsync<T>(this HttpClient http, string url, object body)
        {
            var response = await http.PostAsJsonAsync(url, body);
            // A non-success status throws here, so a failed call surfaces as an
            // HttpRequestException rather than as a deserialization error.
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadFromJsonAsync<T>();
        }

        public static async Task<T> PutJsonAsync<T>(this HttpClient http, string url, object body)
        {
            var response = await http.PutAsJsonAsync(url, body);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadFromJsonAsync<T>();
        }
    }
}
