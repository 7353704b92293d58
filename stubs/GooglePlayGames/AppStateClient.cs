// Stand-in for the Google Play Games plug-in: the cloud save client that UnsupportedAppStateClient implements.
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
	public interface AppStateClient
	{
		void LoadState(int slot, OnStateLoadedListener listener);

		void UpdateState(int slot, byte[] data, OnStateLoadedListener listener);
	}
}
