/// <summary>
/// Its static constructor loads the native library and registers this assembly's module before the
/// class is first used.
/// </summary>
internal class NativeBootstrap
{
	static NativeBootstrap()
	{
		NativeLoader.EnsureNativeLibrary();
		NativeLoader.RegisterNativeModule();
	}
}
