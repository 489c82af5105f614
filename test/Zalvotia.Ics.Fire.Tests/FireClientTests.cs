/*
 * Drives the panel and zone endpoints over HTTP as signed-in users: create, read, update, list,
 * delete and reset, the paging and sorting of the lists, and the status codes for sign-in,
 * permission and an unknown Id. Each test builds its own FireHostFactory and counts on it starting
 * with no panels or zones, since several checks use Single and Empty. A zone belongs to a panel
 * through ClientId, and zone lists are filtered by the clientId query value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Xunit;
using Zalvotia.Ics.Fire.Clients.Dtos;

namespace Zalvotia.Ics.Fire
{
    public class FireClientTests
    {
        private const string Panels = "api/fire/fire-client";
        private const string Zones = "api/fire/fire-client-node";

        [Fact]
        public async Task Panel_is_created_read_updated_listed_and_deleted()
        {
            using var factory = new FireHostFactory();
            var http = factory.CreateClient("admin");

            var created = await http.PostJsonAsync<FireClientDto>(Panels, new CreateUpdateFireClientDto { Name = "North", Code = "P1", VoiceNo = "9" });
            Assert.NotEqual(Guid.Empty, created.Id);
            Assert.Equal("9", (await http.GetFromJsonAsync<FireClientDto>($"{Panels}/{created.Id}")).VoiceNo);

            // An update replaces every field: this body leaves VoiceNo out, so it comes back null,
            // while the Id stays the same.
            var updated = await http.PutJsonAsync<FireClientDto>($"{Panels}/{created.Id}", new CreateUpdateFireClientDto { Name = "South", Code = "P1" });
            Assert.Equal(created.Id, updated.Id);
            Assert.Null(updated.VoiceNo);
            var page = await http.GetFromJsonAsync<PagedResultDto<FireClientDto>>(Panels);
            Assert.Equal("South", Assert.Single(page.Items).Name);
            Assert.Equal("South", Assert.Single(await http.GetFromJsonAsync<List<FireClientDto>>($"{Panels}/all-list")).Name);

            (await http.DeleteAsync($"{Panels}/{created.Id}")).EnsureSuccessStatusCode();
            Assert.Empty(await http.GetFromJsonAsync<List<FireClientDto>>($"{Panels}/all-list"));
        }

        [Fact]
        public async Task Zone_is_created_read_updated_listed_and_deleted()
        {
            using var factory = new FireHostFactory();
            var http = factory.CreateClient("admin");
            var panel = await http.PostJsonAsync<FireClientDto>(Panels, new CreateUpdateFireClientDto { Name = "North", Code = "P1" });

            var created = await http.PostJsonAsync<FireClientNodeDto>(Zones, new CreateUpdateFireClientNodeDto { ClientId = panel.Id, Name = "Stairwell", Code = "01", Index = 1 });
            Assert.Equal(panel.Id, (await http.GetFromJsonAsync<FireClientNodeDto>($"{Zones}/{created.Id}")).ClientId);

            // DisableVoice is set only by the update, so its true value shows that the update was
            // stored.
            var updated = await http.PutJsonAsync<FireClientNodeDto>($"{Zones}/{created.Id}",
                new CreateUpdateFireClientNodeDto { ClientId = panel.Id, Name = "Hall", Code = "01", DisableVoice = true });
            Assert.True(updated.DisableVoice);
            // Both lists of zones are filtered by the clientId query value.
            var page = await http.GetFromJsonAsync<PagedResultDto<FireClientNodeDto>>($"{Zones}?clientId={panel.Id}");
            Assert.Equal("Hall", Assert.Single(page.Items).Name);
            Assert.Equal("Hall", Assert.Single(await http.GetFromJsonAsync<List<FireClientNodeDto>>($"{Zones}/all-list?clientId={panel.Id}")).Name);

            (await http.DeleteAsync($"{Zones}/{created.Id}")).EnsureSuccessStatusCode();
            Assert.Empty(await http.GetFromJsonAsync<List<FireClientNodeDto>>($"{Zones}/all-list?clientId={panel.Id}"));
        }

        [Fact]
        public async Task Reset_deletes_only_that_panels_zones_and_returns_its_code()
        {
            using var factory = new FireHostFactory();
            var http = factory.CreateClient("admin");
            var reset = await http.PostJsonAsync<FireClientDto>(Panels, new CreateUpdateFireClientDto { Name = "North", Code = "P1" });
            var other = await http.PostJsonAsync<FireClientDto>(Panels, new CreateUpdateFireClientDto { Name = "South", Code = "P2" });
            // The panel to be reset gets two zones, both coded 01, so duplicate codes are
            // accepted; the other panel gets one zone.
            foreach (var clientId in new[] { reset.Id, reset.Id, other.Id })
            {
                await http.PostJsonAsync<FireClientNodeDto>(Zones, new CreateUpdateFireClientNodeDto { ClientId = clientId, Code = "01" });
            }

            var response = await http.PostAsync($"{Panels}/{reset.Id}/reset", null);

            // The body is the bare code text, not a JSON string, so it reads as exactly P1.
            Assert.Equal("P1", await response.Content.ReadAsStringAsync());
            // Both zones of the reset panel are gone, while the other panel's zone stays.
            Assert.Empty(await http.GetFromJsonAsync<List<FireClientNodeDto>>($"{Zones}/all-list?clientId={reset.Id}"));
            Assert.Single(await http.GetFromJsonAsync<List<FireClientNodeDto>>($"{Zones}/all-list?clientId={other.Id}"));
        }

        [Fact]
        public async Task Lists_page_order_by_sorting_or_else_code_and_index_and_keep_to_one_panel()
        {
            using var factory = new FireHostFactory();
            var http = factory.CreateClient("admin");
            var panels = new List<FireClientDto>();
            // Panels are created out of code order, so the default sorting has to reorder them.
            foreach (var (name, code) in new[] { ("B", "2"), ("A", "3"), ("C", "1") })
            {
                panels.Add(await http.PostJsonAsync<FireClientDto>(Panels, new CreateUpdateFireClientDto { Name = name, Code = code }));
            }
            // Panel B gets zones with Index 2 and then 1. Panel A gets one zone with Index 0,
            // which B's filter must leave out.
            foreach (var (clientId, index) in new[] { (panels[0].Id, 2), (panels[0].Id, 1), (panels[1].Id, 0) })
            {
                await http.PostJsonAsync<FireClientNodeDto>(Zones, new CreateUpdateFireClientNodeDto { ClientId = clientId, Index = index });
            }

            // With no sorting given, the panels come back by Code as 1, 2, 3 rather than in
            // creation order.
            Assert.Equal(new[] { "1", "2", "3" }, (await http.GetFromJsonAsync<PagedResultDto<FireClientDto>>(Panels)).Items.Select(p => p.Code));
            // The sorting text is an ordering expression, so name desc gives C, B, A.
            Assert.Equal(new[] { "C", "B", "A" }, (await http.GetFromJsonAsync<PagedResultDto<FireClientDto>>($"{Panels}?sorting=name desc")).Items.Select(p => p.Name));
            // Skipping one and taking one in Code order gives panel 2, while TotalCount still
            // counts all three panels.
            var page = await http.GetFromJsonAsync<PagedResultDto<FireClientDto>>($"{Panels}?skipCount=1&maxResultCount=1");
            Assert.Equal(3, page.TotalCount);
            Assert.Equal("2", Assert.Single(page.Items).Code);

            // Only panel B's two zones are counted, and they come back by Index as 1, 2 in both
            // the page and the full list.
            var zones = await http.GetFromJsonAsync<PagedResultDto<FireClientNodeDto>>($"{Zones}?clientId={panels[0].Id}");
            Assert.Equal(2, zones.TotalCount);
            Assert.Equal(new[] { 1, 2 }, zones.Items.Select(z => z.Index));
            Assert.Equal(new[] { 1, 2 }, (await http.GetFromJsonAsync<List<FireClientNodeDto>>($"{Zones}/all-list?clientId={panels[0].Id}")).Select(z => z.Index));
        }

        [Fact]
        public async Task Calls_answer_401_when_anonymous_403_without_the_permission_and_404_for_an_unknown_id()
        {
            using var factory = new FireHostFactory();
            var admin = factory.CreateClient("admin");
            var reader = factory.CreateClient("reader");
            var body = JsonContent.Create(new CreateUpdateFireClientDto { Name = "North", Code = "P1" });

            // A request with no Authorization header and one with a user name the sign-in does not
            // know both answer 401.
            Assert.Equal(HttpStatusCode.Unauthorized, (await factory.CreateClient().GetAsync(Panels)).StatusCode);
            Assert.Equal(HttpStatusCode.Unauthorized, (await factory.CreateClient("nobody").GetAsync(Panels)).StatusCode);
            // reader may list but may not create panels or zones. The zone post carries a panel
            // body, yet the 403 comes before that body matters.
            Assert.Equal(HttpStatusCode.OK, (await reader.GetAsync(Panels)).StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, (await reader.PostAsync(Panels, body)).StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, (await reader.PostAsync($"{Zones}", body)).StatusCode);

            var unknown = $"{Panels}/{Guid.NewGuid()}";
            // admin holds the permissions, so every call on an Id that matches nothing reaches the
            // lookup and answers 404. This includes reset and a zone read.
            Assert.Equal(HttpStatusCode.NotFound, (await admin.GetAsync(unknown)).StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, (await admin.PutAsync(unknown, body)).StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, (await admin.DeleteAsync(unknown)).StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, (await admin.PostAsync($"{unknown}/reset", null)).StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, (await admin.GetAsync($"{Zones}/{Guid.NewGuid()}")).StatusCode);
        }
    }
}
