/*
 * Wraps one Cloud Code module as typed async methods: each one packs its arguments into a
 * name-to-value dictionary and awaits one call to the module, naming the endpoint after the method
 * itself. The only shared state is the service set in the constructor, and the class orders no
 * calls itself. Methods with a result ask the service to convert the reply to that type, and a
 * failed call surfaces through the awaited task.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Unity.Services.CloudCode.GeneratedBindings
{
    public class ADVRCloudCodeFunctionsEA01100
    {
        /// <summary>
        /// Set once by the constructor and shared by every endpoint call; if a null service is
        /// passed in, nothing fails until the first call.
        /// </summary>
        private readonly ICloudCodeService k_Service;

        public ADVRCloudCodeFunctionsEA01100(ICloudCodeService service)
        {
            k_Service = service;
        }
        public async Task SetUpBaseUserData()
        {
            // An endpoint with no inputs still gets an empty argument dictionary rather than none.
            await k_Service.CallModuleEndpointAsync("advr_cloud_code_module_ea01100", "SetUpBaseUserData", new System.Collections.Generic.Dictionary<string, object>{});
        }

        public async Task<System.Collections.Generic.Dictionary<string, string>> GetPlayerInfo()
        {
            // The generic overload turns the reply into a string-to-string dictionary before
            // returning it.
            return await k_Service.CallModuleEndpointAsync<System.Collections.Generic.Dictionary<string, string>>("advr_cloud_code_module_ea01100", "GetPlayerInfo", new System.Collections.Generic.Dictionary<string, object>{});
        }

        public async Task<System.Collections.Generic.Dictionary<string, string>> GetPlayerInfoByPhotonId(string photonPlayerId)
        {
            // The dictionary key must stay "photonPlayerId", since arguments travel by name, not
            // position.
            return await k_Service.CallModuleEndpointAsync<System.Collections.Generic.Dictionary<string, string>>("advr_cloud_code_module_ea01100", "GetPlayerInfoByPhotonId", new System.Collections.Generic.Dictionary<string, object>{{ "photonPlayerId", photonPlayerId }});
        }

        public async Task SetPlayerRoleHidden(bool hidden)
        {
            await k_Service.CallModuleEndpointAsync("advr_cloud_code_module_ea01100", "SetPlayerRoleHidden", new System.Collections.Generic.Dictionary<string, object>{{ "hidden", hidden }});
        }

        public async Task SetOculusNameFromNonce(string userId, string userNonce)
        {
            // Both values go in one call under their own keys, so their order in the dictionary
            // does not matter.
            await k_Service.CallModuleEndpointAsync("advr_cloud_code_module_ea01100", "SetOculusNameFromNonce", new System.Collections.Generic.Dictionary<string, object>{{ "userId", userId }, { "userNonce", userNonce }});
        }

        public async Task SetSteamNameFromTicket(string steamAuthTicket)
        {
            await k_Service.CallModuleEndpointAsync("advr_cloud_code_module_ea01100", "SetSteamNameFromTicket", new System.Collections.Generic.Dictionary<string, object>{{ "steamAuthTicket", steamAuthTicket }});
        }

        public async Task UpdateCosmetics(string cosmeticsJson)
        {
            await k_Service.CallModuleEndpointAsync("advr_cloud_code_module_ea01100", "UpdateCosmetics", new System.Collections.Generic.Dictionary<string, object>{{ "cosmeticsJson", cosmeticsJson }});
        }

        public async Task<string> GetCosmetics()
        {
            return await k_Service.CallModuleEndpointAsync<string>("advr_cloud_code_module_ea01100", "GetCosmetics", new System.Collections.Generic.Dictionary<string, object>{});
        }

        /// <summary>
        /// This uses the same JSON key as UpdateCosmetics, plus a second named argument for the
        /// handler.
        /// </summary>
        public async Task UpdateVoxelCosmetics(string cosmeticsJson, string authenticationHandler)
        {
            await k_Service.CallModuleEndpointAsync("advr_cloud_code_module_ea01100", "UpdateVoxelCosmetics", new System.Collections.Generic.Dictionary<string, object>{{ "cosmeticsJson", cosmeticsJson }, { "authenticationHandler", authenticationHandler }});
        }

        public async Task<string> GetVoxelCosmetics()
        {
            // Returns the reply as a raw string, and any parsing is left to the caller.
            return await k_Service.CallModuleEndpointAsync<string>("advr_cloud_code_module_ea01100", "GetVoxelCosmetics", new System.Collections.Generic.Dictionary<string, object>{});
        }

        public async Task SubmitNormalAnalytics(Dictionary<string, string> payload)
        {
            // The payload dictionary goes as a single argument value under "payload", not spread
            // into separate arguments; the arena and challenge variants below differ only in
            // endpoint name.
            await k_Service.CallModuleEndpointAsync("advr_cloud_code_module_ea01100", "SubmitNormalAnalytics", new System.Collections.Generic.Dictionary<string, object>{{ "payload", payload }});
        }

        public async Task SubmitArenaAnalytics(Dictionary<string, string> payload)
        {
            await k_Service.CallModuleEndpointAsync("advr_cloud_code_module_ea01100", "SubmitArenaAnalytics", new System.Collections.Generic.Dictionary<string, object>{{ "payload", payload }});
        }

        public async Task SubmitChallengeAnalytics(Dictionary<string, string> payload)
        {
            await k_Service.CallModuleEndpointAsync("advr_cloud_code_module_ea01100", "SubmitChallengeAnalytics", new System.Collections.Generic.Dictionary<string, object>{{ "payload", payload }});
        }
    }
}
