/*
 * Checks, without contacting any device, that SupportModels gives the expected per-model flags and
 * that both SOAP controller constructors reject a device with an empty IP address.
 */
using SELLELOR.Controller.SoapController;
using SELLELOR.Controller.SoapController.Exceptions;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using SELLELOR.Data.SupportModels;
using Xunit;

namespace SoapController.Tests
{
    /// <summary>What runs without a device: the supported-model table and the constructors' refusal.</summary>
    public class SupportModelsTests
    {
        [Fact]
        public void SupportModelsReadsTheFlagsOfAKnownModelFromTheShippedFile()
        {
            // Two models are chosen so that each flag is true for one and false for the other,
            // which catches swapped or always-true flags.
            SupportModels deepSleep = new SupportModels("Alphard2");
            SupportModels homeMenu = new SupportModels("MFP5");
            Assert.True(deepSleep.Support_DeepSleep);
            Assert.False(deepSleep.Home_Menu);
            Assert.True(homeMenu.Home_Menu);
            Assert.False(homeMenu.Support_DeepSleep);
        }

        [Fact]
        public void SupportModelsGivesAnUnknownModelNeitherFlag()
        {
            // An unrecognised model name must give false for both flags rather than throw.
            SupportModels unknown = new SupportModels("No Such Model");
            Assert.False(unknown.Support_DeepSleep);
            Assert.False(unknown.Home_Menu);
        }

        [Fact]
        public void BothControllersRefuseAnEmptyIPAddress()
        {
            DeviceSettingsValue device = new DeviceSettingsValue();
            device.IPAddress = "";
            // The message is compared exactly, so rewording the exception text in either
            // constructor fails this test.
            Assert.Equal("Invalid argument", Assert.Throws<SoapControllerException>(() => new HPSoapController(device, 9090)).Message);
            Assert.Equal("Invalid argument", Assert.Throws<SoapControllerException>(() => new SESoapController(device, 9090)).Message);
        }
    }
}
