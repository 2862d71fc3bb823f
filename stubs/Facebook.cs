// Stand-in for the Facebook C# SDK (no registry serves it): only the members the app calls.
// ParseSignedRequest really checks the request's HMAC-SHA256 signature against the app secret.
// Get stands in for Facebook's Graph server: it answers the profile of the token's user from the users file
// that the appSetting "FacebookStubUsers" names (a path relative to the application folder).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;

namespace Facebook
{
    public class FacebookClient
    {
        private readonly string accessToken;

        public FacebookClient() { }

        public FacebookClient(string accessToken) { this.accessToken = accessToken; }

        public string AppId { get; set; }
        public string AppSecret { get; set; }

        public object ParseSignedRequest(string appSecret, string signedRequest)
        {
            var parts = (signedRequest ?? "").Split('.');
            if (parts.Length != 2)
                throw new InvalidOperationException("Invalid signed request.");
            var expected = new HMACSHA256(Encoding.UTF8.GetBytes(appSecret)).ComputeHash(Encoding.UTF8.GetBytes(parts[1]));
            if (!expected.SequenceEqual(Base64UrlDecode(parts[0])))
                throw new InvalidOperationException("Invalid signed request signature.");
            var payload = Encoding.UTF8.GetString(Base64UrlDecode(parts[1]));
            return new JsonObject(new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(payload));
        }

        public object Get(string path)
        {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["FacebookStubUsers"]);
            var users = new JavaScriptSerializer().Deserialize<Dictionary<string, Dictionary<string, object>>>(File.ReadAllText(file));
            if (path != "me" || accessToken == null || !users.ContainsKey(accessToken))
                throw new InvalidOperationException("(OAuthException) Invalid OAuth access token.");
            return new JsonObject(users[accessToken]);
        }

        private static byte[] Base64UrlDecode(string value)
        {
            value = value.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(value.PadRight(value.Length + (4 - value.Length % 4) % 4, '='));
        }
    }

    /// <summary>A JSON object read as dynamic: a field that is absent reads as null.</summary>
    public class JsonObject : DynamicObject
    {
        private readonly IDictionary<string, object> values;

        public JsonObject(IDictionary<string, object> values) { this.values = values; }

        public object this[string key]
        {
            get { object value; return values.TryGetValue(key, out value) ? value : null; }
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = this[binder.Name];
            return true;
        }
    }
}
