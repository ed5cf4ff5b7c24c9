// Stand-in: interfaces whose implementing classes exist in the base namespaces (members used through them).
using System.Collections.Generic;

namespace Foundation.ServiceModel
{
    public interface IAnomalyDetail { void CopyTo(IAnomalyDetail destination); }

    public interface IAnomalyDetailCollection : IList<IAnomalyDetail> { }
}

namespace Foundation.Security.Cryptography
{
    public interface ICertificateConfiguration { }
}

namespace Foundation.Security.Tokens
{
    public interface IAuthorizationToken { }
}
