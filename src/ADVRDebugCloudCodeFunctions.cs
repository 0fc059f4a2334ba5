/*
 * Exposes one debug endpoint as an async method that sends the given ID under the key "photonId"
 * through the service set in the constructor, and awaits completion without a result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Unity.Services.CloudCode.GeneratedBindings
{
    public class ADVRDebugCloudCodeFunctions
    {
        private readonly ICloudCodeService k_Service;

        public ADVRDebugCloudCodeFunctions(ICloudCodeService service)
        {
            k_Service = service;
        }
        public async Task DEBUG_OverridePhotonId(string photonId)
        {
            await k_Service.CallModuleEndpointAsync("advr_debug_cloud_code_module", "DEBUG_OverridePhotonId", new System.Collections.Generic.Dictionary<string, object>{{ "photonId", photonId }});
        }
    }
}
