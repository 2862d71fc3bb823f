/*
 * Scores a three-reel result by how many of its positions match.
 */
namespace Evtatro
{
    class ScoreChecker
    {
        public int CheckScore(Result result)
        {
            // The triple is checked first so it is not scored as a pair. Positions 3,3,3 give
            // AllSameCredits, 3,5,3 give TwoSameCredits, and 1,2,4 give AllDifferentCredits.
            if (result.SlotAPosition == result.SlotBPosition && result.SlotAPosition == result.SlotCPosition) {
                return GlobalConstants.AllSameCredits;
            }
            else if (result.SlotAPosition == result.SlotBPosition || result.SlotBPosition==result.SlotCPosition ||
                     result.SlotAPosition== result.SlotCPosition) {
                return GlobalConstants.TwoSameCredits;
            } else {
                return GlobalConstants.AllDifferentCredits;
            }
        }
    }
}
