using System.Threading.Tasks;
using IXTALOR.Enums;
using IXTALOR.Services;
using Xunit;

namespace IXTALOR.Tests.Core
{
    public class UserRestServiceTests
    {
        [Fact]
        public async Task LoginAsync_SavesTheUserOnlyWithTheRightPassword()
        {
            LocalServers.Start();
            await SqliteService.Instance().CreateDatabaseAsync();
            await SqliteService.Instance().DeleteDatabaseAsync();

            var wrong = await UserRestService.Instance().LoginAsync("ann.hale@surgery.example", "Heart-Sound-41");
            Assert.Equal(ResponseStatus.Failed, wrong.Status);
            Assert.Null(await SqliteService.Instance().GetUserAsync());

            var right = await UserRestService.Instance().LoginAsync("ann.hale@surgery.example", "Heart-Sound-42");
            Assert.Equal(ResponseStatus.OK, right.Status);
            var u = await SqliteService.Instance().GetUserAsync();
            Assert.Equal(
                new[] { "R-1001", "ann.hale@surgery.example", "2019-05-14", "Practice Nurse", "Individual", "P-2001", "01632 960001", "C-3001", "Riverside Surgery", "Ann", "Hale" },
                new[] { u.UserRegistrationId, u.Username, u.RegistrationDate, u.JobTitle, u.PartyType, u.PartyId, u.Telephone, u.CompanyPartyId, u.CompanyName, u.FirstName, u.Surname });
        }

        [Fact]
        public async Task ForgotPasswordAsync_IsOkOnlyForAKnownUser()
        {
            LocalServers.Start();
            Assert.Equal(ResponseStatus.OK, (await UserRestService.Instance().ForgotPasswordAsync("dr.okafor@clinic.example")).Status);
            Assert.Equal(ResponseStatus.Failed, (await UserRestService.Instance().ForgotPasswordAsync("nobody@clinic.example")).Status);
        }
    }
}
