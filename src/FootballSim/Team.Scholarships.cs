namespace FootballSim
{
    using System.Linq;

    public partial class Team
    {
        private int scholarships;

        /// <summary>The scholarships the team can still offer: an offer out takes one; setting it sets what is left.</summary>
        public int FreeScholarShips
        {
            get { return scholarships - RecruitingCenter.Targets.Count(a => a.ScholarshipOffer); }
            set { scholarships = value + RecruitingCenter.Targets.Count(a => a.ScholarshipOffer); }
        }
    }
}
