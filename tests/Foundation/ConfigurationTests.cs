using System;
using System.Collections.Generic;
using System.IO;
using Foundation.Configuration;
using Xunit;

namespace FoundationTests
{
    public class ConfigurationTests
    {
        [Fact]
        public void LaterSourceOverridesEarlierAndTypedValuesAreRead()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(file, "{ \"db\": { \"port\": 5433, \"ssl\": true }, \"names\": [\"a\", \"b\"] }");
            try
            {
                var manager = new ConfigurationManager();
                manager.Add(new InMemoryConfiguration(new Dictionary<string, object>
                {
                    ["db"] = new Dictionary<string, object> { ["host"] = "127.0.0.1", ["port"] = "5432" },
                    ["timeout"] = "00:00:30",
                }));
                manager.Add(new JsonFileConfiguration(file));

                Assert.Equal("127.0.0.1", manager.Get<string>("db/host"));
                Assert.Equal(5433, manager.Get<int>("db/port"));
                Assert.True(manager.Get<bool>("db/ssl"));
                Assert.Equal(TimeSpan.FromSeconds(30), manager.Get<TimeSpan>("timeout"));
                Assert.Equal("b", manager.Get<string>("names/1"));

                var db = manager.GetSection("db");
                Assert.Equal(ConfigurationSectionType.Dictionary, db.SectionType);
                Assert.Equal(5433L, db.GetValue("port"));
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void MissingKeyGivesTheDefaultAndABadValueFails()
        {
            var manager = new ConfigurationManager();
            manager.Add(new InMemoryConfiguration(new Dictionary<string, object> { ["a"] = "one" }));
            manager.Add(new JsonFileConfiguration(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json")));

            Assert.Equal(7, manager.Get("missing/key", 0, 7));
            Assert.False(manager.TryGet<int>("missing", out _));
            Assert.Null(manager.GetSection("missing"));
            Assert.Throws<FormatException>(() => manager.Get<int>("a"));
        }
    }
}
