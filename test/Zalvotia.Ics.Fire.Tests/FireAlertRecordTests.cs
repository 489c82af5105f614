/*
 * Drives the alert-record endpoints over HTTP, seeding records straight into FireDbContext as the
 * device side would, and adding panels and zones through the panel API. A record gets its names by
 * matching DeviceNo to a panel's Code and NodeNo to a zone's Code within that panel. The tests
 * check that match, the per-type counts, the zones with open records, closing a record, and the
 * status codes for sign-in, permission and an unknown Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Dtos;
using Xunit;
using Zalvotia.Ics.Fire.Clients.Dtos;
using Zalvotia.Ics.Fire.EntityFrameworkCore;
using Zalvotia.Ics.Fire.Enums;
using Zalvotia.Ics.Fire.Records;
using Zalvotia.Ics.Fire.Records.Dtos;

namespace Zalvotia.Ics.Fire
{
    public class FireAlertRecordTests
    {
        private const string Records = "api/fire/fire-alert-record";
        private static readonly DateTime Start = new DateTime(2026, 12, 1, 8, 0, 0);

        [Fact]
        public async Task Records_are_read_with_names_counted_listed_as_current_and_closed()
        {
            using var factory = new FireHostFactory();
            var http = factory.CreateClient("admin");
            var panel = await AddPanelAsync(http, "North", "D1", ("01", "Stairwell"));
            // The first record matches panel D1 and its zone 01. The second names a zone 02 that
            // D1 lacks, yet it is still counted and still shows as current.
            var first = AddRecords(factory, ("D1", "01", FireRecordType.FireAlarm), ("D1", "02", FireRecordType.Fault))[0];

            var page = await http.GetFromJsonAsync<PagedResultDto<FireAlertRecordDto>>(Records);
            // With no sorting given, the later record comes first: 02 was seeded an hour after 01.
            Assert.Equal(new[] { "02", "01" }, page.Items.Select(r => r.NodeNo));
            var record = await http.GetFromJsonAsync<FireAlertRecordDto>($"{Records}/{first}");
            Assert.Equal(("North", "Stairwell"), (record.ClientName, record.NodeName));

            var counts = await http.GetFromJsonAsync<List<FireAlertRecordTypeCountDto>>($"{Records}/type-count-list?deviceNo=D1");
            // Counts are sorted by type before comparing, because their order is not checked.
            Assert.Equal(new[] { (FireRecordType.FireAlarm, 1), (FireRecordType.Fault, 1) }, counts.OrderBy(c => c.Type).Select(c => (c.Type, c.Count)));
            // Both records are open, so both zone codes are current; Order() is used because their
            // order is not checked.
            Assert.Equal(new[] { "01", "02" }, (await CurrentAsync(http, panel)).Order());

            // Closing takes the closer from the request. CloserName is the signed-in name,
            // CloserId is the Id that admin signs in with, and CloseTime is the moment of closing,
            // so it lies after the seeded times.
            var closed = await http.PostJsonAsync<FireAlertRecordDto>($"{Records}/close",
                new CloseFireAlertRecordDto { Id = first, IsClosed = true, ProblemReason = "smoke", TreatmentMethod = "cleaned", ProcessingResults = "ok" });
            Assert.True(closed.IsClosed);
            Assert.Equal(("smoke", "cleaned", "ok"), (closed.ProblemReason, closed.TreatmentMethod, closed.ProcessingResults));
            Assert.Equal("admin", closed.CloserName);
            Assert.Equal(Guid.Parse("5f0c6d1e-2a47-4b8e-9c3d-7e1f2a3b4c5d"), closed.CloserId);
            Assert.True(closed.CloseTime > Start);
            Assert.Equal("Stairwell", closed.NodeName);
            Assert.Equal(new[] { "02" }, await CurrentAsync(http, panel));
        }

        [Fact]
        public async Task Names_current_zones_and_counts_keep_to_the_records_own_panel()
        {
            using var factory = new FireHostFactory();
            var http = factory.CreateClient("admin");
            var north = await AddPanelAsync(http, "North", "D1", ("01", "Stairwell"));
            await AddPanelAsync(http, "South", "D2", ("01", "Kitchen"));
            // These are seeded in this order, one hour apart: D2/01, D1/03 twice, then D9/01.
            AddRecords(factory, ("D2", "01", FireRecordType.Fault), ("D1", "03", FireRecordType.FireAlarm),
                ("D1", "03", FireRecordType.FireAlarm), ("D9", "01", FireRecordType.FireAlarm));

            var page = await http.GetFromJsonAsync<PagedResultDto<FireAlertRecordDto>>($"{Records}?sorting=serverTime");
            // Ascending serverTime keeps the seeding order. D2/01 gets South's Kitchen, not
            // North's Stairwell, though both zones are coded 01. Zone 03 is unknown on North, so
            // only the panel name comes back, and D9 matches no panel.
            Assert.Equal(new[] { ("South", "Kitchen"), ("North", null), ("North", null), (null, null) }, page.Items.Select(r => (r.ClientName, r.NodeName)));
            // The two open records on zone 03 give one entry, and D2's zone 01 stays out.
            Assert.Equal(new[] { "03" }, await CurrentAsync(http, north));
            // Single shows that a type with no records on D1 is left out rather than counted as
            // zero, and that D2's fault is not counted.
            var count = Assert.Single(await http.GetFromJsonAsync<List<FireAlertRecordTypeCountDto>>($"{Records}/type-count-list?deviceNo=D1"));
            Assert.Equal((FireRecordType.FireAlarm, 2), (count.Type, count.Count));
        }

        [Fact]
        public async Task Calls_answer_401_when_anonymous_403_without_the_permission_and_404_for_an_unknown_id()
        {
            using var factory = new FireHostFactory();
            var close = JsonContent.Create(new CloseFireAlertRecordDto { Id = Guid.NewGuid(), IsClosed = true });

            // Without a signed-in user the list answers 401. A reader may list, but closing needs
            // a permission it lacks, so it gets 403 even for an Id that matches nothing.
            Assert.Equal(HttpStatusCode.Unauthorized, (await factory.CreateClient().GetAsync(Records)).StatusCode);
            Assert.Equal(HttpStatusCode.OK, (await factory.CreateClient("reader").GetAsync(Records)).StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, (await factory.CreateClient("reader").PostAsync($"{Records}/close", close)).StatusCode);
            // admin holds the permission, so the unknown Id reaches the lookup and answers 404.
            Assert.Equal(HttpStatusCode.NotFound, (await factory.CreateClient("admin").PostAsync($"{Records}/close", close)).StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, (await factory.CreateClient("admin").GetAsync($"{Records}/{Guid.NewGuid()}")).StatusCode);
        }

        private static async Task<Guid> AddPanelAsync(HttpClient http, string name, string code, (string Code, string Name) zone)
        {
            var panel = await http.PostJsonAsync<FireClientDto>("api/fire/fire-client", new CreateUpdateFireClientDto { Name = name, Code = code });
            await http.PostJsonAsync<FireClientNodeDto>("api/fire/fire-client-node",
                new CreateUpdateFireClientNodeDto { ClientId = panel.Id, Code = zone.Code, Name = zone.Name });
            return panel.Id;
        }

        private static Task<List<string>> CurrentAsync(HttpClient http, Guid clientId)
        {
            return http.GetFromJsonAsync<List<string>>($"{Records}/current-alert-node-list?clientId={clientId}");
        }

        /// <summary>
        /// Writes open records straight into the database, as the device side does, one hour apart.
        /// </summary>
        private static List<Guid> AddRecords(FireHostFactory factory, params (string DeviceNo, string NodeNo, FireRecordType Type)[] records)
        {
            using var scope = factory.Services.CreateScope();
            var dbContext = scope.ServiceProvider.GetRequiredService<FireDbContext>();
            // Records are left open, and record i gets Start plus i hours as both ServerTime and
            // RecoredTime.
            var entities = records.Select((r, i) => new FireAlertRecord
            {
                Id = Guid.NewGuid(), ServerTime = Start.AddHours(i), RecoredTime = Start.AddHours(i), DeviceNo = r.DeviceNo, NodeNo = r.NodeNo, RecordType = r.Type
            }).ToList();
            dbContext.FireAlertRecords.AddRange(entities);
            dbContext.SaveChanges();
            return entities.Select(e => e.Id).ToList();
        }
    }
}
