/*
 * Integration tests that run the host in memory through WebApplicationFactory, with the database
 * in a temporary SQLite file. They sign in through the host's login endpoint, whose cookie the
 * test client keeps. They then drive the app through its pages, the records API, the SignalR hub,
 * and services resolved from the host's container. The tests share one HostFactory and so one
 * database, which is why each assertion looks for its own rows.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Dtos;
using Xunit;
using Zalvotia.Ics.HighFormwork.Clients;
using Zalvotia.Ics.HighFormwork.Clients.Dtos;
using Zalvotia.Ics.HighFormwork.Records.Dtos;
using Zalvotia.Ics.MessageNumber.Web;

public class HostFactory : WebApplicationFactory<Program>
{
    /// <summary>
    /// Each host this builds, including those derived with WithWebHostBuilder, points at a new
    /// empty temp file, and EnsureCreated fills in the schema at startup.
    /// </summary>
    protected override void ConfigureWebHost(IWebHostBuilder builder) =>
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={Path.GetTempFileName()}");
}

public class HighFormworkTests(HostFactory factory) : IClassFixture<HostFactory>
{
    private async Task<HttpClient> SignInAsync(string userName, WebApplicationFactory<Program> host = null)
    {
        // A null host means the shared factory. The login GET sets the auth cookie, which the
        // client sends on its later requests, while an unknown name leaves the client anonymous.
        var client = (host ?? factory).CreateClient();
        await client.GetAsync($"/Account/Login?userName={userName}");
        return client;
    }

    /// <summary>
    /// Each call opens a fresh scope, so the services resolved here get their own DbContext.
    /// </summary>
    private T Service<T>() => factory.Services.CreateScope().ServiceProvider.GetRequiredService<T>();

    private Task<HighFormworkClientDto> CreateClientAsync(string name, string remark = null) =>
        Service<IHighFormworkClientAppService>().CreateAsync(new CreateUpdateHighFormworkClientDto { Name = name, Remark = remark });

    private static async Task<HighFormworkRecordDto> PostRecordAsync(HttpClient client, Guid clientId, string content)
    {
        var input = new CreateUpdateHighFormworkRecordDto { ClientId = clientId, DeviceNo = "D1", Content = content, RecordTime = DateTime.Today };
        // Posts through the records API with a fixed device number and today's date as RecordTime,
        // whether or not the client is signed in.
        return await (await client.PostAsJsonAsync("/api/high-formwork/records", input)).Content.ReadFromJsonAsync<HighFormworkRecordDto>();
    }

    private static Task<HttpResponseMessage> PostFormAsync(HttpClient client, string url, string form, Dictionary<string, string> fields)
    {
        // Razor Pages reject POSTs without the antiforgery token, so the token is copied from the
        // form HTML fetched earlier; its cookie half was already set by that GET.
        fields["__RequestVerificationToken"] = Regex.Match(form, "__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value;
        return client.PostAsync(url, new FormUrlEncodedContent(fields));
    }

    /// <summary>
    /// Each case runs on a derived host whose WeixinMode setting picks the menu contributor;
    /// expected lists the nav hrefs in order, and is empty for nobody.
    /// </summary>
    [Theory]
    [InlineData("admin", false, "/HighFormwork /HighFormwork/Home /HighFormwork/Records/HighFormworkRecord /HighFormwork/Records/HighFormworkAlertRecord /HighFormwork/Clients/HighFormworkClient")]
    [InlineData("guest", false, "/HighFormwork /HighFormwork/Home /HighFormwork/Clients/HighFormworkClient")]
    [InlineData("nobody", false, "")]
    [InlineData("admin", true, "/Weixin/HighFormwork/Home")]
    public async Task Landing_page_shows_the_granted_menu_entries(string userName, bool weixinMode, string expected)
    {
        using var host = factory.WithWebHostBuilder(builder => builder.UseSetting("HighFormworkWeb:WeixinMode", weixinMode.ToString()));
        var html = await (await SignInAsync(userName, host)).GetStringAsync("/HighFormwork");

        Assert.Contains("<main><h1>High formwork</h1>", html);
        // Singleline lets the dot cross newlines, so the whole nav block is captured and links
        // outside it are ignored.
        var nav = Regex.Match(html, "<nav>.*</nav>", RegexOptions.Singleline).Value;
        Assert.Equal(expected, string.Join(" ", Regex.Matches(nav, "href=\"([^\"]*)\"").Select(match => match.Groups[1].Value)));
    }

    [Fact]
    public async Task MessageNumber_contributor_adjusts_only_its_own_item()
    {
        // The same contributors run once on a context holding the HighFormwork item and once on an
        // empty one. The empty one must stay empty, because contributors adjust an existing item
        // but never add one.
        var item = new MessageNumberItem("HighFormwork");
        var withoutItem = new MessageNumberContext();
        foreach (var contributor in factory.Services.GetServices<IMessageNumberWebContributor>())
        {
            await contributor.ConfigureAsync(new MessageNumberContext { Items = { item } });
            await contributor.ConfigureAsync(withoutItem);
        }

        Assert.Equal((22, "HighFormwork/Records/HighFormworkAlarmRecord/ListModal"), (item.Order, item.ModalUrl));
        Assert.Empty(withoutItem.Items);
    }

    [Fact]
    public async Task Home_page_shows_both_widgets_and_their_scripts_once()
    {
        // A client is created first, so the widget's site dropdown has a known option to check
        // for.
        var site = await CreateClientAsync("Home site");

        var html = await (await SignInAsync("admin")).GetStringAsync("/HighFormwork/Home");

        Assert.Contains("<div id=\"HighFormworkHomeWidget\" style=\"height:14rem\">", html);
        Assert.Contains($"<option value=\"{site.Id}\">Home site</option>", html);
        // Each script must appear exactly once and in this order, so libraries that both widgets
        // use are not included twice.
        Assert.Equal(
            ["/Components/HighFormworkHomeWidget/index.js", "/libs/signalr/browser/signalr.js", "/libs/echarts/echarts.js",
                "/libs/moment/moment.js", "/libs/moment/locale/zh-cn.js", "/Components/HighFormworkChartHomeWidget/index.js"],
            Regex.Matches(html, "<script src=\"([^\"]+)\"").Select(match => match.Groups[1].Value));
    }

    [Fact]
    public async Task Records_api_lists_only_the_given_clients_records()
    {
        var client = factory.CreateClient();
        // Two records go in under different client ids, without signing in; the query for north
        // must return only its own record.
        var north = Guid.NewGuid();
        await PostRecordAsync(client, north, "north tilt");
        await PostRecordAsync(client, Guid.NewGuid(), "south load");

        var result = await client.GetFromJsonAsync<ListResultDto<HighFormworkRecordDto>>($"/api/high-formwork/records?clientId={north}");

        Assert.Equal("north tilt", Assert.Single(result.Items).Content);
    }

    [Fact]
    public async Task Created_record_reaches_a_hub_client()
    {
        // Routes the hub connection through the in-memory server's handler; long polling is forced
        // because it runs over ordinary HTTP requests that this handler can serve.
        await using var connection = new HubConnectionBuilder()
            .WithUrl(new Uri(factory.Server.BaseAddress, "signalr-hubs/high-formwork"), options =>
            {
                options.HttpMessageHandlerFactory = _ => factory.Server.CreateHandler();
                options.Transports = HttpTransportType.LongPolling;
            })
            .Build();
        // The first RecordChanged message completes the task and TrySetResult ignores later ones.
        // The connection is started before the post, so the broadcast cannot be missed.
        var received = new TaskCompletionSource<HighFormworkRecordDto>();
        connection.On<HighFormworkRecordDto>("RecordChanged", record => received.TrySetResult(record));
        await connection.StartAsync();

        var created = await PostRecordAsync(factory.CreateClient(), Guid.NewGuid(), "live");

        Assert.Equal(created.Id, (await received.Task.WaitAsync(TimeSpan.FromSeconds(10))).Id);
    }

    [Fact]
    public async Task Create_client_modal_stores_the_posted_client()
    {
        // The form is fetched first, both for the label check and for the antiforgery token; the
        // label text comes from the HighFormworkClientName localization key.
        var client = await SignInAsync("admin");
        var form = await client.GetStringAsync("/Clients/HighFormworkClient/CreateModal");
        Assert.Contains("<label for=\"ViewModel_Name\">Client name</label>", form);

        var response = await PostFormAsync(client, "/Clients/HighFormworkClient/CreateModal", form,
            new() { ["ViewModel.Name"] = "Modal site", ["ViewModel.Remark"] = "East tower" });

        // A 204 shows the page returned NoContent, and the stored client is then looked up through
        // the app service.
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        var clients = await Service<IHighFormworkClientAppService>().GetAllListAsync();
        Assert.Contains(clients.Items, item => item.Name == "Modal site" && item.Remark == "East tower");
    }

    [Fact]
    public async Task Client_node_page_shows_the_client()
    {
        // The node page looks the client up by the ClientId query value and shows its name and
        // remark.
        var site = await CreateClientAsync("Node site", "West tower");

        var html = await (await SignInAsync("admin")).GetStringAsync($"/Clients/HighFormworkClientNode?ClientId={site.Id}");

        Assert.Contains("<h1>Node site</h1>\n<p>West tower</p>", html);
    }

    [Fact]
    public async Task Close_modal_prefills_the_user_closes_and_then_keeps_the_stored_close()
    {
        var client = await SignInAsync("admin");
        var record = await PostRecordAsync(client, Guid.NewGuid(), "overload");
        var url = $"/HighFormwork/Records/TowerCraneRecord/CloseModal?id={record.Id}";
        var form = await client.GetStringAsync(url);
        Assert.Contains("name=\"ViewModel.CloserName\" type=\"text\" value=\"admin\"", form);
        // Only the part up to the hour is compared, so this check holds unless the hour changes
        // between the GET and here.
        Assert.Contains($"type=\"datetime-local\" value=\"{DateTime.Now:yyyy-MM-ddTHH}", form);

        var response = await PostFormAsync(client, url, form,
            new() { ["Id"] = record.Id.ToString(), ["ViewModel.CloserName"] = "Site lead", ["ViewModel.CloseTime"] = "2026-01-02T03:04" });

        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        // After the close, the reloaded form shows admin, the fixed closer id and the posted close
        // time, now with seconds and milliseconds.
        Assert.Contains("value=\"admin\"", form = await client.GetStringAsync(url));
        Assert.Contains("value=\"5b0c6f8e-2d4a-4c1e-9a3b-1f2e3d4c5b6a\"", form);
        Assert.Contains("value=\"2026-01-02T03:04:00.000\"", form);
    }
}
