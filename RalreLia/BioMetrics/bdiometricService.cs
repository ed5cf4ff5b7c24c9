/*
 * Stores a caller-supplied crypto object of any type through a set-only property backed by a
 * private field.
 */
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using Xamarin.Essentials;
namespace RalreLia.BioMetrics
{
    public  class SYMEREXBiometrics
    {
        public object CryptoObject
        {
            set => cryptoObject = value;
        }
        private object cryptoObject;
    }
}
