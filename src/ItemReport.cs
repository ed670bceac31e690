/*
 * Fills a UI text once, at scene start, with the per-type trash counts held in Global. Later
 * changes to those counts are not shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemReport : MonoBehaviour
{
	public Text itemReport;

	// Use this for initialization
	void Start ()
    {
		// The lines are joined with newlines, and the last line has no trailing newline.
		itemReport.text = "Items Collected\n"+
			"Glass Bottles: "+Global.glassBottlesCollected+"\n"+
            "Soup Cans: "+Global.soupCansCollected+ "\n" +
            "Soda Cans: "+Global.sodaCansCollected+ "\n" +
            "Plastic Bottles: "+Global.plasticBottlesCollected+ "\n" +
            "Plastic Bags: " + Global.plasticBagsCollected + "\n" +
            "Plastic Straws: " + Global.strawsCollected + "\n" +
            "Six Pack Rings: " + Global.sixPacksCollected;
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
