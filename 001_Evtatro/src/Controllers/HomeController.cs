/*
 * Runs the slot machine's server side. Jackpot renders the page with the current player's AppUser
 * row. Each POST action looks that row up by FacebookId, changes Credits, saves, and returns a
 * Result as JSON whose FinalCredit is the new balance. Each action opens its own
 * SlotMachineDBEntities context, so a change persists only through that action's SaveChanges.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Evtatro.Models;

namespace Evtatro.Controllers
{
    public class HomeController : BaseController
    {
        [Authorize]
        public ActionResult Jackpot()
        {
            SlotMachineDBEntities db = new SlotMachineDBEntities();
            // FirstOrDefault gives the view a null model when no AppUser matches, while the POST
            // actions' First throws instead.
            return View(db.AppUsers.FirstOrDefault(u => u.FacebookId == FacebookId));
        }

        [HttpPost]
        public ActionResult PostResult(Result result)
        {
            // Check the score
            ScoreChecker sc = new ScoreChecker();
            // CurrentWin is overwritten with CheckScore's value, so the credits added below come
            // from ScoreChecker and not from any win the client posted.
            result.CurrentWin = sc.CheckScore(result);

            SlotMachineDBEntities db = new SlotMachineDBEntities();
            AppUser user = db.AppUsers.First(u => u.FacebookId == FacebookId);

            user.Credits += result.CurrentWin;
            user.TimesPlayed += 1;

            db.SaveChanges();

            result.FinalCredit = user.Credits;

            return Json(result);
        }

        [HttpPost]
        public ActionResult SaveAppRequestsMade(int totalRequests)
        {
            // A negative count would take credits away: nothing changes and the response is empty.
            if (totalRequests < 0)
                return null;

            SlotMachineDBEntities db = new SlotMachineDBEntities();
            AppUser user = db.AppUsers.First(u => u.FacebookId == FacebookId);

            // Checked, so a count too large for the credits fails into the error path instead of wrapping.
            user.Credits = checked(user.Credits + GlobalConstants.CreditForEachFriendRequest * totalRequests);
            db.SaveChanges();

            Result result = new Result();
            // The setting is read from the database a second time here. With a setting of 5 and 3
            // requests, 15 credits are added and CurrentWin is 15.
            result.CurrentWin = GlobalConstants.CreditForEachFriendRequest * totalRequests;
            result.FinalCredit = user.Credits;

            return Json(result);
        }

        [HttpPost]
        public ActionResult SavePostToWall()
        {
            SlotMachineDBEntities db = new SlotMachineDBEntities();
            AppUser user = db.AppUsers.First(u => u.FacebookId == FacebookId);

            user.Credits += GlobalConstants.CreditForWallPost;
            db.SaveChanges();

            Result result = new Result();
            result.CurrentWin = GlobalConstants.CreditForWallPost;
            result.FinalCredit = user.Credits;

            return Json(result);
        }

        [HttpPost]
        public ActionResult EnterLottery()
        {
            SlotMachineDBEntities db = new SlotMachineDBEntities();
            AppUser user = db.AppUsers.First(u => u.FacebookId == FacebookId);

            
            // With an entry cost of 10, a balance of 10 enters and leaves 0. A balance of 9 falls
            // through to the empty response, and nothing is saved.
            if (user.Credits >= GlobalConstants.CreditToEnterLottery)
            {
                user.Credits -= GlobalConstants.CreditToEnterLottery;
              
                // The participant row is saved with the debit in the same SaveChanges and is
                // stamped with the server's local time.
                LotteryParticipant lp = new LotteryParticipant(FacebookId, DateTime.Now);
                db.LotteryParticipants.AddObject(lp);
 
                db.SaveChanges();

                Result result = new Result();
                result.CurrentWin = 0;
                result.FinalCredit = user.Credits;

                return Json(result);
            }

            return null;
        }
    }
}
