/*
 * Finds pressure and temperature sensors over Bluetooth LE and turns their unit codes into labels
 * and converted values. Detect scans for devices whose names match fixed prefixes and merges them
 * into a static list that keeps every device found in any scan. It connects to each one, reads a
 * unit characteristic and a data characteristic from one service, and builds BLEDevice records. A
 * dialog then lets the user pick sensors, and the reloaded enabled list filters the result. The
 * alias table, ToDefaultMapTypeTo, GetAliasLabel and ConvertBleData map a device unit code to a
 * label, a default target unit and a converted value.
 */
using CustomControls;
using InTheHand.Bluetooth;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MbComm;

namespace RenroZa
{
    public class BLEHelper
    {
        /// <summary>
        /// Holds the result of the last completed Detect. It is returned as is when the caller asks
        /// for the cache, and it is replaced only after a scan and the dialog have finished.
        /// </summary>
        public static List<BLEDevice> _cachedBleDevices = new List<BLEDevice>();
        /// <summary>
        /// Loaded again before each scan and after the dialog closes. When loading throws, it
        /// becomes an empty instance.
        /// </summary>
        public static CDefaultBles DefaultBles = new CDefaultBles();
        /// <summary>
        /// This list grows across calls and is never pruned here, so a device seen in an earlier
        /// scan is probed again even when the current scan misses it.
        /// </summary>
        public static List<BluetoothDevice> _anyTimeDiscovered = new List<BluetoothDevice>();

