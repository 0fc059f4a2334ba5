/*
 * Stand-in for the one interface of Unity's Cloud Code package that the bindings call; that package
 * is served only by Unity's own registry. Only the two members the bindings use are here.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Unity.Services.CloudCode
{
    public interface ICloudCodeService
    {
        Task CallModuleEndpointAsync(string module, string function, Dictionary<string, object> args);

        Task<T> CallModuleEndpointAsync<T>(string module, string function, Dictionary<string, object> args);
    }
}
