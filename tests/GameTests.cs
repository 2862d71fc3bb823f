using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Npgsql;
using Xunit;

namespace Evtatro.Tests
{
    /// <summary>Drives the game over HTTP as the host serves it, and checks PostgreSQL behind it.</summary>
    public class GameTests
    {
        private const string BaseUrl = "http://127.0.0.1:8080";
        private const long Player = 100001, NewPlayer = 100002;
        private static readonly XElement AppSettings = XDocument.Load(
            System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../001_Evtatro/src/Web.config")).Root.Element("appSettings");
        private static readonly string Database = Regex.Match(AppSettings.Parent.Element("connectionStrings")
            .Element("add").Attribute("connectionString").Value, "provider connection string=\"(.*)\"").Groups[1].Value;

        private readonly HttpClient client = new HttpClient(
            new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() });

        private static string Config(string key)
        {
            return AppSettings.Elements("add").First(e => e.Attribute("key").Value == key).Attribute("value").Value;
        }

        private static object Sql(string sql, params object[] values)
        {
            using (var connection = new NpgsqlConnection(Database))
            {
                connection.Open();
                var command = new NpgsqlCommand(sql, connection);
                for (var i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        private static int Setting(string name)
        {
            return int.Parse((string)Sql("SELECT \"Value\" FROM \"Settings\" WHERE \"Name\" = @p0", name));
        }

        private static int Credits(long player)
        {
            return (int)Sql("SELECT \"Credits\" FROM \"AppUsers\" WHERE \"FacebookId\" = @p0", player);
        }

        private static string SignedRequest(string payloadJson, string secret)
        {
            Func<byte[], string> base64Url = b => Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            var payload = base64Url(Encoding.UTF8.GetBytes(payloadJson));
            return base64Url(new HMACSHA256(Encoding.UTF8.GetBytes(secret)).ComputeHash(Encoding.UTF8.GetBytes(payload))) + "." + payload;
        }

        private HttpResponseMessage Post(string path, params string[] form)
        {
            var fields = form.Select(f => f.Split('=')).Select(f => new KeyValuePair<string, string>(f[0], f[1]));
            return client.PostAsync(BaseUrl + path, new FormUrlEncodedContent(fields)).Result;
        }

        private HttpResponseMessage Login(long player, string secret = null)
        {
            var payload = string.Format("{{\"algorithm\":\"HMAC-SHA256\",\"user_id\":\"{0}\",\"oauth_token\":\"token-{0}\"}}", player);
            return Post("/Account/Login", "signed_request=" + SignedRequest(payload, secret ?? Config("AppSecret")));
        }

        private static string Location(HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            return response.Headers.Location.OriginalString;
        }

        private static Dictionary<string, int> Json(HttpResponseMessage response)
        {
            var json = response.Content.ReadAsStringAsync().Result;
            return Regex.Matches(json, "\"(\\w+)\":(-?\\d+)").Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => int.Parse(m.Groups[2].Value));
        }

        [Fact]
        public void SignInCreatesTheNewPlayerOnceAndOpensTheJackpot()
        {
            Sql("DELETE FROM \"AppUsers\" WHERE \"FacebookId\" = @p0", NewPlayer);
            var response = Login(NewPlayer);
            Assert.Equal("/Home/Jackpot", Location(response));
            Assert.Contains(response.Headers.GetValues("Set-Cookie"), c => c.StartsWith(".MONOAUTH="));
            Assert.Equal("Bob Ray bob.ray", Sql("SELECT \"FirstName\" || ' ' || \"LastName\" || ' ' || \"Username\" FROM \"AppUsers\" WHERE \"FacebookId\" = @p0", NewPlayer));
            Assert.Equal(Setting("InitialCredits"), Credits(NewPlayer));

            Assert.Equal("/Home/Jackpot", Location(Login(NewPlayer)));
            Assert.Equal(1L, Sql("SELECT count(*) FROM \"AppUsers\" WHERE \"FacebookId\" = @p0", NewPlayer));
        }

        [Fact]
        public void SignInWithoutUserIdGoesToTheOAuthDialog()
        {
            var response = Post("/Account/Login", "signed_request=" + SignedRequest("{\"algorithm\":\"HMAC-SHA256\"}", Config("AppSecret")));
            Assert.Equal("https://graph.facebook.com/oauth/authorize?client_id=" + Config("AppID") + "&redirect_uri="
                + Uri.EscapeDataString(Config("AppUrl")), Location(response), StringComparer.OrdinalIgnoreCase);
        }

        [Fact]
        public void BadSignatureShowsTheErrorPage()
        {
            Assert.Equal("/Error/GeneralErrorPage", Location(Login(Player, "not-the-app-secret")));
            var page = client.GetAsync(BaseUrl + "/Error/GeneralErrorPage").Result;
            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            Assert.Contains("something went wrong", page.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void JackpotShowsTheSignedInPlayersMachineAndSendsOthersToLogin()
        {
            Assert.StartsWith("/Account/Login?ReturnUrl=", Location(client.GetAsync(BaseUrl + "/Home/Jackpot").Result));

            Login(Player);
            var page = client.GetAsync(BaseUrl + "/Home/Jackpot").Result;
            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            var html = page.Content.ReadAsStringAsync().Result;
            Assert.Contains("<span id=\"name\">Ann</span>", html);
            Assert.Contains("<span id=\"credits\">" + Credits(Player) + "</span>", html);
            Assert.Contains("<script src=\"/Scripts/Slotmachine/slot.js\"></script>", html);
            Assert.Contains("<link href=\"/Content/evtatro-style.css\" rel=\"stylesheet\"/>", html);
        }

        [Fact]
        public void SpinWinsTheSettingOfEachBranch()
        {
            Login(Player);
            var branches = new Dictionary<string, string[]> {
                { "AllSameCredits", new[] { "7", "7", "7" } }, { "TwoSameCredits", new[] { "7", "3", "7" } },
                { "AllDifferentCredits", new[] { "1", "2", "3" } } };
            foreach (var branch in branches)
            {
                var credits = Credits(Player);
                var timesPlayed = (int)Sql("SELECT \"TimesPlayed\" FROM \"AppUsers\" WHERE \"FacebookId\" = @p0", Player);
                var result = Json(Post("/Home/PostResult", "SlotAPosition=" + branch.Value[0],
                    "SlotBPosition=" + branch.Value[1], "SlotCPosition=" + branch.Value[2]));
                Assert.Equal(Setting(branch.Key), result["CurrentWin"]);
                Assert.Equal(credits + result["CurrentWin"], result["FinalCredit"]);
                Assert.Equal(result["FinalCredit"], Credits(Player));
                Assert.Equal(timesPlayed + 1, Sql("SELECT \"TimesPlayed\" FROM \"AppUsers\" WHERE \"FacebookId\" = @p0", Player));
            }
        }

        [Fact]
        public void FriendInvitationsEarnCreditsForEachRequest()
        {
            Login(Player);
            var credits = Credits(Player);
            var result = Json(Post("/Home/SaveAppRequestsMade", "totalRequests=3"));
            Assert.Equal(3 * Setting("CreditForEachFriendRequest"), result["CurrentWin"]);
            Assert.Equal(credits + result["CurrentWin"], Credits(Player));
            Assert.Equal(Credits(Player), result["FinalCredit"]);

            Assert.Equal("", Post("/Home/SaveAppRequestsMade", "totalRequests=-3").Content.ReadAsStringAsync().Result);
            Assert.Equal("/Error/GeneralErrorPage", Location(Post("/Home/SaveAppRequestsMade", "totalRequests=" + int.MaxValue)));
            Assert.Equal(result["FinalCredit"], Credits(Player));
            Assert.Equal("/Error/GeneralErrorPage", Location(Post("/Home/SaveAppRequestsMade")));
        }

        [Fact]
        public void WallPostEarnsItsCredits()
        {
            Login(Player);
            var credits = Credits(Player);
            var result = Json(Post("/Home/SavePostToWall"));
            Assert.Equal(credits + Setting("CreditForWallPost"), result["FinalCredit"]);
            Assert.Equal(result["FinalCredit"], Credits(Player));
        }

        [Fact]
        public void LotteryTakesThePriceOnlyFromAPlayerWhoHasIt()
        {
            Login(Player);
            Func<object> entries = () => Sql("SELECT count(*) FROM \"LotteryParticipants\" WHERE \"FacebookId\" = @p0", Player);
            Sql("UPDATE \"AppUsers\" SET \"Credits\" = @p0 WHERE \"FacebookId\" = @p1", Setting("CreditToEnterLottery"), Player);
            var before = (long)entries();
            Assert.Equal(0, Json(Post("/Home/EnterLottery"))["FinalCredit"]);
            Assert.Equal(0, Credits(Player));
            Assert.Equal(before + 1, entries());

            var response = Post("/Home/EnterLottery");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("", response.Content.ReadAsStringAsync().Result);
            Assert.Equal(0, Credits(Player));
            Assert.Equal(before + 1, entries());
        }

        [Fact]
        public void SpinWithoutSignInGoesToTheErrorPageAndChangesNothing()
        {
            Func<object> plays = () => Sql("SELECT sum(\"TimesPlayed\") FROM \"AppUsers\"");
            var before = plays();
            Assert.Equal("/Error/GeneralErrorPage", Location(Post("/Home/PostResult", "SlotAPosition=1", "SlotBPosition=1", "SlotCPosition=1")));
            Assert.Equal(before, plays());
        }
    }
}
