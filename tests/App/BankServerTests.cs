using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Enterprise.Security.Authentication;
using Enterprise.Serialization;
using Xunit;

namespace Tests.App
{
	public class BankServerTests
	{
		[Fact]
		public async Task SignInSetsASessionThatSignOutEnds()
		{
			using var server = AppHarness.StartBank(out string url);
			var client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
			async Task<HttpResponseMessage> SignIn(string password) => await client.PostAsync(url + "rest/authentication/signin",
				new StringContent("{\"authentication\":{\"user\":{\"principal\":\"jdoe\",\"password\":\"" + password + "\"}}}", Encoding.UTF8, "application/json"));

			var wrong = JsonTypeDeserializer.Deserialize<AuthenticationResponse>(await (await SignIn("nope")).Content.ReadAsStringAsync());
			Assert.Equal(AuthenticationResult.InvalidCredentials, wrong.Result.Value);

			var right = JsonTypeDeserializer.Deserialize<AuthenticationResponse>(await (await SignIn("Sytador#2024")).Content.ReadAsStringAsync());
			Assert.Equal(AuthenticationResult.Authenticated, right.Result.Value);
			Assert.Equal(HttpStatusCode.OK, (await client.PostAsync(url + "rest/authentication/signout", null)).StatusCode);
			Assert.Equal(HttpStatusCode.Unauthorized, (await client.PostAsync(url + "rest/authentication/signout", null)).StatusCode);
		}
	}
}
