/*
 * Checks that PlanningSettings.Load reads a planning JSON file into stations and auditoriums, and
 * that GetJson writes the exam date but neither FileCode nor FileName.
 */
using System.IO;
using USE55.Common.Consts;
using Xunit;

namespace RemoteScanning.Common.Tests
{
    public class PlanningSettingsTests
    {
        [Fact]
        public void LoadReadsStationsAndGetJsonLeavesTheFileOut()
        {
            string path = Path.GetTempFileName();
            try
            {
                // TestType is given as the number 3 and must come back as TestTypes.OGE;
                // auditoriums keep their file order, so index 1 is the one with 12 participants.
                File.WriteAllText(path, "{\"ExamDate\":\"2027.06.03\",\"Stations\":[{\"SubjectCode\":1,\"TestType\":3,\"Code\":101,\"Name\":\"Школа 1\"," +
                    "\"Auditoriums\":[{\"Code\":1,\"Participants\":15},{\"Code\":2,\"Participants\":12}]}]}");
                var planning = PlanningSettings.Load(path);

                Assert.Equal("2027.06.03", planning.ExamDate);
                var station = Assert.Single(planning.Stations);
                Assert.Equal(TestTypes.OGE, station.TestType);
                Assert.Equal(101, station.Code);
                Assert.Equal("Школа 1", station.Name);
                Assert.Equal(12, station.Auditoriums[1].Participants);
            }
            finally
            {
                // The temporary file is removed even when an assert fails.
                File.Delete(path);
            }

            string json = new PlanningSettings(7, "plan.json") { ExamDate = "2027.06.03" }.GetJson();
            Assert.DoesNotContain("FileCode", json);
            Assert.DoesNotContain("FileName", json);
            Assert.Contains("\"ExamDate\":\"2027.06.03\"", json);
        }
    }
}
