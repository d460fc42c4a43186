using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IXTALOR.Core.Models;
using IXTALOR.Enums;
using IXTALOR.Services;
using Newtonsoft.Json;
using Xunit;

namespace IXTALOR.Tests.Core
{
    public class ContentRestServiceTests
    {
        [Fact]
        public async Task GetContentAsync_FollowsEveryPage_AndStopsAtAStoryWithoutNavigationUnlessIgnoringErrors()
        {
            LocalServers.Start();
            var lines = new List<string>();

            Assert.Equal(ResponseStatus.Failed, (await ContentRestService.Instance().GetContentAsync(lines.Add, false)).Status);

            var result = await ContentRestService.Instance().GetContentAsync(lines.Add, true);
            Assert.Equal(ResponseStatus.OK, result.Status);
            Assert.Contains("Guideline Content Lists contain 5 records", lines);
            List<Guideline> g = result.Content.Guidelines;
            Assert.Equal(new[] { "101", "102", "103", "104" }, g.Select(x => x.Code));
            Assert.Equal(new[] { "Respiratory", "Respiratory", "Cardiovascular", "Cardiovascular" }, result.Content.Navigations.Select(n => n.Name));
            Assert.Equal(new[] { true, false, true, false }, g.Select(x => x.IsNurseGuideline));

            Guideline asthma = g[0];
            Assert.Equal((101, "Respiratory", "NICE guideline", "Jane Moss", "A-11"), (asthma.Id, asthma.NavigationName, asthma.Type, asthma.Author, asthma.AuthorKey));
            Assert.Equal(("Asthma in adults", "Asthma in adults: diagnosis and stepwise treatment"), (asthma.Title, asthma.LongTitle));
            Assert.Equal(new DateTime(2023, 2, 1, 9, 30, 0), asthma.DateCreated);
            var contents = JsonConvert.DeserializeObject<List<GuidelineContent>>(asthma.ContentsJson);
            Assert.Equal(new[] { "Diagnosis:diagnosis:0", "Treatment:treatment:2" }, contents.Select(c => $"{c.Title}:{c.HtmlId}:{c.Position}"));
            Assert.Equal(("", "SIGN guideline"), (g[1].LongTitle, g[1].Type));
        }
    }
}
