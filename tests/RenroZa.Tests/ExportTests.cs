/*
 * Builds a stopped recording in code, exports it as CSV and as PDF through Form_Dashboard, and
 * reads each temp file back before deleting it. The CSV test calls the private ExportCSV by
 * reflection with options the asserts read as mbar and semicolons. It checks the header, the row
 * count, the units, the formatted values and the missing reading. The PDF test searches the raw
 * page content for strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using iTextSharp.text.pdf;
using MbComm;
using Xunit;

namespace RenroZa.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// A stopped recording of one wireless sensor with three readings, the second missing.
        /// </summary>
        private static CSensorLogic Recorded()
        {
            var logic = new CSensorLogic(null) { TestName = "run-a", TestComments = new List<string> { "first" }, StartTime = new DateTime(2026, 12, 1, 10, 0, 0) };
            logic.StopTime = logic.StartTime.AddSeconds(2);
            // Max 2.5 and min 1.0 are in bar, so the CSV shows the max as 2500 mbar.
            var s = new CSensor(logic, true, true, "Sensor 1", new DeviceWrapper(DeviceType.GetDeviceSpanZeroLabel((byte)EWC.PRES10BAR, 0)), 1, 0, MbProcess.SensorTypeWireless, "4711")
            { SensorNewName = "boiler", SensorMaxPresValue = 2.5, SensorMinPresValue = 1.0 };
            s.dPairVal[0] = new CPairVal(logic.StartTime, 1.0);
            s.dPairVal[1] = new CPairVal(logic.StartTime.AddSeconds(1), double.NaN);
            s.dPairVal[2] = new CPairVal(logic.StartTime.AddSeconds(2), 2.5);
            logic.dSensors[s.SensorName] = s;
            return logic;
        }

        [Fact]
        public void CsvHasAHeaderAndOneRowPerReadingInDisplayUnitsWithTheChosenDelimiter()
        {
            var file = Path.GetTempFileName();
            using (var f = new Form_Dashboard())
            {
                // After the form, which loads the saved options.
                COptions.SetOptions(new StartUpOtions { PressureUnits = 2, PressureType = (int)ESensorMode.GAUGE, PressureFormats = 1, CSVDelimiter = 1 });
                typeof(Form_Dashboard).GetMethod("ExportCSV", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { file, Recorded() });
            }
            var lines = File.ReadAllLines(file);
            File.Delete(file);

            Assert.Equal("TimeStamp;SensorName;SensorSerialCode;Value;Max;Min;Units", lines[0]);
            // A header plus one row per reading: the NaN reading still gets a row.
            Assert.Equal(4, lines.Length);
            var first = lines[1].Split(';');
            // Timestamps are written day first, with milliseconds.
            Assert.Equal(new[] { "01/12/2026 10:00:00.000", "boiler", "4711" }, first.Take(3));
            Assert.Equal(new[] { "mbar" }, first.Skip(6));
            // The first reading, 1.0 bar, is 1000 mbar, written with the options' pressure format.
            Assert.Equal((1000.0).ToString(COptions.GetPressureFormat()), first[3]);
            Assert.Equal((2500.0).ToString(COptions.GetPressureFormat()), first[4]);
            // The NaN reading is written as --.-- in place of a number.
            Assert.Equal("--.--", lines[2].Split(';')[3]);
        }

        [Fact]
        public void PdfReportHoldsTheTestNameAndItsSensors()
        {
            var file = Path.GetTempFileName();
            using (var f = new Form_Dashboard())
                f.ExportPDF(file, Recorded(), null, null, "");

            var reader = new PdfReader(file);
            // Page content streams are decoded as Windows-1252. Text drawn on a page appears there
            // as string literals in parentheses, so the asserts look for the parenthesised
            // strings.
            var text = string.Concat(Enumerable.Range(1, reader.NumberOfPages).Select(p => Encoding.GetEncoding(1252).GetString(reader.GetPageContent(p))));
            reader.Close();
            File.Delete(file);
            Assert.Contains("(run-a)", text);
            Assert.Contains("(boiler)", text);
            // The literal stops after "of ", so the page total is not part of this string.
            Assert.Contains("(Page 1 of )", text);
        }
    }
}
