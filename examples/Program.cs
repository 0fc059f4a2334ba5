// Runs every job of the bindings for two players against the in-memory stand-in in stubs/.
using Unity.Services.CloudCode;
using Unity.Services.CloudCode.GeneratedBindings;

// Every call acts for whichever player CurrentPlayerId names at that moment, so changing it later
// switches which record is read and written.
var service = new InMemoryCloudCodeService { CurrentPlayerId = "player-1" };
var functions = new ADVRCloudCodeFunctionsEA01100(service);
var debug = new ADVRDebugCloudCodeFunctions(service);
// Formats each pair as key=value joined by ", ", so a record holding only playerId prints
// "playerId=player-1".
string Show(Dictionary<string, string> info) => string.Join(", ", info.Select(p => $"{p.Key}={p.Value}"));

// This must come first: the service throws for any other endpoint until the current player has a
// record, and calling it again replaces that record.
await functions.SetUpBaseUserData();
// Puts photonId on player-1's record, which is what lets player-2 find player-1 by this id later.
await debug.DEBUG_OverridePhotonId("photon-1");
await functions.SetPlayerRoleHidden(true);
await functions.SetOculusNameFromNonce("oculus-user", "nonce");
await functions.SetSteamNameFromTicket("steam-ticket");
await functions.UpdateCosmetics("{\"hat\":\"crown\"}");
await functions.UpdateVoxelCosmetics("{\"voxel\":\"cube\"}", "handler");
Console.WriteLine($"GetPlayerInfo: {Show(await functions.GetPlayerInfo())}");
Console.WriteLine($"GetCosmetics: {await functions.GetCosmetics()}");
Console.WriteLine($"GetVoxelCosmetics: {await functions.GetVoxelCosmetics()}");

service.CurrentPlayerId = "player-2";
// player-2 needs its own record before its lookup, even though the lookup reads player-1's data.
await functions.SetUpBaseUserData();
Console.WriteLine($"GetPlayerInfoByPhotonId: {Show(await functions.GetPlayerInfoByPhotonId("photon-1"))}");
var payload = new Dictionary<string, string> { { "score", "42" } };
await functions.SubmitNormalAnalytics(payload);
await functions.SubmitArenaAnalytics(payload);
await functions.SubmitChallengeAnalytics(payload);

Console.WriteLine("Call log:");
service.Log.ForEach(Console.WriteLine);
