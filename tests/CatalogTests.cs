/*
 * Checks the item catalog and lobby settings: page navigation that wraps at both ends, the
 * preview's material and delete rules, the all-unlock toggle, and a joystick type that cycles and
 * persists.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class CatalogTests : HostTest {

	[Fact]
	public void CatalogPagesWrapAndListTheMapsItems () {
		Run ("ItemTrigger.OnClicked");
		Assert.Equal ("2.House Objects", Label ("ItemTitle"));
		Assert.Equal ("Bed", Label ("Item1"));
		// Two left presses from page 2 wrap around to the last page, 13.
		Run ("ItemTrigger.OnClickedLeft\nItemTrigger.OnClickedLeft");
		Assert.Equal ("13.Airport Objects", Label ("ItemTitle"));
		Assert.Equal ("[808080]Baggage Carousel", Label ("Item12"));
		Assert.Equal (12, CharacterManager.CM.List.childCount);
		Run ("ItemTrigger.OnClickedRight");
		Assert.Equal ("1.Office Objects", Label ("ItemTitle"));
		Assert.Equal ("10 of 12", CharacterManager.CM.countget + " of " + CharacterManager.CM.countgetmax);
		// Twelve presses from page 1 reach 13, and one more wraps back to 1.
		Run (string.Join ("\n", Enumerable.Repeat ("ItemTrigger.OnClicked", 12)));
		Assert.Equal ("13.Airport Objects", Label ("ItemTitle"));
		Run ("ItemTrigger.OnClicked");
		Assert.Equal ("1.Office Objects", Label ("ItemTitle"));
	}

	[Fact]
	public void PreviewGreysItemsNotHadAndOffersDeleteByTheRules () {
		ItemTrigger it = GameObject.Find ("ItemTrigger").GetComponent<ItemTrigger> ();
		Run ("ItemTrigger.setObjectPanel 0 true\ntouch ItemTrigger Item3");
		// Item 3 previews without the grey material it.mat, while item 11, not yet held, gets it;
		// neither offers delete.
		Assert.NotSame (it.mat, it.Item.GetChild (0).GetComponent<MeshRenderer> ().material);
		Assert.Null (Label ("Delete"));
		Run ("untouch ItemTrigger Item3");
		Assert.Null (Label ("Retry") ?? Label ("New"));
		Run ("touch ItemTrigger Item11");
		Assert.Same (it.mat, it.Item.GetChild (0).GetComponent<MeshRenderer> ().material);
		Assert.Null (Label ("Delete"));
		// Once item 11 is granted, its preview offers delete, and deleting it greys it in the list
		// again.
		CharacterManager.CM.getItem (0, 11);
		Run ("ItemTrigger.setObjectPanel 0 true\ntouch ItemTrigger Item11");
		Assert.Equal ("Delete", Label ("Delete"));
		Run ("ItemTrigger.DeleteItem");
		Assert.Equal ("[808080]Sofa", Label ("Item11"));
		Run ("ItemTrigger.OnClicked\ntouch ItemTrigger Item3");
		Assert.Null (Label ("Delete"));
		Assert.Equal ("Item 3(Clone)", it.Item.GetChild (0).name);
	}

	[Fact]
	public void AllUnlockSwitchesTexturesAndTheObjectsAHiderGets () {
		Itemoff off = GameObject.Find ("Itemoff").GetComponent<Itemoff> ();
		Assert.Equal (10, Skins (0).Count);
		// Unlocking widens the skin pool from 10 to 12 and swaps both textures; clicking again
		// restores them.
		Run ("Itemoff.OnClicked");
		Assert.True (CharacterManager.CM.unlock);
		Assert.Same (off.d, off.GetComponent<UITexture> ().mainTexture);
		Assert.Same (off.v, off.transform.GetChild (0).GetComponent<UITexture> ().mainTexture);
		Assert.Equal (12, Skins (0).Count);
		Assert.DoesNotContain (5, Skins (5));
		Run ("Itemoff.OnClicked");
		Assert.Same (off.a, off.GetComponent<UITexture> ().mainTexture);
		Assert.Same (off.x, off.transform.GetChild (0).GetComponent<UITexture> ().mainTexture);
		Assert.Equal (10, Skins (0).Count);
	}

	/// <summary>
	/// Samples getItemSkin 400 times into a set of distinct results; the check with 5 shows that
	/// the value passed in is not drawn.
	/// </summary>
	static HashSet<int> Skins (int last) {
		return new HashSet<int> (Enumerable.Range (0, 400).Select (i => CharacterManager.CM.getItemSkin (last)));
	}

	[Fact]
	public void JoystickTypeCyclesAndSurvivesARestart () {
		Assert.Equal ("Joystick 3", Label ("Joyset"));
		GameObject[] sticks = GameManager.GM.JC.Sticks;
		// Starting from type 2, shown as Joystick 3, each press advances by one and wraps from 3
		// to 0, with exactly one stick active.
		foreach (int type in new[] { 3, 0, 1, 2, 3 }) {
			Run ("Joyset.JoyStick");
			Assert.Equal ("Joystick " + (type + 1), Label ("Joyset"));
			Assert.Equal (type, System.Array.FindIndex (sticks, s => s.activeSelf));
			Assert.Single (sticks, s => s.activeSelf);
		}
		// The restarted host must read back the saved type 3.
		Host.Start ();
		Assert.Equal ("Joystick 4", Label ("Joyset"));
	}
}
