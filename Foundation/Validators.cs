/*
 * Static class holding one private constant string of punctuation characters, named for SMTP use.
 */
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Runtime.ExceptionServices;

namespace Foundation
{
    public static class Validators
    {
        private const string _allowedSmtpCharacters = "!#$%&'*+-/=?^_`{|}~";
    }
}
