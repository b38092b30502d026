/*
 * Checks that CustomProcessingOptions.Serialize writes both option fields as JSON, with
 * CUMULATIVE_SUM and BAND_PASS appearing as their numeric values.
 */
using Xunit;

namespace Tests
{
    public class DraviraTests
    {
        [Fact]
        public void ProcessingOptionsSerializeTheirFieldsWithEnumsAsNumbers()
        {
            var options = new CustomProcessingOptions { ProcessingType = CustomProcessingOptions.Type.CUMULATIVE_SUM, HealthFilter = CustomProcessingOptions.Filter.BAND_PASS };
            Assert.Equal("{\"ProcessingType\":2,\"HealthFilter\":2}", options.Serialize());
        }
    }
}
