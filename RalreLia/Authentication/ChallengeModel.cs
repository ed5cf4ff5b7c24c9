/*
 * Holds the state for one credentials-challenge prompt on a Xamarin.Forms page: prompt texts, the
 * user's answer, a submit command, an access-code notice and a button-enabled flag. The page, the
 * challenge and an optional flag come in through the constructor. The get-only properties can be
 * given values only there. The text, answer and command properties can be set but not read back.
 */
using System;
using System.Threading.Tasks;
using Enterprise.Security.Authentication.Challenges;
using Enterprise.Security.Authentication.Challenges.Factors;
using RalreLia.Authentication;
using RalreLia.GFM;
using RalreLia.Permissions.CommonPermissions;
using RalreLia.Services.Enums;
using RalreLia.Services.Idle;
using RalreLia.Services.Logging;
using RalreLia.Utilities;
using RalreLia.Views;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace RalreLia.Authentication
{
    public class ChallengeModel
    {
        private CredentialsChallenge challenge;
        /// <summary>
        /// Starts as false, the same default as the constructor's optional flag.
        /// </summary>
        private bool IsWesternUnion = false;

        string header;

        string subHeader;

        string entryPlaceholderText;

        string answer;

        AsyncCommand submitCommand;

        public String AccessCodeSentText { get; }

        public bool ShowAccessCodeSent { get; }

        public String Header
        {
            set
            {
            }
        }

        public String SubHeader
        {
            set
            {
            }
        }

        public String EntryPlaceholderText
        {
            set
            {
            }
        }
        public String Answer
        {
            set
            {
            }
        }

        public AsyncCommand SubmitCommand
        {
            set
            {
            }
        }

        /// <summary>
        /// This is a get-only auto-property, so like the other get-only properties it can only be
        /// assigned inside the constructor.
        /// </summary>
        public Boolean ButtonEnabled { get; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_page"></param>
        /// <param name="_challenge"></param>
        public ChallengeModel(ContentPage _page, CredentialsChallenge _challenge, bool _IsWesternUnion = false)
        {
        }

        private async Task SubmitAnswerAsync()
        {
        }
    }
}
