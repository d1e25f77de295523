/*
 * Fills every subsystem property of the base link set with its 2000-series implementation, all
 * built on one GMICommon2000 object.
 */
namespace PRIDALIN.Equipment.GeoCom2000 {
    /// <summary>
    /// Keeps this class hidden from COM clients.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class GMIObjectLinks2000 : PRIDALIN.Equipment.GeoCom.GMIObjectLinks {
        public GMIObjectLinks2000() {
            // This single instance is handed to every subsystem object, so they share it.
            GMICommon2000 com = new GMICommon2000();
            base.Common = com;
            base.Angle = new GMIAngle2000(com);
            base.Atr = new GMIAtr2000(com);
            base.Dna = new GMIDna2000(com);
            base.Edm = new GMIEdm2000(com);
            base.Gps = new GMIGps2000(com);
            base.Motor = new GMIMotor2000(com);
            base.Periph = new GMIPeriph2000(com);
            base.Theo = new GMITheo2000(com);
        }
    }
}
