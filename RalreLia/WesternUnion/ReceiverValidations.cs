/*
 * Holds a validation name with a test question and its answer, all write-only strings starting
 * empty, so a value never set stays empty rather than null.
 */
namespace RalreLia.WesternUnion
{
    public class ReceiverValidations
    {
        string validationName = string.Empty;
        string testQuestion = string.Empty;
        string testAnswer = string.Empty;

        public string ValidationName
        {
            set
            {
                validationName = value;
            }
        }

        public string TestQuestion
        {
            set
            {
                testQuestion = value;
            }
        }

        public string TestAnswer
        {
            set
            {
                testAnswer = value;
            }
        }
    }
}
