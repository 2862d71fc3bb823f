/*
 * Gives controllers the signed-in user's numeric id, the OAuth token kept in session, and shared
 * exception handling. An unhandled action exception is written to the log with stack, frame,
 * client address and agent details, and the user is redirected to the general error page.
 */
using System.Diagnostics;
using System.Web.Mvc;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace Evtatro.Controllers {
    public class BaseController : Controller {
        /// <summary>
        /// This relies on the forms-auth name that AccountController.Login sets. long.Parse throws
        /// when the current name is not a number.
        /// </summary>
        public long FacebookId {
            get {
                return long.Parse(User.Identity.Name);
            }
        }

        public string AccessToken
        {
            get
            {
                // The null check makes a missing session entry return null instead of throwing
                // from ToString.
                if(Session["AccessToken"]==null)
                    return null;
                return Session["AccessToken"].ToString();
            }
            set
            {
                Session["AccessToken"] = value;
            }
        }

         protected override void OnException(ExceptionContext filterContext)
        {
            var ex = filterContext.Exception;
            var stackTrace = new StackTrace(ex, true);
            // Frame 0 is the frame nearest the throw. File name and line come from debug symbols,
            // since the trace is built with true, and are absent without them.
            StackFrame frame = stackTrace.GetFrame(0);
            var log = new LogEntry();
            log.Title = ex.Message;
            log.Message = ex.StackTrace;
            if (frame != null)
            {
                log.Message += " <br /> Function" + frame.GetFileName();
                log.Message += " <br /> Method" + frame.GetMethod();
                log.Message += " <br /> LineNumber" + frame.GetFileLineNumber();
            }
            log.Message+=" <br /> IPAddress:" + HttpContext.Request.UserHostAddress;
            log.Message+=" <br /> Browser:" + HttpContext.Request.Browser.Browser;
            log.Message+=" <br /> Operating System:" + HttpContext.Request.UserAgent;
            Logger.Write(log);
            // Marking the exception handled stops the default error response, and the redirect
            // result replaces it.
            filterContext.ExceptionHandled=true;
            filterContext.Result = RedirectToAction("GeneralErrorPage", "Error");
        }
    }
}
