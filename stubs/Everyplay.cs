// Stand-in for the Everyplay recording SDK: recording is not supported on this platform.
public static class Everyplay
{
	public static bool IsSupported() { return false; }
	public static bool IsRecordingSupported() { return false; }
	public static void SetDisableSingleCoreDevices(bool state) { }
	public static void SetLowMemoryDevice(bool state) { }
	public static void SetMetadata(string key, object val) { }
	public static void StartRecording() { }
	public static void StopRecording() { }
	public static void ShowSharingModal() { }
}
