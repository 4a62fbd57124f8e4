/*
 * Checks ConversionUnits.Convert against worked figures. Gauge pressure becomes absolute by adding
 * one atmosphere, and temperature, voltage and current are scaled, with each result compared to
 * six or nine decimal places.
 */
using MbComm;
using Xunit;

namespace RenroZa.Tests
{
    public class ConversionUnitsTests
    {
        [Fact]
        public void PressureMovesBetweenAbsoluteAndGaugeByOneAtmosphere()
        {
            // 1 bar gauge plus 1.01325 bar of atmosphere gives 2.01325 bar absolute, which is
            // 201.325 kPa in the kPa case below.
            Assert.Equal(2.01325, ConversionUnits.Convert(EFromMagUnits.Bar_g, EToPMagUnits.Bar_abs, 1.0), 6);
            Assert.Equal(14.6959 + 14.5038, ConversionUnits.Convert(EFromMagUnits.Bar_g, EToPMagUnits.psi_abs, 1.0), 6);
            Assert.Equal(201.325, ConversionUnits.Convert(EFromMagUnits.Bar_g, EToPMagUnits.kpa, 1.0), 6);
            // 500 mbar is 0.5 bar, and 0.5 + 1.01325 = 1.51325 bar absolute.
            Assert.Equal(1.51325, ConversionUnits.Convert(EFromMagUnits.mbar_g, EToPMagUnits.Bar_abs, 500.0), 6);
        }

        [Fact]
        public void TemperatureAndElectricalUnitsScale()
        {
            Assert.Equal(212.0, ConversionUnits.Convert(EFromMagUnits.C, EToPMagUnits.F, 100.0), 9);
            Assert.Equal(1.5, ConversionUnits.Convert(EFromMagUnits.mV, EToPMagUnits.V, 1500.0), 9);
            Assert.Equal(2500.0, ConversionUnits.Convert(EFromMagUnits.V, EToPMagUnits.mV, 2.5), 9);
            Assert.Equal(0.02, ConversionUnits.Convert(EFromMagUnits.mA, EToPMagUnits.A, 20.0), 9);
        }
    }
}
