namespace RenroZa
{
    /// <summary>
    /// Scan rates offered for the readings; COptions.PressureIntervalToMs maps each to milliseconds.
    /// </summary>
    public enum EScaneRate
    {
        scan50ms = 0,
        scan500ms = 1,
        scan1s = 2,
        scan10s = 3,
        scan1m = 4,
        scan15m = 5,
        scan1h = 6
    }

    /// <summary>
    /// Pressure reference: absolute or gauge.
    /// </summary>
    public enum ESensorMode
    {
        ABS = 0,
        GAUGE = 1
    }

    /// <summary>
    /// Link state of a sensor, also the index into the 5-image signal lists of the tiles.
    /// </summary>
    public enum STATE
    {
        OFFLINE = 0,
        NOK = 1,
        SQNOK = 2,
        SQG = 3,
        SQO = 4
    }

    /// <summary>
    /// Device-type codes of the wireless gateway: the low byte of a channel's type register
    /// (6400 + block * 32 + channel). 0 means no device on the channel.
    /// </summary>
    public enum EWC
    {
        PSENSOR100 = 1,
        PSENSOR50 = 2,
        LEVEL100 = 3,
        PSENSOR250 = 4,
        PSENSOR500 = 5,
        PSENSOR750 = 6,
        PSENSOR1000 = 7,
        PSI500 = 8,
        PSI750 = 9,
        PSI1000 = 10,
        HUM1 = 11,
        TEMP = 12,
        SWITCH = 13,
        DRYCONT = 14,
        PRES10BAR = 15,
        PRES16BAR = 16,
        PRES25BAR = 17,
        PRES40BAR = 18,
        PRES100BAR = 19,
        PRES250BAR = 20,
        PRES400BAR = 21,
        PRES15PSI = 22,
        PRES30PSI = 23,
        PRES15Bar1_5 = 24,
        PRESSU75PSI = 25,
        PRESSU100PSI = 26,
        PRES15Bar2_3 = 27,
        PRES150PSI = 28,
        PRES300PSI = 29,
        PRES750PSI = 30,
        PRES1500PSI = 31,
        PRES5800PSI = 32,
        PRES5800_2PSI = 33,
        TH1BAR3 = 34,
        TH2BARDIFF = 35,
        TH5BAR3 = 36,
        TH8BAR3 = 37,
        TH10BAR3 = 38,
        TH15BAR3 = 39,
        HD5_015 = 40,
        HD5_030 = 41,
        HD5_045 = 42,
        TDIFF80R1 = 43,
        TDIFF80R2 = 44,
        D1100 = 45,
        D1500 = 46,
        D11200 = 47,
        DP1500 = 48,
        DP11200 = 49,
        DP1_200 = 50,
        D2_800 = 51,
        DT400 = 52,
        DT5_160 = 53,
        ME100UA = 54,
        ME100MV = 55,
        MEOHM01 = 56,
        MEOHM1 = 57,
        C10V = 58,
        DPL1_1000 = 59,
        DPL1_5 = 60,
        DPL1_24 = 61,
        DPL1_H9 = 62,
        DPL1_L3 = 63,
        DPL1_ST = 64,
        DPL1_HI = 65,
        ME100UA_rev = 66,
        ME100MV_rev = 67,
        MEOHM01_rev = 68,
        DPL1_H9_rev = 69,
        DPL1_L3_rev = 70,
        DPL1_ST_rev = 71,
        TDIFF80R1_rev = 72,
        TDIFF80R2_rev = 73,
        TDIFF80R3_rev = 74,
        DPL1_H9_new = 75,
        DPL1_L3_new = 76,
        DPL1_ST_new = 77,
        DPL1_HI_new = 78,
        ME100UA_new = 79
    }
}
