using UnityEngine;

/// <summary>
/// The shop's and the surprise boxes' words in the system language.
/// </summary>
public class dilalgila : MonoBehaviour {
	public static string altin, kazandin, can, tersyon, uzgunum, ziplama, miknatis, basadon;
	public static string hassasiyet, hiz, satinalmak, bakiyeyetersiz, biroyunicin, alan, rangeaciklama;

	// Use this for initialization
	void Start () {
		// Turkish when the system language is Turkish, English otherwise.
		if (Application.systemLanguage == SystemLanguage.Turkish) {
			altin = "Altın"; kazandin = "kazandın"; can = "Can"; tersyon = "Ters yön"; uzgunum = "üzgünüm";
			ziplama = "Zıplama"; miknatis = "Mıknatıs"; basadon = "Başa dön"; hassasiyet = "Hassasiyet"; hiz = "Hız";
			satinalmak = "Satın almak istiyor musun?"; bakiyeyetersiz = "Bakiye yetersiz"; biroyunicin = "bir oyun için";
			alan = "Alan"; rangeaciklama = "mıknatıs altınları daha uzaktan çeker";
		} else {
			altin = "Gold"; kazandin = "you won"; can = "Life"; tersyon = "Reverse direction"; uzgunum = "sorry";
			ziplama = "Jump"; miknatis = "Magnet"; basadon = "Back to start"; hassasiyet = "Sensitivity"; hiz = "Speed";
			satinalmak = "Do you want to buy it?"; bakiyeyetersiz = "Not enough gold"; biroyunicin = "for one game";
			alan = "Range"; rangeaciklama = "the magnet pulls gold from farther away";
		}
	}
}
