/*
 * Holds plain on/off switches choosing what a sync moves: photos, work codes, user details,
 * fingerprint, face, palm and finger-vein templates and messages, plus source and speed options.
 */
namespace BelviFen.SDKFactory
{
	public class DataSyncOption
	{
		public bool syncPhoto { get; set; }
		public bool uploadWorkcode { get; set; }

		public bool syncUserinformation { get; set; }
		public bool syncFingerPrinter { get; set; }
		public bool syncFace { get; set; }
		public bool syncPalm { get; set; }
		public bool syncFingerVein { get; set; }
		public bool useSoftwareData { get; set; }
		public bool uploadMessage { get; set; }
		public bool highRateMode { get; set; }
	}
}
