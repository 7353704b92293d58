// Stand-in for the Google Play Games plug-in: a multiplayer invitation, named by InvitationReceivedDelegate.
namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}
}
