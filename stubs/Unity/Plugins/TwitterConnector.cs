// Stands in for the Twitter SDK connector: no account is linked on this machine, and a tweet is written to the log.
using System;
using UniRx;

public class TwitterConnector
{
	public static readonly TwitterConnector Twitter = new TwitterConnector();

	public readonly TwitterTokenHolder TokenHolder = new TwitterTokenHolder();
	public readonly TwitterAPIWrapper APIWapper = new TwitterAPIWrapper();

	public class TwitterTokenHolder
	{
		public readonly TwitterAccessToken AccessToken = new TwitterAccessToken();
	}

	public class TwitterAccessToken
	{
		// True once an account is linked; linking is not in this code, so only a test sets it.
		public bool IsEnable { get; set; }
	}

	public class TwitterAPIWrapper
	{
		public readonly TwitterPostTweet PostTweet = new TwitterPostTweet();
	}

	public class TwitterPostTweet
	{
		public IObservable<Unit> PostTweetAsObservable(string status, byte[] media, string inReplyToStatusID)
		{
			return System.Reactive.Linq.Observable.Defer(() =>
			{
				UnityEngine.Debug.Log("Twitter.PostTweet status=" + status + " media=" + (media == null ? 0 : media.Length) + " bytes");
				return System.Reactive.Linq.Observable.Return(default(Unit));
			});
		}
	}
}
