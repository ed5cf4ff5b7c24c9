// Stand-in: small classes and partial pieces the Core contracts use that nobody declares.
using System;
using System.Collections.Generic;
using System.IO;
using Enterprise.Serialization;

namespace Core.Consumer.P2P.Payments
{
    [DataRoot("identifiers")]
    public class IdentifierCollection : List<string> { }
}

namespace Online.Consumer.TaxDocs.EStatement
{
    public partial class EStatementResponse
    {
        public Stream ReadImageContent() => new MemoryStream(this._model ?? Convert.FromBase64String(this.EncodedContent ?? string.Empty));
    }
}

namespace Online.Consumer.TaxDocs.EStatement
{
    public static class Assert
    {
        public static void ArgumentNotNull(object value, string name)
        {
            if (value == null) throw new ArgumentNullException(name);
        }
    }
}

namespace Bank.Online.Attributes
{
    public class TitleAttribute : Attribute
    {
        public string Value { get; set; }
    }
}

namespace Bank.Online.WesternUnion
{
    public static class DestinationPlaceExtensions
    {
        public static string FormatDestination(this DestinationPlace place) => place?.Name;
    }
}

namespace Bank.Online.Authentication
{
    public static class Authentication
    {
        // A friendly password reads in groups of four; compact drops the separators again.
        public static string GetNiceValue(string value, bool compact)
        {
            if (string.IsNullOrEmpty(value)) return value;
            string plain = value.Replace("-", string.Empty);
            if (compact) return plain;
            var groups = new List<string>();
            for (int i = 0; i < plain.Length; i += 4) groups.Add(plain.Substring(i, Math.Min(4, plain.Length - i)));
            return string.Join("-", groups);
        }
    }
}
