namespace BelviFen.SDKFactory.SDKS
{
    /// <summary>Operation ids of the access panels' ControlDevice.</summary>
    public enum DEVICE_OPERATION
    {
        RestartDevice = 3,
        RestartApp = 5
    }

    /// <summary>Template data formats (BioTemplate.data_format): 0 the terminals' own.</summary>
    public enum DataFormats
    {
        Elsafen = 0
    }

    /// <summary>Device facts StandaloneSDK.GetDeviceInfo/SetDeviceInfo read and write.</summary>
    public enum StdOptions
    {
        DeviceID = 2
    }
}
