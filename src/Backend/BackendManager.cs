/*
 * Sends and fetches game scores through a REST backend's GameScore collection, each call building
 * its own HttpClient with a ten-second timeout and the two identification headers. PostHighscore
 * turns a Highscore into JSON and posts it, filling in "Anonym" for a blank name. GetHighscoreList
 * asks for the top twenty scores of one game mode and hands the raw response back to the caller.
 * Failures and cancellation come back as a null response on reads and are absorbed on writes, so
 * callers get no exception from either.
 */
using Newtonsoft.Json;
using Sweeper.Helper;
using Sweeper.Models;
using System;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Sweeper.Backend
{
    public class BackendManager
    {
        private string ApplicationID = "YOUR_PARSE_APPLICATION_ID";
        private string RestApiKey = "YOUR_PARSE_REST_API_KEY";
        // SWEEPER_BACKEND_URL points the app at another Parse server, such as one on this machine.
        private static string BackendUrl = Environment.GetEnvironmentVariable("SWEEPER_BACKEND_URL") ?? "https://parse.buddy.com/parse/";
        /// <summary>
        /// Both requests go to this address, which joins BackendUrl to classes/GameScore, so
        /// BackendUrl must end in a slash.
        /// </summary>
        private string GameScoreDbPath = $"{ BackendUrl }classes/GameScore";


        public async Task PostHighscore(Highscore highscore)
        {
            try
            {

                using (var httpClient = new HttpClient())
                {
                    httpClient.Timeout = TimeSpan.FromSeconds(10);

                    using (var request = new HttpRequestMessage(new HttpMethod("POST"), GameScoreDbPath))
                    {
                        request.Headers.TryAddWithoutValidation("X-Parse-Application-Id", ApplicationID);
                        request.Headers.TryAddWithoutValidation("X-Parse-REST-API-Key", RestApiKey);

                        if (string.IsNullOrWhiteSpace(highscore.Username))
                            highscore.Username = "Anonym";

                        // Only positive scores are sent; the throw is caught below, so the post is
                        // skipped without telling the caller.
                        if (highscore?.Score == null || highscore.Score <= 0)
                            throw new Exception("Score Error is null or 0");

                        var json = JsonConvert.SerializeObject(highscore);
                        request.Content = new StringContent(json, Encoding.UTF8, "application/json");
                        var response = await httpClient.SendAsync(request);
                        await response.Content.ReadAsStringAsync();
                    }
                }
            }
            catch(Exception)
            {
            }
        }

        public async Task<HttpResponseMessage> GetHighscoreList(GameModus modus, CancellationToken ct)
        {
            try
            {
                using (var httpClient = new HttpClient())
                {
                    httpClient.Timeout = TimeSpan.FromSeconds(10);
                    // For GameModus.Middle this builds where={"Modus":{"$eq":"Middle"}}, so modes
                    // are matched by enum name, not by number.
                    var where = "?where={\"Modus\":{\"$eq\":\"" + modus.ToString() + "\"}}";
                    // The leading minus sorts by Score in descending order, and the limit keeps
                    // only the first 20 rows.
                    var orderAndLimit = "&order=-Score&limit=20";
                    using (var request = new HttpRequestMessage(new HttpMethod("GET"), GameScoreDbPath + where + orderAndLimit))
                    {
                        request.Headers.TryAddWithoutValidation("X-Parse-Application-Id", ApplicationID);
                        request.Headers.TryAddWithoutValidation("X-Parse-REST-API-Key", RestApiKey);
                        var response = await httpClient.SendAsync(request, ct);
                        await response.Content.ReadAsStringAsync();
                        return response;
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation through ct gives null just like any other failure, so callers must
                // check for null.
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
