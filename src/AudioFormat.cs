namespace OptionDialog
{
    /// <summary>
    /// Audio format of a format conversion. The values are the format codes of
    /// FDComClass.ConvAudioFormat; 15 and 17 have no format.
    /// </summary>
    public enum AudioFormat : uint
    {
        WAV1 = 1,
        WAV2 = 2,
        WAV3 = 3,
        WAV4 = 4,
        WAV5 = 5,
        WAV6 = 6,
        WAV7 = 7,
        WAV8 = 8,
        WAV9 = 9,
        WAV10 = 10,
        WAV11 = 11,
        WAV12 = 12,
        WAV13 = 13,
        WAV14 = 14,
        DSS = 16,
        DSSPro18 = 18,
        DSSPro19 = 19,
        WMA20 = 20,
        WMA21 = 21,
        WMA22 = 22,
        WMA23 = 23,
        WMA24 = 24,
        WMA25 = 25,
        WMA26 = 26,
        WMA27 = 27
    }
}
