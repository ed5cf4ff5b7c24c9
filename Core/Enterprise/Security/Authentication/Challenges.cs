// What the app's forgot-password code reads on an authentication answer.
namespace Enterprise.Security.Authentication
{
    public partial class AuthenticationResponse
    {
        public AuthenticationResult ErrorType => UserResult;
    }
}
