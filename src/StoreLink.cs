/*
 * Holds store links for named games, copied from inspector fields into static fields in Awake so
 * that other code can call the static lookups without a reference to the component. Lookups check
 * the Android flag first, then Amazon, then iOS.
 */
using UnityEngine;
using System.Collections.Generic;

public class StoreLink : MonoBehaviour {

	private void Awake () {
		// The static lookups read the list through Count, so they throw until Awake has filled it.
		STORE_LINK_IS_ANDROID = isAndroid;
		STORE_LINK_IS_AMAZON = isAmazon;
		STORE_LINK_IS_IOS = isIOS;
		STORE_LINK_GAME_NAME_LINK = gameNameLink;
		// Disabling only stops Update calls; the static values stay set.
		this.enabled = false;
	}

	private void Update () {
	}

	[System.Serializable]
	public class GameNameLink {
		public string gameName = null;
		public bool androidLinkValid = false;
		public bool amazonLinkValid = false;
		public bool iOSLinkValid = false;
		public string androidLink = null;
		public string amazonLink = null;
		public string iOSLink = null;
	}

	public static bool STORE_LINK_IS_ANDROID = false;
	public static bool STORE_LINK_IS_AMAZON = false;
	public static bool STORE_LINK_IS_IOS = false;
	public bool isAndroid = false;
	public bool isAmazon = false;
	public bool isIOS = false;

	public static List<GameNameLink> STORE_LINK_GAME_NAME_LINK = null;
	public List<GameNameLink> gameNameLink = null;

	public static bool isForAndroid () {
		return STORE_LINK_IS_ANDROID;
	}

	public static bool isForAmazon () {
		return STORE_LINK_IS_AMAZON;
	}

	public static bool isForIOS () {
		return STORE_LINK_IS_IOS;
	}

	public static string getGameLink ( string gameName ) {
		for ( int n=0; n <STORE_LINK_GAME_NAME_LINK.Count; n++ ) {

			// When a name matches but has no valid link for the active platform, the loop goes on,
			// so a later entry with the same name can still supply the link.
			if ( STORE_LINK_GAME_NAME_LINK[n].gameName == gameName ) {
				if ( STORE_LINK_IS_ANDROID && STORE_LINK_GAME_NAME_LINK[n].androidLinkValid ) {
					return STORE_LINK_GAME_NAME_LINK[n].androidLink;
				} else if ( STORE_LINK_IS_AMAZON && STORE_LINK_GAME_NAME_LINK[n].amazonLinkValid ) {
					return STORE_LINK_GAME_NAME_LINK[n].amazonLink;
				} else if ( STORE_LINK_IS_IOS && STORE_LINK_GAME_NAME_LINK[n].iOSLinkValid  ) {
					return STORE_LINK_GAME_NAME_LINK[n].iOSLink;	
				}
			}
		}
		// An empty string means no matching entry had a valid link for any flag that is set.
		return string.Empty;
	}

	public static bool getGameValidLink ( string gameName ) {
		for ( int n=0; n<STORE_LINK_GAME_NAME_LINK.Count; n++ ) {
			// Unlike getGameLink, the first matching name returns its flag even when that flag is
			// false, and a null gameName in an entry throws here.
			if ( STORE_LINK_GAME_NAME_LINK[n].gameName.Equals ( gameName ) ) {
				if ( STORE_LINK_IS_ANDROID ) {
					return STORE_LINK_GAME_NAME_LINK[n].androidLinkValid;
				} else if ( STORE_LINK_IS_AMAZON ) {
					return STORE_LINK_GAME_NAME_LINK[n].amazonLinkValid;
				} else if ( STORE_LINK_IS_IOS ) {
					return STORE_LINK_GAME_NAME_LINK[n].iOSLinkValid;
				}
			}
		}
		return false;
	}	

}
