/*
 * Supplies game settings to the controllers. Each int property opens a new SlotMachineDBEntities
 * context on every read and parses the Value of the first Settings row whose Name matches, so a
 * changed row takes effect on the next read. The Facebook strings instead come from appSettings,
 * read once when the class is first used.
 */
using System;
using System.Web;
using System.Linq;
using System.Configuration;
using Evtatro.Models;

namespace Evtatro
{
    public static class   GlobalConstants
    {

        public static int  InitialCredits
        {
            get
            {
                // A new context per read means two reads in one request are two separate queries,
                // and they may see different values.
                SlotMachineDBEntities db = new SlotMachineDBEntities();

                // First throws when no row has this Name, and Int32.Parse throws when Value is not
                // a valid int, so a missing or malformed setting fails the calling action.
                return Int32.Parse((from s in db.Settings
                             where s.Name == "InitialCredits"
                             select s).First().Value);
            }
        }

        public static int CreditForEachFriendRequest
        {
            get
            {
                SlotMachineDBEntities db = new SlotMachineDBEntities();

                return Int32.Parse((from s in db.Settings
                             where s.Name == "CreditForEachFriendRequest"
                             select s).First().Value);
            }
        }

        public static int CreditForWallPost
        {
            get
            {
                SlotMachineDBEntities db = new SlotMachineDBEntities();

                return Int32.Parse((from s in db.Settings
                                    where s.Name == "CreditForWallPost"
                                    select s).First().Value);
            }
        }

        public static int CreditToEnterLottery
        {
            get
            {
                SlotMachineDBEntities db = new SlotMachineDBEntities();

                return Int32.Parse((from s in db.Settings
                             where s.Name == "CreditToEnterLottery"
                             select s).First().Value);
            }
        }

        public static int AllDifferentCredits
        {
            get
            {
                SlotMachineDBEntities db = new SlotMachineDBEntities();

                return Int32.Parse((from s in db.Settings
                             where s.Name == "AllDifferentCredits"
                             select s).First().Value);
            }
        }

        public static int AllSameCredits
        {
            get
            {
                SlotMachineDBEntities db = new SlotMachineDBEntities();

                return Int32.Parse((from s in db.Settings
                             where s.Name == "AllSameCredits"
                             select s).First().Value);
            }
        }

        public static int TwoSameCredits
        {
            get
            {
                SlotMachineDBEntities db = new SlotMachineDBEntities();

                return Int32.Parse((from s in db.Settings
                             where s.Name == "TwoSameCredits"
                             select s).First().Value);
            }
        }

        /// <summary>
        /// These initializers run once, when the type initializes. A missing key leaves the field
        /// null, and FacebookClientHelper then copies that null onto every client it builds.
        /// </summary>
        public static string AppID = ConfigurationManager.AppSettings["AppID"];
        public static string AppSecret = ConfigurationManager.AppSettings["AppSecret"];
        public static string AppUrl = ConfigurationManager.AppSettings["AppUrl"];
        public static string FacebookPermissions = ConfigurationManager.AppSettings["FacebookPermissions"];
    }
}
