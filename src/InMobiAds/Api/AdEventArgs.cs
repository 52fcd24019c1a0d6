/*
 * Event argument types that each carry one string: an interaction message, a load-failure error,
 * or reward data.
 */
using System;
using UnityEngine.EventSystems;
  
namespace InMobiAds.Api
{
	public class AdInteractionEventArgs: EventArgs
	{
		public string Message { get; set; }
	}

	public class AdLoadFailedEventArgs: EventArgs
	{
		public string Error { get; set; }
	}

	public class AdRewardActionCompletedEventArgs : EventArgs
	{
		public string Rewards { get; set; }
	}
}
