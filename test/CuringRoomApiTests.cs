using System.Net;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Zalvotia.Ics.CuringRoom.Tests;

public class CuringRoomApiTests
{
    private readonly HttpClient _client = new WebApplicationFactory<Program>()
        .WithWebHostBuilder(builder => builder.UseSetting("ConnectionStrings:Default", "Data Source=" + Path.GetTempFileName()))
        .CreateClient();

    private async Task<(HttpStatusCode Status, JsonNode Body)> Send(string method, string url, object body = null)
    {
        var request = new HttpRequestMessage(new HttpMethod(method), "/api/ics/curing-room/" + url);
        request.Content = body == null ? null : JsonContent.Create(body);
        var response = await _client.SendAsync(request);
        var text = await response.Content.ReadAsStringAsync();
        return (response.StatusCode, text.Length > 0 ? JsonNode.Parse(text) : null);
    }

    [Fact]
    public async Task ClientsAndAlertSettings()
    {
        var id = (string)(await Send("POST", "clients/client", new { name = "A", deviceNo = "D1" })).Body!["id"]!;
        await Send("POST", "clients/client", new { name = "B", deviceNo = "D2" });
        var page = (await Send("GET", "clients/client?sorting=name desc&maxResultCount=1")).Body!;
        Assert.Equal(2, (int)page["totalCount"]!);
        Assert.Equal("B", (string)page["items"]![0]!["name"]);
        Assert.Equal("C", (string)(await Send("PUT", "clients/client/" + id, new { name = "C", deviceNo = "D1" })).Body!["name"]);
        await Send("DELETE", "clients/client/" + id);
        Assert.Single((await Send("GET", "clients/client/list")).Body!.AsArray());
        Assert.Equal(HttpStatusCode.NotFound, (await Send("GET", "clients/client/" + id)).Status);
        Assert.Equal(HttpStatusCode.BadRequest, (await Send("GET", "clients/client/x")).Status);
        Assert.Equal(HttpStatusCode.BadRequest, (await Send("POST", "clients/client", new { deviceNo = "D3" })).Status);
        await Send("POST", "alerts/alert-setting", new { clientId = id, maxTemperature = 30 });
        Assert.Equal(30, (double)(await Send("GET", "alerts/alert-setting/list")).Body![0]!["maxTemperature"]!);
    }
}
