/*
 * Integration tests that run the whole app in memory over HTTP, each against its own temporary
 * SQLite file. Send prefixes the API base path, asserts the status code and parses any JSON body.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Zalvotia.Ics.CuringRoom.Tests;

public class CuringRoomApiTests
{
    /// <summary>
    /// xUnit builds a new class instance for each test, so each test gets a fresh database file.
    /// </summary>
    private readonly HttpClient _client = new WebApplicationFactory<Program>()
        .WithWebHostBuilder(builder => builder.UseSetting("ConnectionStrings:Default", "Data Source=" + Path.GetTempFileName()))
        .CreateClient();

    private async Task<JsonNode> Send(string method, string url, object body = null, HttpStatusCode status = HttpStatusCode.OK)
    {
        var response = await _client.SendAsync(new HttpRequestMessage(new HttpMethod(method), "/api/ics/curing-room/" + url)
        {
            Content = body == null ? null : JsonContent.Create(body)
        });
        Assert.Equal(status, response.StatusCode);
        var text = await response.Content.ReadAsStringAsync();
        // An empty body yields null instead of a parse error.
        return text.Length > 0 ? JsonNode.Parse(text) : null;
    }

    [Fact]
    public async Task ClientsAndAlertSettings()
    {
        var id = (string)(await Send("POST", "clients/client", new { name = "A", deviceNo = "D1" }))["id"];
        await Send("POST", "clients/client", new { name = "B", deviceNo = "D2" });
        // Sorting by name descending with one item per page returns B, while totalCount still
        // counts both clients.
        var page = await Send("GET", "clients/client?sorting=name desc&maxResultCount=1");
        Assert.Equal(2, (int)page["totalCount"]);
        Assert.Equal("B", (string)page["items"][0]["name"]);
        Assert.Equal("C", (string)(await Send("PUT", "clients/client/" + id, new { name = "C", deviceNo = "D1" }))["name"]);
        await Send("DELETE", "clients/client/" + id);
        Assert.Single((await Send("GET", "clients/client/list")).AsArray());
        await Send("GET", "clients/client/" + id, status: HttpStatusCode.NotFound);
        // A non-Guid id is expected to be refused with 400.
        await Send("GET", "clients/client/x", status: HttpStatusCode.BadRequest);
        // A name left out stays empty and fails Required, so the request gets 400.
        await Send("POST", "clients/client", new { deviceNo = "D3" }, status: HttpStatusCode.BadRequest);
        // Bounds left out default to 0.
        await Send("POST", "alerts/alert-setting", new { clientId = id, maxTemperature = 30 });
        Assert.Equal(30, (double)(await Send("GET", "alerts/alert-setting/list"))[0]["maxTemperature"]);
    }

    [Fact]
    public async Task ReadingsRecordsAndAlerts()
    {
        var id = (string)(await Send("POST", "clients/client", new { name = "A", deviceNo = "D1" }))["id"];
        await Send("POST", "alerts/alert-setting", new { clientId = id, minTemperature = 10, maxTemperature = 30, maxHumidity = 90 });
        // 20 °C and 50 % lie inside the bounds, so no alert is added.
        await Send("POST", "records/current", new { deviceNo = "D1", temperature = 20, humidity = 50 });
        // 40 °C is above 30, so exactly one alert is added.
        await Send("PUT", "records/current/D1", new { deviceNo = "D1", temperature = 40, humidity = 60 });
        Assert.Equal(40, (double)(await Send("GET", "records/current/by-clientId?id=" + id))["temperature"]);
        var day = (await Send("GET", "records/record/report-list?deviceNo=D1&startTime=2000-01-01&endTime=2100-01-01"))[0];
        // Expects both readings on one day: (20+40)/2 = 30 and (50+60)/2 = 55.
        Assert.Equal(new[] { 30.0, 55.0 }, new[] { (double)day["temperature"], (double)day["humidity"] });
        var alert = (await Send("GET", "alerts/alert-record?isClose=false"))["items"].AsArray().Single();
        Assert.True((bool)(await Send("POST", $"alerts/alert-record/{alert["id"]}/set-close?isClose=true"))["isClose"]);
        // Closing the only alert leaves none open.
        Assert.Equal(0, (int)(await Send("GET", "alerts/alert-record?isClose=false"))["totalCount"]);
        // An unknown client id gives 404 through EntityNotFoundException.
        await Send("GET", "records/current/by-clientId?id=" + Guid.NewGuid(), status: HttpStatusCode.NotFound);
    }
}
