// Stand-in: namespaces that base-namespace files import but whose members they do not use.
namespace Foundation.Data { }
namespace Foundation.IO { }
namespace Foundation.ObjectModel { }
namespace Foundation.Extensions { }
namespace Foundation.Configuration { }
namespace Foundation.Log { }
namespace Foundation.Discovery { }
namespace Foundation.Serialization.Json { }
namespace Foundation.ComponentModel { }
namespace Foundation.Networking { }
namespace Foundation.Async { }
