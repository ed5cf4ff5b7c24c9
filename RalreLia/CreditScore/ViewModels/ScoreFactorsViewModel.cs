/*
 * Supplies the text for the score factor detail screen. Callers set ScoreFactor1 to ScoreFactor4,
 * whose getters are private, and then call GetDetails with a title. GetDetails stores the title
 * and turns the factors into the bindable detail strings through GetDescription.
 */
using System;
using System.Linq;
using Xamarin.Forms;

namespace RalreLia.CreditScore.ViewModels
{
    public partial class ScoreFactorsViewModel : BaseCreditScoreViewModel
    {
        string scoreFactorTitle;
        public string ScoreFactorTitle
        {
            get { return scoreFactorTitle; } set { SetProperty(ref scoreFactorTitle, value); }
        }

        /// <summary>
        /// Write-only from outside. All four must be set before GetDetails, which is the only place
        /// that reads them.
        /// </summary>
        public string ScoreFactor1
        {
            set;
            private get;
        }

        public string ScoreFactor2
        {
            set;
            private get;
        }

        public string ScoreFactor3
        {
            set;
            private get;
        }

        public string ScoreFactor4
        {
            set;
            private get;
        }

        string scoreFactorDetails1;
        public string ScoreFactorDetails1
        {
            get { return scoreFactorDetails1; } set { SetProperty(ref scoreFactorDetails1, value); }
        }

        string scoreFactorDetails2;
        public string ScoreFactorDetails2
        {
            get { return scoreFactorDetails2; } set { SetProperty(ref scoreFactorDetails2, value); }
        }

        string scoreFactorDetails3;
        public string ScoreFactorDetails3
        {
            get { return scoreFactorDetails3; } set { SetProperty(ref scoreFactorDetails3, value); }
        }

        string scoreFactorDetails4;
        public string ScoreFactorDetails4
        {
            get { return scoreFactorDetails4; } set { SetProperty(ref scoreFactorDetails4, value); }
        }

        public ScoreFactorsViewModel(): base()
        {
        }

        /// <summary>
        /// The match on "Positive" is case-sensitive. A title containing "Positive" fills all four
        /// details from the four factors; any other title fills only the first detail and clears
        /// the other three. A null title throws at Contains.
        /// </summary>
        public void GetDetails(string sTitle)
        {
            ScoreFactorTitle = sTitle;

            if(sTitle.Contains("Positive"))
            {
                ScoreFactorDetails1 = GetDescription(ScoreFactor1);
                ScoreFactorDetails2 = GetDescription(ScoreFactor2);
                ScoreFactorDetails3 = GetDescription(ScoreFactor3);
                ScoreFactorDetails4 = GetDescription(ScoreFactor4);
            }
            else
            {
                // Only the first factor is described here, and the three empty strings replace any
                // details left from an earlier call.
                ScoreFactorDetails1 = GetDescription(ScoreFactor1);
                ScoreFactorDetails2 = string.Empty;
                ScoreFactorDetails3 = string.Empty;
                ScoreFactorDetails4 = string.Empty;
            }
        }
    }
}
