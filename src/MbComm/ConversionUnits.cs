/*
 * Converts a reading from one unit to another for pressure, temperature and electrical quantities.
 * It picks the formula with a nested switch, first on the from-unit and then on the to-unit. Any
 * pair the switches don't list, and every from-unit outside them, passes the value through
 * unchanged. Each result, converted or not, is also appended to the shared vals list before it is
 * returned.
 */
using System;

using System.Windows.Forms;

using System.Collections.Generic;

namespace MbComm
{
	public static class ConversionUnits 
	{
        /// <summary>
        /// Reciprocal bar/millibar factors; some mbar_g paths divide by bar2mbar and others
        /// multiply by mbar2bar, which give the same number.
        /// </summary>
        const double mbar2bar = 1/1000.0;
        const double bar2mbar = 1000.0;
        const double bar2psi = 14.5038;
        const double bar2kpa = 100.0;
        const double bar2mpa = 0.1;
        /// <summary>
        /// The gauge/absolute offset in bar, kept as two constants of opposite sign: Bar_abs paths
        /// add abs2g, which subtracts 1.01325, and gauge paths add g2abs.
        /// </summary>
        const double abs2g = (-1.01325);
        const double g2abs = (1.01325);
        /// <summary>
        /// The same offset in millibar, 1000 times g2abs, used where the value is already in mbar
        /// so the scale and the offset stay in matching units.
        /// </summary>
        const double mb2abs = 1013.25;
        const double C2F = 32.0;

        /// <summary>
        /// Shared by every caller: each Convert call appends its result here, and nothing in this
        /// class reads or clears it, so it grows by one entry per call in call order.
        /// </summary>
        public static List<double> vals = new List<double>();

