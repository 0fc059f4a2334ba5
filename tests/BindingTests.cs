/*
 * Tests the generated bindings against InMemoryCloudCodeService. xUnit builds a new class instance
 * for each test, so every test starts with an empty service acting for player p1. Each test calls
 * the bindings and then checks one of two things: the record read back through the bindings, or
 * the exact log lines, which show the module, the endpoint and the JSON arguments. Most tests call
 * SetUpBaseUserData first, because the service throws for any other endpoint while the current
 * player has no record.
 */
using Unity.Services.CloudCode;
using Unity.Services.CloudCode.GeneratedBindings;
using Xunit;

public class BindingTests
{
    const string Module = "advr_cloud_code_module_ea01100";
    readonly InMemoryCloudCodeService service = new InMemoryCloudCodeService { CurrentPlayerId = "p1" };
    readonly ADVRCloudCodeFunctionsEA01100 functions;

    public BindingTests() => functions = new ADVRCloudCodeFunctionsEA01100(service);

    [Fact]
    public async Task SetUpBaseUserDataSendsEmptyArguments()
    {
        await functions.SetUpBaseUserData();
        // An empty argument dictionary serializes as {}, and the doubled braces in the
        // interpolated string stand for those literal braces.
        Assert.Equal($"{Module}/SetUpBaseUserData {{}}", Assert.Single(service.Log));
    }

    [Fact]
    public async Task GetPlayerInfoReturnsTheCurrentPlayersRecord()
    {
        await functions.SetUpBaseUserData();
        Assert.Equal(new Dictionary<string, string> { { "playerId", "p1" } }, await functions.GetPlayerInfo());
    }

    [Fact]
    public async Task GetPlayerInfoByPhotonIdFindsAnotherPlayer()
    {
        await functions.SetUpBaseUserData();
        // The Photon id lands on p1's record. p2 then gets its own record, so finding p1 shows
        // that the lookup searches every player's record and not only the current one.
        await new ADVRDebugCloudCodeFunctions(service).DEBUG_OverridePhotonId("photon-1");
        service.CurrentPlayerId = "p2";
        await functions.SetUpBaseUserData();
        Assert.Equal("p1", (await functions.GetPlayerInfoByPhotonId("photon-1"))["playerId"]);
    }

    [Fact]
    public async Task SetPlayerRoleHiddenIsStored()
    {
        await functions.SetUpBaseUserData();
        await functions.SetPlayerRoleHidden(true);
        // The service stores each argument through Convert.ToString, so the bool true is read back
        // as "True".
        Assert.Equal("True", (await functions.GetPlayerInfo())["hidden"]);
    }

    [Fact]
    public async Task PlatformNameProofsAreSentByName()
    {
        await functions.SetUpBaseUserData();
        await functions.SetOculusNameFromNonce("user", "nonce");
        await functions.SetSteamNameFromTicket("ticket");
        var info = await functions.GetPlayerInfo();
        // The service copies each argument into the record under its own name, so these keys are
        // exactly the argument names the bindings send.
        Assert.Equal(("user", "nonce", "ticket"), (info["userId"], info["userNonce"], info["steamAuthTicket"]));
    }

    [Fact]
    public async Task CosmeticsRoundTrip()
    {
        await functions.SetUpBaseUserData();
        await functions.UpdateCosmetics("{\"hat\":1}");
        Assert.Equal("{\"hat\":1}", await functions.GetCosmetics());
    }

    [Fact]
    public async Task VoxelCosmeticsAreKeptApart()
    {
        await functions.SetUpBaseUserData();
        await functions.UpdateCosmetics("plain");
        await functions.UpdateVoxelCosmetics("voxel", "handler");
        // Both update endpoints send the same "cosmeticsJson" argument. The service keys the value
        // by the endpoint name with its prefix removed ("Cosmetics" and "VoxelCosmetics"), so
        // neither update overwrites the other.
        Assert.Equal(("plain", "voxel"), (await functions.GetCosmetics(), await functions.GetVoxelCosmetics()));
    }

    [Fact]
    public async Task AnalyticsPayloadsGoUnderOneArgument()
    {
        await functions.SetUpBaseUserData();
        var payload = new Dictionary<string, string> { { "score", "7" } };
        await functions.SubmitNormalAnalytics(payload);
        await functions.SubmitArenaAnalytics(payload);
        await functions.SubmitChallengeAnalytics(payload);
        // Skip(1) drops the setup call's log line. Each expected line wraps the whole dictionary
        // under one "payload" argument, for example {"payload":{"score":"7"}}.
        Assert.Equal(new[] { "Normal", "Arena", "Challenge" }.Select(k => $"{Module}/Submit{k}Analytics {{\"payload\":{{\"score\":\"7\"}}}}"), service.Log.Skip(1));
    }

    [Fact]
    public async Task DebugOverridePhotonIdUsesTheDebugModule()
    {
        await functions.SetUpBaseUserData();
        await new ADVRDebugCloudCodeFunctions(service).DEBUG_OverridePhotonId("photon-9");
        // Log[1] is the first call after setup, and its prefix is the debug module's name rather
        // than Module.
        Assert.Equal("advr_debug_cloud_code_module/DEBUG_OverridePhotonId {\"photonId\":\"photon-9\"}", service.Log[1]);
    }

    [Fact]
    public async Task NullServiceFailsOnlyWhenAwaited()
    {
        var call = new ADVRCloudCodeFunctionsEA01100(null).GetPlayerInfo();
        // Calling with a null service is expected not to throw right away; the
        // NullReferenceException appears only once the returned task is awaited.
        await Assert.ThrowsAsync<NullReferenceException>(() => call);
    }

    [Fact]
    public async Task FailedCallsSurfaceThroughTheTask()
    {
        // With no record, the service throws InvalidOperationException. After setup, a Photon id
        // that no record holds gives KeyNotFoundException instead.
        await Assert.ThrowsAsync<InvalidOperationException>(() => functions.GetPlayerInfo());
        await functions.SetUpBaseUserData();
        await Assert.ThrowsAsync<KeyNotFoundException>(() => functions.GetPlayerInfoByPhotonId("unknown"));
    }
}
