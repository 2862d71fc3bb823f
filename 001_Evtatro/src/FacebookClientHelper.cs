/*
 * Builds a FacebookClient with the given access token, or with none when it is null, and always
 * copies the app ID and secret from GlobalConstants onto it.
 */
using System.Web;
using Facebook;

namespace Evtatro
{
    public class FacebookClientHelper
    {
        public static FacebookClient CreateFacebookClient(string accessToken = null)
        {
            FacebookClient fbClient;
            if (accessToken == null)
            {
                fbClient = new FacebookClient();
            }
            else
            {
                fbClient = new FacebookClient(accessToken);
            }
            fbClient.AppId = GlobalConstants.AppID;
            fbClient.AppSecret = GlobalConstants.AppSecret;
            return fbClient;
        }
    }
}
