/*
 * Keeps a string-keyed table of configuration values for one environment. At construction it is
 * filled with every non-empty process environment variable whose name starts with "api." and with
 * the full path of the current directory. Add and Set change the table under a lock on _syncRoot
 * and refuse any change while IsLocked is true. The WorkingDirectory and WorkingSite setters write
 * their mirror entries "@basefile" and "@basesite" straight into the table without that lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Foundation.Configuration
{
    public partial class ConfigurationEnvironment : IConfigurationEnvironment, IEnumerable<KeyValuePair<string, object>>
    {
        private IConfigurationEnvironment _parent;
        private Dictionary<string, object> _settings;
        private LockRemovalManager _lockManager;
        private object _syncRoot;

        private string _baseFilePath;
        private Uri _baseHttpUrl;

        public ConfigurationEnvironment()
        {
            // Both must exist before AppendSystemVariables runs, because it goes through Add,
            // which locks _syncRoot and writes to _settings.
            _settings = new Dictionary<string, object>();
            _syncRoot = new object();

            AppendSystemVariables();

            WorkingDirectory = Directory.GetCurrentDirectory();
        }

        /// <summary>
        /// The chained this() loads the environment variables and the working directory before the
        /// parent is stored.
        /// </summary>
        public ConfigurationEnvironment(IConfigurationEnvironment parent)
            : this()
        {
            _parent = parent;
        }

        public bool IsLocked { get; }

        public string WorkingDirectory
        {
            get { return _baseFilePath; }
            set
            {
                // A relative value is resolved against the process's current directory, so
                // "config" becomes that directory's full path followed by "config".
                var resolved = Path.GetFullPath(value);

                _baseFilePath = resolved;

                _settings["@basefile"] = resolved;
            }
        }

        public Uri WorkingSite
        {
            get { return _baseHttpUrl; }
            set
            {
                // With a null value the field is assigned first and then ToString throws
                // NullReferenceException, so "@basesite" keeps its old entry.
                _baseHttpUrl = value;
                _settings["@basesite"] = value.ToString();
            }
        }

        public void Add(string key, object value)
        {
            lock (_syncRoot)
            {
                if (IsLocked)
                {
                    var sb = new StringBuilder("Cannot set '@");
                    sb.Append(key);
                    sb.Append("' after an environment variable has been read for this instance");

                    throw new InvalidOperationException(sb.ToString());
                }

                // Dictionary.Add throws ArgumentException when the key is already present; Set
                // overwrites instead.
                _settings.Add(key, value);
            }
        }

        public void Set(string key, object value)
        {
            lock (_syncRoot)
            {
                if (IsLocked)
                {
                    throw new InvalidOperationException($"Cannot set '@{key}' after an environment variable has been read for this instance");
                }

                _settings[key] = value;
            }
        }

        public object this[string key]
        {
            get => Get(key);
            set => Set(key, value);
        }

        public void AppendSystemVariables()
        {
            var variables = Environment.GetEnvironmentVariables();

            // The prefix is matched case-sensitively and stripped before storing, so the variable
            // "api.timeout" becomes the setting "timeout"; non-string keys are skipped by OfType.
            foreach (var key in variables.Keys.OfType<string>().Where(key => key.StartsWith("api.")))
            {
                var environmentVariable = variables[key] as string;

                if (string.IsNullOrEmpty(environmentVariable))
                    continue;

                Add(key.Substring(4), environmentVariable);
            }
        }


    }
}
