/*
 * Plain in-memory stand-in for Unity's Cloud Code service with the game's two modules behind it
 * (the game's server is not rebuilt; no network, no Steam or Oculus check). It keeps one
 * string-to-string record per player and logs every call, analytics payloads included.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;

namespace Unity.Services.CloudCode
{
    public class InMemoryCloudCodeService : ICloudCodeService
    {
        private readonly Dictionary<string, Dictionary<string, string>> m_Records = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>The signed-in player that every call acts for.</summary>
        public string CurrentPlayerId { get; set; }

        /// <summary>One line per call: module, endpoint and the arguments as JSON.</summary>
        public List<string> Log { get; } = new List<string>();

        public Task CallModuleEndpointAsync(string module, string function, Dictionary<string, object> args)
        {
            return CallModuleEndpointAsync<object>(module, function, args);
        }

        public Task<T> CallModuleEndpointAsync<T>(string module, string function, Dictionary<string, object> args)
        {
            Log.Add($"{module}/{function} {JsonSerializer.Serialize(args)}");
            if (function == "SetUpBaseUserData")
            {
                m_Records[CurrentPlayerId] = new Dictionary<string, string> { { "playerId", CurrentPlayerId } };
                return Task.FromResult(default(T));
            }
            if (!m_Records.TryGetValue(CurrentPlayerId, out var record))
                throw new InvalidOperationException($"Player {CurrentPlayerId} has no data; call SetUpBaseUserData first.");
            object reply = null;
            switch (function)
            {
                case "SetPlayerRoleHidden":
                case "SetOculusNameFromNonce":
                case "SetSteamNameFromTicket":
                case "DEBUG_OverridePhotonId":
                    foreach (var arg in args)
                        record[arg.Key] = Convert.ToString(arg.Value);
                    break;
                case "UpdateCosmetics":
                case "UpdateVoxelCosmetics":
                    // Kept under the endpoint's own name, since both endpoints send "cosmeticsJson".
                    record[function.Substring("Update".Length)] = (string)args["cosmeticsJson"];
                    break;
                case "GetCosmetics":
                case "GetVoxelCosmetics":
                    reply = record[function.Substring("Get".Length)];
                    break;
                case "GetPlayerInfo":
                    reply = new Dictionary<string, string>(record);
                    break;
                case "GetPlayerInfoByPhotonId":
                    var photonId = (string)args["photonPlayerId"];
                    reply = new Dictionary<string, string>(m_Records.Values.FirstOrDefault(r => r.TryGetValue("photonId", out var id) && id == photonId)
                        ?? throw new KeyNotFoundException($"No player has Photon id {photonId}."));
                    break;
                case "SubmitNormalAnalytics":
                case "SubmitArenaAnalytics":
                case "SubmitChallengeAnalytics":
                    break;
                default:
                    throw new NotSupportedException($"{module} has no endpoint {function}.");
            }
            return Task.FromResult((T)reply);
        }
    }
}
