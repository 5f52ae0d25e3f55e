/*
 * Calls the running service over HTTP with the fixture's shared client and checks its two
 * operations: the Products list as JSON, and the Test greeting.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Text.Json;
using Xunit;

namespace Tests
{
    [Collection("Service")]
    public class ServiceTests
    {
        [Fact]
        public async Task Products_AnswersTheEightProductsInOrder()
        {
            string json = await ServiceFixture.Client.GetStringAsync(ServiceFixture.Address + "/Products");
            JsonElement[] products = JsonDocument.Parse(json).RootElement.EnumerateArray().ToArray();
            // ProductId values must run from 1 to 8 in order, matching the order of the fixture's
            // names.
            Assert.Equal(Enumerable.Range(1, 8), products.Select(p => p.GetProperty("ProductId").GetInt32()));
            Assert.Equal(ServiceFixture.Names, products.Select(p => p.GetProperty("Name").GetString()));
        }

        [Fact]
        public async Task Test_GreetsByName()
        {
            string answer = await ServiceFixture.Client.GetStringAsync(ServiceFixture.Address + "/Test?name=Ann");
            Assert.Contains(">Hello World, Ann from a simple REST Service<", answer);
        }
    }
}
