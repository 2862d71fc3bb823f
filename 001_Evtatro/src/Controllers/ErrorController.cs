/*
 * Serves GeneralErrorPage by rendering its view without a model.
 */
using System.Web;
using System.Web.Mvc;

namespace Evtatro.Controllers
{
    public class ErrorController : BaseController
    {
        public ActionResult GeneralErrorPage()
        {
            return View();
        }
    }
}
