using System;
using System.Text;
using Bank.Online.Accounts;
using Enterprise.Serialization;
using Xunit;

namespace Tests.Core
{
	public class ContractTests
	{
		static string Write(object graph)
		{
			var output = new StringBuilder();
			new JsonTypeSerializer(graph.GetType()).Serialize(graph, output);
			return output.ToString();
		}

		[Fact]
		public void TransactionSearchCriteriaWritesItsWireNamesAndReadsBack()
		{
			var criteria = new TransactionSearchCriteria { Max = 20, From = new DateTime(2024, 3, 1), IncludePending = true, Query = "coffee" };

			var json = Write(criteria);
			Assert.Contains("\"max\":20", json);
			Assert.Contains("\"from\":\"2024-03-01", json);
			Assert.Contains("\"pending\":true", json);
			Assert.Contains("\"query\":\"coffee\"", json);
			Assert.DoesNotContain("\"after\"", json);

			var back = JsonTypeDeserializer.Deserialize<TransactionSearchCriteria>(json);
			Assert.Equal((20, new DateTime(2024, 3, 1), true, "coffee"), (back.Max.Value, back.From.Value, back.IncludePending.Value, back.Query));
			Assert.Null(back.Thru);
		}

		[Fact]
		public void AccountResponseReadsItsAccount()
		{
			const string json = "{\"success\":true,\"status_code\":200,\"account\":{\"reference\":7,\"account\":\"1234567\",\"nickname\":\"Checking\",\"mask\":\"x4567\",\"balance\":{\"posted\":120.50,\"current\":99.25}}}";

			var response = JsonTypeDeserializer.Deserialize<AccountResponse>(json);
			Assert.True(response.Success);
			Assert.Equal((7, "1234567", "Checking", "x4567"), (response.Account.Reference, response.Account.Account, response.Account.Nickname, response.Account.Mask));
			Assert.Equal((120.50m, 99.25m), (response.Account.Balance.Posted.Value, response.Account.Balance.Current.Value));
		}

		[Fact]
		public void FailedAckReadsBackAsFailedWithItsMessage()
		{
			const string json = "{\"success\":false,\"status_code\":401,\"message\":\"Session expired\"}";

			var response = JsonTypeDeserializer.Deserialize<AccountResponse>(json);
			Assert.False(response.Success);
			Assert.Equal((401m, "Session expired"), (response.StatusCode, response.Message));
			Assert.Null(response.Account);
		}
	}
}
