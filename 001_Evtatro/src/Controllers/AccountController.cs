/*
 * Logs a visitor in from a signed request and, on the first visit, creates their database user.
 * When the decoded request has a user id, the OAuth token goes into session, the profile is read
 * from "me", a forms-auth cookie named by the numeric id is set, and the visitor goes to
 * Home/Jackpot. Otherwise they are sent to the Graph authorize URL.
 */
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using Evtatro.Models;
using Facebook;

namespace Evtatro.Controllers
{
    public class AccountController : BaseController
    {
        
        public ActionResult Login(string signed_request)
        {
            var client = FacebookClientHelper.CreateFacebookClient(null);
            // The request is decoded with the app secret, and the result is dynamic. A null
            // user_id takes the else branch, which redirects to the authorize URL.
            dynamic result = client.ParseSignedRequest(client.AppSecret, signed_request);
            if (result.user_id != null)
            {
                long fbID = long.Parse(result.user_id);
                // The token is saved in session through BaseController.AccessToken before the
                // client is rebuilt with it for the "me" call.
                AccessToken = (string)result.oauth_token;
                client = FacebookClientHelper.CreateFacebookClient(AccessToken);
                dynamic user = client.Get("me");
                var db = new SlotMachineDBEntities();

                // The lookup is by numeric id. Only a first visit inserts a row, so later logins
                // leave the stored names as they are.
                var appUser = db.AppUsers.FirstOrDefault(u => u.FacebookId == fbID);
                if (appUser == null)
                {
                    appUser = new AppUser(fbID, user["first_name"], user["last_name"], user["username"]);
                    db.AppUsers.AddObject(appUser);
                    db.SaveChanges();
                }
                if (!User.Identity.IsAuthenticated|| AccessToken==null)
                {
                    // The cookie name is the id string that BaseController.FacebookId parses back
                    // with long.Parse.
                    FormsAuthentication.SetAuthCookie(fbID.ToString(), false);
                }
                return RedirectToAction("Jackpot", "Home");
            }
            else
            {

                return Redirect(GetAuthenticationUrl());
            }
        }
        public string GetAuthenticationUrl()
        {
            // Only redirect_uri is URL-encoded; client_id is inserted as it stands.
            return string.Format("https://graph.facebook.com/oauth/authorize?client_id={0}&redirect_uri={1}", GlobalConstants.AppID, HttpUtility.UrlEncode(GlobalConstants.AppUrl));
        }
    }
}
