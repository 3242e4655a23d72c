namespace WelbeVel
{
	public class LoadingScreen : Singleton<LoadingScreen>
	{
		public bool EnableAd = true;
	}
}
