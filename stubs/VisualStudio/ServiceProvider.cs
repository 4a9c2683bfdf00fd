// Stand-in for Visual Studio's service provider pair. No COM marshalling: the service object is handed over directly.
using System;

namespace Microsoft.VisualStudio.OLE.Interop
{
    public interface IServiceProvider
    {
        /// <returns>0 when the service was found, otherwise a failure code</returns>
        int QueryService(ref Guid guidService, ref Guid riid, out object service);
    }
}

namespace Microsoft.VisualStudio.Shell
{
    /// <summary>
    /// Wraps an OLE service provider so services can be asked for by type.
    /// </summary>
    public class ServiceProvider : System.IServiceProvider
    {
        private readonly OLE.Interop.IServiceProvider provider;

        public ServiceProvider(OLE.Interop.IServiceProvider provider)
        {
            this.provider = provider;
        }

        public object GetService(Type serviceType)
        {
            Guid service = serviceType.GUID;
            Guid unknown = new Guid("00000000-0000-0000-C000-000000000046");
            object result;
            return provider.QueryService(ref service, ref unknown, out result) == 0 ? result : null;
        }
    }
}