        /// <summary>
        /// Returns an empty list when Bluetooth is off in the options. Returns the cache when
        /// useCached is set and the cache is not empty. Otherwise it runs the full scan, probe and
        /// dialog sequence.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<BLEDevice>> Detect(bool useCached)
        {
            if (!COptions.bUseBluetooth)
            {
                return new List<BLEDevice>();
            }

            // An empty cache counts as no cache, so useCached after a run that kept zero sensors
            // still starts a new scan and dialog.
            if (useCached && _cachedBleDevices.Any())
            {
                return _cachedBleDevices;
            }

            try
            {
                DefaultBles = CDefaultBles.Load();
            }
            catch { DefaultBles = new CDefaultBles(); }

            var _newDevices = new List<BLEDevice>();

            try
            {
                // UUIDs
                var dataUuid = BluetoothUuid.FromGuid(Guid.Parse("df471524-9da9-47cb-abf2-44ba6959979b"));
                var unitUuid = BluetoothUuid.FromGuid(Guid.Parse("df47152b-9da9-47cb-abf2-44ba6959979b"));
                var serviceUuid = BluetoothUuid.FromGuid(Guid.Parse("df471523-9da9-47cb-abf2-44ba6959979b"));

                var options = new RequestDeviceOptions
                {
                    AcceptAllDevices = true
                };

                // A name must start with DPG, DDPG, WLB or MD and must not start with MD-S. For
                // example, "MD-100" passes and "MD-S2" is rejected even though it also starts with
                // MD.
                var devices = (await Bluetooth.ScanForDevicesAsync(options).ConfigureAwait(false))
                    .ToList()
                    .Where(x => !x.Name.StartsWith("MD-S") && (x.Name.StartsWith("DPG") || x.Name.StartsWith("DDPG") || x.Name.StartsWith("WLB") || x.Name.StartsWith("MD"))).ToList();

                // Devices are merged by Id, so a device seen again is not added twice and the
                // first BluetoothDevice object stored for it is kept.
                if (!_anyTimeDiscovered.Any())
                {
                    _anyTimeDiscovered.AddRange(devices);
                }
                else
                {
                    foreach (var d in devices)
                    {
                        if (_anyTimeDiscovered.Any(x => x.Id == d.Id))
                            continue;
                        else _anyTimeDiscovered.Add(d);
                    }
                }

                foreach (var device in _anyTimeDiscovered)
                {
                    try
                    {
                        // Each device gets up to three attempts. The break after parsing ends the
                        // attempts once both characteristics were read and a unit code was found.
                        // An exception from connecting or reading skips to the per-device catch
                        // and abandons that device.
                        for (int i = 0; i < 3; ++i)
                        {
                            // Connects only when needed, so a device still connected from an
                            // earlier Detect is used as it is.
                            if (!device.Gatt.IsConnected)
                            {
                                await device.Gatt.ConnectAsync().ConfigureAwait(false);
                            }

                            var service = await device.Gatt.GetPrimaryServiceAsync(serviceUuid).ConfigureAwait(false);

                            GattCharacteristic unitChar = null;
                            GattCharacteristic dataChar = null;
                            var unitCode = -1;
                            var dot = 0;
                            byte[] value = null;

                            var characteristicUnit = await service.GetCharacteristicAsync(unitUuid).ConfigureAwait(false);
                            if (characteristicUnit != null)
                            {
                                unitChar = characteristicUnit;
                                var val = await unitChar.ReadValueAsync().ConfigureAwait(false);
                                var bytes = val.ToArray();

                                // Unit payload: byte 1 is the unit code and byte 2 the number of
                                // decimals. With fewer than 3 bytes, unitCode stays -1, no sensor is
                                // built, and the next attempt runs.
                                if (bytes.Length >= 3)
                                {
                                    unitCode = bytes[1];
                                    dot = bytes[2];
                                }
                            }

                            // Only when both reads succeed and a unit code was found is the
                            // payload parsed; otherwise the loop tries again.
                            var characteristicData = await service.GetCharacteristicAsync(dataUuid).ConfigureAwait(false);
                            if (characteristicData != null)
                            {
                                dataChar = characteristicData;
                                value = await dataChar.ReadValueAsync().ConfigureAwait(false);
                            }

                            if (value != null && unitCode != -1)
                            {
                                try
                                {
                                    var bytes = value.ToArray();

                                    // Layout: byte 0 is checked below, and the minimum and maximum
                                    // are Int32 values at offsets 6 and 10 in machine byte order.
                                    // A shorter payload still reaches the break, so the device
                                    // ends without a record.
                                    if (bytes.Length >= 14)
                                    {
                                        int min = BitConverter.ToInt32(bytes, 6);
                                        int max = BitConverter.ToInt32(bytes, 10);

                                        double divisor = Math.Pow(10, dot);

                                        // Only a first byte of 0 or 1 gives a sensor. Other values
                                        // also reach the break and end the attempts for that
                                        // device.
                                        if (bytes[0] == 0 || bytes[0] == 1)
                                        {
                                            // Bar and Bar_abs are defaults that remain when the
                                            // unit code has no alias. MinVal and MaxVal are stored
                                            // raw and scaled later through Dot.
                                            var dev = new BLEDevice {
                                                Id = device.Id,
                                                Name = device.Name,
                                                MinVal = min,
                                                MaxVal = max,
                                                MagTypeFrom = unitCode,
                                                Dot = dot,
                                                Units = "bar",
                                                MagTypeTo = (int)EToPMagUnits.Bar_abs,
                                                };

                                            dev.SetUnitChar(unitChar);
                                            dev.SetInnerDevice(device);
                                            dev.SetValueChar(dataChar);
                                            
                                            try
                                            {
                                                // Example: the PSI code gives "psi" and psi_abs. A
                                                // code missing from the table throws here, so
                                                // neither line runs and the defaults stay.
                                                dev.Units = BleUnitAliases[(BleUnit)unitCode];
                                                dev.MagTypeTo = (int)ToDefaultMapTypeTo((BleUnit)unitCode);
                                            }
                                            catch { }
                                            // WLB-TT devices that report zero decimals are treated
                                            // as having two, so a raw 2500 is later read as 25.00.
                                            if (device.Name.ToUpper().StartsWith("WLB-TT") && dev.Dot == 0)
                                            {
                                                dev.Dot = 2;
                                            }
                                            // A WLB-TT device still labelled "bar" here, either
                                            // from the Bar code or because its code had no alias,
                                            // is relabelled as Celsius.
                                            if (device.Name.ToUpper().StartsWith("WLB-TT") && dev.Units=="bar")
                                            {
                                                dev.MagTypeFrom = (int)BleUnit.C;
                                                dev.Units = "ºC";
                                                dev.MagTypeTo = (int)BleUnit.C;
                                            }

                                            _newDevices.Add(dev);
                                        }
                                    }

                                    break;
                                }
                                catch (Exception ex)
                                {
                                    
                                }
                            }

                            unitChar = null;
                            dataChar = null;
                            value = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        
                    }
                }


            }
            catch (Exception ex)
            {
                // A failed scan is shown; the dialog is not, and the cache stays as it was.
                MessageBox.Show("The Bluetooth scan failed: " + ex.Message, "Error");
                return _cachedBleDevices;
            }

            // The dialog gets every parsed sensor, each marked enabled, including ones the user
            // unticked before.
            var bles = new CDefaultBles();
            bles.Bles = _newDevices.Select(x => new CDefaultBle { Name = x.Name, Id = x.Id, Enabled = true }).ToList();

            // The scan resumes on pool threads while the caller waits for its result, so the dialog
            // gets a UI thread of its own, in front of the main window.
            var dialogThread = new System.Threading.Thread(() =>
            {
                using (var f = new FormBLESelection(bles))
                {
                    f.TopMost = true;
                    f.ShowDialog();
                }
            });
            dialogThread.SetApartmentState(System.Threading.ApartmentState.STA);
            dialogThread.Start();
            // Join blocks the calling thread until the dialog is closed. The defaults are then
            // loaded again, so the filter below uses the stored list as it stands after the
            // dialog.
            dialogThread.Join();

            try
            {
                DefaultBles = CDefaultBles.Load();
            }
            catch { DefaultBles = new CDefaultBles(); }

            // A sensor is kept only if the loaded list has an enabled entry with the same Id.
            // Missing or disabled entries drop it.
            _cachedBleDevices = _newDevices
                .Where(x =>
                    DefaultBles.Bles.FirstOrDefault(y => y.Enabled && y.Id == x.Id) != null)
                    .ToList();

            // Sensors left out, because their payload failed or they were unticked, are disconnected.
            foreach (var d in _anyTimeDiscovered.Where(d => d.Gatt.IsConnected && !_cachedBleDevices.Any(x => x.Id == d.Id)))
                d.Gatt.Disconnect();

            return _cachedBleDevices;
        }

        /// <summary>
        /// Maps unit codes to display labels. GetAliasLabel and Detect depend on a missing code
        /// throwing, which they catch.
        /// </summary>
        public static readonly Dictionary<BleUnit, string> BleUnitAliases =
        new Dictionary<BleUnit, string>
        {
            { BleUnit.kPa,           "kPa"     },
            { BleUnit.PSI,           "psi"     },
            { BleUnit.KgfPerCm2,     "kgf/cm²" },
            { BleUnit.Bar,           "bar"     },
            { BleUnit.MPa,           "MPa"     },
            { BleUnit.MeterH2O,      "mH₂O"    },
            { BleUnit.MilliBar,      "mbar"    },
            { BleUnit.Pascal,        "Pa"      },
            { BleUnit.CentimeterH2O, "cmH₂O"   },
            { BleUnit.MillimeterHg,  "mmHg"    },
            { BleUnit.Torr,          "Torr"    },
            { BleUnit.C,             "°C"      },
            { BleUnit.F,             "°F"      },
            { BleUnit.InHg,          "inHg"    },
            { BleUnit.InH2O,         "inH₂O"   },
            { BleUnit.InWC,          "inWC"    },
            { BleUnit.MilliTorr,     "mTorr"   },
            { BleUnit.Atmosphere,    "atm"     },
            { BleUnit.MilliMeterH2O, "mmH₂O"   },
            { BleUnit.CentimeterHg,  "cmHg"    }
        };



        /// <summary>
        /// Temperature codes map to C or F. kPa, PSI, MPa and MilliBar get their own units, and
        /// every other code, including unknown ones, maps to Bar_abs.
        /// </summary>
        public static EToPMagUnits ToDefaultMapTypeTo(BleUnit from)
        {
            switch (from)
            {
                case BleUnit.kPa:
                    return EToPMagUnits.kpa;
                case BleUnit.PSI:
                    return EToPMagUnits.psi_abs;
                case BleUnit.KgfPerCm2:
                    return EToPMagUnits.Bar_abs;
                case BleUnit.Bar:
                    return EToPMagUnits.Bar_abs;
                case BleUnit.MPa:
                    return EToPMagUnits.mpa;
                case BleUnit.MeterH2O:
                    return EToPMagUnits.Bar_abs;
                case BleUnit.MilliBar:
                    return EToPMagUnits.mbar_abs;
                case BleUnit.Pascal:
                    return EToPMagUnits.Bar_abs;
                case BleUnit.CentimeterH2O:
                    return EToPMagUnits.Bar_abs;
                case BleUnit.MillimeterHg:
                    return EToPMagUnits.Bar_abs;
                case BleUnit.Torr:
                    return EToPMagUnits.Bar_abs;
                case BleUnit.C:
                    return EToPMagUnits.C;
                case BleUnit.F:
                    return EToPMagUnits.F;
                case BleUnit.InHg:
                    return EToPMagUnits.Bar_abs;
                case BleUnit.InH2O:
                    return EToPMagUnits.Bar_abs;
                case BleUnit.InWC:
                    return EToPMagUnits.Bar_abs;
                case BleUnit.MilliTorr:
                    return EToPMagUnits.Bar_abs;
                case BleUnit.Atmosphere:
                    return EToPMagUnits.Bar_abs;
                case BleUnit.MilliMeterH2O:
                    return EToPMagUnits.Bar_abs;
                case BleUnit.CentimeterHg:
                    return EToPMagUnits.Bar_abs;
                default:
                    return EToPMagUnits.Bar_abs;
            }
        }

        /// <summary>
        /// The cast never fails, and a code missing from the table throws inside the try, so the
        /// result is "" and never null.
        /// </summary>
        public static string GetAliasLabel(int unit)
        {
            try
            {
                var magUnit = (BleUnit)unit;
                return BleUnitAliases[magUnit];
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Converts in two steps: the value is first normalised to bar for pressure codes or to °C
        /// for temperature codes, then converted to the target. Example: 100 kPa becomes 1 bar, and
        /// psi_abs returns 14.5038. An unknown source code leaves the value unchanged.
        /// </summary>
        public static double ConvertBleData(int _fromUnit, EToPMagUnits toUnit, double value)
        {
            var barOrCelsius = value;
            try
            {
                var from = (BleUnit)_fromUnit;

                switch (from)
                {

                    case BleUnit.kPa:
                        barOrCelsius = value / 100.0;
                        break;
                    case BleUnit.PSI:
                        barOrCelsius = value / 14.5038;
                        break;
                    case BleUnit.KgfPerCm2:
                        barOrCelsius = value / 1.0197;
                        break;
                    case BleUnit.Bar:
                        barOrCelsius = value;
                        break;
                    case BleUnit.MPa:
                        barOrCelsius = value * 10.0;
                        break;
                    case BleUnit.MeterH2O:
                        barOrCelsius = value / 10.1972;
                        break;
                    case BleUnit.MilliBar:
                        barOrCelsius = value / 1000.0;
                        break;
                    case BleUnit.Pascal:
                        barOrCelsius = value / 100000.0;
                        break;
                    case BleUnit.CentimeterH2O:
                        barOrCelsius = value / 1019.716;
                        break;
                    case BleUnit.MillimeterHg:
                        barOrCelsius = value / 750.062;
                        break;
                    case BleUnit.Torr:
                        barOrCelsius = value / 750.062;
                        break;
                    case BleUnit.InHg:
                        barOrCelsius = value / 29.53;
                        break;
                    case BleUnit.InH2O:
                        barOrCelsius = value / 401.5;
                        break;
                    case BleUnit.InWC:
                        barOrCelsius = value / 401.5;
                        break;
                    case BleUnit.MilliTorr:
                        barOrCelsius = value / 750062;
                        break;
                    case BleUnit.Atmosphere:
                        barOrCelsius = value * 1.01325;
                        break;
                    case BleUnit.MilliMeterH2O:
                        barOrCelsius = value / 10197.162;
                        break;
                    case BleUnit.CentimeterHg:
                        barOrCelsius = value / 75.0062;
                        break;
                    case BleUnit.C:
                        barOrCelsius = value;
                        break;
                    case BleUnit.F:
                        // Example: 212 °F becomes (212 - 32) * 5 / 9 = 100 °C.
                        barOrCelsius = (value - 32) * 5.0 / 9.0;
                        break;

                    default:
                        break;

                }

                // The target is not checked against the source kind, so a pressure source with
                // target C returns the bar value unchanged.
                switch (toUnit)
                {
                    case EToPMagUnits.Bar_abs:
                        return barOrCelsius;
                    case EToPMagUnits.Bar_g:
                        // Gauge targets subtract 1.01325 bar. For example, 2.01325 bar absolute
                        // gives 1.0 bar gauge, or 1000 mbar gauge below.
                        return barOrCelsius - 1.01325;
                    case EToPMagUnits.mbar_abs:
                        return barOrCelsius * 1000;
                    case EToPMagUnits.mbar_g:
                        return (barOrCelsius - 1.01325) * 1000;
                    case EToPMagUnits.psi_abs:
                        return barOrCelsius * 14.5038;
                    case EToPMagUnits.psi_g:
                        return ((barOrCelsius - 1.01325) * 14.5038);
                    case EToPMagUnits.kpa:
                        return barOrCelsius * 100;
                    case EToPMagUnits.mpa:
                        return barOrCelsius * 0.1;
                    case EToPMagUnits.C:
                        return barOrCelsius;
                    case EToPMagUnits.F:
                        // Example: 100 °C gives 100 * 9 / 5 + 32 = 212 °F.
                        return barOrCelsius * 9.0 / 5.0 + 32;
                    default:
                        break;
                }
            }
            catch
            {

            }

            // This is reached for a target with no case. It returns the bar or Celsius value.
            return barOrCelsius;
        }
    }
}
