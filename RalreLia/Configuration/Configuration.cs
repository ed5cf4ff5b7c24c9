using System.Reflection;
using Newtonsoft.Json;
using RalreLia.Cryptography;
using Xamarin.Essentials;

namespace RalreLia.Configuration
{
    /// <summary>
    /// Represents the AppSettings.Json configuration
    /// </summary>
#if RELEASE
    [Obfuscation(Diagnostics = true, Feature="causes:+line!")]
#endif
    public class Configuration
    {
        private string _applicationName;
        private string _applicationVersion;
        private string _baseUrl;
        private string _alternateBaseUrl;
        private string _appCenterId;
        private BuildConfig _buildConfigType;
        private bool _isTestCloudEnabled;
        private bool _isShimmerTestEnabled;
        private bool _isUnitTestActive;
        private string _partnerProductCode;

        public string ApplicationName { set => _applicationName = value; }
        public string ApplicationVersion { set => _applicationVersion = value; }        
        public string BaseUrl { get => _baseUrl; set => _baseUrl = value; }
        public string AlternateBaseUrl { set => _alternateBaseUrl = value; }
        public string AppCenterId { set => _appCenterId = value; }        
        public BuildConfig BuildConfigType { set => _buildConfigType = value; }
        public bool IsTestCloudEnabled { set => _isTestCloudEnabled = value; }
        public bool IsShimmerTestEnabled { set => _isShimmerTestEnabled = value; }
        public bool IsUnitTestActive { set => _isUnitTestActive = value; }
        public string PartnerProductCode { set => _partnerProductCode = value; }
    }
}
