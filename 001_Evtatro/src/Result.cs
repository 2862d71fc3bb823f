/*
 * Carries one spin's data between browser and server. PostResult binds the posted slot positions
 * and win into it. Each HomeController POST action that succeeds returns it as JSON, with
 * CurrentWin as the credits gained by that call and FinalCredit as the saved balance.
 */
using System.Web;

namespace Evtatro
{
    public class Result
    {
        private int slotAPosition;
        public int SlotAPosition
        {
            get { return slotAPosition; }
            set { slotAPosition = value; }
        }

        private int slotBPosition;
        public int SlotBPosition
        {
            get { return slotBPosition; }
            set { slotBPosition = value; }
        }

        private int slotCPosition;
        public int SlotCPosition
        {
            get { return slotCPosition; }
            set { slotCPosition = value; }
        }

        private int currentWin;
        public int CurrentWin
        {
            get { return currentWin; }
            set { currentWin = value; }
        }

        private int finalCredit;
        public int FinalCredit
        {
            get { return finalCredit; }
            set { finalCredit = value; }
        }
    }
}