        /// <summary>
        /// If the to-unit has no case under the chosen from-unit, for example C to V, the inner
        /// switch matches nothing and r keeps val, so mismatched kinds come back unconverted rather
        /// than failing.
        /// </summary>
        public static double Convert(EFromMagUnits eF, EToPMagUnits eT, double val)
		{
			// Seeding r with val makes pass-through the result for every unmatched pair and for
			// the empty catch below.
			double r = val;
			try
			{
				switch (eF)
				{
					// This function returns the units we want to see in memory.
					// Not necessarily the units shown to user

					#region pressure
					case EFromMagUnits.Bar_abs:
						switch (eT)
						{
                            case EToPMagUnits.Bar_g:
                                // Absolute to gauge subtracts the offset: 2.0 bar abs gives 2.0 -
                                // 1.01325 = 0.98675 bar g.
                                r = val + abs2g;
                                break;
                            case EToPMagUnits.Bar_abs:
                                r = val;
                                break;
                            case EToPMagUnits.mbar_g:
                                // Scale first, then remove the offset in mbar: 2.0 bar abs gives
                                // 2000 - 1013.25 = 986.75 mbar g.
                                r = val * bar2mbar - mb2abs;
                                break;
                            case EToPMagUnits.mbar_abs:
                                r = val * bar2mbar;
                                break;
                            case EToPMagUnits.psi_g:
                                // Converted to gauge first, then scaled: 2.0 bar abs gives 14.5038
                                // × 0.98675 ≈ 14.3116 psi g.
                                r = bar2psi *(val+abs2g);
                                break;
						    case EToPMagUnits.psi_abs:
						        // 14.6959 is 1.01325 × 14.5038 rounded, so adding it back gives
						        // about 29.0075 psi abs for 2.0 bar abs, the same as 2.0 ×
						        // 14.5038.
						        r = 14.6959 + bar2psi * (val + abs2g);
						        break;
							case EToPMagUnits.kpa:
								// kpa and mpa from Bar_abs are plain scale factors with no offset,
								// so 2.0 bar abs gives 200 kPa; the Bar_g and mbar_g paths add
								// g2abs first instead.
								r = val * bar2kpa;
								break;
                            case EToPMagUnits.mpa:
                                r = val * bar2mpa;
                                break;
						}
						break;
                    case EFromMagUnits.Bar_g:
                        switch (eT)
                        {
                            case EToPMagUnits.Bar_g:
                                r = val;
                                break;
                            case EToPMagUnits.Bar_abs:
                                r = val + g2abs;
                                break;
                            case EToPMagUnits.mbar_g:
                                r = val * bar2mbar;
                                break;
                            case EToPMagUnits.mbar_abs:
                                r = val * bar2mbar + mb2abs;
                                break;
                            case EToPMagUnits.psi_g:
                                r = val * bar2psi;
                                break;
                            case EToPMagUnits.psi_abs:
                                // The gauge psi gets the 14.6959 offset added directly: 1.0 bar g
                                // gives 14.5038 + 14.6959 = 29.1997.
                                r = 14.6959 + bar2psi * (val);
                                break;
                            case EToPMagUnits.kpa:
                                // The gauge value is made absolute before scaling: 1.0 bar g gives
                                // (1.0 + 1.01325) × 100 = 201.325 kPa.
                                r = (val+g2abs) * bar2kpa;
                                break;
                            case EToPMagUnits.mpa:
                                r = (val+g2abs) * bar2mpa;
                                break;
                        }
                        break;
                    case EFromMagUnits.mbar_g:
                        switch (eT)
                        {
                            case EToPMagUnits.Bar_g:
                                r = val / bar2mbar;
                                break;
                            case EToPMagUnits.Bar_abs:
                                // Divide down to bar first, then add the offset in bar: 500 mbar g
                                // gives 0.5 + 1.01325 = 1.51325 bar abs.
                                r = val / bar2mbar + g2abs;
                                break;
                            case EToPMagUnits.mbar_g:
                                r = val;
                                break;
                            case EToPMagUnits.mbar_abs:
                                r = val + mb2abs;
                                break;
                            case EToPMagUnits.psi_g:
                                r = val * mbar2bar * bar2psi;
                                break;
                            case EToPMagUnits.psi_abs:
                                r = 14.6959 + bar2psi * (mbar2bar * val);
                                break;
                            case EToPMagUnits.kpa:
                                // Same absolute-then-scale route as Bar_g: 500 mbar g gives (0.5 +
                                // 1.01325) × 100 = 151.325 kPa.
                                r = (val / bar2mbar + g2abs) * bar2kpa;
                                break;
                            case EToPMagUnits.mpa:
                                r = (val / bar2mbar + g2abs) * bar2mpa;
                                break;
                        }
                        break;
				    #endregion
						
					#region temeprature
                    case EFromMagUnits.C:
                        switch (eT)
                        {
                            case EToPMagUnits.C:
                                r = val;
                                break;
                            case EToPMagUnits.F:
                                // Dividing by 5.0 keeps the step in double; 25 °C gives 25 × 9 /
                                // 5.0 + 32 = 77 °F.
                                r = val * 9 / 5.0 + C2F;
                                break;
                        }
                        break;
				    #endregion
						
					#region humidity
                    case EFromMagUnits.RH:
                        switch (eT)
                        {
                            case EToPMagUnits.RH:
                                r = val;
                                break;
                        }
                        break;
				    #endregion

					#region contact
                    case EFromMagUnits.Perct:
                        switch (eT)
                        {
                            case EToPMagUnits.Perct:
                                r = val;
                                break;
                        }
                        break;
				    #endregion

					#region electical
                    case EFromMagUnits.mV:
                        switch (eT)
                        {
                            case EToPMagUnits.mV:
                                r = val;
                                break;
                            case EToPMagUnits.V:
                                // val is a double, so 1500 mV gives exactly 1.5 V.
                                r = val / 1000;
                                break;
                        }
                        break;
                    case EFromMagUnits.V:
                        switch (eT)
                        {
                            case EToPMagUnits.mV:
                                r = val * 1000;
                                break;
                            case EToPMagUnits.V:
                                r = val;
                                break;
                        }
                        break;
                    case EFromMagUnits.mVac:
                        switch (eT)
                        {
                            case EToPMagUnits.mVac:
                                r = val;
                                break;
                            case EToPMagUnits.Vac:
                                r = val / 1000;
                                break;
                        }
                        break;
                    case EFromMagUnits.mA:
                        switch (eT)
                        {
                            case EToPMagUnits.mA:
                                r = val;
                                break;
                            case EToPMagUnits.A:
                                r = val / 1000;
                                break;
                        }
                        break;
				    #endregion

					#region user defined
                    // Every from-unit without its own case returns val as it is, whatever eT is.
                    default:
                        r = val;
                        break;
				    #endregion
				}
			}
			catch
			{}

            // Reached both after a normal switch and after a swallowed exception, so vals gets
            // exactly one entry per call.
            vals.Add(r);
            return r;
		}
	}
}
