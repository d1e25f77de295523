using PRIDALIN.Equipment.GeoCom;
using PRIDALIN.Equipment.GeoCom2000;
using Xunit;

namespace ConstructionDataManager.Tests
{
    public class GeoComLibraryTests
    {
        private readonly GMICommon common = new GMIObjectLinks2000().Common;

        [Fact]
        public void ComPortAndBaudRateTextsMapToTheirValuesAndUnlistedTextsFallBack()
        {
            Assert.Equal(COM_PORT.COM_24, common.ReadComPort("24"));
            Assert.Equal(COM_PORT.COM_1, common.ReadComPort("25"));
            Assert.Equal(COM_BAUD_RATE.COM_BAUD_115200, common.ReadBaudRate("115200"));
            Assert.Equal(COM_BAUD_RATE.COM_BAUD_19200, common.ReadBaudRate("12345"));
        }

        [Fact]
        public void ReturnCodeIsOkForZeroAndForTheAcceptedCodeOnly()
        {
            InstrumentReturnCode rc = new InstrumentReturnCode();
            rc.errCode = 5;
            Assert.False(rc.OK());
            Assert.True(rc.OK(5));
            rc.errCode = 0;
            Assert.True(rc.OK());
        }
    }
}
