// Stand-in for the ConsoliAds ad service that menucontroler calls: it shows no ad, it prints what it
// would show.
using System;

public class ConsoliAds {
	
	public static ConsoliAds Instance = new ConsoliAds ();
	
	public void showAdmobBanner () => Console.WriteLine ("ad banner shown");
	public void hideAdmobBanner () => Console.WriteLine ("ad banner hidden");
	public void ShowAd (int index) => Console.WriteLine ("ad " + index);
}
