namespace BelviFen.SDKFactory.SDKS
{
    /// <summary>How many templates of each bio type setBioTemplates put on the terminal.</summary>
    public class UploadCount
    {
        public int uploadFPCount;
        public int uploadFaceCount;
        public int uploadFingerVeinCount;
        public int uploadPalmCount;
    }
}
